using System;

namespace Support
{
	public class PreferencesPanel3
	{
		/// <summary>How much of the parsing preferences the settings page shows.</summary>
		public enum ViewMode
		{
			Full,
			Compact
		}

		internal static string LookupString(int id, int key, long unused)
		{
			return Strings.Get(id ^ key);
		}

		internal static void e<T0, T1>(T0 thread, T1 culture, int key1, char key2) where T0 : class where T1 : System.Globalization.CultureInfo
		{
			((System.Threading.Thread)(object)thread).CurrentCulture = culture;
		}

		internal static void ReadElement<T0, T1>(T1 reader, T0 name, int key1, char key2) where T0 : class where T1 : System.Xml.XmlReader
		{
			reader.ReadStartElement((string)(object)name);
		}

		internal static System.Net.WebResponse EndResponse<T0, T1>(T0 request, T1 asyncResult, int key1, int key2) where T0 : System.Net.WebRequest where T1 : IAsyncResult
		{
			return request.EndGetResponse(asyncResult);
		}
	}
}
