using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace Support
{
	// a scheduled task: a Task Scheduler 1.0 work item or a 2.0 registered task
	public class DurationConverter : IDisposable
	{
		// TASK_FLAG_DISABLED
		private const uint DisabledFlag = 4;

		internal ResourceId Service;
		internal IPackageBackend Job;
		internal IItemObject Registered;
		private IItemCollection2 definition;

		internal DurationConverter(ResourceId service, IPackageBackend task)
		{
			Service = service;
			Job = task;
		}

		internal DurationConverter(ResourceId service, IItemObject task)
		{
			Service = service;
			Registered = task;
		}

		static DurationConverter()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		public string Name
		{
			get { return i(); }
		}

		// the task's definition
		public IItemCollection2 w
		{
			get
			{
				if (definition == null)
				{
					if (Registered != null)
						definition = new IItemCollection2(Registered.Owner());
					else
						definition = new IItemCollection2(Job, i());
				}
				return definition;
			}
		}

		public bool N
		{
			get
			{
				if (Registered != null)
					return Registered.IsOpen();
				return (Convert.ToUInt32(Job.GetSpan()) & DisabledFlag) == 0;
			}
		}

		public ItemState State
		{
			get { return (ItemState)(int)Context; }
		}

		// Unknown, Disabled, Queued, Ready, Running
		public virtual ParentRef Context
		{
			get
			{
				if (Registered != null)
					return Registered.Parent();
				return (ParentRef)(N ? 3 : 1);
			}
		}

		protected DurationConverter v
		{
			get { return this; }
		}

		internal string i()
		{
			if (Registered != null)
				return Registered.FullName();
			System.Runtime.InteropServices.ComTypes.IPersistFile file = Job as System.Runtime.InteropServices.ComTypes.IPersistFile;
			if (file == null)
				return null;
			string path;
			file.GetCurFile(out path);
			return path == null ? null : System.IO.Path.GetFileNameWithoutExtension(path);
		}

		public void J(string[] parameters)
		{
			if (Registered != null)
			{
				ChildRef running = Registered.OpenFolder(parameters);
				if (running != null && Marshal.IsComObject(running))
					Marshal.ReleaseComObject(running);
				return;
			}
			Job.Reset();
		}

		public virtual void Dispose()
		{
			if (definition != null)
				definition.Dispose();
			if (Registered != null && Marshal.IsComObject(Registered))
				Marshal.ReleaseComObject(Registered);
			if (Job != null && Marshal.IsComObject(Job))
				Marshal.ReleaseComObject(Job);
			definition = null;
			Registered = null;
			Job = null;
		}

		public override string ToString()
		{
			return Name;
		}

		internal static TimeSpan h(string text)
		{
			if (!string.IsNullOrEmpty(text))
			{
				try
				{
					return XmlConvert.ToTimeSpan(text);
				}
				catch (FormatException)
				{
				}
			}
			return TimeSpan.Zero;
		}

		internal static string q(TimeSpan span)
		{
			if (span == TimeSpan.Zero)
				return null;
			return XmlConvert.ToString(span);
		}

		internal static TimeSpan FromText(string text)
		{
			return h(text);
		}

		internal static string ToText(TimeSpan span)
		{
			return q(span);
		}

		internal static TimeSpan ToTimeSpan(string text)
		{
			return h(text);
		}

		internal static string FromTimeSpan(TimeSpan span)
		{
			return q(span);
		}
	}
}
