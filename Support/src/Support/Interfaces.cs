/*
 * Declares the shared contracts of the Support namespace: plain .NET interfaces that other code
 * implements and calls, COM interop interfaces whose member order defines a native vtable, and
 * enums whose numbers cross that boundary. Nothing here runs. Behaviour lives in the
 * implementations, and calls to the COM interfaces are dispatched by slot position. Several enums
 * appear in interop signatures: TransferState in OnProgress, EntryAttributes in GetBindInfo, and
 * ItemKind and LayoutMode as return values. Their base types and numbers are therefore part of the
 * native layout and must not be renumbered or retyped.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Support
{
    /// <summary>
    /// The interface enforces no order between Open, ListFolders and Close, so any required
    /// sequence is up to each implementation.
    /// </summary>
    public interface IFolderContainer
    {
        List<DownloadJob2> ListFolders();
        void Close();
        void Open();
    }

    /// <summary>
    /// Each member is a distinct single bit, from 1 up to 8388608 (bit 23), so values combine with
    /// the bitwise OR operator; for example, Hidden | ReadOnly is 5. None is 0, and HasFlag(None)
    /// returns true for every value, so test for "no bits set" with == None. The uint base type
    /// fixes a 4-byte size where this enum is passed by ref through GetBindInfo.
    /// </summary>
    [System.Flags]
    public enum EntryAttributes : uint
    {
        None = 0,
        Hidden = 1,
        Protected = 2,
        ReadOnly = 4,
        Archive = 8,
        Temporary = 16,
        Compressed = 32,
        Encrypted = 64,
        Sparse = 128,
        Offline = 256,
        ReparsePoint = 512,
        Device = 1024,
        Normal = 2048,
        Virtual = 4096,
        NotIndexed = 8192,
        Integrity = 16384,
        Pinned = 32768,
        Unpinned = 65536,
        Recall = 131072,
        Streamed = 262144,
        Cloud = 524288,
        Locked = 1048576,
        Dirty = 2097152,
        Shared = 4194304,
        Exclusive = 8388608
    }

    /// <summary>
    /// Numbering starts at 1 and there is no zero member, so default(TransferState) is 0 and
    /// matches no name; a switch over it needs a default branch. The values are exclusive states,
    /// not bits, and must not be combined.
    /// </summary>
    public enum TransferState : uint
    {
        Pending = 1,
        Connecting = 2,
        Connected = 3,
        Sending = 4,
        Receiving = 5,
        Waiting = 6,
        Timeout = 7,
        Cancelled = 8,
        Retry = 9,
        Redirect = 10,
        Authenticating = 11,
        Authenticated = 12,
        Proxying = 13,
        Caching = 14,
        Cached = 15,
        Compressing = 16,
        Decompressing = 17,
        Encrypting = 18,
        Decrypting = 19,
        Signing = 20,
        Verifying = 21,
        Uploading = 22,
        Downloading = 23,
        Parsing = 24,
        Parsed = 25,
        Rendering = 26,
        Rendered = 27,
        Validating = 28,
        Validated = 29,
        Indexing = 30,
        Indexed = 31,
        Searching = 32,
        Searched = 33,
        Exporting = 34,
        Exported = 35,
        Importing = 36,
        Imported = 37,
        Archiving = 38,
        Archived = 39,
        Restoring = 40,
        Restored = 41,
        Deleting = 42,
        Deleted = 43,
        Completed = 44,
        Failed = 45,
        Aborted = 46,
        Closed = 47
    }

    /// <summary>
    /// Neither method returns a value, so Begin and Finish report nothing back to the caller
    /// through their signatures.
    /// </summary>
    public interface IRecordSet
    {
        void Begin();
        void Finish();
    }

    /// <summary>
    /// Default is 0, so a zeroed field reads as Default; the values are exclusive states, not
    /// flags.
    /// </summary>
    public enum ViewState : int
    {
        Default = 0,
        Maximized = 1,
        Minimized = 2,
        Hidden = 3,
        Docked = 4
    }

    /// <summary>
    /// This is a ComImport interface, so the runtime dispatches each call by slot position in
    /// declaration order. Adding, removing or reordering members shifts every later slot and sends
    /// calls to the wrong native method. InterfaceIsIUnknown means these slots follow the three
    /// IUnknown methods directly. A failing HRESULT from a method without PreserveSig is raised as
    /// an exception.
    /// </summary>
    [ComImport, Guid("79EAC9C1-BAF9-11CE-8C82-00AA004BA90B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBindStatusListener
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStartBinding([In] uint p0, [In, MarshalAs(UnmanagedType.Interface)] BindingHandle p1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPriority(ref int p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnLowResource([In] uint p0);
        /// <summary>
        /// p2 crosses as a 32-bit unsigned value because TransferState's base type is uint, and p3
        /// is marshaled as a null-terminated UTF-16 string pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnProgress([In] uint p0, [In] uint p1, [In] TransferState p2, [In, MarshalAs(UnmanagedType.LPWStr)] string p3);
        /// <summary>
        /// UnmanagedType.Error marks p0 as an HRESULT value rather than a plain number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStopBinding([In, MarshalAs(UnmanagedType.Error)] uint p0, [In, MarshalAs(UnmanagedType.LPWStr)] string p1);
        /// <summary>
        /// p0 is passed by reference so the callee can write EntryAttributes bits back, and p1 is
        /// [In, Out] so the structure is copied in and back out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetBindInfo(ref EntryAttributes p0, [In, Out] ref NativeItemData p1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDataAvailable([In] uint p0, [In] uint p1, [In] ref PackedRecord p2, [In] ref NativeHandleInfo p3);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnObjectAvailable([In] ref Guid p0, [In, MarshalAs(UnmanagedType.IUnknown)] object p1);
    }

    /// <summary>
    /// The byte base type stores this enum in one byte; Low is 0 and is therefore the default.
    /// </summary>
    public enum Priority : byte
    {
        Low = 0,
        Normal = 1,
        High = 2
    }

    /// <summary>
    /// As with the other interop interfaces here, member order is slot order, so this long list
    /// must keep its sequence. None of these methods has PreserveSig, so a failing HRESULT from any
    /// of them surfaces as an exception.
    /// </summary>
    [Guid("148BD524-A2AB-11CE-B11F-00AA00530503"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SuppressUnmanagedCodeSecurity]
    internal interface IPackageBackend
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IPackageHandle OpenHandle(out ushort p0);
        void Release([In] ushort p0);
        /// <summary>
        /// MarshalAs U2 fixes the return to an unsigned 16-bit value, the same width as the ushort
        /// parameters of Release, GetHandle and GetState.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U2)]
        ushort Count();
        [return: MarshalAs(UnmanagedType.Interface)]
        IPackageHandle GetHandle([In] ushort p0);
        SafeNativeHandle GetState([In] ushort p0);
        /// <summary>
        /// p0 and p1 are input structures passed by reference, p2 is both read and written, and p3
        /// is a pointer-sized value copied in and back out. The signature says nothing about who
        /// owns whatever p3 points to.
        /// </summary>
        void Query([MarshalAs(UnmanagedType.Struct), In] ref PropertyBag p0, [MarshalAs(UnmanagedType.Struct), In] ref PropertyBag p1, ref ushort p2, [In, Out] ref IntPtr p3);
        [return: MarshalAs(UnmanagedType.Struct)]
        PropertyBag GetDescriptor();
        void Configure([In] ushort p0, [In] ushort p1);
        void GetRange(out ushort p0, out ushort p1);
        void Reset();
        void Flush();
        /// <summary>
        /// p0 is an IntPtr, so its width is 4 bytes in a 32-bit process and 8 bytes in a 64-bit
        /// one.
        /// </summary>
        void Seek([In] IntPtr p0, [In] uint p1);
        [return: MarshalAs(UnmanagedType.Struct)]
        PropertyBag GetOwner();
        ItemCollection GetItems();
        uint Size();
        void SetName([In, MarshalAs(UnmanagedType.LPWStr)] string p0);
        SafeNativeHandle GetMode();
        void SetLabel([In, MarshalAs(UnmanagedType.LPWStr)] string p0);
        SafeNativeHandle GetFlags();
        /// <summary>
        /// SizeParamIndex = 0 names p0 as the element count of p1, and ArraySubType U1 sends each
        /// element as one unsigned byte. Because p0 is a ushort, a count above 65535 cannot be
        /// expressed.
        /// </summary>
        void Write([In] ushort p0, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, ArraySubType = UnmanagedType.U1), In] byte[] p1);
        /// <summary>
        /// Both outputs are raw values: p1 is an unmarshaled pointer, so any copying out of it is
        /// left to the caller, for example with Marshal.Copy.
        /// </summary>
        void Read(out ushort p0, out IntPtr p1);
        void Skip([In] ushort p0);
        ushort Peek();
        void Push([In] ushort p0);
        ushort Pop();
        void SetSpan([In] DataRange p0);
        DataRange GetSpan();
        void Append([In, MarshalAs(UnmanagedType.LPWStr)] string p0, [In] IntPtr p1);
        SafeNativeHandle GetError();
        void SetTag([In, MarshalAs(UnmanagedType.LPWStr)] string p0);
        SafeNativeHandle GetResult();
        void SetPath([In, MarshalAs(UnmanagedType.LPWStr)] string p0);
        SafeNativeHandle GetSource();
        void SetKey([In, MarshalAs(UnmanagedType.LPWStr)] string p0);
        SafeNativeHandle GetKind();
        void SetCount([In] uint p0);
        uint GetMark();
        void SetMark([In] uint p0);
        uint GetLimit();
        void SetLimit([In] uint p0);
        uint GetOffset();
    }

    /// <summary>
    /// Lookup carries PreserveSig, so it returns the native HRESULT as an int instead of throwing.
    /// Callers must check it themselves before using p1 and p2: zero and positive values are
    /// success codes, negative values are failures.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SuppressUnmanagedCodeSecurity, Guid("148BD528-A2AB-11CE-B11F-00AA00530503")]
    internal interface IStreamWrapper
    {
        [PreserveSig]
        int Lookup([In] uint p0, out IntPtr p1, out uint p2);
        void Attach([In] uint p0);
        void Detach();
        [return: MarshalAs(UnmanagedType.Interface)]
        IStreamWrapper GetNext();
    }

    /// <summary>
    /// ReportStatus's p1 crosses as a BSTR, a length-prefixed COM string that the marshaler
    /// allocates and frees, and SetError's int is marked as an HRESULT.
    /// </summary>
    [ComImport, Guid("EAEC7A8F-27A0-4DDC-8675-14726A01A38A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SuppressUnmanagedCodeSecurity]
    public interface IBindingError
    {
        void ReportStatus([In] short p0, [In, MarshalAs(UnmanagedType.BStr)] string p1);
        void SetError([In, MarshalAs(UnmanagedType.Error)] int p0);
    }

    public interface IComputeSource
    {
        IUserSession GetTask();
    }

    /// <summary>
    /// Bind takes the same IItemCollection2 type that Source returns, plus a string. Enabled is a
    /// setter-style method and IsActive a reader, and nothing in the contract ties the two
    /// together.
    /// </summary>
    public interface IDocumentEntry
    {
        string Name();
        string Key();
        MainForm3 Filter();
        string Tooltip();
        string Description();
        IItemCollection2 Source();
        bool IsActive();
        void Enabled(bool p0);
        void Bind(IItemCollection2 p0, string p1);
    }

    /// <summary>
    /// Unsorted is 0 and is therefore the default; the values are exclusive choices, not flags.
    /// </summary>
    public enum SortOrder2 : int
    {
        Unsorted = 0,
        Ascending = 1,
        Descending = 2,
        Natural = 3,
        Reverse = 4
    }

    /// <summary>
    /// As a dual interface, its slots follow IUnknown's and IDispatch's methods, then run in
    /// declaration order. SpecialName marks each member as a property-style accessor. Same-named
    /// members with different parameter lists are C# overloads, one reading and one writing.
    /// Strings cross as BSTRs.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), SuppressUnmanagedCodeSecurity, Guid("77D025A3-90FA-43AA-B52E-CDA5499B946A")]
    internal interface IDocumentSettings : IItemBase
    {
        [SpecialName]
        ItemKind Context();

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Target();

        [SpecialName]
        void Context([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IItemReference Host();

        [SpecialName]
        void Target([In, MarshalAs(UnmanagedType.Interface)] IItemReference p0);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Label();

        [SpecialName]
        void Host([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Caption();

        [SpecialName]
        void Label([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Description();

        [SpecialName]
        void Caption([In, MarshalAs(UnmanagedType.BStr)] string p0);

        /// <summary>
        /// In COM interfaces, a bool without MarshalAs crosses as VARIANT_BOOL, where true is -1
        /// and false is 0.
        /// </summary>
        [SpecialName]
        bool Visible();

        [SpecialName]
        void Visible([In] bool p0);

        /// <summary>
        /// These short members are 16-bit signed, with a range of -32768 to 32767, so a wider
        /// managed value must be range-checked before it is narrowed.
        /// </summary>
        [SpecialName]
        short Rank();

        [SpecialName]
        void Rank([In] short p0);

        [SpecialName]
        short Weight();

        [SpecialName]
        void Weight([In] short p0);

        [SpecialName]
        short Depth();

        [SpecialName]
        void Depth([In] short p0);

        [SpecialName]
        bool Visible2();

        [SpecialName]
        void Visible3([In] bool p0);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Reference();

        [SpecialName]
        void Reference([In, MarshalAs(UnmanagedType.BStr)] string p0);
    }

    /// <summary>
    /// LayoutMode returned by ViewMode crosses as its int base type, so LayoutMode's numbers are
    /// what the native side sees.
    /// </summary>
    [ComImport, Guid("BAE54997-48B1-4CBE-9965-D6BE263EBEA4"), InterfaceType(ComInterfaceType.InterfaceIsDual), SuppressUnmanagedCodeSecurity]
    internal interface IDocumentIdentity
    {
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DocumentName();

        [SpecialName]
        void DocumentName([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [SpecialName]
        LayoutMode ViewMode();
    }

    /// <summary>
    /// Default is 0 and distinct from Get; the values run contiguously to 15 and are exclusive, not
    /// flags.
    /// </summary>
    public enum RequestKind : int
    {
        Default = 0,
        Get = 1,
        Post = 2,
        Put = 3,
        Delete = 4,
        Head = 5,
        Options = 6,
        Trace = 7,
        Patch = 8,
        Connect = 9,
        Lock = 10,
        Unlock = 11,
        Search = 12,
        Report = 13,
        Copy = 14,
        Move = 15
    }

    /// <summary>
    /// ReadObject passes the ObjectHandle in and copies it back out, while GetObject returns one by
    /// value; both use Struct marshaling.
    /// </summary>
    [Guid("148BD52B-A2AB-11CE-B11F-00AA00530503"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SuppressUnmanagedCodeSecurity]
    internal interface IPackageHandle
    {
        void ReadObject([MarshalAs(UnmanagedType.Struct), In, Out] ref ObjectHandle p0);
        [return: MarshalAs(UnmanagedType.Struct)]
        ObjectHandle GetObject();
        SafeNativeHandle GetStatus();
    }

    public interface IProjectProcessor
    {
        void Process(Velrinia.WebSpider.ProjectContext p0, ParsingThreadManager p1, DownloadManager p2);
    }

    /// <summary>
    /// Members are declared out of numeric order and the enum has no Flags attribute, yet the
    /// values are bit-shaped: IgnoreCase 1, Strict 2, Quoted 4, Escaped 8, Trailing 16, Recursive
    /// 32. Relaxed is 6, the same as Strict | Quoted. Without Flags, ToString on a combination that
    /// matches no member, such as 3, prints the number instead of names.
    /// </summary>
    public enum ParseOptions : int
    {
        Strict = 2,
        Relaxed = 6,
        Escaped = 8,
        Trailing = 16,
        Recursive = 32,
        Quoted = 4,
        IgnoreCase = 1
    }

    /// <summary>
    /// Six list kinds each have a Read and a Write method keyed by a Defaults.LoadState.
    /// Description, URL and file name each have get and set pairs for inclusion and for exclusion,
    /// and nothing in the contract stops inclusion and exclusion from being enabled together.
    /// </summary>
    public interface IDocumentExporter
    {
        string[] ReadValues(Defaults.LoadState p0);
        bool IsDescriptionInclusionEnabled();
        bool IsDescriptionExclusionEnabled();
        bool IsUrlInclusionEnabled();
        bool IsUrlExclusionEnabled();
        bool IsFileNameInclusionEnabled();
        bool IsFileNameExclusionEnabled();
        string[] ReadFields(Defaults.LoadState p0);
        string[] ReadNames(Defaults.LoadState p0);
        string[] ReadLinks(Defaults.LoadState p0);
        string[] ReadAliases(Defaults.LoadState p0);
        string[] ReadHistory(Defaults.LoadState p0);
        void SetDescriptionInclusionEnabled(bool p0);
        void SetDescriptionExclusionEnabled(bool p0);
        void SetUrlInclusionEnabled(bool p0);
        void SetUrlExclusionEnabled(bool p0);
        void SetFileNameInclusionEnabled(bool p0);
        void SetFileNameExclusionEnabled(bool p0);
        void WriteFields(Defaults.LoadState p0, string[] p1);
        void WriteValues(Defaults.LoadState p0, string[] p1);
        void WriteNames(Defaults.LoadState p0, string[] p1);
        void WriteLinks(Defaults.LoadState p0, string[] p1);
        void WriteAliases(Defaults.LoadState p0, string[] p1);
        void WriteHistory(Defaults.LoadState p0, string[] p1);
        bool IsAllowed(Defaults.ItemKind p0);
        bool IsAllowedFor(Defaults.ItemKind p0, Defaults.LoadState p1);
    }

    /// <summary>
    /// A derived ComImport interface must redeclare its base members first, in the base order,
    /// because the runtime does not lay inherited members into the derived vtable. That is why
    /// DocumentName and ViewMode repeat here, and they must keep these positions.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("10F62C64-7E16-4314-A0C2-0C3683F99D40"), SuppressUnmanagedCodeSecurity]
    internal interface IDocumentProperties : IDocumentIdentity
    {
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DocumentName();

        [SpecialName]
        void DocumentName([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [SpecialName]
        LayoutMode ViewMode();

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Author();

        [SpecialName]
        void Comments([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Keywords();

        [SpecialName]
        void Category([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Manager();

        [SpecialName]
        void Manager([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Version();

        [SpecialName]
        void Keywords([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Template();

        [SpecialName]
        void Template([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Summary();

        [SpecialName]
        void Tags([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Location();

        [SpecialName]
        void Location([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IItemSink Container();

        [SpecialName]
        void Container([In, MarshalAs(UnmanagedType.Interface)] IItemSink p0);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Comments();

        [SpecialName]
        void Summary([In, MarshalAs(UnmanagedType.BStr)] string p0);

        /// <summary>
        /// A SafeArray of VT_VARIANT marshals to and from object[], and each element is converted
        /// to or from a VARIANT according to its runtime type.
        /// </summary>
        [SpecialName]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)]
        object[] Attachments();

        [SpecialName]
        void Attachments([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] object[] p0);
    }

    /// <summary>
    /// TimeSpan is a value type, so Timeout can never be null, but the property itself does not
    /// reject zero or negative spans.
    /// </summary>
    public interface ITimeoutProvider
    {
        TimeSpan Timeout { get; set; }
    }

    /// <summary>
    /// Timestamp is an overloaded get/set pair. The rule behind IsExpired, and whether the DateTime
    /// is local or UTC, are left to implementations.
    /// </summary>
    internal interface IDateStamp
    {
        bool IsExpired();
        DateTime Timestamp();
        void Timestamp(DateTime p0);
    }

    /// <summary>
    /// ReadWrite is 3, the OR of Read (1) and Write (2), so (value &amp; ReadWrite) == ReadWrite
    /// tests for both bits at once.
    /// </summary>
    [System.Flags]
    public enum AccessFlags : uint
    {
        None = 0u,
        Read = 1u,
        Write = 2u,
        ReadWrite = 3u
    }

    /// <summary>
    /// All is 127, the sum of the seven bits from 1 through 64, so adding an eighth bit (128) means
    /// All must change with it. There is no zero member, so default(EffectFlags) has no name.
    /// </summary>
    [System.Flags]
    public enum EffectFlags : short
    {
        Solid = 1,
        Outline = 2,
        Shadow = 4,
        Glow = 8,
        Bevel = 16,
        Reflection = 32,
        Softness = 64,
        All = 127
    }

    /// <summary>
    /// Values run from 0 to 9, then 11 and 12. Because 10 has no name, (ItemKind)10 is legal C# but
    /// Enum.IsDefined returns false for it. This type is separate from the Defaults.ItemKind used
    /// by IDocumentExporter.
    /// </summary>
    public enum ItemKind : int
    {
        None = 0,
        Normal = 1,
        Hidden = 2,
        Locked = 3,
        Deleted = 4,
        Archived = 5,
        Shared = 6,
        Pinned = 7,
        Starred = 8,
        Tagged = 9,
        Reserved = 11,
        Closed = 12
    }

    /// <summary>
    /// Flow is 0 and therefore the default, even though it is declared second. Stacked, Split and
    /// Tabbed are 5, 6 and 7, and the values 1 to 4 have no names.
    /// </summary>
    public enum LayoutMode : int
    {
        Stacked = 5,
        Flow = 0,
        Split = 6,
        Tabbed = 7
    }
}
