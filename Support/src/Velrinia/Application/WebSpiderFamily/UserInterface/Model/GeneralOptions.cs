/*
 * Holds the application's general settings: automatic run, exit, save and shutdown behaviour, plus
 * completion notification details. These settings move between memory, copies and the Windows
 * registry. The plain public fields are covered by serialization. The fields marked NonSerialized
 * are exactly the ones SaveToRegistry writes and LoadFromRegistry reads back. Clone gives an
 * independent copy that includes a deep copy of the nested notification settings. Static helpers
 * convert the two enums to and from names or numeric codes, using string tables that
 * GeneralOptionDefaults builds once.
 */
using Velrinia;
using Velrinia.WebSpider;
using Support;
using System;
using Microsoft.Win32;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Xml.Serialization.Advanced;
using System.Windows.Forms;


namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
    [Serializable]
    public class GeneralOptions : ICloneable
    {
        public enum AutoActionOption : byte
        {
            Nothing = 0,
            Prompt,
            Suspend,
            Exit,
            Shutdown
        }
        public enum ShutdownActionOption : byte
        {
            None = 0,
            ExitApplication,
            Hibernate,
            Standby,
            Restart,
            PowerOff
        }
        /// <summary>
        /// These serialized fields get their defaults from the constructor, not from field
        /// initializers.
        /// </summary>
        public bool autoRunOpenedProject;
        public bool autoExitProgramOnCompletion;
        public bool autoShutdownSystemOnCompletion;
        public bool autoSaveProject;
        public uint autoSaveProjectMinutes;
        public bool recentProjectHistoryEnabled;
        /// <summary>
        /// Excluded from serialization and persisted by the registry methods instead. A new
        /// instance starts at Nothing (0).
        /// </summary>
        [NonSerialized]
        public AutoActionOption autoActionOptionOnProjectOpened;
        [NonSerialized]
        public ShutdownActionOption autoShutdownActionOptionOnProjectCompletion;
        [NonSerialized]
        public bool autoForceProcessToExitOnShutdownComputer;
        /// <summary>
        /// The initializer default of true matches the fallback value of 1 that LoadFromRegistry
        /// uses when nothing is stored.
        /// </summary>
        [NonSerialized]
        public bool autoSaveOnProjectCompletion = true;
        /// <summary>
        /// Created eagerly so that Clone can call Clone on it directly. The registry methods still
        /// recreate it if it has become null.
        /// </summary>
        [NonSerialized]
        public NotificationSettings autoNotificationSettings = new NotificationSettings();
        /// <summary>
        /// Scans OptionNames from index 0 and returns the index of the first entry that
        /// RJ.StringEquals accepts, cast to the enum. For example, a match at index 3 yields Exit.
        /// The array order must therefore follow the enum. If no entry matches, it throws an
        /// Exception whose message ends with spec.
        /// </summary>
        public static AutoActionOption ParseAutoActionOption(string spec)
        {
            int index;
            index = 0;
            while (true)
                if (index < GeneralOptionDefaults.OptionNames.Length)
                    if (RJ.StringEquals<string, string>(spec, GeneralOptionDefaults.OptionNames[index], 949, 982))
                        return (AutoActionOption)(byte)index;
                    else
                        index++;
                else
                    throw new Exception(SafeNativeHandle.DecodeString(994729134, spec, 6) + spec);
        }
        /// <summary>
        /// Only the serializable fields are set here. The NonSerialized fields keep their
        /// initializer values or the type defaults.
        /// </summary>
        public GeneralOptions()
        {
            autoRunOpenedProject = false;
            autoExitProgramOnCompletion = false;
            autoShutdownSystemOnCompletion = false;
            autoSaveProject = true;
            autoSaveProjectMinutes = GeneralOptionDefaults.DefaultAutoSaveMinutes;
            recentProjectHistoryEnabled = true;
        }
        /// <summary>
        /// Copies every field onto a new instance, overwriting the constructor defaults.
        /// Notification settings are cloned rather than shared, so edits to the copy never reach
        /// the original.
        /// </summary>
        public object Clone()
        {
            GeneralOptions options;
            options = new GeneralOptions();
            options.autoRunOpenedProject = autoRunOpenedProject;
            options.autoExitProgramOnCompletion = autoExitProgramOnCompletion;
            options.autoShutdownSystemOnCompletion = autoShutdownSystemOnCompletion;
            options.autoSaveProject = autoSaveProject;
            options.autoSaveProjectMinutes = autoSaveProjectMinutes;
            options.recentProjectHistoryEnabled = recentProjectHistoryEnabled;
            options.autoActionOptionOnProjectOpened = autoActionOptionOnProjectOpened;
            options.autoShutdownActionOptionOnProjectCompletion = autoShutdownActionOptionOnProjectCompletion;
            options.autoForceProcessToExitOnShutdownComputer = autoForceProcessToExitOnShutdownComputer;
            options.autoSaveOnProjectCompletion = autoSaveOnProjectCompletion;
            options.autoNotificationSettings = autoNotificationSettings.Clone() as NotificationSettings;
            return options;
        }
        /// <summary>
        /// Enums are written as the int value of their byte, and booleans as 1 or 0. Any exception
        /// is swallowed, so a failure part-way leaves the earlier values written and skips the
        /// rest.
        /// </summary>
        public void SaveToRegistry(RegistryKey registryKey)
        {
            string subject;
            try
            {
                registryKey.SetValue(RegistryAccess.DecodeString(605063820, 8, null), (int)(byte)autoActionOptionOnProjectOpened);
                registryKey.SetValue(ConfigStore.StringResolver.S(401904244, 4, typeof(Jd), 4), autoSaveOnProjectCompletion ? 1 : 0);
                registryKey.SetValue(RegistryAccess.DecodeString(605063826, 3, null), (int)(byte)autoShutdownActionOptionOnProjectCompletion);
                registryKey.SetValue(ConfigStore.StringResolver.S(401904197, 12, typeof(ImageListSetter), 3), autoForceProcessToExitOnShutdownComputer ? 1 : 0);
                if (autoNotificationSettings == null)
                    autoNotificationSettings = new NotificationSettings();
                registryKey.SetValue(BaseForm.LookupString(1330117621, null, 0), autoNotificationSettings.Enabled ? 1 : 0);
                registryKey.SetValue(ConfigStore.StringResolver.S(401904168, 4, typeof(HostDialog.IDialogHost), 8), autoNotificationSettings.Details.IsEnabled ? 1 : 0);
                registryKey.SetValue(RegistryAccess.DecodeString(605063860, 7, null), autoNotificationSettings.Details.Limit);
                RegistryAccess.WriteValue(registryKey, ConfigStore.StringResolver.S(401904181, 5, typeof(ProjectSettingsForm.ConstructionMode), 3), autoNotificationSettings.Details.Title);
                // Body and footer text are stored as byte arrays through StringUtils.ToBytes.
                // LoadFromRegistry turns them back with StringUtils.ToText.
                RegistryAccess.WriteValue(registryKey, BaseForm.LookupString(1330117624, null, 3), StringUtils.ToBytes(autoNotificationSettings.Details.BodyData));
                RegistryAccess.WriteValue(registryKey, ParameterEncoder.P('p', 1284313430, typeof(FileUtilities.CompletionDelegate), 5), StringUtils.ToBytes(autoNotificationSettings.Details.FooterData));
                subject = autoNotificationSettings.Details.Subject;
                // Only a non-null Subject is encrypted, using a Rijndael-based SymmetricCipher. A
                // null Subject is passed to WriteValue unchanged. LoadFromRegistry decrypts it
                // with the same provider type.
                if (subject != null)
                    subject = new SymmetricCipher(SymmetricCipher.SymmetricCryptographyProviderEnum.Rijndael).Encrypt(subject, ParameterEncoder.P('Z', 1284313415, typeof(WinFormsHelpers.PatternRegex), 3));
                RegistryAccess.WriteValue(registryKey, ResourceLookup.j(309485658, 0, null), subject);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Missing values fall back to defaults: 0 for both enums and the force-exit flag, 1 (true)
        /// for save-on-completion, and DefaultCount for the limit. Any exception is swallowed, for
        /// example an InvalidCastException when a stored value has a different registry type. The
        /// fields after the failing read then keep their previous values.
        /// </summary>
        public void LoadFromRegistry(RegistryKey registryKey)
        {
            SymmetricCipher cryptoProvider;
            try
            {
                // The stored int is narrowed to a byte before the enum cast, so only the low 8
                // bits count. For example, 261 becomes 5.
                autoActionOptionOnProjectOpened = (AutoActionOption)(byte)(int)registryKey.GetValue(RegistryAccess.DecodeString(605063815, 3, null), 0);
                autoSaveOnProjectCompletion = (int)registryKey.GetValue(ConfigStore.StringResolver.S(401904240, 3, typeof(DownloadPreferenceView), 0), 1) != 0;
                autoShutdownActionOptionOnProjectCompletion = (ShutdownActionOption)(byte)(int)registryKey.GetValue(RegistryAccess.DecodeString(605063831, 6, null), 0);
                autoForceProcessToExitOnShutdownComputer = (int)registryKey.GetValue(ConfigStore.StringResolver.S(401904198, 15, typeof(JobType), 0), 0) != 0;
                if (autoNotificationSettings == null)
                    autoNotificationSettings = new NotificationSettings();
                autoNotificationSettings.Enabled = RegistryAccess.IsSet((int)registryKey.GetValue(BaseForm.LookupString(1330117616, null, 5), 0));
                autoNotificationSettings.Details.IsEnabled = RegistryAccess.IsSet((int)registryKey.GetValue(ConfigStore.StringResolver.S(401904166, 8, typeof(ItemList.ItemEnumerator), 6), 0));
                autoNotificationSettings.Details.Limit = (int)registryKey.GetValue(RegistryAccess.DecodeString(605063857, 2, null), NotificationSettings.NotificationDetails.DefaultCount);
                // Title and Subject have no fallback value and become null when their entries are
                // absent.
                autoNotificationSettings.Details.Title = (string)registryKey.GetValue(ConfigStore.StringResolver.S(401904179, 1, typeof(oA), 5));
                autoNotificationSettings.Details.BodyData = StringUtils.ToText((byte[])registryKey.GetValue(BaseForm.LookupString(1330117624, null, 3)));
                autoNotificationSettings.Details.FooterData = StringUtils.ToText((byte[])registryKey.GetValue(ParameterEncoder.P('\u00F3', 1284313429, typeof(AH), 6)));
                autoNotificationSettings.Details.Subject = (string)registryKey.GetValue(ResourceLookup.j(309485661, 7, null));
                // Subject is decrypted only when a value was actually read, matching
                // SaveToRegistry, which encrypts only a non-null Subject.
                if (autoNotificationSettings.Details.Subject != null)
                {
                    cryptoProvider = new SymmetricCipher(SymmetricCipher.SymmetricCryptographyProviderEnum.Rijndael);
                    autoNotificationSettings.Details.Subject = cryptoProvider.Decrypt(autoNotificationSettings.Details.Subject, ParameterEncoder.P('\u00E1', 1284313415, typeof(ColumnSorter), 3));
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Maps each AutoActionOption to a fixed short code: Nothing 0, Prompt 4, Suspend 5, Exit
        /// 7, Shutdown 8. A byte outside the enum, such as 9 cast to AutoActionOption, reaches the
        /// throw.
        /// </summary>
        internal static short ToActionCode(AutoActionOption settings)
        {
            switch (settings)
            {
                case AutoActionOption.Nothing:
                    return 0;
                case AutoActionOption.Prompt:
                    return 4;
                case AutoActionOption.Suspend:
                    return 5;
                case AutoActionOption.Exit:
                    return 7;
                case AutoActionOption.Shutdown:
                    return 8;
            }
            throw new Exception(ParameterEncoder.P(';', 1284313469, typeof(ConsentForm), 1) + settings);
        }
        /// <summary>
        /// Returns a resolved string for each of the six ShutdownActionOption values. Any undefined
        /// value throws, with the value appended to the message.
        /// </summary>
        public static string ToActionName(ShutdownActionOption val)
        {
            switch (val)
            {
                case ShutdownActionOption.None:
                    return PreferencesPanel3.LookupString(1421701380, 0, 9L);
                case ShutdownActionOption.ExitApplication:
                    return RegistryAccess.DecodeString(605062631, 1, null);
                case ShutdownActionOption.Hibernate:
                    return PreferencesPanel3.LookupString(1421701435, 8, 9L);
                case ShutdownActionOption.Standby:
                    return RegistryAccess.DecodeString(605062636, 2, null);
                case ShutdownActionOption.Restart:
                    return PreferencesPanel3.LookupString(1421701437, 2, 6L);
                case ShutdownActionOption.PowerOff:
                    return RegistryAccess.DecodeString(605062635, 2, null);
            }
            throw new Exception(ConfigStore.StringResolver.S(401904153, 5, typeof(Defaults.ItemKind), 2) + val);
        }
        /// <summary>
        /// The static constructor builds these readonly tables once, on first use of the class.
        /// </summary>
        internal sealed class GeneralOptionDefaults
        {
            public static readonly uint DefaultAutoSaveMinutes;
            internal static readonly string[] OptionNames;
            internal static readonly string[] SecondaryNames;
            static GeneralOptionDefaults()
            {
                DefaultAutoSaveMinutes = 20;
                // The entry order follows AutoActionOption, because ParseAutoActionOption returns
                // the matching index as the enum value.
                OptionNames = new string[]
                {
                    PreferencesPanel3.LookupString(1421703801, 3, 1L),
                    ResourceLookup.j(309485698, 4, null),
                    ParameterEncoder.P('\u0093', 1284313240, typeof(SerializableItem), 1),
                    BaseForm.LookupString(1330117110, null, 4),
                    SettingsXml.DecodeString(4, '&', 86941767, null)
                };
                SecondaryNames = new string[]
                {
                    ConfigStore.StringResolver.S(401907363, 15, typeof(ProjectContext), 3),
                    RegistryAccess.DecodeString(605062632, 1, null),
                    ConfigStore.StringResolver.S(401907360, 10, typeof(id.UO), 6),
                    SettingsXml.DecodeString(3, '\u00F1', 86944181, null),
                    ConfigStore.StringResolver.S(401907382, 11, typeof(EffectFlags), 2)
                };
            }
        }
        /// <summary>
        /// Enabled is a field and enabled is a property over it, so both names read and write the
        /// same value.
        /// </summary>
        public class NotificationSettings : ICloneable
        {
            public bool Enabled;
            public bool enabled
            {
                get { return Enabled; }
                set { Enabled = value; }
            }
            /// <summary>
            /// Details is cloned as well, so each copy owns its own NotificationDetails.
            /// </summary>
            public object Clone()
            {
                NotificationSettings settings;
                settings = new NotificationSettings();
                settings.Enabled = Enabled;
                settings.Details = Details.Clone() as NotificationDetails;
                return settings;
            }
            /// <summary>
            /// Each lowercase property below reads and writes one field: sendEmail uses IsEnabled,
            /// smtpServer uses Title, smtpPort uses Limit, userName uses BodyData, emailAddress
            /// uses Subject and password uses FooterData. Writing through either name changes the
            /// same storage.
            /// </summary>
            public class NotificationDetails : ICloneable
            {
                /// <summary>
                /// This is the initial Limit, and also the fallback LoadFromRegistry uses when no
                /// limit is stored.
                /// </summary>
                public const int DefaultCount = 25;
                public bool IsEnabled;
                public string Title;
                public string BodyData;
                public string Subject;
                public string FooterData;
                /// <summary>
                /// Every field is a bool, int or string, so a field-by-field copy gives an object
                /// that shares no mutable state with the original.
                /// </summary>
                public object Clone()
                {
                    NotificationDetails settings;
                    settings = new NotificationDetails();
                    settings.IsEnabled = IsEnabled;
                    settings.FooterData = FooterData;
                    settings.Limit = Limit;
                    settings.Subject = Subject;
                    settings.Title = Title;
                    settings.BodyData = BodyData;
                    return settings;
                }
                /// <summary>
                /// Although declared after Clone, this initializer runs with the other field
                /// initializers before any constructor body.
                /// </summary>
                public int Limit = DefaultCount;
                public bool sendEmail
                {
                    get { return IsEnabled; }
                    set { IsEnabled = value; }
                }
                public string smtpServer
                {
                    get { return Title; }
                    set { Title = value; }
                }
                public int smtpPort
                {
                    get { return Limit; }
                    set { Limit = value; }
                }
                public string userName
                {
                    get { return BodyData; }
                    set { BodyData = value; }
                }
                public string emailAddress
                {
                    get { return Subject; }
                    set { Subject = value; }
                }
                public string password
                {
                    get { return FooterData; }
                    set { FooterData = value; }
                }
            }
            public NotificationDetails Details = new NotificationDetails();
        }
    }
}
