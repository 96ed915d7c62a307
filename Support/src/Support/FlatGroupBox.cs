/*
 * Draws a group box whose header is the caption followed by a two-tone rule running to the right
 * edge, instead of the standard frame. Text and font changes re-measure the caption into pageStyle
 * and rebuild the border pen, and text and fore-color changes rebuild the text brush; OnPaint
 * reads both. Until the first measurement the pen is null, so the stock GroupBox painting is used.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Support
{
	public class FlatGroupBox : GroupBox
	{
		private Pen borderPen;
		private MainMenuController.PageStyle pageStyle = new MainMenuController.PageStyle();

		public FlatGroupBox()
		{
			base.FlatStyle = FlatStyle.Flat;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.MeasureText();
			this.UpdateTextBrush();
			base.FlatStyle = FlatStyle.Flat;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			this.MeasureText();
		}

		private void UpdateTextBrush()
		{
            this.pageStyle.FillBrush = new SolidBrush(base.ForeColor);
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			this.UpdateTextBrush();
			NullFrame.ShowAndRefresh(this, 354, 'Ā');
		}

		protected void MeasureText()
		{
			using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
			{
				this.pageStyle.PageSize = graphics.MeasureString(this.Text, this.Font);
			}
			// The pen width is a tenth of the text height, so a caption 20 pixels tall gives a
			// 2-pixel rule.
			this.borderPen = new Pen(SystemColors.ActiveBorder, this.pageStyle.PageSize.Height * 0.1f);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (this.borderPen == null)
			{
				base.OnPaint(e);
				return;
			}
			Rectangle bounds = base.ClientRectangle;
			Padding margin = base.Margin;
			Rectangle clientRectangle = new Rectangle(bounds.X + margin.Left, bounds.Top + margin.Top, bounds.Width - margin.Left - margin.Right, bounds.Height - margin.Top - margin.Bottom);
			this.borderPen.Color = HexConverter.GetColor(446, 'Ǥ');
			// Each rule starts 7 pixels plus the measured caption width from the left, so it
			// begins just past the text. The white line sits one pixel below the first line.
			e.Graphics.DrawLine(this.borderPen, clientRectangle.Left + 7 + this.pageStyle.PageSize.Width, (float)clientRectangle.Top, (float)clientRectangle.Right, (float)clientRectangle.Top);
			this.borderPen.Color = Color.White;
			e.Graphics.DrawLine(this.borderPen, clientRectangle.Left + 7 + this.pageStyle.PageSize.Width, (float)(clientRectangle.Top + 1), (float)clientRectangle.Right, (float)(clientRectangle.Top + 1));
			// The brush is set only by text or fore-color changes, so if only the font has
			// changed, the rule is drawn without a caption.
			if (this.pageStyle.FillBrush != null)
			{
				e.Graphics.DrawString(this.Text, this.Font, this.pageStyle.FillBrush, this.ClientRectangle.Left + 7, this.ClientRectangle.Top - 2);
			}
		}
	}
}
