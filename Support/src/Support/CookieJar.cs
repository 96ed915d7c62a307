using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Support
{
	// The task scheduler of Task Scheduler 1.0 (ITaskScheduler). SetTargetComputer, GetTargetComputer and Delete
	// are only there to keep the order of the interface's slots.
	[ComImport, Guid("148BD527-A2AB-11CE-B11F-00AA00530503"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SuppressUnmanagedCodeSecurity]
	internal interface CookieJar
	{
		void SetTargetComputer([In, MarshalAs(UnmanagedType.LPWStr)] string computer);

		SafeNativeHandle GetTargetComputer();

		[return: MarshalAs(UnmanagedType.Interface)]
		IStreamWrapper CreateEnumerator();

		[return: MarshalAs(UnmanagedType.Interface)]
		IPackageBackend OpenObject([In, MarshalAs(UnmanagedType.LPWStr)] string name, [In] ref Guid riid);

		void Delete([In, MarshalAs(UnmanagedType.LPWStr)] string name);

		[return: MarshalAs(UnmanagedType.Interface)]
		IPackageBackend NewWorkItem([In, MarshalAs(UnmanagedType.LPWStr)] string name, [In] ref Guid rclsid, [In] ref Guid riid);
	}
}
