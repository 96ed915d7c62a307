using System;

namespace Support
{
	public class SafeNativeHandle
	{
		internal static string DecodeString(int id, object unused, int key)
		{
			return Strings.Get(id ^ key);
		}

		internal static string LookupValue<T0, T1>(T0 collection, T1 name, char key1, int key2) where T0 : System.Collections.Specialized.NameValueCollection where T1 : class
		{
			return collection[(string)(object)name];
		}

		internal static System.Net.IPAddress[] ResolveAddresses<T0>(T0 hostEntry, int key1, char key2) where T0 : System.Net.IPHostEntry
		{
			return hostEntry.AddressList;
		}

		internal static Attribute FindAttribute<T0, T1>(T0 member, T1 attributeType, bool inherit, int key1, int key2) where T0 : System.Reflection.MemberInfo where T1 : Type
		{
			return Attribute.GetCustomAttribute(member, attributeType, inherit);
		}
	}
}
