namespace Support
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// The IItemBase members are restated first and in order, since a ComImport interface gets no
    /// slots from its base. The extra pairs follow in native vtable order.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, ComImport, Guid("D45B0167-9653-4EEF-B94F-0732CA7AF251"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    internal interface ValueProvider : IItemBase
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
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Snapshot();
        [SpecialName]
        void Snapshot([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Trail();
        [SpecialName]
        void Trail([In, MarshalAs(UnmanagedType.BStr)] string value);
        /// <summary>
        /// Holder passes a COM interface pointer in both directions. The runtime wraps the returned
        /// pointer in a runtime callable wrapper that manages its reference count.
        /// </summary>
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IItemSink Holder();
        [SpecialName]
        void Holder([In, MarshalAs(UnmanagedType.Interface)] IItemSink value);
    }
}
