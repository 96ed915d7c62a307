using System.Runtime.InteropServices;

namespace Support
{
	// The binding that IBindStatusCallback.OnStartBinding receives (IBinding); nothing calls into it.
	[ComImport, Guid("79EAC9C0-BAF9-11CE-8C82-00AA004BA90B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface BindingHandle
	{
	}
}
