using System;
using System.Net;
using System.Runtime.InteropServices;

namespace Support
{
	public class ControlAnchorer
	{
		internal static char[] ToCharArray<T0>(T0 a, char d, char e) where T0 : class
		{
			return ((string)(object)a).ToCharArray();
		}

		internal static char[] j<T0>(T0 a, char d, char e) where T0 : class
		{
			return ((string)(object)a).ToCharArray();
		}

		internal static int GetStructSize(Type a, int d, int e)
		{
			return Marshal.SizeOf(a);
		}

		internal static void X<T0>(T0 a, bool b, char d, int e) where T0 : HttpWebRequest
		{
			a.AllowAutoRedirect = b;
		}
	}
}
