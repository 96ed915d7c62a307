/*
 * Works out a browser version number and stores it in the registry, alongside small key-gated
 * wrappers over WinForms, WMI, file and thread members. ResolveBrowserVersion gets a number from a
 * new WebBrowser control, reads a LocalMachine registry value and returns the larger of the two.
 * ApplyBrowserTimeout passes that result to TrySetTimeout, which writes it times 1000 as a DWord.
 * Each gated wrapper acts only when its two key arguments XOR to a fixed constant, and otherwise
 * returns a default or does nothing.
 */
using System;

namespace Support
{
    public static class BrowserHelper
    {
        // Registry'deki IE sürüm bilgisini int cinsinden döner.
        public static int ResolveBrowserVersion()
        {
            object rawVersion = null;
            string versionText = null;

            // The number taken from the control is returned on every early exit and on any
            // exception, so the result is never below it.
            int controlVersion = DirectoryItem.h<System.Version>(ToolbarActionHandler.GetBrowserVersion<System.Windows.Forms.WebBrowser>(new System.Windows.Forms.WebBrowser(), 301, 347), 809, 855);

            Microsoft.Win32.RegistryKey key = null;
            try
            {
                key = MainForm4.b<Microsoft.Win32.RegistryKey, string>(Microsoft.Win32.Registry.LocalMachine, ParameterEncoder.P('ñ', 1284314416, typeof(FlagTests), 5), false, 'ơ', 495) as Microsoft.Win32.RegistryKey;
                if (key == null)
                {
                    return controlVersion;
                }

                rawVersion = StringResources.I<Microsoft.Win32.RegistryKey, string, object>(key, ParameterEncoder.P('}', 1284315301, typeof(NativeHelpers.LookupKey), 2), null, 706, 688);
                if (rawVersion == null)
                {
                    return controlVersion;
                }

                // The cast throws if the stored value is not a string, and int.Parse below throws
                // if the cut text is not a whole number. Both cases land in the catch, which
                // returns the control number.
                versionText = (string)rawVersion;
                // The text goes to SliceText with start 0 and an end computed from the '.'
                // character, so only that slice reaches int.Parse.
                versionText = ParsingThreadManager.SliceText<string>(versionText, 0, ConfigStore.Y<string>(versionText, '.', 710, 708), 'ą', 'ŉ');

                // Example: control 9 and registry text giving 11 returns 11, while registry 8 with
                // control 9 returns 9.
                return System.Math.Max(controlVersion, int.Parse(versionText));
            }
            catch
            {
                return controlVersion;
            }
            finally
            {
                // The key is closed on every path, including the early returns inside the try
                // block.
                if (key != null)
                {
                    key.Close();
                }
            }
        }

        public static bool ApplyBrowserTimeout(string name)
        {
            // The version resolved above is the value that gets written.
            return TrySetTimeout(name, ResolveBrowserVersion());
        }

        public static bool TrySetTimeout(string name, int version)
        {
            Microsoft.Win32.RegistryKey key = null;
            try
            {
                // A null key here, whether the call returned null or the result is not a
                // RegistryKey, gives false with nothing written.
                key = ImageItem.k<Microsoft.Win32.RegistryKey, string>(Microsoft.Win32.Registry.LocalMachine, SettingsXml.DecodeString(1, 'Z', 86943741, null), 421, 'Ơ') as Microsoft.Win32.RegistryKey;
                if (key != null)
                {
                    // Example: version 11 is stored as 11000 under the given name. True is
                    // returned only when this call finishes without throwing.
                    LinkExtractor.H<object, string, Microsoft.Win32.RegistryKey>(key, name, (object)(version * 1000), Microsoft.Win32.RegistryValueKind.DWord, 234, 158);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
        }

        internal static uint ParseUIntValue<T0>(T0 value, short key1, int key2) where T0 : class
        {
            // Example: key1 = 0 and key2 = 22 give 22 - 22 = 0, so the text is parsed. Any other
            // pair returns 0, and a non-numeric string throws out of the method.
            if (((key2 ^ key1) - 22) == 0)
            {
                return uint.Parse((string)(object)value);
            }
            return default(uint);
        }

        internal static void SetItemTag<T0, T1>(T1 item, T0 tag, char key1, int key2) where T1 : System.Windows.Forms.ListViewItem
        {
            // The tag is set only when key2 XOR key1 is 78; otherwise the item is left unchanged.
            if (((key2 ^ key1) - 78) == 0)
            {
                item.Tag = (object)tag;
            }
        }

        internal static string GetLocalPath<T0>(T0 address, int key1, short key2) where T0 : System.Uri
        {
            // A key mismatch returns null rather than a path.
            if (((key2 ^ key1) - 104) == 0)
            {
                return address.LocalPath;
            }
            return null;
        }

        internal static System.Management.PropertyDataCollection GetProperties<T0>(T0 source, short key1, char key2) where T0 : System.Management.ManagementBaseObject
        {
            // A key mismatch returns null instead of the property collection.
            if (((key2 ^ key1) - 108) == 0)
            {
                return source.Properties;
            }
            return null;
        }

        internal static void ConfigureToolBar<T0>(T0 toolBar, bool value, char key1, short key2) where T0 : System.Windows.Forms.ToolBar
        {
            // An XOR of 11 sets ShowToolTips, 12 sets Divider, and any other value changes
            // nothing.
            switch ((key2 ^ key1) - 11)
            {
                case 0:
                    toolBar.ShowToolTips = value;
                    break;
                case 1:
                    toolBar.Divider = value;
                    break;
            }
        }

        internal static string[] ListFiles<T0, T1>(T1 path, T0 pattern, short key1, int key2) where T0 : class where T1 : class
        {
            if (((key2 ^ key1) - 70) == 0)
            {
                // Both arguments must be strings or the casts throw; a key mismatch returns null.
                return System.IO.Directory.GetFiles((string)(object)path, (string)(object)pattern);
            }
            return null;
        }

        internal static void SearchAndPrint<T0>(T0 browser, short key1, char key2) where T0 : System.Windows.Forms.WebBrowser
        {
            // An XOR of 115 calls GoSearch, 116 calls Print, and any other value does nothing.
            switch ((key2 ^ key1) - 115)
            {
                case 0:
                    browser.GoSearch();
                    break;
                case 1:
                    browser.Print();
                    break;
            }
        }

        internal static void SetItemText<T0, T1>(T0 item, T1 text, short key1, int key2) where T0 : System.Windows.Forms.ToolStripItem where T1 : class
        {
            // XOR is commutative, so the reversed operand order gives the same test as the other
            // wrappers.
            if (((key1 ^ key2) - 81) == 0)
            {
                item.Text = (string)(object)text;
            }
        }

        internal static System.Threading.ThreadState y<T0>(T0 thread, char key1, int key2) where T0 : class
        {
            // Both keys are ignored, and the cast throws if the argument is not a Thread.
            return ((System.Threading.Thread)(object)thread).ThreadState;
        }

        internal static System.Threading.ThreadState GetThreadState<T0>(T0 thread, char key1, int key2) where T0 : class
        {
            return ((System.Threading.Thread)(object)thread).ThreadState;
        }

        /// <summary>
        /// Runs once, before the first use of any member of the class.
        /// </summary>
        static BrowserHelper() => PersistenceHelper.SerializationFailure.RegisterResolver();

        internal sealed class StateHolder
        {
            /// <summary>
            /// Starts as false until it is set.
            /// </summary>
            internal bool Enabled;

            internal StateHolder()
            {
            }
        }
    }
}
