using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;

namespace Support
{
    /// <summary>
    /// Base class for records that are backed by a native item, a source object or a detached value store.
    /// </summary>
    public abstract class RecordBase : IDisposable, ICloneable
    {
        #region Data Members

        internal ItemKind ObjectKind;
        internal IPackageHandle ComObject;
        internal ObjectHandle State;
        internal IItemBase Source;
        protected Dictionary<string, object> ExtraValues;
        private RecordAdapter adapter;
        private static Type formatterType;
        private static bool? formatterAvailable;
        internal ConfigMap Context;

        #endregion Data Members

        #region Constructors

        internal RecordBase(IPackageHandle handle, ElementKind code)
        {
            ComObject = handle;
            State = handle.GetObject();
            State.KindCode = code;
            ObjectKind = KindFromCode(code);
        }

        internal RecordBase(IItemBase source)
        {
            Source = source;
            ObjectKind = source.Context();
            if (WizardDialog.IsBlank(Source.Caption(), 502, 'ǧ'))
            {
                Timestamp = DateTime.SpecifyKind(CrawlOptionsView.GetTimestamp(988, 'ψ'), DateTimeKind.Unspecified);
            }
        }

        internal RecordBase(ItemKind kind)
        {
            ObjectKind = kind;
            ExtraValues = new Dictionary<string, object>();
            State.Size = (ushort)ControlAnchorer.GetStructSize(typeof(ObjectHandle), 406, 414);
            try
            {
                State.KindCode = CodeFromKind(ObjectKind);
            }
            catch
            {
            }
            Timestamp = DateTime.SpecifyKind(CrawlOptionsView.GetTimestamp(317, 'ĩ'), DateTimeKind.Unspecified);
        }

        static RecordBase()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        #endregion Constructors

        #region Properties

