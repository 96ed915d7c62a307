using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Platform.Helpers {
    /// <summary>
    /// The table of the library's literal strings (the embedded Strings.txt, lines "key TAB text");
    /// a string is read under the key id ^ k.
    /// </summary>
    public static class StringDecoder {
        private static readonly Dictionary<int, String> s_table = load();

        public static String DecodeString(int id, int k) {
            String text;
            if (!s_table.TryGetValue(id ^ k, out text))
                throw new KeyNotFoundException("String key " + (id ^ k) + " is not in Strings.txt");
            return text;
        }

        private static Dictionary<int, String> load() {
            Dictionary<int, String> table = new Dictionary<int, String>();
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Strings.txt"))
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8)) {
                String line;
                while ((line = reader.ReadLine()) != null) {
                    int tab = line.IndexOf('\t');
                    if (tab > 0)
                        table[Int32.Parse(line.Substring(0, tab))] = Regex.Unescape(line.Substring(tab + 1));
                }
            }
            return table;
        }
    }
}
