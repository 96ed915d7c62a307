using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Support
{
	// First page of the scheduled-task wizard: the project file that the task opens and runs.
	public class OptionsPanel2 : UserControl, IToolItem
	{
		private WizardDialog wizard;
		private Label promptLabel;
		private TextBox projectBox;
		private Button browseButton;

		public OptionsPanel2(WizardDialog wizard)
		{
			this.wizard = wizard;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			promptLabel = new Label();
			projectBox = new TextBox();
			browseButton = new Button();
			SuspendLayout();
			promptLabel.AutoSize = true;
			promptLabel.Location = new Point(10, 10);
			promptLabel.Name = "promptLabel";
			promptLabel.Text = "Project file to open and run:";
			projectBox.Location = new Point(27, 39);
			projectBox.Name = "projectBox";
			projectBox.Size = new Size(400, 20);
			projectBox.TabIndex = 1;
			projectBox.TextChanged += new EventHandler(OnProjectTextChanged);
			browseButton.FlatStyle = FlatStyle.System;
			browseButton.Location = new Point(433, 38);
			browseButton.Name = "browseButton";
			browseButton.Size = new Size(24, 22);
			browseButton.TabIndex = 2;
			browseButton.Text = "...";
			browseButton.Click += new EventHandler(OnBrowseClick);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(promptLabel);
			Controls.Add(projectBox);
			Controls.Add(browseButton);
			Name = "OptionsPanel2";
			Size = new Size(523, 109);
			ResumeLayout(false);
			PerformLayout();
		}

		public bool IsEnabled()
		{
			return File.Exists(projectBox.Text.Trim());
		}

		public string GetLabel()
		{
			return "Project";
		}

		public string GetTooltip()
		{
			return "Choose the project that the scheduled task opens and runs";
		}

		public bool IsChecked()
		{
			return true;
		}

		public bool IsVisible()
		{
			if (!IsEnabled())
				return false;
			wizard.targetPath = BrowserControl.FeatureSettings.DecodeStringEntry('\u0097', 11, 334941699, 4) + " \"" + projectBox.Text.Trim() + "\" " + ComboPanel.EaSwitch + " " + GeneralOptions.GeneralOptionDefaults.OptionNames[4];
			return true;
		}

		public Control GetHostControl()
		{
			return projectBox;
		}

		public void Activate()
		{
			if (projectBox.Text.Length != 0 || wizard.targetPath == null)
				return;
			string project = CommandLineOptions.ExtractValue(BrowserControl.FeatureSettings.DecodeStringEntry('\u0097', 11, 334941699, 4), wizard.targetPath);
			if (project != null)
				projectBox.Text = project;
		}

		private void OnProjectTextChanged(object sender, EventArgs e)
		{
			wizard.Enabled(IsVisible());
		}

		private void OnBrowseClick(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.FileName = projectBox.Text.Trim();
			if (dialog.ShowDialog(this) == DialogResult.OK)
				projectBox.Text = dialog.FileName;
			dialog.Dispose();
		}
	}
}
