using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Security;

namespace Support
{
	// A running instance of a Task Scheduler 2.0 task (IRunningTask); CurrentAction and Stop keep the order
	// of the slots.
	[ComImport, Guid("653758FB-7B9A-4F1E-A471-BEEB8E9B834E"), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("InstanceGuid"), SuppressUnmanagedCodeSecurity]
	internal interface ChildRef
	{
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string L();

		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string X();

		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetKey();

		[SpecialName]
		ParentRef F();

		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string CurrentAction();

		void Stop();

		void k();

		[SpecialName]
		uint w();
	}
}
