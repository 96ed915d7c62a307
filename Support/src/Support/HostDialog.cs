/*
 * Shows a host-supplied control in a fixed tool-window dialog with OK and Cancel buttons docked at
 * the bottom. The constructor fetches the content and title from the IDialogHost and puts the
 * content in a fill-docked auto-sizing panel after making its descendants auto-size. OK closes
 * only when the host's CanClose agrees; Cancel asks the host to revert and then closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Support { public class HostDialog : Form {

  public HostDialog(HostDialog.IDialogHost urc) {
    this.urc = urc;
    InitializeComponent();
    // The cast to IDisposable succeeds for any Control, since Control derives from Component.
    var ric = (IDisposable)urc.GetContent();
    ApplyToChildren(ric as Control, true); controls.ButtonPanel.Controls.Add((Control)ric);
    Text = urc.GetTitle();
  }

  public interface IDialogHost {
    Control GetContent();
    string GetTitle();
    bool CanClose();
    void RevertChanges();
  }

  void InitializeComponent() {
    cons = new Panel();
    controls.OkButton = new Button(); controls.CancelButton = new Button();
    controls.ButtonPanel = new Panel();
    cons.SuspendLayout(); SuspendLayout();
    void initButton(Button b, Point location, int tabIndex, string txt, EventHandler click) {
      b.Anchor = AnchorStyles.Right | AnchorStyles.Bottom; b.AutoSize = true;
      b.Location = location; b.Size = new Size(75, 23);
      b.TabIndex = tabIndex; b.Text = txt;
      b.UseVisualStyleBackColor = true; b.Click += click;
    }

    cons.AutoSize = false;
    cons.Controls.Add(controls.OkButton); cons.Controls.Add(controls.CancelButton);
    cons.Dock = DockStyle.Bottom;
    cons.Location = new Point(10, 223);
    cons.Size = new Size(281, 33); cons.TabIndex = 0;

    initButton(controls.OkButton, new Point(112, 7), 1, "OK", doOK);
    initButton(controls.CancelButton, new Point(203, 7), 0, "Cancel", doCanc);

    var pi = controls.ButtonPanel;
    pi.AutoSize = true; pi.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    pi.Dock = DockStyle.Fill; pi.Location = new Point(10, 10);
    pi.Margin = new Padding(0); pi.Name = "pi";
    pi.Size = new Size(281, 213); pi.TabIndex = 1;

    AutoScaleDimensions = new SizeF(6f, 13f); AutoScaleMode = AutoScaleMode.Font; AutoSize = true;
    AutoSizeMode = AutoSizeMode.GrowAndShrink;
    ClientSize = new Size(301, 266);
    Controls.Add(pi);
    Controls.Add(cons);
    FormBorderStyle = FormBorderStyle.FixedToolWindow; Name = "Website Ripper URL Copier";
    Padding = new Padding(10); ShowInTaskbar = false; StartPosition = FormStartPosition.CenterParent;
    cons.ResumeLayout(false); cons.PerformLayout();
    ResumeLayout(false); PerformLayout();
  }

  protected override void Dispose(bool disposing) {
    if (disposing) {
      // The components container is disposed only when it was created.
      if (controls.Components != null) controls.Components.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// Walks the tree depth-first, so the content and every nested child get the same setup.
  /// </summary>
  internal static void ApplyToChildren(Control c, bool value) {
    if (c == null) return;
    SetupControl(c, value);
    foreach (Control child in c.Controls) ApplyToChildren(child, value);
  }

  /// <summary>
  /// Labels keep their size and all other controls switch to AutoSize, so the GrowAndShrink panel
  /// and form can fit them; value is not read here.
  /// </summary>
  internal static void SetupControl(Control c, bool value) { if (!(c is Label)) c.AutoSize = true; }

  internal static object CloneValue<T0>(T0 a, int d, int e) where T0 : class { return ((Array)(object)a).Clone(); }

  internal static bool IsPrimitiveType<T0>(T0 a, int d, char e) where T0 : Type { return a.IsPrimitive; }

  internal static byte[] EncodeBytes<T0>(T0 a, char[] b, int d, int e) where T0 : System.Text.Encoding { return a.GetBytes(b); }

  /// <summary>
  /// The host's changes are reverted before the dialog closes with Cancel.
  /// </summary>
  void doCanc(object sender, EventArgs e) { urc.RevertChanges(); DialogResult = DialogResult.Cancel; Close(); }
  /// <summary>
  /// When CanClose returns false the dialog stays open and no result is set.
  /// </summary>
  void doOK(object sender, EventArgs e) { if (urc.CanClose()) { DialogResult = DialogResult.OK; Close(); } }

  Panel cons;
  readonly LoginForm.DialogControls controls = new LoginForm.DialogControls(); readonly IDialogHost urc;

  internal sealed class TabControls {
    internal bool isInitialized;
    internal string title;
    internal IContainer components;
    internal ProjectView configuration;
    internal ConfigStore resources;
    internal TabPage firstTab;
    internal TabControl tabControl;
    internal Panel contentPanel;
    internal ImageList iconList;
    internal TabPage secondTab;
    internal List<string> pageNames;
    internal bool isDirty;
    internal Point location;
    internal StatusStrip statusBar;
    internal short pageIndex;
    internal bool isReadOnly;
    internal bool isEnabled;
    internal bool isVisible;
  }

  internal sealed class FilterControls {
    internal bool isChanged;
    internal IContainer components;
    internal Label descriptionLabel;
    internal CheckedListBox itemList;
    internal ComboBox primaryCombo;
    internal ComboBox secondaryCombo;
    internal ComboBox tertiaryCombo;
  }
} }
