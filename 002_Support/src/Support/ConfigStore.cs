using System;

namespace Support
{
	public class ConfigStore
	{
		public class StringResolver
		{
			internal static string S(int id, object unused, Type unusedType, int key)
			{
				return Strings.Get(id ^ key);
			}

			internal static string Resolve(int id, object unused, Type unusedType, int key)
			{
				return Strings.Get(id ^ key);
			}
		}
	}
}
