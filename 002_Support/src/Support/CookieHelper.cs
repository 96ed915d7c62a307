using System;
using System.Data;
using System.Windows.Forms;

namespace Support
{
	public class CookieHelper
	{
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
