namespace Support {
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class SettingsForm : System.Windows.Forms.Form {
        private System.Windows.Forms.Label noteLabel;
        private System.Windows.Forms.GroupBox rangeGroupBox;
        private System.Windows.Forms.RadioButton customRadio;
        private System.Windows.Forms.Label startLabel;
        private System.Windows.Forms.Label endLabel;
        private System.Windows.Forms.Label digitsLabel;
        private System.Windows.Forms.Label charsLabel;
        private System.Windows.Forms.NumericUpDown startNumeric;
        private System.Windows.Forms.Label firstResultLabel;
        private System.Windows.Forms.Label lastResultLabel;
        private System.Windows.Forms.TextBox firstResultTextBox;
        private System.Windows.Forms.TextBox secondResultTextBox;
        private System.Windows.Forms.Button setButton;
        private OptionMapper.OptionControls controls = new OptionMapper.OptionControls();

        public SettingsForm() {
InitializeComponent();
startNumeric.Maximum = new Decimal(-1, -1, -1, false, (byte) 0);
controls.FirstNumeric.Maximum = new Decimal(-1, -1, -1, false, (byte) 0);
controls.SecondNumeric.Maximum = new Decimal(-1, -1, -1, false, (byte) 0);
OnModeChanged(null, null);
}

protected override void Dispose(bool b) {
if (b) {
    if (controls.Components != null) {
        controls.Components.Dispose();
    }
}

    base.Dispose(b);
}

private void InitializeComponent() {
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
controls.HeaderLabel = new System.Windows.Forms.Label();
this.noteLabel = new System.Windows.Forms.Label();
this.rangeGroupBox = new System.Windows.Forms.GroupBox();
controls.SecondTextBox = new System.Windows.Forms.TextBox();
controls.FirstTextBox = new System.Windows.Forms.TextBox();
controls.SecondNumeric = new System.Windows.Forms.NumericUpDown();
controls.FirstNumeric = new System.Windows.Forms.NumericUpDown();
this.startNumeric = new System.Windows.Forms.NumericUpDown();
this.charsLabel = new System.Windows.Forms.Label();
this.digitsLabel = new System.Windows.Forms.Label();
this.endLabel = new System.Windows.Forms.Label();
this.startLabel = new System.Windows.Forms.Label();
this.customRadio = new System.Windows.Forms.RadioButton();
controls.EnableRadio = new System.Windows.Forms.RadioButton();
controls.ThirdTextBox = new System.Windows.Forms.TextBox();
this.firstResultLabel = new System.Windows.Forms.Label();
controls.DescriptionLabel = new System.Windows.Forms.Label();
controls.UnitLabel = new System.Windows.Forms.Label();
this.lastResultLabel = new System.Windows.Forms.Label();
this.firstResultTextBox = new System.Windows.Forms.TextBox();
this.secondResultTextBox = new System.Windows.Forms.TextBox();
controls.ValueTextBox = new System.Windows.Forms.TextBox();
this.setButton = new System.Windows.Forms.Button();
controls.ApplyButton = new System.Windows.Forms.Button();
this.rangeGroupBox.SuspendLayout();
((System.ComponentModel.ISupportInitialize) (controls.SecondNumeric)).BeginInit();
((System.ComponentModel.ISupportInitialize) (controls.FirstNumeric)).BeginInit();
((System.ComponentModel.ISupportInitialize) (this.startNumeric)).BeginInit();
this.SuspendLayout();
controls.HeaderLabel.Location = new System.Drawing.Point(10, 10);
controls.HeaderLabel.Name = "label38";
controls.HeaderLabel.Size = new System.Drawing.Size(485, 50);
controls.HeaderLabel.TabIndex = 0;
controls.HeaderLabel.Text = "Some web sites leech the traffic of other web sites. You can configure your proxy credentials and other information in the panel below. For example, you can prevent certain directories from cloning.";
noteLabel.Location = new System.Drawing.Point(10, 65);
noteLabel.Name = "label39";
noteLabel.Size = new System.Drawing.Size(30, 21);
noteLabel.TabIndex = 1;
noteLabel.Text = "Rules below are used to automatically assign length and quality to each downloaded media file. Add a rule for every website, from which you want to control the quality of downloaded media files.";
noteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.rangeGroupBox.Controls.Add(controls.SecondTextBox);
this.rangeGroupBox.Controls.Add(controls.FirstTextBox);
this.rangeGroupBox.Controls.Add(controls.SecondNumeric);
this.rangeGroupBox.Controls.Add(controls.FirstNumeric);
this.rangeGroupBox.Controls.Add(this.startNumeric);
this.rangeGroupBox.Controls.Add(this.charsLabel);
this.rangeGroupBox.Controls.Add(this.digitsLabel);
this.rangeGroupBox.Controls.Add(this.endLabel);
this.rangeGroupBox.Controls.Add(this.startLabel);
this.rangeGroupBox.Controls.Add(this.customRadio);
this.rangeGroupBox.Controls.Add(controls.EnableRadio);
this.rangeGroupBox.Location = new System.Drawing.Point(10, 95);
this.rangeGroupBox.Name = "groupBox9";
this.rangeGroupBox.Size = new System.Drawing.Size(485, 86);
this.rangeGroupBox.TabIndex = 3;
this.rangeGroupBox.TabStop = false;
this.rangeGroupBox.Text = "On-demand Mirroring";
controls.SecondTextBox.Location = new System.Drawing.Point(266, 51);
controls.SecondTextBox.MaxLength = 1;
controls.SecondTextBox.Name = "textBox25";
controls.SecondTextBox.Size = new System.Drawing.Size(56, 20);
controls.SecondTextBox.TabIndex = 10;
controls.SecondTextBox.Text = "at";
controls.SecondTextBox.TextChanged += new System.EventHandler(OnLastCharChanged);
controls.FirstTextBox.Location = new System.Drawing.Point(150, 51);
controls.FirstTextBox.MaxLength = 1;
controls.FirstTextBox.Name = "textBox24";
controls.FirstTextBox.Size = new System.Drawing.Size(56, 20);
controls.FirstTextBox.TabIndex = 9;
controls.FirstTextBox.Text = "/";
controls.FirstTextBox.TextChanged += new System.EventHandler(OnFirstCharChanged);
controls.SecondNumeric.Location = new System.Drawing.Point(432, 22);
controls.SecondNumeric.Minimum = new System.Decimal(new int[] {
1,
0,
0,
0});
controls.SecondNumeric.Name = "numericUpDown1";
controls.SecondNumeric.Size = new System.Drawing.Size(40, 20);
controls.SecondNumeric.TabIndex = 8;
controls.SecondNumeric.Value = new System.Decimal(new int[] {
3,
0,
0,
0});
controls.SecondNumeric.ValueChanged += new System.EventHandler(OnDigitsChanged);
controls.FirstNumeric.Location = new System.Drawing.Point(266, 22);
controls.FirstNumeric.Name = "nudMinLength";
controls.FirstNumeric.Size = new System.Drawing.Size(56, 20);
controls.FirstNumeric.TabIndex = 7;
controls.FirstNumeric.Value = new System.Decimal(new int[] {
100,
0,
0,
0});
controls.FirstNumeric.ValueChanged += new System.EventHandler(OnEndChanged);
this.startNumeric.Location = new System.Drawing.Point(150, 22);
this.startNumeric.Name = "nudMinHeight";
this.startNumeric.Size = new System.Drawing.Size(56, 20);
this.startNumeric.TabIndex = 6;
this.startNumeric.ValueChanged += new System.EventHandler(OnStartChanged);
this.charsLabel.Location = new System.Drawing.Point(327, 49);
this.charsLabel.Name = "label111";
this.charsLabel.Size = new System.Drawing.Size(153, 23);
this.charsLabel.TabIndex = 5;
this.charsLabel.Text = "Amazing quality option";
this.charsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.digitsLabel.Location = new System.Drawing.Point(327, 20);
this.digitsLabel.Name = "label110";
this.digitsLabel.Size = new System.Drawing.Size(100, 23);
this.digitsLabel.TabIndex = 4;
this.digitsLabel.Text = "Length";
this.digitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.endLabel.Location = new System.Drawing.Point(211, 20);
this.endLabel.Name = "label16";
this.endLabel.Size = new System.Drawing.Size(50, 23);
this.endLabel.TabIndex = 3;
this.endLabel.Text = "width";
this.endLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.startLabel.Location = new System.Drawing.Point(95, 20);
this.startLabel.Name = "label15";
this.startLabel.Size = new System.Drawing.Size(50, 23);
this.startLabel.TabIndex = 2;
this.startLabel.Text = "height";
this.startLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.customRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
this.customRadio.Location = new System.Drawing.Point(10, 49);
this.customRadio.Name = "radioButton6";
this.customRadio.Size = new System.Drawing.Size(80, 24);
this.customRadio.TabIndex = 1;
this.customRadio.Text = "Custom";
controls.EnableRadio.Checked = true;
controls.EnableRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
controls.EnableRadio.Location = new System.Drawing.Point(10, 20);
controls.EnableRadio.Name = "radioButton7";
controls.EnableRadio.Size = new System.Drawing.Size(80, 24);
controls.EnableRadio.TabIndex = 0;
controls.EnableRadio.TabStop = true;
controls.EnableRadio.Text = "Default";
controls.EnableRadio.CheckedChanged += new System.EventHandler(OnModeChanged);
controls.ThirdTextBox.Location = new System.Drawing.Point(42, 65);
controls.ThirdTextBox.Name = "txtQualityMsgHint";
controls.ThirdTextBox.Size = new System.Drawing.Size(453, 20);
controls.ThirdTextBox.TabIndex = 2;
controls.ThirdTextBox.TextChanged += new System.EventHandler(UpdatePreview);
this.firstResultLabel.Location = new System.Drawing.Point(10, 196);
this.firstResultLabel.Name = "label10";
this.firstResultLabel.Size = new System.Drawing.Size(100, 20);
this.firstResultLabel.TabIndex = 4;
this.firstResultLabel.Text = "File Name";
this.firstResultLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
controls.DescriptionLabel.Location = new System.Drawing.Point(10, 221);
controls.DescriptionLabel.Name = "label14";
controls.DescriptionLabel.Size = new System.Drawing.Size(100, 20);
controls.DescriptionLabel.TabIndex = 5;
controls.DescriptionLabel.Text = "Table Name";
controls.DescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
controls.UnitLabel.Location = new System.Drawing.Point(10, 241);
controls.UnitLabel.Name = "label12";
controls.UnitLabel.Size = new System.Drawing.Size(100, 20);
controls.UnitLabel.TabIndex = 6;
controls.UnitLabel.Text = "Column Name";
controls.UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.lastResultLabel.Location = new System.Drawing.Point(10, 261);
this.lastResultLabel.Name = "label13";
this.lastResultLabel.Size = new System.Drawing.Size(100, 20);
this.lastResultLabel.TabIndex = 7;
this.lastResultLabel.Text = "Value";
this.lastResultLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.firstResultTextBox.Enabled = false;
this.firstResultTextBox.Location = new System.Drawing.Point(115, 196);
this.firstResultTextBox.Name = "tbFileName";
this.firstResultTextBox.Size = new System.Drawing.Size(380, 20);
this.firstResultTextBox.TabIndex = 8;
this.secondResultTextBox.Enabled = false;
this.secondResultTextBox.Location = new System.Drawing.Point(115, 221);
this.secondResultTextBox.Name = "tbTableName";
this.secondResultTextBox.Size = new System.Drawing.Size(380, 20);
this.secondResultTextBox.TabIndex = 9;
controls.ValueTextBox.Enabled = false;
controls.ValueTextBox.Location = new System.Drawing.Point(115, 261);
controls.ValueTextBox.Name = "tbValue";
controls.ValueTextBox.Size = new System.Drawing.Size(380, 20);
controls.ValueTextBox.TabIndex = 10;
this.setButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
this.setButton.Location = new System.Drawing.Point(335, 296);
this.setButton.Name = "btnSet2";
this.setButton.Size = new System.Drawing.Size(75, 23);
this.setButton.TabIndex = 11;
this.setButton.Text = "Set";
this.setButton.Click += new System.EventHandler(OnSetClick);
controls.ApplyButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
controls.ApplyButton.Location = new System.Drawing.Point(420, 296);
controls.ApplyButton.Name = "btnClear2";
controls.ApplyButton.Size = new System.Drawing.Size(75, 23);
controls.ApplyButton.TabIndex = 12;
controls.ApplyButton.Text = "Clear";
controls.ApplyButton.Click += new System.EventHandler(OnCancelClick);
this.AcceptButton = setButton;
this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
this.ClientSize = new System.Drawing.Size(504, 330);
this.Controls.Add(controls.ApplyButton);
this.Controls.Add(setButton);
this.Controls.Add(controls.ValueTextBox);
this.Controls.Add(secondResultTextBox);
this.Controls.Add(firstResultTextBox);
this.Controls.Add(lastResultLabel);
this.Controls.Add(controls.UnitLabel);
this.Controls.Add(controls.DescriptionLabel);
this.Controls.Add(firstResultLabel);
this.Controls.Add(controls.ThirdTextBox);
this.Controls.Add(rangeGroupBox);
this.Controls.Add(noteLabel);
this.Controls.Add(controls.HeaderLabel);
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
this.Name = "FormPreferenceRestriction";
this.ShowInTaskbar = false;
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
this.Text = "Restrictions Dialog";
this.rangeGroupBox.ResumeLayout(false);
this.rangeGroupBox.PerformLayout();
((System.ComponentModel.ISupportInitialize) (controls.SecondNumeric)).EndInit();
((System.ComponentModel.ISupportInitialize) (controls.FirstNumeric)).EndInit();
((System.ComponentModel.ISupportInitialize) (this.startNumeric)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();
}

public static string[] SplitWithEscape(string pattern, char marker, bool numeric, int start, int end, int digits, char firstChar, char lastChar, bool preview) {
if (pattern == null || pattern.IndexOf(marker) == -1) {
    return null;
}

bool swapped = false;
if (numeric) {
    if (end < start) {
        int value = end;
        end = start;
        start = value;
        swapped = true;
    }
} else if (lastChar < firstChar) {
    char value = lastChar;
    lastChar = firstChar;
    firstChar = value;
    swapped = true;
}

int count = (numeric ? end - start : lastChar - firstChar) + 1;
if (count < 1) {
    return null;
}

bool abbreviated = preview && numeric && count >= 3;
string[] result = new string[abbreviated ? 4 : count];
if (numeric) {
    int limit = (int) Math.Pow(10d, digits);
    for (int value = start; value <= end; value++) {
        if (abbreviated && value + 1 < end && value - start > 1) {
            continue;
        }

        int padding = 0;
        if (value == 0) {
            padding = digits;
        } else {
            int scaled = value;
            while (scaled / limit <= 0) {
                scaled *= 10;
                padding++;
            }
        }

        string number = string.Empty;
        while (padding > 1) {
            number += "0";
            padding--;
        }

        number += value.ToString();
        int index = abbreviated && value + 1 >= end ? result.Length - 1 - end + value : value - start;
        result[index] = pattern.Replace(marker.ToString(), number);
    }

    if (swapped && result.Length == 4) {
        result = new string[] { result[0], result[2], result[3] };
    }
} else {
    for (int ch = firstChar; ch <= lastChar; ch++) {
        result[ch - firstChar] = pattern.Replace(marker, (char) ch);
    }
}

if (swapped) {
    Array.Reverse(result);
}

return result;
}

public string[] BuildValues() {
return SplitWithEscape(controls.ThirdTextBox.Text, '*', controls.EnableRadio.Checked, (Int32) this.startNumeric.Value, (Int32) controls.FirstNumeric.Value, (Int32) controls.SecondNumeric.Value, controls.FirstTextBox.Text[0], controls.SecondTextBox.Text[0], false);
}

private void OnSetClick(object b, System.EventArgs d) {
try {
    string url = controls.ThirdTextBox.Text;
    Uri uri = new Uri(url);
    if (url.IndexOf('*') == -1) {
        throw new Exception("Invalid Quality Message Url");
    }

    this.DialogResult = System.Windows.Forms.DialogResult.OK;
} catch (Exception ex) {
    MessageBox.Show("Invalid " + ex.Message);
    this.DialogResult = System.Windows.Forms.DialogResult.None;
}
}

private void OnCancelClick(object b, System.EventArgs d) {
this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
Close();
}

private void OnModeChanged(object b, System.EventArgs d) {
this.startNumeric.Enabled = controls.EnableRadio.Checked;
controls.FirstNumeric.Enabled = controls.EnableRadio.Checked;
controls.SecondNumeric.Enabled = controls.EnableRadio.Checked;
controls.FirstTextBox.Enabled = !controls.EnableRadio.Checked;
controls.SecondTextBox.Enabled = !controls.EnableRadio.Checked;
UpdatePreview(null, null);
}

private void UpdatePreview(object b, System.EventArgs d) {
if (controls.ThirdTextBox.Text.IndexOf(':') == -1 || controls.ThirdTextBox.Text.IndexOf('*') == -1) {
    return;
}

string[] values = SplitWithEscape(controls.ThirdTextBox.Text, '*', controls.EnableRadio.Checked, (Int32) this.startNumeric.Value, (Int32) controls.FirstNumeric.Value, (Int32) controls.SecondNumeric.Value, controls.FirstTextBox.Text[0], controls.SecondTextBox.Text[0], true);
if (values != null && values.Length > 0) {
    firstResultTextBox.Text = values[0];
    secondResultTextBox.Text = values.Length > 1 ? values[1] : values[0];
    controls.ValueTextBox.Text = values.Length > 2 ? values[values.Length - 1] : values.Length > 1 ? values[1] : values[0];
}
}

private void OnStartChanged(object sender, EventArgs e) {
UpdatePreview(null, null);
}

private void OnEndChanged(object sender, EventArgs e) {
UpdatePreview(null, null);
}

private void OnDigitsChanged(object sender, EventArgs e) {
UpdatePreview(null, null);
}

private void OnFirstCharChanged(object sender, EventArgs e) {
if (controls.FirstTextBox.Text.Length == 0) {
    return;
}

if (!ObjectConverter.B(controls.FirstTextBox.Text[0], 257, 'Ĭ')) {
    controls.FirstTextBox.Text = "/";
    return;
}

UpdatePreview(null, null);
}

private void OnLastCharChanged(object sender, EventArgs e) {
if (controls.SecondTextBox.Text.Length == 0) {
    return;
}

if (!ObjectConverter.B(controls.SecondTextBox.Text[0], 654, 'ʣ')) {
    controls.SecondTextBox.Text = "=";
    return;
}

UpdatePreview(null, null);
}

static SettingsForm() {
PersistenceHelper.SerializationFailure.RegisterResolver();
}

internal static System.Windows.Forms.DialogResult ShowMessage<T0, T1, T2>(T1 owner, T2 text, T0 caption, System.Windows.Forms.MessageBoxButtons buttons, Char seed, Int32 key) where T0 : class where T1 : System.Windows.Forms.IWin32Window where T2 : class {
return System.Windows.Forms.MessageBox.Show(owner, (System.String) (object) text, (System.String) (object) caption, buttons);
}

internal static System.Windows.Forms.ContextMenu GetContextMenu<T0>(T0 control, Char seed, Int32 key) where T0 : System.Windows.Forms.Control {
return control.ContextMenu;
}

internal static System.Int64 GetContentLength<T0>(T0 response, Char seed, Char key) where T0 : System.Net.WebResponse {
return response.ContentLength;
}

internal static System.Boolean GetTimerEnabled<T0>(T0 timer, System.Int16 seed, Int32 key) where T0 : System.Windows.Forms.Timer {
return timer.Enabled;
}

internal static void f<T0, T1>(T0 key, T1 name, System.Boolean throwOnMissing, Int32 seed, Int32 salt) where T0 : class where T1 : class {
((Microsoft.Win32.RegistryKey) (object) key).DeleteValue((System.String) (object) name, throwOnMissing);
}

internal static System.IAsyncResult j<T0, T1, T2>(T1 request, T2 callback, T0 state, Int32 seed, Int32 salt) where T1 : System.Net.WebRequest where T2 : class {
return request.BeginGetResponse((System.AsyncCallback) (object) callback, state);
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
internal struct ControlBundle {

internal System.Windows.Forms.ComboBox comboBox;

internal IDocumentEntry info;
}}}
