/*
 * Builds a 64-bit machine fingerprint from WMI queries. Seven reader methods gather property
 * strings. HashText turns each string into a position-weighted sum of its characters, and
 * ComputeFingerprint packs masked slices of those sums, plus four validity flags, into separate
 * bit ranges. Within one reader, the ReadProperty calls share a single lazily created
 * ManagementObjectCollection through a ref parameter, so the first call that fills it decides
 * which instances the later calls read. Failed queries are swallowed and yield "00000000", which
 * IsPlaceholderValue treats as invalid. Small generic helpers at the end perform one control, XML
 * or formatting step only when their two key arguments combine to an expected value.
 */
using System;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Web;
using System.Security.Cryptography;
using System.Drawing;
using System.Management;
using Velrinia.WebSpider;
using SHDocVw;
namespace Support
{
    public sealed class HardwareFingerprint
    {
        /// <summary>
        /// Bit layout from bit 0: BIOS hash in bits 0-7 with its flag at bit 8, video hash in 9-16
        /// with its flag at 17, disk hash in 18-25 with its flag at 26, system hash in 27-34 with
        /// its flag at 35, serial hash in 36-45, combined hash in 46-52 and disk-info hash in
        /// 53-59. Bits 60-63 stay zero, so the result is never negative. Each OR touches its own
        /// range, so the order of the steps does not change the value.
        /// </summary>
        public static long ComputeFingerprint()
        {
            long fingerprint = 0L;
            bool biosValid = false, videoValid = false, diskValid = false, systemValid = false;
            // Each reader overwrites its flag on every call, setting it false when its key value
            // is empty or all zeros; the false defaults here are only initial values.
            string bios = HardwareFingerprint.ReadBiosInfo(ref biosValid);
            string video = HardwareFingerprint.ReadVideoInfoDetails(ref videoValid);
            string disk = HardwareFingerprint.ReadDiskDrive(ref diskValid);
            string system = HardwareFingerprint.ReadSystemInfoSection(ref systemValid);
            string diskInfo = HardwareFingerprint.ReadDiskInfo();
            string combined = HardwareFingerprint.ReadCombinedIdentifiers();
            string serial = HardwareFingerprint.ReadSystemSerial();
            // Worked example: a hash of 197 masked with 127 gives 69 (binary 1000101), and
            // shifting it left by 53 sets bits 53, 55 and 59.
            fingerprint |= (HardwareFingerprint.HashText(diskInfo) & 127L) << 53;
            fingerprint |= (HardwareFingerprint.HashText(combined) & 127L) << 46;
            fingerprint |= (HardwareFingerprint.HashText(serial) & 1023L) << 36;
            fingerprint |= systemValid ? 34359738368L : 0L;
            fingerprint |= (HardwareFingerprint.HashText(system) & 255L) << 27;
            fingerprint |= diskValid ? 67108864L : 0L;
            fingerprint |= (HardwareFingerprint.HashText(disk) & 255L) << 18;
            fingerprint |= videoValid ? 131072L : 0L;
            fingerprint |= (HardwareFingerprint.HashText(video) & 255L) << 9;
            fingerprint |= biosValid ? 256L : 0L;
            return fingerprint |= HardwareFingerprint.HashText(bios) & 255L;
        }
        /// <summary>
        /// Low-bit masks of 6, 7, 8 and 10 bits; the 7-, 8- and 10-bit widths match the literal
        /// masks used in ComputeFingerprint.
        /// </summary>
        public enum FieldMask : long
        {
            Mask6 = 63,
            Mask7 = 127,
            Mask8 = 255,
            Mask10 = 1023
         }
        /// <summary>
        /// Returns 0 for null, for empty text, and for text that matches the looked-up string after
        /// trimming. Otherwise it sums each character code times its 1-based position, so "AB"
        /// gives 65*1 + 66*2 = 197 while "BA" gives 196, which makes the result depend on character
        /// order.
        /// </summary>
        public static long HashText(string text)
        {
            if (text == null)
            {
                return 0L;
            }
            // Trimming first makes padded WMI values hash the same as the bare value.
            text = text.Trim();
            if (text == PreferencesPanel3.LookupString(1421701381, 4, 7L))
            {
                return 0L;
            }
            long hash = 0L;
            long position = 0L;
            for (int i = 0; i < text.Length; i++)
            {
                char current = text[i];
                position++;
                hash += current * position;
            }
            return hash;
        }
        /// <summary>
        /// Decimal text of HashText, so null input gives "0".
        /// </summary>
        public static string HashTextAsString(string text) { return HardwareFingerprint.HashText(text).ToString(); }
        private static string FindFlaggedProperty(string className, string propertyName, string flagName, ref ManagementObjectCollection instances)
        {
            string result = PreferencesPanel3.LookupString(1421701385, 8, 9L);
            try
            {
                // A non-null collection passed in by the caller is reused as is and className is
                // ignored; a newly queried collection is handed back through the ref.
                if (instances == null)
                {
                    ManagementClass managementClass = new ManagementClass(className);
                    instances = managementClass.GetInstances();
                }
                foreach (ManagementObject instance in instances)
                {
                    // Convert.ToString turns a null flag into an empty string, so instances
                    // without the flag are skipped, like any value other than "1".
                    if ("1" != Convert.ToString(instance[flagName]))
                    {
                        continue;
                    }
                    if (result == PreferencesPanel3.LookupString(1421701377, 0, 0L))
                    {
                        // A read that throws, such as ToString on a null property, is swallowed
                        // and the loop moves on to the next flagged instance; the first successful
                        // read ends the search.
                        try
                        {
                            result = instance[propertyName].ToString();
                            break;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch {
            }
            // Exceptions from the query or the enumeration also end here, and the starting value
            // is returned unchanged.
            return result;
        }
        public static string ReadSystemSerial()
        {
            ManagementObjectCollection instances = null;
            // A fresh null collection means Win32_ComputerSystem is queried on every call. The
            // result is TotalPhysicalMemory of the first instance whose NumberOfProcessors reads
            // as "1".
            return HardwareFingerprint.FindFlaggedProperty("Win32_ComputerSystem", "TotalPhysicalMemory", "NumberOfProcessors", ref instances);
        }
        public static string ReadCombinedIdentifiers()
        {
            ManagementObjectCollection instances = null;
            // Joins the two strings with no separator; each part falls back to "00000000" on its
            // own.
            return string.Concat(HardwareFingerprint.ReadProperty("Win32_PhysicalMedia", "SerialNumber", ref instances), HardwareFingerprint.ReadProperty("Win32_BaseBoard", "SerialNumber", ref instances));
        }
        /// <summary>
        /// Discards the validity flag and keeps only the string, the form that ShowSystemReport
        /// needs.
        /// </summary>
        public static string ReadProcessorInfo() { bool isValid = false; return HardwareFingerprint.ReadSystemInfoSection(ref isValid); }
        public static string ReadSystemInfoSection(ref bool isValid)
        {
            ManagementObjectCollection instances = null;
            // Processor ID is read first so that the flag reflects it; in the returned string it
            // sits third, after UUID and ProcessorTID.
            string processorId = HardwareFingerprint.ReadProperty("CPU", "Processor ID", ref instances);
            isValid = !HardwareFingerprint.IsPlaceholderValue(processorId);
            return string.Concat(HardwareFingerprint.ReadProperty("Win32_ComputerSystemProduct", "UUID", ref instances), HardwareFingerprint.ReadProperty("CPU", "ProcessorTID", ref instances), processorId, HardwareFingerprint.ReadProperty("Win32_ComputerSystemProduct", "Version", ref instances));
        }
        public static string ReadDiskInfo()
        {
            ManagementObjectCollection instances = null;
            // The two reads are joined without a separator, so if both fail the result is sixteen
            // zeros.
            return string.Concat(HardwareFingerprint.ReadProperty("Win32_Processor", "UniqueID", ref instances), HardwareFingerprint.ReadProperty("Win32_Processor", "ProcessorID", ref instances));
        }
        /// <summary>
        /// Six label and value pairs come from fresh reads, each running its own queries, and are
        /// joined into one string shown in a modal message box.
        /// </summary>
        public static void ShowSystemReport()
        {
            var parts = new string[] {
                "ProductID: ",
                HardwareFingerprint.ReadCpuInfo(),
                Environment.NewLine + "Platform: ",
                HardwareFingerprint.ReadVideoInfo(),
                Environment.NewLine + "UserName: ",
                HardwareFingerprint.ReadProcessorInfo(),
                Environment.NewLine + "Architecture: ",
                HardwareFingerprint.ReadBaseboardInfo(),
                Environment.NewLine + "Processor ID: ",
                HardwareFingerprint.ReadCombinedIdentifiers(),
                Environment.NewLine + "Motherboard Serial: ",
                HardwareFingerprint.ReadSystemSerial()
            };
            string report = string.Concat(parts);
            MessageBox.Show(report);
        }
        /// <summary>
        /// Returns the first instance value of propertyName that is a string and, once trimmed,
        /// differs from the looked-up skip value. Non-string properties become null through the
        /// as-cast and are passed over. The query runs only while instances is null, so in a chain
        /// of calls sharing one ref, className matters only until a collection exists.
        /// </summary>
        private static string ReadProperty(string className, string propertyName, ref ManagementObjectCollection instances)
        {
            try
            {
                if (instances == null)
                {
                    ManagementClass managementClass = new ManagementClass(className);
                    instances = managementClass.GetInstances();
                }
                foreach (ManagementObject instance in instances)
                {
                    string value = instance[propertyName] as string;
                    if (value != null)
                    {
                        value = value.Trim();
                        if (value == PreferencesPanel3.LookupString(1421701382, 7, 13L))
                        {
                            continue;
                        }
                        return value;
                    }
                }
            }
            catch {
            }
            // Reached when the query throws or no instance qualifies; IsPlaceholderValue treats
            // this all-zero string as not valid.
            return "00000000";
        }
        public static string ReadCpuInfo() { bool isValid = false; return HardwareFingerprint.ReadDiskDrive(ref isValid); }
        /// <summary>
        /// Reads a primary value that sets the flag. Only when that value equals a looked-up marker
        /// is it replaced by two concatenated reads, and when that pair equals a second marker, by
        /// another two. All reads share one collection, so the first query decides which instances
        /// the fallback reads see.
        /// </summary>
        public static string ReadDiskDrive(ref bool isValid)
        {
            ManagementObjectCollection instances = null;
            string primary = HardwareFingerprint.ReadProperty(ConfigStore.StringResolver.S(401906444, 1, typeof(CookieEditForm), 8), SettingsXml.DecodeString(2, 'a', 86943842, null), ref instances);
            isValid = !HardwareFingerprint.IsPlaceholderValue(primary);
            string result = primary;
            if (result == PreferencesPanel3.LookupString(1421701383, 6, 8L))
            {
                result = HardwareFingerprint.ReadProperty(ConfigStore.StringResolver.S(401906436, 0, typeof(CommandLineOptions.AuthMode), 0), ParameterEncoder.P('{', 1284315264, typeof(xN), 3), ref instances);
                result = string.Concat(result, HardwareFingerprint.ReadProperty(ConfigStore.StringResolver.S(401906434, 1, typeof(ColumnSorter), 6), BrowserControl.FeatureSettings.DecodeStringEntry('c', 14, 334941090, 2), ref instances));
                if (result == PreferencesPanel3.LookupString(1421701376, 1, 8L))
                {
                    result = HardwareFingerprint.ReadProperty(ConfigStore.StringResolver.S(401906434, 12, typeof(InteropHelpers2), 6), FlatStyleApplier.DecryptCachedString(null, typeof(FileUtilities.ContentStore), 1198585480, 5), ref instances);
                    result = result + HardwareFingerprint.ReadProperty(ConfigStore.StringResolver.S(401906436, 13, typeof(Ld), 0), PreferencesPanel3.LookupString(1421701896, 5, 12L), ref instances);
                }
            }
            return result;
        }
        public static string ReadVideoInfo() { bool isValid = false; return HardwareFingerprint.ReadVideoInfoDetails(ref isValid); }
        /// <summary>
        /// Reads six values through one shared collection. The value read first decides the flag
        /// but is stored at index 3, so read order and output order differ, and string.Concat joins
        /// the parts without separators.
        /// </summary>
        public static string ReadVideoInfoDetails(ref bool isValid)
        {
            string[] parts = new string[6];
            ManagementObjectCollection instances = null;
            string primary = HardwareFingerprint.ReadProperty(SafeNativeHandle.DecodeString(994724098, null, 1), BaseForm.LookupString(1330115139, null, 2), ref instances);
            isValid = !HardwareFingerprint.IsPlaceholderValue(primary);
            parts[0] = HardwareFingerprint.ReadProperty(SafeNativeHandle.DecodeString(994724098, null, 1), FlatStyleApplier.DecryptCachedString(null, typeof(ProjectSettingsView.DownloadMode), 1198585485, 0), ref instances);
            parts[1] = HardwareFingerprint.ReadProperty(SafeNativeHandle.DecodeString(994724098, null, 1), SettingsXml.DecodeString(4, 'Þ', 86943865, null), ref instances);
            parts[2] = HardwareFingerprint.ReadProperty(SafeNativeHandle.DecodeString(994724100, null, 7), SettingsXml.DecodeString(7, '\u001A', 86944646, null), ref instances);
            parts[3] = primary;
            parts[4] = HardwareFingerprint.ReadProperty(SafeNativeHandle.DecodeString(994724096, null, 3), ParameterEncoder.P('~', 1284315315, typeof(LineButton), 6), ref instances);
            parts[5] = HardwareFingerprint.ReadProperty(SafeNativeHandle.DecodeString(994724097, null, 2), ParameterEncoder.P(' ', 1284315300, typeof(DataRange), 3), ref instances);
            return string.Concat(parts);
        }
        public static string ReadBaseboardInfo() { bool isValid = false; return HardwareFingerprint.ReadBiosInfo(ref isValid); }
        /// <summary>
        /// The first read decides the flag and is appended last. All four reads ask for the same
        /// property, and through the shared collection the later ones see the instances from the
        /// first query.
        /// </summary>
        public static string ReadBiosInfo(ref bool isValid)
        {
            ManagementObjectCollection instances = null;
            string architecture = HardwareFingerprint.ReadProperty("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "PROCESSOR_ARCHITECTURE", ref instances);
            isValid = !HardwareFingerprint.IsPlaceholderValue(architecture);
            return string.Concat(HardwareFingerprint.ReadProperty("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "PROCESSOR_ARCHITECTURE", ref instances), HardwareFingerprint.ReadProperty("SYSTEM\\CurrentControlSet\\Control\\Session Manager\\Environment", "PROCESSOR_ARCHITECTURE", ref instances), HardwareFingerprint.ReadProperty("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "PROCESSOR_ARCHITECTURE", ref instances), architecture);
        }
        /// <summary>
        /// True for null or empty input, for a value that matches the looked-up marker after
        /// trimming and NormalizeDirectory, and for a value made only of '0' characters. So
        /// "00000000" and "0" are placeholders and "0A" is not. A value that normalizes to empty
        /// also counts, because the loop never meets a non-zero character.
        /// </summary>
        public static bool IsPlaceholderValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            value = NullFrame.NormalizeDirectory(value.Trim(), 386, 459);
            if (value == SettingsXml.DecodeString(6, '\u0084', 86944658, null))
            {
                return true;
            }
            for (int i = 0; i < value.Length; i++)
            {
                char current = value[i];
                if ('0' != current)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Dispatches on key1 XOR key2 minus 91: a result of 0 returns LocalName, 1 returns Value,
        /// and anything else returns null. For example, key1 '[' (code 91) with key2 0 selects
        /// LocalName.
        /// </summary>
        internal static string ReadXmlNodeText<T0>(T0 reader, char key1, short key2) where T0 : XmlReader
        {
            switch ((key1 ^ key2) - 91)
            {
                case 0:
                    return reader.LocalName;
                case 1:
                    return reader.Value;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Assigns Text only when key1 XOR key2 equals 64, and otherwise does nothing. The as-cast
        /// passes null for text that is not a string.
        /// </summary>
        internal static void SetControlText<T0,T1>(T1 control, T0 text, char key1, char key2) where T0 : class where T1 : Control
        {
            if ((key1 ^ key2) - 64 == 0)
            {
                control.Text = text as string;
            }
        }
        /// <summary>
        /// Sets Anchor only when the keys XOR to 53; any other pair leaves the control untouched.
        /// </summary>
        internal static void SetControlAnchor<T0>(T0 control, AnchorStyles anchor, int key1, char key2) where T0 : Control
        {
            if ((key2 ^ key1) - 53 == 0)
            {
                control.Anchor = anchor;
            }
        }
        /// <summary>
        /// Returns ClientRectangle when the keys XOR to 70, and otherwise an all-zero Rectangle
        /// that callers cannot tell apart from an empty client area.
        /// </summary>
        internal static Rectangle GetClientBounds<T0>(T0 control, short key1, short key2) where T0 : Control
        {
            if ((key1 ^ key2) - 70 == 0)
            {
                return control.ClientRectangle;
            }
            return default(Rectangle);
        }
        /// <summary>
        /// Formats the byte with XmlConvert when the keys XOR to 63, giving invariant decimal text
        /// such as "255"; otherwise returns null.
        /// </summary>
        internal static string ConvertByteToText(byte value, int key1, int key2)
        {
            if ((key2 ^ key1) - 63 == 0)
            {
                return XmlConvert.ToString(value);
            }
            return null;
        }
        /// <summary>
        /// Returns the grid's TableStyles when the keys XOR to 112, and otherwise null, so callers
        /// must check for null.
        /// </summary>
        internal static GridTableStylesCollection GetGridTableStyles<T0>(T0 grid, int key1, int key2)
            where T0 : DataGrid
        {
            if ((key1 ^ key2) - 112 == 0)
            {
                return grid.TableStyles;
            }
            return null;
        }
        /// <summary>
        /// Ignores both keys. Casts builder to StringBuilder and format to string, appends the
        /// formatted arg, and returns the same builder for chaining. A builder of any other type
        /// makes the cast throw InvalidCastException.
        /// </summary>
        internal static System.Text.StringBuilder M<T0, T1, T2>(T2 builder, T1 format, T0 arg, int key1, int key2) where T1 : class where T2 : class
        {
            return ((System.Text.StringBuilder)(object)builder).AppendFormat((string)(object)format, arg);
        }
    }
}
