using System;
using System.Collections.Specialized;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using System.Xml;

namespace Support
{
	public class LinkTagDialog
	{
		internal static int x<T0>(T0 text, int key1, char key2) where T0 : class
		{
			return ((string)(object)text).Length;
		}

		internal static int GetLength<T0>(T0 text, int key1, char key2) where T0 : class
		{
			return ((string)(object)text).Length;
		}

		internal static MemberInfo GetMember<T0>(T0 expression, int key1, int key2) where T0 : MemberExpression
		{
			return expression.Member;
		}

		internal static byte[] b<T0, T1, T2, T3>(T3 client, T2 address, T0 method, T1 data, int key1, int key2) where T0 : class where T1 : NameValueCollection where T2 : class where T3 : WebClient
		{
			return client.UploadValues((string)(object)address, (string)(object)method, data);
		}

		internal static string v<T0, T1>(T0 reader, T1 name, int key1, char key2) where T0 : XmlReader where T1 : class
		{
			return reader.GetAttribute((string)(object)name);
		}

		internal static Type FindType(Assembly assembly, string name, bool throwOnError, bool ignoreCase, int key1, char key2)
		{
			return assembly.GetType(name, throwOnError, ignoreCase);
		}

		internal static object CreateInstance(Type type, object[] args, int key1, char key2)
		{
			return Activator.CreateInstance(type, args);
		}
	}
}
