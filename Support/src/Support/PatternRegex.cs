/*
 * Defines a Regex subclass whose pattern is built from the caller's input by
 * WinFormsHelpers.PatternRegex.BuildPattern before the base Regex constructor compiles it. It also
 * holds small static accessors over enumerables, list boxes and text boxes, and a holder for two
 * cultures. None of these share state with the regex.
 */
using System.Collections;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Support {
    public partial class PatternRegex : Regex {
        public PatternRegex(string input, RegexOptions options) : base(WinFormsHelpers.PatternRegex.BuildPattern(input), options) { }
        /// <summary>
        /// With these default options, matching ignores case and the regex is compiled. Unescaped
        /// whitespace and # comments in the built pattern are also ignored, so a literal space
        /// matches only when escaped or inside a character class.
        /// </summary>
        public PatternRegex(string input) : base(WinFormsHelpers.PatternRegex.BuildPattern(input), RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace) { }

        /// <summary>
        /// Returns the collection's own enumerator, so the order and reset behaviour come from T.
        /// </summary>
        internal static IEnumerator EnumerateItems<T>(T k, short l, short m) where T : IEnumerable
        {
            return k.GetEnumerator();
        }

        internal static object GetSelectedItem<T>(T k, char l, short m) where T : System.Windows.Forms.ListBox {
            return k.SelectedItem;
        }

        internal static Encoding ResolveEncoding(short a, char b) {
            return Encoding.ASCII;
        }

        internal static string[] GetLines<T>(T k, char l, char m) where T : System.Windows.Forms.TextBoxBase {
            return k.Lines;
        }

        /// <summary>
        /// The constructor assigns nothing, so Primary and Secondary stay null until a caller sets
        /// them.
        /// </summary>
        internal sealed class CultureSet
        {
            internal CultureInfo Primary;
            internal CultureInfo Secondary;

            internal CultureSet()
            {
            }
        }
    }
}
