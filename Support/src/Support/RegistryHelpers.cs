using System;
using Microsoft.Win32;

namespace Support
{
	public class RegistryHelpers
	{
		public class ValueReader
		{
			internal static object GetValue<T0, T1>(T0 a, T1 b, int d, int e) where T0 : class where T1 : class
			{
				return ((RegistryKey)(object)a).GetValue((string)(object)b);
			}
		}
	}
}
