using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

namespace Support
{
	// ITaskService, the Task Scheduler 2.0 service (its first method; the others follow it in the interface).
	[ComImport, Guid("2FABA4C7-4DA9-4013-9697-20CC3FD40F85"), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("TargetServer"), SuppressUnmanagedCodeSecurity]
	internal interface ItemStore
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		ItemRefValue GetFolder([In, MarshalAs(UnmanagedType.BStr)] string path);
	}
}
