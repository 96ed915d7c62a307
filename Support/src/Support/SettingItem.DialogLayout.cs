using System;
using System.Windows.Forms;

namespace Support
{
	public sealed partial class SettingItem
	{
		/// <summary>The controls and page lists of the project settings wizard (ProjectSettingsForm).</summary>
		internal sealed class DialogLayout
		{
			internal Label TitleLabel;
			internal Panel ContentPanel;
			internal PictureBox Logo;
			internal Button OkButton;
			internal Button CancelButton;
			internal GroupBox LeftGroup;
			internal GroupBox RightGroup;
			internal ImageList SmallIcons;
			internal ImageList LargeIcons;
			internal IWindowHost[] Rows;
			internal IWindowHost[] Columns;
			internal IWindowHost[] Entries;
			internal int RowIndex;
			internal int ColumnIndex;
			internal int SelectedIndex;
		}
	}
}
