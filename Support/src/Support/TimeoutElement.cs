/*
 * Holds a timeout and a display name for one element and exposes them through the ITimeoutProvider
 * and IHasDisplayName roles. Each property reads and writes through a SettingsStore source when
 * one is attached. With no source but a COM object it throws. Otherwise it falls back to the
 * inherited ExtraValues dictionary. Heading builds a title from the display name, and the static
 * helpers each forward to a single framework call, ignoring their trailing parameters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Support
{
    public sealed class TimeoutElement : RecordBase, ITimeoutProvider, IHasDisplayName
    {
        /// <summary>
        /// Runs once, before the type is first used, so the serialization resolver is registered
        /// before any instance exists.
        /// </summary>
        static TimeoutElement()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        public TimeoutElement() : base(ItemKind.Tagged)
        {
        }

        internal TimeoutElement(IPackageHandle handle) : base(handle, ElementKind.Timeout)
        {
        }

        internal TimeoutElement(IItemBase source) : base(source)
        {
        }

        #region Properties

        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing this value directly, so it persists only
        /// through the source store or ExtraValues.
        /// </summary>
        [XmlIgnore]
        [DefaultValue(typeof(TimeSpan), "00:00:00")]
        public TimeSpan Timeout
        {
            get
            {
                if (Source != null)
                {
                    // The store keeps the duration as text, which DurationConverter turns back
                    // into a TimeSpan.
                    return DurationConverter.FromText(((SettingsStore)Source).Tooltip2());
                }
                if (ComObject != null)
                {
                    // A COM-backed element without a source store cannot supply this value, so
                    // reads and writes both fail here.
                    throw new TextProcessingException();
                }
                if (ExtraValues.ContainsKey(ParameterEncoder.Decode('¤', 1284315727, typeof(Limits), 0)))
                {
                    return (TimeSpan)ExtraValues[ParameterEncoder.Decode('ª', 1284315726, typeof(ObjectConverter), 1)];
                }
                // An unset value reads as zero, which matches the DefaultValue attribute above.
                return TimeSpan.Zero;
            }
            set
            {
                if (Source != null)
                {
                    ((SettingsStore)Source).Tooltip2(DurationConverter.ToText(value));
                    // Returning here keeps ExtraValues untouched while a source store is attached.
                    return;
                }
                if (ComObject != null)
                {
                    throw new TextProcessingException();
                }
                // The value is stored boxed, and the getter casts it back to TimeSpan.
                ExtraValues[ParameterEncoder.Decode('d', 1284315722, typeof(ElementKind), 5)] = value;
            }
        }

        /// <summary>
        /// Follows the same source, COM and dictionary order as Timeout, but an unset value reads
        /// as null.
        /// </summary>
        [DefaultValue((string)null)]
        [XmlIgnore]
        public string DisplayName
        {
            get
            {
                if (Source != null)
                {
                    return ((SettingsStore)Source).Format();
                }
                if (ComObject != null)
                {
                    throw new TextProcessingException();
                }
                if (ExtraValues.ContainsKey(BrowserControl.FeatureSettings.DecodeStringEntry('\u0093', 17, 334940408, 3)))
                {
                    return (string)ExtraValues[BrowserControl.FeatureSettings.DecodeStringEntry('ö', 8, 334940413, 6)];
                }
                return null;
            }
            set
            {
                if (Source != null)
                {
                    ((SettingsStore)Source).Format(value);
                    return;
                }
                if (ComObject != null)
                {
                    throw new TextProcessingException();
                }
                ExtraValues[BrowserControl.FeatureSettings.DecodeStringEntry('~', 14, 334940414, 5)] = value;
            }
        }

        #endregion

        /// <summary>
        /// A null or otherwise blank DisplayName, as judged by WizardDialog.IsBlank, is replaced by
        /// fallback resource text before it is formatted into the heading template.
        /// </summary>
        protected override string Heading()
        {
            string name;
            if (WizardDialog.IsBlank<string>(DisplayName, 733, 'ˌ'))
            {
                name = StringResources.LookupText12();
            }
            else
            {
                name = DisplayName;
            }
            // The resource text serves as the format string, with the chosen name as its only
            // argument.
            return string.Format(StringResources.LookupText24(), name);
        }

        /// <summary>
        /// Each helper below ignores its seed and salt arguments and performs one framework call;
        /// the generic arguments are cast through object where needed.
        /// </summary>
        internal static int ParseInt<T0>(T0 text, short seed, short salt) where T0 : class
        {
            // Throws if the text is not a valid integer, for example "12a", or if T0 is not a
            // string.
            return int.Parse((string)(object)text);
        }

        internal static string FormatXmlDateTime(DateTime value, XmlDateTimeSerializationMode mode, char seed, short salt)
        {
            // The mode decides time-zone handling; for example, Utc converts the value to UTC
            // before formatting.
            return XmlConvert.ToString(value, mode);
        }

        internal static void BeginComboBoxUpdate<T0>(T0 comboBox, int seed, char salt) where T0 : ComboBox
        {
            comboBox.BeginUpdate();
        }

        internal static ICryptoTransform CreateEncryptor<T0>(T0 algorithm, int seed, int salt) where T0 : SymmetricAlgorithm
        {
            return algorithm.CreateEncryptor();
        }

        internal static string DecodeBytes<T0>(T0 encoding, byte[] bytes, int seed, char salt) where T0 : Encoding
        {
            return encoding.GetString(bytes);
        }

        internal static unsafe void* ToPointer(IntPtr pointer, char seed, int salt)
        {
            return (void*)pointer;
        }

        internal static void SetDataMember<T0, T1>(T1 grid, T0 member, char seed, int salt) where T0 : class where T1 : DataGrid
        {
            grid.DataMember = (string)(object)member;
        }

        internal static void SetDragEffect<T0>(T0 args, DragDropEffects effect, char seed, int salt) where T0 : DragEventArgs
        {
            args.Effect = effect;
        }

        internal static void SetTabItemSize<T0>(T0 tabControl, Size size, short seed, char salt) where T0 : TabControl
        {
            tabControl.ItemSize = size;
        }

        /// <summary>
        /// SetApartmentState must be called before the thread starts, otherwise the framework
        /// throws.
        /// </summary>
        internal static void G<T0>(T0 thread, System.Threading.ApartmentState state, int seed, char salt) where T0 : class
        {
            ((System.Threading.Thread)(object)thread).SetApartmentState(state);
        }
    }
}
