namespace Support {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Velrinia.WebSpider;

    public partial class PreferencesPanel : UserControl, HostDialog.IDialogHost {
        private IContainer components;
        private RadioButton presetRadio;
        private TextBox customTextBox;
        private TextBox defaultTextBox;
        private PictureBox iconPictureBox;
        private Label descriptionLabel;
        private SettingsPanel2.OptionGroup options;

        public PreferencesPanel(Preferences preferences) {
            V();
            this.options.Preferences = preferences;
            this.LoadValues();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void LoadValues() {
            this.defaultTextBox.Text = RegistryAccess.DecodeString(605062958, 3, null);

            string userAgent = this.options.Preferences.GetUserAgent();
            this.customTextBox.Text = userAgent;

            if (userAgent == null) {
                this.options.SecondRadio.Checked = true;
            } else if (UpdateChecker.StringEquals<string, string>(userAgent, PreferencesPanel3.LookupString(1421701381, 4, 14L), 756, 663)) {
                this.presetRadio.Checked = true;
            } else {
                this.options.FirstRadio.Checked = true;
            }

            EventHandler handler = new EventHandler(this.OnOptionChanged);
            this.options.SecondRadio.CheckedChanged += handler;
            this.options.FirstRadio.CheckedChanged += handler;
            this.presetRadio.CheckedChanged += handler;

            this.OnOptionChanged(null, null);
        }

        private void OnOptionChanged(object sender, EventArgs e) {
            this.defaultTextBox.Enabled = this.options.SecondRadio.Checked;
            this.options.ApplyButton.Enabled = this.options.SecondRadio.Checked;
            this.customTextBox.Enabled = this.options.FirstRadio.Checked;
        }

        public Control GetContent() {
            return this;
        }

        public string GetTitle() {
            return this.options.OptionsGroup.Text;
        }

        public bool CanClose() {
            string userAgent = null;

            if (this.options.SecondRadio.Checked) {
                userAgent = null;
            } else if (this.options.FirstRadio.Checked) {
                userAgent = this.customTextBox.Text;
            } else if (this.presetRadio.Checked) {
                userAgent = PreferencesPanel3.LookupString(1421701379, 2, 11L);
            } else {
                throw new Exception(BrowserControl.FeatureSettings.DecodeStringEntry('\u000E', 0, 334941901, 2));
            }

            this.options.Preferences.SetUserAgent(userAgent);
            return true;
        }

        public void ApplyChanges() {
        }

        private void OnPanelEvent(object sender, EventArgs e) {
        }
    }
}
