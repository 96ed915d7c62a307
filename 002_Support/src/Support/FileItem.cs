using System;
using System.Windows.Forms;

namespace Support
{
	public class FileItem
	{
		internal static string Concat<T0, T1>(T0 first, T1 second, int key1, int key2) where T0 : class where T1 : class
		{
			return string.Concat(first, second);
		}

		internal static string Format<T0, T1>(T0 first, T1 second, int key1, int key2) where T0 : class where T1 : class
		{
			return string.Concat(first, second);
		}

		internal static string k<T0, T1>(T0 first, T1 second, int key1, int key2) where T0 : class where T1 : class
		{
			return string.Concat(first, second);
		}

		internal static object GetNodeTag<T0>(T0 node, int key1, char key2) where T0 : TreeNode
		{
			return node.Tag;
		}
	}
}
