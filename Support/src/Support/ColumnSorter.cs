/*
 * Sorts ListView rows by the text of one column, and flips between ascending and descending when
 * the same column is clicked again. The static click handler acts only when the list view's
 * ListViewItemSorter is a ColumnSorter; it then updates that sorter's column and re-sorts. The
 * other static methods are thin generic wrappers, each around a single framework call.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
namespace Support
{
	public class ColumnSorter : IComparer
	{
		public ColumnSorter(ListView a)
		{
			this.SortOrder = SortOrder.Ascending;
			// The handler only takes effect once ListViewItemSorter is set to this instance, which
			// the constructor does not do.
			a.ColumnClick += new ColumnClickEventHandler(ColumnSorter.OnColumnClick);
		}

		public static void OnColumnClick(object a, ColumnClickEventArgs b)
		{
			ListView listView = a as ListView;
			if (listView == null)
			{
				return;
			}
			if (listView.ListViewItemSorter == null)
			{
				return;
			}
			ColumnSorter sorter = listView.ListViewItemSorter as ColumnSorter;
			if (sorter == null)
			{
				return;
			}
			sorter.SetSortColumn(b.Column);
			listView.Sort();
		}

		public void SetSortColumn(int a)
		{
			// Clicking a new column keeps the current order rather than resetting it to ascending.
			if (this.SortColumn == a)
			{
				this.SortOrder = ((this.SortOrder == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending);
			}
			this.SortColumn = a;
		}

		public int Compare(object a, object b)
		{
			ListViewItem listViewItem = (ListViewItem)a;
			ListViewItem listViewItem2 = (ListViewItem)b;
			// A row with a null Tag compares as equal to every other row.
			if (listViewItem.Tag == null || listViewItem2.Tag == null)
			{
				return 0;
			}
			// The comparison is on text, so numeric columns sort as strings: "10" comes before
			// "9".
			int result = listViewItem.SubItems[this.SortColumn].Text.CompareTo(listViewItem2.SubItems[this.SortColumn].Text);
			if (this.SortOrder != SortOrder.Ascending)
			{
				return result * -1;
			}
			return result;
		}

		internal static void AssignContextMenu<T0, T1>(T1 a, T0 b, int d, short e) where T0 : ContextMenu where T1 : Control
		{
			a.ContextMenu = b;
		}

		internal static Delegate RemoveDelegate<T0, T1>(T1 a, T0 b, int d, short e) where T0 : Delegate where T1 : Delegate
		{
			return Delegate.Remove(a, b);
		}

		internal static void SetNameValue<T0, T1, T2>(T2 a, T1 b, T0 d, char e, int f) where T0 : class where T1 : class where T2 : NameValueCollection
		{
			a[(string)(object)b] = (string)(object)d;
		}

		internal static string ConcatStrings<T0, T1>(T1 a, T0 b, short d, short e) where T0 : class where T1 : class
		{
			return string.Concat((string)(object)a, (string)(object)b);
		}

		internal static void SetGridLineStyle<T0>(T0 a, DataGridLineStyle b, short d, int e) where T0 : DataGridTableStyle
		{
			a.GridLineStyle = b;
		}

		internal static void x<T0>(T0 a, int d, char e) where T0 : class
		{
			((System.Threading.Thread)(object)a).Abort();
		}

		internal static void AbortThread<T0>(T0 a, int d, char e) where T0 : class
		{
			((System.Threading.Thread)(object)a).Abort();
		}

		protected SortOrder SortOrder;

		protected int SortColumn;
	}
}
