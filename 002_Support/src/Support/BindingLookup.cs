using System;

namespace Support
{
	public class BindingLookup
	{
		internal static string P(char unused, int id, Type unusedType, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static string Resolve(char unused, int id, Type unusedType, int key)
		{
			return Strings.Get(id ^ key);
		}
	}
}
