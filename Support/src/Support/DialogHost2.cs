using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Velrinia.WebSpider;

namespace Support
{
	public partial class DialogHost2
	{
		internal static void o<T0, T1, T2>(T1 a, T2 b, T0 d, int e, char f) where T0 : class where T1 : class where T2 : Stream
		{
			((BinaryFormatter)(object)a).Serialize(b, d);
		}

		// True when a network connection is up, so that a failed project can be put down to the connection settings.
		internal static bool d()
		{
			try
			{
				return NetworkInterface.GetIsNetworkAvailable();
			}
			catch
			{
				return false;
			}
		}

		// True when the Internet settings route the requests through a proxy server.
		internal static bool I()
		{
			try
			{
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", false))
				{
					object value = key == null ? null : key.GetValue("ProxyEnable");
					return value is int && (int)value != 0;
				}
			}
			catch
			{
				return false;
			}
		}

		public class BuilderAppender
		{
			internal static string GetOsName(int a, char b)
			{
				return Environment.OSVersion.VersionString;
			}

			internal static void t<T0, T1>(T0 a, T1 b, int d, int e) where T0 : WebRequest where T1 : class
			{
				a.Method = (string)(object)b;
			}

			internal static void O<T0>(T0 a, byte[] b, int d, int e, int f, char g) where T0 : Stream
			{
				a.Write(b, d, e);
			}

			internal static StringBuilder v<T0, T1>(T1 a, T0 b, int d, char e) where T0 : class where T1 : class
			{
				return ((StringBuilder)(object)a).Append((string)(object)b);
			}

			public class UR { }

			// The transfer settings of a download worker.
			internal sealed class W
			{
				internal JobQueue u;
				internal int x;
				internal ushort o;
				internal int P;
				internal bool k;
				internal bool s;
				internal bool L;
			}
		}

		public class ControlLayout
		{
			internal static void b<T0>(T0 a, DialogResult d, int e, char f) where T0 : Form
			{
				a.DialogResult = d;
			}

			internal static bool DatesEqual(DateTime a, DateTime b, int d, int e)
			{
				return a == b;
			}

			internal static string R<T0, T1, T2>(T1 a, T0 b, T2 d, char e, int f) where T1 : class
			{
				return string.Format((string)(object)a, b, d);
			}

			internal static Bitmap G<T0>(T0 a, int b, char d) where T0 : class
			{
				return ((Icon)(object)a).ToBitmap();
			}

			internal static CultureInfo m<T0>(T0 a, char b, int d) where T0 : class
			{
				return ((Thread)(object)a).CurrentCulture;
			}

			// Creates the folder of a file that is about to be written.
			internal static void N(string path)
			{
				string folder = Path.GetDirectoryName(path);
				if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
				{
					Directory.CreateDirectory(folder);
				}
			}

			// Opens a file; the stream owns its handle, so none is left to close (handle stays zero).
			internal static Stream N(ref string path, ref IntPtr handle, FileAccess access, FileMode mode)
			{
				handle = IntPtr.Zero;
				return new FileStream(path, mode, access, FileShare.Read);
			}

			internal static void C(ref IntPtr handle)
			{
				handle = IntPtr.Zero;
			}

			public class BuilderEditor
			{
				internal static void P<T0>(T0 a, char b, char d) where T0 : Form
				{
					switch ((b ^ d) - 47)
					{
						case 0:
						case 3:
							a.Close();
							break;
						case 1:
							Application.Run(a);
							break;
						case 2:
							a.Activate();
							break;
					}
				}

				internal static XmlReader u<T0>(T0 a, int b, int d) where T0 : TextReader
				{
					return XmlReader.Create(a);
				}

				internal static void L<T0, T1>(T1 a, T0 b, int d, char e) where T0 : class where T1 : HttpWebRequest
				{
					a.ProtocolVersion = (Version)(object)b;
				}
			}

			public class TextAppender
			{
				internal static StringBuilder AppendFormat<T0, T1, T2, T3>(T0 a, T1 b, T2 d, T3 e, int f, char g) where T0 : class where T1 : class
				{
					return ((StringBuilder)(object)a).AppendFormat((string)(object)b, d, e);
				}
			}

			public class UT
			{
				internal static bool b<T0>(T0 a, int d, int e) where T0 : WaitHandle
				{
					return a.WaitOne();
				}

				internal static string P<T0, T1>(T1 a, T0 b, int d, int e) where T0 : class where T1 : ResourceManager
				{
					return a.GetString((string)(object)b);
				}

				// The stream and the serializer methods of a project file being read or written.
				internal sealed class H
				{
					internal Stream M;
					internal MethodInfo B;
					internal MethodInfo o;
					internal MethodInfo N;
					internal MethodInfo E;
				}
			}
		}

		public class ResourceScope
		{
			public class ResourceType { }
		}

		public class Resources
		{
			public class ResourceType { }
		}
	}
}
