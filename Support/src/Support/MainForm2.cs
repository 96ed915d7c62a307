using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Support
{
	// The About box.
	public class MainForm2 : Form
	{
		private PictureBox iconBox;
		private Label productLabel;
		private Label versionLabel;
		private Label copyrightLabel;
		private Label runtimeLabel;
		private Button okButton;

		public MainForm2(Form owner)
		{
			this.InitializeComponent();
			if (owner != null && owner.Icon != null)
			{
				this.Icon = owner.Icon;
			}
			this.Text = "About " + Application.ProductName;
			this.productLabel.Text = Application.ProductName;
			this.versionLabel.Text = "Version " + Application.ProductVersion;
			object[] copyright = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
			this.copyrightLabel.Text = copyright.Length > 0 ? ((AssemblyCopyrightAttribute)copyright[0]).Copyright : Application.CompanyName;
			this.runtimeLabel.Text = ".NET Framework " + Environment.Version;
		}

		protected override void OnLoad(EventArgs e)
		{
			if (this.Icon != null)
			{
				this.iconBox.Image = this.Icon.ToBitmap();
			}
			base.OnLoad(e);
		}

		private void InitializeComponent()
		{
			this.iconBox = new PictureBox();
			this.productLabel = new Label();
			this.versionLabel = new Label();
			this.copyrightLabel = new Label();
			this.runtimeLabel = new Label();
			this.okButton = new Button();
			this.SuspendLayout();
			this.iconBox.Location = new Point(16, 16);
			this.iconBox.Size = new Size(32, 32);
			this.iconBox.SizeMode = PictureBoxSizeMode.CenterImage;
			this.iconBox.TabStop = false;
			this.productLabel.AutoSize = true;
			this.productLabel.Font = new Font(this.Font, FontStyle.Bold);
			this.productLabel.Location = new Point(64, 16);
			this.versionLabel.AutoSize = true;
			this.versionLabel.Location = new Point(64, 40);
			this.copyrightLabel.AutoSize = true;
			this.copyrightLabel.Location = new Point(64, 60);
			this.runtimeLabel.AutoSize = true;
			this.runtimeLabel.Location = new Point(64, 80);
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(232, 112);
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.AcceptButton = this.okButton;
			this.CancelButton = this.okButton;
			this.ClientSize = new Size(320, 148);
			this.Controls.AddRange(new Control[] { this.iconBox, this.productLabel, this.versionLabel, this.copyrightLabel, this.runtimeLabel, this.okButton });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
