using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Support
{
	// The program's message box: an icon, a bold caption, a message, an optional text above a details box, the
	// details box, a note, a check box and up to three buttons. The static helpers show it modally and return
	// the button that was clicked: the first button gives Yes (OK when it is the only one), the second No, the
	// third Cancel; closing the window gives Cancel.
	public class BaseForm : Form
	{
		private const int Gap = 12;
		private const int TextWidth = 400;
		private const int DetailsHeight = 120;

		private PictureBox iconBox;
		private Label captionLabel;
		private Label messageLabel;
		private Label detailsLabel;
		internal TextBox F;
		private Label noteLabel;
		internal CheckBox P;
		internal Button s;
		internal Button k;
		private Button third;
		private readonly List<Control> shown = new List<Control>();
		private Timer countdown;
		private int secondsLeft;
		private string acceptText;

		public BaseForm()
		{
			this.Font = SystemFonts.MessageBoxFont ?? Control.DefaultFont;
			this.iconBox = new PictureBox();
			this.iconBox.Size = new Size(32, 32);
			this.iconBox.SizeMode = PictureBoxSizeMode.CenterImage;
			this.iconBox.TabStop = false;
			this.captionLabel = NewLabel();
			this.captionLabel.Font = new Font(this.Font, FontStyle.Bold);
			this.messageLabel = NewLabel();
			this.detailsLabel = NewLabel();
			this.F = new TextBox();
			this.F.Multiline = true;
			this.F.ReadOnly = true;
			this.F.ScrollBars = ScrollBars.Both;
			this.F.WordWrap = false;
			this.F.BackColor = SystemColors.Window;
			this.F.TabIndex = 0;
			this.noteLabel = NewLabel();
			this.P = new CheckBox();
			this.P.AutoSize = true;
			this.P.Text = "Do not show this message again";
			this.P.TabIndex = 1;
			this.s = NewButton(2);
			this.k = NewButton(3);
			this.third = NewButton(4);
			this.SuspendLayout();
			this.Controls.AddRange(new Control[] { this.iconBox, this.captionLabel, this.messageLabel, this.detailsLabel, this.F, this.noteLabel, this.P, this.s, this.k, this.third });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowIcon = false;
			this.ShowInTaskbar = true;
			this.TopMost = true;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Application.ProductName;
			this.ResumeLayout(false);
			this.Setup(null, null, null, null, null, null, null, null, null, null, false);
		}

		private static Label NewLabel()
		{
			Label label = new Label();
			label.AutoSize = false;
			label.MaximumSize = new Size(TextWidth, 0);
			label.UseMnemonic = false;
			return label;
		}

		private static Button NewButton(int tabIndex)
		{
			Button button = new Button();
			button.TabIndex = tabIndex;
			button.UseVisualStyleBackColor = true;
			return button;
		}

		// Sets the texts and the buttons (a null text hides its part) and wires the buttons to the handlers,
		// which leave the dialog open unless they close it.
		public void r(string title, Image image, string caption, string message, string note, string details, string firstText, string secondText, string thirdText, EventHandler first, EventHandler second, EventHandler third)
		{
			this.Setup(title, image, caption, message, null, details, note, firstText, secondText, thirdText, note != null);
			if (first != null)
			{
				this.s.Click += first;
			}
			if (second != null)
			{
				this.k.Click += second;
			}
			if (third != null)
			{
				this.third.Click += third;
			}
		}

		private void Setup(string title, Image image, string caption, string message, string detailsText, string details, string note, string firstText, string secondText, string thirdText, bool showCheck)
		{
			if (title != null)
			{
				this.Text = title;
			}
			this.iconBox.Image = image;
			this.SetShown(this.iconBox, image != null);
			SetText(this.captionLabel, caption);
			SetText(this.messageLabel, message);
			SetText(this.detailsLabel, detailsText);
			this.F.Text = details == null ? string.Empty : details;
			this.SetShown(this.F, details != null);
			SetText(this.noteLabel, note);
			this.SetShown(this.P, showCheck);
			SetText(this.s, firstText);
			SetText(this.k, secondText);
			SetText(this.third, thirdText);
			this.AcceptButton = this.IsShown(this.s) ? this.s : null;
			this.A();
		}

		private void SetText(Control control, string text)
		{
			control.Text = text;
			this.SetShown(control, text != null);
		}

		// Visible reads false until the form shows, so the parts to show are kept here as well.
		private void SetShown(Control control, bool visible)
		{
			control.Visible = visible;
			this.shown.Remove(control);
			if (visible)
			{
				this.shown.Add(control);
			}
		}

		private bool IsShown(Control control)
		{
			return this.shown.Contains(control);
		}

		// Arranges the visible parts and gives the focus to the default button.
		public void A()
		{
			int left = this.IsShown(this.iconBox) ? Gap + this.iconBox.Width + Gap : Gap;
			int width = this.IsShown(this.F) ? TextWidth + 60 : TextWidth;
			int y = Gap;
			this.iconBox.Location = new Point(Gap, Gap);
			foreach (Control control in new Control[] { this.captionLabel, this.messageLabel, this.detailsLabel, this.F, this.noteLabel, this.P })
			{
				if (!this.IsShown(control))
				{
					continue;
				}
				control.Location = new Point(left, y);
				if (control == this.F)
				{
					control.Size = new Size(width, DetailsHeight);
				}
				else
				{
					if (control is Label)
					{
						control.MaximumSize = new Size(width, 0);
					}
					// Mono lays an AutoSize label on one line whatever its MaximumSize: the labels take their text's size wrapped at the width
					control.Size = control is Label ? control.GetPreferredSize(new Size(width, 0)) : control.PreferredSize;
				}
				y += control.Height + 8;
			}
			if (this.IsShown(this.iconBox))
			{
				y = Math.Max(y, this.iconBox.Bottom + Gap);
			}
			y += 4;
			int x = left + width;
			int height = 0;
			foreach (Button button in new Button[] { this.third, this.k, this.s })
			{
				if (!this.IsShown(button))
				{
					continue;
				}
				Size size = TextRenderer.MeasureText(button.Text, button.Font);
				button.Size = new Size(Math.Max(88, size.Width + 24), Math.Max(26, size.Height + 10));
				x -= button.Width;
				button.Location = new Point(x, y);
				x -= 6;
				height = Math.Max(height, button.Height);
			}
			this.ClientSize = new Size(left + width + Gap, y + height + Gap);
			IButtonControl accept = this.AcceptButton;
			if (accept is Control && this.IsShown((Control)accept))
			{
				this.ActiveControl = (Control)accept;
			}
		}

		// Lays the label and value pairs out as lines (a null label gives an empty line) and returns the text;
		// a count below zero takes every pair.
		public string PB(string[] labels, string[] values, int count)
		{
			if (count < 0 || count > labels.Length)
			{
				count = labels.Length;
			}
			int width = 0;
			for (int index = 0; index < count; index++)
			{
				if (labels[index] != null)
				{
					width = Math.Max(width, labels[index].Length);
				}
			}
			StringBuilder text = new StringBuilder();
			for (int index = 0; index < count; index++)
			{
				if (index > 0)
				{
					text.Append(Environment.NewLine);
				}
				if (labels[index] == null)
				{
					continue;
				}
				text.Append(labels[index].PadRight(width + 1));
				if (values != null && index < values.Length && values[index] != null)
				{
					text.Append(values[index]);
				}
			}
			return text.ToString();
		}

		// Closes the dialog whose button was clicked.
		public static void i(object sender, EventArgs e)
		{
			Form form = ((Control)sender).FindForm();
			if (form != null)
			{
				form.DialogResult = DialogResult.Cancel;
				form.Close();
			}
		}

		private void StartCountdown(int seconds)
		{
			if (seconds <= 0 || !this.IsShown(this.s))
			{
				return;
			}
			this.secondsLeft = seconds;
			this.acceptText = this.s.Text;
			this.countdown = new Timer();
			this.countdown.Interval = 1000;
			this.countdown.Tick += new EventHandler(this.OnCountdownTick);
			this.ShowCountdown();
			this.countdown.Start();
		}

		private void ShowCountdown()
		{
			this.s.Text = this.acceptText + " (" + this.secondsLeft + ")";
		}

		private void OnCountdownTick(object sender, EventArgs e)
		{
			this.secondsLeft--;
			if (this.secondsLeft > 0)
			{
				this.ShowCountdown();
				return;
			}
			this.countdown.Stop();
			this.s.Text = this.acceptText;
			this.s.PerformClick();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (this.countdown != null)
			{
				this.countdown.Stop();
				this.countdown.Dispose();
				this.countdown = null;
			}
			base.OnFormClosed(e);
		}

		private static DialogResult ShowBox(IWin32Window owner, Icon icon, string title, string caption, string message, string detailsText, string details, string note, string yes, string no, bool showCancel, string cancel, int seconds, bool topMost)
		{
			ISynchronizeInvoke invoker = owner as ISynchronizeInvoke;
			if (invoker != null && invoker.InvokeRequired)
			{
				return (DialogResult)invoker.Invoke(new Func<IWin32Window, Icon, string, string, string, string, string, string, string, string, bool, string, int, bool, DialogResult>(ShowBox), new object[] { owner, icon, title, caption, message, detailsText, details, note, yes, no, showCancel, cancel, seconds, topMost });
			}
			using (BaseForm dialog = new BaseForm())
			{
				if (cancel == null && showCancel)
				{
					cancel = "Cancel";
				}
				if (yes == null && no == null && cancel == null)
				{
					yes = "OK";
				}
				dialog.Setup(title, icon == null ? null : icon.ToBitmap(), caption, message, detailsText, details, note, yes, no, cancel, false);
				dialog.s.DialogResult = no == null && cancel == null ? DialogResult.OK : DialogResult.Yes;
				dialog.k.DialogResult = DialogResult.No;
				dialog.third.DialogResult = DialogResult.Cancel;
				if (dialog.IsShown(dialog.third))
				{
					dialog.CancelButton = dialog.third;
				}
				else if (!dialog.IsShown(dialog.k))
				{
					dialog.CancelButton = dialog.s;
				}
				IWin32Window window = owner;
				Control control = owner as Control;
				if (control != null)
				{
					if (control.FindForm() != null)
					{
						control = control.FindForm();
						window = control;
					}
					if (!control.Visible)
					{
						window = null;
					}
				}
				if (window == null)
				{
					dialog.StartPosition = FormStartPosition.CenterScreen;
				}
				else
				{
					dialog.ShowInTaskbar = false;
				}
				dialog.TopMost = topMost;
				dialog.StartCountdown(seconds);
				return window == null ? dialog.ShowDialog() : dialog.ShowDialog(window);
			}
		}

		public static void PQ(IWin32Window owner, Icon icon, string title, string caption, string message)
		{
			ShowBox(owner, icon, title, caption, message, null, null, null, null, null, false, null, 0, owner == null);
		}

		public static void ReportError(IWin32Window owner, Icon icon, string title, string caption, string message)
		{
			ShowBox(owner, icon, title, caption, message, null, null, null, null, null, false, null, 0, owner == null);
		}

		public static void ShowMessage(IWin32Window owner, Icon icon, string title, string caption, string message)
		{
			ShowBox(owner, icon, title, caption, message, null, null, null, null, null, false, null, 0, owner == null);
		}

		// The first button (with the given text) gives Yes, Cancel gives Cancel.
		public static DialogResult ShowMessage(IWin32Window owner, Icon icon, string title, string caption, string message, string yes)
		{
			return ShowBox(owner, icon, title, caption, message, null, null, null, yes, null, true, null, 0, owner == null);
		}

		public static DialogResult J(IWin32Window owner, Icon icon, string title, string caption, string message, string yes)
		{
			return ShowBox(owner, icon, title, caption, message, null, null, null, yes, null, true, null, 0, owner == null);
		}

		public static DialogResult ShowPrompt(IWin32Window owner, Icon icon, string title, string caption, string message, string yes, string no)
		{
			return ShowBox(owner, icon, title, caption, message, null, null, null, yes, no, false, null, 0, owner == null);
		}

		public static DialogResult PL(IWin32Window owner, Icon icon, string title, string caption, string message, string yes, string no)
		{
			return ShowBox(owner, icon, title, caption, message, null, null, null, yes, no, false, null, 0, owner == null);
		}

		public static DialogResult Px(IWin32Window owner, Icon icon, string title, string caption, string message, string yes, string no, bool showCancel)
		{
			return ShowBox(owner, icon, title, caption, message, null, null, null, yes, no, showCancel, null, 0, owner == null);
		}

		public static DialogResult ShowChoice(IWin32Window owner, Icon icon, string title, string caption, string message, string yes, string no, bool showCancel, string cancel)
		{
			return ShowBox(owner, icon, title, caption, message, null, null, null, yes, no, showCancel, cancel, 0, owner == null);
		}

		public static DialogResult AskQuestion(IWin32Window owner, Icon icon, string title, string caption, string message, string yes, string no, bool showCancel, string cancel)
		{
			return ShowBox(owner, icon, title, caption, message, null, null, null, yes, no, showCancel, cancel, 0, owner == null);
		}

		public static DialogResult Pw(IWin32Window owner, Icon icon, string title, string caption, string message, string yes, string no, bool showCancel, string cancel)
		{
			return ShowBox(owner, icon, title, caption, message, null, null, null, yes, no, showCancel, cancel, 0, owner == null);
		}

		// After the given seconds the first button clicks itself.
		public static DialogResult PP(IWin32Window owner, Icon icon, string title, string caption, string message, string yes, string no, bool showCancel, int seconds)
		{
			return ShowBox(owner, icon, title, caption, message, null, null, null, yes, no, showCancel, null, seconds, true);
		}

		public static DialogResult Pt(IWin32Window owner, Icon icon, string title, string caption, string message, string yes, string no, bool showCancel, int seconds, bool topMost)
		{
			return ShowBox(owner, icon, title, caption, message, null, null, null, yes, no, showCancel, null, seconds, topMost);
		}

		// A Yes/No question about a list: the caption and message, a line above the list, the list, and a note
		// below it.
		public static DialogResult Pu(IWin32Window owner, Icon icon, string title, string caption, string message, string detailsText, string note, bool showCancel, int seconds, bool topMost, string details)
		{
			return ShowBox(owner, icon, title, caption, message, detailsText, details, note, "Yes", "No", showCancel, null, seconds, topMost);
		}

		internal static string LookupString(int id, object unused, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static string y(int id, object unused, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static string ResolveString(int id, object unused, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static string GetText(int id, object unused, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static Icon G(int a, char b)
		{
			return SystemIcons.Error;
		}

		internal static Icon GetErrorIcon(int a, char b)
		{
			return SystemIcons.Error;
		}

		internal static void SelectTab<T0, T1>(T1 a, T0 b, int d, int e) where T0 : TabPage where T1 : TabControl
		{
			a.SelectedTab = b;
		}

		internal static Group j<T0, T1>(T0 a, T1 b, char d, int e) where T0 : GroupCollection where T1 : class
		{
			return a[(string)(object)b];
		}
	}
}
