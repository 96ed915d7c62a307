using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Support
{
	public class BaseForm : Form
	{
		internal static string LookupString(int id, object unused, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static string y(int id, object unused, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static string ResolveString(int id, object unused, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static string GetText(int id, object unused, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static Icon G(int a, char b)
		{
			return SystemIcons.Error;
		}

		internal static Icon GetErrorIcon(int a, char b)
		{
			return SystemIcons.Error;
		}

		internal static void SelectTab<T0, T1>(T1 a, T0 b, int d, int e) where T0 : TabPage where T1 : TabControl
		{
			a.SelectedTab = b;
		}

		internal static Group j<T0, T1>(T0 a, T1 b, char d, int e) where T0 : GroupCollection where T1 : class
		{
			return a[(string)(object)b];
		}
	}
}
