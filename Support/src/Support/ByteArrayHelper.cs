using System;
using Support;

// In the global namespace: callers name it global::ByteArrayHelper.
public class ByteArrayHelper
{
	internal static string j(int id, int key, object unused)
	{
		return Strings.Get(id ^ key);
	}

	internal static double m(ref TimeSpan a, char b, int c)
	{
		return a.TotalMilliseconds;
	}

	public class PictureBoxHelper
	{
		internal static string t<T0, T1, T2>(T0 a, T1 b, T2 c, char d, char e) where T0 : class where T1 : class where T2 : class
		{
			return ((string)(object)a).Replace((string)(object)b, (string)(object)c);
		}

		internal static string ComposeText(string a, string b, string c, char d, char e)
		{
			return string.Concat(a, b, c);
		}

		internal static byte[] P<T0, T1>(T0 a, T1 b, int d, int e) where T0 : System.Text.Encoding where T1 : class
		{
			return a.GetBytes((string)(object)b);
		}

		internal static byte[] GetBytes<T0, T1>(T0 a, T1 b, int d, int e) where T0 : System.Text.Encoding where T1 : class
		{
			return a.GetBytes((string)(object)b);
		}

		internal static void f<T0>(T0 a, byte[] b, int d, char e) where T0 : System.Security.Cryptography.SymmetricAlgorithm
		{
			a.Key = b;
		}

		internal static Type x<T0>(T0 a, int d, int e) where T0 : Type
		{
			return Enum.GetUnderlyingType(a);
		}
	}
}
