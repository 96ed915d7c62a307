namespace Support
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [Guid("7FB9ACF1-26BE-400E-85B5-294B9C75DFD6"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), SuppressUnmanagedCodeSecurity]
    internal interface IItemReference
    {
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Interval();
        [SpecialName]
        void Interval([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Duration();
        [SpecialName]
        void Duration([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        bool StopAtDurationEnd();
        [SpecialName]
        void StopAtDurationEnd([In] bool value);
    }
}
