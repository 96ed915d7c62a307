using System.Runtime.InteropServices;

namespace Support
{
	internal interface Jo
	{
		[return: MarshalAs(UnmanagedType.BStr)]
		string S();

		void M([In, MarshalAs(UnmanagedType.BStr)] string id);

		[return: MarshalAs(UnmanagedType.BStr)]
		string j();

		void U([In, MarshalAs(UnmanagedType.BStr)] string name);
	}
}
