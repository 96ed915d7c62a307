using System;
using System.Reflection;

namespace Support
{
	public class ImageListSetter
	{
		internal static string j<T0>(T0 a, char b, int d) where T0 : MemberInfo
		{
			return a.Name;
		}

		internal static string GetName<T0>(T0 a, char b, int d) where T0 : MemberInfo
		{
			return a.Name;
		}
	}
}
