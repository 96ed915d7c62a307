using System;
using System.Runtime.InteropServices;

namespace Support
{
	// a string that the native side allocated with CoTaskMemAlloc (freed when disposed)
	public class SafeNativeHandle : SafeHandle
	{
		public SafeNativeHandle() : base(IntPtr.Zero, true)
		{
		}

		public SafeNativeHandle(IntPtr handle) : this()
		{
			SetHandle(handle);
		}

		public SafeNativeHandle(string text) : this()
		{
			SetHandle(Marshal.StringToCoTaskMemUni(text));
		}

		public override bool IsInvalid
		{
			get { return handle == IntPtr.Zero; }
		}

		protected override bool ReleaseHandle()
		{
			Marshal.FreeCoTaskMem(handle);
			return true;
		}

		public override string ToString()
		{
			return Marshal.PtrToStringUni(handle);
		}

		public static implicit operator string(SafeNativeHandle value)
		{
			return value == null ? null : value.ToString();
		}

		internal struct HandleState
		{
			internal bool IsActive;
			internal int Offset;
			internal int Length;
		}

		internal struct Timestamp
		{
			internal long Ticks;
		}

		internal static string DecodeString(int id, object unused, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static string LookupValue<T0, T1>(T0 collection, T1 name, char key1, int key2) where T0 : System.Collections.Specialized.NameValueCollection where T1 : class
		{
			return collection[(string)(object)name];
		}

		internal static System.Net.IPAddress[] ResolveAddresses<T0>(T0 hostEntry, int key1, char key2) where T0 : System.Net.IPHostEntry
		{
			return hostEntry.AddressList;
		}

		internal static Attribute FindAttribute<T0, T1>(T0 member, T1 attributeType, bool inherit, int key1, int key2) where T0 : System.Reflection.MemberInfo where T1 : Type
		{
			return Attribute.GetCustomAttribute(member, attributeType, inherit);
		}
	}
}
