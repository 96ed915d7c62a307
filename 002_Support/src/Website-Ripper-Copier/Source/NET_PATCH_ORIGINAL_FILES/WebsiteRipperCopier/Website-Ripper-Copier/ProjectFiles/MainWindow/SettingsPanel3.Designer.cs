namespace Support
{
	public partial class SettingsPanel3 : System.Windows.Forms.UserControl, IWindowHost
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsPanel3));
			this.c.N = new System.Windows.Forms.TabControl();
			this.SaveTabPage = new System.Windows.Forms.TabPage();
			this.delaySelector = new FlatGroupBox();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.TempDirBrowseButton = new System.Windows.Forms.Button();
			this.c.hE = new System.Windows.Forms.TextBox();
			this.CustomTempDirRadio = new System.Windows.Forms.RadioButton();
			this.UseTempDirRadio = new System.Windows.Forms.RadioButton();
			this.c.hJ = new FlatGroupBox();
			this.previewPictureBox = new System.Windows.Forms.PictureBox();
			this.c.h = new System.Windows.Forms.RadioButton();
			this.c.v = new System.Windows.Forms.RadioButton();
			this.c.t = new System.Windows.Forms.RadioButton();
			this.urlSourceSelector = new FlatGroupBox();
			this.c.hQ = new System.Windows.Forms.PictureBox();
			this.c.hl = new System.Windows.Forms.RadioButton();
			this.ConnectionModeRadio = new System.Windows.Forms.RadioButton();
			this.c.O = new System.Windows.Forms.RadioButton();
			this.c.E = new System.Windows.Forms.RadioButton();
			this.Strings = new FlatGroupBox();
			this.c.hb = new System.Windows.Forms.PictureBox();
			this.c.J = new System.Windows.Forms.Button();
			this.SaveDirectoryBox = new System.Windows.Forms.TextBox();
			this.c.b = new System.Windows.Forms.TabPage();
			this.c.vY = new FlatGroupBox();
			this.ParsingMethodBox = new System.Windows.Forms.TextBox();
			this.saveFolderLabel = new System.Windows.Forms.Label();
			this.c.vS = new System.Windows.Forms.PictureBox();
			this.c.Y = new FlatGroupBox();
			this.c.hK = new System.Windows.Forms.Button();
			this.warningPictureBox = new System.Windows.Forms.PictureBox();
			this.c.hO = new System.Windows.Forms.TextBox();
			this.delayLabel = new System.Windows.Forms.Label();
			this.CancelButton = new System.Windows.Forms.Button();
			this.SaveLabel = new System.Windows.Forms.Label();
			this.c.S = new FlatGroupBox();
			this.c.hY = new System.Windows.Forms.PictureBox();
			this.c.W = new System.Windows.Forms.TextBox();
			this.c.K = new System.Windows.Forms.Label();
			this.c.l = new System.Windows.Forms.TextBox();
			this.c.P = new System.Windows.Forms.Label();
			this.c.r = new System.Windows.Forms.TextBox();
			this.urlLabel = new System.Windows.Forms.Label();
			this.c.f = new System.Windows.Forms.Label();
			this.startUrlSelector = new FlatGroupBox();
			this.c.vW = new System.Windows.Forms.Button();
			this.saveFolderButton = new System.Windows.Forms.Button();
			this.statusPictureBox = new System.Windows.Forms.PictureBox();
			this.c.i = new System.Windows.Forms.TabPage();
			this.limitSelector = new FlatGroupBox();
			this.c.vb = new System.Windows.Forms.TextBox();
			this.hintLabel = new System.Windows.Forms.Label();
			this.helpPictureBox = new System.Windows.Forms.PictureBox();
			this.depthSelector = new FlatGroupBox();
			this.c.hW = new System.Windows.Forms.PictureBox();
			this.c.c = new System.Windows.Forms.TextBox();
			this.depthLabel = new System.Windows.Forms.Label();
			this.RetriesBox = new System.Windows.Forms.TextBox();
			this.c.g = new System.Windows.Forms.Label();
			this.TimeoutBox = new System.Windows.Forms.TextBox();
			this.c.A = new System.Windows.Forms.Label();
			this.c.d = new System.Windows.Forms.Label();
			this.proxyEnabledSelector = new FlatGroupBox();
			this.c.hX = new System.Windows.Forms.PictureBox();
			this.proxyLabel = new System.Windows.Forms.Label();
			this.ConnectionCountSlider = new TransparentTrackBar();
			this.c.X = new System.Windows.Forms.Label();
			this.c.Q = new System.Windows.Forms.Label();
			this.c.hd = new FlatGroupBox();
			this.PriorityCombo = new System.Windows.Forms.ComboBox();
			this.c.hS = new System.Windows.Forms.PictureBox();
			this.c.U = new System.Windows.Forms.Label();
			this.c.hM = new System.Windows.Forms.TabPage();
			this.c.hz = new FlatGroupBox();
			this.c.vJ = new System.Windows.Forms.PictureBox();
			this.c.vt = new FlatGroupBox();
			this.c.vO = new System.Windows.Forms.RadioButton();
			this.c.vE = new System.Windows.Forms.RadioButton();
			this.ConvertPageNamesRadio = new System.Windows.Forms.RadioButton();
			this.DoNotConvertNamesRadio = new System.Windows.Forms.RadioButton();
			this.statusLabel = new System.Windows.Forms.Label();
			this.c.vN = new FlatGroupBox();
			this.PageFileNameRadio = new System.Windows.Forms.RadioButton();
			this.c.vv = new System.Windows.Forms.RadioButton();
			this.c.vh = new System.Windows.Forms.RadioButton();
			this.UnretrievedMessageRadio = new System.Windows.Forms.RadioButton();
			this.AppendFileExtCheck = new System.Windows.Forms.CheckBox();
			this.LocalizeLinksCheck = new System.Windows.Forms.CheckBox();
			this.c.hP = new System.Windows.Forms.TabPage();
			this.maxFilesSelector = new FlatGroupBox();
			this.c.hU = new System.Windows.Forms.PictureBox();
			this.clearUrlsButton = new System.Windows.Forms.Button();
			this.previewButton = new System.Windows.Forms.Button();
			this.addUrlButton = new System.Windows.Forms.Button();
			this.c.hg = new System.Windows.Forms.ListView();
			this.c.hf = new System.Windows.Forms.ColumnHeader();
			this.c.hi = new System.Windows.Forms.ColumnHeader();
			this.c.hc = new System.Windows.Forms.ColumnHeader();
			this.urlColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.CustomCookiesCheck = new System.Windows.Forms.CheckBox();
			this.ImportIeCookiesCheck = new System.Windows.Forms.CheckBox();
			this.c.hA = new System.Windows.Forms.CheckBox();
			this.c.hr = new System.Windows.Forms.Label();
			this.c.M = new System.Windows.Forms.TabPage();
			this.mirrorOptionSelector = new FlatGroupBox();
			this.infoPictureBox = new System.Windows.Forms.PictureBox();
			this.AuthHintBox = new System.Windows.Forms.TextBox();
			this.c.z = new System.Windows.Forms.TextBox();
			this.c.hN = new System.Windows.Forms.TextBox();
			this.userAgentLabel = new System.Windows.Forms.Label();
			this.c.hh = new System.Windows.Forms.Label();
			this.c.hv = new System.Windows.Forms.Label();
			this.c.ht = new System.Windows.Forms.Label();
			this.timeoutLabel = new System.Windows.Forms.Label();
			this.AdvancedTab = new System.Windows.Forms.TabPage();
			this.modeSelector = new FlatGroupBox();
			this.c.vr = new System.Windows.Forms.Button();
			this.c.vf = new System.Windows.Forms.Button();
			this.c.vi = new System.Windows.Forms.Button();
			this.c.vc = new System.Windows.Forms.PictureBox();
			this.c.vK = new FlatGroupBox();
			this.c.vl = new System.Windows.Forms.CheckBox();
			this.c.vP = new System.Windows.Forms.PictureBox();
			this.c.N.SuspendLayout();
			this.SaveTabPage.SuspendLayout();
			this.delaySelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			this.c.hJ.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
			this.urlSourceSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.hQ)).BeginInit();
			this.Strings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.hb)).BeginInit();
			this.c.b.SuspendLayout();
			this.c.vY.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.vS)).BeginInit();
			this.c.Y.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).BeginInit();
			this.c.S.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.hY)).BeginInit();
			this.startUrlSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).BeginInit();
			this.c.i.SuspendLayout();
			this.limitSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
			this.depthSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.hW)).BeginInit();
			this.proxyEnabledSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.hX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ConnectionCountSlider)).BeginInit();
			this.c.hd.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.hS)).BeginInit();
			this.c.hM.SuspendLayout();
			this.c.hz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.vJ)).BeginInit();
			this.c.vt.SuspendLayout();
			this.c.vN.SuspendLayout();
			this.c.hP.SuspendLayout();
			this.maxFilesSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.hU)).BeginInit();
			this.c.M.SuspendLayout();
			this.mirrorOptionSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).BeginInit();
			this.AdvancedTab.SuspendLayout();
			this.modeSelector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.vc)).BeginInit();
			this.c.vK.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.vP)).BeginInit();
			this.SuspendLayout();
			// 
			// tab control
			// 
			this.c.N.Controls.Add(this.SaveTabPage);
			this.c.N.Controls.Add(this.c.b);
			this.c.N.Controls.Add(this.c.i);
			this.c.N.Controls.Add(this.c.hM);
			this.c.N.Controls.Add(this.c.hP);
			this.c.N.Controls.Add(this.c.M);
			this.c.N.Controls.Add(this.AdvancedTab);
			this.c.N.Location = new System.Drawing.Point(0, 0);
			this.c.N.Name = RegistryAccess.DecodeString(605062472, 1, null);
			this.c.N.SelectedIndex = 0;
			this.c.N.Size = new System.Drawing.Size(390, 368);
			this.c.N.TabIndex = 1;
			// 
			// SaveTabPage
			// 
			this.SaveTabPage.Controls.Add(this.delaySelector);
			this.SaveTabPage.Controls.Add(this.c.hJ);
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
			this.delaySelector.Controls.Add(this.c.hE);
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
			this.c.hE.Location = new System.Drawing.Point(104, 40);
			this.c.hE.Name = BaseForm.y(1330116509, null, 1);
			this.c.hE.Size = new System.Drawing.Size(222, 20);
			this.c.hE.TabIndex = 2;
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
			this.c.hJ.Controls.Add(this.previewPictureBox);
			this.c.hJ.Controls.Add(this.c.h);
			this.c.hJ.Controls.Add(this.c.v);
			this.c.hJ.Controls.Add(this.c.t);
			this.c.hJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.c.hJ.Location = new System.Drawing.Point(10, 252);
			this.c.hJ.Name = ResourceLookup.j(309488746, 4, null);
			this.c.hJ.Size = new System.Drawing.Size(362, 84);
			this.c.hJ.TabIndex = 4;
			this.c.hJ.TabStop = false;
			this.c.hJ.Text = ResourceLookup.j(309488744, 3, null);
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
			this.c.h.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.c.h.Location = new System.Drawing.Point(48, 56);
			this.c.h.Name = BaseForm.y(1330115059, null, 0);
			this.c.h.Size = new System.Drawing.Size(308, 24);
			this.c.h.TabIndex = 2;
			this.c.h.Text = ParameterEncoder.P('Ó', 1284316296, typeof(xi), 0);
			// 
			// c.v
			// 
			this.c.v.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.c.v.Location = new System.Drawing.Point(48, 40);
			this.c.v.Name = ResourceLookup.j(309487905, 4, null);
			this.c.v.Size = new System.Drawing.Size(308, 16);
			this.c.v.TabIndex = 1;
			this.c.v.Text = ParameterEncoder.P('î', 1284316501, typeof(Velrinia.WebSpider.DownloadConstrains.CategoryKeys), 2);
			// 
			// c.t
			// 
			this.c.t.Checked = true;
			this.c.t.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.c.t.Location = new System.Drawing.Point(48, 16);
			this.c.t.Name = ConfigStore.StringResolver.S(401907412, 14, typeof(IUserSession), 6);
			this.c.t.Size = new System.Drawing.Size(308, 24);
			this.c.t.TabIndex = 0;
			this.c.t.TabStop = true;
			this.c.t.Text = ParameterEncoder.P('\r', 1284316514, typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions), 7);
			// 
			// urlSourceSelector
			// 
			this.urlSourceSelector.Controls.Add(this.c.hQ);
			this.urlSourceSelector.Controls.Add(this.c.hl);
			this.urlSourceSelector.Controls.Add(this.ConnectionModeRadio);
			this.urlSourceSelector.Controls.Add(this.c.O);
			this.urlSourceSelector.Controls.Add(this.c.E);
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
			this.c.hQ.Image = ((System.Drawing.Image)(resources.GetObject(SettingsXml.DecodeString(1, 'Ü', 86944908, null))));
			this.c.hQ.Location = new System.Drawing.Point(8, 20);
			this.c.hQ.Name = SettingsXml.DecodeString(7, 'ª', 86944897, null);
			this.c.hQ.Size = new System.Drawing.Size(32, 32);
			this.c.hQ.TabIndex = 4;
			this.c.hQ.TabStop = false;
			// 
			// c.hl
			// 
			this.c.hl.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.c.hl.Location = new System.Drawing.Point(48, 80);
			this.c.hl.Name = SettingsXml.DecodeString(2, '\u001C', 86944927, null);
			this.c.hl.Size = new System.Drawing.Size(308, 16);
			this.c.hl.TabIndex = 3;
			this.c.hl.Text = ConfigStore.StringResolver.S(401905418, 6, typeof(InteropHelpers.FixedRecordSixteen), 1);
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
			this.c.O.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.c.O.Location = new System.Drawing.Point(48, 40);
			this.c.O.Name = ConfigStore.StringResolver.S(401907319, 8, typeof(InteropHelpers2), 5);
			this.c.O.Size = new System.Drawing.Size(308, 16);
			this.c.O.TabIndex = 1;
			this.c.O.Text = BrowserControl.FeatureSettings.DecodeStringEntry('_', 21, 334938149, 4);
			// 
			// c.E
			// 
			this.c.E.Checked = true;
			this.c.E.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.c.E.Location = new System.Drawing.Point(48, 16);
			this.c.E.Name = BrowserControl.FeatureSettings.DecodeStringEntry('å', 17, 334941375, 6);
			this.c.E.Size = new System.Drawing.Size(308, 24);
			this.c.E.TabIndex = 0;
			this.c.E.TabStop = true;
			this.c.E.Text = BrowserControl.FeatureSettings.DecodeStringEntry('\u008E', 28, 334938131, 8);
			// 
			// Strings
			// 
			this.Strings.Controls.Add(this.c.hb);
			this.Strings.Controls.Add(this.c.J);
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
			this.c.hb.Image = ((System.Drawing.Image)(resources.GetObject(ResourceLookup.j(309488648, 4, null))));
			this.c.hb.Location = new System.Drawing.Point(8, 20);
			this.c.hb.Name = ResourceLookup.j(309488657, 2, null);
			this.c.hb.Size = new System.Drawing.Size(32, 32);
			this.c.hb.TabIndex = 2;
			this.c.hb.TabStop = false;
			// 
			// c.J
			// 
			this.c.J.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.c.J.Location = new System.Drawing.Point(330, 24);
			this.c.J.Name = RegistryAccess.DecodeString(605062925, 0, null);
			this.c.J.Size = new System.Drawing.Size(24, 20);
			this.c.J.TabIndex = 1;
			this.c.J.Text = SafeNativeHandle.DecodeString(994725512, null, 7);
			this.c.J.Click += new System.EventHandler(this.OnBrowseClick);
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
			this.c.b.Controls.Add(this.c.vY);
			this.c.b.Controls.Add(this.c.Y);
			this.c.b.Controls.Add(this.c.S);
			this.c.b.Controls.Add(this.startUrlSelector);
			this.c.b.Location = new System.Drawing.Point(4, 22);
			this.c.b.Name = ResourceLookup.j(309487746, 1, null);
			this.c.b.Padding = new System.Windows.Forms.Padding(10);
			this.c.b.Size = new System.Drawing.Size(382, 342);
			this.c.b.TabIndex = 2;
			this.c.b.Text = FlatStyleApplier.DecryptCachedString(null, typeof(NativeHelpers.ResourceStrings), 1198587353, 3);
			this.c.b.UseVisualStyleBackColor = true;
			this.c.b.Visible = false;
			// 
			// c.vY
			// 
			this.c.vY.Controls.Add(this.ParsingMethodBox);
			this.c.vY.Controls.Add(this.saveFolderLabel);
			this.c.vY.Controls.Add(this.c.vS);
			this.c.vY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.c.vY.Location = new System.Drawing.Point(10, 10);
			this.c.vY.Name = ParameterEncoder.P('J', 1284316471, typeof(EntryKind), 7);
			this.c.vY.Size = new System.Drawing.Size(362, 54);
			this.c.vY.TabIndex = 4;
			this.c.vY.TabStop = false;
			this.c.vY.Text = ParameterEncoder.P('á', 1284316451, typeof(SoapMessage), 8);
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
			this.c.vS.Image = ((System.Drawing.Image)(resources.GetObject(ParameterEncoder.P('\u009E', 1284316618, typeof(AB), 7))));
			this.c.vS.Location = new System.Drawing.Point(8, 20);
			this.c.vS.Name = ParameterEncoder.P('¬', 1284316608, typeof(InteropHelpers.FixedRecordTwelve), 2);
			this.c.vS.Size = new System.Drawing.Size(32, 32);
			this.c.vS.TabIndex = 0;
			this.c.vS.TabStop = false;
			// 
			// c.Y
			// 
			this.c.Y.Controls.Add(this.c.hK);
			this.c.Y.Controls.Add(this.warningPictureBox);
			this.c.Y.Controls.Add(this.c.hO);
			this.c.Y.Controls.Add(this.delayLabel);
			this.c.Y.Controls.Add(this.CancelButton);
			this.c.Y.Controls.Add(this.SaveLabel);
			this.c.Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.c.Y.Location = new System.Drawing.Point(10, 203);
			this.c.Y.Name = SettingsXml.DecodeString(2, 'Ä', 86944914, null);
			this.c.Y.Size = new System.Drawing.Size(362, 133);
			this.c.Y.TabIndex = 7;
			this.c.Y.TabStop = false;
			this.c.Y.Text = SettingsXml.DecodeString(5, 'Á', 86944913, null);
			// 
			// c.hK
			// 
			this.c.hK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.c.hK.Location = new System.Drawing.Point(282, 56);
			this.c.hK.Name = ConfigStore.StringResolver.S(401905592, 14, typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.NotificationSettings), 7);
			this.c.hK.Size = new System.Drawing.Size(75, 23);
			this.c.hK.TabIndex = 3;
			this.c.hK.Text = RegistryAccess.DecodeString(605062191, 1, null);
			this.c.hK.Click += new System.EventHandler(this.OnPreviewClick);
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
			this.c.hO.Location = new System.Drawing.Point(48, 56);
			this.c.hO.Name = RegistryAccess.DecodeString(605065133, 3, null);
			this.c.hO.Size = new System.Drawing.Size(230, 20);
			this.c.hO.TabIndex = 2;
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
			this.c.S.Controls.Add(this.c.hY);
			this.c.S.Controls.Add(this.c.W);
			this.c.S.Controls.Add(this.c.K);
			this.c.S.Controls.Add(this.c.l);
			this.c.S.Controls.Add(this.c.P);
			this.c.S.Controls.Add(this.c.r);
			this.c.S.Controls.Add(this.urlLabel);
			this.c.S.Controls.Add(this.c.f);
			this.c.S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.c.S.Location = new System.Drawing.Point(10, 69);
			this.c.S.Name = BaseForm.y(1330114602, null, 0);
			this.c.S.Size = new System.Drawing.Size(362, 70);
			this.c.S.TabIndex = 5;
			this.c.S.TabStop = false;
			this.c.S.Text = RegistryAccess.DecodeString(605065130, 1, null);
			// 
			// c.hY
			// 
			this.c.hY.Image = ((System.Drawing.Image)(resources.GetObject(BaseForm.y(1330116598, null, 7))));
			this.c.hY.Location = new System.Drawing.Point(8, 20);
			this.c.hY.Name = BaseForm.y(1330116545, null, 7);
			this.c.hY.Size = new System.Drawing.Size(32, 32);
			this.c.hY.TabIndex = 7;
			this.c.hY.TabStop = false;
			// 
			// c.W
			// 
			this.c.W.Location = new System.Drawing.Point(320, 40);
			this.c.W.Name = RegistryAccess.DecodeString(605062458, 4, null);
			this.c.W.Size = new System.Drawing.Size(34, 20);
			this.c.W.TabIndex = 6;
			// 
			// c.K
			// 
			this.c.K.Location = new System.Drawing.Point(256, 40);
			this.c.K.Name = SafeNativeHandle.DecodeString(994722349, null, 4);
			this.c.K.Size = new System.Drawing.Size(72, 16);
			this.c.K.TabIndex = 5;
			this.c.K.Text = BaseForm.y(1330116549, null, 4);
			// 
			// c.l
			// 
			this.c.l.Location = new System.Drawing.Point(208, 40);
			this.c.l.Name = RegistryAccess.DecodeString(605062178, 7, null);
			this.c.l.Size = new System.Drawing.Size(34, 20);
			this.c.l.TabIndex = 4;
			// 
			// c.P
			// 
			this.c.P.Location = new System.Drawing.Point(168, 40);
			this.c.P.Name = BaseForm.y(1330116565, null, 7);
			this.c.P.Size = new System.Drawing.Size(48, 16);
			this.c.P.TabIndex = 3;
			this.c.P.Text = SafeNativeHandle.DecodeString(994722513, null, 5);
			// 
			// c.r
			// 
			this.c.r.Location = new System.Drawing.Point(120, 40);
			this.c.r.Name = SafeNativeHandle.DecodeString(994722527, null, 6);
			this.c.r.Size = new System.Drawing.Size(34, 20);
			this.c.r.TabIndex = 2;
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
			this.c.f.Location = new System.Drawing.Point(48, 16);
			this.c.f.Name = BaseForm.y(1330116143, null, 3);
			this.c.f.Size = new System.Drawing.Size(308, 16);
			this.c.f.TabIndex = 0;
			this.c.f.Text = SafeNativeHandle.DecodeString(994722508, null, 8);
			// 
			// startUrlSelector
			// 
			this.startUrlSelector.Controls.Add(this.c.vW);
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
			this.c.vW.Location = new System.Drawing.Point(248, 19);
			this.c.vW.Name = SettingsXml.DecodeString(7, '\u008F', 86944990, null);
			this.c.vW.Size = new System.Drawing.Size(106, 23);
			this.c.vW.TabIndex = 6;
			this.c.vW.Text = ResourceLookup.j(309488455, 8, null);
			this.c.vW.UseVisualStyleBackColor = true;
			this.c.vW.Click += new System.EventHandler(this.OnShowFirstSectionClick);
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
			this.c.i.Controls.Add(this.limitSelector);
			this.c.i.Controls.Add(this.depthSelector);
			this.c.i.Controls.Add(this.proxyEnabledSelector);
			this.c.i.Controls.Add(this.c.hd);
			this.c.i.Location = new System.Drawing.Point(4, 22);
			this.c.i.Name = BaseForm.y(1330115049, null, 1);
			this.c.i.Padding = new System.Windows.Forms.Padding(10);
			this.c.i.Size = new System.Drawing.Size(382, 342);
			this.c.i.TabIndex = 1;
			this.c.i.Text = RegistryAccess.DecodeString(605065164, 2, null);
			this.c.i.ToolTipText = PreferencesPanel3.LookupString(1421703587, 5, 9L);
			this.c.i.UseVisualStyleBackColor = true;
			this.c.i.Visible = false;
			// 
			// limitSelector
			// 
			this.limitSelector.Controls.Add(this.c.vb);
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
			this.c.vb.Location = new System.Drawing.Point(248, 24);
			this.c.vb.Name = FlatStyleApplier.DecryptCachedString(null, typeof(BrowserControl), 1198587268, 7);
			this.c.vb.Size = new System.Drawing.Size(106, 20);
			this.c.vb.TabIndex = 2;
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
			this.depthSelector.Controls.Add(this.c.hW);
			this.depthSelector.Controls.Add(this.c.c);
			this.depthSelector.Controls.Add(this.depthLabel);
			this.depthSelector.Controls.Add(this.RetriesBox);
			this.depthSelector.Controls.Add(this.c.g);
			this.depthSelector.Controls.Add(this.TimeoutBox);
			this.depthSelector.Controls.Add(this.c.A);
			this.depthSelector.Controls.Add(this.c.d);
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
			this.c.hW.Image = ((System.Drawing.Image)(resources.GetObject(SafeNativeHandle.DecodeString(994722534, null, 8))));
			this.c.hW.Location = new System.Drawing.Point(8, 20);
			this.c.hW.Name = SafeNativeHandle.DecodeString(994722452, null, 7);
			this.c.hW.Size = new System.Drawing.Size(32, 32);
			this.c.hW.TabIndex = 7;
			this.c.hW.TabStop = false;
			// 
			// c.c
			// 
			this.c.c.Location = new System.Drawing.Point(320, 40);
			this.c.c.Name = BaseForm.y(1330116145, null, 6);
			this.c.c.Size = new System.Drawing.Size(34, 20);
			this.c.c.TabIndex = 6;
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
			this.c.g.Location = new System.Drawing.Point(168, 40);
			this.c.g.Name = SafeNativeHandle.DecodeString(994725387, null, 5);
			this.c.g.Size = new System.Drawing.Size(48, 16);
			this.c.g.TabIndex = 3;
			this.c.g.Text = SafeNativeHandle.DecodeString(994722519, null, 3);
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
			this.c.A.Location = new System.Drawing.Point(48, 40);
			this.c.A.Name = ParameterEncoder.P('¸', 1284316663, typeof(ValueHolder), 4);
			this.c.A.Size = new System.Drawing.Size(80, 16);
			this.c.A.TabIndex = 1;
			this.c.A.Text = BaseForm.y(1330116574, null, 3);
			// 
			// c.d
			// 
			this.c.d.Location = new System.Drawing.Point(48, 16);
			this.c.d.Name = SettingsXml.DecodeString(2, '\u0083', 86944098, null);
			this.c.d.Size = new System.Drawing.Size(308, 16);
			this.c.d.TabIndex = 0;
			this.c.d.Text = SafeNativeHandle.DecodeString(994722503, null, 3);
			// 
			// proxyEnabledSelector
			// 
			this.proxyEnabledSelector.Controls.Add(this.c.hX);
			this.proxyEnabledSelector.Controls.Add(this.proxyLabel);
			this.proxyEnabledSelector.Controls.Add(this.ConnectionCountSlider);
			this.proxyEnabledSelector.Controls.Add(this.c.X);
			this.proxyEnabledSelector.Controls.Add(this.c.Q);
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
			this.c.hX.Image = ((System.Drawing.Image)(resources.GetObject(ParameterEncoder.P('M', 1284316646, typeof(PatternMatches.FilteredEnumerator), 8))));
			this.c.hX.Location = new System.Drawing.Point(8, 20);
			this.c.hX.Name = ParameterEncoder.P('ã', 1284316641, typeof(DialogHost2.BuilderAppender), 2);
			this.c.hX.Size = new System.Drawing.Size(32, 32);
			this.c.hX.TabIndex = 6;
			this.c.hX.TabStop = false;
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
			this.c.X.Location = new System.Drawing.Point(48, 48);
			this.c.X.Name = ConfigStore.StringResolver.S(401904689, 11, typeof(IDocumentExporter), 2);
			this.c.X.Size = new System.Drawing.Size(72, 16);
			this.c.X.TabIndex = 1;
			this.c.X.Text = SafeNativeHandle.DecodeString(994725306, null, 3);
			// 
			// c.Q
			// 
			this.c.Q.Font = new System.Drawing.Font(BaseForm.y(1330114610, null, 0), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.c.Q.Location = new System.Drawing.Point(332, 48);
			this.c.Q.Name = SettingsXml.DecodeString(1, 'f', 86944771, null);
			this.c.Q.Size = new System.Drawing.Size(24, 16);
			this.c.Q.TabIndex = 4;
			this.c.Q.Text = ResourceLookup.j(309487889, 8, null);
			// 
			// c.hd
			// 
			this.c.hd.Controls.Add(this.PriorityCombo);
			this.c.hd.Controls.Add(this.c.hS);
			this.c.hd.Controls.Add(this.c.U);
			this.c.hd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.c.hd.Location = new System.Drawing.Point(10, 144);
			this.c.hd.Name = ParameterEncoder.P('\u0089', 1284313699, typeof(Ag), 3);
			this.c.hd.Size = new System.Drawing.Size(362, 54);
			this.c.hd.TabIndex = 10;
			this.c.hd.TabStop = false;
			this.c.hd.Text = ResourceLookup.j(309488463, 0, null);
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
			this.c.hS.Image = ((System.Drawing.Image)(resources.GetObject(SettingsXml.DecodeString(4, '\u007F', 86944797, null))));
			this.c.hS.Location = new System.Drawing.Point(8, 15);
			this.c.hS.Name = SettingsXml.DecodeString(0, '\u009E', 86944786, null);
			this.c.hS.Size = new System.Drawing.Size(32, 32);
			this.c.hS.TabIndex = 7;
			this.c.hS.TabStop = false;
			// 
			// c.U
			// 
			this.c.U.Location = new System.Drawing.Point(48, 24);
			this.c.U.Name = ConfigStore.StringResolver.S(401904800, 5, typeof(PreferencesPanel3.ViewMode), 8);
			this.c.U.Size = new System.Drawing.Size(200, 16);
			this.c.U.TabIndex = 2;
			this.c.U.Text = SettingsXml.DecodeString(6, '|', 86944815, null);
			// 
			// c.hM
			// 
			this.c.hM.Controls.Add(this.c.hz);
			this.c.hM.Location = new System.Drawing.Point(4, 22);
			this.c.hM.Name = SettingsXml.DecodeString(0, '\u001A', 86944832, null);
			this.c.hM.Size = new System.Drawing.Size(382, 342);
			this.c.hM.TabIndex = 5;
			this.c.hM.Text = ConfigStore.StringResolver.S(401904813, 8, typeof(ProjectSettingsForm.PageSlot), 2);
			this.c.hM.UseVisualStyleBackColor = true;
			// 
			// c.hz
			// 
			this.c.hz.Controls.Add(this.c.vJ);
			this.c.hz.Controls.Add(this.c.vt);
			this.c.hz.Controls.Add(this.c.vN);
			this.c.hz.Controls.Add(this.AppendFileExtCheck);
			this.c.hz.Controls.Add(this.LocalizeLinksCheck);
			this.c.hz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.c.hz.Location = new System.Drawing.Point(10, 10);
			this.c.hz.Name = RegistryAccess.DecodeString(605064749, 4, null);
			this.c.hz.Size = new System.Drawing.Size(360, 326);
			this.c.hz.TabIndex = 0;
			this.c.hz.TabStop = false;
			this.c.hz.Text = RegistryAccess.DecodeString(605064756, 6, null);
			// 
			// c.vJ
			// 
			this.c.vJ.Image = ((System.Drawing.Image)(resources.GetObject(BaseForm.y(1330116159, null, 2))));
			this.c.vJ.Location = new System.Drawing.Point(8, 20);
			this.c.vJ.Name = BaseForm.y(1330116099, null, 1);
			this.c.vJ.Size = new System.Drawing.Size(32, 32);
			this.c.vJ.TabIndex = 4;
			this.c.vJ.TabStop = false;
			// 
			// c.vt
			// 
			this.c.vt.Controls.Add(this.c.vO);
			this.c.vt.Controls.Add(this.c.vE);
			this.c.vt.Controls.Add(this.ConvertPageNamesRadio);
			this.c.vt.Controls.Add(this.DoNotConvertNamesRadio);
			this.c.vt.Controls.Add(this.statusLabel);
			this.c.vt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.c.vt.Location = new System.Drawing.Point(48, 175);
			this.c.vt.Name = ParameterEncoder.P('\u000F', 1284313627, typeof(FrameHeader), 0);
			this.c.vt.Size = new System.Drawing.Size(299, 139);
			this.c.vt.TabIndex = 3;
			this.c.vt.TabStop = false;
			this.c.vt.Text = ParameterEncoder.P('A', 1284313619, typeof(BrowserControl.IDocumentHost), 5);
			// 
			// c.vO
			// 
			this.c.vO.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.c.vO.Location = new System.Drawing.Point(16, 118);
			this.c.vO.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u0082', 25, 334938214, 5);
			this.c.vO.Size = new System.Drawing.Size(272, 16);
			this.c.vO.TabIndex = 4;
			this.c.vO.Text = ParameterEncoder.P('¸', 1284313656, typeof(DownloadJob.DownloadResult), 7);
			// 
			// c.vE
			// 
			this.c.vE.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.c.vE.Location = new System.Drawing.Point(16, 98);
			this.c.vE.Name = BrowserControl.FeatureSettings.DecodeStringEntry('W', 22, 334938324, 0);
			this.c.vE.Size = new System.Drawing.Size(272, 16);
			this.c.vE.TabIndex = 3;
			this.c.vE.Text = ParameterEncoder.P('q', 1284313812, typeof(ObjectHelpers), 3);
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
			this.c.vN.Controls.Add(this.PageFileNameRadio);
			this.c.vN.Controls.Add(this.c.vv);
			this.c.vN.Controls.Add(this.c.vh);
			this.c.vN.Controls.Add(this.UnretrievedMessageRadio);
			this.c.vN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.c.vN.Location = new System.Drawing.Point(48, 72);
			this.c.vN.Name = SettingsXml.DecodeString(3, 'Ý', 86944857, null);
			this.c.vN.Size = new System.Drawing.Size(299, 98);
			this.c.vN.TabIndex = 2;
			this.c.vN.TabStop = false;
			this.c.vN.Text = SettingsXml.DecodeString(2, '[', 86944851, null);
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
			this.c.vv.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.c.vv.Location = new System.Drawing.Point(16, 56);
			this.c.vv.Name = BrowserControl.FeatureSettings.DecodeStringEntry('>', 14, 334938331, 8);
			this.c.vv.Size = new System.Drawing.Size(272, 16);
			this.c.vv.TabIndex = 2;
			this.c.vv.Text = ParameterEncoder.P('r', 1284313732, typeof(ProjectMenu), 0);
			// 
			// c.vh
			// 
			this.c.vh.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.c.vh.Location = new System.Drawing.Point(16, 36);
			this.c.vh.Name = BrowserControl.FeatureSettings.DecodeStringEntry('ÿ', 25, 334938333, 3);
			this.c.vh.Size = new System.Drawing.Size(272, 16);
			this.c.vh.TabIndex = 1;
			this.c.vh.Text = ParameterEncoder.P('Ã', 1284313935, typeof(ValueFormatter), 0);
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
			this.c.hP.Controls.Add(this.maxFilesSelector);
			this.c.hP.Location = new System.Drawing.Point(4, 22);
			this.c.hP.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u0017', 13, 334938306, 2);
			this.c.hP.Size = new System.Drawing.Size(382, 342);
			this.c.hP.TabIndex = 4;
			this.c.hP.Text = ParameterEncoder.P('~', 1284313962, typeof(Velrinia.WebSpider.Authentication.lQ), 8);
			this.c.hP.UseVisualStyleBackColor = true;
			// 
			// maxFilesSelector
			// 
			this.maxFilesSelector.Controls.Add(this.c.hU);
			this.maxFilesSelector.Controls.Add(this.clearUrlsButton);
			this.maxFilesSelector.Controls.Add(this.previewButton);
			this.maxFilesSelector.Controls.Add(this.addUrlButton);
			this.maxFilesSelector.Controls.Add(this.c.hg);
			this.maxFilesSelector.Controls.Add(this.CustomCookiesCheck);
			this.maxFilesSelector.Controls.Add(this.ImportIeCookiesCheck);
			this.maxFilesSelector.Controls.Add(this.c.hA);
			this.maxFilesSelector.Controls.Add(this.c.hr);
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
			this.c.hU.Image = ((System.Drawing.Image)(resources.GetObject(SafeNativeHandle.DecodeString(994722611, null, 4))));
			this.c.hU.Location = new System.Drawing.Point(8, 20);
			this.c.hU.Name = SafeNativeHandle.DecodeString(994722621, null, 5);
			this.c.hU.Size = new System.Drawing.Size(32, 32);
			this.c.hU.TabIndex = 8;
			this.c.hU.TabStop = false;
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
			this.c.hg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.c.hf,
				this.c.hi,
				this.c.hc,
				this.urlColumnHeader});
			this.c.hg.Enabled = false;
			this.c.hg.FullRowSelect = true;
			this.c.hg.GridLines = true;
			this.c.hg.HideSelection = false;
			this.c.hg.Location = new System.Drawing.Point(56, 160);
			this.c.hg.MultiSelect = false;
			this.c.hg.Name = SafeNativeHandle.DecodeString(994722599, null, 0);
			this.c.hg.Size = new System.Drawing.Size(298, 104);
			this.c.hg.TabIndex = 4;
			this.c.hg.UseCompatibleStateImageBehavior = false;
			this.c.hg.View = System.Windows.Forms.View.Details;
			this.c.hg.Visible = false;
			// 
			// c.hf
			// 
			this.c.hf.Text = BrowserControl.FeatureSettings.DecodeStringEntry('ø', 15, 334941089, 1);
			this.c.hf.Width = 72;
			// 
			// c.hi
			// 
			this.c.hi.Text = SafeNativeHandle.DecodeString(994722594, null, 0);
			this.c.hi.Width = 72;
			// 
			// c.hc
			// 
			this.c.hc.Text = SafeNativeHandle.DecodeString(994722594, null, 8);
			this.c.hc.Width = 72;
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
			this.c.hA.Checked = true;
			this.c.hA.CheckState = System.Windows.Forms.CheckState.Checked;
			this.c.hA.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.c.hA.Location = new System.Drawing.Point(48, 72);
			this.c.hA.Name = FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.WebSpider.Preferences.PreferenceKey), 1198586959, 4);
			this.c.hA.Size = new System.Drawing.Size(308, 24);
			this.c.hA.TabIndex = 1;
			this.c.hA.Text = ResourceLookup.j(309489534, 1, null);
			this.c.hA.CheckedChanged += new System.EventHandler(this.OnHostCheckChanged);
			// 
			// c.hr
			// 
			this.c.hr.Location = new System.Drawing.Point(48, 16);
			this.c.hr.Name = FlatStyleApplier.DecryptCachedString(null, typeof(DialogHost2.ControlLayout), 1198586950, 0);
			this.c.hr.Size = new System.Drawing.Size(308, 56);
			this.c.hr.TabIndex = 0;
			this.c.hr.Text = ResourceLookup.j(309489438, 6, null);
			// 
			// c.M
			// 
			this.c.M.Controls.Add(this.mirrorOptionSelector);
			this.c.M.Location = new System.Drawing.Point(4, 22);
			this.c.M.Name = SettingsXml.DecodeString(6, 'þ', 86944894, null);
			this.c.M.Size = new System.Drawing.Size(382, 342);
			this.c.M.TabIndex = 3;
			this.c.M.Text = ConfigStore.StringResolver.S(401907415, 9, typeof(NativeFlags), 1);
			this.c.M.UseVisualStyleBackColor = true;
			this.c.M.Visible = false;
			// 
			// mirrorOptionSelector
			// 
			this.mirrorOptionSelector.Controls.Add(this.infoPictureBox);
			this.mirrorOptionSelector.Controls.Add(this.AuthHintBox);
			this.mirrorOptionSelector.Controls.Add(this.c.z);
			this.mirrorOptionSelector.Controls.Add(this.c.hN);
			this.mirrorOptionSelector.Controls.Add(this.userAgentLabel);
			this.mirrorOptionSelector.Controls.Add(this.c.hh);
			this.mirrorOptionSelector.Controls.Add(this.c.hv);
			this.mirrorOptionSelector.Controls.Add(this.c.ht);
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
			this.c.z.Location = new System.Drawing.Point(48, 112);
			this.c.z.Name = ParameterEncoder.P('W', 1284313862, typeof(ChildRef), 6);
			this.c.z.PasswordChar = '*';
			this.c.z.Size = new System.Drawing.Size(306, 20);
			this.c.z.TabIndex = 6;
			// 
			// c.hN
			// 
			this.c.hN.Location = new System.Drawing.Point(48, 72);
			this.c.hN.Name = BrowserControl.FeatureSettings.DecodeStringEntry('Ø', 26, 334938293, 4);
			this.c.hN.PasswordChar = '*';
			this.c.hN.Size = new System.Drawing.Size(306, 20);
			this.c.hN.TabIndex = 5;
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
			this.c.hh.Location = new System.Drawing.Point(48, 144);
			this.c.hh.Name = BrowserControl.FeatureSettings.DecodeStringEntry('+', 15, 334938479, 0);
			this.c.hh.Size = new System.Drawing.Size(308, 23);
			this.c.hh.TabIndex = 3;
			this.c.hh.Text = ParameterEncoder.P('°', 1284313912, typeof(ArrayValidator), 3);
			// 
			// c.hv
			// 
			this.c.hv.Location = new System.Drawing.Point(48, 96);
			this.c.hv.Name = ParameterEncoder.P('\u00A0', 1284313899, typeof(Velrinia.WebSpider.ParsingPreference), 3);
			this.c.hv.Size = new System.Drawing.Size(308, 23);
			this.c.hv.TabIndex = 2;
			this.c.hv.Text = BrowserControl.FeatureSettings.DecodeStringEntry('\u009F', 19, 334938475, 1);
			// 
			// c.ht
			// 
			this.c.ht.Location = new System.Drawing.Point(48, 56);
			this.c.ht.Name = BrowserControl.FeatureSettings.DecodeStringEntry('9', 24, 334938460, 3);
			this.c.ht.Size = new System.Drawing.Size(308, 23);
			this.c.ht.TabIndex = 1;
			this.c.ht.Text = ParameterEncoder.P('\u00AD', 1284316233, typeof(MainForm3.m), 8);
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
			this.AdvancedTab.Controls.Add(this.c.vK);
			this.AdvancedTab.Location = new System.Drawing.Point(4, 22);
			this.AdvancedTab.Name = BrowserControl.FeatureSettings.DecodeStringEntry('i', 20, 334938622, 5);
			this.AdvancedTab.Size = new System.Drawing.Size(382, 342);
			this.AdvancedTab.TabIndex = 6;
			this.AdvancedTab.Text = ResourceLookup.j(309489254, 7, null);
			this.AdvancedTab.UseVisualStyleBackColor = true;
			// 
			// modeSelector
			// 
			this.modeSelector.Controls.Add(this.c.vr);
			this.modeSelector.Controls.Add(this.c.vf);
			this.modeSelector.Controls.Add(this.c.vi);
			this.modeSelector.Controls.Add(this.c.vc);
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
			this.c.vr.Location = new System.Drawing.Point(254, 19);
			this.c.vr.Name = ParameterEncoder.P('¬', 1284314067, typeof(Velrinia.WebSpider.CookiePreference), 0);
			this.c.vr.Size = new System.Drawing.Size(98, 23);
			this.c.vr.TabIndex = 3;
			this.c.vr.Text = BrowserControl.FeatureSettings.DecodeStringEntry('\u0006', 2, 334938606, 8);
			this.c.vr.UseVisualStyleBackColor = true;
			this.c.vr.Click += new System.EventHandler(this.OnShowSettingsClick);
			// 
			// c.vf
			// 
			this.c.vf.Location = new System.Drawing.Point(150, 19);
			this.c.vf.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u001D', 16, 334938581, 0);
			this.c.vf.Size = new System.Drawing.Size(98, 23);
			this.c.vf.TabIndex = 2;
			this.c.vf.UseVisualStyleBackColor = true;
			this.c.vf.Visible = false;
			// 
			// c.vi
			// 
			this.c.vi.Location = new System.Drawing.Point(46, 19);
			this.c.vi.Name = BrowserControl.FeatureSettings.DecodeStringEntry('ô', 19, 334938581, 5);
			this.c.vi.Size = new System.Drawing.Size(98, 23);
			this.c.vi.TabIndex = 1;
			this.c.vi.Text = ParameterEncoder.P('É', 1284314062, typeof(ArrayValidator), 0);
			this.c.vi.UseVisualStyleBackColor = true;
			this.c.vi.Visible = false;
			// 
			// c.vc
			// 
			this.c.vc.Image = ((System.Drawing.Image)(resources.GetObject(RegistryAccess.DecodeString(605064791, 0, null))));
			this.c.vc.Location = new System.Drawing.Point(8, 20);
			this.c.vc.Name = RegistryAccess.DecodeString(605064799, 5, null);
			this.c.vc.Size = new System.Drawing.Size(32, 32);
			this.c.vc.TabIndex = 0;
			this.c.vc.TabStop = false;
			// 
			// c.vK
			// 
			this.c.vK.Controls.Add(this.c.vl);
			this.c.vK.Controls.Add(this.c.vP);
			this.c.vK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.c.vK.Location = new System.Drawing.Point(10, 10);
			this.c.vK.Name = RegistryAccess.DecodeString(605064801, 6, null);
			this.c.vK.Size = new System.Drawing.Size(360, 54);
			this.c.vK.TabIndex = 0;
			this.c.vK.TabStop = false;
			this.c.vK.Text = RegistryAccess.DecodeString(605064808, 8, null);
			// 
			// c.vl
			// 
			this.c.vl.AutoSize = true;
			this.c.vl.Location = new System.Drawing.Point(46, 20);
			this.c.vl.Name = PreferencesPanel3.LookupString(1421703416, 1, 10L);
			this.c.vl.Size = new System.Drawing.Size(153, 17);
			this.c.vl.TabIndex = 1;
			this.c.vl.Text = RegistryAccess.DecodeString(605064831, 5, null);
			this.c.vl.UseVisualStyleBackColor = true;
			this.c.vl.CheckedChanged += new System.EventHandler(this.SyncPreferencesFromForm);
			// 
			// c.vP
			// 
			this.c.vP.Image = ((System.Drawing.Image)(resources.GetObject(BaseForm.y(1330116260, null, 7))));
			this.c.vP.Location = new System.Drawing.Point(8, 20);
			this.c.vP.Name = BaseForm.y(1330116269, null, 5);
			this.c.vP.Size = new System.Drawing.Size(32, 32);
			this.c.vP.TabIndex = 0;
			this.c.vP.TabStop = false;
			// 
			// SettingsPanel3
			// 
			this.Controls.Add(this.c.N);
			this.Name = ParameterEncoder.P('\u009A', 1284313624, typeof(IPackageBackend), 3);
			this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 35);
			this.Size = new System.Drawing.Size(392, 368);
			this.c.N.ResumeLayout(false);
			this.SaveTabPage.ResumeLayout(false);
			this.delaySelector.ResumeLayout(false);
			this.delaySelector.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			this.c.hJ.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
			this.urlSourceSelector.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c.hQ)).EndInit();
			this.Strings.ResumeLayout(false);
			this.Strings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.hb)).EndInit();
			this.c.b.ResumeLayout(false);
			this.c.vY.ResumeLayout(false);
			this.c.vY.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.vS)).EndInit();
			this.c.Y.ResumeLayout(false);
			this.c.Y.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).EndInit();
			this.c.S.ResumeLayout(false);
			this.c.S.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.hY)).EndInit();
			this.startUrlSelector.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).EndInit();
			this.c.i.ResumeLayout(false);
			this.limitSelector.ResumeLayout(false);
			this.limitSelector.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
			this.depthSelector.ResumeLayout(false);
			this.depthSelector.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.hW)).EndInit();
			this.proxyEnabledSelector.ResumeLayout(false);
			this.proxyEnabledSelector.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.hX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ConnectionCountSlider)).EndInit();
			this.c.hd.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c.hS)).EndInit();
			this.c.hM.ResumeLayout(false);
			this.c.hz.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c.vJ)).EndInit();
			this.c.vt.ResumeLayout(false);
			this.c.vN.ResumeLayout(false);
			this.c.hP.ResumeLayout(false);
			this.maxFilesSelector.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c.hU)).EndInit();
			this.c.M.ResumeLayout(false);
			this.mirrorOptionSelector.ResumeLayout(false);
			this.mirrorOptionSelector.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).EndInit();
			this.AdvancedTab.ResumeLayout(false);
			this.modeSelector.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c.vc)).EndInit();
			this.c.vK.ResumeLayout(false);
			this.c.vK.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c.vP)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
