using System.Collections;
using System.Runtime.InteropServices;

namespace Support
{
	internal interface ItemRefCom : IEnumerable
	{
		int Count();

		[return: MarshalAs(UnmanagedType.Interface)]
		object Item([In] object index);

		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
	}
}
