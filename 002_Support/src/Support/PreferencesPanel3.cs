using System;

namespace Support
{
	public class PreferencesPanel3
	{
		internal static string LookupString(int id, int key, long unused)
		{
			return Strings.Get(id ^ key);
		}
	}
}
