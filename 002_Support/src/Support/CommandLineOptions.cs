using System;

namespace Support
{
	public class CommandLineOptions
	{
		internal static string JoinArguments(object[] values, char key1, int key2)
		{
			return string.Concat(values);
		}
	}
}
