using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Support
{
	// the Task Scheduler service: its 1.0 scheduler (Jar), here the stand-in TaskStore; the 2.0 paths are
	// taken when a 2.0 service (Store) is set
	public sealed class ResourceId : IDisposable
	{
		internal sealed class LookupKey
		{
		}

		internal CookieJar Jar;
		internal ItemStore Store;

		public ResourceId()
		{
			Jar = new TaskStore();
		}

		internal CookieJar Cookies
		{
			get { return Jar; }
		}

		internal static IItemObject Lookup(ItemStore service, string path)
		{
			ItemRefValue root = service.GetFolder("\\");
			try
			{
				return root.GetTask(path);
			}
			finally
			{
				if (Marshal.IsComObject(root))
					Marshal.ReleaseComObject(root);
			}
		}

		internal IItemCollection2 o()
		{
			Guid classId = new Guid("148BD520-A2AB-11CE-B11F-00AA00530503");
			Guid interfaceId = Marshal.GenerateGuidForType(typeof(IPackageBackend));
			string name = "Temp" + Guid.NewGuid().ToString("B");
			return new IItemCollection2(Jar.NewWorkItem(name, ref classId, ref interfaceId), name);
		}

		// Saves the definition as the task of that name: a 1.0 work item as its .job file beside the one it
		// was opened from or created as (that one removed when the name changes), a 2.0 definition in the
		// root folder, created or updated.
		internal void Register(string name, IItemCollection2 definition)
		{
			if (definition.Job == null)
			{
				ItemRefValue root = Store.GetFolder("\\");
				try
				{
					IItemObject task = root.RegisterTaskDefinition(name, definition.Definition, 6, null, null, definition.i_.d, null);
					if (Marshal.IsComObject(task))
						Marshal.ReleaseComObject(task);
				}
				finally
				{
					if (Marshal.IsComObject(root))
						Marshal.ReleaseComObject(root);
				}
				return;
			}
			IPersistFile file = (IPersistFile)definition.Job;
			if (string.IsNullOrEmpty(name) || name == definition.JobName)
			{
				file.Save(null, false);
				return;
			}
			string path;
			file.GetCurFile(out path);
			if (File.Exists(path))
				File.Delete(path);
			path = Path.Combine(Path.GetDirectoryName(path), name + Path.GetExtension(path));
			if (File.Exists(path))
				File.Delete(path);
			file.Save(path, true);
			definition.JobName = name;
		}

		internal object FindEntry(string name)
		{
			Guid interfaceId = Marshal.GenerateGuidForType(typeof(IPackageBackend));
			try
			{
				return new DurationConverter(this, Jar.OpenObject(name, ref interfaceId));
			}
			catch (Exception)
			{
				return null;
			}
		}

		public void Dispose()
		{
			if (Jar != null && Marshal.IsComObject(Jar))
				Marshal.ReleaseComObject(Jar);
			if (Store != null && Marshal.IsComObject(Store))
				Marshal.ReleaseComObject(Store);
			Jar = null;
			Store = null;
		}
	}
}
