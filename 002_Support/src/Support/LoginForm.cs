using System.Windows.Forms;

namespace Support
{
	public class LoginForm
	{
		internal static void SetGroupFlatStyle<T0>(T0 groupBox, FlatStyle style, int key1, int key2) where T0 : GroupBox
		{
			groupBox.FlatStyle = style;
		}

		internal static bool IsDifferentReference<T0, T1>(T0 left, T1 right, int key1, int key2) where T0 : class where T1 : class
		{
			return (string)(object)left != (string)(object)right;
		}
	}
}
