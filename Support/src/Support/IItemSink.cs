using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Support
{
	// The name/value pairs of a Task Scheduler 2.0 object (ITaskNamedValueCollection); GetEnumerator and Remove
	// keep the order of the slots before Clear.
	[ComImport, Guid("B4EF826B-63C3-46E4-A504-EF69E4F7EA4D"), InterfaceType(ComInterfaceType.InterfaceIsDual), SuppressUnmanagedCodeSecurity]
	internal interface IItemSink : IEnumerable
	{
		[SpecialName]
		int Count();

		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		IItemInfo GetItem(int index);

		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();

		[return: MarshalAs(UnmanagedType.Interface)]
		IItemInfo Create([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string value);

		void Remove([In] int index);

		void Clear();
	}
}
