// Stand-in for WMI (System.Management), which throws NotImplementedException under Mono.
// Only the members the program calls; each WMI class/property is answered from this machine:
// Win32_LogicalDisk FreeSpace from the file system, Win32_Processor ProcessorId from /proc/cpuinfo,
// board/product identifiers from /sys/class/dmi/id, the computer system from the environment.
// Unknown classes or properties have no value (null), as WMI returns for an empty property.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
	public class PropertyData
	{
		private readonly ManagementBaseObject owner;
		private readonly string name;

		internal PropertyData(ManagementBaseObject owner, string name)
		{
			this.owner = owner;
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}

		public object Value
		{
			get { return owner.Read(name); }
		}
	}

	public class PropertyDataCollection
	{
		private readonly ManagementBaseObject owner;

		internal PropertyDataCollection(ManagementBaseObject owner)
		{
			this.owner = owner;
		}

		public PropertyData this[string propertyName]
		{
			get { return new PropertyData(owner, propertyName); }
		}
	}

	public class ManagementBaseObject
	{
		internal string ClassName;
		internal string Key;

		internal ManagementBaseObject(string className, string key)
		{
			ClassName = className;
			Key = key;
		}

		public object this[string propertyName]
		{
			get { return Read(propertyName); }
		}

		public PropertyDataCollection Properties
		{
			get { return new PropertyDataCollection(this); }
		}

		internal object Read(string propertyName)
		{
			return WmiMachine.Read(ClassName, Key, propertyName);
		}
	}

	public class ManagementObject : ManagementBaseObject
	{
		// path: Class.KeyProperty='value' (or "value")
		public ManagementObject(string path) : base(WmiMachine.ClassOf(path), WmiMachine.KeyOf(path))
		{
		}

		internal ManagementObject(string className, string key) : base(className, key)
		{
		}

		public void Get()
		{
			if (!WmiMachine.Exists(ClassName, Key))
				throw new ManagementException("Not found");
		}
	}

	public class ManagementException : SystemException
	{
		public ManagementException(string message) : base(message)
		{
		}
	}

	public class ManagementObjectCollection : ICollection, IEnumerable, IDisposable
	{
		private readonly List<ManagementObject> items;

		internal ManagementObjectCollection(List<ManagementObject> items)
		{
			this.items = items;
		}

		public int Count
		{
			get { return items.Count; }
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return this; }
		}

		public void CopyTo(Array array, int index)
		{
			((ICollection)items).CopyTo(array, index);
		}

		public ManagementObjectEnumerator GetEnumerator()
		{
			return new ManagementObjectEnumerator(items);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Dispose()
		{
		}

		public class ManagementObjectEnumerator : IEnumerator, IDisposable
		{
			private readonly List<ManagementObject> items;
			private int index = -1;

			internal ManagementObjectEnumerator(List<ManagementObject> items)
			{
				this.items = items;
			}

			public ManagementBaseObject Current
			{
				get { return items[index]; }
			}

			object IEnumerator.Current
			{
				get { return Current; }
			}

			public bool MoveNext()
			{
				return ++index < items.Count;
			}

			public void Reset()
			{
				index = -1;
			}

			public void Dispose()
			{
			}
		}
	}

	public class ManagementClass
	{
		private readonly string className;

		public ManagementClass(string path)
		{
			className = path;
		}

		public ManagementObjectCollection GetInstances()
		{
			return WmiMachine.Instances(className);
		}
	}

	public class ManagementObjectSearcher
	{
		private readonly string className;

		// "Select Prop, ... From Class" (a WHERE clause is not used by the program)
		public ManagementObjectSearcher(string queryString)
		{
			Match match = Regex.Match(queryString, @"\bfrom\s+(\w+)", RegexOptions.IgnoreCase);
			className = match.Success ? match.Groups[1].Value : queryString;
		}

		public ManagementObjectCollection Get()
		{
			return WmiMachine.Instances(className);
		}
	}

	internal static class WmiMachine
	{
		internal static string ClassOf(string path)
		{
			int dot = path.IndexOf('.');
			return dot < 0 ? path : path.Substring(0, dot);
		}

		internal static string KeyOf(string path)
		{
			Match match = Regex.Match(path, "=\\s*['\"]?(.*?)['\"]?\\s*$");
			return match.Success ? match.Groups[1].Value : null;
		}

		internal static ManagementObjectCollection Instances(string className)
		{
			List<ManagementObject> items = new List<ManagementObject>();
			if (Is(className, "Win32_LogicalDisk"))
			{
				foreach (DriveInfo drive in DriveInfo.GetDrives())
					if (drive.IsReady)
						items.Add(new ManagementObject(className, drive.Name));
			}
			else if (Known(className))
			{
				items.Add(new ManagementObject(className, null));
			}
			return new ManagementObjectCollection(items);
		}

		internal static bool Exists(string className, string key)
		{
			if (Is(className, "Win32_LogicalDisk"))
				return Disk(key) != null;
			return Known(className);
		}

		internal static object Read(string className, string key, string property)
		{
			if (Is(className, "Win32_LogicalDisk"))
			{
				DriveInfo drive = Disk(key);
				if (drive == null)
					return null;
				if (Is(property, "FreeSpace"))
					return (ulong)drive.AvailableFreeSpace;
				if (Is(property, "Size"))
					return (ulong)drive.TotalSize;
				if (Is(property, "DeviceID"))
					return key;
				return null;
			}
			if (Is(className, "Win32_Processor"))
			{
				if (Is(property, "ProcessorId") || Is(property, "UniqueId"))
					return ProcessorId();
				if (Is(property, "NumberOfCores"))
					return (uint)Environment.ProcessorCount;
				if (Is(property, "Name"))
					return CpuInfo("model name");
				return null;
			}
			if (Is(className, "Win32_BaseBoard"))
			{
				if (Is(property, "SerialNumber"))
					return Dmi("board_serial");
				if (Is(property, "Product"))
					return Dmi("board_name");
				if (Is(property, "Manufacturer"))
					return Dmi("board_vendor");
				return null;
			}
			if (Is(className, "Win32_ComputerSystemProduct"))
			{
				if (Is(property, "UUID"))
					return Dmi("product_uuid") ?? MachineId();
				if (Is(property, "Version"))
					return Dmi("product_version");
				if (Is(property, "Name"))
					return Dmi("product_name");
				return null;
			}
			if (Is(className, "Win32_ComputerSystem"))
			{
				if (Is(property, "Name"))
					return Environment.MachineName;
				if (Is(property, "NumberOfProcessors"))
					return (uint)Environment.ProcessorCount;
				if (Is(property, "TotalPhysicalMemory"))
					return MemTotal();
				return null;
			}
			if (Is(className, "Win32_BIOS"))
			{
				if (Is(property, "SerialNumber"))
					return Dmi("product_serial");
				if (Is(property, "Version") || Is(property, "SMBIOSBIOSVersion"))
					return Dmi("bios_version");
				if (Is(property, "Manufacturer"))
					return Dmi("bios_vendor");
				return null;
			}
			if (Is(className, "Win32_PhysicalMedia") || Is(className, "Win32_DiskDrive"))
			{
				if (Is(property, "SerialNumber"))
					return MachineId();
				return null;
			}
			return null;
		}

		private static bool Known(string className)
		{
			foreach (string name in new string[] { "Win32_Processor", "Win32_BaseBoard", "Win32_ComputerSystemProduct", "Win32_ComputerSystem", "Win32_BIOS", "Win32_PhysicalMedia", "Win32_DiskDrive" })
				if (Is(className, name))
					return true;
			return false;
		}

		private static bool Is(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		private static DriveInfo Disk(string key)
		{
			if (string.IsNullOrEmpty(key))
				return null;
			// the drive that holds the given folder: the longest mount point that is a prefix of it
			DriveInfo best = null;
			string path = Path.GetFullPath(key);
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				if (!drive.IsReady || !path.StartsWith(drive.Name, StringComparison.Ordinal))
					continue;
				if (best == null || drive.Name.Length > best.Name.Length)
					best = drive;
			}
			return best;
		}

		private static string ReadFirstLine(string path)
		{
			try
			{
				if (!File.Exists(path))
					return null;
				string text = File.ReadAllText(path).Trim();
				return text.Length == 0 ? null : text;
			}
			catch (Exception)
			{
				return null;
			}
		}

		private static string Dmi(string name)
		{
			return ReadFirstLine("/sys/class/dmi/id/" + name);
		}

		private static string MachineId()
		{
			return ReadFirstLine("/etc/machine-id") ?? ReadFirstLine("/var/lib/dbus/machine-id");
		}

		private static string CpuInfo(string field)
		{
			try
			{
				foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
				{
					int colon = line.IndexOf(':');
					if (colon > 0 && Is(line.Substring(0, colon).Trim(), field))
						return line.Substring(colon + 1).Trim();
				}
			}
			catch (Exception)
			{
			}
			return null;
		}

		// as WMI builds it: the CPUID signature and feature words, 16 hex digits
		private static string ProcessorId()
		{
			string family = CpuInfo("cpu family"), model = CpuInfo("model"), stepping = CpuInfo("stepping");
			int f, m, s;
			if (!int.TryParse(family, out f) || !int.TryParse(model, out m) || !int.TryParse(stepping, out s))
				return null;
			int signature = ((f > 15 ? f - 15 : 0) << 20) | ((m >> 4) << 16) | ((f > 15 ? 15 : f) << 8) | ((m & 15) << 4) | (s & 15);
			uint features = 0;
			string flags = CpuInfo("flags") ?? string.Empty;
			string[] bits = { "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", null, "sep", "mtrr", "pge", "mca", "cmov", "pat", "pse36", "pn", "clflush", null, "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe" };
			List<string> present = new List<string>(flags.Split(' '));
			for (int i = 0; i < bits.Length; i++)
				if (bits[i] != null && present.Contains(bits[i]))
					features |= 1u << i;
			return features.ToString("X8") + signature.ToString("X8");
		}

		private static object MemTotal()
		{
			string total = null;
			try
			{
				foreach (string line in File.ReadAllLines("/proc/meminfo"))
					if (line.StartsWith("MemTotal:", StringComparison.Ordinal))
						total = line.Substring(9).Trim().Split(' ')[0];
			}
			catch (Exception)
			{
			}
			ulong kb;
			return ulong.TryParse(total, out kb) ? (object)(kb * 1024) : null;
		}
	}
}
