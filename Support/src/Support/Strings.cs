using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Support
{
	/// <summary>
	/// The table of the program's literal strings (the embedded Strings.txt): every string decoder
	/// computes its key and reads the text here.
	/// </summary>
	public class Strings
	{
		private static readonly Dictionary<int, string> Table = Load();

		/// <summary>The text of a key; a key that the table lacks is a fault of the table.</summary>
		internal static string Get(int key)
		{
			string text;
			if (!Table.TryGetValue(key, out text))
			{
				throw new KeyNotFoundException("String key " + key + " is not in Strings.txt");
			}
			return text;
		}

		/// <summary>The program's own file.</summary>
		internal static string K(char a, char b)
		{
			return Application.ExecutablePath;
		}

		internal static System.Threading.Thread F(int a, char b)
		{
			return System.Threading.Thread.CurrentThread;
		}

		internal static string GetInstallFolder(char a, char b)
		{
			return Application.StartupPath;
		}

		public class lK { }

		private static Dictionary<int, string> Load()
		{
			Dictionary<int, string> table = new Dictionary<int, string>();
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Strings.txt"))
			using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					int tab = line.IndexOf('\t');
					if (tab > 0)
					{
						table[int.Parse(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
					}
				}
			}
			return table;
		}

		private static string Unescape(string text)
		{
			StringBuilder result = new StringBuilder(text.Length);
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '\\' && i + 1 < text.Length)
				{
					char next = text[++i];
					c = next == 't' ? '\t' : next == 'r' ? '\r' : next == 'n' ? '\n' : next;
				}
				result.Append(c);
			}
			return result.ToString();
		}
	}
}
