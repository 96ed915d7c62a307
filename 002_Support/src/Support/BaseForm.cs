using System;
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
	}
}
