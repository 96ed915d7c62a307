namespace Support {
    using System.Windows.Forms;

    public partial class CredentialsPanel {
        private CheckBox detailsCheckBox;
        private Label userLabel;
        private TextBox passwordTextBox;

        protected override void Dispose(bool disposing) {
            if (disposing && this.dialog.Components != null) {
                this.dialog.Components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.detailsCheckBox = new System.Windows.Forms.CheckBox();
            this.userLabel = new System.Windows.Forms.Label();
            this.dialog.TitleLabel = new System.Windows.Forms.Label();
            this.dialog.InputBox = new TextBox();
            this.passwordTextBox = new TextBox();
            this.SuspendLayout();

            this.detailsCheckBox.AutoSize = true;
            this.detailsCheckBox.Location = new System.Drawing.Point(10, 10);
            this.detailsCheckBox.Name = BrowserControl.FeatureSettings.DecodeStringEntry('7', 28, 334940517, 5);
            this.detailsCheckBox.Size = new System.Drawing.Size(324, 17);
            this.detailsCheckBox.TabIndex = 0;
            this.detailsCheckBox.Text = RegistryAccess.DecodeString(605061252, 2, null);
            this.detailsCheckBox.UseVisualStyleBackColor = true;
            this.detailsCheckBox.CheckedChanged += new System.EventHandler(this.OnDetailsCheckedChanged);

            this.userLabel.AutoSize = true;
            this.userLabel.Location = new System.Drawing.Point(27, 42);
            this.userLabel.Name = ConfigStore.StringResolver.S(401907409, 8, typeof(UpdateChecker.UpdateMode), 3);
            this.userLabel.Size = new System.Drawing.Size(61, 13);
            this.userLabel.TabIndex = 1;
            this.userLabel.Text = ConfigStore.StringResolver.S(401906042, 14, typeof(DialogHost2.BuilderAppender.UR), 3);
            this.userLabel.Visible = false;

            this.dialog.TitleLabel.AutoSize = true;
            this.dialog.TitleLabel.Location = new System.Drawing.Point(27, 77);
            this.dialog.TitleLabel.Name = FlatStyleApplier.DecryptCachedString(null, typeof(ResourceId.LookupKey), 1198585202, 5);
            this.dialog.TitleLabel.Size = new System.Drawing.Size(56, 13);
            this.dialog.TitleLabel.TabIndex = 2;
            this.dialog.TitleLabel.Text = ParameterEncoder.P('Ö', 1284316225, typeof(PropertySerializer.nJ), 0);
            this.dialog.TitleLabel.Visible = false;

            this.dialog.InputBox.Location = new System.Drawing.Point(108, 39);
            this.dialog.InputBox.Name = ConfigStore.StringResolver.S(401907316, 12, typeof(ConfigStore.StringResolver), 6);
            this.dialog.InputBox.Size = new System.Drawing.Size(226, 20);
            this.dialog.InputBox.TabIndex = 3;
            this.dialog.InputBox.Visible = false;

            this.passwordTextBox.Location = new System.Drawing.Point(108, 74);
            this.passwordTextBox.Name = BaseForm.LookupString(1330115663, null, 7);
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(226, 20);
            this.passwordTextBox.TabIndex = 4;
            this.passwordTextBox.Visible = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.dialog.InputBox);
            this.Controls.Add(this.dialog.TitleLabel);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.detailsCheckBox);
            this.Name = "CopierTypeControl";
            this.Size = new System.Drawing.Size(523, 109);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
