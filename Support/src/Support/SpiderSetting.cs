/*
 * Stores a timeout for a setting record and bundles small static wrappers over Windows Forms,
 * file, identity and interop calls. The Timeout property sends reads and writes to one of three
 * places: the Source item's footnote (converted by DurationConverter), an exception when only
 * ComObject is set, or the ExtraValues dictionary otherwise. The static constructor registers a
 * serialization resolver before the type is first used.
 */
using System;

namespace Support
{
    public sealed class SpiderSetting : RecordBase, ITimeoutProvider
    {
        public SpiderSetting() : base(ItemKind.Starred) { }

        internal SpiderSetting(IPackageHandle _) : base(_, ElementKind.Setting) { }

        internal SpiderSetting(IItemBase _) : base(_) { }

        /// <summary>
        /// XmlIgnore keeps Timeout out of XmlSerializer output and input, and DefaultValue marks
        /// zero as the default for tools that honour it.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(TimeSpan), "00:00:00")]
        [System.Xml.Serialization.XmlIgnore]
        public TimeSpan Timeout
        {
            get
            {
                // A Source takes priority, so the footnote text is parsed into a TimeSpan and its
                // format depends on DurationConverter.
                if (Source != null)
                    return DurationConverter.ToTimeSpan(((IFootnoteItem)Source).Footnote());
                // With a ComObject but no Source, the timeout is not available and reading throws.
                if (ComObject != null)
                    throw new TextProcessingException();
                // With neither, the value lives in ExtraValues, and an unset key falls back to
                // TimeSpan.Zero, matching the DefaultValue attribute.
                if (ExtraValues.ContainsKey(BindingLookup.Resolve('`', 1284315723, typeof(WizardDialog), 4)))
                    return (TimeSpan)ExtraValues[BindingLookup.Resolve('6', 1284315725, typeof(PermissionFlags), 2)];
                return TimeSpan.Zero;
            }

            set
            {
                if (Source != null)
                {
                    ((IFootnoteItem)Source).Footnote(DurationConverter.FromTimeSpan(value));
                    // Returning here keeps ExtraValues untouched whenever a Source holds the
                    // value.
                    return;
                }
                // Writing throws in the same case where reading does.
                if (ComObject != null)
                    throw new TextProcessingException();
                // Indexer assignment adds or overwrites, so repeated sets keep only the last
                // value.
                ExtraValues[BindingLookup.Resolve('?', 1284315725, typeof(KeyMarker), 2)] = value;
            }
        }

        protected override string Heading()
        {
            return StringResources.LookupText13();
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// </summary>
        static SpiderSetting()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        internal static void SetTag<T0, T1>(T0 d, T1 e, short h, short l) where T0 : System.Windows.Forms.TreeNode
        {
            d.Tag = e;
        }

        internal static void SelectAllText<T0>(T0 d, char e, short h) where T0 : System.Windows.Forms.TextBoxBase
        {
            d.SelectAll();
        }

        internal static void SetImageIndex<T0>(T0 d, int e, short h, char l) where T0 : System.Windows.Forms.ButtonBase
        {
            d.ImageIndex = e;
        }

        internal static void SetDialogResult<T0>(T0 d, System.Windows.Forms.DialogResult e, short h, short l) where T0 : System.Windows.Forms.Form
        {
            d.DialogResult = e;
        }

        internal static System.Security.Principal.WindowsIdentity GetCurrentIdentity(short d, char e)
        {
            return System.Security.Principal.WindowsIdentity.GetCurrent();
        }

        internal static System.Reflection.MethodInfo[] GetPublicMethods<T0>(T0 d, char e, char h) where T0 : System.Type
        {
            return d.GetMethods();
        }

        internal static bool IsControlVisible<T0>(T0 d, short e, short h) where T0 : System.Windows.Forms.Control
        {
            return d.Visible;
        }

        internal static System.Windows.Forms.Padding GetMargin<T0>(T0 d, short e, int h) where T0 : System.Windows.Forms.Control
        {
            return d.Margin;
        }

        internal static void SetFileTimestamp<T0>(T0 d, System.DateTime e, int h, char l) where T0 : class
        {
            // d is cast to string and used as the file path, so any other reference type throws
            // InvalidCastException.
            System.IO.File.SetLastWriteTime((string)(object)d, e);
        }

        internal static int GetLastError(int d, int e)
        {
            // Returns the last Win32 error code saved by a P/Invoke call declared with
            // SetLastError.
            return System.Runtime.InteropServices.Marshal.GetLastWin32Error();
        }

        internal static int GetSelectedIndex<T0>(T0 d, char e, char h) where T0 : System.Windows.Forms.TabControl
        {
            return d.SelectedIndex;
        }

        internal static void f<T0, T1>(T1 d, T0 e, int h, int l) where T0 : class where T1 : System.Windows.Forms.Control
        {
            // e is cast to KeyPressEventHandler, so a non-handler object throws, and each call
            // adds one more subscription to d.KeyPress.
            d.KeyPress += (System.Windows.Forms.KeyPressEventHandler)(object)e;
        }

        /// <summary>
        /// Holds a form's list columns, buttons, status label and link collection, and every field
        /// stays null until assigned.
        /// </summary>
        internal sealed class SpiderFormControls
        {
            internal System.Windows.Forms.ColumnHeader HeaderFirst;
            internal System.Windows.Forms.ColumnHeader HeaderSecond;
            internal System.Windows.Forms.Button ButtonAdd;
            internal System.Windows.Forms.Button ButtonRemove;
            internal System.Windows.Forms.Button ButtonBrowse;
            internal System.Windows.Forms.Label StatusLabel;
            internal System.Windows.Forms.ColumnHeader HeaderThird;
            internal Velrinia.WebSpider.LinkTagCollection Links;

            internal SpiderFormControls()
            {
            }
        }
    }
}
