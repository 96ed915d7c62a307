/*
 * Once SetChecked(true) is called, this button paints a small downward-pointing triangle near its
 * right edge, over the normal button face.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Support
{
	internal sealed class LineButton : Button
	{
		private readonly int arrowAreaWidth = 8 * 2 + 4;
		private Pen arrowPen;
		private SafeNativeHandle.HandleState state;

		/// <summary>
		/// This does not repaint; the change appears on the next paint.
		/// </summary>
		public void SetChecked(bool value)
		{
			this.state.IsActive = value;
		}

		public LineButton()
		{
			this.state = new SafeNativeHandle.HandleState
			{
				Offset = 7,
				Length = 4
			};
			this.arrowPen = new Pen(this.ForeColor);
			base.SetStyle(ControlStyles.UserPaint, true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			int left;
			int top;
			base.OnPaint(e);
			if (e == null)
			{
				return;
			}
			if (e.Graphics == null)
			{
				return;
			}
			if (!this.state.IsActive)
			{
				return;
			}
			// With arrowAreaWidth 20 and Offset 7, left is Width minus 14. On a 100-pixel button
			// the rows span 86–93, 87–92, 88–91 and 89–90, narrowing to a point.
			left = (base.Width - this.arrowAreaWidth + (this.arrowAreaWidth - this.state.Offset) / 2);
			top = (base.Height - this.state.Length) / 2;
			for (int i = 0; i < this.state.Length; i++)
			{
				e.Graphics.DrawLine(this.arrowPen, left + i, top + i, left + this.state.Offset - i, top + i);
			}
		}
	}
}
