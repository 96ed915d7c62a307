using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Support
{
	// The handler of the registration menu: its items, the splash link and the reminder shown to an
	// unregistered copy lead to the order page.
	public class MainForm4 : FormBase
	{
		protected IWebSpiderView host;

		public MainForm4(IWebSpiderView view)
		{
			host = view;
		}

		public void HandleClick(object sender, EventArgs e)
		{
			if (sender is MenuItem)
			{
				WindowController.RunStepOne();
			}
		}

		public void SetActive(bool active)
		{
			if (!active)
			{
				return;
			}
			if (BaseForm.J(host, SystemIcons.Information, MainForm.BuildPrefix(), "This copy of " + Application.ProductName + " is not registered.", "Buy a licence to go on using it.", "Buy Now") == DialogResult.Yes)
			{
				WindowController.RunStepOne();
			}
		}

		public static void Warn()
		{
			WindowController.RunStepOne();
		}

		internal static RegistryKey OpenSubKey<T0, T1>(T0 key, T1 name, bool writable, char key1, int key2) where T0 : class where T1 : class
		{
			return ((RegistryKey)(object)key).OpenSubKey((string)(object)name, writable);
		}

		internal static RegistryKey b<T0, T1>(T0 key, T1 name, bool writable, char key1, int key2) where T0 : class where T1 : class
		{
			return ((RegistryKey)(object)key).OpenSubKey((string)(object)name, writable);
		}
	}
}
