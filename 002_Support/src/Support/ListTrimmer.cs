using System.Collections;
using System.Xml;

namespace Support
{
	public class ListTrimmer
	{
		internal static void V<T0>(T0 list, int key1, int key2) where T0 : ArrayList
		{
			list.Clear();
		}

		internal static string L<T0>(T0 reader, int key1, int key2) where T0 : XmlReader
		{
			return reader.ReadElementContentAsString();
		}
	}
}
