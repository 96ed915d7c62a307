namespace Support
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Declaration order is the vtable layout of this native dual interface. Inserting or
    /// reordering members sends calls to the wrong native method, and the Guid must match the
    /// native interface ID.
    /// </summary>
    [Guid("4C3D624D-FD6B-49A3-B9B7-09CB3CD3F047"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), SuppressUnmanagedCodeSecurity]
    internal interface ImageData : IDocumentIdentity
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
        string Segment();
        [SpecialName]
        void Segment([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Prefix();
        [SpecialName]
        void Prefix([In, MarshalAs(UnmanagedType.BStr)] string value);
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Suffix();
        [SpecialName]
        void Suffix([In, MarshalAs(UnmanagedType.BStr)] string value);
    }
}