        public bool IsActive
        {
            get
            {
                if (Source != null)
                    return Source.Visible();
                return !((State.Flags & HandleFlags.Disabled) == HandleFlags.Disabled);
            }
            set
            {
                if (Source != null)
                {
                    Source.Visible(value);
                    return;
                }
                if (value)
                    State.Flags = State.Flags & ~HandleFlags.Disabled;
                else
                    State.Flags = State.Flags | HandleFlags.Disabled;

                if (ComObject != null)
                    SyncState();
                else
                    ExtraValues[FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext), 1198585170, 4)] = value;
            }
        }

        [DefaultValue(typeof(DateTime), "9999-12-31T23:59:59.9999999")]
        public DateTime ExpiresAt
        {
            get
            {
                if (Source != null)
                {
                    if (WizardDialog.IsBlank(Source.Description(), 906, 'Λ'))
                        return DateTime.MaxValue;
                    return LinkExtractor.ParseDate(Source.Description(), 949, 898);
                }
                if (ExtraValues != null && ExtraValues.ContainsKey(BrowserControl.FeatureSettings.DecodeStringEntry('\u0086', 30, 334940239, 8)))
                    return (DateTime)ExtraValues[BrowserControl.FeatureSettings.DecodeStringEntry('E', 28, 334940227, 4)];
                return State.GetEnd();
            }
            set
            {
                if (Source != null)
                {
                    Source.Caption(DialogHost2.ControlLayout.DatesEqual(value, DateTime.MaxValue, 934, 914)
                        ? null
                        : RecordAdapter.FormatDate(ref value, ResourceLookup.DecodeString(309488049, 0, null), 199, 'Ã'));
                    return;
                }
                State.SetEnd(value);
                if (ComObject != null)
                    SyncState();
                else
                    ExtraValues[BrowserControl.FeatureSettings.DecodeStringEntry('©', 23, 334940230, 1)] = value;
            }
        }

        [DefaultValue(typeof(TimeSpan), "00:00:00")]
        [XmlIgnore]
        public TimeSpan Duration
        {
            get
            {
                if (Source != null)
                    return DurationConverter.FromText(Source.Label());
                if (ComObject != null)
                    throw new TextProcessingException();
                if (ExtraValues != null && ExtraValues.ContainsKey(FlatStyleApplier.DecryptCachedString(null, typeof(IEntryStream), 1198585196, 0)))
                    return (TimeSpan)ExtraValues[FlatStyleApplier.DecryptCachedString(null, typeof(RecordMarker), 1198585195, 7)];
                return TimeSpan.Zero;
            }
            set
            {
                if (Source != null)
                {
                    Source.Host(DurationConverter.ToText(value));
                    return;
                }
                if (ComObject != null)
                    throw new TextProcessingException();
                ExtraValues[FlatStyleApplier.DecryptCachedString(null, typeof(DownloadWorker), 1198585195, 7)] = value;
            }
        }

        [DefaultValue((string)null)]
        [XmlIgnore]
        public string Label
        {
            get
            {
                if (Source != null)
                    return Source.Target();
                if (ComObject != null)
                    throw new TextProcessingException();
                if (ExtraValues.ContainsKey(SettingsXml.DecodeString(1, 't', 86944135, null)))
                    return (string)ExtraValues[SettingsXml.DecodeString(7, '\0', 86944129, null)];
                return null;
            }
            set
            {
                if (Source != null)
                {
                    Source.Context(value);
                    return;
                }
                if (ComObject != null)
                    throw new TextProcessingException();
                ExtraValues[SettingsXml.DecodeString(5, 'À', 86944131, null)] = value;
            }
        }

        public RecordAdapter Adapter
        {
            get
            {
                if (adapter == null)
                    adapter = new RecordAdapter(this);
                return adapter;
            }
        }

        public DateTime Timestamp
        {
            get
            {
                if (Source != null)
                {
                    if (WizardDialog.IsBlank(Source.Caption(), 872, '\u0379'))
                        return DateTime.MinValue;
                    DateTime start = LinkExtractor.ParseDate(Source.Caption(), 545, 534);
                    if (UpdateChecker.MatchString(Source.Caption(), RegistryAccess.DecodeString(605062456, 6, null), 997, 897))
                        start = MainForm5.ConvertToUtc(ref start, 559, 554);
                    return start;
                }
                if (ExtraValues != null && ExtraValues.ContainsKey(BrowserControl.FeatureSettings.DecodeStringEntry('k', 25, 334940215, 2)))
                    return (DateTime)ExtraValues[BrowserControl.FeatureSettings.DecodeStringEntry('x', 30, 334940210, 7)];
                return State.GetStart();
            }
            set
            {
                if (Source != null)
                {
                    Source.Label(DialogHost2.ControlLayout.DatesEqual(value, DateTime.MinValue, 845, 889)
                        ? null
                        : RecordAdapter.FormatDate(ref value, ResourceLookup.DecodeString(309488051, 2, null), 897, '΅'));
                    return;
                }
                State.SetStart(value);
                if (ComObject != null)
                    SyncState();
                else
                    ExtraValues[BrowserControl.FeatureSettings.DecodeStringEntry('©', 30, 334940209, 4)] = value;
            }
        }

        [XmlIgnore]
        public ItemKind Kind
        {
            get { return ObjectKind; }
        }

        internal virtual bool MatchesState
        {
            get
            {
                if (ComObject != null)
                    return ComObject.GetObject().Equals(State);
                return Source != null;
            }
        }

        #endregion Properties

        #region Public Methods

        public object Clone()
        {
            RecordBase copy = CreateOfKind(Kind);
            copy.CopyFrom(this);
            return copy;
        }

        public virtual void CopyFrom(RecordBase source)
        {
            IsActive = source.IsActive;
            ExpiresAt = source.ExpiresAt;
            try
            {
                Duration = source.Duration;
            }
            catch
            {
            }
            Adapter.Length = source.Adapter.Length;
            Adapter.Interval = source.Adapter.Interval;
            Adapter.EndFlag = source.Adapter.EndFlag;
            Timestamp = source.Timestamp;

            if (source is ITimeoutProvider && this is ITimeoutProvider)
            {
                try
                {
                    ((ITimeoutProvider)this).Timeout = ((ITimeoutProvider)source).Timeout;
                }
                catch
                {
                }
            }

            if (source is IHasDisplayName && this is IHasDisplayName)
            {
                try
                {
                    ((IHasDisplayName)this).DisplayName = ((IHasDisplayName)source).DisplayName;
                }
                catch
                {
                }
            }
        }

        public virtual void Dispose()
        {
            if (Source != null)
                BrowserControl.FeatureSettings.GetComObjectSize<object>(Source, 624, 617);
            if (ComObject != null)
                Marshal.ReleaseComObject(ComObject);
        }

        public override string ToString()
        {
            if (ComObject != null)
                return (string)ComObject.GetStatus();
            return PatternMatches.ConcatStrings(Heading(), BuildSummary(), 456, 'ƕ');
        }

        public virtual string ToStringFor(CultureInfo culture)
        {
            using (new CultureScope(culture))
            {
                return ObjectConverter.Coerce<object>(this, 867, 862) as string;
            }
        }

        #endregion Public Methods

        #region Kind Conversion

        internal static ItemKind KindFromCode(ElementKind code)
        {
            int kind = (int)code + 1;
            if (kind > 6)
                kind++;
            return (ItemKind)kind;
        }

        internal static ElementKind CodeFromKind(ItemKind kind)
        {
            if (kind == ItemKind.Pinned || kind == ItemKind.None || kind == ItemKind.Reserved)
                throw new TextProcessingException();
            int code = (int)kind - 1;
            if (code >= 7)
                code--;
            return (ElementKind)code;
        }

        #endregion Kind Conversion

        #region Factories

        internal static RecordBase FromComObject(IPackageHandle handle)
        {
            return CreateForObject(handle, handle.GetObject().KindCode);
        }

        internal static RecordBase CreateForObject(IPackageHandle handle, ElementKind code)
        {
            switch (code)
            {
                case ElementKind.Normal:
                    return new TimeSetting(handle);
                case ElementKind.Hidden:
                    return new ObjectConverter(handle);
                case ElementKind.Locked:
                    return new ListTrimmer(handle);
                case ElementKind.Deleted:
                    return new DirectoryItem(handle);
                case ElementKind.Archived:
                    return new FileItem(handle);
                case ElementKind.Shared:
                    return new RequestHelper(handle);
                case ElementKind.Starred:
                    return new SpiderSetting(handle);
                case ElementKind.Tagged:
                    return new TimeoutElement(handle);
                default:
                    return null;
            }
        }

        internal static RecordBase FromSource(IItemBase source)
        {
            switch (source.Context())
            {
                case ItemKind.None:
                    return new TimeoutSetting(source);
                case ItemKind.Normal:
                    return new TimeSetting(source);
                case ItemKind.Hidden:
                    return new ObjectConverter(source);
                case ItemKind.Locked:
                    return new ListTrimmer(source);
                case ItemKind.Deleted:
                    return new DirectoryItem(source);
                case ItemKind.Archived:
                    return new FileItem(source);
                case ItemKind.Shared:
                    return new RequestHelper(source);
                case ItemKind.Pinned:
                    return new TimeoutSettings(source);
                case ItemKind.Starred:
                    return new SpiderSetting(source);
                case ItemKind.Tagged:
                    return new TimeoutElement(source);
                case ItemKind.Reserved:
                    return new SettingItem(source);
                default:
                    return null;
            }
        }

        public static RecordBase CreateOfKind(ItemKind kind)
        {
            switch (kind)
            {
                case ItemKind.None:
                    return new TimeoutSetting();
                case ItemKind.Normal:
                    return new TimeSetting();
                case ItemKind.Hidden:
                    return new ObjectConverter();
                case ItemKind.Locked:
                    return new ListTrimmer();
                case ItemKind.Deleted:
                    return new DirectoryItem();
                case ItemKind.Archived:
                    return new FileItem();
                case ItemKind.Shared:
                    return new RequestHelper();
                case ItemKind.Pinned:
                    return new TimeoutSettings();
                case ItemKind.Starred:
                    return new SpiderSetting();
                case ItemKind.Tagged:
                    return new TimeoutElement();
                case ItemKind.Reserved:
                    return new SettingItem();
                default:
                    return null;
            }
        }

        #endregion Factories

        #region Internal Methods

        internal virtual void BindComObject(IPackageBackend backend)
        {
            if (ComObject == null)
            {
                ushort index;
                ComObject = backend.OpenHandle(out index);
            }
            SyncState();
        }

        internal virtual void RestoreProperties(LoadContext context)
        {
            object factory = context.GetFactory();
            Source = (factory as IItemFactory).CreateItem(ObjectKind);
            BrowserControl.FeatureSettings.GetComObjectSize<object>((IItemFactory)factory, 744, 753);

            foreach (string key in ExtraValues.Keys)
            {
                try
                {
                    object value = ExtraValues[key];
                    ConvertValue(key, ref value);
                    ToggleToolBar.InvokeByName<object, Type, Binder, string>(
                        PersistenceHelper.GetObjectType<object>(Source, 1004, 978),
                        key,
                        BindingFlags.SetProperty,
                        null,
                        Source,
                        new object[] { value },
                        'ǡ',
                        415);
                }
                catch (TargetInvocationException ex)
                {
                    throw ParameterEncoder.Unwrap<Exception>(ex, 737, 'ʛ');
                }
                catch
                {
                }
            }

            ExtraValues.Clear();
            ExtraValues = null;
            adapter = new RecordAdapter(this);
            adapter.Load();
        }

        internal virtual void ConvertValue(string name, ref object value)
        {
            if (value is TimeSpan)
            {
                value = DurationConverter.ToText((TimeSpan)value);
                return;
            }
            if (!(value is DateTime))
                return;

            if (StateWrapper.AreStringsEqual(name, BrowserControl.FeatureSettings.DecodeStringEntry('\u0098', 11, 334940224, 7), 705, 669) &&
                DialogHost2.ControlLayout.DatesEqual((DateTime)value, DateTime.MaxValue, 145, 165))
            {
                value = null;
                return;
            }
            if (StateWrapper.AreStringsEqual(name, BrowserControl.FeatureSettings.DecodeStringEntry('½', 22, 334940213, 0), 209, 141) &&
                DialogHost2.ControlLayout.DatesEqual((DateTime)value, DateTime.MinValue, 348, 360))
            {
                value = null;
                return;
            }
            value = ((DateTime)value).ToString(ResourceLookup.DecodeString(309488055, 6, null));
        }

        internal void SyncState()
        {
            if (State.IntervalValue != 0u && State.IntervalValue >= State.DurationValue)
                throw new ArgumentException(PreferencesPanel3.LookupString(1421701515, 8, 10L));
            if (ComObject != null)
                ComObject.ReadObject(ref State);
        }

        protected virtual string Heading()
        {
            return string.Empty;
        }

        internal static DateTime NormalizeToLocal(DateTime value)
        {
            if (PersistenceHelper.ProjectContextSerializer.GetDateTimeKind(ref value, 739, 659) == DateTimeKind.Utc)
                return value.ToLocalTime();
            return value;
        }

        #endregion Internal Methods

        #region Private Methods

        private string BuildSummary()
        {
            StringBuilder summary = new StringBuilder();

            if (!ProjectSettingsForm.TimeSpansEqual(Adapter.Interval, TimeSpan.Zero, 'Ɖ', 'ƫ'))
            {
                object durationText;
                if (ProjectSettingsForm.TimeSpansEqual(Adapter.Length, TimeSpan.Zero, 'ɑ', 'ɲ'))
                    durationText = StringResources.LookupText16();
                else
                    durationText = PageDescriptor.FormatText<object, string>(StringResources.LookupText17(), FormatTimeSpan(Adapter.Length), 'ʮ', '˧');

                DialogHost2.ControlLayout.TextAppender.AppendFormat<StringBuilder, string, object, object>(
                    summary, StringResources.LookupText28(), FormatTimeSpan(Adapter.Interval), durationText, 336, 'ć');
            }

            if (StringResources.AreDatesDifferent(ExpiresAt, DateTime.MaxValue, 334, 371))
                summary.AppendFormat(StringResources.LookupText18(), NormalizeToLocal(ExpiresAt));

            if (summary.Length > 0)
                summary.Insert(0, StringResources.LookupText05());

            return summary.ToString();
        }

        private static string FormatTimeSpan(TimeSpan span)
        {
            if (!formatterAvailable.HasValue)
            {
                try
                {
                    formatterAvailable = false;
                    Assembly assembly = WinFormsHelpers.LoadAssembly(PreferencesPanel3.LookupString(1421701475, 6, 2L), 956, 906);
                    if (assembly != null)
                    {
                        formatterType = LinkTagDialog.FindType(assembly, RegistryAccess.DecodeString(605062450, 8, null), false, false, 9, '\u0006');
                        if (formatterType != null)
                            formatterAvailable = true;
                    }
                }
                catch
                {
                }
            }

            if (formatterAvailable.GetValueOrDefault() && formatterType != null)
            {
                try
                {
                    object formatter = LinkTagDialog.CreateInstance(formatterType, new object[] { span }, 921, 'ά');
                    if (formatter != null)
                    {
                        MethodInfo method = BrowserControl.FeatureSettings.FindMethod(formatterType, SettingsXml.DecodeString(0, '\'', 86944157, null), new Type[] { typeof(string) }, 726, 737);
                        if (method != null)
                        {
                            object result = ProjectMenu.InvokeMethod(method, formatter, new object[] { FlatStyleApplier.DecryptCachedString(null, typeof(RequestContext), 1198585207, 0) }, 476, 410);
                            if (result != null)
                                return result.ToString();
                        }
                    }
                }
                catch
                {
                }
            }

            return span.ToString();
        }

        #endregion Private Methods
    }
}
