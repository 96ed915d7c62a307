using System;

namespace Support
{
	public class ConfigMap
	{
		internal static bool SignalHandle<T0>(T0 waitHandle, char key1, char key2) where T0 : System.Threading.EventWaitHandle
		{
			return waitHandle.Set();
		}

		internal static string[] u<T0>(T0 registryKey, char key1, int key2) where T0 : class
		{
			return ((Microsoft.Win32.RegistryKey)(object)registryKey).GetSubKeyNames();
		}
	}
}
