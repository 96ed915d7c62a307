using System;
using System.Windows.Forms;
using System.Xml;

namespace Support
{
	// The answer of the update check: <update status="" product="" version="" edition="" notes="" url=""/>.
	public class ControlSizer
	{
		internal int c;
		internal string W;
		internal string O;
		internal string lk;
		internal string x;
		internal string v;

		internal static ControlSizer M(string xml)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);
			XmlElement root = document.DocumentElement;
			if (root == null)
				return null;
			ControlSizer result = new ControlSizer();
			result.c = int.Parse(root.GetAttribute("status"));
			result.W = root.GetAttribute("product");
			result.O = root.GetAttribute("version");
			result.lk = root.GetAttribute("edition");
			result.x = root.GetAttribute("notes");
			result.v = root.GetAttribute("url");
			return result;
		}

		internal static void X<T0>(T0 control, char key1, int key2) where T0 : Control
		{
			control.SuspendLayout();
		}

		internal sealed class Fg
		{
			internal static readonly int h = 1;
			internal static readonly int v = 2;
			internal static readonly int t = 3;
		}
	}
}
