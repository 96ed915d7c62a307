namespace Support
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// With no base interface, the first member sits right after the IUnknown and IDispatch slots
    /// of the dual layout. Declaration order is therefore the binary layout.
    /// </summary>
    [Guid("84594461-0053-4342-A8FD-088FABF11F32"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), SuppressUnmanagedCodeSecurity]
    internal interface IFileMetadata
    {
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Moniker();
        [SpecialName]
        void Alias([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Extension();
        [SpecialName]
        void Extension([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        bool IsHidden();
        [SpecialName]
        void IsHidden([In] bool value);
        [SpecialName]
        bool IsLocked();
        [SpecialName]
        void IsLocked([In] bool value);
    }
}
