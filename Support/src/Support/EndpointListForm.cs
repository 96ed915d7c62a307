using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace Support
{
	public class EndpointListForm : Form
	{
		public class HelpLinkHandler { }

		private EntryBatch entries;

		private string siteName;

		private string siteUrl;

		private static readonly string BrowserTitle = BrowserControl.FeatureSettings.DecodeStringEntry('\u0014', 19, 334941313, 2);

		private static readonly string CookiePromptPrefix = BrowserControl.FeatureSettings.DecodeStringEntry('\u0010', 17, 334941554, 0) + BrowserTitle + BrowserControl.FeatureSettings.DecodeStringEntry('ï', 14, 334941462, 4);

		private Label descriptionLabel;

		private Button browserLoginButton;

		private ColumnHeader kindColumn;

		private ColumnHeader patternColumn;

		private ColumnHeader dataColumn;

		private Button removeButton;

		private Button okButton;

		private RequestSettings.DialogControls controls;

		public EndpointListForm(EntryBatch entries, string siteName, string siteUrl, Delegate handler)
		{
			controls = new RequestSettings.DialogControls();
			this.entries = entries;
			this.siteName = siteName;
			this.siteUrl = siteUrl;
			controls.Handler = handler;
			InitializeComponent();
			{
				Label label = new Label();
				label.Text = PreferencesPanel3.LookupString(1421701725, 2, 4L) + ItemList.ItemEnumerator.GetApplicationInfo(40, 'E') + PreferencesPanel3.LookupString(1421701700, 3, 9L);
				label.Location = new Point(controls.ItemFont.Location.X + 20, controls.ItemFont.Location.Y);
				label.Width = controls.ItemFont.Width;
				label.TabIndex = label.Height * 2;
				LinkLabel label2 = new LinkLabel();
				label2.Text = BaseForm.LookupString(1330115234, siteUrl, 2);
				label2.LinkBehavior = LinkBehavior.AlwaysUnderline;
				label2.LinkColor = FaultException.DefaultTextColor(899, 901);
				label2.Click += delegate
				{
					OpenLink(siteUrl, PreferencesPanel3.LookupString(1421701717, 1, 9L));
				};
				label2.Location = new Point(label.Location.X, label.Location.Y + label.Height + 5);
				label2.Width = label.Width;
				Controls.Add(label);
				Controls.Add(label2);
				HelpButtonClicked += delegate
				{
					FileUtil.OpenFileExternally(siteUrl, null);
				};
			}

			if (this.entries.Items != null && entries.Items.Count > 0)
			{
				foreach (AuthEntry item in entries.Items)
				{
					AddEntry(item);
				}
			}
			else
			{
				controls.ItemFont.Visible = false;
			}

			descriptionLabel.Text = descriptionLabel.Text.Replace(RegistryAccess.DecodeString(605061414, 4, null), browserLoginButton.Text.TrimEnd('.')).Replace(ResourceLookup.GetText(309488389, 3, siteName), controls.OkButton.Text.TrimEnd('.'));
		}

		internal static void OpenLink(string path, string arguments)
		{
			FileUtil.OpenFileExternally(path, arguments);
		}

		private string[] BuildRow(AuthEntry entry)
		{
			return new string[3]
			{
				AuthEntry.GetKindLabel(entry),
				entry.Pattern,
				AuthEntry.GetDisplayName(entry)
			};
		}

		private void AddEntry(AuthEntry entry)
		{
			if (entry != null && entry.Kind != 0)
			{
				ListViewItem e = new ListViewItem(this.BuildRow(entry));
				e.Tag = entry;
				controls.ItemList.Items.Add(e);
				controls.ItemFont.Visible = true;
				controls.ItemFont.Enabled = !(controls.ItemList.Items.Count == 0);
			}
		}

		private void OnBrowserLoginClick(object sender, EventArgs e)
		{
			string address = SafeNativeHandle.DecodeString(994724295, null, 1) + ItemList.ItemEnumerator.GetApplicationInfo(551, 'Ɋ') + SafeNativeHandle.DecodeString(994724389, null, 1);
			Form f = new Form();
			f.Text = BrowserTitle;
			f.Size = new Size(700, 500);
			f.Dock = DockStyle.Fill;
			ConfigStore browser = new ConfigStore((string)null);
			browser.Initialize();
			browser.Navigate(address);
			f.ShowIcon = false;
			TextProcessingException.ConfigureWindow(f, false, 858, 805);
			f.Controls.Add(browser);
			f.StartPosition = FormStartPosition.CenterScreen;
			f.FormBorderStyle = FormBorderStyle.Sizable;
			f.ShowInTaskbar = false;
			f.Icon = null;
			browser.CookieAvailable += delegate(object source, EventArgs args)
			{
				ConfigStore store = source as ConfigStore;
				if (store.Cookie == null || store.Cookie.Value == null || store.Cookie.Value.Length <= 0)
				{
					return;
				}
				string name = store.Cookie.Name;
				byte[] value = store.Cookie.Value;
				DialogResult result = BaseForm.AskQuestion(f, null, RegistryAccess.DecodeString(605062904, 8, null), CookiePromptPrefix + RegistryAccess.DecodeString(605061385, 6, null) + name, null, ConfigStore.StringResolver.Resolve(401906567, 12, typeof(MutexHelper), 4), SettingsXml.DecodeString(8, '£', 86944708, null), false, ResourceLookup.GetText(309488499, 3, null));
				if (result == DialogResult.Cancel)
				{
					return;
				}
				AddEntry(new AuthEntry((Priority)1, name, value, null, null));
				if (result != DialogResult.No)
				{
					f.DialogResult = DialogResult.OK;
					f.Close();
				}
			};
			f.FormClosing += delegate
			{
				try
				{
					if (CrawlSession.Cookies == null)
					{
						CrawlSession.Cookies = new CookieContainer();
					}
					CookieHelper.ImportCookiesFromUri(new Uri(browser.GetUrl()), CrawlSession.Cookies);
				}
				catch
				{
				}
			};
			f.ShowDialog(this);
		}

		private void OnAddClick(object sender, EventArgs e)
		{
			AuthEntry entry = new AuthEntry();
			HostDialog dialog = new HostDialog(new DownloadPreferenceView(ref entry, siteUrl));
			dialog.ShowDialog(this);
			AddEntry(entry);
		}

		private void OnEditClick(object sender, EventArgs e)
		{
			ListViewItem item = this.controls.ItemList.SelectedItems[0];
			AuthEntry entry = item.Tag as AuthEntry;
			Form dialog = new HostDialog(new DownloadPreferenceView(ref entry, siteUrl));
			dialog.ShowDialog(this);
			string[] row = this.BuildRow(entry);
			item.SubItems.Clear();
			item.Text = row[0];
			for (int i = 1; i < row.Length; i++)
			{
				item.SubItems.Add(row[i]);
			}
			item.Tag = entry;
		}

		private void OnRemoveClick(object sender, EventArgs e)
		{
			controls.ItemList.Items.Remove(controls.ItemList.SelectedItems[0]);
			controls.ItemFont.Enabled = !(controls.ItemList.Items.Count == 0);
		}

		private void OnSelectionChanged(object sender, EventArgs e)
		{
			bool flag = controls.ItemList.SelectedItems.Count > 0;
			controls.CancelButton.Enabled = flag;
			this.removeButton.Enabled = flag;
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			if (entries.Items == null)
			{
				entries.Items = new List<AuthEntry>();
			}
			else
			{
				entries.Items.Clear();
			}
			foreach (ListViewItem item in controls.ItemList.Items)
			{
				entries.Items.Add((AuthEntry)item.Tag);
			}
			if (this.entries.Items != null && this.entries.Items.Count() > 0 && controls.Handler != null)
			{
				controls.Handler.DynamicInvoke(null);
			}
			base.DialogResult = DialogResult.OK;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && controls.Components != null)
			{
				controls.Components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(EndpointListForm));
			controls.OptionsGroup = new GroupBox();
			controls.ApplyButton = new Button();
			okButton = new Button();
			controls.ItemFont = new FlatGroupBox();
			removeButton = new Button();
			controls.CancelButton = new Button();
			controls.ItemList = new ListView();
			kindColumn = new ColumnHeader();
			patternColumn = new ColumnHeader();
			dataColumn = new ColumnHeader();
			controls.HeaderFont = new FlatGroupBox();
			controls.OkButton = new Button();
			descriptionLabel = new Label();
			browserLoginButton = new Button();
			controls.ItemFont.SuspendLayout();
			controls.HeaderFont.SuspendLayout();
			SuspendLayout();

			controls.OptionsGroup.Location = new Point(20, 390);
			controls.OptionsGroup.Name = SafeNativeHandle.DecodeString(994725484, null, 3);
			controls.OptionsGroup.Size = new Size(505, 2);
			controls.OptionsGroup.TabIndex = 4;
			controls.OptionsGroup.TabStop = false;

			controls.ApplyButton.DialogResult = DialogResult.Cancel;
			controls.ApplyButton.Location = new Point(425, 404);
			controls.ApplyButton.Name = SafeNativeHandle.DecodeString(994725376, null, 7);
			controls.ApplyButton.Size = new Size(100, 23);
			controls.ApplyButton.TabIndex = 5;
			controls.ApplyButton.Text = PreferencesPanel3.LookupString(1421701345, 2, 6L);
			controls.ApplyButton.UseVisualStyleBackColor = true;
			controls.ApplyButton.Click += new EventHandler(OnCancelClick);

			okButton.Location = new Point(310, 404);
			okButton.Name = PreferencesPanel3.LookupString(1421701678, 1, 5L);
			okButton.Size = new Size(100, 23);
			okButton.TabIndex = 6;
			okButton.Text = ConfigStore.StringResolver.Resolve(401907469, 14, typeof(WarehouseLookup), 3);
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += new EventHandler(OnOkClick);

			controls.ItemFont.Controls.Add(removeButton);
			controls.ItemFont.Controls.Add(controls.CancelButton);
			controls.ItemFont.Controls.Add(controls.ItemList);
			controls.ItemFont.Enabled = false;
			controls.ItemFont.FlatStyle = FlatStyle.Flat;
			controls.ItemFont.Location = new Point(20, 201);
			controls.ItemFont.Name = PreferencesPanel3.LookupString(1421701332, 5, 11L);
			controls.ItemFont.Size = new Size(505, 186);
			controls.ItemFont.TabIndex = 3;
			controls.ItemFont.TabStop = false;
			controls.ItemFont.Text = SafeNativeHandle.DecodeString(994722943, null, 1);
			controls.ItemFont.Visible = false;

			removeButton.Enabled = false;
			removeButton.Location = new Point(366, 157);
			removeButton.Name = SettingsXml.DecodeString(3, '\t', 86943972, null);
			removeButton.Size = new Size(100, 23);
			removeButton.TabIndex = 2;
			removeButton.Text = RegistryAccess.DecodeString(605062195, 7, null);
			removeButton.UseVisualStyleBackColor = true;
			removeButton.Click += new EventHandler(OnRemoveClick);

			controls.CancelButton.Enabled = false;
			controls.CancelButton.Location = new Point(40, 157);
			controls.CancelButton.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u0011', 9, 334941374, 3);
			controls.CancelButton.Size = new Size(100, 23);
			controls.CancelButton.TabIndex = 1;
			controls.CancelButton.Text = SafeNativeHandle.DecodeString(994725214, null, 3);
			controls.CancelButton.UseVisualStyleBackColor = true;
			controls.CancelButton.Click += new EventHandler(OnEditClick);

			controls.ItemList.Columns.AddRange(new ColumnHeader[3] { kindColumn, patternColumn, dataColumn });
			controls.ItemList.FullRowSelect = true;
			controls.ItemList.Location = new Point(40, 19);
			controls.ItemList.Name = BrowserControl.FeatureSettings.DecodeStringEntry('®', 9, 334941371, 2);
			controls.ItemList.Size = new Size(426, 138);
			controls.ItemList.TabIndex = 0;
			controls.ItemList.UseCompatibleStateImageBehavior = false;
			controls.ItemList.View = View.Details;
			controls.ItemList.SelectedIndexChanged += new EventHandler(OnSelectionChanged);

			kindColumn.Text = RegistryAccess.DecodeString(605061423, 6, null);

			patternColumn.Text = PreferencesPanel3.LookupString(1421701271, 6, 7L);
			patternColumn.Width = 183;

			dataColumn.Text = SettingsXml.DecodeString(0, '\u0003', 86944728, null);
			dataColumn.Width = 158;

			controls.HeaderFont.Controls.Add(controls.OkButton);
			controls.HeaderFont.Controls.Add(descriptionLabel);
			controls.HeaderFont.Controls.Add(browserLoginButton);
			controls.HeaderFont.FlatStyle = FlatStyle.Flat;
			controls.HeaderFont.Location = new Point(20, 20);
			controls.HeaderFont.Name = ResourceLookup.GetText(309487917, 8, null);
			controls.HeaderFont.Size = new Size(505, 165);
			controls.HeaderFont.TabIndex = 2;
			controls.HeaderFont.TabStop = false;
			controls.HeaderFont.Text = BaseForm.LookupString(1330115305, null, 2);

			controls.OkButton.Location = new Point(40, 130);
			controls.OkButton.Name = BaseForm.LookupString(1330114605, null, 7);
			controls.OkButton.Size = new Size(426, 23);
			controls.OkButton.TabIndex = 1;
			controls.OkButton.Text = SafeNativeHandle.DecodeString(994722924, null, 3);
			controls.OkButton.UseVisualStyleBackColor = true;
			controls.OkButton.Click += new EventHandler(OnAddClick);

			descriptionLabel.Location = new Point(20, 25);
			descriptionLabel.Name = ConfigStore.StringResolver.Resolve(401905773, 4, typeof(ImageResources), 0);
			descriptionLabel.Size = new Size(485, 64);
			descriptionLabel.TabIndex = 0;
			descriptionLabel.Text = resources.GetString(ResourceLookup.GetText(309488395, 4, null));

			browserLoginButton.Location = new Point(40, 92);
			browserLoginButton.Name = PreferencesPanel3.LookupString(1421701276, 7, 5L);
			browserLoginButton.Size = new Size(426, 23);
			browserLoginButton.TabIndex = 0;
			browserLoginButton.Text = ResourceLookup.GetText(309488400, 4, null);
			browserLoginButton.UseVisualStyleBackColor = true;
			browserLoginButton.Click += new EventHandler(OnBrowserLoginClick);

			AcceptButton = okButton;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = controls.ApplyButton;
			ClientSize = new Size(542, 439);
			Controls.Add(okButton);
			Controls.Add(controls.ApplyButton);
			Controls.Add(controls.OptionsGroup);
			Controls.Add(controls.ItemFont);
			Controls.Add(controls.HeaderFont);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			HelpButton = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = SafeNativeHandle.DecodeString(994722819, null, 2);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = BrowserControl.FeatureSettings.DecodeStringEntry('ß', 30, 334941357, 8);
			controls.ItemFont.ResumeLayout(false);
			controls.HeaderFont.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
