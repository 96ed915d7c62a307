using System.Windows.Forms;

namespace Support
{

	public class PageDescriptor
	{
		public string Title;
		public string Url;
		public string Slug;
		public JobState Kind;

		static PageDescriptor()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}
		public PageDescriptor(string title, string url)
		{
			Title = title;
			this.Url = url;
			this.Slug = CrawlSession2.ExtractRelativePath(title);
			this.Kind = JobState.Idle;
		}
		public PageDescriptor(string title, string url, JobState kind)
		{
			Title = title;
			this.Url = url;
			this.Slug = CrawlSession2.ExtractRelativePath(title);
			this.Kind = kind;
		}
		public PageDescriptor(string title, string url, string slug)
		{
			Title = title;
			Url = url;
			Slug = slug;
			Kind = JobState.Idle;
		}
		public PageDescriptor(string title, string url, string slug, JobState kind)
		{
			Title = title;
			Url = url;
			Slug = slug;
			Kind = kind;
		}

		internal static void SetClipboard<T0>(T0 data, bool copy, int key1, char key2) where T0 : class
		{
			Clipboard.SetDataObject(data, copy);
		}

		internal static string FormatText<T0, T1>(T1 format, T0 arg, char key1, char key2) where T0 : class where T1 : class
		{
			return string.Format((string)(object)format, arg);
		}

		internal sealed class PanelControls
		{
			internal TextBox firstTextBox;
			internal TextBox secondTextBox;
			internal Label firstLabel;
			internal Label secondLabel;
			internal Label thirdLabel;
			internal IDocumentEntry entry;

			internal PanelControls()
			{
			}
		}
	}

	public struct NativeItemData
	{
		[System.Runtime.InteropServices.MarshalAs(
		System.Runtime.InteropServices.UnmanagedType.U4)]
		public uint mask;
		[System.Runtime.InteropServices.MarshalAs(
		System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string text;
		public NativeHandleInfo header;
		[System.Runtime.InteropServices.MarshalAs(
			System.Runtime.InteropServices.UnmanagedType.U4)]
		public uint itemFlags;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
		public uint size;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string label;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
		public uint state;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
		public uint maxLength;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
		public uint reserved;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
		public uint extra;
		public NativeFlags nativeLink;
		public System.Guid identifier;
		[System.Runtime.InteropServices.MarshalAs(
		System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		public object owner;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
		public uint tail;
	}

	public struct NativeHandleInfo
	{
		public uint Count;
		public System.IntPtr Handle;
		[System.Runtime.InteropServices.MarshalAs(
		System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		public object Holder;
	}

	public struct NativeFlags
	{
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
		public uint Code;
		public System.IntPtr Pointer;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)]
		public bool IsValid;
	}


}
