using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Support
{
	// The definition of a Task Scheduler 2.0 task (ITaskDefinition): its triggers (GetFactory), its principal
	// and its actions (R); the other slots keep the order.
	[ComImport, Guid("F5BC8FC5-536D-4F77-B852-FBC1356FDEB6"), InterfaceType(ComInterfaceType.InterfaceIsDual), SuppressUnmanagedCodeSecurity]
	internal interface LoadContext
	{
		[SpecialName]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object RegistrationInfo();

		[SpecialName]
		void RegistrationInfo([In, MarshalAs(UnmanagedType.IDispatch)] object value);

		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		IItemFactory GetFactory();

		[SpecialName]
		void SetFactory([In, MarshalAs(UnmanagedType.Interface)] IItemFactory value);

		[SpecialName]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Settings();

		[SpecialName]
		void Settings([In, MarshalAs(UnmanagedType.IDispatch)] object value);

		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Data();

		[SpecialName]
		void Data([In, MarshalAs(UnmanagedType.BStr)] string value);

		[SpecialName]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Principal();

		[SpecialName]
		void Principal([In, MarshalAs(UnmanagedType.IDispatch)] object value);

		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Credentials R();

		[SpecialName]
		void R([In, MarshalAs(UnmanagedType.Interface)] Credentials value);
	}
}
