using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support
{
	public class DownloadPreferenceView : UserControl, HostDialog.IDialogHost
	{
		private static readonly string MissingFieldsMessage;

		private static readonly string DataCaption;

		private static readonly string UserCaption;

		private static readonly string DataPatternLabel;

		private static readonly string UserPatternLabel;

		private static readonly string DataPatternTip;

		private static readonly string UserPatternTip;

		private static readonly string DataValueTip;

		private static readonly string UserValueTip;

		private static readonly string PasswordTip;

		private AuthEntry entry;

		private string helpTarget;

		private IContainer components;

		private FlatGroupBox kindGroup;

		private RadioButton userRadio;

		private FlatGroupBox detailsGroup;

		private Label passwordLabel;

		private Label patternLabel;

		private Label descriptionLabel;

		private Label noteLabel;

		private LinkLabel helpLink;

		private RegistryAccess.ToolTipControls controls;

		public DownloadPreferenceView(ref AuthEntry authEntry, string target)
		{
			entry = authEntry;
			helpTarget = target;
			InitializeComponent();
			LoadEntry();
			controls.Tip = new ToolTip();
			controls.Tip.SetToolTip(controls.PathBox, DataPatternTip);
			controls.Tip.SetToolTip(controls.ValueBox, DataValueTip);
			controls.Tip.SetToolTip(controls.NameBox, PasswordTip);
		}

		private bool IsNewEntry()
		{
			if (entry == null)
			{
				return true;
			}
			return entry.Kind == Priority.Low;
		}

		private void LoadEntry()
		{
			if (IsNewEntry())
			{
				kindGroup.Text = "报告中每个图象、Flash动画和多媒体内容\r\n创建独立的文件夹";
				detailsGroup.Text = "如果要在不支持图象的平台上离线浏览此内容时\r\n将图象名称、动画内容和图象的地址某种形式上文本\r\n用在站点镜象中，请选选择";
				detailsGroup.Enabled = false;
				return;
			}
			controls.PathBox.Text = entry.Pattern;
			switch (entry.Kind)
			{
			case Priority.Normal:
				ShowDataMode();
				break;
			case Priority.High:
				ShowUserMode();
				break;
			default:
				throw new Exception(RegistryAccess.DecodeString(605063723, 1, null));
			}
			detailsGroup.Enabled = true;
		}

		private ToolTip GetToolTip()
		{
			if (controls.Tip == null)
			{
				return new ToolTip();
			}
			return controls.Tip;
		}

		private void ShowDataMode()
		{
			controls.Option.Checked = true;
			controls.Caption.Text = DataCaption;
			patternLabel.Text = DataPatternLabel;
			controls.ValueBox.Text = AuthEntry.GetDataText(entry);
			controls.ValueBox.Width = controls.PathBox.Width;
			passwordLabel.Visible = false;
			controls.NameBox.Visible = false;
			ToolTip obj = GetToolTip();
			obj.SetToolTip(controls.PathBox, DataPatternTip);
			obj.SetToolTip(controls.ValueBox, DataValueTip);
		}

		private void ShowUserMode()
		{
			userRadio.Checked = true;
			controls.Caption.Text = UserCaption;
			patternLabel.Text = UserPatternLabel;
			if (entry != null)
			{
				controls.ValueBox.Text = entry.UserName;
				controls.NameBox.Text = entry.Password;
			}
			passwordLabel.Visible = true;
			controls.NameBox.Visible = true;
			controls.ValueBox.Width = controls.NameBox.Width;
			ToolTip obj = GetToolTip();
			obj.SetToolTip(controls.PathBox, UserPatternTip);
			obj.SetToolTip(controls.ValueBox, UserValueTip);
		}

		private void UpdateMode()
		{
			detailsGroup.Enabled = true;
			if (controls.Option.Checked)
			{
				ShowDataMode();
			}
			if (userRadio.Checked)
			{
				ShowUserMode();
			}
		}

		public Control GetContent()
		{
			return this;
		}

		public string GetTitle()
		{
			if (!IsNewEntry())
			{
				return RegistryAccess.DecodeString(605063744, 5, null);
			}
			return BrowserControl.FeatureSettings.DecodeStringEntry('Ù', 19, 334939108, 7);
		}

		public bool CanClose()
		{
			if (entry == null)
			{
				entry = new AuthEntry();
			}
			if (string.Empty == controls.PathBox.Text)
			{
				BaseForm.PQ(null, null, GetTitle(), MissingFieldsMessage, null);
				return false;
			}
			if (string.Empty == controls.ValueBox.Text)
			{
				BaseForm.PQ(null, null, GetTitle(), MissingFieldsMessage, null);
				return false;
			}
			entry.Pattern = controls.PathBox.Text;
			if (controls.Option.Checked)
			{
				entry.Kind = Priority.Normal;
				entry.Data = AuthEntry.ToAsciiBytes(controls.ValueBox.Text);
			}
			else if (userRadio.Checked)
			{
				if (string.Empty == controls.NameBox.Text)
				{
					BaseForm.PQ(null, null, GetTitle(), MissingFieldsMessage, null);
					return false;
				}
				entry.Kind = Priority.High;
				entry.UserName = controls.ValueBox.Text;
				entry.Password = controls.NameBox.Text;
			}
			entry.BuildCredential();
			return true;
		}

		public void RevertChanges()
		{
		}

		private void OnDataOptionChanged(object sender, EventArgs e)
		{
			UpdateMode();
		}

		private void OnUserOptionChanged(object sender, EventArgs e)
		{
			UpdateMode();
		}

		private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			EndpointListForm.OpenLink(helpTarget, null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DownloadPreferenceView));
			helpLink = new LinkLabel();
			detailsGroup = new FlatGroupBox();
			controls.NameBox = new TextBox();
			controls.ValueBox = new TextBox();
			controls.PathBox = new TextBox();
			passwordLabel = new Label();
			controls.Caption = new Label();
			patternLabel = new Label();
			kindGroup = new FlatGroupBox();
			noteLabel = new Label();
			descriptionLabel = new Label();
			userRadio = new RadioButton();
			controls.Option = new RadioButton();
			detailsGroup.SuspendLayout();
			kindGroup.SuspendLayout();
			SuspendLayout();
			helpLink.LinkBehavior = LinkBehavior.AlwaysUnderline;
			helpLink.LinkColor = FaultException.DefaultTextColor(229, 227);
			helpLink.Location = new Point(27, 295);
			helpLink.Name = SettingsXml.DecodeString(6, 'ì', 86941726, null);
			helpLink.Size = new Size(417, 25);
			helpLink.TabIndex = 8;
			helpLink.TabStop = true;
			helpLink.Text = ResourceLookup.j(309485881, 4, null);
			helpLink.LinkClicked += OnHelpLinkClicked;
			detailsGroup.Controls.Add(controls.NameBox);
			detailsGroup.Controls.Add(controls.ValueBox);
			detailsGroup.Controls.Add(controls.PathBox);
			detailsGroup.Controls.Add(passwordLabel);
			detailsGroup.Controls.Add(controls.Caption);
			detailsGroup.Controls.Add(patternLabel);
			detailsGroup.FlatStyle = FlatStyle.Flat;
			detailsGroup.Location = new Point(10, 169);
			detailsGroup.Name = BrowserControl.FeatureSettings.DecodeStringEntry('7', 16, 334940305, 1);
			detailsGroup.Size = new Size(447, 123);
			detailsGroup.TabIndex = 1;
			detailsGroup.TabStop = false;
			detailsGroup.Text = "选项设置";
			controls.NameBox.Location = new Point(241, 86);
			controls.NameBox.Name = ConfigStore.StringResolver.S(401907414, 15, typeof(DownloadPreference.Defaults), 4);
			controls.NameBox.PasswordChar = '*';
			controls.NameBox.Size = new Size(193, 20);
			controls.NameBox.TabIndex = 5;
			controls.NameBox.UseSystemPasswordChar = true;
			controls.NameBox.Visible = false;
			controls.ValueBox.Location = new Point(20, 86);
			controls.ValueBox.Name = RegistryAccess.DecodeString(605062920, 5, null);
			controls.ValueBox.Size = new Size(414, 20);
			controls.ValueBox.TabIndex = 4;
			controls.PathBox.Location = new Point(20, 41);
			controls.PathBox.Name = BrowserControl.FeatureSettings.DecodeStringEntry('*', 12, 334941368, 1);
			controls.PathBox.Size = new Size(414, 20);
			controls.PathBox.TabIndex = 3;
			passwordLabel.AutoSize = true;
			passwordLabel.Location = new Point(238, 70);
			passwordLabel.Name = SafeNativeHandle.DecodeString(994725382, null, 1);
			passwordLabel.Size = new Size(53, 13);
			passwordLabel.TabIndex = 2;
			passwordLabel.Text = BaseForm.LookupString(1330114578, null, 4);
			passwordLabel.Visible = false;
			controls.Caption.AutoSize = true;
			controls.Caption.Location = new Point(17, 70);
			controls.Caption.Name = RegistryAccess.DecodeString(605061243, 1, null);
			controls.Caption.Size = new Size(54, 13);
			controls.Caption.TabIndex = 1;
			controls.Caption.Text = PreferencesPanel3.LookupString(1421703782, 2, 7L);
			patternLabel.AutoSize = true;
			patternLabel.Location = new Point(17, 25);
			patternLabel.Name = BaseForm.LookupString(1330115057, null, 2);
			patternLabel.Size = new Size(29, 13);
			patternLabel.TabIndex = 0;
			patternLabel.Text = PreferencesPanel3.LookupString(1421701273, 8, 11L);
			kindGroup.Controls.Add(noteLabel);
			kindGroup.Controls.Add(descriptionLabel);
			kindGroup.Controls.Add(userRadio);
			kindGroup.Controls.Add(controls.Option);
			kindGroup.FlatStyle = FlatStyle.Flat;
			kindGroup.Location = new Point(10, 10);
			kindGroup.Name = FlatStyleApplier.DecryptCachedString(null, typeof(IDualProperties), 1198584805, 3);
			kindGroup.Size = new Size(447, 153);
			kindGroup.TabIndex = 0;
			kindGroup.TabStop = false;
			kindGroup.Text = "保存Flas动画/图象文件的位置";
			noteLabel.Location = new Point(40, 118);
			noteLabel.Name = RegistryAccess.DecodeString(605062460, 2, null);
			noteLabel.Size = new Size(394, 35);
			noteLabel.TabIndex = 3;
			noteLabel.Text = PreferencesPanel3.LookupString(1421703696, 0, 8L);
			descriptionLabel.Location = new Point(40, 45);
			descriptionLabel.Name = BaseForm.LookupString(1330115365, null, 3);
			descriptionLabel.Size = new Size(394, 50);
			descriptionLabel.TabIndex = 2;
			descriptionLabel.Text = componentResourceManager.GetString(SafeNativeHandle.DecodeString(994729114, null, 8));
			userRadio.Location = new Point(20, 98);
			userRadio.Name = PreferencesPanel3.LookupString(1421701329, 0, 6L);
			userRadio.Size = new Size(414, 17);
			userRadio.TabIndex = 1;
			userRadio.TabStop = true;
			userRadio.Text = ResourceLookup.j(309485712, 1, null);
			userRadio.UseVisualStyleBackColor = true;
			userRadio.CheckedChanged += OnUserOptionChanged;
			controls.Option.Location = new Point(20, 25);
			controls.Option.Name = ResourceLookup.j(309489567, 0, null);
			controls.Option.Size = new Size(414, 17);
			controls.Option.TabIndex = 0;
			controls.Option.TabStop = true;
			controls.Option.Text = ParameterEncoder.P('ï', 1284313279, typeof(LinkTag), 3);
			controls.Option.UseVisualStyleBackColor = true;
			controls.Option.CheckedChanged += OnDataOptionChanged;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(helpLink);
			Controls.Add(detailsGroup);
			Controls.Add(kindGroup);
			Name = ConfigStore.StringResolver.S(401905040, 10, typeof(ReportKindName), 5);
			Size = new Size(474, 330);
			detailsGroup.ResumeLayout(false);
			detailsGroup.PerformLayout();
			kindGroup.ResumeLayout(false);
			ResumeLayout(false);
		}

		static DownloadPreferenceView()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
			MissingFieldsMessage = BaseForm.LookupString(1330117069, null, 1);
			DataCaption = PreferencesPanel3.LookupString(1421703783, 3, 10L);
			UserCaption = SafeNativeHandle.DecodeString(994725495, null, 5);
			DataPatternLabel = PreferencesPanel3.LookupString(1421701268, 5, 5L);
			UserPatternLabel = BaseForm.LookupString(1330116656, null, 1);
			DataPatternTip = BaseForm.LookupString(1330116730, null, 3);
			UserPatternTip = BaseForm.LookupString(1330116757, null, 4);
			DataValueTip = BaseForm.LookupString(1330117406, null, 5);
			UserValueTip = BaseForm.LookupString(1330117453, null, 3);
			PasswordTip = BaseForm.LookupString(1330117551, null, 4);
		}
	}
}
