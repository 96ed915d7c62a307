/*
 * Pairs two bit-mask tests with a set of static helpers that each forward to one framework member:
 * string concatenation, WMI property lookup, handle access, system pens, hashing, XML date
 * formatting and WinForms property setters or event subscription. Generic arguments typed as class
 * are cast to string or EventHandler inside the helpers, so a wrong runtime type surfaces as an
 * InvalidCastException. The nested types only hold references, one to a Windows identity and one
 * to a form's controls.
 */
using System;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;

namespace Support
{
	public class FlagTests
	{
		#region - Flags -

		/// <summary>
		/// True only when both of the two lowest bits are set: 7 (binary 111) passes, while 2
		/// (binary 10) fails because bit 0 is clear.
		/// </summary>
		public static bool CheckLowTwoBits(int value)
		{
			return (value & 3) == 3;
		}

		/// <summary>
		/// True for odd values, including negatives such as -1, because two's complement keeps bit
		/// 0 set.
		/// </summary>
		public static bool CheckLowBit(int value)
		{
			return (value & 1) == 1;
		}

		#endregion

		#region - Methods -

		/// <summary>
		/// string.Concat treats a null part as empty, so only the casts can throw.
		/// </summary>
		internal static string ConcatToString<T0, T1, T2>(T2 first, T0 second, T1 third, int key1, int key2) where T0 : class where T1 : class where T2 : class
		{
			return string.Concat((string)(object)first, (string)(object)second, (string)(object)third);
		}

		/// <summary>
		/// The indexer looks up the property by name, and an unknown name makes WMI throw a
		/// ManagementException.
		/// </summary>
		internal static object GetManagementProperty<T0, T1>(T1 source, T0 propertyName, short key1, short key2) where T0 : class where T1 : ManagementBaseObject
		{
			return source[(string)(object)propertyName];
		}

		/// <summary>
		/// The raw value stays valid only while the SafeHandle is not disposed, because no
		/// reference count is taken.
		/// </summary>
		internal static IntPtr GetHandleValue<T0>(T0 handle, short key1, char key2) where T0 : SafeHandle
		{
			return handle.DangerousGetHandle();
		}

		internal static Pen CreatePenFromColor(Color color, int key1, char key2)
		{
			// FromSystemColor throws ArgumentException when the color is not a system color.
			return SystemPens.FromSystemColor(color);
		}

		internal static void SetPickerValue<T0>(T0 picker, DateTime value, int key1, char key2) where T0 : DateTimePicker
		{
			picker.Value = value;
		}

		internal static void NavigateTo<T0, T1>(T1 browser, T0 address, int key1, int key2) where T0 : class where T1 : WebBrowser
		{
			browser.Navigate((string)(object)address);
		}

		internal static TabControl.TabPageCollection GetTabPages<T0>(T0 tabControl, short key1, int key2) where T0 : TabControl
		{
			return tabControl.TabPages;
		}

		/// <summary>
		/// ComputeHash reads from the stream's current position to its end.
		/// </summary>
		internal static byte[] ComputeStreamHash<T0, T1>(T0 algorithm, T1 stream, char key1, char key2) where T0 : HashAlgorithm where T1 : Stream
		{
			return algorithm.ComputeHash(stream);
		}

		/// <summary>
		/// The first value is boxed and its own Equals is called, so a null first throws
		/// NullReferenceException.
		/// </summary>
		internal static bool AreEqual<T0, T1>(T0 first, T1 second, int key1, int key2)
		{
			return ((object)first).Equals(second);
		}

		internal static string FormatDateTimeOffset(DateTimeOffset value, short key1, int key2)
		{
			return XmlConvert.ToString(value);
		}

		internal static void SetMultiSelect<T0>(T0 listView, bool value, int key1, int key2) where T0 : ListView
		{
			listView.MultiSelect = value;
		}

		internal static int GetColumnWidth<T0>(T0 column, int key1, int key2) where T0 : DataGridColumnStyle
		{
			return column.Width;
		}

		/// <summary>
		/// The cast throws InvalidCastException unless the handler is an EventHandler.
		/// </summary>
		internal static void v<T0, T1>(T1 item, T0 handler, int key1, int key2) where T0 : class where T1 : MenuItem
		{
			item.Click += (EventHandler)(object)handler;
		}

		#endregion

		#region - Designs -

		internal sealed class IdentityHolder
		{
			internal WindowsIdentity identity;

			internal IdentityHolder()
			{
			}
		}

		[StructLayout(LayoutKind.Auto)]
		internal struct FormControls
		{
			internal Label TitleLabel;
			internal TextBox NameTextBox;
			internal TextBox ValueTextBox;
			internal Button OkButton;
			internal Button CancelButton;
			internal System.ComponentModel.Container Components;
		}

		#endregion
	}
}
