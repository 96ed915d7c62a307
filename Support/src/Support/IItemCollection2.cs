using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Support
{
	// The definition of a scheduled task: the work item itself under the Task Scheduler 1.0, the task's
	// definition under 2.0. T holds its triggers, Actions what it runs, i_ how its account logs on.
	public sealed class IItemCollection2 : IDisposable
	{
		internal IPackageBackend Job;
		internal string JobName;
		internal LoadContext Definition;
		private TriggerList triggers;
		private ActionList actions;
		private LogonSettings principal;

		internal IItemCollection2(IPackageBackend task, string name)
		{
			Job = task;
			JobName = name;
		}

		internal IItemCollection2(LoadContext definition)
		{
			Definition = definition;
		}

		static IItemCollection2()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		public TriggerList T
		{
			get
			{
				if (triggers == null)
					triggers = new TriggerList(this);
				return triggers;
			}
		}

		public ActionList Actions
		{
			get
			{
				if (actions == null)
					actions = new ActionList(this);
				return actions;
			}
		}

		public LogonSettings i_
		{
			get
			{
				if (principal == null)
					principal = new LogonSettings(this);
				return principal;
			}
		}

		public void Dispose()
		{
			if (Definition != null && Marshal.IsComObject(Definition))
				Marshal.ReleaseComObject(Definition);
			Definition = null;
			Job = null;
			triggers = null;
			actions = null;
			principal = null;
		}

		// a property or method of a 2.0 object that no declared interface of this port reaches, through IDispatch
		private static object Call(object target, string name, BindingFlags kind, params object[] arguments)
		{
			return target.GetType().InvokeMember(name, kind, null, target, arguments);
		}

		// The triggers: the work item's TASK_TRIGGERs (1.0) or the definition's trigger collection (2.0).
		public sealed class TriggerList : IEnumerable<RecordBase>
		{
			private readonly IItemCollection2 owner;

			internal TriggerList(IItemCollection2 owner)
			{
				this.owner = owner;
			}

			public int J
			{
				get
				{
					if (owner.Job != null)
						return owner.Job.Count();
					object list = owner.Definition.GetFactory();
					try
					{
						return (int)Call(list, "Count", BindingFlags.GetProperty);
					}
					finally
					{
						Marshal.ReleaseComObject(list);
					}
				}
			}

			public RecordBase this[int index]
			{
				get
				{
					if (owner.Job != null)
						return RecordBase.FromComObject(owner.Job.GetHandle((ushort)index));
					object list = owner.Definition.GetFactory();
					try
					{
						return RecordBase.FromSource((IItemBase)Call(list, "Item", BindingFlags.GetProperty, index + 1));
					}
					finally
					{
						Marshal.ReleaseComObject(list);
					}
				}
			}

			// Add: binds the trigger to the task and writes its values there
			public void B(RecordBase trigger)
			{
				if (owner.Job != null)
					trigger.BindComObject(owner.Job);
				else
					trigger.RestoreProperties(owner.Definition);
			}

			// RemoveAt
			public void x(int index)
			{
				if (owner.Job != null)
				{
					owner.Job.Release((ushort)index);
					return;
				}
				object list = owner.Definition.GetFactory();
				try
				{
					Call(list, "Remove", BindingFlags.InvokeMethod, index + 1);
				}
				finally
				{
					Marshal.ReleaseComObject(list);
				}
			}

			// Clear
			public void d()
			{
				if (owner.Job != null)
				{
					for (int index = owner.Job.Count() - 1; index >= 0; index--)
						owner.Job.Release((ushort)index);
					return;
				}
				object list = owner.Definition.GetFactory();
				try
				{
					Call(list, "Clear", BindingFlags.InvokeMethod);
				}
				finally
				{
					Marshal.ReleaseComObject(list);
				}
			}

			public IEnumerator<RecordBase> GetEnumerator()
			{
				int count = J;
				for (int index = 0; index < count; index++)
					yield return this[index];
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		// What the task runs: a 1.0 work item runs one program (its application, parameters and working
		// folder); a 2.0 definition holds a collection of actions.
		public sealed class ActionList : IEnumerable<SerializableItem>
		{
			private readonly IItemCollection2 owner;

			internal ActionList(IItemCollection2 owner)
			{
				this.owner = owner;
			}

			public void Add(SerializableItem action)
			{
				if (owner.Job != null)
					action.Accept(owner.Job);
				else
					action.Accept(owner.Definition);
			}

			public void Clear()
			{
				if (owner.Job != null)
				{
					owner.Job.SetTag(string.Empty);
					owner.Job.SetPath(string.Empty);
					owner.Job.SetKey(string.Empty);
					return;
				}
				Credentials list = owner.Definition.R();
				try
				{
					list.Reset();
				}
				finally
				{
					Marshal.ReleaseComObject(list);
				}
			}

			public IEnumerator<SerializableItem> GetEnumerator()
			{
				if (owner.Job != null)
				{
					string application = owner.Job.GetResult();
					if (!string.IsNullOrEmpty(application))
						yield return new ImageItem(application, owner.Job.GetSource(), owner.Job.GetKind());
					yield break;
				}
				Credentials list = owner.Definition.R();
				try
				{
					int count = list.Count();
					for (int index = 1; index <= count; index++)
						yield return SerializableItem.CreateFrom(list.ItemAt(index));
				}
				finally
				{
					Marshal.ReleaseComObject(list);
				}
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		// The account the task runs as: d is how it logs on.
		public sealed class LogonSettings
		{
			// TASK_FLAG_RUN_ONLY_IF_LOGGED_ON
			private const uint LoggedOnOnly = 0x2000;

			private readonly IItemCollection2 owner;

			internal LogonSettings(IItemCollection2 owner)
			{
				this.owner = owner;
			}

			public Lo d
			{
				get
				{
					if (owner.Job != null)
						return (Convert.ToUInt32(owner.Job.GetSpan()) & LoggedOnOnly) != 0 ? Lo.InteractiveToken : Lo.InteractiveTokenOrPassword;
					object account = owner.Definition.Principal();
					try
					{
						return (Lo)Convert.ToInt32(Call(account, "LogonType", BindingFlags.GetProperty));
					}
					finally
					{
						Marshal.ReleaseComObject(account);
					}
				}
				set
				{
					if (owner.Job != null)
					{
						uint flags = Convert.ToUInt32(owner.Job.GetSpan());
						flags = value == Lo.InteractiveToken ? flags | LoggedOnOnly : flags & ~LoggedOnOnly;
						owner.Job.SetSpan((DataRange)flags);
						return;
					}
					object account = owner.Definition.Principal();
					try
					{
						Call(account, "LogonType", BindingFlags.SetProperty, (int)value);
					}
					finally
					{
						Marshal.ReleaseComObject(account);
					}
				}
			}
		}
	}
}
