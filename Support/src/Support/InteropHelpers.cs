/*
 * Declares the shared types for a Windows Forms web-crawling application: a class of gated helper
 * methods, flag and state enums, the view and engine interfaces, and COM interface declarations
 * for native interop. Each helper in InteropHelpers returns its real result only when its key and
 * check arguments XOR to a fixed value, and returns a fixed fallback otherwise, so callers must
 * pass a matching pair. IWebSpiderView inherits ISpiderEngine, so any view also exposes the job
 * and project accessors. Both extend ISynchronizeInvoke, so calls can be marshaled onto the thread
 * that owns the object. The COM interfaces reach native objects by vtable slot, so the order of
 * their members is binding.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace Support
{
    internal sealed class InteropHelpers
    {
        // lookup tables from a name to its switch index, built on first use
        internal static System.Collections.Generic.Dictionary<string, int> FileCache;
        internal static System.Collections.Generic.Dictionary<string, int> NameCache;
        internal static System.Collections.Generic.Dictionary<string, int> ValueCache;

        internal static Encoding ResolveEncoding(short key, char check)
        {
            if ((key ^ check) - 3 == 0)
            {
                return Encoding.UTF8;
            }
            return null;
        }

        /// <summary>
        /// The result is the plain concatenation of every segment only when key ^ check equals 81,
        /// for example 'P' (80) with 1. String.Concat treats null elements as empty but throws on a
        /// null array. A mismatched pair returns null instead of a string.
        /// </summary>
        internal static string JoinSegments(string[] segments, char key, int check)
        {
            if ((key ^ check) - 81 == 0)
            {
                return string.Concat(segments);
            }
            return null;
        }

        /// <summary>
        /// The point is passed by ref only to avoid copying it and is never modified. Key 48 with
        /// check 2 gives 50, which returns point.X; any other pair returns 1, which cannot be told
        /// apart from an X of 1.
        /// </summary>
        internal static int PointOffset(ref System.Drawing.Point point, int key, short check)
        {
            if ((key ^ check) - 50 == 0)
            {
                return point.X;
            }
            return 1;
        }

        /// <summary>
        /// The constraint limits T to Hashtable or a subclass, so Clone is Hashtable's shallow
        /// copy: the keys and values are shared, not duplicated. The copy is returned as object
        /// only when key ^ check equals 5 (for example 4 and 1), and as null otherwise.
        /// </summary>
        internal static object CloneValue<T>(T table, int key, short check) where T : Hashtable
        {
            if ((key ^ check) - 5 == 0)
            {
                return table.Clone();
            }
            return null;
        }

        /// <summary>
        /// Both shorts widen to int, so key 3 with check 2 gives 1 and returns padding.Top. Every
        /// other pair returns 11, a value a real Top may also have.
        /// </summary>
        internal static int MeasurePadding(ref System.Windows.Forms.Padding padding, short key, short check)
        {
            if ((key ^ check) - 1 == 0)
            {
                return padding.Top;
            }
            return 11;
        }

        internal sealed class FixedRecordSix { }

        internal sealed class FixedRecordTen { }

        internal sealed class FixedRecordTwelve { }

        internal sealed class FixedRecordSixteen { }

        /// <summary>
        /// The empty constructor creates none of the controls, so every field stays null until some
        /// other code assigns it. Anything that reads these fields must run after they are set.
        /// </summary>
        internal sealed class OptionsDialog
        {
            internal GroupBox SourceGroup;
            internal TextBox UrlBox;
            internal TextBox FilterBox;
            internal Label UrlLabel;
            internal Label FilterLabel;
            internal GroupBox OptionsGroup;
            internal Button OkButton;
            internal Button CancelButton;
            internal System.ComponentModel.Container Components;

            internal OptionsDialog() { }
        }
    }

    /// <summary>
    /// Each member is one bit, so values combine with bitwise OR. FullAccess is 31 = 1|2|4|8|16,
    /// which means every other flag is set.
    /// </summary>
    [Flags]
    public enum PermissionFlags : short
    {
		Read = 1,

		Write = 2,

		Execute = 4,

		Delete = 8,

		Admin = 16,

		FullAccess = 31
	}

	/// <summary>
	/// The implementers are the only source of the ControlHelpers value; this interface says
	/// nothing about how it is built.
	/// </summary>
	public interface IItemSource
	{
		ControlHelpers GetItems();

	}

	/// <summary>
	/// The twelve single-bit flags run from 1 to 2048. Everything is 4095 = 2^12 - 1, their union,
	/// and it still fits in the short base type.
	/// </summary>
	[Flags]
	public enum CrawlOptions : short
	{
		Html = 1, Images = 2, Scripts = 4, Styles = 8, Fonts = 16, Media = 32, Documents = 64, Archives = 128, Feeds = 256, Links = 512, Forms = 1024, Cookies = 2048, Everything = 4095
	}

 
	/// <summary>
	/// An implementer must also be a window, through IWin32Window, and a synchronizing target,
	/// through ISynchronizeInvoke. This lets it act as an owner for dialogs and receive calls
	/// marshaled from worker threads, as well as carry every ISpiderEngine member.
	/// </summary>
	public interface IWebSpiderView : ISpiderEngine, System.ComponentModel.ISynchronizeInvoke, IProjectProcessor, System.Windows.Forms.IWin32Window
	{
		string ProjectName();

		string ProjectPath();
		
		string ProjectDescription();

		string StartUrl();

		string StatusText();

		bool IsRunning();

		bool IsPaused();

		bool SaveProject();

		/// <summary>
		/// The caller supplies the context, parser and view, so a save can target another view than
		/// the instance it is called on.
		/// </summary>
		bool SaveProjectAs(Velrinia.WebSpider.ProjectContext context, ParsingThreadManager parser, IWebSpiderView view);

		bool ValidateItem(ItemRef item);

		bool ShouldSkipItem(ItemRef item);

		bool IsItemAllowed(ItemRef item);

		string LogFilePath();

		string OutputFolder();

		string SessionId();

		string UserAgent();

		bool TrySetCookie(string url, string cookie);

		void ShowMessage(string text, string caption);

		Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext AppContext();

		ProjectMenu ActiveSession();

		MainForm5 ProjectTree();

		string LastError();

		string LastWarning();

		bool IsDirty();

		void AppendLog(string text);

		string DisplayName();

		System.Windows.Forms.StatusStrip StatusBar();

		ConfigStore ProgressView();

		void ResetState();

		void StartCrawl();

		void StopCrawl();

		void RefreshView();

        System.Windows.Forms.TreeView SiteTree();

        void SetReadOnly(bool readOnly);

        int GetJobCount(Velrinia.WebSpider.JobType job);

        System.Windows.Forms.ImageList IconList();

		void SetStatus(string text);

        ConfigStore CreateView(string name, string title);

		void NotifyChanged(object sender, string property);

        void ApplyContext(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext context);

        void RestoreContext(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext context);

        void SetTitle(string title);
		
		void SetBusy(bool busy);

		void SetOptions(bool first, bool second);

		System.Drawing.Icon WindowIcon();

		CommandLineOptions SettingsModel();

		void ApplySettings(CommandLineOptions options);

		void SetVisible(bool visible);

		string Caption();

		Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext bc();

		string tX();

		void tQ(bool visible);

		/// <summary>
		/// The three callbacks are exposed as untyped Delegate values, so callers must know the
		/// real signature before they invoke them.
		/// </summary>
		Delegate RemoveJobCallback();

		Delegate StartJobCallback();

		Delegate SubmitJobsCallback();

	}

	/// <summary>
	/// InterfaceIsIUnknown binds each member to a vtable slot by its position, so the member names
	/// can change freely, but reordering, inserting or removing a member misroutes every later
	/// call.
	/// </summary>
	[ComImport]
	[ComVisible(true)]
	[Guid("0000000e-0000-0000-c000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IBindingContext
	{
		void RegisterObject([MarshalAs(UnmanagedType.Interface)]object value);

		void RevokeObject([MarshalAs(UnmanagedType.Interface)]object value);

		void ReleaseBoundObjects();

		void SetBindOptions([In]ref BIND_OPTS options);

		void GetBindOptions(ref BIND_OPTS options);

		void EnumObjectParams(out IEntryStream table);

		void RegisterObjectParam([MarshalAs(UnmanagedType.LPWStr)]string key, [MarshalAs(UnmanagedType.Interface)]object value);

		void GetObjectParam([MarshalAs(UnmanagedType.LPWStr)]string key, [MarshalAs(UnmanagedType.Interface)]out object value);

		void EnumRunningObjects(out IStringEnumerator keys);

		/// <summary>
		/// PreserveSig returns the raw HRESULT as an int instead of raising an exception, so
		/// callers must test the value themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int IsRegistered([MarshalAs(UnmanagedType.LPWStr)]string key);

	}

	[ComImport]
	[ComVisible(true)]
	[Guid("00000010-0000-0000-c000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IEntryStream
	{
		/// <summary>
		/// IntPtr parameters here and in the interfaces below are raw native pointers that the
		/// caller owns; the marshaler does not convert or free them.
		/// </summary>
		void WriteRecord(int flags, [MarshalAs(UnmanagedType.Interface)]object value, IStorageItem item, IntPtr cookie);

		void Skip(int cookie);

		/// <summary>
		/// Several members here keep their HRESULT through PreserveSig, so a failure or "not found"
		/// result comes back as a returned code and not as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int CompareEntry(IStorageItem item);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		int TryGetValue(IStorageItem item, [MarshalAs(UnmanagedType.Interface)]out object value);

		void SetTime(int cookie, ref FILETIME time);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetTime(IStorageItem item, out FILETIME time);

		void Enumerate(out IItemEnumerator items);

	}

	[ComVisible(true)]
	[Guid("0000000c-0000-0000-c000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	internal interface IByteStream
	{
		/// <summary>
		/// SizeParamIndex = 1 tells the marshaler to take the array length from count, so count
		/// must not exceed buffer.Length.
		/// </summary>
		void ReadBytes([Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]byte[] buffer, int count, IntPtr read);

		void WriteBytes([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]byte[] buffer, int count, IntPtr written);

		void Seek(long offset, int origin, IntPtr position);

		void SetLength(long length);

		/// <summary>
		/// The target is another IByteStream, so copies stay in native code and move from stream to
		/// stream.
		/// </summary>
		void CopyTo(IByteStream target, long count, IntPtr read, IntPtr written);

		void Commit(int flags);

		void Revert();

		void LockRegion(long offset, long count, int lockType);

		void UnlockRegion(long offset, long count, int lockType);

		void Stat(out STATSTG stat, int flags);

		void Clone(out IByteStream copy);

	}

	public interface ICrawlQueue
	{
		void Clear();

		System.Collections.ArrayList GetPending();

		System.Collections.ArrayList GetCompleted();

	}

	internal interface IToolItem
	{
		bool IsEnabled();

		string GetLabel();

		string GetTooltip();

		bool IsChecked();

		bool IsVisible();

		System.Windows.Forms.Control GetHostControl();

		void Activate();

	}

	[ComImport]
	[ComVisible(true)]
	[Guid("00000102-0000-0000-c000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IItemEnumerator
	{
		/// <summary>
		/// SizeParamIndex = 0 sizes the output array from count. The returned HRESULT separates a
		/// full batch from a shorter one, and the number actually fetched is written through the
		/// fetched pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int Next(int count, [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]IStorageItem[] items, IntPtr fetched);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		int SkipItems(int count);

		void ResetEnumerator();

		void CloneEnumerator(out IItemEnumerator copy);

	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	[Guid("0000000f-0000-0000-c000-000000000046")]
	internal interface IStorageItem
	{
		void GetClassId(out Guid classId);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		int IsDirtyItem();

		void LoadItem(IByteStream stream);

		void SaveItem(
		IByteStream stream, 
		[MarshalAs(UnmanagedType.Bool)]
		bool clearDirty
		);

		void GetSize(out long size);

		/// <summary>
		/// The IStorageItem and IBindingContext parameters cross the native boundary as interface
		/// pointers. The Guid is passed by ref so the native side receives its address.
		/// </summary>
		void CopyItem(IBindingContext context, IStorageItem left, [In]ref Guid iid, [MarshalAs(UnmanagedType.Interface)]out object result);

		void MoveItem(IBindingContext context, IStorageItem left, [In]ref Guid iid, [MarshalAs(UnmanagedType.Interface)]out object result);

		void GetChild(
			IBindingContext context, int depth, ref IStorageItem left, out IStorageItem reduced
		);

		void CreateChild(
		IStorageItem right,
		[MarshalAs(UnmanagedType.Bool)]
		bool onlyIfNotGeneric,
		out IStorageItem composite
		);

		/// <summary>
		/// The Bool attribute marshals the flag as a 4-byte Win32 BOOL, not as a single byte.
		/// </summary>
		void EnumChildren(
		[MarshalAs(UnmanagedType.Bool)]
		bool forward,
		out IItemEnumerator items
		);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		int CompareItem(IStorageItem other);

		void GetCount(out int count);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		int IsSameItem(IBindingContext context, IStorageItem left, IStorageItem newlyRunning);

		void GetTimestamp(IBindingContext context, IStorageItem left, out FILETIME time);

		void GetParent(out IStorageItem parent);

		void GetSibling(IStorageItem other, out IStorageItem sibling);

		void GetNext(IStorageItem other, out IStorageItem next);

		void GetDisplayName(IBindingContext context, IStorageItem left, [MarshalAs(UnmanagedType.LPWStr)]out string name);

		void ParseName(IBindingContext context, IStorageItem left, [MarshalAs(UnmanagedType.LPWStr)]string name, out int eaten, out IStorageItem result);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetFlags(out int flags);

	}

	/// <summary>
	/// Extending ISynchronizeInvoke lets callers check InvokeRequired and route job calls onto the
	/// engine's owning thread.
	/// </summary>
	public interface ISpiderEngine : System.ComponentModel.ISynchronizeInvoke
	{
		void StartJob(Velrinia.WebSpider.JobType job);

		void SetJobState(Velrinia.WebSpider.JobType job, bool state);

		void CancelJob(Velrinia.WebSpider.JobType job);

		Velrinia.WebSpider.ProjectContext GetContext();

		ParsingThreadManager GetProject();

		DownloadManager GetScheduler();

		IComputeSource GetLog();

		FileUtilities.CompletionDelegate GetStatistics();

		FileUtilities.ContentStore GetSummary();

		FileUtilities.TertiaryOptions GetTiming();

		FileUtilities.CounterRecord GetCounters();

		UiHelpers.HistoryRecord GetHistory();

		/// <summary>
		/// The cookie container is passed in for the engine to fill for the given url, and the bool
		/// reports whether loading succeeded.
		/// </summary>
		bool LoadCookies(string url, System.Net.CookieContainer cookies);

	}

	public interface IPausable
	{
		bool CanPause();

		void PauseJob();

	}

	/// <summary>
	/// The byte base type keeps the state to one byte. Undefined values from 6 to 255 can still be
	/// cast into it, so switches over it need a default.
	/// </summary>
	public enum JobState : byte
	{ 
		Idle = 0, Queued = 1, Running = 2, Paused = 3, Completed = 4, Failed = 5
	}

	[ComImport]
	[ComVisible(true)]
	[Guid("00000101-0000-0000-c000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IStringEnumerator
	{
		/// <summary>
		/// This works like IItemEnumerator.Next, but with strings, which the marshaler converts
		/// from native wide strings in the output array.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int NextStrings(int count, [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]string[] items, IntPtr fetched);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		int SkipStrings(int count);

		void ResetStrings();

		void CloneStrings(out IStringEnumerator copy);

	}

	public interface IHasDisplayName
	{
		string DisplayName { get; set; }

	}

	/// <summary>
	/// InterfaceIsDual means callers can reach the members both by vtable slot and through
	/// IDispatch, so slot order and dispatch identity must both match the native object. The get
	/// and set pairs are plain methods marked SpecialName, not C# properties.
	/// </summary>
	[ComImport]
	[Guid("505E9E68-AF89-46B8-A30F-56162A83D537")]
	[SuppressUnmanagedCodeSecurity]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	internal interface IDualProperties : IDocumentIdentity
	{
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		string DocumentName();

		[SpecialName]
		void DocumentName([In][MarshalAs(UnmanagedType.BStr)]string name);

		[SpecialName]
		LayoutMode ViewMode();

		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		string Description();

		[SpecialName]
		void SetDescription([In][MarshalAs(UnmanagedType.BStr)]string description);

		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		string Version();

		[SpecialName]
		void SetVersion([In][MarshalAs(UnmanagedType.BStr)]string version);

	}

	[ComImport]
	[Guid("39038068-2B46-4AFD-8662-7BB6F868D221")]
	[SuppressUnmanagedCodeSecurity]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[DefaultMember("Name")]
	internal interface IItemInfo
	{
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		string Name();

		[SpecialName]
		void SetName([In][MarshalAs(UnmanagedType.BStr)]string name);

		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		string Category();

		[SpecialName]
		void SetCategory([In][MarshalAs(UnmanagedType.BStr)]string category);

	}

	[ComImport]
	[Guid("9C86F320-DEE3-4DD1-B972-A303F26B061E")]
	[SuppressUnmanagedCodeSecurity]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[DefaultMember("Path")]
	internal interface IItemObject
	{
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		string FullName();

		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		string Path();

		[SpecialName]
		ParentRef Parent();

		[SpecialName]
		bool IsOpen();

		[SpecialName]
		void SetOpen(bool open);

		[return: MarshalAs(UnmanagedType.Interface)]
		ChildRef OpenFolder([In][MarshalAs(UnmanagedType.Struct)]object folder);

		[return: MarshalAs(UnmanagedType.Interface)]
		ChildRef FindItem(
		[In][MarshalAs(UnmanagedType.Struct)]object folder, 
		[In]int options, 
		[In]int depth, 
		[In][MarshalAs(UnmanagedType.BStr)]string name
		);

		[return: MarshalAs(UnmanagedType.Interface)]
		ItemRefCom GetItemAt(int index);

		[SpecialName]
		DateTime CreatedAt();

		[SpecialName]
		int Size();

		[SpecialName]
		int Attributes();

		[SpecialName]
		DateTime ModifiedAt();

		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		LoadContext Owner();

		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Tag();

		[return: MarshalAs(UnmanagedType.BStr)]
		string GetNameAt(int index);

		void AssignTag([In][MarshalAs(UnmanagedType.BStr)]string tag, [In]int index);

		void SetMode(int mode);

		/// <summary>
		/// The method is restricted and hidden in type-library browsers and is bound by a fixed
		/// DispId. Count and the times pointer are in/out, so the native side reads them and can
		/// also replace them.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743825)]
		void GetRunTimes([In]ref PropertyBag start, [In]ref PropertyBag end, [In][Out]ref uint count, [In][Out]ref IntPtr times);

	}

	[ComImport]
	[Guid("79184A66-8664-423F-97F1-637356A5D812")]
	[SuppressUnmanagedCodeSecurity]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[DefaultMember("Item")]
	internal interface IItemCollection : System.Collections.IEnumerable
	{
		[SpecialName]
		int Count();

		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		ItemRefValue GetItem(
		object index
		);

		/// <summary>
		/// The new modifier hides IEnumerable.GetEnumerator so this declaration takes its own slot
		/// and marshals the enumerator as a COM interface.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		new System.Collections.IEnumerator GetEnumerator();

	}

	/// <summary>
	/// The four members form two enabled/visible get-set pairs. Each setter takes an [In] bool that
	/// the native object only reads.
	/// </summary>
	[ComImport]
	[Guid("2C05C3F0-6EED-4c05-A15F-ED7D7A98A369")]
	[SuppressUnmanagedCodeSecurity]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	internal interface IToggleOptions
	{
		[SpecialName]
		bool IsEnabled();

		[SpecialName]
		void SetEnabled([In]bool enabled);

		[SpecialName]
		bool IsVisible();

		[SpecialName]
		void SetVisible([In]bool visible);

	}
}
