using System;
using Microsoft.Win32;

namespace Support
{
	public class MainForm4
	{
		internal static RegistryKey OpenSubKey<T0, T1>(T0 key, T1 name, bool writable, char key1, int key2) where T0 : class where T1 : class
		{
			return ((RegistryKey)(object)key).OpenSubKey((string)(object)name, writable);
		}

		internal static RegistryKey b<T0, T1>(T0 key, T1 name, bool writable, char key1, int key2) where T0 : class where T1 : class
		{
			return ((RegistryKey)(object)key).OpenSubKey((string)(object)name, writable);
		}
	}
}
