using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Support
{
	internal interface IItemFactory
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		IItemBase CreateItem([In] ItemKind kind);
	}
}
