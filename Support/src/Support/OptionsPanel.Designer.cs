using System.Drawing;
using System.Windows.Forms;

namespace Support
{
    public partial class OptionsPanel
    {
        private System.ComponentModel.IContainer components;
        private Label urlLabel;
        private CheckBox checkBoxFlag1;
        private CheckBox checkBoxFlag2;
        private CheckBox checkBoxFlag8;
        internal TextBox urlTextBox;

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
            dateRange.titleLabel = new Label();
            urlTextBox = new TextBox();
            urlLabel = new Label();
            dateRange.owner = new DateRangePanel();
            checkBoxFlag1 = new CheckBox();
            checkBoxFlag2 = new CheckBox();
            dateRange.autoRestart = new CheckBox();
            checkBoxFlag8 = new CheckBox();
            dateRange.enableLogging = new CheckBox();
            dateRange.skipDuplicates = new CheckBox();
            dateRange.verbose = new CheckBox();
            SuspendLayout();

            dateRange.titleLabel.AutoSize = true;
            dateRange.titleLabel.Location = new Point(159, 48);
            dateRange.titleLabel.Name = BaseForm.LookupString(1330114600, null, 2);
            dateRange.titleLabel.Size = new Size(56, 13);
            dateRange.titleLabel.TabIndex = 7;
            dateRange.titleLabel.Text = PreferencesPanel3.LookupString(1421704348, 0, 13L);

            urlTextBox.Location = new Point(115, 45);
            urlTextBox.Name = FlatStyleApplier.DecryptCachedString(null, typeof(ParsingThreadManager), 1198584769, 7);
            urlTextBox.Size = new Size(38, 20);
            urlTextBox.TabIndex = 6;
            urlTextBox.Text = SettingsXml.DecodeString(3, '8', 86944161, null);

            urlLabel.AutoSize = true;
            urlLabel.Location = new Point(15, 48);
            urlLabel.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u000C', 23, 334940790, 2);
            urlLabel.Size = new Size(68, 13);
            urlLabel.TabIndex = 5;
            urlLabel.Text = ConfigStore.StringResolver.Resolve(401905826, 6, typeof(IFileMetadata), 5);

            dateRange.owner.Location = new Point(0, 0);
            dateRange.owner.Name = SafeNativeHandle.DecodeString(994725361, null, 5);
            dateRange.owner.Size = new Size(523, 35);
            dateRange.owner.TabIndex = 4;

            checkBoxFlag1.AutoSize = true;
            checkBoxFlag1.Location = new Point(18, 75);
            checkBoxFlag1.Name = ParameterEncoder.Decode('\u0096', 1284315758, typeof(StringTable), 6);
            checkBoxFlag1.Size = new Size(62, 17);
            checkBoxFlag1.TabIndex = 8;
            checkBoxFlag1.Text = ResourceLookup.GetString(309489546, 8, null);
            checkBoxFlag1.UseVisualStyleBackColor = true;

            checkBoxFlag2.AutoSize = true;
            checkBoxFlag2.Location = new Point(115, 75);
            checkBoxFlag2.Name = ResourceLookup.GetString(309488614, 1, null);
            checkBoxFlag2.Size = new Size(64, 17);
            checkBoxFlag2.TabIndex = 9;
            checkBoxFlag2.Text = ResourceLookup.GetString(309489640, 8, null);
            checkBoxFlag2.UseVisualStyleBackColor = true;

            dateRange.autoRestart.AutoSize = true;
            dateRange.autoRestart.Location = new Point(212, 75);
            dateRange.autoRestart.Name = ResourceLookup.GetString(309487916, 6, null);
            dateRange.autoRestart.Size = new Size(67, 17);
            dateRange.autoRestart.TabIndex = 10;
            dateRange.autoRestart.Text = FlatStyleApplier.DecryptCachedString(null, typeof(MainForm), 1198587291, 5);
            dateRange.autoRestart.UseVisualStyleBackColor = true;

            checkBoxFlag8.AutoSize = true;
            checkBoxFlag8.Location = new Point(309, 75);
            checkBoxFlag8.Name = PreferencesPanel3.LookupString(1421701422, 3, 5L);
            checkBoxFlag8.Size = new Size(83, 17);
            checkBoxFlag8.TabIndex = 11;
            checkBoxFlag8.Text = ResourceLookup.GetString(309489633, 8, null);
            checkBoxFlag8.UseVisualStyleBackColor = true;

            dateRange.enableLogging.AutoSize = true;
            dateRange.enableLogging.Location = new Point(18, 107);
            dateRange.enableLogging.Name = ResourceLookup.GetString(309487908, 1, null);
            dateRange.enableLogging.Size = new Size(70, 17);
            dateRange.enableLogging.TabIndex = 12;
            dateRange.enableLogging.Text = FlatStyleApplier.DecryptCachedString(null, typeof(IToggleOptions), 1198587286, 2);
            dateRange.enableLogging.UseVisualStyleBackColor = true;

            dateRange.skipDuplicates.AutoSize = true;
            dateRange.skipDuplicates.Location = new Point(115, 107);
            dateRange.skipDuplicates.Name = RegistryAccess.DecodeString(605062473, 0, null);
            dateRange.skipDuplicates.Size = new Size(54, 17);
            dateRange.skipDuplicates.TabIndex = 13;
            dateRange.skipDuplicates.Text = ResourceLookup.GetString(309489659, 6, null);
            dateRange.skipDuplicates.UseVisualStyleBackColor = true;

            dateRange.verbose.AutoSize = true;
            dateRange.verbose.Location = new Point(212, 107);
            dateRange.verbose.Name = FlatStyleApplier.DecryptCachedString(null, typeof(HostDialog), 1198585674, 5);
            dateRange.verbose.Size = new Size(68, 17);
            dateRange.verbose.TabIndex = 14;
            dateRange.verbose.Text = FlatStyleApplier.DecryptCachedString(null, typeof(PersistenceHelper.ProjectContextSerializer.ContextReader), 1198587307, 2);
            dateRange.verbose.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dateRange.verbose);
            Controls.Add(dateRange.skipDuplicates);
            Controls.Add(dateRange.enableLogging);
            Controls.Add(checkBoxFlag8);
            Controls.Add(dateRange.autoRestart);
            Controls.Add(checkBoxFlag2);
            Controls.Add(checkBoxFlag1);
            Controls.Add(dateRange.titleLabel);
            Controls.Add(urlTextBox);
            Controls.Add(urlLabel);
            Controls.Add(dateRange.owner);
            Name = SafeNativeHandle.DecodeString(994729517, null, 0);
            Size = new Size(523, 142);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
