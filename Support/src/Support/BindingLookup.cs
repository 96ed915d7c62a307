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

		// The control connection of an FTP request: socket, host, password, buffer and the last reply.
		internal sealed class TransferState
		{
			internal System.Net.Sockets.Socket E;
			internal string M;
			internal string q;
			internal byte[] jh;
			internal bool B;
			internal int i;
			internal string a;
		}
	}
}
