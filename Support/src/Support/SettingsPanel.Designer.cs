using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Support {
    public partial class SettingsPanel {
        private IContainer components;
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            controls.secondTextBox = new TextBox();
            controls.firstTextBox = new TextBox();
            controls.secondLabel = new Label();
            controls.firstLabel = new Label();
            controls.thirdLabel = new Label();
            SuspendLayout();
            controls.secondTextBox.Location = new Point(108, 74);
            controls.secondTextBox.Size = new Size(225, 20);
            controls.secondTextBox.TabIndex = 9;
            controls.secondTextBox.Name = BaseForm.LookupString(1330115039, null, 1);
            controls.firstTextBox.Location = new Point(108, 39);
            controls.firstTextBox.Size = new Size(225, 20);
            controls.firstTextBox.TabIndex = 8;
            controls.firstTextBox.TextChanged += OnPathTextChanged;
            controls.firstTextBox.Name = FlatStyleApplier.DecryptCachedString(null, typeof(AttributeTypeAw), 1198584805, 3);
            controls.secondLabel.AutoSize = true;
            controls.secondLabel.Location = new Point(27, 77);
            controls.secondLabel.Size = new Size(54, 13);
            controls.secondLabel.TabIndex = 7;
            controls.secondLabel.Name = PreferencesPanel3.LookupString(1421701332, 5, 6L);
            controls.secondLabel.Text = ResourceLookup.j(309489022, 4, null);
            controls.firstLabel.AutoSize = true;
            controls.firstLabel.Location = new Point(27, 42);
            controls.firstLabel.Size = new Size(70, 13);
            controls.firstLabel.TabIndex = 6;
            controls.firstLabel.Name = ParameterEncoder.P(';', 1284315869, typeof(FaultException), 5);
            controls.firstLabel.Text = ResourceLookup.j(309488900, 5, null);
            controls.thirdLabel.AutoSize = true;
            controls.thirdLabel.Location = new Point(10, 10);
            controls.thirdLabel.Name = SettingsXml.DecodeString(3, 'ä', 86944194, null);
            controls.thirdLabel.Size = new Size(160, 13);
            controls.thirdLabel.TabIndex = 10;
            controls.thirdLabel.Text = ResourceLookup.j(309488913, 1, null);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(controls.thirdLabel);
            Controls.Add(controls.secondTextBox);
            Controls.Add(controls.firstTextBox);
            Controls.Add(controls.secondLabel);
            Controls.Add(controls.firstLabel);
            Name = RegistryAccess.DecodeString(605061310, 3, null);
            Size = new Size(523, 109);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
