// Stand-in for the Windows power API (user32 ExitWindowsEx, powrprof SetSuspendState) that the
// completion actions call (shut down, log off, restart, power off, hibernate, stand by).
// This machine is never shut down: each request is appended to power-actions.log in the temp folder.
using System;
using System.IO;

namespace Support
{
	internal static class PowerActions
	{
		internal static string LogPath
		{
			get { return Path.Combine(Path.GetTempPath(), "power-actions.log"); }
		}

		internal static bool ExitWindowsEx(uint flags, uint reason)
		{
			string action;
			if ((flags & 0x08) != 0)
				action = "poweroff";
			else if ((flags & 0x02) != 0)
				action = "reboot";
			else if ((flags & 0x01) != 0)
				action = "shutdown";
			else
				action = "logoff";
			return Record(action, (flags & 0x04) != 0);
		}

		internal static bool SetSuspendState(bool hibernate, bool forceCritical, bool disableWakeEvent)
		{
			return Record(hibernate ? "hibernate" : "standby", forceCritical);
		}

		private static bool Record(string action, bool force)
		{
			try
			{
				File.AppendAllText(LogPath, DateTime.Now.ToString("s") + "\t" + action + (force ? "\tforce" : "") + Environment.NewLine);
				return true;
			}
			catch (IOException)
			{
				return false;
			}
		}
	}
}
