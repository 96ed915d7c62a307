using System.Windows.Forms;

namespace Support
{
	public class StateWrapper
	{
		internal static bool AreStringsEqual<T0, T1>(T0 left, T1 right, int key1, int key2) where T0 : class where T1 : class
		{
			return (string)(object)left == (string)(object)right;
		}

		internal static Menu.MenuItemCollection GetMenuItems<T0>(T0 menu, int key1, int key2) where T0 : Menu
		{
			return menu.MenuItems;
		}

		// State that ProjectMenu keeps beside its items.
		internal sealed class MenuItemGroup
		{
			internal bool IsSelected;
			internal bool IsPinned;
			internal MenuItem Exit;
		}
	}
}
