using System;
using System.Drawing;
using System.IO;

namespace Support
{
	public class MessageReporter
	{
		internal static string y(int id, object unused, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static long FD<T0>(T0 a, long b, SeekOrigin d, char e, int f) where T0 : Stream
		{
			return a.Seek(b, d);
		}

		internal static Icon ErrorKind(int a, char b)
		{
			return SystemIcons.Error;
		}
	}
}
