using System;
using System.IO;

namespace Support
{
	public class ExtendedSettings
	{
		internal static string D<T0>(T0 path, char key1, char key2) where T0 : class
		{
			return Path.GetFileName((string)(object)path);
		}
	}
}
