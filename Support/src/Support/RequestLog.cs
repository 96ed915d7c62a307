using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Support
{
	// The registered tasks of a folder in Task Scheduler 2.0 (IRegisteredTaskCollection).
	[ComImport]
	[Guid("86627EB4-42A7-41E4-A4D9-AC33A72F2D52")]
	[SuppressUnmanagedCodeSecurity]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[DefaultMember("Item")]
	internal interface RequestLog : IEnumerable
	{
		[SpecialName]
		int GetCount();

		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		IItemObject GetItem(object index);

		[return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();
	}
}
