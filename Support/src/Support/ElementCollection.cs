namespace Support {
	/// <summary>
	/// Exposes the elements of a ResourceId as ProxyWrapper values in one of two modes. When it is
	/// built with an ItemRefCom list, it reads that list; otherwise it walks every object of the
	/// owner and keeps only the present ones. Whether the items field is null decides the mode in
	/// GetEnumerator, Count and the indexer.
	/// </summary>
	public sealed class ElementCollection : System.Collections.Generic.IEnumerable<ProxyWrapper>, System.Collections.IEnumerable, System.IDisposable {
		private ItemStore store;
		private ItemRefCom items;
		private ResourceId resource;
		private CookieJar cookies;
		/// <summary>
		/// Enumerating mode: items stays null, so every member falls back to ElementEnumerator.
		/// </summary>
		internal ElementCollection (ResourceId owner) {
			this.resource = owner;
			this.cookies = owner.Cookies;
		}
		/// <summary>
		/// List mode: members read from references and resolve keys against the owner's Store.
		/// </summary>
		internal ElementCollection (ResourceId owner, ItemRefCom references) {
			this.resource = owner;
			store = owner.Store;
			items = references;
		}
		/// <summary>
		/// Clears the cookie and store references, and makes the helper call only in list mode.
		/// </summary>
		public void Dispose () {
			this.cookies = null;
			store = null;
			if (items != null)
				BrowserControl.FeatureSettings.GetComObjectSize<object>(items, 980, 973);
		}
		public System.Collections.Generic.IEnumerator<ProxyWrapper> GetEnumerator () {
			if (items != null)
				return new ElementCollection.FilteredElementEnumerator(this.resource, items);
			return new ElementCollection.ElementEnumerator(this.resource);
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
			return GetEnumerator();
		}
		/// <summary>
		/// In list mode the list reports its count directly. Otherwise each read walks the owner's
		/// whole object sequence and counts only the entries ElementEnumerator accepts.
		/// </summary>
		public int Count {
			get {
				int count = default(int);
				if (items != null)
					return items.Count();
				count = 0;
				System.Collections.IEnumerator enumerator = new ElementCollection.ElementEnumerator(this.resource);
				while (((ElementCollection.ElementEnumerator)enumerator).MoveNext())
					count++;
				return count;
			}
		}
		public ProxyWrapper this [int index] {
			get {
				// The list is indexed from one, so index 0 reads Item(1). Each read builds a new
				// ProxyWrapper.
				if (items != null) {
					object entry = items.Item((object)(index + 1));
					return new ProxyWrapper(this.resource, ResourceId.Lookup(this.resource.Store, ((ChildRef)entry).GetKey()), entry as ChildRef);
				}
				// Without a list, this walks the present entries until the counter matches, so
				// index 2 returns the third present entry. A negative index, or one at or past the
				// number of present entries, lets the walk finish and throws.
				int position = 0;
				ElementCollection.ElementEnumerator enumerator = new ElementCollection.ElementEnumerator(this.resource);
				while (enumerator.MoveNext()) {
					if (position++ == index)
						return enumerator.Current;
				}
				throw new System.ArgumentOutOfRangeException();
			}
		}
		static ElementCollection() {
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}
		/// <summary>
		/// Thin wrapper over Enum.GetValues. Its last two parameters are not read, and the same
		/// holds for the other static helpers in this file.
		/// </summary>
		internal static System.Array GetEnumValues<T0> (T0 type, int dummy1, short dummy2) where T0 : System.Type {
			return System.Enum.GetValues((System.Type)type);
		}
		internal static void AddHeader<T0, T1>(T1 headers, T0 header, char dummy1, char dummy2) where T0 : class where T1 : System.Net.WebHeaderCollection {
			((System.Net.WebHeaderCollection)headers).Add((string)(object)header);
		}
		internal static void AssignCookies<T0, T1>(T0 request, T1 container, int dummy1, int dummy2) where T0 : System.Net.HttpWebRequest where T1 : System.Net.CookieContainer {
			request.CookieContainer = (System.Net.CookieContainer)container;
		}
		internal static void ConfigureToolTip<T0>(T0 toolTip, bool animate, short dummy1, int dummy2) where T0 : System.Windows.Forms.ToolTip {
			toolTip.UseAnimation = animate;
		}
		internal static void WriteText<T0, T1>(T1 writer, T0 text, short dummy1, char dummy2) where T0 : class where T1 : System.IO.TextWriter {
			writer.Write((string)(object)text);
		}
		internal static string GetContentType<T0> (T0 response, int dummy1, int dummy2) where T0 : System.Net.WebResponse {
			return response.ContentType;
		}
		/// <summary>
		/// Wraps an ObjectEnumerator over the owner and passes on only entries whose State is
		/// Present.
		/// </summary>
		internal sealed class ElementEnumerator : System.Collections.Generic.IEnumerator<ProxyWrapper>, System.IDisposable, System.Collections.IEnumerator {
			private PatternMatches.ObjectEnumerator inner;
			private ResourceId resource;
			internal ElementEnumerator(ResourceId owner) {
				this.resource = owner;
				inner = new PatternMatches.ObjectEnumerator(owner);
			}
			public bool MoveNext () {
				// Entries in any other state are skipped by calling MoveNext again, so a run of
				// skipped entries adds one call frame per entry.
				if (inner.MoveNext()) {
					if (inner.Current.State == ItemState.Present)
						return true;
					return MoveNext();
				}
				return false;
			}
			/// <summary>
			/// Each read creates a new ProxyWrapper around the inner enumerator's current object.
			/// </summary>
			public ProxyWrapper Current {
				get {
					return new ProxyWrapper(this.resource, inner.GetCurrentObject());
				}
			}
			public void Dispose () {
				inner.Dispose();
			}
			object System.Collections.IEnumerator.Current {
				get {
					return Current;
				}
			}
			public void Reset () {
				inner.Reset();
			}
			static ElementEnumerator () {
				PersistenceHelper.SerializationFailure.RegisterResolver();
			}
			internal static char GetCharAt<T0> (T0 text, int index, int dummy1, char dummy2) where T0 : class {
				return ((string)(object)text)[index];
			}
			internal static int GetControlHeight<T0>(T0 control, short dummy1, short dummy2) where T0 : System.Windows.Forms.Control {
				return control.Height;
			}
		}
		/// <summary>
		/// Walks an ItemRefCom list and resolves each reference's key in the owner's Store at the
		/// moment Current is read, not when MoveNext advances.
		/// </summary>
		internal sealed class FilteredElementEnumerator : System.Collections.Generic.IEnumerator<ProxyWrapper>, System.Collections.IEnumerator, System.IDisposable {
			private ResourceId resource;
			private ItemStore store;
			private System.Collections.IEnumerator references;
			internal FilteredElementEnumerator(ResourceId owner, ItemRefCom list) {
				this.resource = owner;
				this.store = owner.Store;
				this.references = list.GetEnumerator() as System.Collections.IEnumerator;
			}
			public ProxyWrapper Current {
				get {
					// Exceptions from the lookup are caught and ignored, leaving item null. For a
					// key that cannot be resolved, Current therefore yields null instead of ending
					// the loop.
					object reference = (ChildRef)this.references.Current, item = null;
					try {
						item = ResourceId.Lookup(store, (reference as ChildRef).GetKey());
					} catch {
					}
					if ((IItemObject)item == null)
						return null;
					return new ProxyWrapper(this.resource, (IItemObject)item, reference as ChildRef);
				}
			}
			/// <summary>
			/// Clears both fields, so the enumerator cannot be used after Dispose.
			/// </summary>
			public void Dispose () {
				store = default(ItemStore);
				references = default(System.Collections.IEnumerator);
			}
			object System.Collections.IEnumerator.Current {
				get {
					return Current;
				}
			}
			/// <summary>
			/// Advances over every reference without filtering, so callers must expect null from
			/// Current.
			/// </summary>
			public bool MoveNext () {
				bool moved = this.references.MoveNext();
				return moved;
			}
			public void Reset () {
				references.Reset();
			}
			static FilteredElementEnumerator () {
				PersistenceHelper.SerializationFailure.RegisterResolver();
			}
			internal static object GetActiveXInstance<T0>(T0 browser, int dummy1, char dummy2) where T0 : System.Windows.Forms.WebBrowserBase {
				return browser.ActiveXInstance;
			}
			internal static bool IsDigitChar(char value, char dummy1, short dummy2) {
				return char.IsDigit(value);
			}
			internal static int U<T0>(T0 keySizes, int dummy1, char dummy2) where T0 : class {
				return ((System.Security.Cryptography.KeySizes)(object)keySizes).MinSize;
			}
		}
		/// <summary>
		/// Groups the preferences and the URL box, status label and go button as plain fields with
		/// no behavior of their own.
		/// </summary>
		internal sealed class FormControls {
			internal Velrinia.WebSpider.Preferences preferences;
			internal System.Windows.Forms.TextBox urlTextBox;
			internal System.Windows.Forms.Label statusLabel;
			internal System.Windows.Forms.Button goButton;
			internal FormControls () {}
		}
	}
}
