/*
 * Abstract base for serializable items whose Kind and Id come from a bound document object
 * (Source) when one is present, and otherwise from the subclass type and a local Attributes
 * dictionary. Before binding, values such as Id are kept in Attributes. Accept(LoadContext) then
 * picks a source by subclass, replays each stored attribute onto it as a reflective property set,
 * and clears the dictionary. Clone rebuilds an unbound item of the same Kind through CreateOfKind
 * and copies its Id. Static helpers forward to WinForms, resource or console calls only when two
 * trailing arguments XOR to a fixed constant.
 */
namespace Support {
    public abstract class SerializableItem : System.IDisposable, System.ICloneable {
        /// <summary>
        /// When non-null, Kind and Id read from and write to this object instead of Attributes.
        /// </summary>
        internal IDocumentIdentity Source;
        internal ConfigMap Context;
        [System.Runtime.CompilerServices.SpecialName()]
        internal virtual bool HasSource() {
            bool b = !(Source == null);
            return b;
        }
        internal virtual void Accept(IPackageBackend a) {
        }
        /// <summary>
        /// Source is assigned first, so the replay below targets it. A subclass other than the four
        /// checked throws ArgumentException before Source changes.
        /// </summary>
        internal virtual void Accept(LoadContext a) {
            Credentials items = (Credentials)(object)a.R();
            if (this is NamedReference)
                Source = items.Find(LayoutMode.Stacked);
            else if (this is ImageItem)
                Source = items.Find(LayoutMode.Flow);
            else if (this is ConfigEntry)
                Source = items.Find(LayoutMode.Split);
            else if (this is SoapMessage)
                Source = items.Find(LayoutMode.Tabbed);
            else
                throw new System.ArgumentException();
            BrowserControl.FeatureSettings.GetComObjectSize<object>(items, 217, 192);
            foreach (string name in Attributes.Keys) {
                try {
                    // Each dictionary key is used as a property name on Source's type, and its
                    // value is passed as the single argument of a SetProperty invocation.
                    System.Type type = PersistenceHelper.GetObjectType<object>(Source, 232, 214);
                    object[] args = new object[] { Attributes[name] };
                    ToggleToolBar.InvokeByName<object, System.Type, System.Reflection.Binder, string>(type, name, System.Reflection.BindingFlags.SetProperty, null, Source, args, 'Ŵ', 266);
                }
                catch (System.Reflection.TargetInvocationException e) {
                    // Only exceptions thrown inside a setter are rethrown, in wrapped form. Any
                    // other failure, such as no property with that name, is swallowed, and that
                    // value is then lost by the Clear below.
                    throw ParameterEncoder.C<System.Exception>(e, 785, 'ͫ');
                }
                catch {
                }
            }
            // After this, an unbound fallback no longer holds any stored Id.
            Attributes.Clear();
        }
        public object Clone() {
            // The copy starts unbound, so CopyFrom's Id assignment lands in the copy's Attributes.
            // Subclass overrides of CopyFrom add further fields.
            SerializableItem copy = CreateOfKind(Kind);
            copy.CopyFrom(this);
            return copy;
        }
        protected virtual void CopyFrom(SerializableItem a) {
            Id = a.Id;
        }
        public virtual void Dispose() {
            // Only a bound item releases anything; Attributes is left as is.
            if (Source != null)
                BrowserControl.FeatureSettings.GetComObjectSize<object>(Source, 964, 989);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public LayoutMode Kind {
            get {
                // A bound source's view mode takes precedence over the runtime type. The unbound
                // fallbacks match CreateOfKind: NamedReference→Stacked, SoapMessage→Tabbed,
                // ConfigEntry→Split, anything else→Flow, so Clone returns the same subclass.
                if (Source != null)
                    return Source.ViewMode();
                if (this is NamedReference)
                    return LayoutMode.Stacked;
                if (this is SoapMessage)
                    return LayoutMode.Tabbed;
                if (this is ConfigEntry)
                    return LayoutMode.Split;
                return LayoutMode.Flow;
            }
        }
        [System.ComponentModel.DefaultValue(((string)(null)))]
        [System.Xml.Serialization.XmlAttribute(AttributeName="id", DataType="ID")]
        public virtual string Id {
            get {
                // When unbound, a missing key yields null, so ToString can return null too.
                if (Source != null)
                    return Source.DocumentName();
                if (Attributes.ContainsKey(SettingsXml.DecodeString(8, '\u0097', 86944142, null)))
                    return (string)Attributes[SettingsXml.DecodeString(5, '¤', 86944131, null)];
                return null;
            }
            set {
                if (Source != null) {
                    Source.DocumentName(value);
                    return;
                }
                Attributes[SettingsXml.DecodeString(7, '\u008A', 86944129, null)] = value;
            }
        }
        public override string ToString() {
            return Id;
        }
        public virtual string FormatFor(System.Globalization.CultureInfo a) {
            System.Collections.IEnumerable text;
            // The scope is disposed in the finally block even if the conversion throws, and the
            // converted result is then cast to string.
            CultureScope scope = new CultureScope(a);
            try {
                text = ObjectConverter.Coerce<object>(this, 424, 405);
            }
            finally {
                if (scope != null)
                    ((System.IDisposable)scope).Dispose();
            }
            return (string)text;
        }
        internal static SerializableItem CreateFrom(IDocumentIdentity a) {
            // Source is cast to the type each constructor takes, so a mismatched object throws
            // InvalidCastException. Any mode other than Stacked, Split or Tabbed becomes an
            // ImageItem.
            switch (a.ViewMode()) {
            case LayoutMode.Stacked:
                return new NamedReference((GroupData)(object)a);
            case LayoutMode.Split:
                return new ConfigEntry((IDocumentProperties)(object)a);
            case LayoutMode.Tabbed:
                return new SoapMessage((IDualProperties)(object)a);
            default:
                return new ImageItem((ImageData)(object)a);
            }
        }
        public static SerializableItem CreateOfKind(LayoutMode a) {
            switch (a) {
            case LayoutMode.Stacked:
                return new NamedReference();
            case LayoutMode.Split:
                return new ConfigEntry();
            case LayoutMode.Tabbed:
                return new SoapMessage();
            default:
                return new ImageItem();
            }
        }
        /// <summary>
        /// Pending values keyed by property name, held until Accept binds a source.
        /// </summary>
        protected System.Collections.Generic.Dictionary<string, object> Attributes = new System.Collections.Generic.Dictionary<string, object>();
        protected SerializableItem() {
        }
        static SerializableItem() {
            // Runs once, before the type's first use.
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }
        internal static void SetChecked<T0>(T0 a, bool b, int d, char e) where T0 : System.Windows.Forms.MenuItem {
            // Each helper acts only when the XOR of its two trailing arguments equals the
            // constant; otherwise it does nothing or returns a default (null, Normal). For
            // example, d=104 and e=0 gives 104, so Checked is set.
            if ((d ^ e) == 104)
                a.Checked = b;
        }
        internal static object LoadResource<T0, T1>(T0 a, T1 b, char d, int e) where T0 : System.Resources.ResourceManager where T1 : class {
            if ((d ^ e) == 117)
                return a.GetObject((string)(object)b);
            return null;
        }
        internal static void WriteMessage<T0, T1, T2>(T2 a, T1 b, T0 d, int e, int f) where T2 : class {
            if ((f ^ e) == 85)
                System.Console.WriteLine((string)(object)a, (object)b, (object)d);
        }
        internal static void ReleaseLock<T0>(T0 a, char b, short d) {
            // Monitor.Exit throws SynchronizationLockException if the calling thread does not hold
            // the lock on a.
            if ((d ^ b) == 69)
                System.Threading.Monitor.Exit((object)a);
        }
        internal static void SetColumnWidth<T0>(T0 a, int b, char d, char e) where T0 : System.Windows.Forms.ListBox {
            if ((e ^ d) == 1)
                a.ColumnWidth = b;
        }
        internal static System.Drawing.Image LoadImage<T0>(T0 a, short b, short d) where T0 : class {
            // a is cast to string and used as the file path.
            if ((d ^ b) == 99)
                return System.Drawing.Image.FromFile((string)(object)a);
            return null;
        }
        internal static void SetScrollBars<T0>(T0 a, System.Windows.Forms.ScrollBars b, int d, short e) where T0 : System.Windows.Forms.TextBox {
            if ((d ^ e) == 3)
                a.ScrollBars = b;
        }
        internal static System.Windows.Forms.FormWindowState GetWindowState<T0>(T0 a, char b, int d) where T0 : System.Windows.Forms.Form {
            if ((b ^ d) == 42)
                return a.WindowState;
            return System.Windows.Forms.FormWindowState.Normal;
        }
    }
}
