/*
 * Supplies text values and small Windows Forms and registry helpers to the rest of the program.
 * Each LookupText method forwards a fixed set of numbers to PreferencesPanel3.LookupString and
 * returns the result unchanged. The remaining helpers each set one control property, compare two
 * dates, or read one registry value. The static constructor calls
 * PersistenceHelper.SerializationFailure.RegisterResolver once, before any static member here is
 * first used, so that call always runs before the first lookup.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Support
{
    internal sealed class StringResources
    {
        /// <summary>
        /// Creating an instance does nothing, and every other member is static, so callers use the
        /// type without constructing it.
        /// </summary>
        internal StringResources()
        {
        }

        [SpecialName]
        internal static ResourceManager GetResourceManager()
        {
            // No ResourceManager is built, so callers receive null and must not dereference the
            // result without checking it.
            return null;
        }

        [SpecialName]
        internal static string LookupText01()
        {
            // The string is not stored here: the returned text depends entirely on
            // PreferencesPanel3.LookupString and the three fixed arguments passed to it. The same
            // holds for every LookupText method below.
            return PreferencesPanel3.LookupString(1421701377, 0, 9L);
        }

        [SpecialName]
        internal static string LookupText02()
        {
            return PreferencesPanel3.LookupString(1421701382, 7, 6L);
        }

        [SpecialName]
        internal static string LookupText03()
        {
            return PreferencesPanel3.LookupString(1421701376, 1, 14L);
        }

        [SpecialName]
        internal static string LookupText04()
        {
            return PreferencesPanel3.LookupString(1421701382, 7, 12L);
        }

        [SpecialName]
        internal static string LookupText05()
        {
            return PreferencesPanel3.LookupString(1421701380, 5, 11L);
        }

        [SpecialName]
        internal static string LookupText06()
        {
            return PreferencesPanel3.LookupString(1421701376, 1, 8L);
        }

        [SpecialName]
        internal static string LookupText07()
        {
            return PreferencesPanel3.LookupString(1421701379, 2, 9L);
        }

        [SpecialName]
        internal static string LookupText08()
        {
            return PreferencesPanel3.LookupString(1421701376, 1, 11L);
        }

        [SpecialName]
        internal static string LookupText09()
        {
            return PreferencesPanel3.LookupString(1421701376, 1, 0L);
        }

        [SpecialName]
        internal static string LookupText10()
        {
            return PreferencesPanel3.LookupString(1421701383, 6, 15L);
        }

        [SpecialName]
        internal static string LookupText11()
        {
            return PreferencesPanel3.LookupString(1421701381, 4, 9L);
        }

        [SpecialName]
        internal static string LookupText12()
        {
            return PreferencesPanel3.LookupString(1421701380, 5, 5L);
        }

        [SpecialName]
        internal static string LookupText13()
        {
            return PreferencesPanel3.LookupString(1421701385, 8, 4L);
        }

        [SpecialName]
        internal static string LookupText14()
        {
            return PreferencesPanel3.LookupString(1421701378, 3, 11L);
        }

        [SpecialName]
        internal static string LookupText15()
        {
            // The arguments are identical to those in LookupText25, so both methods make the same
            // LookupString call.
            return PreferencesPanel3.LookupString(1421701377, 0, 2L);
        }

        [SpecialName]
        internal static string LookupText16()
        {
            return PreferencesPanel3.LookupString(1421701380, 5, 14L);
        }

        [SpecialName]
        internal static string LookupText17()
        {
            return PreferencesPanel3.LookupString(1421701378, 3, 0L);
        }

        [SpecialName]
        internal static string LookupText18()
        {
            return PreferencesPanel3.LookupString(1421701379, 2, 6L);
        }

        [SpecialName]
        internal static string LookupText19()
        {
            return PreferencesPanel3.LookupString(1421701380, 5, 4L);
        }

        [SpecialName]
        internal static string LookupText20()
        {
            // The arguments are identical to those in LookupText05, so both methods make the same
            // LookupString call.
            return PreferencesPanel3.LookupString(1421701380, 5, 11L);
        }

        [SpecialName]
        internal static string LookupText21()
        {
            return PreferencesPanel3.LookupString(1421701377, 0, 6L);
        }

        [SpecialName]
        internal static string LookupText22()
        {
            return PreferencesPanel3.LookupString(1421701377, 0, 14L);
        }

        [SpecialName]
        internal static string LookupText23()
        {
            return PreferencesPanel3.LookupString(1421701379, 2, 12L);
        }

        [SpecialName]
        internal static string LookupText24()
        {
            return PreferencesPanel3.LookupString(1421701382, 7, 13L);
        }

        [SpecialName]
        internal static string LookupText25()
        {
            return PreferencesPanel3.LookupString(1421701377, 0, 2L);
        }

        [SpecialName]
        internal static string LookupText26()
        {
            return PreferencesPanel3.LookupString(1421701378, 3, 13L);
        }

        [SpecialName]
        internal static string LookupText27()
        {
            return PreferencesPanel3.LookupString(1421701379, 2, 10L);
        }

        [SpecialName]
        internal static string LookupText28()
        {
            return PreferencesPanel3.LookupString(1421701381, 4, 8L);
        }

        [SpecialName]
        internal static string LookupText29()
        {
            return PreferencesPanel3.LookupString(1421701385, 8, 7L);
        }

        [SpecialName]
        internal static string LookupText30()
        {
            return PreferencesPanel3.LookupString(1421701378, 3, 14L);
        }

        [SpecialName]
        internal static string LookupText31()
        {
            return PreferencesPanel3.LookupString(1421701381, 4, 2L);
        }

        [SpecialName]
        internal static string LookupText32()
        {
            return PreferencesPanel3.LookupString(1421701383, 6, 7L);
        }

        /// <summary>
        /// The runtime runs this once per application domain, before the first access to any static
        /// member. Any failure inside RegisterResolver would therefore surface as a
        /// TypeInitializationException on that first access.
        /// </summary>
        static StringResources()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        internal static bool AreDatesDifferent(DateTime first, DateTime second, int code, short check)
        {
            // DateTime inequality compares only Ticks and ignores Kind. For example, 10:00 Utc and
            // 10:00 Local count as equal, so this returns false.
            return first != second;
        }

        internal static void SetToolBarButtonStyle<T0>(T0 button, ToolBarButtonStyle style, short code, short check) where T0 : ToolBarButton
        {
            // The generic constraint accepts any ToolBarButton subtype, and the new style is
            // assigned directly to that button.
            button.Style = style;
        }

        internal static void SetShowInTaskbar<T0>(T0 form, bool show, int code, char check) where T0 : Form
        {
            // Changing ShowInTaskbar on a form whose handle already exists makes Windows Forms
            // recreate the handle.
            form.ShowInTaskbar = show;
        }

        internal static void SetBorderStyle<T0>(T0 textBox, BorderStyle style, char code, char check) where T0 : TextBoxBase
        {
            // TextBoxBase is the common base of TextBox and RichTextBox, so this one helper sets
            // the border on either.
            textBox.BorderStyle = style;
        }

        internal static object I<T0, T1, T2>(T0 key, T1 name, T2 defaultValue, int code, int check) where T0 : class where T1 : class where T2 : class
        {
            // The key and name are cast at run time, so a key that is not a RegistryKey, or a name
            // that is not a string, throws InvalidCastException. RegistryKey.GetValue returns
            // defaultValue when no value with that name exists under the key.
            return ((Microsoft.Win32.RegistryKey)(object)key).GetValue((string)(object)name, defaultValue);
        }
    }
}
