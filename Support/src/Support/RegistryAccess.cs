/*
 * Resolves named values with a retry that shortens the name, writes values to registry keys, walks
 * a key path one segment at a time, and converts booleans to and from integers. ResolveValue loops
 * until a lookup returns. On each failure it trims the name and tries again, or gives up and
 * returns the caller's fallback. The remaining members are thin accessors over WinForms controls
 * and drawing objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Support;

namespace Support
{
	public class RegistryAccess
	{
		/// <summary>
		/// XORs id with key before the lookup, so a caller passes a pair whose XOR is the wanted
		/// entry; for example, 5 and 3 select entry 6.
		/// </summary>
		internal static string DecodeString(int id, int key, object unused)
		{
			return Strings.Get(id ^ key);
		}

		public enum LookupKind : byte
		{
			Primary,
			Fallback
		}

		/// <summary>
		/// Auto layout lets the runtime choose the field order; the struct only groups control
		/// references.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct ToolTipControls
		{
			internal ToolTip Tip;

			internal RadioButton Option;

			internal TextBox NameBox;

			internal TextBox ValueBox;

			internal TextBox PathBox;

			internal Label Caption;
		}

		[StructLayout(LayoutKind.Auto)]
		internal struct TabControls
		{
			internal TabControl Tabs;

			internal TabPage Page;

			internal TextBox Input;
		}

		internal sealed class StringCache
		{
			internal Dictionary<string, string> Entries;
		}

		/// <summary>
		/// Every failure falls into the catch, including the exception thrown for an unrecognised
		/// kind. The catch trims name and loops again, and it returns fallback once name is null or
		/// the measured value is below 2.
		/// </summary>
		public static object ResolveValue(string name, LookupKind kind, object fallback)
		{
			while (true)
			{
				try
				{
					switch (kind)
					{
						case LookupKind.Primary:
							return DialogHost2.Uw.W<string>(name, 873, 802);
						case LookupKind.Fallback:
							return LinkExtractor.ParseDate<string>(name, 848, 871);
						default:
							throw new Exception(BrowserControl.FeatureSettings.DecodeStringEntry('\u000b', 30, 334941194, 1));
					}
				}
				catch
				{
					if (name == null || LinkTagDialog.x<string>(name, 457, 'ǎ') < 2)
					{
						return fallback;
					}
					name = ParsingThreadManager.SliceText<string>(name, 0, LinkTagDialog.x<string>(name, 562, 'ȵ') - 1, '\u0344', '̈');
				}
			}
		}

		public static void WriteValue(RegistryKey key, string name, object value)
		{
			// RegistryKey.SetValue rejects a null value, so a null value takes a separate path
			// instead.
			if (value == null)
			{
				SettingsForm.f<RegistryKey, string>(key, name, false, 736, 643);
			}
			else
			{
				key.SetValue(name, value);
			}
		}

		public static RegistryKey OpenPath(RegistryKey key, string path)
		{
			string[] segments = (string[])TextProcessingException.SplitText<string>(path, new char[1] { PathLimits.PathSeparator }, 695, 733);
			foreach (string segment in segments)
			{
				key = SignatureVerifier.N<string, RegistryKey>(key, segment, 'ü', 166);
				// Stops at the first segment that cannot be followed, so a partly valid path
				// yields null rather than an intermediate key.
				if (key == null)
				{
					return null;
				}
			}
			return key;
		}

		public static int BoolToInt(bool value)
		{
			if (value)
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Any non-zero value counts as set, so -1 and 2 read as true, while BoolToInt only
		/// produces 1 or 0.
		/// </summary>
		public static bool IsSet(int value)
		{
			return value != 0;
		}

		internal static void SetMinimum<T0>(T0 control, decimal minimum, int g, int h) where T0 : NumericUpDown
		{
			control.Minimum = minimum;
		}

		internal static object GetExceptionObject<T0>(T0 args, short f, char g) where T0 : UnhandledExceptionEventArgs
		{
			return args.ExceptionObject;
		}

		internal static Pen GetControlDarkPen(int b, int f)
		{
			return SystemPens.ControlDark;
		}

		internal static int GetColumnWidth<T0>(T0 column, int f, char g) where T0 : ColumnHeader
		{
			return column.Width;
		}
	}
}
