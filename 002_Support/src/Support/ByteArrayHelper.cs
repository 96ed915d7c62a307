using System;

namespace Support
{
	public class ByteArrayHelper
	{
		internal static string j(int id, int key, object unused)
		{
			return Strings.Get(id ^ key);
		}
	}
}
