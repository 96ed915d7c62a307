using System.Runtime.InteropServices;

namespace Support
{
	internal interface JQ
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		JM s();

		[return: MarshalAs(UnmanagedType.Interface)]
		JM L();
	}
}
