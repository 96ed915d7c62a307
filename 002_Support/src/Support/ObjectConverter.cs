using System;

namespace Support
{
	public class ObjectConverter
	{
		internal static bool B(char c, int key1, char key2)
		{
			return char.IsLetter(c);
		}

		internal static string Coerce<T0>(T0 value, int key1, int key2) where T0 : class
		{
			return value.ToString();
		}
	}
}
