using System;

namespace Support
{
	public class MapSettings
	{
		internal static string k<T0, T1>(T0 a, T1 b, int d, int e)
		{
			return string.Concat(a, b);
		}
	}
}
