using System.Windows.Forms;

namespace Support
{
	internal sealed class TransparentTrackBar : TrackBar
	{
		protected override void OnCreateControl()
		{
			base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			base.BackColor = HexConverter.GetColor(153, 'Á');
			base.OnCreateControl();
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
