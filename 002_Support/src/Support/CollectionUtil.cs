using System;
using System.Net;

namespace Support
{
	public class CollectionUtil
	{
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
