using System;
using System.IO;

namespace Support
{
	public class DirectoryItem
	{
		internal static int h<T0>(T0 version, int key1, int key2) where T0 : class
		{
			return ((Version)(object)version).Major;
		}

		internal static bool l<T0>(T0 path, int key1, int key2) where T0 : class
		{
			return Directory.Exists((string)(object)path);
		}
	}
}
