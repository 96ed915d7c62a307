using System;
using System.Net;

namespace Support
{
	public class ContentSource
	{
		internal static void v<T0>(T0 request, int timeout, int key1, int key2) where T0 : WebRequest
		{
			request.Timeout = timeout;
		}
	}
}
