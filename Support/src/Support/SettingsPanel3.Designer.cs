namespace Support
{
	public partial class SettingsPanel3 : System.Windows.Forms.UserControl, IWindowHost
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsPanel3));
			this.ControlRefs.MainTabs = new System.Windows.Forms.TabControl();
			this.SaveTabPage = new System.Windows.Forms.TabPage();
			this.delaySelector = new FlatGroupBox();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.TempDirBrowseButton = new System.Windows.Forms.Button();
			this.ControlRefs.ThirdTabFourthBox = new System.Windows.Forms.TextBox();
			this.CustomTempDirRadio = new System.Windows.Forms.RadioButton();
			this.UseTempDirRadio = new System.Windows.Forms.RadioButton();
			this.ControlRefs.ThirdTabPicker = new FlatGroupBox();
			this.previewPictureBox = new System.Windows.Forms.PictureBox();
			this.ControlRefs.ThirdTabRadio = new System.Windows.Forms.RadioButton();
			this.ControlRefs.RadioOptionFive = new System.Windows.Forms.RadioButton();
			this.ControlRefs.RadioOptionFour = new System.Windows.Forms.RadioButton();
			this.urlSourceSelector = new FlatGroupBox();
			this.ControlRefs.ThirdTabImageTwo = new System.Windows.Forms.PictureBox();
			this.ControlRefs.RadioOptionThree = new System.Windows.Forms.RadioButton();
			this.ConnectionModeRadio = new System.Windows.Forms.RadioButton();
			this.ControlRefs.RadioOptionTwo = new System.Windows.Forms.RadioButton();
			this.ControlRefs.RadioOptionOne = new System.Windows.Forms.RadioButton();
			this.Strings = new FlatGroupBox();
			this.ControlRefs.ThirdTabImageOne = new System.Windows.Forms.PictureBox();
			this.ControlRefs.ApplyButton = new System.Windows.Forms.Button();
			this.SaveDirectoryBox = new System.Windows.Forms.TextBox();
			this.ControlRefs.GeneralTab = new System.Windows.Forms.TabPage();
			this.ControlRefs.FourthTabFourthPicker = new FlatGroupBox();
			this.ParsingMethodBox = new System.Windows.Forms.TextBox();
			this.saveFolderLabel = new System.Windows.Forms.Label();
			this.ControlRefs.FourthTabSecondImage = new System.Windows.Forms.PictureBox();
			this.ControlRefs.SecondaryPicker = new FlatGroupBox();
			this.ControlRefs.ThirdTabButton = new System.Windows.Forms.Button();
			this.warningPictureBox = new System.Windows.Forms.PictureBox();
			this.ControlRefs.ThirdTabThirdBox = new System.Windows.Forms.TextBox();
			this.delayLabel = new System.Windows.Forms.Label();
			this.CancelButton = new System.Windows.Forms.Button();
			this.SaveLabel = new System.Windows.Forms.Label();
			this.ControlRefs.PrimaryPicker = new FlatGroupBox();
			this.ControlRefs.ThirdTabImageThree = new System.Windows.Forms.PictureBox();
			this.ControlRefs.FirstNameBox = new System.Windows.Forms.TextBox();
			this.ControlRefs.FirstNameLabel = new System.Windows.Forms.Label();
			this.ControlRefs.SecondNameBox = new System.Windows.Forms.TextBox();
			this.ControlRefs.SecondNameLabel = new System.Windows.Forms.Label();
			this.ControlRefs.ThirdNameBox = new System.Windows.Forms.TextBox();
			this.urlLabel = new System.Windows.Forms.Label();
			this.ControlRefs.ThirdNameLabel = new System.Windows.Forms.Label();
			this.startUrlSelector = new FlatGroupBox();
			this.ControlRefs.FourthTabButtonFour = new System.Windows.Forms.Button();
			this.saveFolderButton = new System.Windows.Forms.Button();
			this.statusPictureBox = new System.Windows.Forms.PictureBox();
			this.ControlRefs.SecondTab = new System.Windows.Forms.TabPage();
			this.limitSelector = new FlatGroupBox();
			this.ControlRefs.FourthTabBox = new System.Windows.Forms.TextBox();
			this.hintLabel = new System.Windows.Forms.Label();
			this.helpPictureBox = new System.Windows.Forms.PictureBox();
			this.depthSelector = new FlatGroupBox();
			this.ControlRefs.ThirdTabImageFour = new System.Windows.Forms.PictureBox();
			this.ControlRefs.SecondTabBox = new System.Windows.Forms.TextBox();
			this.depthLabel = new System.Windows.Forms.Label();
			this.RetriesBox = new System.Windows.Forms.TextBox();
			this.ControlRefs.SecondTabLabelOne = new System.Windows.Forms.Label();
			this.TimeoutBox = new System.Windows.Forms.TextBox();
			this.ControlRefs.SecondTabLabelTwo = new System.Windows.Forms.Label();
			this.ControlRefs.SecondTabLabelThree = new System.Windows.Forms.Label();
			this.proxyEnabledSelector = new FlatGroupBox();
			this.ControlRefs.ListTabImageOne = new System.Windows.Forms.PictureBox();
			this.proxyLabel = new System.Windows.Forms.Label();
			this.ConnectionCountSlider = new TransparentTrackBar();
			this.ControlRefs.SecondTabLabelFour = new System.Windows.Forms.Label();
			this.ControlRefs.SecondTabLabelFive = new System.Windows.Forms.Label();
			this.ControlRefs.ListTabPicker = new FlatGroupBox();
			this.PriorityCombo = new System.Windows.Forms.ComboBox();
			this.ControlRefs.ListTabImageTwo = new System.Windows.Forms.PictureBox();
			this.ControlRefs.SecondTabLabelSix = new System.Windows.Forms.Label();
			this.ControlRefs.FourthTab = new System.Windows.Forms.TabPage();
			this.ControlRefs.FourthTabPicker = new FlatGroupBox();
			this.ControlRefs.FourthTabImage = new System.Windows.Forms.PictureBox();
			this.ControlRefs.FourthTabThirdPicker = new FlatGroupBox();
			this.ControlRefs.FourthTabRadioThree = new System.Windows.Forms.RadioButton();
			this.ControlRefs.FourthTabRadioFour = new System.Windows.Forms.RadioButton();
			this.ConvertPageNamesRadio = new System.Windows.Forms.RadioButton();
			this.DoNotConvertNamesRadio = new System.Windows.Forms.RadioButton();
			this.statusLabel = new System.Windows.Forms.Label();
			this.ControlRefs.FourthTabSecondPicker = new FlatGroupBox();
			this.PageFileNameRadio = new System.Windows.Forms.RadioButton();
			this.ControlRefs.FourthTabRadioTwo = new System.Windows.Forms.RadioButton();
			this.ControlRefs.FourthTabRadioOne = new System.Windows.Forms.RadioButton();
			this.UnretrievedMessageRadio = new System.Windows.Forms.RadioButton();
			this.AppendFileExtCheck = new System.Windows.Forms.CheckBox();
			this.LocalizeLinksCheck = new System.Windows.Forms.CheckBox();
			this.ControlRefs.ListTab = new System.Windows.Forms.TabPage();
			this.maxFilesSelector = new FlatGroupBox();
			this.ControlRefs.ListTabImageThree = new System.Windows.Forms.PictureBox();
			this.clearUrlsButton = new System.Windows.Forms.Button();
			this.previewButton = new System.Windows.Forms.Button();
			this.addUrlButton = new System.Windows.Forms.Button();
			this.ControlRefs.FileListView = new System.Windows.Forms.ListView();
			this.ControlRefs.ListNameColumn = new System.Windows.Forms.ColumnHeader();
			this.ControlRefs.ListSizeColumn = new System.Windows.Forms.ColumnHeader();
			this.ControlRefs.ListDateColumn = new System.Windows.Forms.ColumnHeader();
			this.urlColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.CustomCookiesCheck = new System.Windows.Forms.CheckBox();
			this.ImportIeCookiesCheck = new System.Windows.Forms.CheckBox();
			this.ControlRefs.ListTabCheck = new System.Windows.Forms.CheckBox();
			this.ControlRefs.ListTabLabel = new System.Windows.Forms.Label();
			this.ControlRefs.ThirdTab = new System.Windows.Forms.TabPage();
			this.mirrorOptionSelector = new FlatGroupBox();
			this.infoPictureBox = new System.Windows.Forms.PictureBox();
			this.AuthHintBox = new System.Windows.Forms.TextBox();
			this.ControlRefs.ThirdTabBox = new System.Windows.Forms.TextBox();
			this.ControlRefs.ThirdTabSecondBox = new System.Windows.Forms.TextBox();
			this.userAgentLabel = new System.Windows.Forms.Label();
			this.ControlRefs.ThirdTabLabelThree = new System.Windows.Forms.Label();
			this.ControlRefs.ThirdTabLabelTwo = new System.Windows.Forms.Label();
			this.ControlRefs.ThirdTabLabelOne = new System.Windows.Forms.Label();
			this.timeoutLabel = new System.Windows.Forms.Label();
			this.AdvancedTab = new System.Windows.Forms.TabPage();
			this.modeSelector = new FlatGroupBox();
			this.ControlRefs.FourthTabButtonTwo = new System.Windows.Forms.Button();
			this.ControlRefs.FourthTabButtonThree = new System.Windows.Forms.Button();
			this.ControlRefs.FourthTabButtonOne = new System.Windows.Forms.Button();
			this.ControlRefs.FourthTabFourthImage = new System.Windows.Forms.PictureBox();
			this.ControlRefs.FourthTabFifthPicker = new FlatGroupBox();
			this.ControlRefs.FourthTabCheck = new System.Windows.Forms.CheckBox();
			this.ControlRefs.FourthTabThirdImage = new System.Windows.Forms.PictureBox();
			this.ControlRefs.MainTabs.SuspendLayout();
			this.SaveTabPage.SuspendLayout();
			this.delaySelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			this.ControlRefs.ThirdTabPicker.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
			this.urlSourceSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ThirdTabImageTwo)).BeginInit();
			this.Strings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ThirdTabImageOne)).BeginInit();
			this.ControlRefs.GeneralTab.SuspendLayout();
			this.ControlRefs.FourthTabFourthPicker.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.FourthTabSecondImage)).BeginInit();
			this.ControlRefs.SecondaryPicker.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).BeginInit();
			this.ControlRefs.PrimaryPicker.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ThirdTabImageThree)).BeginInit();
			this.startUrlSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).BeginInit();
			this.ControlRefs.SecondTab.SuspendLayout();
			this.limitSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
			this.depthSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ThirdTabImageFour)).BeginInit();
			this.proxyEnabledSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ListTabImageOne)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ConnectionCountSlider)).BeginInit();
			this.ControlRefs.ListTabPicker.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ListTabImageTwo)).BeginInit();
			this.ControlRefs.FourthTab.SuspendLayout();
			this.ControlRefs.FourthTabPicker.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.FourthTabImage)).BeginInit();
			this.ControlRefs.FourthTabThirdPicker.SuspendLayout();
			this.ControlRefs.FourthTabSecondPicker.SuspendLayout();
			this.ControlRefs.ListTab.SuspendLayout();
			this.maxFilesSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ListTabImageThree)).BeginInit();
			this.ControlRefs.ThirdTab.SuspendLayout();
			this.mirrorOptionSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).BeginInit();
			this.AdvancedTab.SuspendLayout();
			this.modeSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.FourthTabFourthImage)).BeginInit();
			this.ControlRefs.FourthTabFifthPicker.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.FourthTabThirdImage)).BeginInit();
			this.SuspendLayout();
			// 
			// tab control
			// 
			this.ControlRefs.MainTabs.Controls.Add(this.SaveTabPage);
			this.ControlRefs.MainTabs.Controls.Add(this.ControlRefs.GeneralTab);
			this.ControlRefs.MainTabs.Controls.Add(this.ControlRefs.SecondTab);
			this.ControlRefs.MainTabs.Controls.Add(this.ControlRefs.FourthTab);
			this.ControlRefs.MainTabs.Controls.Add(this.ControlRefs.ListTab);
			this.ControlRefs.MainTabs.Controls.Add(this.ControlRefs.ThirdTab);
			this.ControlRefs.MainTabs.Controls.Add(this.AdvancedTab);
			this.ControlRefs.MainTabs.Location = new System.Drawing.Point(0, 0);
			this.ControlRefs.MainTabs.Name = RegistryAccess.DecodeString(605062472, 1, null);
			this.ControlRefs.MainTabs.SelectedIndex = 0;
			this.ControlRefs.MainTabs.Size = new System.Drawing.Size(390, 368);
			this.ControlRefs.MainTabs.TabIndex = 1;
			// 
			// SaveTabPage
			// 
			this.SaveTabPage.Controls.Add(this.delaySelector);
			this.SaveTabPage.Controls.Add(this.ControlRefs.ThirdTabPicker);
			this.SaveTabPage.Controls.Add(this.urlSourceSelector);
			this.SaveTabPage.Controls.Add(this.Strings);
			this.SaveTabPage.Location = new System.Drawing.Point(4, 22);
			this.SaveTabPage.Name = PreferencesPanel3.LookupString(1421701279, 4, 1L);
			this.SaveTabPage.Padding = new System.Windows.Forms.Padding(10);
			this.SaveTabPage.Size = new System.Drawing.Size(382, 342);
			this.SaveTabPage.TabIndex = 0;
			this.SaveTabPage.Text = BrowserControl.FeatureSettings.DecodeStringEntry('\u0097', 12, 334940811, 2);
			this.SaveTabPage.ToolTipText = RegistryAccess.DecodeString(605065112, 8, null);
			this.SaveTabPage.UseVisualStyleBackColor = true;
			// 
			// delaySelector
			// 
			this.delaySelector.Controls.Add(this.logoPictureBox);
			this.delaySelector.Controls.Add(this.TempDirBrowseButton);
			this.delaySelector.Controls.Add(this.ControlRefs.ThirdTabFourthBox);
			this.delaySelector.Controls.Add(this.CustomTempDirRadio);
			this.delaySelector.Controls.Add(this.UseTempDirRadio);
			this.delaySelector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.delaySelector.Location = new System.Drawing.Point(10, 69);
			this.delaySelector.Name = ConfigStore.StringResolver.S(401905459, 11, typeof(MailSender), 7);
			this.delaySelector.Size = new System.Drawing.Size(362, 72);
			this.delaySelector.TabIndex = 2;
			this.delaySelector.TabStop = false;
			this.delaySelector.Text = FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.WebSpider.RetryJob), 1198587192, 6);
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(ParameterEncoder.P('å', 1284316307, typeof(ConfigStore.StringResolver), 0))));
			this.logoPictureBox.Location = new System.Drawing.Point(8, 20);
			this.logoPictureBox.Name = BaseForm.y(1330116496, null, 1);
			this.logoPictureBox.Size = new System.Drawing.Size(32, 32);
			this.logoPictureBox.TabIndex = 4;
			this.logoPictureBox.TabStop = false;
			// 
			// TempDirBrowseButton
			// 
			this.TempDirBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.TempDirBrowseButton.Location = new System.Drawing.Point(330, 40);
			this.TempDirBrowseButton.Name = ResourceLookup.j(309488736, 5, null);
			this.TempDirBrowseButton.Size = new System.Drawing.Size(24, 20);
			this.TempDirBrowseButton.TabIndex = 3;
			this.TempDirBrowseButton.Text = SafeNativeHandle.DecodeString(994725517, null, 2);
			this.TempDirBrowseButton.Click += new System.EventHandler(this.OnBrowseFolderClick);
			// 
			// c.hE
			// 
			this.ControlRefs.ThirdTabFourthBox.Location = new System.Drawing.Point(104, 40);
			this.ControlRefs.ThirdTabFourthBox.Name = BaseForm.y(1330116509, null, 1);
			this.ControlRefs.ThirdTabFourthBox.Size = new System.Drawing.Size(222, 20);
			this.ControlRefs.ThirdTabFourthBox.TabIndex = 2;
			// 
			// CustomTempDirRadio
			// 
			this.CustomTempDirRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CustomTempDirRadio.Location = new System.Drawing.Point(48, 40);
			this.CustomTempDirRadio.Name = BrowserControl.FeatureSettings.DecodeStringEntry('/', 9, 334938198, 4);
			this.CustomTempDirRadio.Size = new System.Drawing.Size(64, 24);
			this.CustomTempDirRadio.TabIndex = 1;
			this.CustomTempDirRadio.Text = BrowserControl.FeatureSettings.DecodeStringEntry('Â', 6, 334941907, 7);
			// 
			// UseTempDirRadio
			// 
			this.UseTempDirRadio.Checked = true;
			this.UseTempDirRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.UseTempDirRadio.Location = new System.Drawing.Point(48, 16);
			this.UseTempDirRadio.Name = BaseForm.y(1330116580, null, 3);
			this.UseTempDirRadio.Size = new System.Drawing.Size(308, 24);
			this.UseTempDirRadio.TabIndex = 0;
			this.UseTempDirRadio.TabStop = true;
			this.UseTempDirRadio.Text = PreferencesPanel3.LookupString(1421702773, 8, 15L);
			this.UseTempDirRadio.CheckedChanged += new System.EventHandler(this.OnModeChanged);
			// 
			// c.hJ
			// 
			this.ControlRefs.ThirdTabPicker.Controls.Add(this.previewPictureBox);
			this.ControlRefs.ThirdTabPicker.Controls.Add(this.ControlRefs.ThirdTabRadio);
			this.ControlRefs.ThirdTabPicker.Controls.Add(this.ControlRefs.RadioOptionFive);
			this.ControlRefs.ThirdTabPicker.Controls.Add(this.ControlRefs.RadioOptionFour);
			this.ControlRefs.ThirdTabPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ControlRefs.ThirdTabPicker.Location = new System.Drawing.Point(10, 252);
			this.ControlRefs.ThirdTabPicker.Name = ResourceLookup.j(309488746, 4, null);
			this.ControlRefs.ThirdTabPicker.Size = new System.Drawing.Size(362, 84);
			this.ControlRefs.ThirdTabPicker.TabIndex = 4;
			this.ControlRefs.ThirdTabPicker.TabStop = false;
			this.ControlRefs.ThirdTabPicker.Text = ResourceLookup.j(309488744, 3, null);
			// 
			// previewPictureBox
			// 
			this.previewPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(BrowserControl.FeatureSettings.DecodeStringEntry('H', 14, 334938204, 5))));
			this.previewPictureBox.Location = new System.Drawing.Point(8, 20);
			this.previewPictureBox.Name = SafeNativeHandle.DecodeString(994722359, null, 4);
			this.previewPictureBox.Size = new System.Drawing.Size(32, 32);
			this.previewPictureBox.TabIndex = 3;
			this.previewPictureBox.TabStop = false;
			// 
			// c.h
			// 
			this.ControlRefs.ThirdTabRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ControlRefs.ThirdTabRadio.Location = new System.Drawing.Point(48, 56);
			this.ControlRefs.ThirdTabRadio.Name = BaseForm.y(1330115059, null, 0);
			this.ControlRefs.ThirdTabRadio.Size = new System.Drawing.Size(308, 24);
			this.ControlRefs.ThirdTabRadio.TabIndex = 2;
			this.ControlRefs.ThirdTabRadio.Text = ParameterEncoder.P('Ó', 1284316296, typeof(xi), 0);
			// 
			// c.v
			// 
			this.ControlRefs.RadioOptionFive.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ControlRefs.RadioOptionFive.Location = new System.Drawing.Point(48, 40);
			this.ControlRefs.RadioOptionFive.Name = ResourceLookup.j(309487905, 4, null);
			this.ControlRefs.RadioOptionFive.Size = new System.Drawing.Size(308, 16);
			this.ControlRefs.RadioOptionFive.TabIndex = 1;
			this.ControlRefs.RadioOptionFive.Text = ParameterEncoder.P('î', 1284316501, typeof(Velrinia.WebSpider.DownloadConstrains.CategoryKeys), 2);
			// 
			// c.t
			// 
			this.ControlRefs.RadioOptionFour.Checked = true;
			this.ControlRefs.RadioOptionFour.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ControlRefs.RadioOptionFour.Location = new System.Drawing.Point(48, 16);
			this.ControlRefs.RadioOptionFour.Name = ConfigStore.StringResolver.S(401907412, 14, typeof(IUserSession), 6);
			this.ControlRefs.RadioOptionFour.Size = new System.Drawing.Size(308, 24);
			this.ControlRefs.RadioOptionFour.TabIndex = 0;
			this.ControlRefs.RadioOptionFour.TabStop = true;
			this.ControlRefs.RadioOptionFour.Text = ParameterEncoder.P('\r', 1284316514, typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions), 7);
			// 
			// urlSourceSelector
			// 
			this.urlSourceSelector.Controls.Add(this.ControlRefs.ThirdTabImageTwo);
			this.urlSourceSelector.Controls.Add(this.ControlRefs.RadioOptionThree);
			this.urlSourceSelector.Controls.Add(this.ConnectionModeRadio);
			this.urlSourceSelector.Controls.Add(this.ControlRefs.RadioOptionTwo);
			this.urlSourceSelector.Controls.Add(this.ControlRefs.RadioOptionOne);
			this.urlSourceSelector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.urlSourceSelector.Location = new System.Drawing.Point(10, 146);
			this.urlSourceSelector.Name = ParameterEncoder.P('(', 1284315756, typeof(CollectionUtil), 4);
			this.urlSourceSelector.Size = new System.Drawing.Size(362, 101);
			this.urlSourceSelector.TabIndex = 3;
			this.urlSourceSelector.TabStop = false;
			this.urlSourceSelector.Text = FlatStyleApplier.DecryptCachedString(null, typeof(DialogHost2.ControlLayout.BuilderEditor), 1198587342, 6);
			// 
			// c.hQ
			// 
			this.ControlRefs.ThirdTabImageTwo.Image = ((System.Drawing.Image)(resources.GetObject(SettingsXml.DecodeString(1, 'Ü', 86944908, null))));
			this.ControlRefs.ThirdTabImageTwo.Location = new System.Drawing.Point(8, 20);
			this.ControlRefs.ThirdTabImageTwo.Name = SettingsXml.DecodeString(7, 'ª', 86944897, null);
			this.ControlRefs.ThirdTabImageTwo.Size = new System.Drawing.Size(32, 32);
			this.ControlRefs.ThirdTabImageTwo.TabIndex = 4;
			this.ControlRefs.ThirdTabImageTwo.TabStop = false;
			// 
			// c.hl
			// 
			this.ControlRefs.RadioOptionThree.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ControlRefs.RadioOptionThree.Location = new System.Drawing.Point(48, 80);
			this.ControlRefs.RadioOptionThree.Name = SettingsXml.DecodeString(2, '\u001C', 86944927, null);
			this.ControlRefs.RadioOptionThree.Size = new System.Drawing.Size(308, 16);
			this.ControlRefs.RadioOptionThree.TabIndex = 3;
			this.ControlRefs.RadioOptionThree.Text = ConfigStore.StringResolver.S(401905418, 6, typeof(InteropHelpers.FixedRecordSixteen), 1);
			// 
			// ConnectionModeRadio
			// 
			this.ConnectionModeRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ConnectionModeRadio.Location = new System.Drawing.Point(48, 56);
			this.ConnectionModeRadio.Name = ResourceLookup.j(309487770, 3, null);
			this.ConnectionModeRadio.Size = new System.Drawing.Size(308, 24);
			this.ConnectionModeRadio.TabIndex = 2;
			this.ConnectionModeRadio.Text = BrowserControl.FeatureSettings.DecodeStringEntry('\u008A', 14, 334938177, 3);
			// 
			// c.O
			// 
			this.ControlRefs.RadioOptionTwo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ControlRefs.RadioOptionTwo.Location = new System.Drawing.Point(48, 40);
			this.ControlRefs.RadioOptionTwo.Name = ConfigStore.StringResolver.S(401907319, 8, typeof(InteropHelpers2), 5);
			this.ControlRefs.RadioOptionTwo.Size = new System.Drawing.Size(308, 16);
			this.ControlRefs.RadioOptionTwo.TabIndex = 1;
			this.ControlRefs.RadioOptionTwo.Text = BrowserControl.FeatureSettings.DecodeStringEntry('_', 21, 334938149, 4);
			// 
			// c.E
			// 
			this.ControlRefs.RadioOptionOne.Checked = true;
			this.ControlRefs.RadioOptionOne.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ControlRefs.RadioOptionOne.Location = new System.Drawing.Point(48, 16);
			this.ControlRefs.RadioOptionOne.Name = BrowserControl.FeatureSettings.DecodeStringEntry('å', 17, 334941375, 6);
			this.ControlRefs.RadioOptionOne.Size = new System.Drawing.Size(308, 24);
			this.ControlRefs.RadioOptionOne.TabIndex = 0;
			this.ControlRefs.RadioOptionOne.TabStop = true;
			this.ControlRefs.RadioOptionOne.Text = BrowserControl.FeatureSettings.DecodeStringEntry('\u008E', 28, 334938131, 8);
			// 
			// Strings
			// 
			this.Strings.Controls.Add(this.ControlRefs.ThirdTabImageOne);
			this.Strings.Controls.Add(this.ControlRefs.ApplyButton);
			this.Strings.Controls.Add(this.SaveDirectoryBox);
			this.Strings.Dock = System.Windows.Forms.DockStyle.Top;
			this.Strings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Strings.Location = new System.Drawing.Point(10, 10);
			this.Strings.Name = ParameterEncoder.P('Z', 1284315870, typeof(MainForm), 6);
			this.Strings.Size = new System.Drawing.Size(362, 54);
			this.Strings.TabIndex = 1;
			this.Strings.TabStop = false;
			this.Strings.Text = SafeNativeHandle.DecodeString(994722362, null, 4);
			// 
			// c.hb
			// 
			this.ControlRefs.ThirdTabImageOne.Image = ((System.Drawing.Image)(resources.GetObject(ResourceLookup.j(309488648, 4, null))));
			this.ControlRefs.ThirdTabImageOne.Location = new System.Drawing.Point(8, 20);
			this.ControlRefs.ThirdTabImageOne.Name = ResourceLookup.j(309488657, 2, null);
			this.ControlRefs.ThirdTabImageOne.Size = new System.Drawing.Size(32, 32);
			this.ControlRefs.ThirdTabImageOne.TabIndex = 2;
			this.ControlRefs.ThirdTabImageOne.TabStop = false;
			// 
			// c.J
			// 
			this.ControlRefs.ApplyButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ControlRefs.ApplyButton.Location = new System.Drawing.Point(330, 24);
			this.ControlRefs.ApplyButton.Name = RegistryAccess.DecodeString(605062925, 0, null);
			this.ControlRefs.ApplyButton.Size = new System.Drawing.Size(24, 20);
			this.ControlRefs.ApplyButton.TabIndex = 1;
			this.ControlRefs.ApplyButton.Text = SafeNativeHandle.DecodeString(994725512, null, 7);
			this.ControlRefs.ApplyButton.Click += new System.EventHandler(this.OnBrowseClick);
			// 
			// SaveDirectoryBox
			// 
			this.SaveDirectoryBox.Location = new System.Drawing.Point(48, 24);
			this.SaveDirectoryBox.Name = BrowserControl.FeatureSettings.DecodeStringEntry(';', 20, 334940304, 0);
			this.SaveDirectoryBox.Size = new System.Drawing.Size(278, 20);
			this.SaveDirectoryBox.TabIndex = 0;
			// 
			// c.b
			// 
			this.ControlRefs.GeneralTab.Controls.Add(this.ControlRefs.FourthTabFourthPicker);
			this.ControlRefs.GeneralTab.Controls.Add(this.ControlRefs.SecondaryPicker);
			this.ControlRefs.GeneralTab.Controls.Add(this.ControlRefs.PrimaryPicker);
			this.ControlRefs.GeneralTab.Controls.Add(this.startUrlSelector);
			this.ControlRefs.GeneralTab.Location = new System.Drawing.Point(4, 22);
			this.ControlRefs.GeneralTab.Name = ResourceLookup.j(309487746, 1, null);
			this.ControlRefs.GeneralTab.Padding = new System.Windows.Forms.Padding(10);
			this.ControlRefs.GeneralTab.Size = new System.Drawing.Size(382, 342);
			this.ControlRefs.GeneralTab.TabIndex = 2;
			this.ControlRefs.GeneralTab.Text = FlatStyleApplier.DecryptCachedString(null, typeof(NativeHelpers.ResourceStrings), 1198587353, 3);
			this.ControlRefs.GeneralTab.UseVisualStyleBackColor = true;
			this.ControlRefs.GeneralTab.Visible = false;
			// 
			// c.vY
			// 
			this.ControlRefs.FourthTabFourthPicker.Controls.Add(this.ParsingMethodBox);
			this.ControlRefs.FourthTabFourthPicker.Controls.Add(this.saveFolderLabel);
			this.ControlRefs.FourthTabFourthPicker.Controls.Add(this.ControlRefs.FourthTabSecondImage);
			this.ControlRefs.FourthTabFourthPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ControlRefs.FourthTabFourthPicker.Location = new System.Drawing.Point(10, 10);
			this.ControlRefs.FourthTabFourthPicker.Name = ParameterEncoder.P('J', 1284316471, typeof(EntryKind), 7);
			this.ControlRefs.FourthTabFourthPicker.Size = new System.Drawing.Size(362, 54);
			this.ControlRefs.FourthTabFourthPicker.TabIndex = 4;
			this.ControlRefs.FourthTabFourthPicker.TabStop = false;
			this.ControlRefs.FourthTabFourthPicker.Text = ParameterEncoder.P('á', 1284316451, typeof(SoapMessage), 8);
			// 
			// ParsingMethodBox
			// 
			this.ParsingMethodBox.Location = new System.Drawing.Point(248, 24);
			this.ParsingMethodBox.Name = BaseForm.y(1330116577, null, 3);
			this.ParsingMethodBox.Size = new System.Drawing.Size(106, 20);
			this.ParsingMethodBox.TabIndex = 4;
			// 
			// saveFolderLabel
			// 
			this.saveFolderLabel.Location = new System.Drawing.Point(48, 20);
			this.saveFolderLabel.Name = PreferencesPanel3.LookupString(1421702676, 5, 3L);
			this.saveFolderLabel.Size = new System.Drawing.Size(194, 35);
			this.saveFolderLabel.TabIndex = 1;
			this.saveFolderLabel.Text = ConfigStore.StringResolver.S(401905663, 10, typeof(UrlFilter), 4);
			// 
			// c.vS
			// 
			this.ControlRefs.FourthTabSecondImage.Image = ((System.Drawing.Image)(resources.GetObject(ParameterEncoder.P('\u009E', 1284316618, typeof(AB), 7))));
			this.ControlRefs.FourthTabSecondImage.Location = new System.Drawing.Point(8, 20);
			this.ControlRefs.FourthTabSecondImage.Name = ParameterEncoder.P('¬', 1284316608, typeof(InteropHelpers.FixedRecordTwelve), 2);
			this.ControlRefs.FourthTabSecondImage.Size = new System.Drawing.Size(32, 32);
			this.ControlRefs.FourthTabSecondImage.TabIndex = 0;
			this.ControlRefs.FourthTabSecondImage.TabStop = false;
			// 
			// c.Y
			// 
			this.ControlRefs.SecondaryPicker.Controls.Add(this.ControlRefs.ThirdTabButton);
			this.ControlRefs.SecondaryPicker.Controls.Add(this.warningPictureBox);
			this.ControlRefs.SecondaryPicker.Controls.Add(this.ControlRefs.ThirdTabThirdBox);
			this.ControlRefs.SecondaryPicker.Controls.Add(this.delayLabel);
			this.ControlRefs.SecondaryPicker.Controls.Add(this.CancelButton);
			this.ControlRefs.SecondaryPicker.Controls.Add(this.SaveLabel);
			this.ControlRefs.SecondaryPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ControlRefs.SecondaryPicker.Location = new System.Drawing.Point(10, 203);
			this.ControlRefs.SecondaryPicker.Name = SettingsXml.DecodeString(2, 'Ä', 86944914, null);
			this.ControlRefs.SecondaryPicker.Size = new System.Drawing.Size(362, 133);
			this.ControlRefs.SecondaryPicker.TabIndex = 7;
			this.ControlRefs.SecondaryPicker.TabStop = false;
			this.ControlRefs.SecondaryPicker.Text = SettingsXml.DecodeString(5, 'Á', 86944913, null);
			// 
			// c.hK
			// 
			this.ControlRefs.ThirdTabButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ControlRefs.ThirdTabButton.Location = new System.Drawing.Point(282, 56);
			this.ControlRefs.ThirdTabButton.Name = ConfigStore.StringResolver.S(401905592, 14, typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.NotificationSettings), 7);
			this.ControlRefs.ThirdTabButton.Size = new System.Drawing.Size(75, 23);
			this.ControlRefs.ThirdTabButton.TabIndex = 3;
			this.ControlRefs.ThirdTabButton.Text = RegistryAccess.DecodeString(605062191, 1, null);
			this.ControlRefs.ThirdTabButton.Click += new System.EventHandler(this.OnPreviewClick);
			// 
			// warningPictureBox
			// 
			this.warningPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(PreferencesPanel3.LookupString(1421702680, 2, 10L))));
			this.warningPictureBox.Location = new System.Drawing.Point(8, 24);
			this.warningPictureBox.Name = ResourceLookup.j(309488671, 3, null);
			this.warningPictureBox.Size = new System.Drawing.Size(32, 20);
			this.warningPictureBox.TabIndex = 5;
			this.warningPictureBox.TabStop = false;
			// 
			// c.hO
			// 
			this.ControlRefs.ThirdTabThirdBox.Location = new System.Drawing.Point(48, 56);
			this.ControlRefs.ThirdTabThirdBox.Name = RegistryAccess.DecodeString(605065133, 3, null);
			this.ControlRefs.ThirdTabThirdBox.Size = new System.Drawing.Size(230, 20);
			this.ControlRefs.ThirdTabThirdBox.TabIndex = 2;
			// 
			// delayLabel
			// 
			this.delayLabel.Location = new System.Drawing.Point(48, 16);
			this.delayLabel.Name = FlatStyleApplier.DecryptCachedString(null, typeof(LH), 1198587353, 8);
			this.delayLabel.Size = new System.Drawing.Size(308, 40);
			this.delayLabel.TabIndex = 1;
			this.delayLabel.Text = PreferencesPanel3.LookupString(1421702656, 1, 13L);
			// 
			// CancelButton
			// 
			this.CancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CancelButton.Location = new System.Drawing.Point(282, 104);
			this.CancelButton.Name = FlatStyleApplier.DecryptCachedString(null, typeof(ToggleToolBar), 1198585682, 6);
			this.CancelButton.Size = new System.Drawing.Size(75, 23);
			this.CancelButton.TabIndex = 5;
			this.CancelButton.Text = BaseForm.y(1330116589, null, 0);
			this.CancelButton.Visible = false;
			this.CancelButton.Click += new System.EventHandler(this.OnEditLinkTagsClick);
			// 
			// SaveLabel
			// 
			this.SaveLabel.Location = new System.Drawing.Point(48, 100);
			this.SaveLabel.Name = ResourceLookup.j(309487919, 5, null);
			this.SaveLabel.Size = new System.Drawing.Size(240, 28);
			this.SaveLabel.TabIndex = 4;
			this.SaveLabel.Text = ConfigStore.StringResolver.S(401905586, 2, typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.ShutdownActionOption), 0);
			this.SaveLabel.Visible = false;
			// 
			// c.S
			// 
			this.ControlRefs.PrimaryPicker.Controls.Add(this.ControlRefs.ThirdTabImageThree);
			this.ControlRefs.PrimaryPicker.Controls.Add(this.ControlRefs.FirstNameBox);
			this.ControlRefs.PrimaryPicker.Controls.Add(this.ControlRefs.FirstNameLabel);
			this.ControlRefs.PrimaryPicker.Controls.Add(this.ControlRefs.SecondNameBox);
			this.ControlRefs.PrimaryPicker.Controls.Add(this.ControlRefs.SecondNameLabel);
			this.ControlRefs.PrimaryPicker.Controls.Add(this.ControlRefs.ThirdNameBox);
			this.ControlRefs.PrimaryPicker.Controls.Add(this.urlLabel);
			this.ControlRefs.PrimaryPicker.Controls.Add(this.ControlRefs.ThirdNameLabel);
			this.ControlRefs.PrimaryPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ControlRefs.PrimaryPicker.Location = new System.Drawing.Point(10, 69);
			this.ControlRefs.PrimaryPicker.Name = BaseForm.y(1330114602, null, 0);
			this.ControlRefs.PrimaryPicker.Size = new System.Drawing.Size(362, 70);
			this.ControlRefs.PrimaryPicker.TabIndex = 5;
			this.ControlRefs.PrimaryPicker.TabStop = false;
			this.ControlRefs.PrimaryPicker.Text = RegistryAccess.DecodeString(605065130, 1, null);
			// 
			// c.hY
			// 
			this.ControlRefs.ThirdTabImageThree.Image = ((System.Drawing.Image)(resources.GetObject(BaseForm.y(1330116598, null, 7))));
			this.ControlRefs.ThirdTabImageThree.Location = new System.Drawing.Point(8, 20);
			this.ControlRefs.ThirdTabImageThree.Name = BaseForm.y(1330116545, null, 7);
			this.ControlRefs.ThirdTabImageThree.Size = new System.Drawing.Size(32, 32);
			this.ControlRefs.ThirdTabImageThree.TabIndex = 7;
			this.ControlRefs.ThirdTabImageThree.TabStop = false;
			// 
			// c.W
			// 
			this.ControlRefs.FirstNameBox.Location = new System.Drawing.Point(320, 40);
			this.ControlRefs.FirstNameBox.Name = RegistryAccess.DecodeString(605062458, 4, null);
			this.ControlRefs.FirstNameBox.Size = new System.Drawing.Size(34, 20);
			this.ControlRefs.FirstNameBox.TabIndex = 6;
			// 
			// c.K
			// 
			this.ControlRefs.FirstNameLabel.Location = new System.Drawing.Point(256, 40);
			this.ControlRefs.FirstNameLabel.Name = SafeNativeHandle.DecodeString(994722349, null, 4);
			this.ControlRefs.FirstNameLabel.Size = new System.Drawing.Size(72, 16);
			this.ControlRefs.FirstNameLabel.TabIndex = 5;
			this.ControlRefs.FirstNameLabel.Text = BaseForm.y(1330116549, null, 4);
			// 
			// c.l
			// 
			this.ControlRefs.SecondNameBox.Location = new System.Drawing.Point(208, 40);
			this.ControlRefs.SecondNameBox.Name = RegistryAccess.DecodeString(605062178, 7, null);
			this.ControlRefs.SecondNameBox.Size = new System.Drawing.Size(34, 20);
			this.ControlRefs.SecondNameBox.TabIndex = 4;
			// 
			// c.P
			// 
			this.ControlRefs.SecondNameLabel.Location = new System.Drawing.Point(168, 40);
			this.ControlRefs.SecondNameLabel.Name = BaseForm.y(1330116565, null, 7);
			this.ControlRefs.SecondNameLabel.Size = new System.Drawing.Size(48, 16);
			this.ControlRefs.SecondNameLabel.TabIndex = 3;
			this.ControlRefs.SecondNameLabel.Text = SafeNativeHandle.DecodeString(994722513, null, 5);
			// 
			// c.r
			// 
			this.ControlRefs.ThirdNameBox.Location = new System.Drawing.Point(120, 40);
			this.ControlRefs.ThirdNameBox.Name = SafeNativeHandle.DecodeString(994722527, null, 6);
			this.ControlRefs.ThirdNameBox.Size = new System.Drawing.Size(34, 20);
			this.ControlRefs.ThirdNameBox.TabIndex = 2;
			// 
			// urlLabel
			// 
			this.urlLabel.Location = new System.Drawing.Point(48, 40);
			this.urlLabel.Name = ConfigStore.StringResolver.S(401904720, 10, typeof(ControlSizer), 8);
			this.urlLabel.Size = new System.Drawing.Size(80, 16);
			this.urlLabel.TabIndex = 1;
			this.urlLabel.Text = BaseForm.y(1330116572, null, 1);
			// 
			// c.f
			// 
			this.ControlRefs.ThirdNameLabel.Location = new System.Drawing.Point(48, 16);
			this.ControlRefs.ThirdNameLabel.Name = BaseForm.y(1330116143, null, 3);
			this.ControlRefs.ThirdNameLabel.Size = new System.Drawing.Size(308, 16);
			this.ControlRefs.ThirdNameLabel.TabIndex = 0;
			this.ControlRefs.ThirdNameLabel.Text = SafeNativeHandle.DecodeString(994722508, null, 8);
			// 
			// startUrlSelector
			// 
			this.startUrlSelector.Controls.Add(this.ControlRefs.FourthTabButtonFour);
			this.startUrlSelector.Controls.Add(this.saveFolderButton);
			this.startUrlSelector.Controls.Add(this.statusPictureBox);
			this.startUrlSelector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.startUrlSelector.Location = new System.Drawing.Point(10, 144);
			this.startUrlSelector.Name = ParameterEncoder.P('Â', 1284316665, typeof(SystemHelpers), 4);
			this.startUrlSelector.Size = new System.Drawing.Size(362, 54);
			this.startUrlSelector.TabIndex = 6;
			this.startUrlSelector.TabStop = false;
			this.startUrlSelector.Text = SettingsXml.DecodeString(6, 'D', 86944975, null);
			// 
			// c.vW
			// 
			this.ControlRefs.FourthTabButtonFour.Location = new System.Drawing.Point(248, 19);
			this.ControlRefs.FourthTabButtonFour.Name = SettingsXml.DecodeString(7, '\u008F', 86944990, null);
			this.ControlRefs.FourthTabButtonFour.Size = new System.Drawing.Size(106, 23);
			this.ControlRefs.FourthTabButtonFour.TabIndex = 6;
			this.ControlRefs.FourthTabButtonFour.Text = ResourceLookup.j(309488455, 8, null);
			this.ControlRefs.FourthTabButtonFour.UseVisualStyleBackColor = true;
			this.ControlRefs.FourthTabButtonFour.Click += new System.EventHandler(this.OnShowFirstSectionClick);
			// 
			// saveFolderButton
			// 
			this.saveFolderButton.Location = new System.Drawing.Point(136, 19);
			this.saveFolderButton.Name = RegistryAccess.DecodeString(605065154, 7, null);
			this.saveFolderButton.Size = new System.Drawing.Size(106, 23);
			this.saveFolderButton.TabIndex = 5;
			this.saveFolderButton.Text = ResourceLookup.j(309488565, 8, null);
			this.saveFolderButton.UseVisualStyleBackColor = true;
			this.saveFolderButton.Click += new System.EventHandler(this.OnShowSecondSectionClick);
			// 
			// statusPictureBox
			// 
			this.statusPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(FlatStyleApplier.DecryptCachedString(null, typeof(TransparentTrackBar), 1198587371, 7))));
			this.statusPictureBox.Location = new System.Drawing.Point(8, 15);
			this.statusPictureBox.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u0018', 30, 334938361, 1);
			this.statusPictureBox.Size = new System.Drawing.Size(32, 32);
			this.statusPictureBox.TabIndex = 4;
			this.statusPictureBox.TabStop = false;
			// 
			// c.i
			// 
			this.ControlRefs.SecondTab.Controls.Add(this.limitSelector);
			this.ControlRefs.SecondTab.Controls.Add(this.depthSelector);
			this.ControlRefs.SecondTab.Controls.Add(this.proxyEnabledSelector);
			this.ControlRefs.SecondTab.Controls.Add(this.ControlRefs.ListTabPicker);
			this.ControlRefs.SecondTab.Location = new System.Drawing.Point(4, 22);
			this.ControlRefs.SecondTab.Name = BaseForm.y(1330115049, null, 1);
			this.ControlRefs.SecondTab.Padding = new System.Windows.Forms.Padding(10);
			this.ControlRefs.SecondTab.Size = new System.Drawing.Size(382, 342);
			this.ControlRefs.SecondTab.TabIndex = 1;
			this.ControlRefs.SecondTab.Text = RegistryAccess.DecodeString(605065164, 2, null);
			this.ControlRefs.SecondTab.ToolTipText = PreferencesPanel3.LookupString(1421703587, 5, 9L);
			this.ControlRefs.SecondTab.UseVisualStyleBackColor = true;
			this.ControlRefs.SecondTab.Visible = false;
			// 
			// limitSelector
			// 
			this.limitSelector.Controls.Add(this.ControlRefs.FourthTabBox);
			this.limitSelector.Controls.Add(this.hintLabel);
			this.limitSelector.Controls.Add(this.helpPictureBox);
			this.limitSelector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.limitSelector.Location = new System.Drawing.Point(10, 10);
			this.limitSelector.Name = ConfigStore.StringResolver.S(401904735, 1, typeof(SettingsXml.ReadHandler), 0);
			this.limitSelector.Size = new System.Drawing.Size(362, 54);
			this.limitSelector.TabIndex = 8;
			this.limitSelector.TabStop = false;
			this.limitSelector.Text = FlatStyleApplier.DecryptCachedString(null, typeof(Jd), 1198587364, 5);
			// 
			// c.vb
			// 
			this.ControlRefs.FourthTabBox.Location = new System.Drawing.Point(248, 24);
			this.ControlRefs.FourthTabBox.Name = FlatStyleApplier.DecryptCachedString(null, typeof(BrowserControl), 1198587268, 7);
			this.ControlRefs.FourthTabBox.Size = new System.Drawing.Size(106, 20);
			this.ControlRefs.FourthTabBox.TabIndex = 2;
			// 
			// hintLabel
			// 
			this.hintLabel.Location = new System.Drawing.Point(48, 20);
			this.hintLabel.Name = BrowserControl.FeatureSettings.DecodeStringEntry('B', 24, 334938336, 7);
			this.hintLabel.Size = new System.Drawing.Size(194, 35);
			this.hintLabel.TabIndex = 1;
			this.hintLabel.Text = ResourceLookup.j(309488669, 4, null);
			// 
			// helpPictureBox
			// 
			this.helpPictureBox.Location = new System.Drawing.Point(8, 20);
			this.helpPictureBox.Name = ParameterEncoder.P('¥', 1284316664, typeof(SettingItem), 0);
			this.helpPictureBox.Size = new System.Drawing.Size(32, 32);
			this.helpPictureBox.TabIndex = 0;
			this.helpPictureBox.TabStop = false;
			// 
			// depthSelector
			// 
			this.depthSelector.Controls.Add(this.ControlRefs.ThirdTabImageFour);
			this.depthSelector.Controls.Add(this.ControlRefs.SecondTabBox);
			this.depthSelector.Controls.Add(this.depthLabel);
			this.depthSelector.Controls.Add(this.RetriesBox);
			this.depthSelector.Controls.Add(this.ControlRefs.SecondTabLabelOne);
			this.depthSelector.Controls.Add(this.TimeoutBox);
			this.depthSelector.Controls.Add(this.ControlRefs.SecondTabLabelTwo);
			this.depthSelector.Controls.Add(this.ControlRefs.SecondTabLabelThree);
			this.depthSelector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.depthSelector.Location = new System.Drawing.Point(10, 69);
			this.depthSelector.Name = SettingsXml.DecodeString(1, '!', 86944242, null);
			this.depthSelector.Size = new System.Drawing.Size(362, 70);
			this.depthSelector.TabIndex = 9;
			this.depthSelector.TabStop = false;
			this.depthSelector.Text = RegistryAccess.DecodeString(605065129, 2, null);
			// 
			// c.hW
			// 
			this.ControlRefs.ThirdTabImageFour.Image = ((System.Drawing.Image)(resources.GetObject(SafeNativeHandle.DecodeString(994722534, null, 8))));
			this.ControlRefs.ThirdTabImageFour.Location = new System.Drawing.Point(8, 20);
			this.ControlRefs.ThirdTabImageFour.Name = SafeNativeHandle.DecodeString(994722452, null, 7);
			this.ControlRefs.ThirdTabImageFour.Size = new System.Drawing.Size(32, 32);
			this.ControlRefs.ThirdTabImageFour.TabIndex = 7;
			this.ControlRefs.ThirdTabImageFour.TabStop = false;
			// 
			// c.c
			// 
			this.ControlRefs.SecondTabBox.Location = new System.Drawing.Point(320, 40);
			this.ControlRefs.SecondTabBox.Name = BaseForm.y(1330116145, null, 6);
			this.ControlRefs.SecondTabBox.Size = new System.Drawing.Size(34, 20);
			this.ControlRefs.SecondTabBox.TabIndex = 6;
			// 
			// depthLabel
			// 
			this.depthLabel.Location = new System.Drawing.Point(256, 40);
			this.depthLabel.Name = SafeNativeHandle.DecodeString(994725030, null, 3);
			this.depthLabel.Size = new System.Drawing.Size(72, 16);
			this.depthLabel.TabIndex = 5;
			this.depthLabel.Text = BaseForm.y(1330116547, null, 2);
			// 
			// RetriesBox
			// 
			this.RetriesBox.Location = new System.Drawing.Point(208, 40);
			this.RetriesBox.Name = ConfigStore.StringResolver.S(401907574, 10, typeof(ProjectMenu), 7);
			this.RetriesBox.Size = new System.Drawing.Size(34, 20);
			this.RetriesBox.TabIndex = 4;
			// 
			// c.g
			// 
			this.ControlRefs.SecondTabLabelOne.Location = new System.Drawing.Point(168, 40);
			this.ControlRefs.SecondTabLabelOne.Name = SafeNativeHandle.DecodeString(994725387, null, 5);
			this.ControlRefs.SecondTabLabelOne.Size = new System.Drawing.Size(48, 16);
			this.ControlRefs.SecondTabLabelOne.TabIndex = 3;
			this.ControlRefs.SecondTabLabelOne.Text = SafeNativeHandle.DecodeString(994722519, null, 3);
			// 
			// TimeoutBox
			// 
			this.TimeoutBox.Location = new System.Drawing.Point(120, 40);
			this.TimeoutBox.Name = ResourceLookup.j(309489634, 5, null);
			this.TimeoutBox.Size = new System.Drawing.Size(34, 20);
			this.TimeoutBox.TabIndex = 2;
			// 
			// c.A
			// 
			this.ControlRefs.SecondTabLabelTwo.Location = new System.Drawing.Point(48, 40);
			this.ControlRefs.SecondTabLabelTwo.Name = ParameterEncoder.P('¸', 1284316663, typeof(ValueHolder), 4);
			this.ControlRefs.SecondTabLabelTwo.Size = new System.Drawing.Size(80, 16);
			this.ControlRefs.SecondTabLabelTwo.TabIndex = 1;
			this.ControlRefs.SecondTabLabelTwo.Text = BaseForm.y(1330116574, null, 3);
			// 
			// c.d
			// 
			this.ControlRefs.SecondTabLabelThree.Location = new System.Drawing.Point(48, 16);
			this.ControlRefs.SecondTabLabelThree.Name = SettingsXml.DecodeString(2, '\u0083', 86944098, null);
			this.ControlRefs.SecondTabLabelThree.Size = new System.Drawing.Size(308, 16);
			this.ControlRefs.SecondTabLabelThree.TabIndex = 0;
			this.ControlRefs.SecondTabLabelThree.Text = SafeNativeHandle.DecodeString(994722503, null, 3);
			// 
			// proxyEnabledSelector
			// 
			this.proxyEnabledSelector.Controls.Add(this.ControlRefs.ListTabImageOne);
			this.proxyEnabledSelector.Controls.Add(this.proxyLabel);
			this.proxyEnabledSelector.Controls.Add(this.ConnectionCountSlider);
			this.proxyEnabledSelector.Controls.Add(this.ControlRefs.SecondTabLabelFour);
			this.proxyEnabledSelector.Controls.Add(this.ControlRefs.SecondTabLabelFive);
			this.proxyEnabledSelector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.proxyEnabledSelector.Location = new System.Drawing.Point(10, 203);
			this.proxyEnabledSelector.Name = BrowserControl.FeatureSettings.DecodeStringEntry('k', 4, 334938340, 6);
			this.proxyEnabledSelector.Size = new System.Drawing.Size(362, 83);
			this.proxyEnabledSelector.TabIndex = 11;
			this.proxyEnabledSelector.TabStop = false;
			this.proxyEnabledSelector.Text = ConfigStore.StringResolver.S(401904721, 14, typeof(IEntryCollection), 3);
			// 
			// c.hX
			// 
			this.ControlRefs.ListTabImageOne.Image = ((System.Drawing.Image)(resources.GetObject(ParameterEncoder.P('M', 1284316646, typeof(PatternMatches.FilteredEnumerator), 8))));
			this.ControlRefs.ListTabImageOne.Location = new System.Drawing.Point(8, 20);
			this.ControlRefs.ListTabImageOne.Name = ParameterEncoder.P('ã', 1284316641, typeof(DialogHost2.BuilderAppender), 2);
			this.ControlRefs.ListTabImageOne.Size = new System.Drawing.Size(32, 32);
			this.ControlRefs.ListTabImageOne.TabIndex = 6;
			this.ControlRefs.ListTabImageOne.TabStop = false;
			// 
			// proxyLabel
			// 
			this.proxyLabel.Location = new System.Drawing.Point(48, 16);
			this.proxyLabel.Name = SafeNativeHandle.DecodeString(994722461, null, 3);
			this.proxyLabel.Size = new System.Drawing.Size(308, 29);
			this.proxyLabel.TabIndex = 5;
			this.proxyLabel.Text = ParameterEncoder.P('÷', 1284316574, typeof(Base32Encoder), 0);
			// 
			// ConnectionCountSlider
			// 
			this.ConnectionCountSlider.LargeChange = 1;
			this.ConnectionCountSlider.Location = new System.Drawing.Point(106, 43);
			this.ConnectionCountSlider.Maximum = 50;
			this.ConnectionCountSlider.Name = ConfigStore.StringResolver.S(401907357, 6, typeof(CrawlSession2.RegexRuleTable.RuleCategory), 1);
			this.ConnectionCountSlider.Size = new System.Drawing.Size(224, 45);
			this.ConnectionCountSlider.TabIndex = 0;
			this.ConnectionCountSlider.TickStyle = System.Windows.Forms.TickStyle.None;
			this.ConnectionCountSlider.Value = 3;
			this.ConnectionCountSlider.ValueChanged += new System.EventHandler(this.OnConnectionCountChanged);
			// 
			// c.X
			// 
			this.ControlRefs.SecondTabLabelFour.Location = new System.Drawing.Point(48, 48);
			this.ControlRefs.SecondTabLabelFour.Name = ConfigStore.StringResolver.S(401904689, 11, typeof(IDocumentExporter), 2);
			this.ControlRefs.SecondTabLabelFour.Size = new System.Drawing.Size(72, 16);
			this.ControlRefs.SecondTabLabelFour.TabIndex = 1;
			this.ControlRefs.SecondTabLabelFour.Text = SafeNativeHandle.DecodeString(994725306, null, 3);
			// 
			// c.Q
			// 
			this.ControlRefs.SecondTabLabelFive.Font = new System.Drawing.Font(BaseForm.y(1330114610, null, 0), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ControlRefs.SecondTabLabelFive.Location = new System.Drawing.Point(332, 48);
			this.ControlRefs.SecondTabLabelFive.Name = SettingsXml.DecodeString(1, 'f', 86944771, null);
			this.ControlRefs.SecondTabLabelFive.Size = new System.Drawing.Size(24, 16);
			this.ControlRefs.SecondTabLabelFive.TabIndex = 4;
			this.ControlRefs.SecondTabLabelFive.Text = ResourceLookup.j(309487889, 8, null);
			// 
			// c.hd
			// 
			this.ControlRefs.ListTabPicker.Controls.Add(this.PriorityCombo);
			this.ControlRefs.ListTabPicker.Controls.Add(this.ControlRefs.ListTabImageTwo);
			this.ControlRefs.ListTabPicker.Controls.Add(this.ControlRefs.SecondTabLabelSix);
			this.ControlRefs.ListTabPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ControlRefs.ListTabPicker.Location = new System.Drawing.Point(10, 144);
			this.ControlRefs.ListTabPicker.Name = ParameterEncoder.P('\u0089', 1284313699, typeof(Ag), 3);
			this.ControlRefs.ListTabPicker.Size = new System.Drawing.Size(362, 54);
			this.ControlRefs.ListTabPicker.TabIndex = 10;
			this.ControlRefs.ListTabPicker.TabStop = false;
			this.ControlRefs.ListTabPicker.Text = ResourceLookup.j(309488463, 0, null);
			// 
			// PriorityCombo
			// 
			this.PriorityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PriorityCombo.Items.AddRange(new object[] {
				ParameterEncoder.P('"', 1284315495, typeof(PropertySerializer.nJ), 7),
				BrowserControl.FeatureSettings.DecodeStringEntry('¶', 3, 334941422, 3),
				ParameterEncoder.P('ë', 1284315410, typeof(oE), 5),
				BrowserControl.FeatureSettings.DecodeStringEntry('ý', 19, 334941393, 3),
				ParameterEncoder.P('±', 1284315405, typeof(AccessFlags), 3)});
			this.PriorityCombo.Location = new System.Drawing.Point(248, 20);
			this.PriorityCombo.Name = RegistryAccess.DecodeString(605064740, 8, null);
			this.PriorityCombo.Size = new System.Drawing.Size(106, 21);
			this.PriorityCombo.TabIndex = 8;
			// 
			// c.hS
			// 
			this.ControlRefs.ListTabImageTwo.Image = ((System.Drawing.Image)(resources.GetObject(SettingsXml.DecodeString(4, '\u007F', 86944797, null))));
			this.ControlRefs.ListTabImageTwo.Location = new System.Drawing.Point(8, 15);
			this.ControlRefs.ListTabImageTwo.Name = SettingsXml.DecodeString(0, '\u009E', 86944786, null);
			this.ControlRefs.ListTabImageTwo.Size = new System.Drawing.Size(32, 32);
			this.ControlRefs.ListTabImageTwo.TabIndex = 7;
			this.ControlRefs.ListTabImageTwo.TabStop = false;
			// 
			// c.U
			// 
			this.ControlRefs.SecondTabLabelSix.Location = new System.Drawing.Point(48, 24);
			this.ControlRefs.SecondTabLabelSix.Name = ConfigStore.StringResolver.S(401904800, 5, typeof(PreferencesPanel3.ViewMode), 8);
			this.ControlRefs.SecondTabLabelSix.Size = new System.Drawing.Size(200, 16);
			this.ControlRefs.SecondTabLabelSix.TabIndex = 2;
			this.ControlRefs.SecondTabLabelSix.Text = SettingsXml.DecodeString(6, '|', 86944815, null);
			// 
			// c.hM
			// 
			this.ControlRefs.FourthTab.Controls.Add(this.ControlRefs.FourthTabPicker);
			this.ControlRefs.FourthTab.Location = new System.Drawing.Point(4, 22);
			this.ControlRefs.FourthTab.Name = SettingsXml.DecodeString(0, '\u001A', 86944832, null);
			this.ControlRefs.FourthTab.Size = new System.Drawing.Size(382, 342);
			this.ControlRefs.FourthTab.TabIndex = 5;
			this.ControlRefs.FourthTab.Text = ConfigStore.StringResolver.S(401904813, 8, typeof(ProjectSettingsForm.PageSlot), 2);
			this.ControlRefs.FourthTab.UseVisualStyleBackColor = true;
			// 
			// c.hz
			// 
			this.ControlRefs.FourthTabPicker.Controls.Add(this.ControlRefs.FourthTabImage);
			this.ControlRefs.FourthTabPicker.Controls.Add(this.ControlRefs.FourthTabThirdPicker);
			this.ControlRefs.FourthTabPicker.Controls.Add(this.ControlRefs.FourthTabSecondPicker);
			this.ControlRefs.FourthTabPicker.Controls.Add(this.AppendFileExtCheck);
			this.ControlRefs.FourthTabPicker.Controls.Add(this.LocalizeLinksCheck);
			this.ControlRefs.FourthTabPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ControlRefs.FourthTabPicker.Location = new System.Drawing.Point(10, 10);
			this.ControlRefs.FourthTabPicker.Name = RegistryAccess.DecodeString(605064749, 4, null);
			this.ControlRefs.FourthTabPicker.Size = new System.Drawing.Size(360, 326);
			this.ControlRefs.FourthTabPicker.TabIndex = 0;
			this.ControlRefs.FourthTabPicker.TabStop = false;
			this.ControlRefs.FourthTabPicker.Text = RegistryAccess.DecodeString(605064756, 6, null);
			// 
			// c.vJ
			// 
			this.ControlRefs.FourthTabImage.Image = ((System.Drawing.Image)(resources.GetObject(BaseForm.y(1330116159, null, 2))));
			this.ControlRefs.FourthTabImage.Location = new System.Drawing.Point(8, 20);
			this.ControlRefs.FourthTabImage.Name = BaseForm.y(1330116099, null, 1);
			this.ControlRefs.FourthTabImage.Size = new System.Drawing.Size(32, 32);
			this.ControlRefs.FourthTabImage.TabIndex = 4;
			this.ControlRefs.FourthTabImage.TabStop = false;
			// 
			// c.vt
			// 
			this.ControlRefs.FourthTabThirdPicker.Controls.Add(this.ControlRefs.FourthTabRadioThree);
			this.ControlRefs.FourthTabThirdPicker.Controls.Add(this.ControlRefs.FourthTabRadioFour);
			this.ControlRefs.FourthTabThirdPicker.Controls.Add(this.ConvertPageNamesRadio);
			this.ControlRefs.FourthTabThirdPicker.Controls.Add(this.DoNotConvertNamesRadio);
			this.ControlRefs.FourthTabThirdPicker.Controls.Add(this.statusLabel);
			this.ControlRefs.FourthTabThirdPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ControlRefs.FourthTabThirdPicker.Location = new System.Drawing.Point(48, 175);
			this.ControlRefs.FourthTabThirdPicker.Name = ParameterEncoder.P('\u000F', 1284313627, typeof(FrameHeader), 0);
			this.ControlRefs.FourthTabThirdPicker.Size = new System.Drawing.Size(299, 139);
			this.ControlRefs.FourthTabThirdPicker.TabIndex = 3;
			this.ControlRefs.FourthTabThirdPicker.TabStop = false;
			this.ControlRefs.FourthTabThirdPicker.Text = ParameterEncoder.P('A', 1284313619, typeof(BrowserControl.IDocumentHost), 5);
			// 
			// c.vO
			// 
			this.ControlRefs.FourthTabRadioThree.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ControlRefs.FourthTabRadioThree.Location = new System.Drawing.Point(16, 118);
			this.ControlRefs.FourthTabRadioThree.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u0082', 25, 334938214, 5);
			this.ControlRefs.FourthTabRadioThree.Size = new System.Drawing.Size(272, 16);
			this.ControlRefs.FourthTabRadioThree.TabIndex = 4;
			this.ControlRefs.FourthTabRadioThree.Text = ParameterEncoder.P('¸', 1284313656, typeof(DownloadJob.DownloadResult), 7);
			// 
			// c.vE
			// 
			this.ControlRefs.FourthTabRadioFour.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ControlRefs.FourthTabRadioFour.Location = new System.Drawing.Point(16, 98);
			this.ControlRefs.FourthTabRadioFour.Name = BrowserControl.FeatureSettings.DecodeStringEntry('W', 22, 334938324, 0);
			this.ControlRefs.FourthTabRadioFour.Size = new System.Drawing.Size(272, 16);
			this.ControlRefs.FourthTabRadioFour.TabIndex = 3;
			this.ControlRefs.FourthTabRadioFour.Text = ParameterEncoder.P('q', 1284313812, typeof(ObjectHelpers), 3);
			// 
			// ConvertPageNamesRadio
			// 
			this.ConvertPageNamesRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ConvertPageNamesRadio.Location = new System.Drawing.Point(16, 78);
			this.ConvertPageNamesRadio.Name = FlatStyleApplier.DecryptCachedString(null, typeof(IBindingContext), 1198587313, 4);
			this.ConvertPageNamesRadio.Size = new System.Drawing.Size(272, 16);
			this.ConvertPageNamesRadio.TabIndex = 2;
			this.ConvertPageNamesRadio.Text = PreferencesPanel3.LookupString(1421703436, 1, 6L);
			// 
			// DoNotConvertNamesRadio
			// 
			this.DoNotConvertNamesRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.DoNotConvertNamesRadio.Location = new System.Drawing.Point(16, 58);
			this.DoNotConvertNamesRadio.Name = ConfigStore.StringResolver.S(401904819, 14, typeof(SplashForm), 8);
			this.DoNotConvertNamesRadio.Size = new System.Drawing.Size(272, 16);
			this.DoNotConvertNamesRadio.TabIndex = 1;
			this.DoNotConvertNamesRadio.Text = BaseForm.y(1330116104, null, 5);
			// 
			// statusLabel
			// 
			this.statusLabel.Location = new System.Drawing.Point(16, 16);
			this.statusLabel.Name = SettingsXml.DecodeString(0, 'X', 86944839, null);
			this.statusLabel.Size = new System.Drawing.Size(272, 42);
			this.statusLabel.TabIndex = 0;
			this.statusLabel.Text = SafeNativeHandle.DecodeString(994722438, null, 3);
			// 
			// c.vN
			// 
			this.ControlRefs.FourthTabSecondPicker.Controls.Add(this.PageFileNameRadio);
			this.ControlRefs.FourthTabSecondPicker.Controls.Add(this.ControlRefs.FourthTabRadioTwo);
			this.ControlRefs.FourthTabSecondPicker.Controls.Add(this.ControlRefs.FourthTabRadioOne);
			this.ControlRefs.FourthTabSecondPicker.Controls.Add(this.UnretrievedMessageRadio);
			this.ControlRefs.FourthTabSecondPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ControlRefs.FourthTabSecondPicker.Location = new System.Drawing.Point(48, 72);
			this.ControlRefs.FourthTabSecondPicker.Name = SettingsXml.DecodeString(3, 'Ý', 86944857, null);
			this.ControlRefs.FourthTabSecondPicker.Size = new System.Drawing.Size(299, 98);
			this.ControlRefs.FourthTabSecondPicker.TabIndex = 2;
			this.ControlRefs.FourthTabSecondPicker.TabStop = false;
			this.ControlRefs.FourthTabSecondPicker.Text = SettingsXml.DecodeString(2, '[', 86944851, null);
			// 
			// PageFileNameRadio
			// 
			this.PageFileNameRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.PageFileNameRadio.Location = new System.Drawing.Point(16, 76);
			this.PageFileNameRadio.Name = SafeNativeHandle.DecodeString(994722569, null, 1);
			this.PageFileNameRadio.Size = new System.Drawing.Size(272, 16);
			this.PageFileNameRadio.TabIndex = 3;
			this.PageFileNameRadio.Text = ParameterEncoder.P('_', 1284313853, typeof(PathUtilities), 5);
			// 
			// c.vv
			// 
			this.ControlRefs.FourthTabRadioTwo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ControlRefs.FourthTabRadioTwo.Location = new System.Drawing.Point(16, 56);
			this.ControlRefs.FourthTabRadioTwo.Name = BrowserControl.FeatureSettings.DecodeStringEntry('>', 14, 334938331, 8);
			this.ControlRefs.FourthTabRadioTwo.Size = new System.Drawing.Size(272, 16);
			this.ControlRefs.FourthTabRadioTwo.TabIndex = 2;
			this.ControlRefs.FourthTabRadioTwo.Text = ParameterEncoder.P('r', 1284313732, typeof(ProjectMenu), 0);
			// 
			// c.vh
			// 
			this.ControlRefs.FourthTabRadioOne.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ControlRefs.FourthTabRadioOne.Location = new System.Drawing.Point(16, 36);
			this.ControlRefs.FourthTabRadioOne.Name = BrowserControl.FeatureSettings.DecodeStringEntry('ÿ', 25, 334938333, 3);
			this.ControlRefs.FourthTabRadioOne.Size = new System.Drawing.Size(272, 16);
			this.ControlRefs.FourthTabRadioOne.TabIndex = 1;
			this.ControlRefs.FourthTabRadioOne.Text = ParameterEncoder.P('Ã', 1284313935, typeof(ValueFormatter), 0);
			// 
			// UnretrievedMessageRadio
			// 
			this.UnretrievedMessageRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.UnretrievedMessageRadio.Location = new System.Drawing.Point(16, 16);
			this.UnretrievedMessageRadio.Name = FlatStyleApplier.DecryptCachedString(null, typeof(PersistenceHelper.SettingsMetadataBuilder.RegistrationStep), 1198587312, 0);
			this.UnretrievedMessageRadio.Size = new System.Drawing.Size(272, 16);
			this.UnretrievedMessageRadio.TabIndex = 0;
			this.UnretrievedMessageRadio.Text = PreferencesPanel3.LookupString(1421703466, 5, 4L);
			// 
			// AppendFileExtCheck
			// 
			this.AppendFileExtCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AppendFileExtCheck.Location = new System.Drawing.Point(48, 40);
			this.AppendFileExtCheck.Name = ConfigStore.StringResolver.S(401904825, 1, typeof(ParameterEncoder.nm), 7);
			this.AppendFileExtCheck.Size = new System.Drawing.Size(308, 24);
			this.AppendFileExtCheck.TabIndex = 1;
			this.AppendFileExtCheck.Text = BaseForm.y(1330116207, null, 1);
			// 
			// LocalizeLinksCheck
			// 
			this.LocalizeLinksCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.LocalizeLinksCheck.Location = new System.Drawing.Point(48, 16);
			this.LocalizeLinksCheck.Name = BrowserControl.FeatureSettings.DecodeStringEntry('²', 19, 334938317, 8);
			this.LocalizeLinksCheck.Size = new System.Drawing.Size(308, 24);
			this.LocalizeLinksCheck.TabIndex = 0;
			this.LocalizeLinksCheck.Text = ResourceLookup.j(309489566, 5, null);
			this.LocalizeLinksCheck.CheckedChanged += new System.EventHandler(this.OnLimitChanged);
			// 
			// c.hP
			// 
			this.ControlRefs.ListTab.Controls.Add(this.maxFilesSelector);
			this.ControlRefs.ListTab.Location = new System.Drawing.Point(4, 22);
			this.ControlRefs.ListTab.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u0017', 13, 334938306, 2);
			this.ControlRefs.ListTab.Size = new System.Drawing.Size(382, 342);
			this.ControlRefs.ListTab.TabIndex = 4;
			this.ControlRefs.ListTab.Text = ParameterEncoder.P('~', 1284313962, typeof(Velrinia.WebSpider.Authentication.lQ), 8);
			this.ControlRefs.ListTab.UseVisualStyleBackColor = true;
			// 
			// maxFilesSelector
			// 
			this.maxFilesSelector.Controls.Add(this.ControlRefs.ListTabImageThree);
			this.maxFilesSelector.Controls.Add(this.clearUrlsButton);
			this.maxFilesSelector.Controls.Add(this.previewButton);
			this.maxFilesSelector.Controls.Add(this.addUrlButton);
			this.maxFilesSelector.Controls.Add(this.ControlRefs.FileListView);
			this.maxFilesSelector.Controls.Add(this.CustomCookiesCheck);
			this.maxFilesSelector.Controls.Add(this.ImportIeCookiesCheck);
			this.maxFilesSelector.Controls.Add(this.ControlRefs.ListTabCheck);
			this.maxFilesSelector.Controls.Add(this.ControlRefs.ListTabLabel);
			this.maxFilesSelector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.maxFilesSelector.Location = new System.Drawing.Point(10, 10);
			this.maxFilesSelector.Name = BaseForm.y(1330116181, null, 7);
			this.maxFilesSelector.Size = new System.Drawing.Size(360, 326);
			this.maxFilesSelector.TabIndex = 0;
			this.maxFilesSelector.TabStop = false;
			this.maxFilesSelector.Text = ParameterEncoder.P('W', 1284313956, typeof(SymmetricCipher.SymmetricCryptographyProviderEnum), 6);
			// 
			// c.hU
			// 
			this.ControlRefs.ListTabImageThree.Image = ((System.Drawing.Image)(resources.GetObject(SafeNativeHandle.DecodeString(994722611, null, 4))));
			this.ControlRefs.ListTabImageThree.Location = new System.Drawing.Point(8, 20);
			this.ControlRefs.ListTabImageThree.Name = SafeNativeHandle.DecodeString(994722621, null, 5);
			this.ControlRefs.ListTabImageThree.Size = new System.Drawing.Size(32, 32);
			this.ControlRefs.ListTabImageThree.TabIndex = 8;
			this.ControlRefs.ListTabImageThree.TabStop = false;
			// 
			// clearUrlsButton
			// 
			this.clearUrlsButton.Enabled = false;
			this.clearUrlsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.clearUrlsButton.Location = new System.Drawing.Point(256, 264);
			this.clearUrlsButton.Name = PreferencesPanel3.LookupString(1421703411, 0, 5L);
			this.clearUrlsButton.Size = new System.Drawing.Size(98, 23);
			this.clearUrlsButton.TabIndex = 7;
			this.clearUrlsButton.Text = RegistryAccess.DecodeString(605062194, 6, null);
			this.clearUrlsButton.Visible = false;
			this.clearUrlsButton.Click += new System.EventHandler(this.OnRemoveCookieClick);
			// 
			// previewButton
			// 
			this.previewButton.Enabled = false;
			this.previewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.previewButton.Location = new System.Drawing.Point(156, 264);
			this.previewButton.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u0083', 28, 334938312, 7);
			this.previewButton.Size = new System.Drawing.Size(98, 23);
			this.previewButton.TabIndex = 6;
			this.previewButton.Text = SafeNativeHandle.DecodeString(994725212, null, 1);
			this.previewButton.Visible = false;
			this.previewButton.Click += new System.EventHandler(this.OnEditCookieClick);
			// 
			// addUrlButton
			// 
			this.addUrlButton.Enabled = false;
			this.addUrlButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addUrlButton.Location = new System.Drawing.Point(56, 264);
			this.addUrlButton.Name = SettingsXml.DecodeString(5, '?', 86944864, null);
			this.addUrlButton.Size = new System.Drawing.Size(98, 23);
			this.addUrlButton.TabIndex = 5;
			this.addUrlButton.Text = FlatStyleApplier.DecryptCachedString(null, typeof(IBindingContext), 1198585231, 7);
			this.addUrlButton.Visible = false;
			this.addUrlButton.Click += new System.EventHandler(this.OnAddCookieClick);
			// 
			// c.hg
			// 
			this.ControlRefs.FileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.ControlRefs.ListNameColumn,
				this.ControlRefs.ListSizeColumn,
				this.ControlRefs.ListDateColumn,
				this.urlColumnHeader});
			this.ControlRefs.FileListView.Enabled = false;
			this.ControlRefs.FileListView.FullRowSelect = true;
			this.ControlRefs.FileListView.GridLines = true;
			this.ControlRefs.FileListView.HideSelection = false;
			this.ControlRefs.FileListView.Location = new System.Drawing.Point(56, 160);
			this.ControlRefs.FileListView.MultiSelect = false;
			this.ControlRefs.FileListView.Name = SafeNativeHandle.DecodeString(994722599, null, 0);
			this.ControlRefs.FileListView.Size = new System.Drawing.Size(298, 104);
			this.ControlRefs.FileListView.TabIndex = 4;
			this.ControlRefs.FileListView.UseCompatibleStateImageBehavior = false;
			this.ControlRefs.FileListView.View = System.Windows.Forms.View.Details;
			this.ControlRefs.FileListView.Visible = false;
			// 
			// c.hf
			// 
			this.ControlRefs.ListNameColumn.Text = BrowserControl.FeatureSettings.DecodeStringEntry('ø', 15, 334941089, 1);
			this.ControlRefs.ListNameColumn.Width = 72;
			// 
			// c.hi
			// 
			this.ControlRefs.ListSizeColumn.Text = SafeNativeHandle.DecodeString(994722594, null, 0);
			this.ControlRefs.ListSizeColumn.Width = 72;
			// 
			// c.hc
			// 
			this.ControlRefs.ListDateColumn.Text = SafeNativeHandle.DecodeString(994722594, null, 8);
			this.ControlRefs.ListDateColumn.Width = 72;
			// 
			// urlColumnHeader
			// 
			this.urlColumnHeader.Text = BaseForm.y(1330114868, null, 1);
			this.urlColumnHeader.Width = 68;
			// 
			// CustomCookiesCheck
			// 
			this.CustomCookiesCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CustomCookiesCheck.Location = new System.Drawing.Point(48, 136);
			this.CustomCookiesCheck.Name = SafeNativeHandle.DecodeString(994722780, null, 1);
			this.CustomCookiesCheck.Size = new System.Drawing.Size(308, 24);
			this.CustomCookiesCheck.TabIndex = 3;
			this.CustomCookiesCheck.Text = ParameterEncoder.P('¢', 1284313882, typeof(Velrinia.WebSpider.MainJobAdapter), 2);
			this.CustomCookiesCheck.Visible = false;
			this.CustomCookiesCheck.CheckedChanged += new System.EventHandler(this.UpdateButtonStates);
			// 
			// ImportIeCookiesCheck
			// 
			this.ImportIeCookiesCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ImportIeCookiesCheck.Location = new System.Drawing.Point(48, 104);
			this.ImportIeCookiesCheck.Name = BrowserControl.FeatureSettings.DecodeStringEntry('[', 5, 334938317, 7);
			this.ImportIeCookiesCheck.Size = new System.Drawing.Size(308, 24);
			this.ImportIeCookiesCheck.TabIndex = 2;
			this.ImportIeCookiesCheck.Text = ResourceLookup.j(309489492, 3, null);
			// 
			// c.hA
			// 
			this.ControlRefs.ListTabCheck.Checked = true;
			this.ControlRefs.ListTabCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ControlRefs.ListTabCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ControlRefs.ListTabCheck.Location = new System.Drawing.Point(48, 72);
			this.ControlRefs.ListTabCheck.Name = FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.WebSpider.Preferences.PreferenceKey), 1198586959, 4);
			this.ControlRefs.ListTabCheck.Size = new System.Drawing.Size(308, 24);
			this.ControlRefs.ListTabCheck.TabIndex = 1;
			this.ControlRefs.ListTabCheck.Text = ResourceLookup.j(309489534, 1, null);
			this.ControlRefs.ListTabCheck.CheckedChanged += new System.EventHandler(this.OnHostCheckChanged);
			// 
			// c.hr
			// 
			this.ControlRefs.ListTabLabel.Location = new System.Drawing.Point(48, 16);
			this.ControlRefs.ListTabLabel.Name = FlatStyleApplier.DecryptCachedString(null, typeof(DialogHost2.ControlLayout), 1198586950, 0);
			this.ControlRefs.ListTabLabel.Size = new System.Drawing.Size(308, 56);
			this.ControlRefs.ListTabLabel.TabIndex = 0;
			this.ControlRefs.ListTabLabel.Text = ResourceLookup.j(309489438, 6, null);
			// 
			// c.M
			// 
			this.ControlRefs.ThirdTab.Controls.Add(this.mirrorOptionSelector);
			this.ControlRefs.ThirdTab.Location = new System.Drawing.Point(4, 22);
			this.ControlRefs.ThirdTab.Name = SettingsXml.DecodeString(6, 'þ', 86944894, null);
			this.ControlRefs.ThirdTab.Size = new System.Drawing.Size(382, 342);
			this.ControlRefs.ThirdTab.TabIndex = 3;
			this.ControlRefs.ThirdTab.Text = ConfigStore.StringResolver.S(401907415, 9, typeof(NativeFlags), 1);
			this.ControlRefs.ThirdTab.UseVisualStyleBackColor = true;
			this.ControlRefs.ThirdTab.Visible = false;
			// 
			// mirrorOptionSelector
			// 
			this.mirrorOptionSelector.Controls.Add(this.infoPictureBox);
			this.mirrorOptionSelector.Controls.Add(this.AuthHintBox);
			this.mirrorOptionSelector.Controls.Add(this.ControlRefs.ThirdTabBox);
			this.mirrorOptionSelector.Controls.Add(this.ControlRefs.ThirdTabSecondBox);
			this.mirrorOptionSelector.Controls.Add(this.userAgentLabel);
			this.mirrorOptionSelector.Controls.Add(this.ControlRefs.ThirdTabLabelThree);
			this.mirrorOptionSelector.Controls.Add(this.ControlRefs.ThirdTabLabelTwo);
			this.mirrorOptionSelector.Controls.Add(this.ControlRefs.ThirdTabLabelOne);
			this.mirrorOptionSelector.Controls.Add(this.timeoutLabel);
			this.mirrorOptionSelector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mirrorOptionSelector.Location = new System.Drawing.Point(10, 10);
			this.mirrorOptionSelector.Name = ResourceLookup.j(309487910, 7, null);
			this.mirrorOptionSelector.Size = new System.Drawing.Size(360, 222);
			this.mirrorOptionSelector.TabIndex = 0;
			this.mirrorOptionSelector.TabStop = false;
			this.mirrorOptionSelector.Text = SettingsXml.DecodeString(5, '\u0004', 86944890, null);
			// 
			// infoPictureBox
			// 
			this.infoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(RegistryAccess.DecodeString(605064773, 5, null))));
			this.infoPictureBox.Location = new System.Drawing.Point(8, 20);
			this.infoPictureBox.Name = FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.WebSpider.Authentication.lQ), 1198586945, 0);
			this.infoPictureBox.Size = new System.Drawing.Size(32, 44);
			this.infoPictureBox.TabIndex = 8;
			this.infoPictureBox.TabStop = false;
			// 
			// AuthHintBox
			// 
			this.AuthHintBox.Location = new System.Drawing.Point(48, 160);
			this.AuthHintBox.Name = ResourceLookup.j(309489255, 3, null);
			this.AuthHintBox.Size = new System.Drawing.Size(306, 20);
			this.AuthHintBox.TabIndex = 7;
			// 
			// c.z
			// 
			this.ControlRefs.ThirdTabBox.Location = new System.Drawing.Point(48, 112);
			this.ControlRefs.ThirdTabBox.Name = ParameterEncoder.P('W', 1284313862, typeof(ChildRef), 6);
			this.ControlRefs.ThirdTabBox.PasswordChar = '*';
			this.ControlRefs.ThirdTabBox.Size = new System.Drawing.Size(306, 20);
			this.ControlRefs.ThirdTabBox.TabIndex = 6;
			// 
			// c.hN
			// 
			this.ControlRefs.ThirdTabSecondBox.Location = new System.Drawing.Point(48, 72);
			this.ControlRefs.ThirdTabSecondBox.Name = BrowserControl.FeatureSettings.DecodeStringEntry('Ø', 26, 334938293, 4);
			this.ControlRefs.ThirdTabSecondBox.PasswordChar = '*';
			this.ControlRefs.ThirdTabSecondBox.Size = new System.Drawing.Size(306, 20);
			this.ControlRefs.ThirdTabSecondBox.TabIndex = 5;
			// 
			// userAgentLabel
			// 
			this.userAgentLabel.Location = new System.Drawing.Point(48, 184);
			this.userAgentLabel.Name = BaseForm.y(1330116186, null, 7);
			this.userAgentLabel.Size = new System.Drawing.Size(308, 32);
			this.userAgentLabel.TabIndex = 4;
			this.userAgentLabel.Text = BrowserControl.FeatureSettings.DecodeStringEntry('\u0015', 9, 334938301, 1);
			// 
			// c.hh
			// 
			this.ControlRefs.ThirdTabLabelThree.Location = new System.Drawing.Point(48, 144);
			this.ControlRefs.ThirdTabLabelThree.Name = BrowserControl.FeatureSettings.DecodeStringEntry('+', 15, 334938479, 0);
			this.ControlRefs.ThirdTabLabelThree.Size = new System.Drawing.Size(308, 23);
			this.ControlRefs.ThirdTabLabelThree.TabIndex = 3;
			this.ControlRefs.ThirdTabLabelThree.Text = ParameterEncoder.P('°', 1284313912, typeof(ArrayValidator), 3);
			// 
			// c.hv
			// 
			this.ControlRefs.ThirdTabLabelTwo.Location = new System.Drawing.Point(48, 96);
			this.ControlRefs.ThirdTabLabelTwo.Name = ParameterEncoder.P('\u00A0', 1284313899, typeof(Velrinia.WebSpider.ParsingPreference), 3);
			this.ControlRefs.ThirdTabLabelTwo.Size = new System.Drawing.Size(308, 23);
			this.ControlRefs.ThirdTabLabelTwo.TabIndex = 2;
			this.ControlRefs.ThirdTabLabelTwo.Text = BrowserControl.FeatureSettings.DecodeStringEntry('\u009F', 19, 334938475, 1);
			// 
			// c.ht
			// 
			this.ControlRefs.ThirdTabLabelOne.Location = new System.Drawing.Point(48, 56);
			this.ControlRefs.ThirdTabLabelOne.Name = BrowserControl.FeatureSettings.DecodeStringEntry('9', 24, 334938460, 3);
			this.ControlRefs.ThirdTabLabelOne.Size = new System.Drawing.Size(308, 23);
			this.ControlRefs.ThirdTabLabelOne.TabIndex = 1;
			this.ControlRefs.ThirdTabLabelOne.Text = ParameterEncoder.P('\u00AD', 1284316233, typeof(MainForm3.m), 8);
			// 
			// timeoutLabel
			// 
			this.timeoutLabel.Location = new System.Drawing.Point(48, 16);
			this.timeoutLabel.Name = BaseForm.y(1330116188, null, 4);
			this.timeoutLabel.Size = new System.Drawing.Size(308, 32);
			this.timeoutLabel.TabIndex = 0;
			this.timeoutLabel.Text = BrowserControl.FeatureSettings.DecodeStringEntry('¤', 19, 334938459, 1);
			// 
			// AdvancedTab
			// 
			this.AdvancedTab.Controls.Add(this.modeSelector);
			this.AdvancedTab.Controls.Add(this.ControlRefs.FourthTabFifthPicker);
			this.AdvancedTab.Location = new System.Drawing.Point(4, 22);
			this.AdvancedTab.Name = BrowserControl.FeatureSettings.DecodeStringEntry('i', 20, 334938622, 5);
			this.AdvancedTab.Size = new System.Drawing.Size(382, 342);
			this.AdvancedTab.TabIndex = 6;
			this.AdvancedTab.Text = ResourceLookup.j(309489254, 7, null);
			this.AdvancedTab.UseVisualStyleBackColor = true;
			// 
			// modeSelector
			// 
			this.modeSelector.Controls.Add(this.ControlRefs.FourthTabButtonTwo);
			this.modeSelector.Controls.Add(this.ControlRefs.FourthTabButtonThree);
			this.modeSelector.Controls.Add(this.ControlRefs.FourthTabButtonOne);
			this.modeSelector.Controls.Add(this.ControlRefs.FourthTabFourthImage);
			this.modeSelector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.modeSelector.Location = new System.Drawing.Point(10, 69);
			this.modeSelector.Name = PreferencesPanel3.LookupString(1421703409, 5, 15L);
			this.modeSelector.Size = new System.Drawing.Size(360, 73);
			this.modeSelector.TabIndex = 1;
			this.modeSelector.TabStop = false;
			this.modeSelector.Text = ParameterEncoder.P('V', 1284313894, typeof(IProjectProcessor), 5);
			// 
			// c.vr
			// 
			this.ControlRefs.FourthTabButtonTwo.Location = new System.Drawing.Point(254, 19);
			this.ControlRefs.FourthTabButtonTwo.Name = ParameterEncoder.P('¬', 1284314067, typeof(Velrinia.WebSpider.CookiePreference), 0);
			this.ControlRefs.FourthTabButtonTwo.Size = new System.Drawing.Size(98, 23);
			this.ControlRefs.FourthTabButtonTwo.TabIndex = 3;
			this.ControlRefs.FourthTabButtonTwo.Text = BrowserControl.FeatureSettings.DecodeStringEntry('\u0006', 2, 334938606, 8);
			this.ControlRefs.FourthTabButtonTwo.UseVisualStyleBackColor = true;
			this.ControlRefs.FourthTabButtonTwo.Click += new System.EventHandler(this.OnShowSettingsClick);
			// 
			// c.vf
			// 
			this.ControlRefs.FourthTabButtonThree.Location = new System.Drawing.Point(150, 19);
			this.ControlRefs.FourthTabButtonThree.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u001D', 16, 334938581, 0);
			this.ControlRefs.FourthTabButtonThree.Size = new System.Drawing.Size(98, 23);
			this.ControlRefs.FourthTabButtonThree.TabIndex = 2;
			this.ControlRefs.FourthTabButtonThree.UseVisualStyleBackColor = true;
			this.ControlRefs.FourthTabButtonThree.Visible = false;
			// 
			// c.vi
			// 
			this.ControlRefs.FourthTabButtonOne.Location = new System.Drawing.Point(46, 19);
			this.ControlRefs.FourthTabButtonOne.Name = BrowserControl.FeatureSettings.DecodeStringEntry('ô', 19, 334938581, 5);
			this.ControlRefs.FourthTabButtonOne.Size = new System.Drawing.Size(98, 23);
			this.ControlRefs.FourthTabButtonOne.TabIndex = 1;
			this.ControlRefs.FourthTabButtonOne.Text = ParameterEncoder.P('É', 1284314062, typeof(ArrayValidator), 0);
			this.ControlRefs.FourthTabButtonOne.UseVisualStyleBackColor = true;
			this.ControlRefs.FourthTabButtonOne.Visible = false;
			// 
			// c.vc
			// 
			this.ControlRefs.FourthTabFourthImage.Image = ((System.Drawing.Image)(resources.GetObject(RegistryAccess.DecodeString(605064791, 0, null))));
			this.ControlRefs.FourthTabFourthImage.Location = new System.Drawing.Point(8, 20);
			this.ControlRefs.FourthTabFourthImage.Name = RegistryAccess.DecodeString(605064799, 5, null);
			this.ControlRefs.FourthTabFourthImage.Size = new System.Drawing.Size(32, 32);
			this.ControlRefs.FourthTabFourthImage.TabIndex = 0;
			this.ControlRefs.FourthTabFourthImage.TabStop = false;
			// 
			// c.vK
			// 
			this.ControlRefs.FourthTabFifthPicker.Controls.Add(this.ControlRefs.FourthTabCheck);
			this.ControlRefs.FourthTabFifthPicker.Controls.Add(this.ControlRefs.FourthTabThirdImage);
			this.ControlRefs.FourthTabFifthPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ControlRefs.FourthTabFifthPicker.Location = new System.Drawing.Point(10, 10);
			this.ControlRefs.FourthTabFifthPicker.Name = RegistryAccess.DecodeString(605064801, 6, null);
			this.ControlRefs.FourthTabFifthPicker.Size = new System.Drawing.Size(360, 54);
			this.ControlRefs.FourthTabFifthPicker.TabIndex = 0;
			this.ControlRefs.FourthTabFifthPicker.TabStop = false;
			this.ControlRefs.FourthTabFifthPicker.Text = RegistryAccess.DecodeString(605064808, 8, null);
			// 
			// c.vl
			// 
			this.ControlRefs.FourthTabCheck.AutoSize = true;
			this.ControlRefs.FourthTabCheck.Location = new System.Drawing.Point(46, 20);
			this.ControlRefs.FourthTabCheck.Name = PreferencesPanel3.LookupString(1421703416, 1, 10L);
			this.ControlRefs.FourthTabCheck.Size = new System.Drawing.Size(153, 17);
			this.ControlRefs.FourthTabCheck.TabIndex = 1;
			this.ControlRefs.FourthTabCheck.Text = RegistryAccess.DecodeString(605064831, 5, null);
			this.ControlRefs.FourthTabCheck.UseVisualStyleBackColor = true;
			this.ControlRefs.FourthTabCheck.CheckedChanged += new System.EventHandler(this.SyncPreferencesFromForm);
			// 
			// c.vP
			// 
			this.ControlRefs.FourthTabThirdImage.Image = ((System.Drawing.Image)(resources.GetObject(BaseForm.y(1330116260, null, 7))));
			this.ControlRefs.FourthTabThirdImage.Location = new System.Drawing.Point(8, 20);
			this.ControlRefs.FourthTabThirdImage.Name = BaseForm.y(1330116269, null, 5);
			this.ControlRefs.FourthTabThirdImage.Size = new System.Drawing.Size(32, 32);
			this.ControlRefs.FourthTabThirdImage.TabIndex = 0;
			this.ControlRefs.FourthTabThirdImage.TabStop = false;
			// 
			// SettingsPanel3
			// 
			this.Controls.Add(this.ControlRefs.MainTabs);
			this.Name = ParameterEncoder.P('\u009A', 1284313624, typeof(IPackageBackend), 3);
			this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 35);
			this.Size = new System.Drawing.Size(392, 368);
			this.ControlRefs.MainTabs.ResumeLayout(false);
			this.SaveTabPage.ResumeLayout(false);
			this.delaySelector.ResumeLayout(false);
			this.delaySelector.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			this.ControlRefs.ThirdTabPicker.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
			this.urlSourceSelector.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ThirdTabImageTwo)).EndInit();
			this.Strings.ResumeLayout(false);
			this.Strings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ThirdTabImageOne)).EndInit();
			this.ControlRefs.GeneralTab.ResumeLayout(false);
			this.ControlRefs.FourthTabFourthPicker.ResumeLayout(false);
			this.ControlRefs.FourthTabFourthPicker.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.FourthTabSecondImage)).EndInit();
			this.ControlRefs.SecondaryPicker.ResumeLayout(false);
			this.ControlRefs.SecondaryPicker.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).EndInit();
			this.ControlRefs.PrimaryPicker.ResumeLayout(false);
			this.ControlRefs.PrimaryPicker.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ThirdTabImageThree)).EndInit();
			this.startUrlSelector.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).EndInit();
			this.ControlRefs.SecondTab.ResumeLayout(false);
			this.limitSelector.ResumeLayout(false);
			this.limitSelector.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
			this.depthSelector.ResumeLayout(false);
			this.depthSelector.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ThirdTabImageFour)).EndInit();
			this.proxyEnabledSelector.ResumeLayout(false);
			this.proxyEnabledSelector.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ListTabImageOne)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ConnectionCountSlider)).EndInit();
			this.ControlRefs.ListTabPicker.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ListTabImageTwo)).EndInit();
			this.ControlRefs.FourthTab.ResumeLayout(false);
			this.ControlRefs.FourthTabPicker.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.FourthTabImage)).EndInit();
			this.ControlRefs.FourthTabThirdPicker.ResumeLayout(false);
			this.ControlRefs.FourthTabSecondPicker.ResumeLayout(false);
			this.ControlRefs.ListTab.ResumeLayout(false);
			this.maxFilesSelector.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.ListTabImageThree)).EndInit();
			this.ControlRefs.ThirdTab.ResumeLayout(false);
			this.mirrorOptionSelector.ResumeLayout(false);
			this.mirrorOptionSelector.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).EndInit();
			this.AdvancedTab.ResumeLayout(false);
			this.modeSelector.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.FourthTabFourthImage)).EndInit();
			this.ControlRefs.FourthTabFifthPicker.ResumeLayout(false);
			this.ControlRefs.FourthTabFifthPicker.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ControlRefs.FourthTabThirdImage)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
