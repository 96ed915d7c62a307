using System;
using System.Collections.Generic;

namespace Support
{
	// The name/value pairs of a scheduler object: kept in the native collection once bound to one, in a list before.
	public class ConfigMap
	{
		private IItemSink items;
		private List<KeyValuePair<string, string>> unbound;

		public ConfigMap()
		{
			unbound = new List<KeyValuePair<string, string>>(5);
		}

		internal ConfigMap(IItemSink items)
		{
			this.items = items;
		}

		internal void Attach(IItemSink target)
		{
			items = target;
			items.Clear();
			if (unbound != null)
			{
				foreach (KeyValuePair<string, string> pair in unbound)
				{
					items.Create(pair.Key, pair.Value);
				}
			}
		}

		public void CopyTo(ConfigMap target)
		{
			if (items != null)
			{
				for (int i = 1; i <= items.Count(); i++)
				{
					IItemInfo pair = items.GetItem(i);
					target.Add(pair.Name(), pair.Category());
				}
				return;
			}
			foreach (KeyValuePair<string, string> pair in unbound)
			{
				target.Add(pair.Key, pair.Value);
			}
		}

		public void Clear()
		{
			if (items != null)
			{
				items.Clear();
			}
			if (unbound != null)
			{
				unbound.Clear();
			}
		}

		private void Add(string name, string value)
		{
			if (items != null)
			{
				items.Create(name, value);
				return;
			}
			unbound.Add(new KeyValuePair<string, string>(name, value));
		}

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
