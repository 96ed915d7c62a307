using System;
using System.Windows.Forms;

namespace Support
{
	public class ControlSizer
	{
		internal static void X<T0>(T0 control, char key1, int key2) where T0 : Control
		{
			control.SuspendLayout();
		}
	}
}
