using System;

namespace Support
{
	public class FeatureSettings
	{
		internal static string DecodeStringEntry(char unused, int unusedIndex, int id, int key)
		{
			return Strings.Get(id ^ key);
		}
	}
}
