using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Support
{
	public partial class ConfigStore
	{
		internal static int Y<T0>(T0 text, char value, int key1, int key2) where T0 : class
		{
			return ((string)(object)text).IndexOf(value);
		}

		internal static bool m<T0, T1>(T0 left, T1 right, int key1, char key2) where T0 : Type where T1 : Type
		{
			return (Type)left == (Type)right;
		}

		internal static string GetStorageKey<T0>(T0 control, int key1, int key2) where T0 : Control
		{
			return control.ProductVersion;
		}

		internal static StringBuilder Append<T0>(T0 builder, char value, int key1, int key2) where T0 : class
		{
			return ((StringBuilder)(object)builder).Append(value);
		}

		public class StringResolver
		{
			internal static string S(int id, object unused, Type unusedType, int key)
			{
				return Strings.Get(id ^ key);
			}

			internal static string Resolve(int id, object unused, Type unusedType, int key)
			{
				return Strings.Get(id ^ key);
			}

			internal static int I<T0>(T0 groups, char key1, int key2) where T0 : class
			{
				return ((GroupCollection)(object)groups).Count;
			}

			internal static int R<T0>(T0 keySizes, int key1, char key2) where T0 : class
			{
				return ((KeySizes)(object)keySizes).SkipSize;
			}
		}

		public class nx { }
	}
}
