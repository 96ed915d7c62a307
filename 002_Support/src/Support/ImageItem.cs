using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace Support
{
	public class ImageItem
	{
		internal static void t<T0>(T0 a, int d, char e) where T0 : class
		{
			File.Delete((string)(object)a);
		}

		internal static long m<T0>(T0 a, int d, int e) where T0 : class
		{
			return ((FileInfo)(object)a).Length;
		}

		internal static bool b<T0>(T0 a, int d, char e) where T0 : PropertyInfo
		{
			return a.CanWrite;
		}

		internal static object k<T0, T1>(T0 a, T1 b, int d, char e) where T0 : class where T1 : class
		{
			return ((RegistryKey)(object)a).OpenSubKey((string)(object)b);
		}
	}
}
