// Stand-in for the Windows Task Scheduler 1.0 COM service (mstask: ITaskScheduler, ITask, ITaskTrigger,
// IEnumWorkItems) that ResourceId connects to. The tasks are kept in a folder of this machine, one
// "<name>.job" text file each (TaskStore.Folder, default: <local application data>/Tasks).
// Running a task starts its program with its parameters; nothing is run on a schedule.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace Support
{
	internal sealed class TaskStore : CookieJar
	{
		internal static string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Tasks");

		private string computer;

		internal static string PathOf(string name)
		{
			if (!name.EndsWith(".job", StringComparison.OrdinalIgnoreCase))
				name += ".job";
			return Path.Combine(Folder, name);
		}

		public void SetTargetComputer(string name)
		{
			computer = name;
		}

		public SafeNativeHandle GetTargetComputer()
		{
			return new SafeNativeHandle(computer ?? "\\\\" + Environment.MachineName);
		}

		public IStreamWrapper CreateEnumerator()
		{
			return new StoredTaskEnumerator();
		}

		public IPackageBackend OpenObject(string name, ref Guid riid)
		{
			string path = PathOf(name);
			if (!File.Exists(path))
				throw new FileNotFoundException(null, path);
			return StoredTask.Load(path);
		}

		public void Delete(string name)
		{
			File.Delete(PathOf(name));
		}

		public IPackageBackend NewWorkItem(string name, ref Guid clsid, ref Guid riid)
		{
			if (File.Exists(PathOf(name)))
				throw new IOException("The task exists: " + name);
			return new StoredTask(PathOf(name));
		}
	}

	internal sealed class StoredTaskEnumerator : IStreamWrapper
	{
		private int position;

		private static string[] Names()
		{
			if (!Directory.Exists(TaskStore.Folder))
				return new string[0];
			string[] files = Directory.GetFiles(TaskStore.Folder, "*.job");
			Array.Sort(files, StringComparer.OrdinalIgnoreCase);
			for (int i = 0; i < files.Length; i++)
				files[i] = Path.GetFileName(files[i]);
			return files;
		}

		// IEnumWorkItems.Next: an array of CoTaskMem strings, S_FALSE when fewer than asked
		public int Lookup(uint count, out IntPtr names, out uint fetched)
		{
			string[] all = Names();
			List<string> taken = new List<string>();
			while (taken.Count < count && position < all.Length)
				taken.Add(all[position++]);
			fetched = (uint)taken.Count;
			names = IntPtr.Zero;
			if (taken.Count > 0)
			{
				names = Marshal.AllocCoTaskMem(IntPtr.Size * taken.Count);
				for (int i = 0; i < taken.Count; i++)
					Marshal.WriteIntPtr(names, i * IntPtr.Size, Marshal.StringToCoTaskMemUni(taken[i]));
			}
			return fetched == count ? 0 : 1;
		}

		public void Attach(uint count)
		{
			position += (int)count;
		}

		public void Detach()
		{
			position = 0;
		}

		public IStreamWrapper GetNext()
		{
			StoredTaskEnumerator copy = new StoredTaskEnumerator();
			copy.position = position;
			return copy;
		}
	}

	internal sealed class StoredTrigger : IPackageHandle
	{
		private readonly StoredTask task;
		internal ObjectHandle Data;

		internal StoredTrigger(StoredTask task, ObjectHandle data)
		{
			this.task = task;
			Data = data;
		}

		public void ReadObject(ref ObjectHandle value)
		{
			Data = value;
		}

		public ObjectHandle GetObject()
		{
			return Data;
		}

		// ITaskTrigger.GetTriggerString: the schedule in words, from the TASK_TRIGGER record
		public SafeNativeHandle GetStatus()
		{
			string time = new DateTime(2000, 1, 1, Data.StartHour, Data.StartMinute, 0).ToShortTimeString();
			string text;
			switch ((int)Data.KindCode)
			{
				case 0:
					text = "At " + time + " on " + Data.GetStart().ToShortDateString();
					break;
				case 1:
					text = "At " + time + (Data.Data0 > 1 ? " every " + Data.Data0 + " days" : " every day");
					break;
				case 2:
					text = "At " + time + " every " + Days(Data.Data1) + (Data.Data0 > 1 ? " of every " + Data.Data0 + " weeks" : " of every week");
					break;
				case 3:
					text = "At " + time + " on day " + Numbers(Data.Data0 | (uint)Data.Data1 << 16, 31) + " of " + Months(Data.Data2);
					break;
				case 4:
					text = "At " + time + " on the " + Weeks[Math.Min(Math.Max((int)Data.Data0, 1), 5) - 1] + " " + Days(Data.Data1) + " of " + Months(Data.Data2);
					break;
				case 5:
					return new SafeNativeHandle("When the computer is idle");
				case 6:
					return new SafeNativeHandle("At system startup");
				case 7:
					return new SafeNativeHandle("At logon");
				default:
					return new SafeNativeHandle("Trigger not set");
			}
			if (Data.BeginYear != 0)
				text += ", starting " + Data.GetStart().ToShortDateString();
			if ((Data.Flags & HandleFlags.HasEndDate) == HandleFlags.HasEndDate && Data.EndYear != 0)
				text += ", ending " + Data.GetEnd().ToShortDateString();
			return new SafeNativeHandle(text);
		}

		private static readonly string[] Weeks = { "first", "second", "third", "fourth", "last" };

		private static string Days(ushort mask)
		{
			List<string> names = new List<string>();
			for (int day = 0; day < 7; day++)
				if ((mask & (1 << day)) != 0)
					names.Add(((DayOfWeek)day).ToString());
			return string.Join(", ", names.ToArray());
		}

		private static string Months(ushort mask)
		{
			if ((mask & 0xFFF) == 0xFFF)
				return "every month";
			List<string> names = new List<string>();
			for (int month = 0; month < 12; month++)
				if ((mask & (1 << month)) != 0)
					names.Add(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(month + 1));
			return string.Join(", ", names.ToArray());
		}

		private static string Numbers(uint mask, int count)
		{
			List<string> numbers = new List<string>();
			for (int bit = 0; bit < count; bit++)
				if ((mask & (1u << bit)) != 0)
					numbers.Add((bit + 1).ToString());
			return string.Join(", ", numbers.ToArray());
		}
	}

	internal sealed class StoredTask : IPackageBackend, IPersistFile
	{
		private string path;
		private readonly List<StoredTrigger> triggers = new List<StoredTrigger>();
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();
		private byte[] workItemData;
		private Process running;

		internal StoredTask(string path)
		{
			this.path = path;
		}

		internal static StoredTask Load(string path)
		{
			StoredTask task = new StoredTask(path);
			((IPersistFile)task).Load(path, 0);
			return task;
		}

		private string Get(string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : null;
		}

		private uint GetNumber(string key)
		{
			uint value;
			return uint.TryParse(Get(key), out value) ? value : 0u;
		}

		private void Set(string key, object value)
		{
			if (value == null)
				values.Remove(key);
			else
				values[key] = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
		}

		private static SafeNativeHandle Text(string value)
		{
			return new SafeNativeHandle(value ?? string.Empty);
		}

		// triggers (ITask.CreateTrigger, DeleteTrigger, GetTriggerCount, GetTrigger, GetTriggerString)
		public IPackageHandle OpenHandle(out ushort index)
		{
			ObjectHandle data = new ObjectHandle();
			data.Size = (ushort)Marshal.SizeOf(typeof(ObjectHandle));
			StoredTrigger trigger = new StoredTrigger(this, data);
			triggers.Add(trigger);
			index = (ushort)(triggers.Count - 1);
			return trigger;
		}

		public void Release(ushort index)
		{
			triggers.RemoveAt(index);
		}

		public ushort Count()
		{
			return (ushort)triggers.Count;
		}

		public IPackageHandle GetHandle(ushort index)
		{
			return triggers[index];
		}

		public SafeNativeHandle GetState(ushort index)
		{
			return triggers[index].GetStatus();
		}

		// run times are computed by the scheduler service, which this machine has not
		public void Query(ref PropertyBag begin, ref PropertyBag end, ref ushort count, ref IntPtr times)
		{
			count = 0;
			times = IntPtr.Zero;
		}

		public PropertyBag GetDescriptor()
		{
			return default(PropertyBag);
		}

		public void Configure(ushort idleMinutes, ushort deadlineMinutes)
		{
			Set("idle", idleMinutes);
			Set("idleDeadline", deadlineMinutes);
		}

		public void GetRange(out ushort idleMinutes, out ushort deadlineMinutes)
		{
			idleMinutes = (ushort)GetNumber("idle");
			deadlineMinutes = (ushort)GetNumber("idleDeadline");
		}

		// ITask.Run: starts the program with its parameters in its working folder
		public void Reset()
		{
			string application = Get("application");
			if (string.IsNullOrEmpty(application))
				throw new InvalidOperationException("The task has no program.");
			ProcessStartInfo start = new ProcessStartInfo(application, Get("parameters") ?? string.Empty);
			start.UseShellExecute = false;
			if (!string.IsNullOrEmpty(Get("workingDirectory")))
				start.WorkingDirectory = Get("workingDirectory");
			running = Process.Start(start);
			Set("lastRun", DateTime.Now.ToString("o"));
			Save(path);
		}

		// ITask.Terminate
		public void Flush()
		{
			if (running != null && !running.HasExited)
				running.Kill();
		}

		public void Seek(IntPtr parentWindow, uint reserved)
		{
		}

		public PropertyBag GetOwner()
		{
			return default(PropertyBag);
		}

		// ITask.GetStatus: there is no status object on this machine
		public ItemCollection GetItems()
		{
			return null;
		}

		public uint Size()
		{
			return running != null && running.HasExited ? (uint)running.ExitCode : 0u;
		}

		public void SetName(string comment)
		{
			Set("comment", comment);
		}

		public SafeNativeHandle GetMode()
		{
			return Text(Get("comment"));
		}

		public void SetLabel(string creator)
		{
			Set("creator", creator);
		}

		public SafeNativeHandle GetFlags()
		{
			return Text(Get("creator"));
		}

		public void Write(ushort count, byte[] data)
		{
			workItemData = data;
		}

		public void Read(out ushort count, out IntPtr data)
		{
			count = (ushort)(workItemData == null ? 0 : workItemData.Length);
			data = IntPtr.Zero;
			if (count > 0)
			{
				data = Marshal.AllocCoTaskMem(count);
				Marshal.Copy(workItemData, 0, data, count);
			}
		}

		public void Skip(ushort retryCount)
		{
			Set("retryCount", retryCount);
		}

		public ushort Peek()
		{
			return (ushort)GetNumber("retryCount");
		}

		public void Push(ushort retryInterval)
		{
			Set("retryInterval", retryInterval);
		}

		public ushort Pop()
		{
			return (ushort)GetNumber("retryInterval");
		}

		public void SetSpan(DataRange flags)
		{
			Set("flags", Convert.ToUInt32(flags));
		}

		public DataRange GetSpan()
		{
			return (DataRange)Enum.ToObject(typeof(DataRange), GetNumber("flags"));
		}

		public void Append(string account, IntPtr password)
		{
			Set("account", account);
		}

		public SafeNativeHandle GetError()
		{
			return Text(Get("account"));
		}

		public void SetTag(string application)
		{
			Set("application", application);
		}

		public SafeNativeHandle GetResult()
		{
			return Text(Get("application"));
		}

		public void SetPath(string parameters)
		{
			Set("parameters", parameters);
		}

		public SafeNativeHandle GetSource()
		{
			return Text(Get("parameters"));
		}

		public void SetKey(string workingDirectory)
		{
			Set("workingDirectory", workingDirectory);
		}

		public SafeNativeHandle GetKind()
		{
			return Text(Get("workingDirectory"));
		}

		public void SetCount(uint priority)
		{
			Set("priority", priority);
		}

		public uint GetMark()
		{
			return GetNumber("priority");
		}

		public void SetMark(uint taskFlags)
		{
			Set("taskFlags", taskFlags);
		}

		public uint GetLimit()
		{
			return GetNumber("taskFlags");
		}

		public void SetLimit(uint maxRunMilliseconds)
		{
			Set("maxRunTime", maxRunMilliseconds);
		}

		public uint GetOffset()
		{
			return values.ContainsKey("maxRunTime") ? GetNumber("maxRunTime") : 259200000u;
		}

		// IPersistFile: the task file, "key<TAB>value" lines; a trigger is its TASK_TRIGGER record in base64
		public void GetClassID(out Guid classId)
		{
			classId = new Guid("148BD520-A2AB-11CE-B11F-00AA00530503");
		}

		public int IsDirty()
		{
			return 0;
		}

		public void Load(string fileName, int mode)
		{
			path = fileName;
			values.Clear();
			triggers.Clear();
			foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
			{
				int tab = line.IndexOf('\t');
				if (tab < 0)
					continue;
				string key = line.Substring(0, tab), value = line.Substring(tab + 1);
				if (key == "trigger")
					triggers.Add(new StoredTrigger(this, FromBytes(Convert.FromBase64String(value))));
				else if (key == "data")
					workItemData = Convert.FromBase64String(value);
				else
					values[key] = value;
			}
		}

		public void Save(string fileName, bool remember)
		{
			string target = fileName ?? path;
			if (remember)
				path = target;
			Save(target);
		}

		private void Save(string target)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in values)
				text.Append(pair.Key).Append('\t').Append(pair.Value.Replace("\r", " ").Replace("\n", " ")).Append('\n');
			foreach (StoredTrigger trigger in triggers)
				text.Append("trigger\t").Append(Convert.ToBase64String(ToBytes(trigger.Data))).Append('\n');
			if (workItemData != null)
				text.Append("data\t").Append(Convert.ToBase64String(workItemData)).Append('\n');
			File.WriteAllText(target, text.ToString(), Encoding.UTF8);
		}

		public void SaveCompleted(string fileName)
		{
		}

		public void GetCurFile(out string fileName)
		{
			fileName = path;
		}

		private static byte[] ToBytes(ObjectHandle data)
		{
			int size = Marshal.SizeOf(typeof(ObjectHandle));
			IntPtr buffer = Marshal.AllocHGlobal(size);
			try
			{
				Marshal.StructureToPtr(data, buffer, false);
				byte[] bytes = new byte[size];
				Marshal.Copy(buffer, bytes, 0, size);
				return bytes;
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}

		private static ObjectHandle FromBytes(byte[] bytes)
		{
			IntPtr buffer = Marshal.AllocHGlobal(bytes.Length);
			try
			{
				Marshal.Copy(bytes, 0, buffer, bytes.Length);
				return (ObjectHandle)Marshal.PtrToStructure(buffer, typeof(ObjectHandle));
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}
	}
}
