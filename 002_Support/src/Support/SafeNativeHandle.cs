using System;

namespace Support
{
	public class SafeNativeHandle
	{
		internal static string DecodeString(int id, object unused, int key)
		{
			return Strings.Get(id ^ key);
		}
	}
}
