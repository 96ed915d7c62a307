using System;
using System.Drawing;
using System.Windows.Forms;

namespace Support
{
	public class ConfigEntry
	{
		internal static object GetValueAt<T0>(T0 array, int index, char key1, char key2) where T0 : class
		{
			return ((Array)(object)array).GetValue(index);
		}

		internal static Icon GetIcon<T0>(T0 form, int key1, int key2) where T0 : Form
		{
			return form.Icon;
		}
	}
}
