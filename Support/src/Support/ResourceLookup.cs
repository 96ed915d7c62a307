using System;

namespace Support
{
	public class ResourceLookup
	{
		internal static string j(int id, int key, object unused)
		{
			return Strings.Get(id ^ key);
		}

		internal static string Resolve(int id, int key, object unused)
		{
			return Strings.Get(id ^ key);
		}

		internal static string GetString(int id, int key, object unused)
		{
			return Strings.Get(id ^ key);
		}

		internal static string DecodeString(int id, int key, object unused)
		{
			return Strings.Get(id ^ key);
		}

		internal static string GetText(int id, int key, object unused)
		{
			return Strings.Get(id ^ key);
		}

		internal static string Lookup(int id, int key, object unused)
		{
			return Strings.Get(id ^ key);
		}

		internal static string LookupString(int id, int key, object unused)
		{
			return Strings.Get(id ^ key);
		}

		internal static double m(ref TimeSpan span, char key1, int key2)
		{
			return span.TotalSeconds;
		}

		internal static bool n(Guid first, Guid second, int key1, int key2)
		{
			return first == second;
		}
	}
}
