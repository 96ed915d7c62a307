using System;
using System.Net;
using System.Windows.Forms;

namespace Support
{
	public class ToolbarActionHandler
	{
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
