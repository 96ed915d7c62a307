using System;

namespace Support
{
	public class CommandLineOptions
	{
		public enum AuthMode
		{
			Scheduled,
			Interactive
		}

		// the name of the scheduled task that started the program
		public string TaskName;

		public AuthMode Mode;

		// the project file to open, and the action (a GeneralOptions.AutoActionOption name) to take on it
		public string ProjectFile;
		public string AutoAction;

		public CommandLineOptions()
		{
		}

		public CommandLineOptions(string commandLine)
		{
			ProjectFile = ExtractValue(BrowserControl.FeatureSettings.DecodeStringEntry('\u0097', 11, 334941699, 4), commandLine);
			if (ProjectFile == null && commandLine != null && !commandLine.StartsWith("-"))
			{
				// a project file given alone (opened from the shell)
				int end = commandLine.IndexOf(" -");
				ProjectFile = (end == -1 ? commandLine : commandLine.Substring(0, end)).Trim().Trim('"');
				if (ProjectFile.Length == 0)
				{
					ProjectFile = null;
				}
			}
			// the scheduler's switches: the action to take on the project, and the task that started the program
			AutoAction = ExtractValue(ComboPanel.EaSwitch, commandLine);
			TaskName = ExtractValue(ComboPanel.TnSwitch, commandLine);
			// a run that a task started ends by itself when its project completes (ProjectRunner.ApplyRunState)
			Mode = TaskName == null ? AuthMode.Scheduled : AuthMode.Interactive;
		}

		internal static string JoinArguments(object[] values, char key1, int key2)
		{
			return string.Concat(values);
		}

		/// <summary>
		/// Returns the value that follows the switch in a command line (quoted or not), or null.
		/// </summary>
		public static string ExtractValue(string switchName, string commandLine)
		{
			if (commandLine == null)
			{
				return null;
			}
			// the switch as a word of its own, not inside a path or a value
			int index = (" " + commandLine + " ").IndexOf(" " + switchName + " ", StringComparison.OrdinalIgnoreCase);
			if (index == -1)
			{
				return null;
			}
			index += switchName.Length;
			while (index < commandLine.Length && char.IsWhiteSpace(commandLine[index]))
			{
				index++;
			}
			if (index >= commandLine.Length)
			{
				return null;
			}
			int end;
			if (commandLine[index] == '"')
			{
				index++;
				end = commandLine.IndexOf('"', index);
			}
			else
			{
				end = index;
				while (end < commandLine.Length && !char.IsWhiteSpace(commandLine[end]))
				{
					end++;
				}
			}
			if (end == -1)
			{
				end = commandLine.Length;
			}
			return commandLine.Substring(index, end - index);
		}
	}
}
