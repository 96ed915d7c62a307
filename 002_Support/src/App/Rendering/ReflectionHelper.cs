using System;
using System.Reflection;

namespace App.Rendering
{
	public class ReflectionHelper
	{
		internal static MethodInfo n<T0, T1>(T1 a, T0 b, int d, int e) where T0 : class where T1 : Type
		{
			return a.GetMethod((string)(object)b);
		}
	}
}
