using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support
{
	// Asks for the password of a protected project; OK only with the right password.
	public class LoginForm : Form
	{
		private readonly Authentication authentication;
		private Label promptLabel;
		private TextBox passwordBox;
		private Label hintLabel;
		private Button okButton;
		private Button cancelButton;

		public LoginForm(Authentication authentication)
		{
			this.authentication = authentication;
			this.InitializeComponent();
			this.Text = Application.ProductName;
			string hint = authentication.hint;
			this.hintLabel.Text = hint == null || hint.Trim().Length == 0 ? string.Empty : "Hint: " + hint;
		}

		private void InitializeComponent()
		{
			this.promptLabel = new Label();
			this.passwordBox = new TextBox();
			this.hintLabel = new Label();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			this.promptLabel.AutoSize = true;
			this.promptLabel.Location = new Point(12, 15);
			this.promptLabel.Text = "This project is protected. Enter its password:";
			this.passwordBox.Location = new Point(15, 36);
			this.passwordBox.Size = new Size(290, 20);
			this.passwordBox.TabIndex = 0;
			this.passwordBox.UseSystemPasswordChar = true;
			this.hintLabel.Location = new Point(12, 64);
			this.hintLabel.Size = new Size(293, 32);
			this.hintLabel.UseMnemonic = false;
			this.okButton.Location = new Point(149, 104);
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(this.OnOkClick);
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(230, 104);
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(320, 139);
			this.Controls.AddRange(new Control[] { this.promptLabel, this.passwordBox, this.hintLabel, this.okButton, this.cancelButton });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			Authentication plain = this.authentication;
			if (plain.IsEncrypted())
			{
				plain = (Authentication)plain.Clone();
				plain.Decrypt();
			}
			if (this.passwordBox.Text == (plain.GetPassword() ?? string.Empty))
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
				return;
			}
			BaseForm.PQ(this, SystemIcons.Warning, this.Text, "The password is not correct.", null);
			this.passwordBox.SelectAll();
			this.passwordBox.Focus();
		}

		internal static void SetGroupFlatStyle<T0>(T0 groupBox, FlatStyle style, int key1, int key2) where T0 : GroupBox
		{
			groupBox.FlatStyle = style;
		}

		internal static bool IsDifferentReference<T0, T1>(T0 left, T1 right, int key1, int key2) where T0 : class where T1 : class
		{
			return (string)(object)left != (string)(object)right;
		}

		// The controls of HostDialog.
		internal sealed class DialogControls
		{
			internal IContainer Components;
			internal Panel ButtonPanel;
			internal Button OkButton;
			internal Button CancelButton;
		}
	}
}
