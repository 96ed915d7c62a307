namespace Support
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// The leading members mirror IItemBase slot for slot, because a ComImport interface does not
    /// inherit its base's vtable entries. Any change to IItemBase must be repeated here in the same
    /// position.
    /// </summary>
    [ComImport, Guid("5038FC98-82FF-436D-8728-A512A57C9DC1"), SuppressUnmanagedCodeSecurity, InterfaceType(ComInterfaceType.InterfaceIsDual)]
    internal interface IDocumentItem : IItemBase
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
        /// Priority and Rank are 16-bit, so values outside -32768 to 32767 cannot be passed.
        /// </summary>
        [SpecialName]
        short Priority();
        [SpecialName]
        void Priority([In] short value);
        [SpecialName]
        short Rank();
        [SpecialName]
        void Rank([In] short value);
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Identifier();
        [SpecialName]
        void Tag([In, MarshalAs(UnmanagedType.BStr)] string value);
    }
}
