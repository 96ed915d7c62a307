/*
 * Exception with the Descending code, built the same way as ParseException. It also holds static
 * helpers wrapping regex matching, string splitting, stream closing and a few Windows Forms
 * properties. Its static constructor registers the same serialization resolver as
 * DisplayException.
 */
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Support
{
    public class TextProcessingException : FaultException
    {
        internal TextProcessingException() : base(SortOrder2.Descending)
        {
        }

        internal TextProcessingException(string s) : base(s, SortOrder2.Descending)
        {
        }

        static TextProcessingException()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        internal override string DescribeSource()
        {
            return RegistryAccess.DecodeString(605065055, 1, null);
        }

        internal static Match MatchPattern<T0, T1>(T0 input, T1 pattern, RegexOptions options, int key1, int key2) where T0 : class where T1 : class
        {
            // Both arguments go through as string, so a non-string becomes null and Regex.Match
            // throws ArgumentNullException.
            return Regex.Match(input as string, pattern as string, options);
        }

        internal static string[] SplitText<T0>(T0 text, char[] separators, int key1, int key2) where T0 : class
        {
            // Splits on every separator and keeps empty entries, so "a,,b" split on ',' gives
            // three items.
            return (text as string).Split(separators);
        }

        internal static void CloseStream<T0>(T0 stream, int key1, short key2) where T0 : Stream
        {
            stream.Close();
        }

        internal static void ConfigureWindow<T0>(T0 form, bool value, int key1, short key2) where T0 : Form
        {
            // key1 XOR key2 picks the property: 127 sets MinimizeBox, 128 TopMost, 129
            // ShowInTaskbar. For example, key1 127 with key2 0 gives 127; any other result changes
            // nothing.
            switch ((key2 ^ key1) - 127)
            {
                case 0:
                    form.MinimizeBox = value;
                    break;
                case 1:
                    form.TopMost = value;
                    break;
                case 2:
                    form.ShowInTaskbar = value;
                    break;
            }
        }

        internal static int GetHeight(ref Size size, short key1, int key2)
        {
            // size is passed by ref, so the struct is not copied; only Height is read.
            return size.Height;
        }

        internal static bool IsPushed<T0>(T0 button, char key1, int key2) where T0 : ToolBarButton
        {
            return button.Pushed;
        }
    } 
}
