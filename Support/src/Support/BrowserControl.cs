using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Support
{
	public class BrowserControl
	{
		public class FeatureFlags { }

		internal static string FormatDecimal(decimal a, char b, int d)
		{
			return XmlConvert.ToString(a);
		}

		internal static XmlWriter Q<T0, T1>(T0 a, T1 b, int d, char e) where T0 : class where T1 : class
		{
			return XmlWriter.Create((StringBuilder)(object)a, (XmlWriterSettings)(object)b);
		}

		public class FeatureSettings
		{
			internal static string DecodeStringEntry(char unused, int unusedIndex, int id, int key)
			{
				return Strings.Get(id ^ key);
			}

			internal static int GetComObjectSize<T0>(T0 a, int b, int d) where T0 : class
			{
				if ((b ^ d) - 26 == 0)
				{
					return Marshal.SizeOf(a);
				}
				return Marshal.IsComObject(a) ? Marshal.ReleaseComObject(a) : 0;
			}

			internal static MethodInfo FindMethod<T0, T1>(T1 a, T0 b, Type[] d, int e, int f) where T0 : class where T1 : Type
			{
				return a.GetMethod((string)(object)b, d);
			}

			internal static DateTime AddDaysToDate(ref DateTime a, double b, int d, int e)
			{
				return a.AddDays(b);
			}

			internal static Icon GetFormIcon<T0>(T0 a, char b, char d) where T0 : Form
			{
				return a.Icon;
			}
		}

		public class BrowserSite { }

		public class IDocumentHost { }

		public class IServiceLookup { }
	}
}
