/*
 * Sets FlatStyle.System on button-derived controls and group boxes across a control tree, gated by
 * an OS version test and a file check; the other methods forward to WinForms or string calls and
 * ignore their extra parameters.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Support
{
  public class FlatStyleApplier
  {
    internal static string DecryptCachedString(object unused, Type unusedType, int id, int key)
    {
      // The two unused parameters are ignored; the lookup index is id XOR key, e.g. 5 ^ 3 gives 6.
      return Strings.Get(id ^ key);
    }

    protected static void ApplySystemFlatStyle(Control control)
    {
      // The switch value itself is unused; the when guards decide. Any ButtonBase subclass
      // matches, group boxes only by exact type, and other controls stay unchanged.
      switch (control.GetType())
      {
        case var _ when control is ButtonBase:
          ((ButtonBase) control).FlatStyle = FlatStyle.System;
          break;
        case var _ when control.GetType() == typeof(GroupBox):
        case var _ when control.GetType() == typeof(FlatGroupBox):
          ((GroupBox) control).FlatStyle = FlatStyle.System;
          break;
      }
    }

    /// <summary>
    ///   Changes FlatStyle of the control and all its child controls to System.
    /// </summary>
    protected static void ApplyFlatStyleRecursively(Control control)
    {
      ApplySystemFlatStyle(control);
      // Styles the parent before its children, depth first.
      for (int i = 0; i < control.Controls.Count; i++)
      {
        ApplyFlatStyleRecursively(control.Controls[i]);
      }
    }

    /// <summary>
    ///   Changes FlatStyle of all controls in selected ControlCollection's controls to System.
    /// </summary>
    public static void ApplyFlatStyleToCollection(Control.ControlCollection ctrls)
    {
      if (ctrls != null)
      {
        // Both parts must hold: 5.1 passes, while 5.0 and 6.0 fail because Minor is 0.
        if (Environment.OSVersion.Version.Major > 4
          && Environment.OSVersion.Version.Minor > 0)
        {
          if (File.Exists(string.Concat(Strings.K('ü', 'ò'), SafeNativeHandle.DecodeString(994728662, null, 7))))
          {
            for (int i = 0; i < ctrls.Count; i++)
            {
              ApplyFlatStyleRecursively(ctrls[i]);
            }
          }
        }
      }
    }

    internal static void SetControlToolTip<T0, T1, T2>(T2 toolTip, T0 control, T1 text, short check, char key)
      where T0 : Control
      where T1 : class
      where T2 : ToolTip
    {
      toolTip.SetToolTip(control, (string) (object) text);
    }

    internal static string RemoveStringAt<T0>(T0 text, int startIndex, short check, int key)
      where T0 : class
    {
      // Keeps only the characters before startIndex, e.g. "abcdef" with 2 gives "ab".
      return ((string) (object) text).Remove(startIndex);
    }

    internal static void SetToolBarAppearance<T0>(T0 toolBar, ToolBarAppearance appearance, short check, char key)
      where T0 : ToolBar
    {
      toolBar.Appearance = appearance;
    }

    internal static void X<T0, T1>(T0 control, T1 handler, int check, int key)
      where T0 : Control
      where T1 : class
    {
      // The cast throws InvalidCastException if handler is not an EventHandler.
      control.Click += (EventHandler) (object) handler;
    }
  }
}
