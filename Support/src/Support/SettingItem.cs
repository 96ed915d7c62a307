using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Support
{
	[System.Xml.Serialization.XmlType(IncludeInSchema = false)]
	public sealed partial class SettingItem : RecordBase
	{
		public SettingItem() : base(ItemKind.Reserved)
		{
		}

		internal SettingItem(IItemBase source) : base(source)
		{
		}

		static SettingItem()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		protected override string Heading()
		{
			return "On a change of the session state";
		}

		internal static object ParseEnumValue<T0, T1>(T1 enumType, T0 value, char key1, int key2) where T0 : class where T1 : Type
		{
			return Enum.Parse(enumType, (string)(object)value);
		}

		internal static void SetVisible<T0>(T0 control, bool visible, char key1, int key2) where T0 : Control
		{
			control.Visible = visible;
		}

		internal static IntPtr ReadPointer(IntPtr pointer, int key1, int key2)
		{
			return Marshal.ReadIntPtr(pointer);
		}

		internal static string GetTypeName<T0>(T0 type, int key1, int key2) where T0 : Type
		{
			return type.FullName;
		}
	}
}
