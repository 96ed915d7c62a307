using System;

namespace Support
{
	public class MessageReporter
	{
		internal static string y(int id, object unused, int key)
		{
			return Strings.Get(id ^ key);
		}
	}
}
