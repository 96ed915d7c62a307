using System;
using System.Net.Sockets;

namespace Support
{
	public class ControlLayout
	{
		internal static int A<T0>(T0 a, byte[] b, int c, SocketFlags f, int d, int e) where T0 : Socket
		{
			return a.Send(b, c, f);
		}
	}
}
