using System;
using System.Collections;

namespace Velrinia.Utility.Data
{
	/// <summary>
	/// A store of values by short key (the additional properties of a project, the pooled preferences).
	/// </summary>
	[Serializable]
	public class ObjectWarehouse : ICloneable
	{
		private Hashtable items;

		public ObjectWarehouse()
		{
			items = new Hashtable();
		}

		public object Get(short key)
		{
			return items[key];
		}

		public void Put(short key, object value)
		{
			items[key] = value;
		}

		public void Remove(short key)
		{
			items.Remove(key);
		}

		public object Clone()
		{
			ObjectWarehouse copy = new ObjectWarehouse();
			foreach (DictionaryEntry entry in items)
			{
				ICloneable value = entry.Value as ICloneable;
				copy.items[entry.Key] = value != null ? value.Clone() : entry.Value;
			}
			return copy;
		}
	}
}
