using System;
using System.Windows.Forms;

namespace Support
{
	public class MainForm5
	{
		internal static string GetControlText<T0>(T0 a, int b, char d) where T0 : Control
		{
			return a.Text;
		}

		internal static bool EndsWithText<T0, T1>(T0 a, T1 b, StringComparison d, char e, int f) where T0 : class where T1 : class
		{
			return ((string)(object)a).EndsWith((string)(object)b, d);
		}

		internal static DateTime ConvertToUtc(ref DateTime a, int b, int d)
		{
			return a.ToUniversalTime();
		}
	}
}
