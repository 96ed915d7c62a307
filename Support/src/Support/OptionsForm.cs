/*
 * Shows a modal options dialog that edits the application context of an IWebSpiderView in place:
 * general automation flags, favorite URLs and file-type size rules, proxy server, free-disk-space
 * limit and an embedded advanced settings panel. The constructor clones the context as a snapshot,
 * builds the controls and fills them through the Load methods. OK runs the Save methods in order,
 * stopping at the first that fails, and then processes the view's project. Cancel hands the
 * snapshot back to the view. Many controls and the snapshot live on the shared `controls` object
 * rather than on this form.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;
using ApplicationContext = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext;
using FileTypeSizeInfo = Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo;

namespace Support
{
	public class OptionsForm : Form
	{
		/// <summary>
		/// Message texts resolved once per instance. MessageCaption is passed as the message body,
		/// not the caption, when the auto-save minutes are rejected.
		/// </summary>
		public readonly string MessageCaption = ConfigStore.StringResolver.Resolve(401907231, 0, typeof(HelperMethods), 6);
		public readonly string RequiredFieldMessage = BrowserControl.FeatureSettings.DecodeStringEntry('\u001D', 17, 334940389, 7);
		public readonly string PortErrorMessage = RegistryAccess.DecodeString(605062506, 4, null);
		public readonly string FreeSpaceErrorMessage = SafeNativeHandle.DecodeString(994725059, null, 1);
		private TabPage generalTab;
		private TabPage fileTypesTab;
		private TabPage proxyTab;
		private TabPage advancedTab;
		private Button okButton;
		private Button cancelButton;
		private FlatGroupBox automationGroup;
		private CheckBox autoSaveCheck;
		private TextBox autoSaveMinutesText;
		private Label minutesLabel;
		private FlatGroupBox favoriteUrlsGroup;
		private Label favoriteUrlsLabel;
		private TextBox favoriteUrlsText;
		private CheckBox proxyEnabledCheck;
		private Label addressLabel;
		private Label separatorLabel;
		private Label userNameLabel;
		private Label authenticationLabel;
		private TextBox userNameText;
		private TextBox passwordText;
		private FlatGroupBox diskSpaceGroup;
		private Label diskSpaceLabel;
		private IWebSpiderView view;
		private Button removeFileTypeButton;
		private Button editFileTypeButton;
		private ColumnHeader minSizeColumn;
		private PictureBox favoriteUrlsPicture;
		private PictureBox fileTypesPicture;
		private PictureBox proxyPicture;
		private CheckBox autoRunCheck;
		private ComboBox autoRunActionCombo;
		private Label completionLabel;
		private ComboBox shutdownActionCombo;
		/// <summary>
		/// Holds most of the dialog's controls, the cloned context used by Cancel, and the advanced
		/// panel in Config. Every Load, Save and handler method reads or writes through it.
		/// </summary>
		private ProxyWrapper.OptionsForm controls = new ProxyWrapper.OptionsForm();
		public OptionsForm(IWebSpiderView spiderView)
		{
			this.view = spiderView;
			// Must run before any control is touched below, because it creates every control,
			// including those stored on `controls`.
			this.InitializeComponent();
			// Snapshot taken before any Save method can modify the live context; OnCancelClick
			// hands this copy back to the view.
			this.controls.AppContext = (ApplicationContext)spiderView.AppContext().Clone();
			// Raises the limit above the TextBox default of 32767 characters, so a long favorite
			// list is not cut off when assigned to Lines.
			this.favoriteUrlsText.MaxLength = int.MaxValue;
			this.Text = spiderView.ProjectName() + BaseForm.LookupString(1330114981, null, 5);
			this.LoadOptions(spiderView);
			KeyFilter.AttachKeyFilter(this.autoSaveMinutesText);
			KeyFilter.AttachKeyFilter(this.controls.OutputPathTextBox);
			KeyFilter.AttachKeyFilter(this.controls.FilterTextBox);
			FlatStyleApplier.ApplyFlatStyleToCollection(this.Controls);
		}
		/// <summary>
		/// These three selectors let a caller open the dialog on a specific page; call them after
		/// construction, since the tabs exist only after InitializeComponent.
		/// </summary>
		public void ShowFileTypesTab()
		{
			this.controls.MainTabs.SelectedTab = this.fileTypesTab;
		}
		public void ShowMemoryTab()
		{
			this.controls.MainTabs.SelectedTab = this.controls.SettingsTab;
		}
		public void ShowProxyTab()
		{
			this.controls.MainTabs.SelectedTab = this.proxyTab;
		}
		/// <summary>
		/// Copies general flags into the controls. Several are bound to controls whose names differ
		/// from the option; for example EnableLoggingCheck carries autoExitProgramOnCompletion and
		/// EnableCachingCheck carries autoShutdownSystemOnCompletion. SaveGeneralOptions uses the
		/// same pairing in reverse.
		/// </summary>
		public void LoadGeneralOptions(IWebSpiderView spiderView)
		{
			GeneralOptions generalOptions = spiderView.AppContext().generalOptions;
			this.autoRunCheck.Checked = generalOptions.autoRunOpenedProject;
			this.controls.EnableLoggingCheck.Checked = generalOptions.autoExitProgramOnCompletion;
			this.controls.EnableCachingCheck.Checked = generalOptions.autoShutdownSystemOnCompletion;
			this.autoSaveCheck.Checked = generalOptions.autoSaveProject;
			this.autoSaveMinutesText.Text = generalOptions.autoSaveProjectMinutes.ToString();
			this.autoSaveMinutesText.Enabled = generalOptions.autoSaveProject;
			this.controls.EnableSortingCheck.Checked = generalOptions.recentProjectHistoryEnabled;
			this.controls.VerboseCheck.Checked = generalOptions.autoNotificationSettings.Enabled;
			// The enum value is used as an item index, so it must fall within this combo's five
			// items (the shutdown combo has six), or WinForms throws.
			this.autoRunActionCombo.SelectedIndex = (int)generalOptions.autoActionOptionOnProjectOpened;
			this.controls.EnableProxyCheck.Checked = generalOptions.autoSaveOnProjectCompletion;
			this.controls.UseCookiesCheck.Checked = generalOptions.autoForceProcessToExitOnShutdownComputer;
			this.shutdownActionCombo.SelectedIndex = (int)generalOptions.autoShutdownActionOptionOnProjectCompletion;
			// CheckedChanged fires only when the value changes, so a flag loaded as false would
			// leave dependent controls in their designer state; calling the handlers directly
			// syncs their Enabled state either way.
			this.OnAutoRunCheckedChanged(null, null);
			this.OnAutoShutdownCheckedChanged(null, null);
			this.OnNotificationCheckedChanged(null, null);
		}
		/// <summary>
		/// Appends one four-column row per entry: category, joined extensions, minimum size and
		/// maximum size. It does not clear the list first. A null or empty array adds nothing.
		/// SaveFileTypes reads the same column positions back.
		/// </summary>
		protected void LoadFileTypes(FileTypeSizeInfo[] fileTypes)
		{
			if (fileTypes == null || fileTypes.Length < 1)
			{
				return;
			}
			this.controls.ResultsList.BeginUpdate();
			foreach (FileTypeSizeInfo fileTypeSizeInfo in fileTypes)
			{
				ListView.ListViewItemCollection items = this.controls.ResultsList.Items;
				string[] array = new string[4];
				array[0] = fileTypeSizeInfo.category;
				array[1] = FileTypeSettingsPanel.JoinExtensions(fileTypeSizeInfo.extensions);
				array[2] = FileTypeSettingsPanel.FormatMinSize(fileTypeSizeInfo.sizeRange);
				array[3] = FileTypeSettingsPanel.FormatMaxSize(fileTypeSizeInfo.sizeRange);
				items.Add(new ListViewItem(array));
			}
			this.controls.ResultsList.EndUpdate();
		}
		public void LoadFavoritesOptions(IWebSpiderView spiderView)
		{
			MyFavoritesOptions myFavoritesOptions = spiderView.AppContext().myFavoritesOptions;
			if (myFavoritesOptions.myFavoriteURLs != null)
			{
				this.favoriteUrlsText.Lines = myFavoritesOptions.myFavoriteURLs;
			}
			this.LoadFileTypes(myFavoritesOptions.myFavoriteFileTypes);
		}
		public void LoadProxyOptions(IWebSpiderView spiderView)
		{
			ProxyServerOptions proxyServerOptions = spiderView.AppContext().proxyServerOptions;
			this.proxyEnabledCheck.Checked = proxyServerOptions.proxyServerEnabled;
			// When the proxy is disabled the stored address, port and credentials are not shown at
			// all; the fields stay at their designer text and are only greyed out.
			if (proxyServerOptions.proxyServerEnabled)
			{
				this.controls.StartPathTextBox.Text = proxyServerOptions.address;
				this.controls.FilterTextBox.Text = proxyServerOptions.port.ToString();
				if (proxyServerOptions.authentication != null)
				{
					this.userNameText.Text = proxyServerOptions.authentication.GetName();
					this.passwordText.Text = proxyServerOptions.authentication.GetPassword();
				}
			}
			else
			{
				this.controls.StartPathTextBox.Enabled = false;
				this.controls.FilterTextBox.Enabled = false;
				this.userNameText.Enabled = false;
				this.passwordText.Enabled = false;
			}
		}
		public void LoadMemoryOptions(IWebSpiderView spiderView)
		{
			MemoryOptions memoryOptions = spiderView.AppContext().memoryOptions;
			// Stored in bytes, shown in whole mebibytes; integer division truncates, e.g.
			// 5,000,000 bytes shows as 4, and saving that returns 4,194,304.
			this.controls.OutputPathTextBox.Text = (memoryOptions.freeDiskSpaceLimitBytes / 1048576uL).ToString();
		}
		public void LoadOptions(IWebSpiderView spiderView)
		{
			this.LoadGeneralOptions(spiderView);
			this.LoadFavoritesOptions(spiderView);
			this.LoadProxyOptions(spiderView);
			this.LoadMemoryOptions(spiderView);
			// The advanced panel is created here rather than in InitializeComponent and placed at
			// y 46, below the info icon and label at the top of the tab.
			this.controls.Config = new SettingsPanel3(spiderView, spiderView.AppContext());
			this.controls.Config.Location = new Point(10, 46);
			this.advancedTab.Controls.Add(this.controls.Config);
		}
		/// <summary>
		/// Writes every control back into the live general options. A bad minutes value only makes
		/// the result false and moves focus to the field; the other flags are still written.
		/// </summary>
		public bool SaveGeneralOptions(IWebSpiderView spiderView)
		{
			bool result = true;
			GeneralOptions generalOptions = spiderView.AppContext().generalOptions;
			generalOptions.autoRunOpenedProject = this.autoRunCheck.Checked;
			generalOptions.autoExitProgramOnCompletion = this.controls.EnableLoggingCheck.Checked;
			generalOptions.autoShutdownSystemOnCompletion = this.controls.EnableCachingCheck.Checked;
			generalOptions.autoSaveProject = this.autoSaveCheck.Checked;
			if (this.autoSaveCheck.Checked)
			{
				try
				{
					generalOptions.autoSaveProjectMinutes = Convert.ToUInt32(this.autoSaveMinutesText.Text);
					// A zero is routed into the same catch as unparsable text, so both show one
					// message.
					if (generalOptions.autoSaveProjectMinutes == 0u)
					{
						throw new Exception(RegistryAccess.DecodeString(605062567, 3, null));
					}
				}
				catch
				{
					result = false;
					this.controls.MainTabs.SelectedTab = this.generalTab;
					this.ActiveControl = this.autoSaveMinutesText;
					MessageBox.Show(this, this.MessageCaption, this.Text, MessageBoxButtons.OK);
					this.autoSaveMinutesText.SelectAll();
				}
			}
			generalOptions.autoActionOptionOnProjectOpened = (GeneralOptions.AutoActionOption)(byte)this.autoRunActionCombo.SelectedIndex;
			generalOptions.autoSaveOnProjectCompletion = this.controls.EnableProxyCheck.Checked;
			generalOptions.autoShutdownActionOptionOnProjectCompletion = (GeneralOptions.ShutdownActionOption)(byte)this.shutdownActionCombo.SelectedIndex;
			generalOptions.autoForceProcessToExitOnShutdownComputer = this.controls.UseCookiesCheck.Checked;
			generalOptions.recentProjectHistoryEnabled = this.controls.EnableSortingCheck.Checked;
			generalOptions.autoNotificationSettings.Enabled = this.controls.VerboseCheck.Checked;
			// Also updates the recent-projects item on the active session, so the history setting
			// applies without reopening the project.
			spiderView.ActiveSession().recentProjectsItem.Enabled = this.controls.EnableSortingCheck.Checked;
			return result;
		}
		/// <summary>
		/// With an empty list the method returns early and myFavoriteFileTypes keeps its previous
		/// array. Otherwise each row is rebuilt from its text columns, so the row format must match
		/// LoadFileTypes.
		/// </summary>
		protected void SaveFileTypes(MyFavoritesOptions mfo)
		{
			if (this.controls.ResultsList.Items.Count < 1)
			{
				return;
			}
			FileTypeSizeInfo[] array = new FileTypeSizeInfo[this.controls.ResultsList.Items.Count];
			for (int i = 0; i < this.controls.ResultsList.Items.Count; i++)
			{
				ListViewItem listViewItem = this.controls.ResultsList.Items[i];
				array[i] = new FileTypeSizeInfo(listViewItem.Text, FileTypeSettingsPanel.SplitExtensions(listViewItem.SubItems[1].Text), SizeRangeForm.ParseSizeRange(listViewItem.SubItems[2].Text, listViewItem.SubItems[3].Text));
			}
			mfo.myFavoriteFileTypes = array;
		}
		public bool SaveFavoritesOptions(IWebSpiderView spiderView)
		{
			MyFavoritesOptions myFavoritesOptions = spiderView.AppContext().myFavoritesOptions;
			// The trimmed text is written back to the box, so Lines below reflects the trimmed
			// content.
			this.favoriteUrlsText.Text = this.favoriteUrlsText.Text.Trim();
			if (this.favoriteUrlsText.Text.Equals(PreferencesPanel3.LookupString(1421701377, 0, 6L)))
			{
				myFavoritesOptions.myFavoriteURLs = null;
			}
			else
			{
				myFavoritesOptions.myFavoriteURLs = this.favoriteUrlsText.Lines;
			}
			this.SaveFileTypes(myFavoritesOptions);
			return true;
		}
		/// <summary>
		/// Proxy fields are validated only when the proxy is enabled. If both address and port
		/// fail, the message and focus reflect the port because it is checked last. A rejected
		/// address leaves the stored one unchanged.
		/// </summary>
		public bool SaveProxyOptions(IWebSpiderView spiderView)
		{
			bool result = true;
			string text = null;
			ProxyServerOptions proxyServerOptions = spiderView.AppContext().proxyServerOptions;
			proxyServerOptions.proxyServerEnabled = this.proxyEnabledCheck.Checked;
			if (this.proxyEnabledCheck.Checked)
			{
				if (this.controls.StartPathTextBox.Text.Trim().Equals(PreferencesPanel3.LookupString(1421701377, 0, 5L)))
				{
					result = false;
					text = this.RequiredFieldMessage;
					this.ActiveControl = this.controls.StartPathTextBox;
				}
				else
				{
					proxyServerOptions.address = this.controls.StartPathTextBox.Text.Trim();
				}
				if (!this.controls.FilterTextBox.Text.Trim().Equals(PreferencesPanel3.LookupString(1421701381, 4, 13L)))
				{
					try
					{
						proxyServerOptions.port = Convert.ToInt32(this.controls.FilterTextBox.Text);
					}
					catch
					{
						result = false;
						text = this.PortErrorMessage;
						this.ActiveControl = this.controls.FilterTextBox;
					}
				}
				// Credentials are replaced only when the user-name text differs from the looked-up
				// value; otherwise the existing authentication object stays.
				if (!this.userNameText.Text.Trim().Equals(PreferencesPanel3.LookupString(1421701385, 8, 13L)))
				{
					proxyServerOptions.authentication = new Authentication(this.userNameText.Text, this.passwordText.Text, null);
				}
			}
			if (!result)
			{
				this.controls.MainTabs.SelectedTab = this.proxyTab;
				MessageBox.Show(this, text, this.Text, MessageBoxButtons.OK);
				if (this.ActiveControl is TextBox)
				{
					((TextBox)this.ActiveControl).SelectAll();
				}
			}
			return result;
		}
		public bool SaveMemoryOptions(IWebSpiderView spiderView)
		{
			bool result = true;
			string text = null;
			MemoryOptions memoryOptions = spiderView.AppContext().memoryOptions;
			try
			{
				// Converts mebibytes back to bytes; non-numeric or negative text throws and is
				// reported below.
				memoryOptions.freeDiskSpaceLimitBytes = Convert.ToUInt64(this.controls.OutputPathTextBox.Text) * 1048576uL;
			}
			catch
			{
				result = false;
				text = this.FreeSpaceErrorMessage;
				this.ActiveControl = this.controls.OutputPathTextBox;
			}
			if (!result)
			{
				this.controls.MainTabs.SelectedTab = this.controls.SettingsTab;
				MessageBox.Show(this, text, this.Text, MessageBoxButtons.OK);
			}
			return result;
		}
		/// <summary>
		/// The &amp;&amp; chain short-circuits: after the first failing section, later sections are
		/// not written and only one message appears. Success also requires the advanced panel's
		/// IsVisible to return true.
		/// </summary>
		public bool SaveAllOptions(IWebSpiderView spiderView)
		{
			return this.SaveGeneralOptions(spiderView) && this.SaveFavoritesOptions(spiderView) && this.SaveProxyOptions(spiderView) && this.SaveMemoryOptions(spiderView) && this.controls.Config.IsVisible();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.controls.Components != null)
			{
				this.controls.Components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the five tabs and their groups, sets layout and wires the event handlers. Layout
		/// is suspended while controls are added and resumed at the end. Enter triggers okButton
		/// via AcceptButton, and Escape triggers cancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(OptionsForm));
			this.controls.MainTabs = new TabControl();
			this.generalTab = new TabPage();
			this.controls.PrimaryGrid = new FlatGroupBox();
			this.controls.WarningIcon = new PictureBox();
			this.controls.BrowseButton = new Button();
			this.controls.EnableSortingCheck = new CheckBox();
			this.automationGroup = new FlatGroupBox();
			this.controls.UseCookiesCheck = new CheckBox();
			this.shutdownActionCombo = new ComboBox();
			this.controls.ProxyGrid = new FlatGroupBox();
			this.controls.EnableProxyCheck = new CheckBox();
			this.completionLabel = new Label();
			this.autoRunActionCombo = new ComboBox();
			this.controls.LogoPicture = new PictureBox();
			this.minutesLabel = new Label();
			this.autoSaveMinutesText = new TextBox();
			this.autoSaveCheck = new CheckBox();
			this.controls.EnableCachingCheck = new CheckBox();
			this.controls.EnableLoggingCheck = new CheckBox();
			this.autoRunCheck = new CheckBox();
			this.fileTypesTab = new TabPage();
			this.controls.SecondaryGrid = new FlatGroupBox();
			this.fileTypesPicture = new PictureBox();
			this.controls.CancelButton = new Button();
			this.removeFileTypeButton = new Button();
			this.editFileTypeButton = new Button();
			this.controls.SaveButton = new Button();
			this.controls.ResultsList = new ListView();
			this.controls.NameColumn = new ColumnHeader();
			this.controls.SizeColumn = new ColumnHeader();
			this.minSizeColumn = new ColumnHeader();
			this.controls.DateColumn = new ColumnHeader();
			this.controls.PathLabel = new Label();
			this.favoriteUrlsGroup = new FlatGroupBox();
			this.favoriteUrlsPicture = new PictureBox();
			this.favoriteUrlsText = new TextBox();
			this.favoriteUrlsLabel = new Label();
			this.proxyTab = new TabPage();
			this.controls.TertiaryGrid = new FlatGroupBox();
			this.proxyPicture = new PictureBox();
			this.passwordText = new TextBox();
			this.userNameText = new TextBox();
			this.controls.FilterTextBox = new TextBox();
			this.controls.StartPathTextBox = new TextBox();
			this.authenticationLabel = new Label();
			this.controls.HostLabel = new Label();
			this.userNameLabel = new Label();
			this.separatorLabel = new Label();
			this.controls.TimeoutLabel = new Label();
			this.addressLabel = new Label();
			this.proxyEnabledCheck = new CheckBox();
			this.controls.SettingsTab = new TabPage();
			this.diskSpaceGroup = new FlatGroupBox();
			this.controls.ErrorIcon = new PictureBox();
			this.controls.StatusLabel = new Label();
			this.controls.OutputPathTextBox = new TextBox();
			this.diskSpaceLabel = new Label();
			this.advancedTab = new TabPage();
			this.controls.InfoIcon = new PictureBox();
			this.controls.CountLabel = new Label();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.controls.VerboseCheck = new CheckBox();
			this.controls.ResetButton = new Button();
			this.controls.MainTabs.SuspendLayout();
			this.generalTab.SuspendLayout();
			this.controls.PrimaryGrid.SuspendLayout();
			this.automationGroup.SuspendLayout();
			this.fileTypesTab.SuspendLayout();
			this.controls.SecondaryGrid.SuspendLayout();
			this.favoriteUrlsGroup.SuspendLayout();
			this.proxyTab.SuspendLayout();
			this.controls.TertiaryGrid.SuspendLayout();
			this.controls.SettingsTab.SuspendLayout();
			this.diskSpaceGroup.SuspendLayout();
			this.advancedTab.SuspendLayout();
			this.SuspendLayout();
			this.controls.MainTabs.Controls.AddRange(new Control[]
			{
				this.generalTab,
				this.fileTypesTab,
				this.proxyTab,
				this.controls.SettingsTab,
				this.advancedTab
			});
			this.controls.MainTabs.Location = new Point(10, 10);
			this.controls.MainTabs.Name = BaseForm.LookupString(1330114996, null, 1);
			this.controls.MainTabs.SelectedIndex = 0;
			this.controls.MainTabs.Size = new Size(414, 450);
			this.controls.MainTabs.TabIndex = 0;
			this.generalTab.Controls.AddRange(new Control[]
			{
				this.controls.PrimaryGrid,
				this.automationGroup
			});
			this.generalTab.Location = new Point(4, 22);
			this.generalTab.Name = ResourceLookup.Resolve(309487917, 8, null);
			this.generalTab.Size = new Size(406, 424);
			this.generalTab.TabIndex = 0;
			this.generalTab.Text = RegistryAccess.DecodeString(605062616, 8, null);
			this.generalTab.ToolTipText = BaseForm.LookupString(1330114993, null, 0);
			this.controls.PrimaryGrid.Controls.AddRange(new Control[]
			{
				this.controls.WarningIcon,
				this.controls.BrowseButton,
				this.controls.EnableSortingCheck
			});
			this.controls.PrimaryGrid.FlatStyle = FlatStyle.System;
			this.controls.PrimaryGrid.Location = new Point(10, 284);
			this.controls.PrimaryGrid.Name = ConfigStore.StringResolver.Resolve(401907408, 5, typeof(IPausable), 2);
			this.controls.PrimaryGrid.Size = new Size(382, 62);
			this.controls.PrimaryGrid.TabIndex = 1;
			this.controls.PrimaryGrid.TabStop = false;
			this.controls.PrimaryGrid.Text = ConfigStore.StringResolver.Resolve(401907413, 1, typeof(ITimeoutProvider), 3);
			this.controls.WarningIcon.Image = (Bitmap)resources.GetObject(ParameterEncoder.Decode('Ù', 1284315760, typeof(FileTypeInfo), 8));
			this.controls.WarningIcon.Location = new Point(8, 20);
			this.controls.WarningIcon.Name = ParameterEncoder.Decode('³', 1284315759, typeof(ByteKeys.FieldCache), 2);
			this.controls.WarningIcon.Size = new Size(32, 32);
			this.controls.WarningIcon.TabIndex = 2;
			this.controls.WarningIcon.TabStop = false;
			this.controls.BrowseButton.FlatStyle = FlatStyle.System;
			this.controls.BrowseButton.Location = new Point(242, 20);
			this.controls.BrowseButton.Name = ParameterEncoder.Decode('N', 1284315754, typeof(PathUtilities), 2);
			this.controls.BrowseButton.Size = new Size(128, 23);
			this.controls.BrowseButton.TabIndex = 1;
			this.controls.BrowseButton.Text = BrowserControl.FeatureSettings.DecodeStringEntry('¯', 1, 334940347, 3);
			this.controls.BrowseButton.Click += new EventHandler(this.OnClearHistoryClick);
			this.controls.EnableSortingCheck.FlatStyle = FlatStyle.System;
			this.controls.EnableSortingCheck.Location = new Point(48, 20);
			this.controls.EnableSortingCheck.Name = BrowserControl.FeatureSettings.DecodeStringEntry('c', 23, 334940309, 5);
			this.controls.EnableSortingCheck.Size = new Size(192, 24);
			this.controls.EnableSortingCheck.TabIndex = 0;
			this.controls.EnableSortingCheck.Text = ParameterEncoder.Decode('ã', 1284315751, typeof(ParsingThreadManager), 3);
			this.automationGroup.Controls.AddRange(new Control[]
			{
				this.controls.ResetButton,
				this.controls.VerboseCheck,
				this.controls.UseCookiesCheck,
				this.shutdownActionCombo,
				this.controls.ProxyGrid,
				this.controls.EnableProxyCheck,
				this.completionLabel,
				this.autoRunActionCombo,
				this.controls.LogoPicture,
				this.minutesLabel,
				this.autoSaveMinutesText,
				this.autoSaveCheck,
				this.controls.EnableCachingCheck,
				this.controls.EnableLoggingCheck,
				this.autoRunCheck
			});
			this.automationGroup.FlatStyle = FlatStyle.System;
			this.automationGroup.Location = new Point(10, 10);
			this.automationGroup.Name = FlatStyleApplier.DecryptCachedString(null, typeof(InteropHelpers), 1198585283, 1);
			this.automationGroup.Size = new Size(382, 264);
			this.automationGroup.TabIndex = 0;
			this.automationGroup.TabStop = false;
			this.automationGroup.Text = SafeNativeHandle.DecodeString(994725044, null, 2);
			this.controls.UseCookiesCheck.Location = new Point(68, 199);
			this.controls.UseCookiesCheck.Name = SafeNativeHandle.DecodeString(994725028, null, 1);
			this.controls.UseCookiesCheck.Size = new Size(300, 24);
			this.controls.UseCookiesCheck.TabIndex = 12;
			this.controls.UseCookiesCheck.Text = BaseForm.LookupString(1330114960, null, 2);
			this.shutdownActionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.shutdownActionCombo.Items.AddRange(new object[]
			{
				PreferencesPanel3.LookupString(1421701382, 2, 12L),
				RegistryAccess.DecodeString(605062625, 7, null),
				PreferencesPanel3.LookupString(1421701428, 7, 9L),
				RegistryAccess.DecodeString(605062632, 6, null),
				PreferencesPanel3.LookupString(1421701431, 8, 7L),
				RegistryAccess.DecodeString(605062639, 6, null)
			});
			this.shutdownActionCombo.Location = new Point(272, 175);
			this.shutdownActionCombo.Name = ResourceLookup.Resolve(309487906, 3, null);
			this.shutdownActionCombo.Size = new Size(97, 21);
			this.shutdownActionCombo.TabIndex = 11;
			this.controls.ProxyGrid.Location = new Point(48, 86);
			this.controls.ProxyGrid.Name = ParameterEncoder.Decode('F', 1284315648, typeof(ParsingPreferencesControl), 4);
			this.controls.ProxyGrid.Size = new Size(320, 3);
			this.controls.ProxyGrid.TabIndex = 6;
			this.controls.ProxyGrid.TabStop = false;
			this.controls.EnableProxyCheck.Location = new Point(48, 119);
			this.controls.EnableProxyCheck.Name = BrowserControl.FeatureSettings.DecodeStringEntry('¿', 23, 334940318, 2);
			this.controls.EnableProxyCheck.Size = new Size(320, 24);
			this.controls.EnableProxyCheck.TabIndex = 8;
			this.controls.EnableProxyCheck.Text = ParameterEncoder.Decode('\r', 1284315710, typeof(FileTypeInfo), 1);
			this.completionLabel.Location = new Point(48, 96);
			this.completionLabel.Name = BaseForm.LookupString(1330115054, null, 6);
			this.completionLabel.Size = new Size(312, 23);
			this.completionLabel.TabIndex = 7;
			this.completionLabel.Text = BrowserControl.FeatureSettings.DecodeStringEntry('/', 5, 334940318, 5);
			this.autoRunActionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.autoRunActionCombo.Items.AddRange(new object[]
			{
				ConfigStore.StringResolver.Resolve(401907362, 9, typeof(NativeItemData), 2),
				RegistryAccess.DecodeString(605062625, 8, null),
				ConfigStore.StringResolver.Resolve(401907362, 14, typeof(PatternMatches.FilteredEnumerator), 4),
				SettingsXml.DecodeString(1, '¸', 86944183, null),
				ConfigStore.StringResolver.Resolve(401907378, 9, typeof(CrawlSession2), 6)
			});
			this.autoRunActionCombo.Location = new Point(272, 22);
			this.autoRunActionCombo.Name = PreferencesPanel3.LookupString(1421701408, 4, 14L);
			this.autoRunActionCombo.Size = new Size(97, 21);
			this.autoRunActionCombo.TabIndex = 2;
			this.controls.LogoPicture.Image = (Bitmap)resources.GetObject(ConfigStore.StringResolver.Resolve(401907331, 10, typeof(HeaderInfo), 0));
			this.controls.LogoPicture.Location = new Point(8, 20);
			this.controls.LogoPicture.Name = ConfigStore.StringResolver.Resolve(401907357, 15, typeof(QueueEntry), 1);
			this.controls.LogoPicture.Size = new Size(24, 28);
			this.controls.LogoPicture.TabIndex = 7;
			this.controls.LogoPicture.TabStop = false;
			this.minutesLabel.Location = new Point(328, 48);
			this.minutesLabel.Name = PreferencesPanel3.LookupString(1421701420, 5, 1L);
			this.minutesLabel.Size = new Size(50, 24);
			this.minutesLabel.TabIndex = 5;
			this.minutesLabel.Text = ConfigStore.StringResolver.Resolve(401907346, 0, typeof(HardwareFingerprint.FieldMask), 1);
			this.minutesLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.autoSaveMinutesText.Location = new Point(272, 48);
			this.autoSaveMinutesText.Name = BaseForm.LookupString(1330115058, null, 1);
			this.autoSaveMinutesText.Size = new Size(48, 20);
			this.autoSaveMinutesText.TabIndex = 4;
			this.autoSaveMinutesText.Text = PreferencesPanel3.LookupString(1421701383, 6, 15L);
			this.autoSaveCheck.FlatStyle = FlatStyle.System;
			this.autoSaveCheck.Location = new Point(48, 48);
			this.autoSaveCheck.Name = ResourceLookup.Resolve(309487906, 8, null);
			this.autoSaveCheck.Size = new Size(184, 24);
			this.autoSaveCheck.TabIndex = 3;
			this.autoSaveCheck.Text = RegistryAccess.DecodeString(605062654, 1, null);
			this.autoSaveCheck.CheckedChanged += new EventHandler(this.OnAutoSaveCheckedChanged);
			this.controls.EnableCachingCheck.FlatStyle = FlatStyle.System;
			this.controls.EnableCachingCheck.Location = new Point(48, 175);
			this.controls.EnableCachingCheck.Name = SafeNativeHandle.DecodeString(994725027, null, 3);
			this.controls.EnableCachingCheck.Size = new Size(176, 24);
			this.controls.EnableCachingCheck.TabIndex = 10;
			this.controls.EnableCachingCheck.Text = BaseForm.LookupString(1330115066, null, 5);
			this.controls.EnableCachingCheck.CheckedChanged += new EventHandler(this.OnAutoShutdownCheckedChanged);
			this.controls.EnableLoggingCheck.FlatStyle = FlatStyle.System;
			this.controls.EnableLoggingCheck.Location = new Point(48, 147);
			this.controls.EnableLoggingCheck.Name = BaseForm.LookupString(1330115039, null, 1);
			this.controls.EnableLoggingCheck.Size = new Size(328, 24);
			this.controls.EnableLoggingCheck.TabIndex = 9;
			this.controls.EnableLoggingCheck.Text = SafeNativeHandle.DecodeString(994725033, null, 5);
			this.autoRunCheck.FlatStyle = FlatStyle.System;
			this.autoRunCheck.Location = new Point(48, 20);
			this.autoRunCheck.Name = ParameterEncoder.Decode('?', 1284315700, typeof(HexConverter), 4);
			this.autoRunCheck.Size = new Size(224, 24);
			this.autoRunCheck.TabIndex = 1;
			this.autoRunCheck.Text = FlatStyleApplier.DecryptCachedString(null, typeof(ProjectRunner), 1198585305, 7);
			this.autoRunCheck.CheckedChanged += new EventHandler(this.OnAutoRunCheckedChanged);
			this.fileTypesTab.Controls.AddRange(new Control[]
			{
				this.controls.SecondaryGrid,
				this.favoriteUrlsGroup
			});
			this.fileTypesTab.Location = new Point(4, 22);
			this.fileTypesTab.Name = BrowserControl.FeatureSettings.DecodeStringEntry('y', 8, 334940517, 5);
			this.fileTypesTab.Size = new Size(406, 424);
			this.fileTypesTab.TabIndex = 1;
			this.fileTypesTab.Text = ResourceLookup.Resolve(309487920, 6, null);
			this.fileTypesTab.ToolTipText = ConfigStore.StringResolver.Resolve(401907561, 1, typeof(SizeRangeForm), 4);
			this.controls.SecondaryGrid.Controls.AddRange(new Control[]
			{
				this.fileTypesPicture,
				this.controls.CancelButton,
				this.removeFileTypeButton,
				this.editFileTypeButton,
				this.controls.SaveButton,
				this.controls.ResultsList,
				this.controls.PathLabel
			});
			this.controls.SecondaryGrid.FlatStyle = FlatStyle.System;
			this.controls.SecondaryGrid.Location = new Point(10, 194);
			this.controls.SecondaryGrid.Name = SettingsXml.DecodeString(2, 'Ù', 86944195, null);
			this.controls.SecondaryGrid.Size = new Size(382, 222);
			this.controls.SecondaryGrid.TabIndex = 1;
			this.controls.SecondaryGrid.TabStop = false;
			this.controls.SecondaryGrid.Text = SettingsXml.DecodeString(1, '_', 86944196, null);
			this.fileTypesPicture.Image = (Bitmap)resources.GetObject(RegistryAccess.DecodeString(605062171, 5, null));
			this.fileTypesPicture.Location = new Point(8, 20);
			this.fileTypesPicture.Name = FlatStyleApplier.DecryptCachedString(null, typeof(ParseOptions), 1198585334, 4);
			this.fileTypesPicture.Size = new Size(32, 44);
			this.fileTypesPicture.TabIndex = 9;
			this.fileTypesPicture.TabStop = false;
			this.controls.CancelButton.FlatStyle = FlatStyle.System;
			this.controls.CancelButton.Location = new Point(296, 192);
			this.controls.CancelButton.Name = RegistryAccess.DecodeString(605062180, 1, null);
			this.controls.CancelButton.TabIndex = 8;
			this.controls.CancelButton.Text = RegistryAccess.DecodeString(605062186, 4, null);
			this.controls.CancelButton.Click += new EventHandler(this.OnResetFileTypesClick);
			this.removeFileTypeButton.FlatStyle = FlatStyle.System;
			this.removeFileTypeButton.Location = new Point(208, 192);
			this.removeFileTypeButton.Name = ConfigStore.StringResolver.Resolve(401907579, 7, typeof(IStorageItem), 1);
			this.removeFileTypeButton.TabIndex = 7;
			this.removeFileTypeButton.Text = RegistryAccess.DecodeString(605062194, 6, null);
			this.removeFileTypeButton.Click += new EventHandler(this.OnRemoveFileTypeClick);
			this.editFileTypeButton.FlatStyle = FlatStyle.System;
			this.editFileTypeButton.Location = new Point(128, 192);
			this.editFileTypeButton.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\'', 8, 334940527, 3);
			this.editFileTypeButton.TabIndex = 6;
			this.editFileTypeButton.Text = SafeNativeHandle.DecodeString(994725215, null, 2);
			this.editFileTypeButton.Click += new EventHandler(this.OnEditFileTypeClick);
			this.controls.SaveButton.FlatStyle = FlatStyle.System;
			this.controls.SaveButton.Location = new Point(48, 192);
			this.controls.SaveButton.Name = FlatStyleApplier.DecryptCachedString(null, typeof(SymmetricCipher.SymmetricCryptographyProviderEnum), 1198585224, 5);
			this.controls.SaveButton.TabIndex = 5;
			this.controls.SaveButton.Text = FlatStyleApplier.DecryptCachedString(null, typeof(ProjectSettingsForm.ConstructionMode), 1198585216, 8);
			this.controls.SaveButton.Click += new EventHandler(this.OnAddFileTypeClick);
			this.controls.ResultsList.Columns.AddRange(new ColumnHeader[]
			{
				this.controls.NameColumn,
				this.controls.SizeColumn,
				this.minSizeColumn,
				this.controls.DateColumn
			});
			this.controls.ResultsList.FullRowSelect = true;
			this.controls.ResultsList.GridLines = true;
			this.controls.ResultsList.HideSelection = false;
			this.controls.ResultsList.Location = new Point(48, 48);
			this.controls.ResultsList.MultiSelect = false;
			this.controls.ResultsList.Name = RegistryAccess.DecodeString(605062202, 7, null);
			this.controls.ResultsList.Size = new Size(326, 136);
			this.controls.ResultsList.TabIndex = 4;
			this.controls.ResultsList.View = View.Details;
			this.controls.NameColumn.Text = RegistryAccess.DecodeString(605062213, 3, null);
			this.controls.NameColumn.Width = 55;
			this.controls.SizeColumn.Text = RegistryAccess.DecodeString(605062219, 6, null);
			this.controls.SizeColumn.Width = 147;
			this.minSizeColumn.Text = SafeNativeHandle.DecodeString(994725188, null, 3);
			this.controls.DateColumn.Text = BaseForm.LookupString(1330115037, null, 7);
			this.controls.PathLabel.Location = new Point(48, 20);
			this.controls.PathLabel.Name = BaseForm.LookupString(1330114600, null, 6);
			this.controls.PathLabel.Size = new Size(328, 28);
			this.controls.PathLabel.TabIndex = 0;
			this.controls.PathLabel.Text = SafeNativeHandle.DecodeString(994725192, null, 3);
			this.favoriteUrlsGroup.Controls.AddRange(new Control[]
			{
				this.favoriteUrlsPicture,
				this.favoriteUrlsText,
				this.favoriteUrlsLabel
			});
			this.favoriteUrlsGroup.FlatStyle = FlatStyle.System;
			this.favoriteUrlsGroup.Location = new Point(10, 10);
			this.favoriteUrlsGroup.Name = PreferencesPanel3.LookupString(1421701417, 4, 5L);
			this.favoriteUrlsGroup.Size = new Size(382, 174);
			this.favoriteUrlsGroup.TabIndex = 0;
			this.favoriteUrlsGroup.TabStop = false;
			this.favoriteUrlsGroup.Text = ParameterEncoder.Decode('\u0093', 1284315688, typeof(ObjectHelpers), 3);
			this.favoriteUrlsPicture.Image = (Bitmap)resources.GetObject(SafeNativeHandle.DecodeString(994725342, null, 7));
			this.favoriteUrlsPicture.Location = new Point(8, 20);
			this.favoriteUrlsPicture.Name = ConfigStore.StringResolver.Resolve(401907577, 14, typeof(GroupData), 8);
			this.favoriteUrlsPicture.Size = new Size(32, 44);
			this.favoriteUrlsPicture.TabIndex = 2;
			this.favoriteUrlsPicture.TabStop = false;
			this.favoriteUrlsText.AcceptsReturn = true;
			this.favoriteUrlsText.Location = new Point(48, 48);
			this.favoriteUrlsText.Multiline = true;
			this.favoriteUrlsText.Name = PreferencesPanel3.LookupString(1421701333, 4, 8L);
			this.favoriteUrlsText.Size = new Size(328, 120);
			this.favoriteUrlsText.TabIndex = 1;
			this.favoriteUrlsText.Text = PreferencesPanel3.LookupString(1421701385, 8, 0L);
			this.favoriteUrlsText.WordWrap = false;
			this.favoriteUrlsLabel.Location = new Point(48, 20);
			this.favoriteUrlsLabel.Name = BaseForm.LookupString(1330114594, null, 8);
			this.favoriteUrlsLabel.Size = new Size(328, 28);
			this.favoriteUrlsLabel.TabIndex = 0;
			this.favoriteUrlsLabel.Text = BrowserControl.FeatureSettings.DecodeStringEntry('S', 24, 334940523, 0);
			this.proxyTab.Controls.AddRange(new Control[]
			{
				this.controls.TertiaryGrid
			});
			this.proxyTab.Location = new Point(4, 22);
			this.proxyTab.Name = RegistryAccess.DecodeString(605062465, 8, null);
			this.proxyTab.Size = new Size(406, 424);
			this.proxyTab.TabIndex = 2;
			this.proxyTab.Text = ResourceLookup.Resolve(309487929, 0, null);
			this.proxyTab.ToolTipText = ConfigStore.StringResolver.Resolve(401907572, 6, typeof(DialogHost2.ResourceScope.ResourceType), 0);
			this.controls.TertiaryGrid.Controls.AddRange(new Control[]
			{
				this.proxyPicture,
				this.passwordText,
				this.userNameText,
				this.controls.FilterTextBox,
				this.controls.StartPathTextBox,
				this.authenticationLabel,
				this.controls.HostLabel,
				this.userNameLabel,
				this.separatorLabel,
				this.controls.TimeoutLabel,
				this.addressLabel,
				this.proxyEnabledCheck
			});
			this.controls.TertiaryGrid.FlatStyle = FlatStyle.System;
			this.controls.TertiaryGrid.Location = new Point(10, 10);
			this.controls.TertiaryGrid.Name = ConfigStore.StringResolver.Resolve(401907548, 2, typeof(ElementCollection.FilteredElementEnumerator), 0);
			this.controls.TertiaryGrid.Size = new Size(382, 190);
			this.controls.TertiaryGrid.TabIndex = 0;
			this.controls.TertiaryGrid.TabStop = false;
			this.controls.TertiaryGrid.Text = ConfigStore.StringResolver.Resolve(401907538, 10, typeof(BaseForm), 1);
			this.proxyPicture.Image = (Bitmap)resources.GetObject(PreferencesPanel3.LookupString(1421701360, 4, 7L));
			this.proxyPicture.Location = new Point(8, 20);
			this.proxyPicture.Name = ResourceLookup.Resolve(309487808, 8, null);
			this.proxyPicture.Size = new Size(32, 32);
			this.proxyPicture.TabIndex = 11;
			this.proxyPicture.TabStop = false;
			this.passwordText.Location = new Point(224, 152);
			this.passwordText.Name = FlatStyleApplier.DecryptCachedString(null, typeof(JobTicket), 1198585245, 7);
			this.passwordText.PasswordChar = '*';
			this.passwordText.Size = new Size(136, 20);
			this.passwordText.TabIndex = 10;
			this.passwordText.Text = PreferencesPanel3.LookupString(1421701379, 2, 11L);
			this.userNameText.Location = new Point(48, 152);
			this.userNameText.Name = ConfigStore.StringResolver.Resolve(401907489, 13, typeof(JobQueueState), 1);
			this.userNameText.Size = new Size(136, 20);
			this.userNameText.TabIndex = 9;
			this.userNameText.Text = PreferencesPanel3.LookupString(1421701381, 4, 14L);
			this.controls.FilterTextBox.Location = new Point(304, 72);
			this.controls.FilterTextBox.Name = BaseForm.LookupString(1330114575, null, 4);
			this.controls.FilterTextBox.Size = new Size(48, 20);
			this.controls.FilterTextBox.TabIndex = 8;
			this.controls.FilterTextBox.Text = SafeNativeHandle.DecodeString(994725292, null, 2);
			this.controls.StartPathTextBox.Location = new Point(48, 72);
			this.controls.StartPathTextBox.Name = SafeNativeHandle.DecodeString(994725457, null, 4);
			this.controls.StartPathTextBox.Size = new Size(232, 20);
			this.controls.StartPathTextBox.TabIndex = 7;
			this.controls.StartPathTextBox.Text = PreferencesPanel3.LookupString(1421701383, 6, 0L);
			this.authenticationLabel.Location = new Point(48, 112);
			this.authenticationLabel.Name = SettingsXml.DecodeString(3, 'ï', 86944239, null);
			this.authenticationLabel.Size = new Size(144, 16);
			this.authenticationLabel.TabIndex = 6;
			this.authenticationLabel.Text = SafeNativeHandle.DecodeString(994725462, null, 6);
			this.controls.HostLabel.Location = new Point(224, 136);
			this.controls.HostLabel.Name = SafeNativeHandle.DecodeString(994725488, null, 7);
			this.controls.HostLabel.Size = new Size(56, 16);
			this.controls.HostLabel.TabIndex = 5;
			this.controls.HostLabel.Text = BaseForm.LookupString(1330114582, null, 0);
			this.userNameLabel.Location = new Point(48, 136);
			this.userNameLabel.Name = SettingsXml.DecodeString(8, '\u0087', 86944235, null);
			this.userNameLabel.Size = new Size(64, 16);
			this.userNameLabel.TabIndex = 4;
			this.userNameLabel.Text = SafeNativeHandle.DecodeString(994725492, null, 6);
			this.separatorLabel.Location = new Point(288, 72);
			this.separatorLabel.Name = ConfigStore.StringResolver.Resolve(401907490, 15, typeof(SymmetricCipher.SymmetricCryptographyProviderEnum), 5);
			this.separatorLabel.Size = new Size(8, 23);
			this.separatorLabel.TabIndex = 3;
			this.separatorLabel.Text = BaseForm.LookupString(1330114584, null, 3);
			this.controls.TimeoutLabel.Location = new Point(304, 56);
			this.controls.TimeoutLabel.Name = BaseForm.LookupString(1330114662, null, 1);
			this.controls.TimeoutLabel.Size = new Size(32, 16);
			this.controls.TimeoutLabel.TabIndex = 2;
			this.controls.TimeoutLabel.Text = SafeNativeHandle.DecodeString(994725477, null, 3);
			this.addressLabel.Location = new Point(48, 56);
			this.addressLabel.Name = ConfigStore.StringResolver.Resolve(401907516, 2, typeof(OptionMapper.OptionKey), 6);
			this.addressLabel.Size = new Size(48, 16);
			this.addressLabel.TabIndex = 1;
			this.addressLabel.Text = BaseForm.LookupString(1330114657, null, 3);
			this.proxyEnabledCheck.FlatStyle = FlatStyle.System;
			this.proxyEnabledCheck.Location = new Point(48, 20);
			this.proxyEnabledCheck.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u0096', 24, 334940653, 2);
			this.proxyEnabledCheck.Size = new Size(240, 24);
			this.proxyEnabledCheck.TabIndex = 0;
			this.proxyEnabledCheck.Text = ResourceLookup.Resolve(309487828, 1, null);
			this.proxyEnabledCheck.CheckedChanged += new EventHandler(this.OnProxyEnabledCheckedChanged);
			this.controls.SettingsTab.Controls.AddRange(new Control[]
			{
				this.diskSpaceGroup
			});
			this.controls.SettingsTab.Location = new Point(4, 22);
			this.controls.SettingsTab.Name = SafeNativeHandle.DecodeString(994725480, null, 7);
			this.controls.SettingsTab.Size = new Size(406, 424);
			this.controls.SettingsTab.TabIndex = 3;
			this.controls.SettingsTab.Text = BaseForm.LookupString(1330114666, null, 2);
			this.controls.SettingsTab.ToolTipText = SafeNativeHandle.DecodeString(994725484, null, 7);
			this.diskSpaceGroup.Controls.AddRange(new Control[]
			{
				this.controls.ErrorIcon,
				this.controls.StatusLabel,
				this.controls.OutputPathTextBox,
				this.diskSpaceLabel
			});
			this.diskSpaceGroup.FlatStyle = FlatStyle.System;
			this.diskSpaceGroup.Location = new Point(10, 10);
			this.diskSpaceGroup.Name = ConfigStore.StringResolver.Resolve(401907509, 14, typeof(PackedRecord), 4);
			this.diskSpaceGroup.Size = new Size(382, 70);
			this.diskSpaceGroup.TabIndex = 0;
			this.diskSpaceGroup.TabStop = false;
			this.diskSpaceGroup.Text = FlatStyleApplier.DecryptCachedString(null, typeof(ParameterEncoder), 1198585236, 1);
			this.controls.ErrorIcon.Image = (Bitmap)resources.GetObject(SettingsXml.DecodeString(1, '®', 86944231, null));
			this.controls.ErrorIcon.Location = new Point(8, 20);
			this.controls.ErrorIcon.Name = SettingsXml.DecodeString(2, '\u001F', 86944241, null);
			this.controls.ErrorIcon.Size = new Size(32, 20);
			this.controls.ErrorIcon.TabIndex = 3;
			this.controls.ErrorIcon.TabStop = false;
			this.controls.StatusLabel.Location = new Point(288, 33);
			this.controls.StatusLabel.Name = ConfigStore.StringResolver.Resolve(401907507, 3, typeof(ObjectHelpers), 7);
			this.controls.StatusLabel.Size = new Size(88, 16);
			this.controls.StatusLabel.TabIndex = 2;
			this.controls.StatusLabel.Text = SettingsXml.DecodeString(5, 'p', 86944243, null);
			this.controls.OutputPathTextBox.Location = new Point(248, 32);
			this.controls.OutputPathTextBox.Name = SettingsXml.DecodeString(4, 'j', 86944029, null);
			this.controls.OutputPathTextBox.Size = new Size(40, 20);
			this.controls.OutputPathTextBox.TabIndex = 1;
			this.controls.OutputPathTextBox.Text = PreferencesPanel3.LookupString(1421701377, 0, 1L);
			this.diskSpaceLabel.Location = new Point(48, 20);
			this.diskSpaceLabel.Name = RegistryAccess.DecodeString(605062235, 2, null);
			this.diskSpaceLabel.Size = new Size(200, 28);
			this.diskSpaceLabel.TabIndex = 0;
			this.diskSpaceLabel.Text = SettingsXml.DecodeString(3, 'Þ', 86944031, null);
			this.advancedTab.Controls.AddRange(new Control[]
			{
				this.controls.InfoIcon,
				this.controls.CountLabel
			});
			this.advancedTab.Location = new Point(4, 22);
			this.advancedTab.Name = ConfigStore.StringResolver.Resolve(401907319, 8, typeof(MyFavoritesOptions), 5);
			this.advancedTab.Size = new Size(406, 424);
			this.advancedTab.TabIndex = 4;
			this.advancedTab.Text = BaseForm.LookupString(1330114680, null, 7);
			this.advancedTab.ToolTipText = FlatStyleApplier.DecryptCachedString(null, typeof(LoginForm), 1198585269, 8);
			this.controls.InfoIcon.Image = (Bitmap)resources.GetObject(SettingsXml.DecodeString(2, ' ', 86944085, null));
			this.controls.InfoIcon.Location = new Point(8, 10);
			this.controls.InfoIcon.Name = SettingsXml.DecodeString(2, '?', 86944098, null);
			this.controls.InfoIcon.Size = new Size(32, 32);
			this.controls.InfoIcon.TabIndex = 1;
			this.controls.InfoIcon.TabStop = false;
			this.controls.CountLabel.Location = new Point(48, 10);
			this.controls.CountLabel.Name = ConfigStore.StringResolver.Resolve(401907466, 8, typeof(ApplicationContext.SavedWindowState), 1);
			this.controls.CountLabel.Size = new Size(344, 28);
			this.controls.CountLabel.TabIndex = 0;
			this.controls.CountLabel.Text = SettingsXml.DecodeString(4, '\u0016', 86944099, null);
			this.okButton.FlatStyle = FlatStyle.System;
			this.okButton.Location = new Point(265, 468);
			this.okButton.Name = SafeNativeHandle.DecodeString(994725383, null, 0);
			this.okButton.TabIndex = 1;
			this.okButton.Text = ConfigStore.StringResolver.Resolve(401907466, 0, typeof(LinkTagDialog), 4);
			this.okButton.Click += new EventHandler(this.OnOkClick);
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.FlatStyle = FlatStyle.System;
			this.cancelButton.Location = new Point(350, 468);
			this.cancelButton.Name = SettingsXml.DecodeString(5, '\u0008', 86943942, null);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = PreferencesPanel3.LookupString(1421701347, 0, 8L);
			this.cancelButton.Click += new EventHandler(this.OnCancelClick);
			this.controls.VerboseCheck.Location = new Point(48, 227);
			this.controls.VerboseCheck.Name = SafeNativeHandle.DecodeString(994725383, null, 4);
			this.controls.VerboseCheck.Size = new Size(208, 24);
			this.controls.VerboseCheck.TabIndex = 13;
			this.controls.VerboseCheck.Text = BaseForm.LookupString(1330114653, null, 2);
			this.controls.VerboseCheck.CheckedChanged += new EventHandler(this.OnNotificationCheckedChanged);
			this.controls.ResetButton.Location = new Point(272, 227);
			this.controls.ResetButton.Name = SafeNativeHandle.DecodeString(994725382, null, 8);
			this.controls.ResetButton.Size = new Size(97, 23);
			this.controls.ResetButton.TabIndex = 14;
			this.controls.ResetButton.Text = BaseForm.LookupString(1330114731, null, 8);
			this.controls.ResetButton.Click += new EventHandler(this.OnNotificationSettingsClick);
			base.AcceptButton = this.okButton;
			base.AutoScaleBaseSize = new Size(5, 13);
			base.CancelButton = this.cancelButton;
			base.ClientSize = new Size(434, 499);
			this.Controls.AddRange(new Control[]
			{
				this.cancelButton,
				this.okButton,
				this.controls.MainTabs
			});
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.Name = BaseForm.LookupString(1330114735, null, 7);
			this.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.controls.MainTabs.ResumeLayout(false);
			this.generalTab.ResumeLayout(false);
			this.controls.PrimaryGrid.ResumeLayout(false);
			this.automationGroup.ResumeLayout(false);
			this.fileTypesTab.ResumeLayout(false);
			this.controls.SecondaryGrid.ResumeLayout(false);
			this.favoriteUrlsGroup.ResumeLayout(false);
			this.proxyTab.ResumeLayout(false);
			this.controls.TertiaryGrid.ResumeLayout(false);
			this.controls.SettingsTab.ResumeLayout(false);
			this.diskSpaceGroup.ResumeLayout(false);
			this.advancedTab.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private void OnAutoSaveCheckedChanged(object sender, EventArgs e)
		{
			this.autoSaveMinutesText.Enabled = this.autoSaveCheck.Checked;
		}
		/// <summary>
		/// Trims the recent-project list on the live context at once rather than waiting for OK.
		/// </summary>
		private void OnClearHistoryClick(object sender, EventArgs e)
		{
			this.view.AppContext().TrimRecentProjects();
		}
		private void OnProxyEnabledCheckedChanged(object sender, EventArgs e)
		{
			bool enabled = this.proxyEnabledCheck.Checked;
			this.controls.StartPathTextBox.Enabled = enabled;
			this.controls.FilterTextBox.Enabled = enabled;
			this.userNameText.Enabled = enabled;
			this.passwordText.Enabled = enabled;
		}
		/// <summary>
		/// Setting DialogResult to None keeps the modal dialog open so the user can correct the
		/// field that a Save method focused. Note that sections saved before the failure are
		/// already written.
		/// </summary>
		private void OnOkClick(object sender, EventArgs e)
		{
			if (this.SaveAllOptions(this.view))
			{
				((IProjectProcessor)this.view).Process(this.view.GetContext(), this.view.GetProject(), this.view.GetScheduler());
				this.DialogResult = DialogResult.OK;
				return;
			}
			this.DialogResult = DialogResult.None;
		}
		private void OnCancelClick(object sender, EventArgs e)
		{
			// Returns the snapshot taken in the constructor, discarding changes the Save methods
			// may have written during a failed OK.
			this.view.RestoreContext(this.controls.AppContext);
			this.DialogResult = DialogResult.Cancel;
		}
		private void OnAddFileTypeClick(object sender, EventArgs e)
		{
			FileTypeSettingsPanel.ShowEntryEditor(this.controls.ResultsList, false, null, null, null, null);
		}
		private void OnEditFileTypeClick(object sender, EventArgs e)
		{
			// MultiSelect is false, so at most one row is selected; with none selected nothing
			// happens.
			if (this.controls.ResultsList.SelectedIndices.Count < 1)
			{
				return;
			}
			ListViewItem listViewItem = this.controls.ResultsList.SelectedItems[0];
			FileTypeSettingsPanel.ShowEntryEditor(this.controls.ResultsList, true, listViewItem.Text, listViewItem.SubItems[1].Text, listViewItem.SubItems[2].Text, listViewItem.SubItems[3].Text);
		}
		private void OnRemoveFileTypeClick(object sender, EventArgs e)
		{
			foreach (ListViewItem value in this.controls.ResultsList.SelectedItems)
			{
				this.controls.ResultsList.Items.Remove(value);
			}
		}
		private void OnResetFileTypesClick(object sender, EventArgs e)
		{
			// Cleared first because LoadFileTypes appends rather than replacing rows.
			this.controls.ResultsList.Items.Clear();
			this.LoadFileTypes(MyFavoritesOptions.BuildFileTypeSizes());
		}
		private void OnAutoRunCheckedChanged(object sender, EventArgs e)
		{
			this.autoRunActionCombo.Enabled = this.autoRunCheck.Checked;
		}
		/// <summary>
		/// EnableCachingCheck gates both the shutdown action combo and UseCookiesCheck.
		/// </summary>
		private void OnAutoShutdownCheckedChanged(object sender, EventArgs e)
		{
			this.shutdownActionCombo.Enabled = this.controls.EnableCachingCheck.Checked;
			this.controls.UseCookiesCheck.Enabled = this.controls.EnableCachingCheck.Checked;
		}
		private void OnNotificationSettingsClick(object sender, EventArgs e)
		{
			new NotificationSettingsForm(this.view).ShowDialog(this);
		}
		private void OnNotificationCheckedChanged(object sender, EventArgs e)
		{
			this.controls.ResetButton.Enabled = this.controls.VerboseCheck.Checked;
		}
		/// <summary>
		/// Runs once, before the first instance or static member of this type is used.
		/// </summary>
		static OptionsForm()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}
		internal static int GetWidthOf(ref Size size, char seed, char key)
		{
			return size.Width;
		}
		/// <summary>
		/// Sets Dock on any Control-derived value.
		/// </summary>
		internal static void DockControl<T0>(T0 control, DockStyle dock, short seed, short key) where T0 : Control
		{
			control.Dock = dock;
		}
		/// <summary>
		/// Casts the argument to Thread and sets IsBackground. A background thread does not keep
		/// the process alive on exit.
		/// </summary>
		internal static void w<T0>(T0 thread, bool value, int seed, char key) where T0 : class
		{
			((System.Threading.Thread)(object)thread).IsBackground = value;
		}
	}
}
