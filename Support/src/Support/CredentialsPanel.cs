namespace Support {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// This control is used to enter an optional user name and password.
    /// </summary>
    public partial class CredentialsPanel : UserControl {
        private ConfigEntry.DialogControls dialog = new ConfigEntry.DialogControls();

        public CredentialsPanel(IDocumentEntry data) {
            this.dialog.Store = data;
            this.InitializeComponent();
            this.dialog.InputBox.Text = SpiderSetting.GetCurrentIdentity(203, '\u0094').Name;
        }

        /// <summary>
        /// This method is used to push new data into the control.
        /// </summary>
        public void ApplyCheckedState() {
            (this.dialog.Store.Source() as IItemCollection2).i_.d = (Lo)(this.detailsCheckBox.Checked ? 6 : 3);
        }

        /// <summary>
        /// This method is used to pull the current data out of the control's source.
        /// </summary>
        public void o() {
            this.detailsCheckBox.Checked = (this.dialog.Store.Source() as IItemCollection2).i_.d == (Lo)6;
        }

        public bool IsDetailsChecked() {
            return this.detailsCheckBox.Checked;
        }

        public string GetUser() {
            return this.dialog.InputBox.Text;
        }

        public string GetPassword() {
            return this.passwordTextBox.Text;
        }

        private void OnDetailsCheckedChanged(object sender, EventArgs e) {
            this.passwordTextBox.Visible = this.detailsCheckBox.Checked;
            this.dialog.InputBox.Visible = this.detailsCheckBox.Checked;
            this.dialog.TitleLabel.Visible = this.detailsCheckBox.Checked;
            this.userLabel.Visible = this.detailsCheckBox.Checked;
        }
    }
}
