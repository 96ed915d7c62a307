using System;
using System.Windows.Forms;

namespace Support
{
	public class ControlEventHelper
	{
		internal static void AttachMouseHandler(Control control, MouseEventHandler handler, int key1, int key2)
		{
			control.MouseDown += handler;
		}
	}
}
