#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Velrinia.WebSpider;

#endregion

namespace Support
{
    public class ProjectSettingsPanel : System.Windows.Forms.UserControl, IWindowHost
    {
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label m_lblStorage;
        private System.Windows.Forms.Label m_SelectFolderLabel;
        private System.Windows.Forms.Button m_btnStorage;
        private System.Windows.Forms.Button m_btnCustomize;
        private ProjectContext m_project;
        private PictureBox m_picDepth;
        private PictureBox m_picStat;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private static readonly string FirstOption;
        private static readonly string SecondOption;
        private static readonly string ThirdOption;
        private static readonly string PromptText;
        private PersistenceHelper.ProjectContextSerializer.FormControls m_controls = new PersistenceHelper.ProjectContextSerializer.FormControls();

        public ProjectSettingsPanel(ProjectSettingsForm settingsForm, ProjectContext project)
        {
            m_controls.SourceControl = settingsForm;
            this.m_project = project;
            InitializeComponent();
            FlatStyleApplier.ApplyFlatStyleToCollection(this.Controls);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProjectSettingsPanel));
            m_controls.PrimaryPicker = new FlatGroupBox();
            m_picDepth = new System.Windows.Forms.PictureBox();
            m_controls.TertiaryValueLabel = new System.Windows.Forms.Label();
            m_controls.SecondaryLabel = new System.Windows.Forms.Label();
            m_controls.PrimaryCombo = new System.Windows.Forms.ComboBox();
            m_controls.PrimaryLabel = new System.Windows.Forms.Label();
            m_controls.SecondaryPicker = new FlatGroupBox();
            m_picStat = new System.Windows.Forms.PictureBox();
            m_controls.SecondaryCombo = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            m_controls.ThirdPicker = new FlatGroupBox();
            m_controls.PreviewBox = new System.Windows.Forms.PictureBox();
            m_btnCustomize = new System.Windows.Forms.Button();
            m_controls.ConfirmButton = new System.Windows.Forms.Button();
            m_btnStorage = new System.Windows.Forms.Button();
            m_SelectFolderLabel = new System.Windows.Forms.Label();
            m_lblStorage = new System.Windows.Forms.Label();
            m_controls.TertiaryLabel = new System.Windows.Forms.Label();
            m_controls.PrimaryPicker.SuspendLayout();
            m_controls.SecondaryPicker.SuspendLayout();
            m_controls.ThirdPicker.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            m_controls.PrimaryPicker.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                              m_picDepth,
                                                                                              m_controls.TertiaryValueLabel,
                                                                                              m_controls.SecondaryLabel,
                                                                                              m_controls.PrimaryCombo,
                                                                                              m_controls.PrimaryLabel});
            m_controls.PrimaryPicker.FlatStyle = System.Windows.Forms.FlatStyle.System;
            m_controls.PrimaryPicker.Location = new System.Drawing.Point(15, 20);
            m_controls.PrimaryPicker.Name = PreferencesPanel3.LookupString(1421701329, 4, 11L);
            m_controls.PrimaryPicker.Size = new System.Drawing.Size(384, 100);
            m_controls.PrimaryPicker.TabIndex = 0;
            m_controls.PrimaryPicker.TabStop = false;
            m_controls.PrimaryPicker.Text = ParameterEncoder.P('d', 1284311375, typeof(ProjectView), 5);
            // 
            // m_picDepth
            // 
            m_picDepth.Image = ((System.Drawing.Image)(resources.GetObject(SafeNativeHandle.DecodeString(994728953, null, 2))));
            m_picDepth.Location = new System.Drawing.Point(8, 24);
            m_picDepth.Name = FlatStyleApplier.DecryptCachedString(null, typeof(UpdateChecker.UpdateMode), 1198585281, 3);
            m_picDepth.Size = new System.Drawing.Size(32, 32);
            m_picDepth.TabIndex = 4;
            m_picDepth.TabStop = false;
            // 
            // label3
            // 
            m_controls.TertiaryValueLabel.Location = new System.Drawing.Point(48, 24);
            m_controls.TertiaryValueLabel.Name = ResourceLookup.j(309488609, 6, null);
            m_controls.TertiaryValueLabel.Size = new System.Drawing.Size(328, 32);
            m_controls.TertiaryValueLabel.TabIndex = 3;
            m_controls.TertiaryValueLabel.Text = SafeNativeHandle.DecodeString(994728939, null, 6);
            // 
            // label2
            // 
            m_controls.SecondaryLabel.Location = new System.Drawing.Point(264, 67);
            m_controls.SecondaryLabel.Name = PreferencesPanel3.LookupString(1421701676, 3, 8L);
            m_controls.SecondaryLabel.Size = new System.Drawing.Size(40, 16);
            m_controls.SecondaryLabel.TabIndex = 2;
            m_controls.SecondaryLabel.Text = BaseForm.LookupString(1330111005, null, 2);
            // 
            // m_cmbDepth
            // 
            m_controls.PrimaryCombo.Items.AddRange(new object[] {
                                                                    ConfigStore.StringResolver.S(401902771, 7, typeof(ConfigStore.StringResolver), 2),
                                                                    FlatStyleApplier.DecryptCachedString(null, typeof(ControlAccessor), 1198585685, 5),
                                                                    SettingsXml.DecodeString(0, '×', 86944162, null),
                                                                    PreferencesPanel3.LookupString(1421701403, 6, 10L),
                                                                    ResourceLookup.j(309487901, 4, null),
                                                                    ParameterEncoder.P('\u0095', 1284315773, typeof(VH), 1),
                                                                    RegistryAccess.DecodeString(605065191, 6, null),
                                                                    PreferencesPanel3.LookupString(1421703546, 8, 11L),
                                                                    RegistryAccess.DecodeString(605065193, 4, null),
                                                                    PreferencesPanel3.LookupString(1421703539, 5, 11L),
                                                                    RegistryAccess.DecodeString(605065198, 7, null),
                                                                    PreferencesPanel3.LookupString(1421703546, 0, 9L),
                                                                    RegistryAccess.DecodeString(605065201, 4, null),
                                                                    PreferencesPanel3.LookupString(1421703547, 4, 6L),
                                                                    RegistryAccess.DecodeString(605065213, 3, null),
                                                                    PreferencesPanel3.LookupString(1421703528, 8, 9L),
                                                                    RegistryAccess.DecodeString(605065213, 6, null)});
            m_controls.PrimaryCombo.Location = new System.Drawing.Point(304, 64);
            m_controls.PrimaryCombo.Name = FlatStyleApplier.DecryptCachedString(null, typeof(VY), 1198584775, 1);
            m_controls.PrimaryCombo.Size = new System.Drawing.Size(72, 21);
            m_controls.PrimaryCombo.TabIndex = 1;
            m_controls.PrimaryCombo.Text = ConfigStore.StringResolver.S(401902769, 3, typeof(InteropHelpers2), 0);
            // 
            // label1
            // 
            m_controls.PrimaryLabel.Location = new System.Drawing.Point(48, 64);
            m_controls.PrimaryLabel.Name = SettingsXml.DecodeString(1, '|', 86943938, null);
            m_controls.PrimaryLabel.Size = new System.Drawing.Size(200, 32);
            m_controls.PrimaryLabel.TabIndex = 0;
            m_controls.PrimaryLabel.Text = SettingsXml.DecodeString(8, '¶', 86948057, null);
            // 
            // groupBox3
            // 
            m_controls.SecondaryPicker.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                m_picStat,
                                                                                                m_controls.SecondaryCombo,
                                                                                                label4});
            m_controls.SecondaryPicker.FlatStyle = System.Windows.Forms.FlatStyle.System;
            m_controls.SecondaryPicker.Location = new System.Drawing.Point(15, 130);
            m_controls.SecondaryPicker.Name = PreferencesPanel3.LookupString(1421702338, 4, 3L);
            m_controls.SecondaryPicker.Size = new System.Drawing.Size(384, 72);
            m_controls.SecondaryPicker.TabIndex = 1;
            m_controls.SecondaryPicker.TabStop = false;
            m_controls.SecondaryPicker.Text = FlatStyleApplier.DecryptCachedString(null, typeof(ObjectReference), 1198581181, 4);
            // 
            // m_picStat
            // 
            m_picStat.Image = ((System.Drawing.Image)(resources.GetObject(ParameterEncoder.P('1', 1284311409, typeof(ToggleToolBar), 7))));
            m_picStat.Location = new System.Drawing.Point(8, 24);
            m_picStat.Name = PreferencesPanel3.LookupString(1421701276, 7, 1L);
            m_picStat.Size = new System.Drawing.Size(32, 32);
            m_picStat.TabIndex = 2;
            m_picStat.TabStop = false;
            // 
            // m_cmbNoPic
            // 
            m_controls.SecondaryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_controls.SecondaryCombo.Items.AddRange(new object[] {
                                                                      PreferencesPanel3.LookupString(1421704728, 4, 5L),
                                                                      PreferencesPanel3.LookupString(1421704730, 1, 4L)});
            m_controls.SecondaryCombo.Location = new System.Drawing.Point(328, 32);
            m_controls.SecondaryCombo.Name = BaseForm.LookupString(1330114602, null, 0);
            m_controls.SecondaryCombo.Size = new System.Drawing.Size(48, 21);
            m_controls.SecondaryCombo.TabIndex = 1;
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(48, 24);
            label4.Name = SafeNativeHandle.DecodeString(994725030, null, 6);
            label4.Size = new System.Drawing.Size(280, 32);
            label4.TabIndex = 0;
            label4.Text = BaseForm.LookupString(1330111072, null, 6);
            // 
            // groupBox4
            // 
            m_controls.ThirdPicker.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                            m_controls.PreviewBox,
                                                                                            m_btnCustomize,
                                                                                            m_controls.ConfirmButton,
                                                                                            m_btnStorage,
                                                                                            m_SelectFolderLabel,
                                                                                            m_lblStorage,
                                                                                            m_controls.TertiaryLabel});
            m_controls.ThirdPicker.FlatStyle = System.Windows.Forms.FlatStyle.System;
            m_controls.ThirdPicker.Location = new System.Drawing.Point(15, 212);
            m_controls.ThirdPicker.Name = ResourceLookup.j(309487912, 2, null);
            m_controls.ThirdPicker.Size = new System.Drawing.Size(384, 128);
            m_controls.ThirdPicker.TabIndex = 2;
            m_controls.ThirdPicker.TabStop = false;
            m_controls.ThirdPicker.Text = FlatStyleApplier.DecryptCachedString(null, typeof(xC), 1198580803, 5);
            // 
            // pictureBox
            // 
            m_controls.PreviewBox.Image = ((System.Drawing.Image)(resources.GetObject(SettingsXml.DecodeString(1, '/', 86947884, null))));
            m_controls.PreviewBox.Location = new System.Drawing.Point(8, 24);
            m_controls.PreviewBox.Name = BaseForm.LookupString(1330115032, null, 6);
            m_controls.PreviewBox.Size = new System.Drawing.Size(32, 32);
            m_controls.PreviewBox.TabIndex = 6;
            m_controls.PreviewBox.TabStop = false;
            // 
            // m_btnCustomize
            // 
            m_btnCustomize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            m_btnCustomize.Location = new System.Drawing.Point(268, 88);
            m_btnCustomize.Name = RegistryAccess.DecodeString(605061243, 1, null);
            m_btnCustomize.Size = new System.Drawing.Size(108, 23);
            m_btnCustomize.TabIndex = 5;
            m_btnCustomize.Text = FlatStyleApplier.DecryptCachedString(null, typeof(AQ), 1198585710, 2);
            m_btnCustomize.Click += new System.EventHandler(this.OnCustomize);
            // 
            // m_btnConfirm
            // 
            m_controls.ConfirmButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            m_controls.ConfirmButton.Location = new System.Drawing.Point(268, 56);
            m_controls.ConfirmButton.Name = PreferencesPanel3.LookupString(1421701421, 4, 13L);
            m_controls.ConfirmButton.Size = new System.Drawing.Size(108, 23);
            m_controls.ConfirmButton.TabIndex = 4;
            m_controls.ConfirmButton.Text = ParameterEncoder.P('a', 1284315935, typeof(ProjectContext), 0);
            m_controls.ConfirmButton.Click += new System.EventHandler(this.m_btnConfirm_Click);
            // 
            // m_btnStorage
            // 
            m_btnStorage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            m_btnStorage.Location = new System.Drawing.Point(268, 24);
            m_btnStorage.Name = BrowserControl.FeatureSettings.DecodeStringEntry('}', 22, 334940309, 5);
            m_btnStorage.Size = new System.Drawing.Size(108, 23);
            m_btnStorage.TabIndex = 3;
            m_btnStorage.Text = RegistryAccess.DecodeString(605063043, 6, null);
            m_btnStorage.Click += new System.EventHandler(this.m_btnStorage_Click);
            // 
            // m_SelectFolderLabel
            // 
            m_SelectFolderLabel.Location = new System.Drawing.Point(48, 88);
            m_SelectFolderLabel.Name = BrowserControl.FeatureSettings.DecodeStringEntry('u', 12, 334940512, 0);
            m_SelectFolderLabel.Size = new System.Drawing.Size(176, 16);
            m_SelectFolderLabel.TabIndex = 2;
            m_SelectFolderLabel.Text = RegistryAccess.DecodeString(605063068, 3, null);
            // 
            // m_lblStorage
            // 
            m_lblStorage.Location = new System.Drawing.Point(48, 56);
            m_lblStorage.Name = ResourceLookup.j(309487774, 7, null);
            m_lblStorage.Size = new System.Drawing.Size(160, 16);
            m_lblStorage.TabIndex = 1;
            m_lblStorage.Text = PreferencesPanel3.LookupString(1421701196, 2, 15L);
            // 
            // label1
            // 
            m_controls.TertiaryLabel.Location = new System.Drawing.Point(48, 24);
            m_controls.TertiaryLabel.Name = FlatStyleApplier.DecryptCachedString(null, typeof(CredentialsPanel), 1198585674, 5);
            m_controls.TertiaryLabel.Size = new System.Drawing.Size(192, 16);
            m_controls.TertiaryLabel.TabIndex = 0;
            m_controls.TertiaryLabel.Text = RegistryAccess.DecodeString(605063101, 3, null);
            // 
            // ProjectSettingsPanel
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          m_controls.ThirdPicker,
                                                                          m_controls.SecondaryPicker,
                                                                          m_controls.PrimaryPicker});
            this.Name = BaseForm.LookupString(1330111160, null, 1);
            this.Size = new System.Drawing.Size(416, 376);
            m_controls.PrimaryPicker.ResumeLayout(false);
            m_controls.SecondaryPicker.ResumeLayout(false);
            m_controls.ThirdPicker.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public new void Refresh()
        {
            Dispose(true);
        }

        public string Path()
        {
            return ConfigStore.StringResolver.S(401902728, 14, typeof(ProxyWrapper), 5);
        }

        public string Heading()
        {
            return ResourceLookup.j(309492035, 3, null);
        }

        public bool IsActive()
        {
            return IsVisible();
        }

        public bool IsVisible()
        {
            try
            {
                m_project.parsingConstrains.depth = short.Parse(m_controls.PrimaryCombo.Text);
            }

            catch
            {
                m_project.parsingConstrains.depth = -1;
            }

            if (m_controls.SecondaryCombo.Text == PreferencesPanel3.LookupString(1421704735, 4, 9L))
                m_project.parsingConstrains.isMainServerOnly = true;
            else
                m_project.parsingConstrains.isMainServerOnly = false;
            return true;
        }

        public Control Surface()
        {
            return m_controls.PrimaryCombo;
        }

        public new void Show()
        {
            m_project.GetParsingConstraints().x();
        }

        public static void RefreshCaption(Control control, bool marked)
        {
            control.Text = control.Text.TrimEnd('*', ' ');
            if (marked)
                control.Text = control.Text + FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.WebSpider.Preferences), 1198580842, 4);
            ControlHelpers2.SelectParentTab(control);
            control.Refresh();
        }

        protected void PopulateFileLists()
        {
            if (m_project.IsKnownAddressMode())
                return;
            if (m_controls.SourceControl.mode == ProjectSettingsForm.ConstructionMode.FromProject)
                return;

            string[] addresses = m_project.mainJobAdapter.L();
            string prefix = ConfigStore.StringResolver.S(401902736, 8, typeof(LoginForm), 7);

            bool found = false;
            foreach (string address in addresses)
            {
                if (address.IndexOf(prefix) != -1)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
                return;

            DialogResult dr = BaseForm.Pw(this, null, RegistryAccess.DecodeString(605066173, 0, null), PromptText, null, FirstOption, SecondOption, false, ThirdOption);

            List<string> folderConstrains = new List<string>();
            List<string> fileConstrains = new List<string>();
            m_project.parsingConstrains.a(Defaults.LoadState.Idle, null);
            m_project.parsingConstrains.a(Defaults.LoadState.Loading, null);
            m_project.parsingConstrains.u(false);

            if (dr == DialogResult.Cancel)
                return;

            foreach (string address in addresses)
            {
                int index = address.IndexOf(prefix);
                if (index == -1 || index >= 10)
                    continue;

                int position = address.IndexOf(RegistryAccess.DecodeString(605066226, 2, null));
                if (position == -1)
                    position = address.IndexOf(ConfigStore.StringResolver.S(401902964, 5, typeof(IBindingContext), 5));
                if (position == -1)
                    continue;

                // Yes: every page of the start address's server (a wildcard list); both: its folder and subfolders (a text list)
                if (dr == DialogResult.Yes)
                    folderConstrains.Add(string.Concat(prefix, PreferencesPanel3.LookupString(1421702615, 4, 6L), PathUtilities.GetParentPath(address).Substring(position), ConfigStore.StringResolver.S(401902964, 5, typeof(IBindingContext), 5), PreferencesPanel3.LookupString(1421702615, 4, 6L)));

                int separator = address.IndexOf(ResourceLookup.j(309486767, 2, null));
                fileConstrains.Add(separator != -1 ? PathUtilities.GetDirectoryUrl(address, false).Substring(separator) : address);
            }

            fileConstrains.Add(SettingsXml.DecodeString(8, 'Ý', 86947887, null));
            fileConstrains.Add(ParameterEncoder.P('\u008E', 1284311400, typeof(InteropHelpers.FixedRecordSixteen), 4));
            m_project.parsingConstrains.a(Defaults.LoadState.Idle, fileConstrains.ToArray());
            m_project.parsingConstrains.a(Defaults.LoadState.Loading, folderConstrains.ToArray());
            m_project.parsingConstrains.u(true);
        }

        public new void Hide()
        {
            if (m_project.parsingConstrains.depth == -1)
                m_controls.PrimaryCombo.SelectedIndex = 0;
            else
                m_controls.PrimaryCombo.Text = m_project.parsingConstrains.depth.ToString();

            if (m_project.parsingConstrains.isMainServerOnly)
                m_controls.SecondaryCombo.Text = PreferencesPanel3.LookupString(1421704729, 2, 4L);
            else
                m_controls.SecondaryCombo.Text = PreferencesPanel3.LookupString(1421704731, 7, 13L);

            this.PopulateFileLists();
            UpdateButtonStates();
        }

        public void UpdateButtonStates()
        {
            RefreshCaption(m_btnStorage, !m_project.parsingConstrains.tt(Defaults.ItemKind.Unknown) || !m_project.parsingConstrains.tt(Defaults.ItemKind.File));
            RefreshCaption(m_controls.ConfirmButton, !m_project.parsingConstrains.tt(Defaults.ItemKind.Folder) || !m_project.parsingConstrains.tt(Defaults.ItemKind.Link));
            RefreshCaption(m_btnCustomize, !m_project.parsingConstrains.tt(Defaults.ItemKind.Archive) || !m_project.parsingConstrains.tt(Defaults.ItemKind.Root));
        }

        private void m_btnStorage_Click(object sender, System.EventArgs e)
        {
            new FilterDialog(FilterDialog.FirstMode, ref m_project).ShowDialog(this);
            UpdateButtonStates();
        }

        internal static void ShowSettingsDialog(IWin32Window owner, ref ProjectContext project, bool showDefault)
        {
            FilterDialog dialog = new FilterDialog(FilterDialog.FirstMode, ref project);
            if (showDefault)
                dialog.ShowDefaultView();
            else
                dialog.ShowMainPage();
            dialog.ShowDialog(owner);
        }

        private void m_btnConfirm_Click(object sender, System.EventArgs e)
        {
            ShowSettingsDialog(this, ref m_project, false);
            UpdateButtonStates();
        }

        private void OnCustomize(object sender, System.EventArgs e)
        {
            FilterDialog dialog = new FilterDialog(FilterDialog.FirstMode, ref m_project);
            dialog.ShowSecondView();
            dialog.ShowDialog(this);
            UpdateButtonStates();
        }

        static ProjectSettingsPanel()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
            FirstOption = ParameterEncoder.P('*', 1284311395, typeof(BrowserControl.BrowserSite), 6);
            SecondOption = ParameterEncoder.P('À', 1284311305, typeof(TimeoutSettings), 3);
            ThirdOption = ParameterEncoder.P('\u0099', 1284311347, typeof(HardwareFingerprint.FieldMask), 3);
            PromptText = string.Concat(new string[] {
                SafeNativeHandle.DecodeString(994727003, null, 5),
                FirstOption,
                SafeNativeHandle.DecodeString(994727065, null, 7),
                SecondOption,
                SafeNativeHandle.DecodeString(994727294, null, 2),
                ThirdOption });
        }
    }
}
