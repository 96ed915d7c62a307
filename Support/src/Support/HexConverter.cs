/*
 * Converts between integers, byte arrays and uppercase hexadecimal text using hand-written digit
 * arithmetic. IntToHex builds digits least-significant first and reverses them with ReverseString,
 * IntToHexPadded left-pads that result, and BytesToHex joins padded two-character pairs. HexToInt
 * and HexToBytes do the reverse. The remaining internal helpers each perform a form, grid, tooltip
 * or interop operation only when their last two arguments XOR to a fixed constant, and otherwise
 * do nothing or return a fixed fallback.
 */
namespace Support {
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class HexConverter {
        /// <summary>
        /// Runs the resolver registration once, before any static member of the class is first
        /// used.
        /// </summary>
        static HexConverter() {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        /// <summary>
        /// Appends the characters of text onto the starting string from the last index down to
        /// zero, so "A1F" contributes 'F', then '1', then 'A'.
        /// </summary>
        public static String ReverseString(String text) {
            string result = PreferencesPanel3.LookupString(1421701379, 2, 2L);
            int index = LinkTagDialog.GetLength(text, 493, 'Ǫ') - 1;
            while (index >= 0) {
                result = FileItem.Concat<object, object>(result, (object)ElementCollection.ElementEnumerator.GetCharAt(text, index, 49, '#'), 305, 256);
                index--;
            }
            return result;
        }

        /// <summary>
        /// Scans from the rightmost character and weights each digit by 16 raised to its distance
        /// from the right. For "1F", 'F' gives 15 * 1 and '1' gives 1 * 16, for a total of 31.
        /// </summary>
        public static int HexToInt(string text) {
            int result = 0;
            text = DisplayException.EscapePattern(text, 'Υ', 905);
            char[] digits = ControlAnchorer.ToCharArray(text, '˭', '˴') as char[];
            for (int index = digits.Length - 1; index >= 0; index--) {
                char digit = digits[index];
                if (digit >= '0' && digit <= '9') {
                    // Subtracting 48 maps '0'..'9' to 0..9.
                    result += (digit - 48) * (int)CookieHelper.ComputePower(16d, (double)(digits.Length - 1 - index), 'ʋ', 724);
                } else if (digit >= 'A' && digit <= 'F') {
                    // Subtracting 55 maps 'A' (65) to 10 through 'F' to 15; only uppercase letters
                    // are accepted here.
                    result += (digit - 55) * (int)CookieHelper.ComputePower(16d, (double)(digits.Length - 1 - index), '¯', 240);
                } else {
                    // Any character outside both ranges, after the earlier preprocessing, makes
                    // the whole result 0 rather than a partial value.
                    result = 0;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Takes one digit per pass as (value mod 16^place) / 16^(place-1). For 31: place 1 gives
        /// 15 ('F') and value becomes 16; place 2 gives 1 ('1') and value becomes 15; then 30 &gt;
        /// 256 fails, so "F1" is reversed to "1F".
        /// </summary>
        public static String IntToHex(int value) {
            int place = 1;
            string digits = PreferencesPanel3.LookupString(1421701378, 3, 11L);
            // For value 0, the test 15 > 1 passes once and emits a single '0'.
            while (value + 15 > System.Math.Pow(16d, (double)(place - 1))) {
                int digit = (int)(value % CookieHelper.ComputePower(16d, (double)place, 'V', 9));
                digit = (int)(digit / CookieHelper.ComputePower(16d, (double)(place - 1), 'ƍ', 466));
                // Adding 55 yields 'A'..'F', the same uppercase form that HexToInt reads back.
                if (digit > 9) {
                    digits = FileItem.Concat<object, object>(digits, (object)(char)(digit + 55), 143, 190);
                } else {
                    digits = FileItem.Concat<object, object>(digits, (object)(char)(digit + 48), 26, 43);
                }
                value -= digit;
                place++;
            }
            // Digits were appended least-significant first, so they are reversed here.
            return ReverseString(digits);
        }

        /// <summary>
        /// Pads on the left only. A result already at or beyond width is returned unchanged, not
        /// truncated. Byte 10 gives "A", so with width 2 one padding piece is prepended.
        /// </summary>
        public static String IntToHexPadded(int value, int width) {
            string hex = IntToHex(value);
            string padding = PreferencesPanel3.LookupString(1421701376, 1, 7L);
            if (LinkTagDialog.GetLength(hex, 842, '͍') < width) {
                // The length of hex does not change inside the loop, so this runs exactly width
                // minus that length times.
                for (int count = 0; count < width - LinkTagDialog.GetLength(hex, 7, '\0'); count++) {
                    padding = PatternMatches.ConcatStrings<string, string>(padding, FlatStyleApplier.DecryptCachedString(null, typeof(IUserSession), 1198585683, 3), 825, 'ͤ');
                }
            }
            return padding + hex;
        }

        /// <summary>
        /// Each byte becomes exactly two characters in array order, so {31, 10} gives "1F" followed
        /// by the padded form of "A".
        /// </summary>
        public static String BytesToHex(byte[] bytes) {
            string hex = PreferencesPanel3.LookupString(1421701380, 5, 14L);
            for (int index = 0; index < bytes.Length; index++) {
                hex = PatternMatches.ConcatStrings<string, string>(hex, IntToHexPadded(bytes[index], 2), 867, '̾');
            }
            return hex;
        }

        public static Byte[] HexToBytes(String hex) {
            // Integer division sizes the array at one byte per character pair.
            byte[] bytes = new byte[LinkTagDialog.GetLength(hex, 150, '\u0091') / 2];
            for (int index = 0; index < hex.Length; index += 2) {
                // Each two-character slice goes through HexToInt, so a pair with an unaccepted
                // character stores 0.
                bytes[index / 2] = (byte)HexToInt(ParsingThreadManager.SliceText(hex, index, 2, '\u000E', 'B'));
            }
            return bytes;
        }

        internal static void SetStartPosition<T0>(T0 form, FormStartPosition position, char key, short salt) where T0 : Form {
            // The assignment happens only when key XOR salt equals 21; otherwise the form is left
            // untouched.
            if ((key ^ salt) == 21) {
                form.StartPosition = position;
            }
        }

        internal static Type ResolveType<T0>(T0 typeName, char key, char salt) where T0 : class {
            if ((key ^ salt) == 40) {
                // The argument is treated as a type name string; when the guard fails, the fixed
                // type below is returned instead.
                return Type.GetType((string)(object)typeName);
            }
            return typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.StartupDefaults);
        }

        internal static Color GetColor(int code, char key) {
            // The selector is (key XOR code) minus 88. For example, a XOR of 90 selects case 2,
            // ControlDark; any value outside 0..3 gives the empty default Color.
            switch ((key ^ code) - 88) {
                case 0:
                    return Color.Transparent;
                case 1:
                    return SystemColors.WindowFrame;
                case 2:
                    return SystemColors.ControlDark;
                case 3:
                    return Color.White;
                default:
                    return default(Color);
            }
        }

        internal static IntPtr GetComInterface<T0, T1>(T0 target, T1 interfaceType, char key, int salt) where T1 : Type {
            if ((salt ^ key) == 54) {
                // The returned pointer carries a COM reference that the caller owns; IntPtr.Zero
                // signals that the guard failed.
                return Marshal.GetComInterfaceForObject((object)target, (Type)interfaceType);
            }
            return IntPtr.Zero;
        }

        internal static int GetPaddingRight(ref Padding padding, short key, short salt) {
            if ((key ^ salt) == 30) {
                return padding.Right;
            }
            // A failed guard returns 3 instead of the padding's right edge.
            return 3;
        }

        internal static int GetDays(ref TimeSpan span, char key, int salt) {
            if ((salt ^ key) == 125) {
                return span.Days;
            }
            // A failed guard returns 15 instead of the span's day count.
            return 15;
        }

        internal static void SetInitialDelay<T0>(T0 toolTip, int delay, int key, short salt) where T0 : ToolTip {
            if ((salt ^ key) == 110) {
                toolTip.InitialDelay = delay;
            }
        }

        internal static void SetDataGrid<T0, T1>(T0 tableStyle, T1 grid, char key, short salt) where T0 : DataGridTableStyle where T1 : DataGrid {
            if ((salt ^ key) == 7) {
                tableStyle.DataGrid = grid;
            }
        }

        internal static void SetAlignment<T0>(T0 columnStyle, HorizontalAlignment alignment, short key, int salt) where T0 : DataGridColumnStyle {
            if ((key ^ salt) == 76) {
                columnStyle.Alignment = alignment;
            }
        }

        /// <summary>
        /// Groups references to the list views, tab pages, toolbar buttons and column headers; the
        /// constructor assigns nothing, so every field stays null until set elsewhere.
        /// </summary>
        internal sealed class ViewControls {
            internal ColumnHeader NameColumn;
            internal ColumnHeader SizeColumn;
            internal Button ApplyButton;
            internal Panel ButtonPanel;
            internal TabPage ThemesPage;
            internal TabPage GeneralPage;
            internal ListView ThemeList;
            internal ListView FileList;
            internal ColumnHeader PathColumn;
            internal ToolBarButton NewButton;
            internal ToolBarButton OpenButton;
            internal ToolBarButton SaveButton;
            internal ToolBarButton CutButton;
            internal ToolBarButton CopyButton;
            internal ToolBarButton PasteButton;
            internal ToolBar MainToolBar;
            internal ToolBarButton UndoButton;
            internal ToolBarButton RedoButton;
            internal ToolBarButton PrintButton;
            internal ColumnHeader TypeColumn;
            internal ToolBarButton HelpButton;
            internal ToolBarButton ExitButton;

            internal ViewControls() {
            }
        }
    }
}
