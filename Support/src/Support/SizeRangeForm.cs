/*
 * Dialog that collects a path, a folder and an optional size range with units, checks them when
 * the accept button is clicked, and stores the result as a SizeRange. Callers fill the fields
 * through the Set and Apply methods, show the form, and on an OK result read the values back
 * through the Get methods. Most controls and the stored SizeLimit live in the shared options
 * object. The static FileTypeNames array maps unit text to combo indexes for both the parsers and
 * the Apply methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support
{
	public class SizeRangeForm : Form
	{
		/// <summary>
		/// Message shown when the URL box holds the sentinel text. The three fields below serve the
		/// folder check, a lower bound above the upper bound, and a parse failure.
		/// </summary>
		public readonly string CaptionText = ConfigStore.StringResolver.Resolve(401905243, 3, typeof(DialogHost2.Resources.ResourceType), 2);
		public readonly string TitleText = BrowserControl.FeatureSettings.DecodeStringEntry('4', 20, 334942110, 3);
		public readonly string DefaultValue = RegistryAccess.DecodeString(605064354, 8, null);
		public readonly string ErrorText = SafeNativeHandle.DecodeString(994721993, null, 4);
		public static string[] FileTypeNames;

		private Label pathLabel;
		private Label folderLabel;
		private Label maxSizeLabel;
		private TextBox maxSizeBox;
		private Button cancelButton;
		private Container components = null;
		private Label hintLabel;
		/// <summary>
		/// Holds most input controls plus SizeLimit, which OnOkClick writes and GetSizeRange
		/// returns.
		/// </summary>
		private FileUtilities.OptionsControls options = new FileUtilities.OptionsControls();

		static SizeRangeForm()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
			// Each name's position is the unit index stored in SizeRange, and the Apply methods
			// select the combo item at that same index, so order matters.
			FileTypeNames = new string[] {
				SettingsXml.DecodeString(6, '°', 86944199, null),
				SettingsXml.DecodeString(6, 'õ', 86945095, null),
				ConfigStore.StringResolver.Resolve(401905160, 15, typeof(DownloadConstrains.FileTypeSizeInfo), 5),
				SettingsXml.DecodeString(6, '\u0080', 86945090, null)
			};
		}
		public SizeRangeForm()
		{
			InitializeComponent();
			// Must run after InitializeComponent because the combos are created there; index 1 is
			// the default unit for both bounds.
			this.options.EncodingCombo.SelectedIndex = 1;
			this.options.FormatCombo.SelectedIndex = 1;
			this.ActiveControl = this.options.UrlBox;
			FlatStyleApplier.ApplyFlatStyleToCollection(this.Controls);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.pathLabel = new Label();
			this.options.UrlBox = new TextBox();
			this.folderLabel = new Label();
			this.options.FolderBox = new TextBox();
			this.options.StatusLabel = new Label();
			this.options.PatternBox = new TextBox();
			this.options.FormatCombo = new ComboBox();
			this.maxSizeLabel = new Label();
			this.maxSizeBox = new TextBox();
			this.options.EncodingCombo = new ComboBox();
			this.options.BrowseButton = new Button();
			this.cancelButton = new Button();
			this.hintLabel = new Label();
			base.SuspendLayout();
			this.pathLabel.Location = new Point(24, 16);
			this.pathLabel.Name = BrowserControl.FeatureSettings.DecodeStringEntry('À', 24, 334941369, 4);
			this.pathLabel.Size = new Size(352, 23);
			this.pathLabel.TabIndex = 0;
			this.pathLabel.Text = SafeNativeHandle.DecodeString(994721934, null, 3);
			this.options.UrlBox.Location = new Point(24, 32);
			this.options.UrlBox.Name = PreferencesPanel3.LookupString(1421701331, 6, 1L);
			this.options.UrlBox.Size = new Size(344, 20);
			this.options.UrlBox.TabIndex = 1;
			this.options.UrlBox.Text = PreferencesPanel3.LookupString(1421701379, 2, 4L);
			this.folderLabel.Location = new Point(24, 64);
			this.folderLabel.Name = BaseForm.LookupString(1330114611, null, 5);
			this.folderLabel.Size = new Size(344, 32);
			this.folderLabel.TabIndex = 2;
			this.folderLabel.Text = SafeNativeHandle.DecodeString(994722123, null, 0);
			this.options.FolderBox.Location = new Point(24, 94);
			this.options.FolderBox.Name = PreferencesPanel3.LookupString(1421701416, 5, 11L);
			this.options.FolderBox.Size = new Size(344, 20);
			this.options.FolderBox.TabIndex = 3;
			this.options.FolderBox.Text = PreferencesPanel3.LookupString(1421701383, 6, 12L);
			this.options.StatusLabel.Location = new Point(24, 160);
			this.options.StatusLabel.Name = BrowserControl.FeatureSettings.DecodeStringEntry('@', 19, 334941910, 8);
			this.options.StatusLabel.Size = new Size(88, 23);
			this.options.StatusLabel.TabIndex = 4;
			this.options.StatusLabel.Text = SafeNativeHandle.DecodeString(994722241, null, 3);
			this.options.PatternBox.Location = new Point(102, 160);
			this.options.PatternBox.Name = FlatStyleApplier.DecryptCachedString(null, typeof(RetryJob), 1198584771, 5);
			this.options.PatternBox.TabIndex = 5;
			this.options.PatternBox.Text = PreferencesPanel3.LookupString(1421701379, 2, 8L);
			this.options.FormatCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.options.FormatCombo.Items.AddRange(new object[]
			{
				ConfigStore.StringResolver.Resolve(401905201, 14, typeof(FlagTests), 5),
				SettingsXml.DecodeString(0, '¹', 86945089, null),
				ConfigStore.StringResolver.Resolve(401905165, 11, typeof(LinkTagCollection), 0),
				SettingsXml.DecodeString(4, 'Ç', 86945088, null)
			});
			this.options.FormatCombo.Location = new Point(206, 160);
			this.options.FormatCombo.Name = PreferencesPanel3.LookupString(1421701422, 7, 12L);
			this.options.FormatCombo.Size = new Size(56, 21);
			this.options.FormatCombo.TabIndex = 6;
			this.maxSizeLabel.Location = new Point(24, 192);
			this.maxSizeLabel.Name = ResourceLookup.Lookup(309487774, 7, null);
			this.maxSizeLabel.Size = new Size(88, 23);
			this.maxSizeLabel.TabIndex = 7;
			this.maxSizeLabel.Text = SettingsXml.DecodeString(3, '\u009C', 86945112, null);
			this.maxSizeBox.Location = new Point(102, 192);
			this.maxSizeBox.Name = SettingsXml.DecodeString(1, 'ì', 86943974, null);
			this.maxSizeBox.TabIndex = 8;
			this.maxSizeBox.Text = PreferencesPanel3.LookupString(1421701376, 1, 1L);
			this.options.EncodingCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.options.EncodingCombo.Items.AddRange(new object[]
			{
				ConfigStore.StringResolver.Resolve(401905207, 1, typeof(InteropHelpers.FixedRecordSixteen), 3),
				SettingsXml.DecodeString(5, 'è', 86945092, null),
				ConfigStore.StringResolver.Resolve(401905162, 7, typeof(SizeInfo), 7),
				SettingsXml.DecodeString(8, 'Ñ', 86945100, null)
			});
			this.options.EncodingCombo.Location = new Point(206, 192);
			this.options.EncodingCombo.Name = SafeNativeHandle.DecodeString(994725363, null, 7);
			this.options.EncodingCombo.Size = new Size(56, 21);
			this.options.EncodingCombo.TabIndex = 9;
			this.options.BrowseButton.FlatStyle = FlatStyle.System;
			this.options.BrowseButton.Location = new Point(296, 160);
			this.options.BrowseButton.Name = ParameterEncoder.Decode('â', 1284315752, typeof(FileTypeInfo), 0);
			this.options.BrowseButton.TabIndex = 10;
			this.options.BrowseButton.Text = ConfigStore.StringResolver.Resolve(401907462, 1, typeof(InteropHelpers2), 8);
			this.options.BrowseButton.Click += new EventHandler(this.OnOkClick);
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.FlatStyle = FlatStyle.System;
			this.cancelButton.Location = new Point(296, 192);
			this.cancelButton.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u009F', 12, 334940785, 5);
			this.cancelButton.TabIndex = 11;
			this.cancelButton.Text = PreferencesPanel3.LookupString(1421701346, 1, 9L);
			this.cancelButton.Click += new EventHandler(this.OnCancelClick);
			this.hintLabel.Location = new Point(24, 128);
			this.hintLabel.Name = BaseForm.LookupString(1330115059, null, 0);
			this.hintLabel.Size = new Size(264, 32);
			this.hintLabel.TabIndex = 12;
			this.hintLabel.Text = BaseForm.LookupString(1330116353, null, 4);
			base.AcceptButton = this.options.BrowseButton;
			this.AutoScaleBaseSize = new Size(5, 13);
			base.CancelButton = this.cancelButton;
			base.ClientSize = new Size(392, 232);
			this.Controls.AddRange(new Control[]
			{
				this.hintLabel,
				this.cancelButton,
				this.options.BrowseButton,
				this.options.EncodingCombo,
				this.maxSizeBox,
				this.maxSizeLabel,
				this.options.FormatCombo,
				this.options.PatternBox,
				this.options.StatusLabel,
				this.options.FolderBox,
				this.folderLabel,
				this.options.UrlBox,
				this.pathLabel
			});
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = BrowserControl.FeatureSettings.DecodeStringEntry('ß', 31, 334938212, 7);
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = FlatStyleApplier.DecryptCachedString(null, typeof(OptionsPanel), 1198587229, 8);
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Splits text at the first space into a number and a unit name, so "2.5 " followed by
		/// FileTypeNames[2] gives size 2.5 and unit 2. Null or the sentinel text sets size to -1
		/// and leaves unit untouched. An unknown unit name leaves unit at FileTypeNames.Length (4).
		/// Text with no space, or a non-numeric number part, throws.
		/// </summary>
		public static void ParseSizeBound(string text, ref double size, ref int unit)
		{
			if (text == null || text.Equals(PreferencesPanel3.LookupString(1421701380, 5, 7L)))
			{
				size = -1.0;
				return;
			}
			int index = text.IndexOf(' ');
			string unitText = text.Substring(index + 1).Trim();
			size = double.Parse(text.Substring(0, index).Trim());
			unit = 0;
			while (unit < FileTypeNames.Length)
			{
				if (unitText.Equals(FileTypeNames[unit]))
				{
					return;
				}
				unit++;
			}
		}
		/// <summary>
		/// Both bounds start at -1 with unit 1, and unit 1 remains when a bound is null or the
		/// sentinel.
		/// </summary>
		public static SizeRange ParseSizeRange(string fromText, string toText)
		{
			double num = -1.0;
			double num2 = -1.0;
			int num3 = 1;
			int num4 = 1;
			SizeRangeForm.ParseSizeBound(fromText, ref num, ref num3);
			SizeRangeForm.ParseSizeBound(toText, ref num2, ref num4);
			return new SizeRange(num, num3, num2, num4);
		}
		public void SetPathText(string text)
		{
			this.options.UrlBox.Text = text;
		}
		public void SetMinSizeText(string text)
		{
			this.options.FolderBox.Text = text;
		}
		/// <summary>
		/// Fills the lower-bound box and its unit combo from text shaped as for ParseSizeBound. The
		/// loop does not break, so the last matching name wins. With no match, the combo keeps its
		/// current index.
		/// </summary>
		public void ApplyFilterText(string text)
		{
			if (text == null || text.Equals(PreferencesPanel3.LookupString(1421701381, 4, 7L)))
			{
				return;
			}
			int num = text.IndexOf(' ');
			string b = text.Substring(num + 1);
			this.options.PatternBox.Text = text.Substring(0, num);
			for (int i = 0; i < FileTypeNames.Length; i++)
			{
				if (FileTypeNames[i] == b)
				{
					this.options.FormatCombo.SelectedIndex = i;
				}
			}
		}
		/// <summary>
		/// Works the same way as ApplyFilterText, but for the upper-bound box and its unit combo.
		/// </summary>
		public void ApplyUnitsText(string text)
		{
			if (text == null || text.Equals(PreferencesPanel3.LookupString(1421701377, 0, 14L)))
			{
				return;
			}
			int num = text.IndexOf(' ');
			string b = text.Substring(num + 1);
			this.maxSizeBox.Text = text.Substring(0, num);
			for (int i = 0; i < FileTypeNames.Length; i++)
			{
				if (FileTypeNames[i] == b)
				{
					this.options.EncodingCombo.SelectedIndex = i;
				}
			}
		}
		public string GetPathText()
		{
			return this.options.UrlBox.Text;
		}
		public string GetMinSizeText()
		{
			return this.options.FolderBox.Text;
		}
		public SizeRange GetSizeRange()
		{
			return this.options.SizeLimit;
		}
		private void OnOkClick(object sender, EventArgs e)
		{
			// The folder is normalized first, so both the check below and later GetMinSizeText
			// calls see the adjusted text.
			this.options.FolderBox.Text = NullFrame.NormalizeDirectory(this.options.FolderBox.Text, 1006, 935);
			if (this.options.UrlBox.Text.Trim().Equals(PreferencesPanel3.LookupString(1421701378, 3, 11L)))
			{
				BaseForm.ShowMessage(this, null, this.Text, this.CaptionText, null);
				this.ActiveControl = this.options.UrlBox;
			}
			else if (this.options.FolderBox.Text.Trim().Equals(PreferencesPanel3.LookupString(1421701379, 2, 13L)))
			{
				BaseForm.ShowMessage(this, null, this.Text, this.TitleText, null);
				this.ActiveControl = this.options.FolderBox;
			}
			else
			{
				string message = null;
				double num = -1.0;
				double num2 = -1.0;
				try
				{
					// A box equal to the sentinel text leaves its bound at -1, meaning unset.
					if (!this.options.PatternBox.Text.Equals(PreferencesPanel3.LookupString(1421701379, 2, 4L)))
					{
						num = double.Parse(this.options.PatternBox.Text);
					}
					if (!this.maxSizeBox.Text.Equals(PreferencesPanel3.LookupString(1421701382, 7, 11L)))
					{
						num2 = double.Parse(this.maxSizeBox.Text);
					}
					this.options.SizeLimit = new SizeRange(num, this.options.FormatCombo.SelectedIndex, num2, this.options.EncodingCombo.SelectedIndex);
					// Bounds are compared in bytes, so values in different units compare
					// correctly; the check is skipped when no upper bound is set.
					if (num2 != -1.0)
					{
						if (this.options.SizeLimit.GetFromBytes() > this.options.SizeLimit.GetToBytes())
						{
							message = this.DefaultValue;
						}
					}
				}
				catch
				{
					// Any exception from parsing, building the range or converting to bytes lands
					// here.
					message = this.ErrorText;
				}
				if (message != null)
				{
					BaseForm.ShowMessage(this, null, this.Text, message, null);
					this.ActiveControl = this.options.PatternBox;
				}
				else
				{
					// Setting DialogResult closes a modally shown form, and only this branch does
					// so.
					base.DialogResult = DialogResult.OK;
				}
			}
			// Selects the text of whichever box received focus, so the user can retype it at once.
			if (!(this.ActiveControl is TextBox))
			{
				return;
			}
			(this.ActiveControl as TextBox).SelectAll();
		}
		private void OnCancelClick(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}
	}
}
