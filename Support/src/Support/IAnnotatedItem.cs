namespace Support
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// The first members repeat IItemBase in the same order, because a ComImport interface gets no
    /// vtable slots from its base. They must stay in step with IItemBase.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("126C5CD8-B288-41D5-8DBF-E491446ADC5C")]
    internal interface IAnnotatedItem : IItemBase
    {
        [SpecialName]
        ItemKind Context();
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Target();
        [SpecialName]
        void Context([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IItemReference Host();
        [SpecialName]
        void Target([In, MarshalAs(UnmanagedType.Interface)] IItemReference value);
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Label();
        [SpecialName]
        void Host([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Caption();
        [SpecialName]
        void Label([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Description();
        [SpecialName]
        void Caption([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        bool Visible();
        [SpecialName]
        void Visible([In] bool value);
        /// <summary>
        /// Weight crosses as a 16-bit integer, so only values from -32768 to 32767 fit.
        /// </summary>
        [SpecialName]
        short Weight();
        [SpecialName]
        void Weight([In] short value);
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Comment();
        [SpecialName]
        void Comment([In, MarshalAs(UnmanagedType.BStr)] string value);
    }
}
