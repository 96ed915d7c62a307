using System;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Support
{
	public class ControlAnchorer
	{
		// AppDomain.ResourceResolve: the loaded assembly that holds the requested manifest resource
		internal static Assembly H(object sender, ResolveEventArgs args)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly.IsDynamic)
				{
					continue;
				}
				if (Array.IndexOf(assembly.GetManifestResourceNames(), args.Name) != -1)
				{
					return assembly;
				}
			}
			return null;
		}

		internal static char[] ToCharArray<T0>(T0 a, char d, char e) where T0 : class
		{
			return ((string)(object)a).ToCharArray();
		}

		internal static char[] j<T0>(T0 a, char d, char e) where T0 : class
		{
			return ((string)(object)a).ToCharArray();
		}

		internal static int GetStructSize(Type a, int d, int e)
		{
			return Marshal.SizeOf(a);
		}

		internal static void X<T0>(T0 a, bool b, char d, int e) where T0 : HttpWebRequest
		{
			a.AllowAutoRedirect = b;
		}
	}
}
