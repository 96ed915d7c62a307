using System.Runtime.InteropServices;

namespace Support
{
	internal interface JM
	{
		[return: MarshalAs(UnmanagedType.BStr)]
		string l();

		void V([In, MarshalAs(UnmanagedType.BStr)] string value);

		bool F();

		void f([In] bool value);

		[return: MarshalAs(UnmanagedType.BStr)]
		string R();

		void w([In, MarshalAs(UnmanagedType.BStr)] string value);
	}
}
