namespace Support
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    // The trigger that starts a task when it is registered (IRegistrationTrigger): the trigger's slots, then
    // its delay.
    [Guid("4C8FEC3A-C218-4E0C-B23D-629024DB91A2"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), SuppressUnmanagedCodeSecurity]
    internal interface ValueHolder : IItemBase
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
        string p();
        [SpecialName]
        void H([In, MarshalAs(UnmanagedType.BStr)] string value);
    }
}
