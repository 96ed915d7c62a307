using System;
using System.Data;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Support
{
	public class CookieHelper
	{
		[DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool InternetGetCookie(string url, string cookieName, StringBuilder cookieData, ref int size);

		// Copies the cookies that the Internet Explorer store (and so the built-in browser) holds for the address.
		internal static void ImportCookiesFromUri(Uri uri, CookieContainer cookies)
		{
			int size = 0;
			if (!InternetGetCookie(uri.AbsoluteUri, null, null, ref size) || size <= 0)
			{
				return;
			}
			StringBuilder data = new StringBuilder(size);
			if (!InternetGetCookie(uri.AbsoluteUri, null, data, ref size))
			{
				return;
			}
			cookies.SetCookies(uri, data.ToString().Replace(';', ','));
		}

		internal static double ComputePower(double x, double y, char key1, int key2)
		{
			return Math.Pow(x, y);
		}

		internal static TreeNodeCollection GetNodes<T0>(T0 node, int key1, int key2) where T0 : TreeNode
		{
			return node.Nodes;
		}

		internal static DataRowCollection GetRows<T0>(T0 table, int key1, int key2) where T0 : DataTable
		{
			return table.Rows;
		}
	}
}
