using System;

namespace Support
{
	public partial class DialogHost2
	{
		public class Uw
		{
			internal static void j<T0>(T0 a, char b, int d) where T0 : System.Windows.Forms.Timer
			{
				switch ((b ^ d) - 102)
				{
					case 0:
						a.Stop();
						break;
					case 1:
						a.Start();
						break;
				}
			}

			internal static long W<T0>(T0 a, int b, int d) where T0 : class
			{
				return long.Parse((string)(object)a);
			}
		}
	}
}
