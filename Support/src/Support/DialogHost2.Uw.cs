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

			// EWX_* flags of ExitWindowsEx
			private const uint LogOff = 0x00, ShutDown = 0x01, Reboot = 0x02, Force = 0x04, PowerOff = 0x08;

			internal static bool c(bool force)
			{
				return PowerActions.ExitWindowsEx(ShutDown | (force ? Force : 0u), 0u);
			}

			internal static bool N()
			{
				return PowerActions.ExitWindowsEx(LogOff, 0u);
			}

			internal static bool T(bool hibernate, bool force)
			{
				return PowerActions.SetSuspendState(hibernate, force, false);
			}

			internal static bool o(bool force)
			{
				return PowerActions.ExitWindowsEx(PowerOff | (force ? Force : 0u), 0u);
			}

			internal static bool X(bool force)
			{
				return PowerActions.ExitWindowsEx(Reboot | (force ? Force : 0u), 0u);
			}
		}
	}
}
