using System;

namespace Support
{
	public class StringHelperA
	{
		internal static char[] j<T0>(T0 a, char b, char d) where T0 : class
		{
			return ((string)(object)a).ToCharArray();
		}
	}
}
