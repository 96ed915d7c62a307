/*
 * Turns a value into display text, picking a formatter from the name of the value's type. A
 * dictionary of six names, built on first use and kept in the static InteropHelpers.FileCache,
 * maps each name to a case number. Cases 0 and 1 list the flags that are set in two flag enums,
 * and cases 2 to 5 split the value's text and look up each part as a resource under a
 * case-specific prefix. Any value whose type name is missing or not in the dictionary falls back
 * to ToString. The class also holds guarded setters and getters for a few controls.
 */
namespace Support
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;

    public static class ValueFormatter
    {
        public static string ToDisplayString(object value)
        {
            // A null type name goes straight to ToString without building the cache.
            string typeName = ImageListSetter.j<MemberInfo>(PersistenceHelper.GetObjectType<object>(value, 244, 202), 'T', 96);
            if (typeName == null)
            {
                return value.ToString();
            }
            // The cache is filled once and then reused by every later call; its case numbers must
            // match the switch below.
            if (InteropHelpers.FileCache == null)
            {
                Dictionary<string, int> dictionary = new Dictionary<string, int>(6);
                dictionary.Add(ConfigStore.StringResolver.S(401904290, 12, typeof(xN), 2), 0);
                dictionary.Add(SafeNativeHandle.DecodeString(994729238, null, 2), 1);
                dictionary.Add(BrowserControl.FeatureSettings.DecodeStringEntry('¤', 10, 334939034, 8), 2);
                dictionary.Add(FlatStyleApplier.DecryptCachedString(null, typeof(BrowserHelper), 1198587504, 1), 3);
                dictionary.Add(RegistryAccess.DecodeString(605063874, 1, null), 4);
                dictionary.Add(ConfigStore.StringResolver.S(401904311, 1, typeof(MemberNameResolver<>), 7), 5);
                InteropHelpers.FileCache = dictionary;
            }
            int kind;
            // Type names absent from the cache fall back to ToString.
            if (!InteropHelpers.FileCache.TryGetValue(typeName, out kind))
            {
                return value.ToString();
            }
            switch (kind)
            {
                case 0:
                    return FormatEffects((EffectFlags) value);

                case 1:
                    return FormatCrawlOptions((CrawlOptions) value);

                case 2:
                    // Cases 2 to 5 share one formatter and differ only in the resource-key prefix
                    // passed in.
                    return FormatResourceNames(ResourceLookup.j(309485569, 8, null), value);

                case 3:
                    return FormatResourceNames(PreferencesPanel3.LookupString(1421704629, 6, 14L), value);

                case 4:
                    return FormatResourceNames(SettingsXml.DecodeString(6, 'Ú', 86942635, null), value);

                case 5:
                    return FormatResourceNames(ConfigStore.StringResolver.S(401904306, 11, typeof(Jo), 2), value);
            }
            return value.ToString();
        }

        private static string FormatEffects(EffectFlags flags)
        {
            // The All value gets one combined text instead of a list of its parts.
            if (flags == EffectFlags.All)
            {
                return StringResources.LookupText02();
            }
            List<string> elements = new List<string>(7);
            Array values = (Array) ElementCollection.GetEnumValues<Type>(NotificationSettingsForm.GetTypeOf<object>(flags, 'Ë', 226), 167, 143);
            // The last enum value is skipped, and each index doubles as a day: if the value at
            // index 2 shares a bit with flags, the entry for DayOfWeek 2 is added.
            for (int i = 0; i < values.Length - 1; i++)
            {
                // A value counts when its bits overlap flags at all, compared as short.
                if (((short) flags & (short) (EffectFlags) ConfigEntry.GetValueAt<Array>(values, i, 'B', 'T')) > 0)
                {
                    elements.Add(OptionsPanel.O<DateTimeFormatInfo>(LinkTagPanel.ResolveFormatInfo(764, '˻'), (DayOfWeek) i, 550, 627));
                }
            }
            // Parts are joined with the same separator text that the other formatters use.
            return String.Join(StringResources.LookupText06(), elements.ToArray());
        }

        private static string FormatCrawlOptions(CrawlOptions options)
        {
            // Everything has its own single text; all other values are broken into parts.
            if (options == CrawlOptions.Everything)
            {
                return StringResources.LookupText07();
            }
            List<string> elements = new List<string>(12);
            Array values = (Array) ElementCollection.GetEnumValues<Type>(NotificationSettingsForm.GetTypeOf<object>(options, 'Έ', 929), 126, 86);
            // As in FormatEffects, the final enum value is never listed.
            for (int i = 0; i < values.Length - 1; i++)
            {
                if (((short) options & (short) (CrawlOptions) ConfigEntry.GetValueAt<Array>(values, i, 'ͧ', 'ͱ')) > 0)
                {
                    // Unlike FormatEffects this passes i + 1, so the value at index 0 maps to 1,
                    // not 0.
                    elements.Add(ControlHelpers2.D<DateTimeFormatInfo>(LinkTagPanel.ResolveFormatInfo(120, '\u007F'), i + 1, 'ɳ', 'ɧ'));
                }
            }
            return String.Join(StringResources.LookupText06(), elements.ToArray());
        }

        private static string FormatResourceNames(string prefix, object value)
        {
            // The value is first turned into text, which is then split on a single separator
            // string.
            string text = ObjectConverter.Coerce<object>(value, 2, 63);
            string[] separators = new string[] { ParameterEncoder.P('\u00AD', 1284313708, typeof(PathUtilities), 3) };
            string[] parts = NullFrame.SplitString<string>(text, separators, StringSplitOptions.None, 21, 'x');
            if (parts.Length == 0)
            {
                return string.Empty;
            }
            for (int i = 0; i < parts.Length; i++)
            {
                // Each part is replaced by the resource found under prefix plus part, so the
                // resulting key depends on the exact spelling of each part.
                parts[i] = DialogHost2.ControlLayout.UT.P<string, ResourceManager>(StringResources.GetResourceManager(), PatternMatches.ConcatStrings<string, string>(prefix, parts[i], 542, 'Ƀ'), 508, 465);
            }
            return string.Join(StringResources.LookupText06(), parts);
        }

        /// <summary>
        /// A failed guard returns default(DateTime), that is DateTime.MinValue, not the picker's
        /// value.
        /// </summary>
        internal static DateTime GetDateValue<T0>(T0 picker, int key, int check) where T0 : DateTimePicker
        {
            DateTime value = new DateTime();
            if (((check ^ key) - 47) == 0)
            {
                value = picker.Value;
            }
            return value;
        }

        /// <summary>
        /// The masking character is set only when key XOR check is 95.
        /// </summary>
        internal static void SetPasswordChar<T0>(T0 textBox, char passwordChar, short key, char check) where T0 : TextBox
        {
            if (((key ^ check) - 95) == 0)
            {
                textBox.PasswordChar = passwordChar;
            }
        }

        /// <summary>
        /// Note the operands are XORed as check ^ key; XOR gives the same result either way, so 52
        /// is the required value.
        /// </summary>
        internal static void SetAllowEdit<T0>(T0 view, bool allowEdit, short key, short check) where T0 : DataView
        {
            if (((check ^ key) - 52) == 0)
            {
                view.AllowEdit = allowEdit;
            }
        }
    }
}
