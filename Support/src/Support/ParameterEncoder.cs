using System;

namespace Support
{
	public class ParameterEncoder
	{
		internal static string P(char unused, int id, Type unusedType, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static string Decode(char unused, int id, Type unusedType, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static string DecodeString(char unused, int id, Type unusedType, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static string Resolve(char unused, int id, Type unusedType, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static Exception C<T0>(T0 exception, int key1, char key2) where T0 : Exception
		{
			return exception.InnerException;
		}

		internal static Exception Unwrap<T0>(T0 exception, int key1, char key2) where T0 : Exception
		{
			return exception.InnerException;
		}

		internal static void H(System.Windows.Forms.ToolStripItem item, bool value, int key1, int key2)
		{
			item.Visible = value;
		}

		internal static void InterruptThread<T0>(T0 thread, int key1, int key2) where T0 : class
		{
			((System.Threading.Thread)(object)thread).Interrupt();
		}

		internal static void t<T0>(T0 thread, int key1, int key2) where T0 : class
		{
			((System.Threading.Thread)(object)thread).Interrupt();
		}

		public class nm { }
	}
}
