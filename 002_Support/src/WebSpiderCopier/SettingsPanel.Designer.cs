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
            controls.L = new TextBox();
            controls.P = new TextBox();
            controls.t = new Label();
            controls.u = new Label();
            controls.r = new Label();
            SuspendLayout();
            controls.L.Location = new Point(108, 74);
            controls.L.Size = new Size(225, 20);
            controls.L.TabIndex = 9;
            controls.L.Name = BaseForm.LookupString(1330115039, null, 1);
            controls.P.Location = new Point(108, 39);
            controls.P.Size = new Size(225, 20);
            controls.P.TabIndex = 8;
            controls.P.TextChanged += OnPathTextChanged;
            controls.P.Name = FlatStyleApplier.DecryptCachedString(null, typeof(AttributeTypeAw), 1198584805, 3);
            controls.t.AutoSize = true;
            controls.t.Location = new Point(27, 77);
            controls.t.Size = new Size(54, 13);
            controls.t.TabIndex = 7;
            controls.t.Name = PreferencesPanel3.LookupString(1421701332, 5, 6L);
            controls.t.Text = ResourceLookup.j(309489022, 4, null);
            controls.u.AutoSize = true;
            controls.u.Location = new Point(27, 42);
            controls.u.Size = new Size(70, 13);
            controls.u.TabIndex = 6;
            controls.u.Name = ParameterEncoder.P(';', 1284315869, typeof(FaultException), 5);
            controls.u.Text = ResourceLookup.j(309488900, 5, null);
            controls.r.AutoSize = true;
            controls.r.Location = new Point(10, 10);
            controls.r.Name = SettingsXml.DecodeString(3, 'ä', 86944194, null);
            controls.r.Size = new Size(160, 13);
            controls.r.TabIndex = 10;
            controls.r.Text = ResourceLookup.j(309488913, 1, null);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(controls.r);
            Controls.Add(controls.L);
            Controls.Add(controls.P);
            Controls.Add(controls.t);
            Controls.Add(controls.u);
            Name = RegistryAccess.DecodeString(605061310, 3, null);
            Size = new Size(523, 109);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
