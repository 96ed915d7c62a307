using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Support
{
	// A folder of Task Scheduler 2.0 tasks (ITaskFolder), its slots up to RegisterTaskDefinition.
	[ComImport, Guid("8CFAC062-A080-4C15-9A88-AA7C2AF80DFC"), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("Path"), SuppressUnmanagedCodeSecurity]
	internal interface ItemRefValue
	{
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Name();

		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Path();

		[return: MarshalAs(UnmanagedType.Interface)]
		ItemRefValue GetFolder([In, MarshalAs(UnmanagedType.BStr)] string path);

		[return: MarshalAs(UnmanagedType.Interface)]
		IItemCollection GetFolders([In] int flags);

		[return: MarshalAs(UnmanagedType.Interface)]
		ItemRefValue CreateFolder([In, MarshalAs(UnmanagedType.BStr)] string name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object sddl);

		void DeleteFolder([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int flags);

		[return: MarshalAs(UnmanagedType.Interface)]
		IItemObject GetTask([In, MarshalAs(UnmanagedType.BStr)] string path);

		[return: MarshalAs(UnmanagedType.Interface)]
		RequestLog GetTasks([In] int flags);

		void DeleteTask([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int flags);

		[return: MarshalAs(UnmanagedType.Interface)]
		IItemObject RegisterTask([In, MarshalAs(UnmanagedType.BStr)] string path, [In, MarshalAs(UnmanagedType.BStr)] string xml, [In] int flags, [In, MarshalAs(UnmanagedType.Struct)] object userId, [In, MarshalAs(UnmanagedType.Struct)] object password, [In] Lo logonType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object sddl);

		[return: MarshalAs(UnmanagedType.Interface)]
		IItemObject RegisterTaskDefinition([In, MarshalAs(UnmanagedType.BStr)] string path, [In, MarshalAs(UnmanagedType.Interface)] LoadContext definition, [In] int flags, [In, MarshalAs(UnmanagedType.Struct)] object userId, [In, MarshalAs(UnmanagedType.Struct)] object password, [In] Lo logonType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object sddl);
	}
}
