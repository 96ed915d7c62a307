/*
 * Turns settings records to and from XML and converts day and month bit flags to lists of named
 * child elements. ReadSettings takes an element's text, picks a concrete record type from a
 * pattern capture in it, and has that record parse the same text again. ReadFields fills the
 * shared RecordBase fields by looking up each child element's name in a name table built once and
 * cached in InteropHelpers.NameCache, and passes the other known names to a ReadHandler.
 * WriteSettings writes the shared fields first and then calls a WriteHandler for the derived
 * record's elements. Since reading looks elements up by name, the element order does not have to
 * match the write order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Support
{
    internal static partial class SettingsXml
    {
        /// <summary>
        /// Looks up a string by XOR of the two numbers, so id 5 with key 3 gives the same entry as
        /// id 6 with key 0.
        /// </summary>
        internal static string DecodeString(int key, char unused, int id, object unusedValue)
        {
            return Strings.Get(id ^ key);
        }

        /// <summary>
        /// Same lookup as DecodeString: the entry at id XOR key.
        /// </summary>
        internal static string a(int key, char unused, int id, object unusedValue)
        {
            return Strings.Get(id ^ key);
        }

        /// <summary>
        /// Read the xml data.
        /// </summary>
        /// <param name="reader">The xml reader.</param>
        /// <returns>The record that was read, or null.</returns>
        internal static RecordBase ReadSettings(XmlReader reader)
        {
            // Stays null unless a type name below matches, and then null is returned.
            object settings = null;

            string xml = CrawlOptionsView.ReadElementText<XmlReader>(reader, 147, '»');
            Match match = WizardDialog.MatchPattern<string, string>(xml, FlatStyleApplier.DecryptCachedString(null, typeof(MainForm.NavigationHandler), 1198585160, 7), 312, 303);

            // A type is chosen only when the match succeeds and the group check gives 2; otherwise
            // no record is made.
            if (RequestHelper.GroupSucceeded<Group>(match, 1000, 'ϭ')
                && ConfigStore.StringResolver.I<GroupCollection>(DownloadJob.GetGroups<Match>(match, 354, 383), 'ʚ', 676) == 2)
            {
                // The type name is the value of capture group 1 of the match.
                string typeName = InteropHelpers2.ReadCaptureValue<Capture>(SettingsPanel2.GetGroup<GroupCollection>(DownloadJob.GetGroups<Match>(match, 465, 460), 1, 713, 'ʐ'), 619, 587);

                if (typeName != null)
                {
                    if (StateWrapper.AreStringsEqual<string, string>(typeName, ParameterEncoder.P('\u001E', 1284315742, typeof(EndpointListForm.HelpLinkHandler), 1), 27, 71))
                        settings = new ObjectConverter();
                    else if (StateWrapper.AreStringsEqual<string, string>(typeName, PreferencesPanel3.LookupString(1421701591, 5, 2L), 688, 748))
                        settings = new ListTrimmer();
                    else if (StateWrapper.AreStringsEqual<string, string>(typeName, BaseForm.LookupString(1330114853, null, 2), 456, 404))
                        settings = new DirectoryItem();
                    else if (StateWrapper.AreStringsEqual<string, string>(typeName, ResourceLookup.j(309488078, 7, null), 174, 242))
                        settings = new FileItem();
                }
            }

            // This is null when no name matched, so nothing is parsed and the caller gets null.
            RecordBase record = settings as RecordBase;
            if (record != null)
            {
                // The captured text is parsed by a new reader so that the record's ReadXml starts
                // at the first node of that text.
                using (StringReader stringReader = new StringReader(xml))
                using (XmlReader xmlReader = XmlReader.Create(stringReader))
                {
                    ((IXmlSerializable)record).ReadXml(xmlReader);
                }
            }

            return record;
        }

        /// <summary>
        /// Reads elements.
        /// </summary>
        /// <param name="reader">The xml reader.</param>
        /// <param name="record">The record to fill.</param>
        /// <param name="readHandler">Reads the elements the record does not know.</param>
        internal static void ReadFields(XmlReader reader, RecordBase record, ReadHandler readHandler)
        {
            // Consumes the wrapping start element before its children are read; the element name
            // and namespace must match or the reader throws.
            oC.j<string, string, XmlReader>(reader, RegistryAccess.DecodeString(605062405, 3, null), PreferencesPanel3.LookupString(1421701574, 5, 2L), 265, 292);

            // The loop runs until the next content node is not an element, which is normally the
            // parent's end tag.
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                string name = HardwareFingerprint.ReadXmlNodeText<XmlReader>(reader, 'Ò', 137);
                int index;

                if (name != null)
                {
                    // The name table is built on the first call and then reused by all later
                    // calls.
                    if (InteropHelpers.NameCache == null)
                    {
                        Dictionary<string, int> names = new Dictionary<string, int>(9);
                        names.Add(FlatStyleApplier.DecryptCachedString(null, typeof(CommandLineOptions.AuthMode), 1198585174, 0), 0);
                        names.Add(BrowserControl.FeatureSettings.DecodeStringEntry('(', 23, 334940229, 2), 1);
                        names.Add(BrowserControl.FeatureSettings.DecodeStringEntry('¢', 6, 334940273, 4), 2);
                        names.Add(BrowserControl.FeatureSettings.DecodeStringEntry('\u0088', 31, 334940215, 2), 3);
                        names.Add(FlatStyleApplier.DecryptCachedString(null, typeof(Jo), 1198585204, 7), 4);
                        names.Add(ParameterEncoder.P('\u0095', 1284315741, typeof(PersistenceHelper.SettingsMetadataBuilder.RegistrationStep), 2), 5);
                        names.Add(PreferencesPanel3.LookupString(1421701594, 8, 10L), 6);
                        names.Add(BaseForm.LookupString(1330114852, null, 3), 7);
                        names.Add(ResourceLookup.j(309488077, 4, null), 8);
                        InteropHelpers.NameCache = names;
                    }

                    // Names missing from the table, and a null name, fall through to Skip below.
                    if (InteropHelpers.NameCache.TryGetValue(name, out index))
                    {
                        switch (index)
                        {
                            case 0:
                                record.IsActive = ImageResources.TryReadFlag<XmlReader>(reader, 'D', 32);
                                // Each case reader must consume its element, because continue
                                // skips the Skip call and the loop would otherwise see the same
                                // element again.
                                continue;

                            case 1:
                                record.ExpiresAt = PatternMatches.ObjectEnumerator.ReadDateTimeElement<XmlReader>(reader, 639, 'ȍ');
                                continue;

                            case 2:
                                ((ITimeoutProvider)record).Timeout = DurationConverter.h(ListTrimmer.L<XmlReader>(reader, 513, 609));
                                continue;

                            case 3:
                                record.Timestamp = PatternMatches.ObjectEnumerator.ReadDateTimeElement<XmlReader>(reader, 956, 'ώ');
                                continue;

                            case 4:
                                PropertySerializer.ReadObject(reader, record.Adapter);
                                continue;

                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                // Names with indexes 5 to 8 belong to the derived record; the
                                // handler must read past the element for the same reason.
                                readHandler.Invoke(reader);
                                continue;
                        }
                    }
                }

                reader.Skip();
            }

            // Consumes the parent's end tag, so the reader is left after the whole element.
            reader.ReadEndElement();
        }

        /// <summary>
        /// writes the xml data.
        /// </summary>
        /// <param name="writer">The xml writer.</param>
        /// <param name="record">The record to write.</param>
        /// <param name="writeHandler">Writes the elements of the derived record.</param>
        public static void WriteSettings(XmlWriter writer, RecordBase record, WriteHandler writeHandler)
        {
            // The flag is written only when true; a missing element therefore stands for false.
            if (record.IsActive)
            {
                DownloadJob.WriteElement<string, string, XmlWriter>(writer, FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.WebSpider.Preferences), 1198585170, 4), RoundedPanel.ConvertToString(record.IsActive, 'ʕ', 'ˣ'), '¨', 241);
            }

            // An expiry equal to DateTime.MaxValue gets no element.
            if (StringResources.AreDatesDifferent(record.ExpiresAt, DateTime.MaxValue, 703, 642))
            {
                DownloadJob.WriteElement<string, string, XmlWriter>(writer, BrowserControl.FeatureSettings.DecodeStringEntry('â', 5, 334940226, 5), TimeoutElement.FormatXmlDateTime(record.ExpiresAt, XmlDateTimeSerializationMode.RoundtripKind, 'ʧ', 645), '̨', 881);
            }

            PropertySerializer.WriteElement(writer, record.Adapter);

            // Timestamp is always written, and RoundtripKind keeps its DateTimeKind so it reads
            // back the same.
            writer.WriteElementString(BrowserControl.FeatureSettings.DecodeStringEntry('Ä', 12, 334940212, 1), XmlConvert.ToString(record.Timestamp, XmlDateTimeSerializationMode.RoundtripKind));

            // The derived record's elements come after the shared ones, inside the same parent
            // element.
            writeHandler.Invoke(writer);
        }

        /// <summary>
        /// Returns the total minutes of a time span.
        /// </summary>
        internal static double ConvertTimeSpanMinutes(ref TimeSpan span, int key1, short key2)
        {
            // Gives fractional minutes, so 90 seconds gives 1.5.
            return span.TotalMinutes;
        }

        /// <summary>
        /// Disposes a component container.
        /// </summary>
        internal static void DisposeComponent<T0>(T0 container, int key1, short key2) where T0 : System.ComponentModel.Container
        {
            container.Dispose();
        }

        /// <summary>
        /// Returns whether a check box is checked.
        /// </summary>
        internal static bool IsChecked<T0>(T0 checkBox, short key1, char key2) where T0 : CheckBox
        {
            return checkBox.Checked;
        }

        /// <summary>
        /// Sets the auto size mode of a panel.
        /// </summary>
        internal static void ApplyAutoSize<T0>(T0 panel, AutoSizeMode mode, char key1, int key2) where T0 : Panel
        {
            panel.AutoSizeMode = mode;
        }

        /// <summary>
        /// Begins the initialization of a data table.
        /// </summary>
        internal static void BeginTableInit<T0>(T0 table, char key1, short key2) where T0 : DataTable
        {
            table.BeginInit();
        }

        /// <summary>
        /// Formats a double for xml.
        /// </summary>
        internal static string FormatDouble(double value, short key1, char key2)
        {
            // XmlConvert does not depend on culture, so 1.5 is written as "1.5" whatever the
            // locale.
            return XmlConvert.ToString(value);
        }

        /// <summary>
        /// The argument is cast to Thread, so anything else throws InvalidCastException.
        /// </summary>
        internal static void s<T0>(T0 thread, System.Threading.ThreadPriority priority, int key1, char key2) where T0 : class
        {
            ((System.Threading.Thread)(object)thread).Priority = priority;
        }

        /// <summary>
        /// Called by ReadFields for an element only the derived record knows; it must consume that
        /// element.
        /// </summary>
        internal delegate void ReadHandler(XmlReader reader);

        /// <summary>
        /// Called by WriteSettings after the shared elements to write the derived record's own
        /// elements.
        /// </summary>
        internal delegate void WriteHandler(XmlWriter writer);

        internal static class oC
        {
            /// <summary>
            /// Calls ReadStartElement with the name and namespace cast to string.
            /// </summary>
            internal static void j<T0, T1, T2>(T2 reader, T0 name, T1 ns, int key1, int key2) where T0 : class where T1 : class where T2 : XmlReader
            {
                reader.ReadStartElement((string)(object)name, (string)(object)ns);
            }
        }

        /// <summary>
        /// The position in the array is the bit number: bit 0 is Sunday and bit 6 is Saturday.
        /// </summary>
        private static readonly string[] DayNames = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

        /// <summary>
        /// Bit 0 is January and bit 11 is December.
        /// </summary>
        private static readonly string[] MonthNames = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };

        internal static void WriteDaysOfWeek(XmlWriter writer, EffectFlags days)
        {
            writer.WriteStartElement("DaysOfWeek");
            // Writes one empty child element per set bit, so a value of 34 (bits 1 and 5) writes
            // Monday and Friday; bits above 6 are not written.
            for (int day = 0; day < DayNames.Length; day++)
                if (((int)days & (1 << day)) != 0)
                    writer.WriteElementString(DayNames[day], string.Empty);
            writer.WriteEndElement();
        }

        internal static EffectFlags ReadDaysOfWeek(XmlReader reader)
        {
            return (EffectFlags)ReadNamedFlags(reader, DayNames);
        }

        internal static void WriteMonths(XmlWriter writer, CrawlOptions months)
        {
            writer.WriteStartElement("Months");
            // Only bits 0 to 11 are written; higher bits are dropped.
            for (int month = 0; month < MonthNames.Length; month++)
                if (((int)months & (1 << month)) != 0)
                    writer.WriteElementString(MonthNames[month], string.Empty);
            writer.WriteEndElement();
        }

        internal static CrawlOptions ReadMonths(XmlReader reader)
        {
            return (CrawlOptions)ReadNamedFlags(reader, MonthNames);
        }

        /// <summary>
        /// Turns the child element names back into bits by their position in names, so March and
        /// December give 4 + 2048 = 2052.
        /// </summary>
        private static short ReadNamedFlags(XmlReader reader, string[] names)
        {
            short flags = 0;
            // An empty element such as <Months/> has no end tag to read, so it is skipped and
            // gives 0.
            if (reader.IsEmptyElement)
            {
                reader.Skip();
                return flags;
            }
            reader.ReadStartElement();
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                // Names are matched against LocalName with case; unknown names set no bit and a
                // repeated name sets its bit once.
                int index = Array.IndexOf(names, reader.LocalName);
                if (index >= 0)
                    flags |= (short)(1 << index);
                reader.Skip();
            }
            // Consumes the end tag of the list element, so the reader moves on to the next
            // sibling.
            reader.ReadEndElement();
            return flags;
        }
    }
}
