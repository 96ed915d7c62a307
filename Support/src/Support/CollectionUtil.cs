using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;

namespace Support
{
	public class CollectionUtil
	{
		internal static void CopyKeys(Hashtable source, HashSet<string> target)
		{
			foreach (object key in source.Keys)
			{
				target.Add((string)key);
			}
		}

		internal static void CopyStrings(HashSet<string> source, HashSet<string> target)
		{
			target.UnionWith(source);
		}

		internal static string GetUserName<T0>(T0 a, int d, char e) where T0 : NetworkCredential
		{
			return a.UserName;
		}

		internal static void AppendRange<T0>(T0 a, int b, int d, int e) where T0 : HttpWebRequest
		{
			a.AddRange(b);
		}
	}
}
