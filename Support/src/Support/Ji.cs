using System.Runtime.InteropServices;

namespace Support
{
	internal interface Ji
	{
		int j();

		[return: MarshalAs(UnmanagedType.BStr)]
		string P(int index);

		void t([In, MarshalAs(UnmanagedType.BStr)] string privilege);
	}
}
