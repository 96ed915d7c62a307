using System.Windows.Forms;
using Support;
using Xunit;

namespace Support.Tests
{
	public class ListSortTests
	{
		// The link-tag list sorts by the clicked column; a second click on it reverses the order.
		[Fact]
		public void ColumnClickSortsAndSecondClickReverses()
		{
			ListView list = new ListView();
			list.Columns.Add("Tag");
			list.Columns.Add("Attribute");
			foreach (string[] row in new[] { new[] { "img", "src" }, new[] { "a", "href" }, new[] { "link", "rel" } })
			{
				list.Items.Add(new ListViewItem(row) { Tag = row[0] });
			}
			list.CreateControl();
			list.ListViewItemSorter = new ColumnSorter(list);

			ColumnSorter.OnColumnClick(list, new ColumnClickEventArgs(1));
			Assert.Equal(new[] { "a", "link", "img" }, Names(list));
			ColumnSorter.OnColumnClick(list, new ColumnClickEventArgs(1));
			Assert.Equal(new[] { "img", "link", "a" }, Names(list));
		}

		private static string[] Names(ListView list)
		{
			string[] names = new string[list.Items.Count];
			for (int i = 0; i < names.Length; i++)
			{
				names[i] = list.Items[i].Text;
			}
			return names;
		}
	}
}
