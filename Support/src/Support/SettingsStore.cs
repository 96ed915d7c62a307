namespace Support
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// The leading members copy IItemBase in its exact order, because ComImport interfaces inherit
    /// no vtable slots. Changes to IItemBase must be mirrored here before the members that follow.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("72DADE38-FAE4-4B3E-BAF4-5D009AF02B1C"), ComImport, SuppressUnmanagedCodeSecurity]
    internal interface SettingsStore : IItemBase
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
        /// The Tooltip2 and Format pairs occupy the slots after the IItemBase block, so they must
        /// stay after Visible.
        /// </summary>
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Tooltip2();
        [SpecialName]
        void Tooltip2([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format();
        [SpecialName]
        void Format([In, MarshalAs(UnmanagedType.BStr)] string value);
    }
}
