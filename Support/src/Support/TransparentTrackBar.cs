/*
 * Track bar that turns on transparent back-color support and applies a fixed BackColor when the
 * control is created.
 */
using System.Windows.Forms;

namespace Support
{
	internal sealed class TransparentTrackBar : TrackBar
	{
		protected override void OnCreateControl()
		{
			// This style is set before BackColor because Control rejects a color with alpha below
			// 255 unless the style is on.
			base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			base.BackColor = HexConverter.GetColor(153, 'Á');
			base.OnCreateControl();
		}

		internal static System.Threading.RegisteredWaitHandle T<T0, T1, T2>(T2 a, T1 b, T0 d, int e, bool f, char g, int h) where T0 : class where T1 : class where T2 : System.Threading.WaitHandle
		{
			// b must be a WaitOrTimerCallback at run time, because the checked cast through object
			// throws otherwise.
			return System.Threading.ThreadPool.RegisterWaitForSingleObject(a, (System.Threading.WaitOrTimerCallback)(object)b, d, e, f);
		}

		internal sealed class OptionsPanel
		{
			internal CheckBox enableCheckBox;
			internal Label titleLabel;
			internal Label descriptionLabel;
			internal TextBox pathTextBox;
			internal TextBox valueTextBox;
			internal System.ComponentModel.Container components;

			internal OptionsPanel()
			{
			}
		}
	}
}
