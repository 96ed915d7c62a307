namespace Support
{
	/// <summary>
	/// Dialog for creating or editing a cookie.
	/// </summary>
	public partial class CookieEditForm : System.Windows.Forms.Form
	{
		public readonly string NameCaption;
		public readonly string ValueCaption;
		public readonly string DomainCaption;
		public readonly string PathCaption;
		public readonly string DomainError;

		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.TextBox valueBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.PictureBox iconBox;
		private System.Net.Cookie cookie;
		private RequestHelper.SettingsForm controls;

		static CookieEditForm()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		public CookieEditForm(System.Net.Cookie c)
		{
			this.controls = new RequestHelper.SettingsForm();
			this.NameCaption = ConfigStore.StringResolver.S(401907469, 0, typeof(Li), 8);
			this.ValueCaption = BrowserControl.FeatureSettings.DecodeStringEntry('\u0092', 26, 334940649, 3);
			this.DomainCaption = RegistryAccess.DecodeString(605062245, 7, null);
			this.PathCaption = SafeNativeHandle.DecodeString(994725431, null, 2);
			this.DomainError = FlatStyleApplier.DecryptCachedString(null, typeof(AB), 1198584922, 7);
			// La méthode InitializeComponent() est requise pour la prise en charge du concepteur Windows Forms.
			InitializeComponent();
			// Ajouter tout code du constructeur après l’appel à InitializeComponent()
			this.cookie = c;
			LoadCookie();
			SetupToolTips();
			FlatStyleApplier.ApplyFlatStyleToCollection(this.Controls);
		}

		private void SetupToolTips()
		{
			System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
			toolTip.SetToolTip(this.controls.SearchBox, SettingsXml.DecodeString(1, 'Ë', 86943942, null));
			toolTip.SetToolTip(this.valueBox, RegistryAccess.DecodeString(605062372, 8, null));
			toolTip.SetToolTip(this.controls.NameBox, BaseForm.y(1330114741, null, 6));
			toolTip.SetToolTip(this.controls.PathBox, FlatStyleApplier.DecryptCachedString(null, typeof(StringUtils), 1198584959, 7));
		}

		/// <summary>
		/// Fills the input boxes from the cookie being edited.
		/// </summary>
		protected void LoadCookie()
		{
			if (this.cookie == null)
			{
				return;
			}
			this.controls.SearchBox.Text = this.cookie.Name;
			this.valueBox.Text = this.cookie.Value;
			this.controls.NameBox.Text = this.cookie.Domain;
			this.controls.PathBox.Text = this.cookie.Path;
		}

		public System.Net.Cookie GetCookie()
		{
			return this.cookie;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.controls.Components != null)
			{
				this.controls.Components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CookieEditForm));
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.iconBox = new System.Windows.Forms.PictureBox();
			this.controls.PathBox = new System.Windows.Forms.TextBox();
			this.controls.NameBox = new System.Windows.Forms.TextBox();
			this.valueBox = new System.Windows.Forms.TextBox();
			this.controls.SearchBox = new System.Windows.Forms.TextBox();
			this.controls.CountLabel = new System.Windows.Forms.Label();
			this.controls.PathLabel = new System.Windows.Forms.Label();
			this.controls.StatusLabel = new System.Windows.Forms.Label();
			this.controls.TitleLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			this.groupBox.Controls.AddRange(new System.Windows.Forms.Control[9]{this.iconBox,
			this.controls.PathBox,
			this.controls.NameBox,
			this.valueBox,
			this.controls.SearchBox,
			this.controls.CountLabel,
			this.controls.PathLabel,
			this.controls.StatusLabel,
			this.controls.TitleLabel});
			this.groupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox.Location = new System.Drawing.Point(10, 5);
			this.groupBox.Name = SafeNativeHandle.DecodeString(994725379, null, 4);
			this.groupBox.Size = new System.Drawing.Size(360, 123);
			this.groupBox.TabIndex = 0;
			this.groupBox.TabStop = false;
			this.iconBox.Image = (System.Drawing.Bitmap)resources.GetObject(FlatStyleApplier.DecryptCachedString(null, typeof(JH), 1198584982, 6));
			this.iconBox.Location = new System.Drawing.Point(8, 20);
			this.iconBox.Name = PreferencesPanel3.LookupString(1421701417, 0, 14L);
			this.iconBox.Size = new System.Drawing.Size(32, 32);
			this.iconBox.TabIndex = 8;
			this.iconBox.TabStop = false;
			this.controls.PathBox.Location = new System.Drawing.Point(104, 86);
			this.controls.PathBox.Name = ResourceLookup.j(309487749, 2, null);
			this.controls.PathBox.Size = new System.Drawing.Size(240, 20);
			this.controls.PathBox.TabIndex = 7;
			this.controls.PathBox.Text = PreferencesPanel3.LookupString(1421701376, 1, 7L);
			this.controls.NameBox.Location = new System.Drawing.Point(104, 64);
			this.controls.NameBox.Name = ResourceLookup.j(309487908, 1, null);
			this.controls.NameBox.Size = new System.Drawing.Size(240, 20);
			this.controls.NameBox.TabIndex = 6;
			this.controls.NameBox.Text = PreferencesPanel3.LookupString(1421701378, 3, 6L);
			this.valueBox.Location = new System.Drawing.Point(104, 42);
			this.valueBox.Name = ParameterEncoder.P('Û', 1284315865, typeof(IItemCollection), 1);
			this.valueBox.Size = new System.Drawing.Size(240, 20);
			this.valueBox.TabIndex = 5;
			this.valueBox.Text = PreferencesPanel3.LookupString(1421701381, 4, 2L);
			this.controls.SearchBox.Location = new System.Drawing.Point(104, 20);
			this.controls.SearchBox.Name = BaseForm.y(1330115039, null, 1);
			this.controls.SearchBox.Size = new System.Drawing.Size(240, 20);
			this.controls.SearchBox.TabIndex = 4;
			this.controls.SearchBox.Text = PreferencesPanel3.LookupString(1421701376, 1, 12L);
			this.controls.CountLabel.Location = new System.Drawing.Point(48, 88);
			this.controls.CountLabel.Name = ResourceLookup.j(309487751, 4, null);
			this.controls.CountLabel.Size = new System.Drawing.Size(32, 23);
			this.controls.CountLabel.TabIndex = 3;
			this.controls.CountLabel.Text = FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions), 1198584999, 1);
			this.controls.PathLabel.Location = new System.Drawing.Point(48, 66);
			this.controls.PathLabel.Name = PreferencesPanel3.LookupString(1421701423, 2, 1L);
			this.controls.PathLabel.Size = new System.Drawing.Size(56, 23);
			this.controls.PathLabel.TabIndex = 2;
			this.controls.PathLabel.Text = ResourceLookup.j(309487754, 5, null);
			this.controls.StatusLabel.Location = new System.Drawing.Point(48, 44);
			this.controls.StatusLabel.Name = BaseForm.y(1330114594, null, 8);
			this.controls.StatusLabel.Size = new System.Drawing.Size(48, 23);
			this.controls.StatusLabel.TabIndex = 1;
			this.controls.StatusLabel.Text = FlatStyleApplier.DecryptCachedString(null, typeof(ElementCollection.ElementEnumerator), 1198585019, 5);
			this.controls.TitleLabel.Location = new System.Drawing.Point(48, 22);
			this.controls.TitleLabel.Name = BaseForm.y(1330114999, null, 2);
			this.controls.TitleLabel.Size = new System.Drawing.Size(48, 23);
			this.controls.TitleLabel.TabIndex = 0;
			this.controls.TitleLabel.Text = ResourceLookup.j(309487762, 1, null);
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Location = new System.Drawing.Point(110, 136);
			this.okButton.Name = FlatStyleApplier.DecryptCachedString(null, typeof(PropertySerializer.nJ), 1198585282, 0);
			this.okButton.TabIndex = 1;
			this.okButton.Text = ConfigStore.StringResolver.S(401907462, 0, typeof(EntryKind), 8);
			this.okButton.Click += new System.EventHandler(this.OkButton_Click);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(205, 136);
			this.cancelButton.Name = PreferencesPanel3.LookupString(1421701328, 1, 3L);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = PreferencesPanel3.LookupString(1421701355, 8, 14L);
			this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(382, 166);
			this.Controls.AddRange(new System.Windows.Forms.Control[3]{this.cancelButton,
			this.okButton,
			this.groupBox});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = BaseForm.y(1330114773, null, 5);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = ParameterEncoder.P('#', 1284315859, typeof(StringResources), 7);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private bool ValidateInput()
		{
			string name = this.controls.SearchBox.Text.Trim();
			string value = this.valueBox.Text.Trim();
			string domain = this.controls.NameBox.Text.Trim();

			string error = null;
			if (name == PreferencesPanel3.LookupString(1421701376, 1, 6L))
			{
				error = this.NameCaption;
				this.ActiveControl = this.controls.SearchBox;
			}
			else if (name[0] == '$')
			{
				error = this.ValueCaption;
				this.ActiveControl = this.controls.SearchBox;
			}
			else if (name.IndexOfAny(new char[] { '=', ';', ',', '\n', '\r', '\t' }) != -1)
			{
				error = this.DomainCaption;
				this.ActiveControl = this.controls.SearchBox;
			}
			else if (value.IndexOfAny(new char[] { ';', ',' }) != -1)
			{
				error = this.PathCaption;
				this.ActiveControl = this.valueBox;
			}
			else if (domain == PreferencesPanel3.LookupString(1421701383, 6, 6L))
			{
				error = this.DomainError;
				this.ActiveControl = this.controls.NameBox;
			}

			if (error == null)
			{
				return true;
			}

			BaseForm.PQ(this, null, this.Text, error, null);
			if (this.ActiveControl is System.Windows.Forms.TextBox)
			{
				((System.Windows.Forms.TextBox)this.ActiveControl).SelectAll();
			}
			return false;
		}

		private void OkButton_Click(object sender, System.EventArgs e)
		{
			if (ValidateInput() == false)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}

			if (this.cookie == null)
			{
				this.cookie = new System.Net.Cookie(this.controls.SearchBox.Text.Trim(), this.valueBox.Text.Trim(), this.controls.PathBox.Text.Trim(), this.controls.NameBox.Text.Trim());
			}
			else
			{
				WindowController.g<string, System.Net.Cookie>(this.cookie, this.controls.SearchBox.Text.Trim(), 233, '\u0090');
				T<System.Net.Cookie, string>(this.cookie, this.valueBox.Text.Trim(), 'ɤ', 'ɘ');
				this.cookie.Path = this.controls.PathBox.Text.Trim();
				this.cookie.Domain = this.controls.NameBox.Text.Trim();
			}

			if (this.cookie.Path.Length > 0 && this.cookie.Path[0] != '/')
			{
				this.cookie.Path = "/" + this.cookie.Path;
			}

			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		internal static void T<T0, T1>(T0 cookie, T1 value, char key1, char key2) where T0 : class where T1 : class
		{
			((System.Net.Cookie)(object)cookie).Value = (string)(object)value;
		}

		internal static System.Net.WebHeaderCollection GetHeaders<T0>(T0 request, char key1, short key2) where T0 : System.Net.WebRequest
		{
			return request.Headers;
		}

		internal static string GetProductVersion(char key1, char key2)
		{
			return System.Windows.Forms.Application.ProductVersion;
		}

		internal static int CountNodes<T0>(T0 nodes, int key1, char key2) where T0 : System.Windows.Forms.TreeNodeCollection
		{
			return nodes.Count;
		}

		internal static int AddItem<T0, T1>(T1 list, T0 item, int key1, int key2) where T1 : System.Collections.ArrayList
		{
			return list.Add(item);
		}

		internal static System.Windows.Forms.HtmlDocument GetDocument<T0>(T0 browser, short key1, short key2) where T0 : System.Windows.Forms.WebBrowser
		{
			return browser.Document;
		}

		internal static double ParseDouble<T0>(T0 text, char key1, char key2) where T0 : class
		{
			return double.Parse((string)(object)text);
		}

		internal static string DecodeBytes<T0>(T0 encoding, byte[] bytes, int index, int count, short key1, char key2) where T0 : System.Text.Encoding
		{
			return encoding.GetString(bytes, index, count);
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		internal struct EnumeratorState
		{
			internal IPackageBackend Source;
			internal int Position;
			internal System.Collections.IEnumerator Enumerator;
		}
	}
}
