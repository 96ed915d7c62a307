/*
 * Holds six public string fields and a set of static helpers that each wrap one framework call,
 * such as URL coding, file reading, number parsing, control properties, rounding or web
 * credentials, behind a key check. Every helper runs a loop of exactly one pass and switches on
 * the XOR of two of its integer or char arguments minus a fixed constant. Only case 0 (or the few
 * listed cases) performs the call; any other key falls through to a fixed default or does nothing.
 * No helper keeps state, and the static constructor registers a resolver before any member is
 * used.
 */
using System;
using System.Drawing;
namespace Support
{
	public class ControlHelpers
	{
		public string FirstValue;
		public string SecondValue;
		public string ThirdValue;
		public string FourthValue;
		public string FifthValue;
		public string SixthValue;
		public ControlHelpers()
		{
		}
		/// <summary>
		/// Returns null; no text is built from the fields.
		/// </summary>
		public string Describe()
		{
			return null;
		}
		/// <summary>
		/// Returns null whatever text is given, so callers never receive an instance.
		/// </summary>
		public static ControlHelpers ParseText(string text)
		{
			return null;
		}
		static ControlHelpers()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}
		/// <summary>
		/// Picks one of four string operations on client, which must be a string at runtime or the
		/// cast throws InvalidCastException. Example: bByte 108 and byteTypeCode 0 give 108 - 107 =
		/// 1, so the text is URL-encoded; a key outside 0–3 returns null.
		/// </summary>
		internal static string ProcessText<T0>(T0 client, int bByte, char byteTypeCode) where T0 : class
		{
			System.Collections.IEnumerable result = null;
			for (int i = 0; i < 1; i++)
			{
				switch ((bByte ^ byteTypeCode) - 107)
				{
				case 0:
					result = System.Web.HttpUtility.UrlDecode((string)((object)client));
					break;
				case 1:
					result = System.Web.HttpUtility.UrlEncode((string)((object)client));
					break;
				case 2:
					// Reads the whole file named by client; a missing file or bad path surfaces as
					// an exception from File.ReadAllText.
					result = System.IO.File.ReadAllText((string)((object)client));
					break;
				case 3:
					result = System.IO.Path.GetExtension((string)((object)client));
					break;
				default:
					result = null;
					break;
				}
			}
			return (string)((object)result);
		}
		/// <summary>
		/// Parses _str as an unsigned 64-bit number only when byteSize ^ byteTypeCode is 102,
		/// otherwise returns 0, so a 0 result does not show whether parsing happened. ulong.Parse
		/// throws on null, non-numeric or out-of-range text.
		/// </summary>
		internal static ulong ParseNumber<T0>(T0 _str, int byteSize, int byteTypeCode) where T0 : class
		{
			ulong result = 0uL;
			for (int i = 0; i < 1; i++)
			{
				switch ((byteSize ^ byteTypeCode) - 102)
				{
				case 0:
					result = ulong.Parse((string)((object)_str));
					return result;
				}
				result = 0uL;
			}
			return result;
		}
		/// <summary>
		/// Returns the table's SyncRoot, for use with lock, when the key is 118; otherwise null.
		/// </summary>
		internal static object GetSyncRoot<T0>(T0 ht, char byteTypeCode, short byteSize) where T0 : System.Collections.Hashtable
		{
			object result = null;
			for (int i = 0; i < 1; i++)
			{
				switch ((byteSize ^ byteTypeCode) - 118)
				{
				case 0:
					result = ht.SyncRoot;
					return result;
				}
				result = null;
			}
			return result;
		}
		internal static System.Windows.Forms.ListView.SelectedListViewItemCollection GetSelectedItems<T0>(T0 listView, int byteTypeCode, int byteSize) where T0 : System.Windows.Forms.ListView
		{
			System.Collections.IList result = null;
			for (int i = 0; i < 1; i++)
			{
				switch ((byteSize ^ byteTypeCode) - 72)
				{
				case 0:
					result = listView.SelectedItems;
					break;
				default:
					result = null;
					break;
				}
			}
			return result as System.Windows.Forms.ListView.SelectedListViewItemCollection;
		}
		/// <summary>
		/// Returns c.Height when byteTypeCode ^ conWidth is 20; any other key yields 7, not the
		/// control's height.
		/// </summary>
		internal static int GetHeight<T0>(T0 c, short conWidth, char byteTypeCode) where T0 : System.Windows.Forms.Control
		{
			int result = default(int);
			for (int i = 0; i < 1; i++)
			{
				switch ((byteTypeCode ^ conWidth) - 20)
				{
				case 0:
					result = c.Height;
					return result;
				}
				result = 7;
			}
			return result;
		}
		/// <summary>
		/// Key 70 returns the left edge and key 71 the top; any other key returns byteTypeCode
		/// itself. Example: arrLineLen 0 and byteTypeCode 72 give key 2, so 72 comes back. _rc is
		/// only read, never written.
		/// </summary>
		internal static int GetRectangleValue(ref Rectangle _rc, short arrLineLen, int byteTypeCode)
		{
			int result = default(int);
			for (int i = 0; i < 1; i++)
			{
				switch ((byteTypeCode ^ arrLineLen) - 70)
				{
				case 0:
					result = _rc.Left;
					return result;
				case 1:
					result = _rc.Y;
					return result;
				}
				result = byteTypeCode;
			}
			return result;
		}
		/// <summary>
		/// Returns the component's Container when the key is 63, otherwise null; a component that
		/// is not sited also yields null.
		/// </summary>
		internal static System.ComponentModel.IContainer GetContainer<T0>(T0 comp, int NON_ASCII, short byteTypeCode) where T0 : System.ComponentModel.Component
		{
			System.IDisposable result = null;
			for (int i = 0; i < 1; i++)
			{
				switch ((byteTypeCode ^ NON_ASCII) - 63)
				{
				case 0:
					result = comp.Container;
					break;
				default:
					result = null;
					break;
				}
			}
			return (object)result as System.ComponentModel.IContainer;
		}
		/// <summary>
		/// Sets UseDefaultCredentials only when the key is 13; any other key leaves the client
		/// unchanged.
		/// </summary>
		internal static void ConfigureCredentials<T0>(T0 _wp, bool webProxyCredentials, char byteTypeCode, short typeShort) where T0 : System.Net.WebClient
		{
			for (int i = 0; i < 1; i++)
			{
				switch ((typeShort ^ byteTypeCode) - 13)
				{
				case 0:
					_wp.UseDefaultCredentials = webProxyCredentials;
					break;
				}
			}
		}
		/// <summary>
		/// Rounds rk to byteTypeCode decimals with Math.Round's default to-even midpoint rule when
		/// byteSize ^ NON_ASCII is 113; otherwise rk comes back unchanged. Math.Round throws for
		/// digit counts outside 0–15.
		/// </summary>
		internal static double RoundValue(double rk, int byteTypeCode, short byteSize, int NON_ASCII)
		{
			double result = default(double);
			for (int i = 0; i < 1; i++)
			{
				switch ((byteSize ^ NON_ASCII) - 113)
				{
				case 0:
					result = System.Math.Round(rk, byteTypeCode);
					break;
				default:
					result = rk;
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Sets AutoScrollMinSize when the two char codes XOR to 103; otherwise does nothing.
		/// </summary>
		internal static void SetScrollMinSize<T0>(T0 fle, Size _size, char borderCode, char byteSizeT) where T0 : System.Windows.Forms.ScrollableControl
		{
			for (int i = 0; i < 1; i++)
			{
				switch ((borderCode ^ byteSizeT) - 103)
				{
				case 0:
					fle.AutoScrollMinSize = _size;
					break;
				}
			}
		}
		/// <summary>
		/// Sets TabStop when the key is 105; any other key leaves it as it is.
		/// </summary>
		internal static void SetTabStop<T0>(T0 cbo, bool bol, short ascCode, short byteSize) where T0 : System.Windows.Forms.Control
		{
			for (int i = 0; i < 1; i++)
			{
				switch ((ascCode ^ byteSize) - 105)
				{
				case 0:
					cbo.TabStop = bol;
					break;
				}
			}
		}
		/// <summary>
		/// Groups toolbar buttons, an image list, a container, an input box and a view handle in
		/// one value. LayoutKind.Auto lets the runtime reorder these fields, so the struct has no
		/// fixed memory layout for interop.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		internal struct ToolbarParts
		{
			internal System.Windows.Forms.ToolBarButton FirstButton;
			internal System.Windows.Forms.ToolBarButton SecondButton;
			internal System.Windows.Forms.ToolBarButton ThirdButton;
			internal System.Windows.Forms.ToolBarButton FourthButton;
			internal System.Windows.Forms.ImageList Images;
			internal System.ComponentModel.IContainer Components;
			internal System.Windows.Forms.ToolBarButton FifthButton;
			internal System.Windows.Forms.ToolBarButton SixthButton;
			internal System.Windows.Forms.TextBox InputBox;
			internal IWebSpiderView Handle;
		}
	}
}
