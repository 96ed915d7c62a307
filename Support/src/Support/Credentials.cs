namespace Support
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Declaration order fixes the vtable slots of this dual COM interface, so members must not be
    /// moved, added or removed. The Guid must equal the native interface ID.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("Item"), SuppressUnmanagedCodeSecurity, Guid("02820E19-7B98-4ED2-B2E8-FDCCCEFF619B"), ComImport]
    internal interface Credentials : IEnumerable
    {
        [SpecialName]
        int Count();
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDocumentIdentity ItemAt(int index);
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumerator GetEnumerator();
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Signature();
        [SpecialName]
        void Signature([In, MarshalAs(UnmanagedType.BStr)] string value);
        [return: MarshalAs(UnmanagedType.Interface)]
        IDocumentIdentity Find([In] LayoutMode mode);
        /// <summary>
        /// UnmanagedType.Struct passes the object as a VARIANT, so it must hold a value a VARIANT
        /// can carry.
        /// </summary>
        void Attach([In, MarshalAs(UnmanagedType.Struct)] object value);
        void Reset();
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Mode();
        [SpecialName]
        void Mode([In, MarshalAs(UnmanagedType.BStr)] string value);
    }
}
