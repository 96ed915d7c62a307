using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Support
{
	public class ConsentForm
	{
		internal static Type GetPropertyType<T0>(T0 a, int b, int d) where T0 : PropertyInfo
		{
			return a.PropertyType;
		}

		internal static bool HasAttribute<T0, T1>(T1 a, T0 b, bool d, int e, int f) where T0 : Type where T1 : MemberInfo
		{
			return a.IsDefined(b, d);
		}

		internal static Exception ExtractException<T0>(T0 a, int b, int d) where T0 : ThreadExceptionEventArgs
		{
			return a.Exception;
		}

		internal static void ExitApplication(int a, int b)
		{
			Application.Exit();
		}

		internal static FileStream CreateFile<T0>(T0 a, int b, int d) where T0 : class
		{
			return File.Create((string)(object)a);
		}

		// The task service and the Task Scheduler 1.0 or 2.0 collection that a task collection reads.
		internal sealed class SessionState
		{
			internal ResourceId sessionKey;
			internal CookieJar cookieJar;
			internal RequestLog requestLog;
			internal SecureHandle userProfile;
		}
	}
}
