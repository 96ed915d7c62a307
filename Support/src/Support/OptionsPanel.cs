using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace Support
{
    public partial class OptionsPanel : UserControl, IDateStamp
    {
        private IDocumentEntry entry;
        private DateRangePanel.DateRangeControls dateRange = new DateRangePanel.DateRangeControls();

        static OptionsPanel()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        public OptionsPanel(IDocumentEntry entry)
        {
            this.entry = entry;
            InitializeComponent();
            KeyFilter.AttachKeyFilter(urlTextBox);
            AttachHandlers();
        }

        public bool IsExpired()
        {
            return checkBoxFlag1.Checked
                || checkBoxFlag2.Checked
                || dateRange.autoRestart.Checked
                || checkBoxFlag8.Checked
                || dateRange.enableLogging.Checked
                || dateRange.skipDuplicates.Checked
                || dateRange.verbose.Checked;
        }

        public DateTime Timestamp()
        {
            return dateRange.owner.Timestamp();
        }

        public void Timestamp(DateTime value)
        {
            dateRange.owner.Timestamp(value);
        }

        private void OnOptionChanged(object sender, EventArgs e)
        {
            entry.Enabled(IsExpired());
        }

        private void AttachHandlers()
        {
            EventHandler handler = new EventHandler(OnOptionChanged);
            checkBoxFlag1.CheckedChanged += handler;
            checkBoxFlag2.CheckedChanged += handler;
            dateRange.autoRestart.CheckedChanged += handler;
            checkBoxFlag8.CheckedChanged += handler;
            dateRange.enableLogging.CheckedChanged += handler;
            dateRange.skipDuplicates.CheckedChanged += handler;
            dateRange.verbose.CheckedChanged += handler;
        }

        public void ApplyFlags(ListTrimmer settings)
        {
            dateRange.owner.PushToPickers(settings);
            urlTextBox.Text = settings.Level.ToString();
            checkBoxFlag1.Checked = ((short)settings.Options & 1) != 0;
            checkBoxFlag2.Checked = ((short)settings.Options & 2) != 0;
            dateRange.autoRestart.Checked = ((short)settings.Options & 4) != 0;
            checkBoxFlag8.Checked = ((short)settings.Options & 8) != 0;
            dateRange.enableLogging.Checked = ((short)settings.Options & 16) != 0;
            dateRange.skipDuplicates.Checked = ((short)settings.Options & 32) != 0;
            dateRange.verbose.Checked = ((short)settings.Options & 64) != 0;
        }

        public void SaveSettings(ListTrimmer settings)
        {
            dateRange.owner.PullFromPickers(settings);
            short level;
            if (short.TryParse(urlTextBox.Text, out level))
            {
                settings.Level = level;
            }
            settings.Options = BuildFlags();
        }

        public EffectFlags BuildFlags()
        {
            short flags = 0;
            if (checkBoxFlag1.Checked)
            {
                flags |= 1;
            }
            if (checkBoxFlag2.Checked)
            {
                flags |= 2;
            }
            if (dateRange.autoRestart.Checked)
            {
                flags |= 4;
            }
            if (checkBoxFlag8.Checked)
            {
                flags |= 8;
            }
            if (dateRange.enableLogging.Checked)
            {
                flags |= 16;
            }
            if (dateRange.skipDuplicates.Checked)
            {
                flags |= 32;
            }
            if (dateRange.verbose.Checked)
            {
                flags |= 64;
            }
            return (EffectFlags)flags;
        }

        internal static string TrimText<T0>(T0 text, char[] trimChars, short key, char check) where T0 : class
        {
            switch ((check ^ key) - 73)
            {
                case 0:
                    return ((string)(object)text).TrimStart(trimChars);
                case 1:
                    return ((string)(object)text).Trim(trimChars);
                default:
                    return null;
            }
        }

        internal static void ConfigureBrowserErrors<T0>(T0 browser, bool suppress, int key, int check) where T0 : WebBrowser
        {
            if ((key ^ check) - 118 == 0)
            {
                browser.ScriptErrorsSuppressed = suppress;
            }
        }

        internal static Assembly GetAssemblyFromType<T0>(T0 type, char key, short check) where T0 : Type
        {
            if ((check ^ key) - 48 == 0)
            {
                return Assembly.GetAssembly(type);
            }
            return null;
        }

        internal static void SetProxyCredentials<T0, T1>(T1 proxy, T0 credentials, char key, int check) where T0 : ICredentials where T1 : WebProxy
        {
            if ((key ^ check) - 50 == 0)
            {
                proxy.Credentials = credentials;
            }
        }

        internal static string O<T0>(T0 info, DayOfWeek day, int key, int check) where T0 : class
        {
            return ((System.Globalization.DateTimeFormatInfo)(object)info).GetDayName(day);
        }

        internal sealed class SpiderControls
        {
            internal Panel resultsPanel;
            internal System.ComponentModel.Container componentContainer;
            internal FlatGroupBox dataSource;
            internal ListView resultsList;
            internal ColumnHeader urlColumn;
            internal ColumnHeader statusColumn;
            internal LineButton sessionState;
            internal FlatGroupBox historySource;
            internal Button startButton;
            internal Velrinia.WebSpider.ProjectContext projectContext;
            internal PictureBox previewImage;

            internal SpiderControls()
            {
            }
        }

        internal sealed class ComponentHolder
        {
            internal System.ComponentModel.Container designContainer;

            internal ComponentHolder()
            {
            }
        }

        internal sealed class PageRefHolder
        {
            internal Ji ownerPage;

            internal PageRefHolder()
            {
            }
        }
    }
}
