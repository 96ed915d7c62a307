using System;
using System.Net;
using System.Windows.Forms;

namespace Support
{
	// The handler of the Tools menu: its scheduler item opens the window of the scheduled tasks.
	public class ToolbarActionHandler : FormBase
	{
		protected IWebSpiderView host;

		public ToolbarActionHandler(IWebSpiderView view)
		{
			host = view;
		}

		public void HandleClick(object sender, EventArgs e)
		{
			ProjectMenu menu = host.ActiveSession() as ProjectMenu;
			if (menu != null && sender == menu.toolsSettingsItem)
			{
				ShowScheduler();
			}
		}

		public void ShowScheduler()
		{
			using (MainForm3 scheduler = new MainForm3(host.LastWarning()))
			{
				scheduler.ShowDialog(host);
			}
		}

		internal static Version GetBrowserVersion<T0>(T0 a, int b, int d) where T0 : WebBrowser
		{
			return a.Version;
		}

		internal static WebResponse GetWebResponse<T0>(T0 a, char b, char d) where T0 : WebRequest
		{
			return a.GetResponse();
		}
	}
}
