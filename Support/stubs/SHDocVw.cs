// Stand-in for the interop assembly of "Microsoft Internet Controls" (SHDocVw), the COM type library of Internet
// Explorer's WebBrowser control, which can't be had here. Only what the program uses: the event interface
// DWebBrowserEvents2 with its BeforeNavigate2 event, through which the built-in browser (ConfigStore) sees the data
// that a page posts. The interface ID and the DISPID are those of the type library, so on Windows the declaration
// binds to the real control; under Mono the WebBrowser has no ActiveX control and never raises it.
using System.Runtime.InteropServices;

namespace SHDocVw
{
	[ComImport]
	[Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface DWebBrowserEvents2
	{
		[DispId(250)]
		void BeforeNavigate2([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object URL, [In] ref object Flags, [In] ref object TargetFrameName, [In] ref object PostData, [In] ref object Headers, [In, Out] ref bool Cancel);
	}
}
