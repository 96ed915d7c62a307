using System;
using System.Drawing;
using System.Windows.Forms;

namespace Support
{
	// Second page of the scheduled-task wizard: shows the command line that the task runs.
	public class PageView : UserControl, IToolItem
	{
		private WizardDialog wizard;
		private Label promptLabel;
		private TextBox commandBox;

		public PageView(WizardDialog wizard)
		{
			this.wizard = wizard;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			promptLabel = new Label();
			commandBox = new TextBox();
			SuspendLayout();
			promptLabel.AutoSize = true;
			promptLabel.Location = new Point(10, 10);
			promptLabel.Name = "promptLabel";
			promptLabel.Text = "The scheduled task runs this command:";
			commandBox.Location = new Point(27, 39);
			commandBox.Multiline = true;
			commandBox.Name = "commandBox";
			commandBox.ReadOnly = true;
			commandBox.Size = new Size(430, 60);
			commandBox.TabIndex = 1;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(promptLabel);
			Controls.Add(commandBox);
			Name = "PageView";
			Size = new Size(523, 109);
			ResumeLayout(false);
			PerformLayout();
		}

		public bool IsEnabled()
		{
			return wizard.targetPath != null;
		}

		public string GetLabel()
		{
			return "Command Line";
		}

		public string GetTooltip()
		{
			return "Check the program and the arguments that the scheduled task runs";
		}

		public bool IsChecked()
		{
			return true;
		}

		public bool IsVisible()
		{
			return IsEnabled();
		}

		public Control GetHostControl()
		{
			return commandBox;
		}

		public void Activate()
		{
			commandBox.Text = "\"" + Application.ExecutablePath + "\" " + wizard.targetPath;
		}
	}
}
