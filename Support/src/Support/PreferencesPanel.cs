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

        private void V() {
            this.components = new Container();
            this.options.OptionsGroup = new FlatGroupBox();
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.descriptionLabel = new Label();
            this.options.SecondRadio = new RadioButton();
            this.defaultTextBox = new TextBox();
            this.presetRadio = new RadioButton();
            this.options.FirstRadio = new RadioButton();
            this.customTextBox = new TextBox();
            this.options.ApplyButton = new Button();
            this.options.OptionsGroup.SuspendLayout();
            ((ISupportInitialize)this.iconPictureBox).BeginInit();
            this.SuspendLayout();

            this.options.OptionsGroup.Controls.Add(this.iconPictureBox);
            this.options.OptionsGroup.Controls.Add(this.descriptionLabel);
            this.options.OptionsGroup.Controls.Add(this.options.SecondRadio);
            this.options.OptionsGroup.Controls.Add(this.defaultTextBox);
            this.options.OptionsGroup.Controls.Add(this.options.ApplyButton);
            this.options.OptionsGroup.Controls.Add(this.presetRadio);
            this.options.OptionsGroup.Controls.Add(this.options.FirstRadio);
            this.options.OptionsGroup.Controls.Add(this.customTextBox);
            this.options.OptionsGroup.FlatStyle = FlatStyle.Flat;
            this.options.OptionsGroup.Location = new System.Drawing.Point(0, 0);
            this.options.OptionsGroup.Name = "OptionsGroup";
            this.options.OptionsGroup.Size = new System.Drawing.Size(420, 210);
            this.options.OptionsGroup.TabIndex = 0;
            this.options.OptionsGroup.TabStop = false;
            this.options.OptionsGroup.Text = "User Agent";

            this.iconPictureBox.Location = new System.Drawing.Point(8, 20);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(32, 32);
            this.iconPictureBox.TabIndex = 0;
            this.iconPictureBox.TabStop = false;

            this.descriptionLabel.Location = new System.Drawing.Point(48, 16);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(364, 42);
            this.descriptionLabel.TabIndex = 1;
            this.descriptionLabel.Text = "The user agent tells the web server which browser asks for its pages. Some websites send different pages to different browsers.";

            this.options.SecondRadio.FlatStyle = FlatStyle.System;
            this.options.SecondRadio.Location = new System.Drawing.Point(48, 60);
            this.options.SecondRadio.Name = "SecondRadio";
            this.options.SecondRadio.Size = new System.Drawing.Size(364, 20);
            this.options.SecondRadio.TabIndex = 2;
            this.options.SecondRadio.Text = "Use the &default user agent:";

            this.defaultTextBox.Location = new System.Drawing.Point(66, 82);
            this.defaultTextBox.Name = "defaultTextBox";
            this.defaultTextBox.ReadOnly = true;
            this.defaultTextBox.Size = new System.Drawing.Size(265, 20);
            this.defaultTextBox.TabIndex = 3;

            this.options.ApplyButton.FlatStyle = FlatStyle.System;
            this.options.ApplyButton.Location = new System.Drawing.Point(337, 81);
            this.options.ApplyButton.Name = "ApplyButton";
            this.options.ApplyButton.Size = new System.Drawing.Size(75, 23);
            this.options.ApplyButton.TabIndex = 4;
            this.options.ApplyButton.Text = "&Apply";
            this.options.ApplyButton.Click += new EventHandler(this.OnPanelEvent);

            this.presetRadio.FlatStyle = FlatStyle.System;
            this.presetRadio.Location = new System.Drawing.Point(48, 110);
            this.presetRadio.Name = "presetRadio";
            this.presetRadio.Size = new System.Drawing.Size(364, 20);
            this.presetRadio.TabIndex = 5;
            this.presetRadio.Text = "Do &not send a user agent";

            this.options.FirstRadio.FlatStyle = FlatStyle.System;
            this.options.FirstRadio.Location = new System.Drawing.Point(48, 136);
            this.options.FirstRadio.Name = "FirstRadio";
            this.options.FirstRadio.Size = new System.Drawing.Size(364, 20);
            this.options.FirstRadio.TabIndex = 6;
            this.options.FirstRadio.Text = "Use this &user agent:";

            this.customTextBox.Location = new System.Drawing.Point(66, 158);
            this.customTextBox.Name = "customTextBox";
            this.customTextBox.Size = new System.Drawing.Size(346, 20);
            this.customTextBox.TabIndex = 7;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.options.OptionsGroup);
            this.Name = "PreferencesPanel";
            this.Size = new System.Drawing.Size(420, 210);
            this.options.OptionsGroup.ResumeLayout(false);
            this.options.OptionsGroup.PerformLayout();
            ((ISupportInitialize)this.iconPictureBox).EndInit();
            this.ResumeLayout(false);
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

        public void RevertChanges() {
        }

        private void OnPanelEvent(object sender, EventArgs e) {
        }
    }
}
