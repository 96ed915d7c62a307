using System;

namespace Support
{
	public class RecordAdapter
	{
		internal static string FormatDate(ref DateTime value, string format, int key1, char key2)
		{
			return value.ToString(format);
		}
	}
}
