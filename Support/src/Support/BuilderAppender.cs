using System;
using System.IO;

namespace Support
{
	public class BuilderAppender
	{
		internal static void O<T0>(T0 stream, byte[] buffer, int offset, int count, int key1, char key2) where T0 : Stream
		{
			stream.Write(buffer, offset, count);
		}
	}
}
