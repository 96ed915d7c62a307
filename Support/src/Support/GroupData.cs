namespace Support
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Declaration order is the vtable order of the native dual interface, so moving, adding or
    /// removing a member routes every later call to the wrong slot.
    /// </summary>
    [ComImport, Guid("6D2FD252-75C5-4F66-90BA-2A7D8CC3039F"), InterfaceType(ComInterfaceType.InterfaceIsDual), SuppressUnmanagedCodeSecurity]
    internal interface GroupData : IDocumentIdentity
    {
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DocumentName();
        [SpecialName]
        void DocumentName([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        LayoutMode ViewMode();
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Subtitle();
        [SpecialName]
        void Tooltip([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Footer();
        [SpecialName]
        void Note([In, MarshalAs(UnmanagedType.BStr)] string value);
    }
}
