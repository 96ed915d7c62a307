/*
 * A Windows Forms control that edits one filter record of a document entry through five pages,
 * each chosen by a radio button whose Tag holds that page. Checking a radio runs
 * OnRadioCheckedChanged, which shows the tagged page, carries the previous page's timestamp over,
 * moves the shared group box and credentials panel under the right parent and updates the entry's
 * enabled state. Activate reads the entry's source collection and checks the radio for the first
 * matching record. IsVisible writes the current page back into that collection, either updating
 * matching records or storing a new one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Support
{
	/// <summary>
	/// The five pages and this view share one IDocumentEntry, which supplies the record collection
	/// and takes the enabled state.
	/// </summary>
	public class CrawlOptionsView : UserControl, IToolItem
	{
		private IContainer components;

		private Panel topPanel;

		private Panel bottomPanel;

		private Label headerLabel;

		private RadioButton optionsRadio;

		private GroupBox separatorBox;

		private RadioButton noneRadio;

		private RadioButton comboRadio;

		private IDocumentEntry entry;

		private SettingsPanel5 settingsPanel;

		private SettingsPanel4 selectionPanel;

		private DateRangePanel dateRangePanel;

		private GroupBox groupBox;

		private CredentialsPanel credentialsPanel;

		/// <summary>
		/// Stays null until a radio with a handler is checked, so IsEnabled is false right after
		/// construction.
		/// </summary>
		private IDateStamp activePage;

		private RadioButton dateRangeRadio;

		private RadioButton selectionRadio;

		private RadioButton settingsRadio;

		private Panel contentPanel;

		private Panel pagePanel;

		private OptionsPanel optionsPanel;

		private ComboPanel comboPanel;

		/// <summary>
		/// Lists every switchable page so OnRadioCheckedChanged can hide all but the selected one;
		/// the group box and credentials panel are not included.
		/// </summary>
		private IDateStamp[] pages;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// noneRadio starts checked and hidden, so none of the visible radios is selected at first;
		/// contentPanel and separatorBox stay hidden until the first real selection.
		/// </summary>
		private void InitializeComponent()
		{
			this.topPanel = new Panel();
			this.noneRadio = new RadioButton();
			this.separatorBox = new GroupBox();
			this.dateRangeRadio = new RadioButton();
			this.selectionRadio = new RadioButton();
			this.optionsRadio = new RadioButton();
			this.settingsRadio = new RadioButton();
			this.headerLabel = new Label();
			this.contentPanel = new Panel();
			this.bottomPanel = new Panel();
			this.pagePanel = new Panel();
			this.comboRadio = new RadioButton();
			this.topPanel.SuspendLayout();
			this.contentPanel.SuspendLayout();
			this.SuspendLayout();
			this.topPanel.Controls.Add(this.comboRadio);
			this.topPanel.Controls.Add(this.noneRadio);
			this.topPanel.Controls.Add(this.separatorBox);
			this.topPanel.Controls.Add(this.dateRangeRadio);
			this.topPanel.Controls.Add(this.selectionRadio);
			this.topPanel.Controls.Add(this.optionsRadio);
			this.topPanel.Controls.Add(this.settingsRadio);
			this.topPanel.Controls.Add(this.headerLabel);
			this.topPanel.Dock = DockStyle.Top;
			this.topPanel.Location = new Point(0, 0);
			this.topPanel.Name = FeatureSettings.DecodeStringEntry('T', 13, 334941371, 6);
			this.topPanel.Size = new Size(523, 75);
			this.topPanel.TabIndex = 0;
			this.noneRadio.AutoSize = true;
			this.noneRadio.Checked = true;
			this.noneRadio.Location = new Point(480, 52);
			this.noneRadio.Name = FeatureSettings.DecodeStringEntry('*', 22, 334941369, 0);
			this.noneRadio.Size = new Size(14, 13);
			this.noneRadio.TabIndex = 6;
			this.noneRadio.TabStop = true;
			this.noneRadio.UseVisualStyleBackColor = true;
			this.noneRadio.Visible = false;
			this.separatorBox.Location = new Point(0, 65);
			this.separatorBox.Name = FeatureSettings.DecodeStringEntry('\u001C', 29, 334941918, 0);
			this.separatorBox.Size = new Size(523, 2);
			this.separatorBox.TabIndex = 5;
			this.separatorBox.TabStop = false;
			this.separatorBox.Visible = false;
			this.dateRangeRadio.AutoSize = true;
			this.dateRangeRadio.Location = new Point(312, 38);
			this.dateRangeRadio.Name = FlatStyleApplier.DecryptCachedString(null, typeof(ConfiguredWebClient), 1198584802, 4);
			this.dateRangeRadio.Size = new Size(51, 17);
			this.dateRangeRadio.TabIndex = 4;
			this.dateRangeRadio.Text = ConfigStore.StringResolver.S(401906534, 15, typeof(ProjectSettingsForm.PageSlot), 8);
			this.dateRangeRadio.UseVisualStyleBackColor = true;
			this.selectionRadio.AutoSize = true;
			this.selectionRadio.Location = new Point(213, 38);
			this.selectionRadio.Name = PreferencesPanel3.LookupString(1421702336, 6, 9L);
			this.selectionRadio.Size = new Size(62, 17);
			this.selectionRadio.TabIndex = 3;
			this.selectionRadio.Text = RegistryAccess.DecodeString(605063140, 3, null);
			this.selectionRadio.UseVisualStyleBackColor = true;
			this.optionsRadio.AutoSize = true;
			this.optionsRadio.Location = new Point(114, 38);
			this.optionsRadio.Name = SafeNativeHandle.DecodeString(994725362, null, 6);
			this.optionsRadio.Size = new Size(61, 17);
			this.optionsRadio.TabIndex = 2;
			this.optionsRadio.Text = SafeNativeHandle.DecodeString(994723894, null, 1);
			this.optionsRadio.UseVisualStyleBackColor = true;
			this.settingsRadio.AutoSize = true;
			this.settingsRadio.Location = new Point(15, 38);
			this.settingsRadio.Name = BaseForm.LookupString(1330114594, null, 8);
			this.settingsRadio.Size = new Size(48, 17);
			this.settingsRadio.TabIndex = 1;
			this.settingsRadio.Text = FlatStyleApplier.DecryptCachedString(null, typeof(Vu), 1198585459, 1);
			this.settingsRadio.UseVisualStyleBackColor = true;
			this.headerLabel.AutoSize = true;
			this.headerLabel.Location = new Point(10, 10);
			this.headerLabel.Name = ConfigStore.StringResolver.S(401907418, 0, typeof(Velrinia.WebSpider.PageInfo), 8);
			this.headerLabel.Size = new Size(185, 13);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.Text = SafeNativeHandle.DecodeString(994729283, null, 2);
			this.contentPanel.Controls.Add(this.bottomPanel);
			this.contentPanel.Controls.Add(this.pagePanel);
			this.contentPanel.Dock = DockStyle.Fill;
			this.contentPanel.Location = new Point(0, 75);
			this.contentPanel.Name = RegistryAccess.DecodeString(605061246, 4, null);
			this.contentPanel.Size = new Size(523, 315);
			this.contentPanel.TabIndex = 1;
			this.contentPanel.Visible = false;
			this.bottomPanel.Dock = DockStyle.Bottom;
			this.bottomPanel.Location = new Point(0, 305);
			this.bottomPanel.Name = SafeNativeHandle.DecodeString(994725027, null, 3);
			this.bottomPanel.Size = new Size(523, 10);
			this.bottomPanel.TabIndex = 1;
			this.pagePanel.Dock = DockStyle.Fill;
			this.pagePanel.Location = new Point(0, 0);
			this.pagePanel.Name = ParameterEncoder.P(']', 1284315744, typeof(ConnectionApi), 8);
			this.pagePanel.Size = new Size(523, 315);
			this.pagePanel.TabIndex = 0;
			this.comboRadio.AutoSize = true;
			this.comboRadio.Location = new Point(411, 38);
			this.comboRadio.Name = PreferencesPanel3.LookupString(1421701679, 0, 11L);
			this.comboRadio.Size = new Size(69, 17);
			this.comboRadio.TabIndex = 7;
			this.comboRadio.TabStop = true;
			this.comboRadio.Text = PreferencesPanel3.LookupString(1421701982, 2, 11L);
			this.comboRadio.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.contentPanel);
			this.Controls.Add(this.topPanel);
			this.Name = SafeNativeHandle.DecodeString(994729324, null, 5);
			this.Size = new Size(523, 390);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.contentPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// entry is stored first because InitializePages passes it to several pages.
		/// InitializePages runs after InitializeComponent because it reads pagePanel's width and
		/// adds controls to it.
		/// </summary>
		public CrawlOptionsView(IDocumentEntry documentEntry)
		{
			this.entry = documentEntry;
			this.InitializeComponent();
			this.InitializePages();
		}

		/// <summary>
		/// Gives the same value that OnRadioCheckedChanged passes to entry.Enabled.
		/// </summary>
		public bool IsEnabled()
		{
			return this.activePage != null && this.activePage.IsExpired();
		}

		public string GetLabel()
		{
			return ConfigStore.StringResolver.S(401904370, 1, typeof(NativeItemData), 0);
		}

		public string GetTooltip()
		{
			return ResourceLookup.j(309485678, 5, null);
		}

		public bool IsChecked()
		{
			return true;
		}

		/// <summary>
		/// Calls d and then B on the collection's T member with the new record; every IsVisible
		/// branch that finds no existing record ends here.
		/// </summary>
		private static void StoreItem(IItemCollection2 source, RecordBase item)
		{
			source.T.d();
			source.T.B(item);
		}

		/// <summary>
		/// Every record of the selected page's type is updated, not just the first. If noneRadio is
		/// still checked, no branch matches and an exception is thrown. Otherwise the result is
		/// always true.
		/// </summary>
		public bool IsVisible()
		{
			IItemCollection2 source = (IItemCollection2)this.entry.Source();
			if (this.settingsRadio.Checked)
			{
				bool found = false;
				foreach (RecordBase item in source.T)
				{
					if (item is ObjectConverter)
					{
						found = true;
						this.settingsPanel.ReadFromView((ObjectConverter)item);
					}
				}
				if (!found)
				{
					ObjectConverter created = new ObjectConverter();
					this.settingsPanel.ReadFromView(created);
					StoreItem(source, created);
				}
			}
			else if (this.optionsRadio.Checked)
			{
				bool found = false;
				foreach (RecordBase item in source.T)
				{
					if (item is ListTrimmer)
					{
						found = true;
						this.optionsPanel.SaveSettings((ListTrimmer)item);
					}
				}
				if (!found)
				{
					ListTrimmer created = new ListTrimmer();
					this.optionsPanel.SaveSettings(created);
					StoreItem(source, created);
				}
			}
			else if (this.selectionRadio.Checked)
			{
				bool found = false;
				// When the entry's filter reports b as true, existing records are not reused and
				// the new-record path always runs.
				if (!this.entry.Filter().b)
				{
					foreach (RecordBase item in source.T)
					{
						if ((item is DirectoryItem && this.selectionPanel.primaryRadio.Checked) || (item is FileItem && this.selectionPanel.secondaryRadio.Checked))
						{
							found = true;
							this.selectionPanel.SaveModel(item);
						}
					}
				}
				if (!found)
				{
					// Walks indices from J - 1 down to 0 and calls x at each position holding a
					// DirectoryItem or FileItem, so records of both selection kinds are handled
					// before one new record is built.
					for (int index = source.T.J - 1; index > -1; index--)
					{
						RecordBase item = source.T[index];
						if (item is DirectoryItem || item is FileItem)
						{
							source.T.x(index);
						}
					}
					RecordBase created;
					if (this.selectionPanel.primaryRadio.Checked)
					{
						DirectoryItem directoryItem = new DirectoryItem();
						created = directoryItem;
						this.selectionPanel.SaveModel(directoryItem);
					}
					else if (this.selectionPanel.secondaryRadio.Checked)
					{
						FileItem fileItem = new FileItem();
						created = fileItem;
						this.selectionPanel.SaveModel(fileItem);
					}
					else
					{
						// Neither primaryRadio nor secondaryRadio is checked, so no record type
						// can be chosen.
						throw new Exception(ConfigStore.StringResolver.S(401904325, 11, typeof(ValueProvider), 5));
					}
					StoreItem(source, created);
				}
			}
			else if (this.dateRangeRadio.Checked)
			{
				bool found = false;
				foreach (RecordBase item in source.T)
				{
					if (item is TimeSetting)
					{
						found = true;
						this.dateRangePanel.PullFromPickers((TimeSetting)item);
					}
				}
				if (!found)
				{
					TimeSetting created = new TimeSetting();
					this.dateRangePanel.PullFromPickers(created);
					StoreItem(source, created);
				}
			}
			else if (this.comboRadio.Checked)
			{
				// The combo page has no record lookup here; it handles its own saving through r.
				this.comboPanel.r();
			}
			else
			{
				throw new Exception(ParameterEncoder.P('\u008D', 1284313367, typeof(IByteStream), 3));
			}
			// Runs after every branch that did not throw.
			this.credentialsPanel.ApplyCheckedState();
			return true;
		}

		public Control GetHostControl()
		{
			return this.headerLabel;
		}

		/// <summary>
		/// Only the first record of any of the four known types decides the page, and any later
		/// ones are ignored. Combo mode is chosen only when no such record exists, the entry is not
		/// active and its tooltip is non-null; otherwise noneRadio stays checked.
		/// </summary>
		public void Activate()
		{
			RadioButton selected = null;
			IItemCollection2 source = (IItemCollection2)this.entry.Source();
			foreach (RecordBase item in source.T)
			{
				if (item is ObjectConverter)
				{
					selected = this.settingsRadio;
					this.settingsPanel.WriteToView(item as ObjectConverter);
					break;
				}
				else if (item is ListTrimmer)
				{
					selected = this.optionsRadio;
					this.optionsPanel.ApplyFlags(item as ListTrimmer);
					break;
				}
				else if (item is DirectoryItem || item is FileItem)
				{
					selected = this.selectionRadio;
					this.selectionPanel.BindModel(item);
					break;
				}
				else if (item is TimeSetting)
				{
					selected = this.dateRangeRadio;
					this.dateRangePanel.PushToPickers(item);
					break;
				}
			}
			this.credentialsPanel.o();
			if (selected != null)
			{
				// Setting Checked raises CheckedChanged, which runs OnRadioCheckedChanged and
				// shows the page that was just filled.
				selected.Checked = true;
				return;
			}
			this.entry.IsActive();
			if (this.entry.IsActive())
			{
				return;
			}
			if (this.entry.Tooltip() == null)
			{
				return;
			}
			this.comboPanel.AddTextItem();
			this.comboRadio.Checked = true;
		}

		internal CredentialsPanel GetSummaryView()
		{
			return this.credentialsPanel;
		}

		/// <summary>
		/// The Tag assignments are what tie each radio to its page. OnRadioCheckedChanged and the
		/// pages array both depend on them.
		/// </summary>
		private void InitializePages()
		{
			this.settingsPanel = new SettingsPanel5();
			this.optionsPanel = new OptionsPanel(this.entry);
			this.selectionPanel = new SettingsPanel4(this.entry);
			this.dateRangePanel = new DateRangePanel();
			this.comboPanel = new ComboPanel(this.entry);
			this.groupBox = new GroupBox();
			// The group box at y 165 and the credentials panel at y 170 sit below the page content
			// in whichever parent currently hosts them.
			this.groupBox.Location = new Point(0, 165);
			this.groupBox.TabIndex = 2;
			this.groupBox.Width = this.pagePanel.Width;
			this.credentialsPanel = new CredentialsPanel(this.entry);
			this.credentialsPanel.Location = new Point(0, 170);
			this.pages = new IDateStamp[]
			{
				this.settingsPanel,
				this.optionsPanel,
				this.selectionPanel,
				this.dateRangePanel,
				this.comboPanel
			};
			this.pagePanel.Controls.Add(this.settingsPanel);
			this.pagePanel.Controls.Add(this.optionsPanel);
			this.pagePanel.Controls.Add(this.selectionPanel);
			this.pagePanel.Controls.Add(this.dateRangePanel);
			this.pagePanel.Controls.Add(this.comboPanel);
			this.pagePanel.Controls.Add(this.groupBox);
			this.pagePanel.Controls.Add(this.credentialsPanel);
			this.settingsRadio.Tag = this.settingsPanel;
			this.optionsRadio.Tag = this.optionsPanel;
			this.selectionRadio.Tag = this.selectionPanel;
			this.dateRangeRadio.Tag = this.dateRangePanel;
			this.comboRadio.Tag = this.comboPanel;
			this.AttachRadioHandlers();
			this.ActiveControl = this.headerLabel;
		}

		/// <summary>
		/// noneRadio gets no handler, so checking it never switches pages or changes activePage.
		/// </summary>
		private void AttachRadioHandlers()
		{
			EventHandler handler = new EventHandler(this.OnRadioCheckedChanged);
			foreach (Control control in this.topPanel.Controls)
			{
				if (control is RadioButton && control != this.noneRadio)
				{
					((RadioButton)control).CheckedChanged += handler;
				}
			}
		}

		/// <summary>
		/// CheckedChanged fires on both the radio being cleared and the one being set; only the
		/// newly checked one gets past the first test.
		/// </summary>
		private void OnRadioCheckedChanged(object sender, EventArgs e)
		{
			RadioButton radio = sender as RadioButton;
			if (radio == null || !radio.Checked)
			{
				return;
			}
			object previous = this.activePage;
			this.activePage = radio.Tag as IDateStamp;
			if (previous is IDateStamp && this.activePage != null)
			{
				// The outgoing page's timestamp is copied into the incoming page, so switching
				// pages keeps the value.
				this.activePage.Timestamp(((IDateStamp)previous).Timestamp());
			}
			for (int index = 0; index < this.pages.Length; index++)
			{
				Control page = (Control)this.pages[index];
				page.Visible = page == radio.Tag;
			}
			// With the selection page, both shared controls are placed inside selectionPanel
			// itself; with any other page they go into pagePanel. Adding them to a new Controls
			// collection takes them out of the old parent.
			Control host = this.selectionPanel == radio.Tag ? (Control)this.selectionPanel : this.pagePanel;
			host.Controls.Add(this.groupBox);
			host.Controls.Add(this.credentialsPanel);
			this.groupBox.Visible = false;
			this.credentialsPanel.Visible = false;
			// Only the first real selection reaches this, and it reveals the content area.
			if (!this.separatorBox.Visible)
			{
				this.separatorBox.Visible = true;
				this.contentPanel.Visible = true;
			}
			this.entry.Enabled(this.activePage != null && this.activePage.IsExpired());
		}

		/// <summary>
		/// Runs once, before this type is first used.
		/// </summary>
		static CrawlOptionsView()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		/// <summary>
		/// Returns the current local time whatever the arguments are.
		/// </summary>
		internal static DateTime GetTimestamp(int key1, char key2)
		{
			return DateTime.Now;
		}

		/// <summary>
		/// Example: key1 0 with key2 '(' (40) gives 0 ^ 40 = 40, so the outer XML is returned; any
		/// other XOR result returns the element's content as a string.
		/// </summary>
		internal static string ReadElementText<T0>(T0 reader, int key1, char key2) where T0 : System.Xml.XmlReader
		{
			if ((key1 ^ key2) - 40 == 0)
			{
				return reader.ReadOuterXml();
			}
			return reader.ReadElementContentAsString();
		}
	}
}
