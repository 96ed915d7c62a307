using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace Support
{
	[System.Xml.Serialization.XmlType(IncludeInSchema = false)]
	public sealed class ImageItem : SerializableItem
	{
		static ImageItem()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		public ImageItem()
		{
		}

		public ImageItem(string path, string arguments, string workingDirectory)
		{
			Path = path;
			Arguments = arguments;
			WorkingDirectory = workingDirectory;
		}

		internal ImageItem(ImageData info)
		{
			Source = info;
		}

		// a Task Scheduler 1.0 task holds one program: its path, parameters and working directory
		internal override void Accept(IPackageBackend a)
		{
			a.SetTag(Path ?? string.Empty);
			a.SetPath(Arguments ?? string.Empty);
			a.SetKey(WorkingDirectory ?? string.Empty);
		}

		// the program to run
		public string Path
		{
			get { return Source == null ? Read("Path") : ((ImageData)Source).Segment(); }
			set
			{
				if (Source == null)
					Attributes["Path"] = value;
				else
					((ImageData)Source).Segment(value);
			}
		}

		public string Arguments
		{
			get { return Source == null ? Read("Arguments") : ((ImageData)Source).Prefix(); }
			set
			{
				if (Source == null)
					Attributes["Arguments"] = value;
				else
					((ImageData)Source).Prefix(value);
			}
		}

		public string WorkingDirectory
		{
			get { return Source == null ? Read("WorkingDirectory") : ((ImageData)Source).Suffix(); }
			set
			{
				if (Source == null)
					Attributes["WorkingDirectory"] = value;
				else
					((ImageData)Source).Suffix(value);
			}
		}

		private string Read(string name)
		{
			object value;
			return Attributes.TryGetValue(name, out value) ? (string)value : null;
		}

		protected override void CopyFrom(SerializableItem other)
		{
			if (other.GetType() != GetType())
				return;
			base.CopyFrom(other);
			Path = ((ImageItem)other).Path;
			Arguments = ((ImageItem)other).Arguments;
			WorkingDirectory = ((ImageItem)other).WorkingDirectory;
		}

		public override string ToString()
		{
			return string.IsNullOrEmpty(Arguments) ? Path : Path + " " + Arguments;
		}

		internal static void t<T0>(T0 a, int d, char e) where T0 : class
		{
			System.IO.File.Delete((string)(object)a);
		}

		internal static long m<T0>(T0 a, int d, int e) where T0 : class
		{
			return ((FileInfo)(object)a).Length;
		}

		internal static bool b<T0>(T0 a, int d, char e) where T0 : PropertyInfo
		{
			return a.CanWrite;
		}

		internal static object k<T0, T1>(T0 a, T1 b, int d, char e) where T0 : class where T1 : class
		{
			return ((RegistryKey)(object)a).OpenSubKey((string)(object)b);
		}
	}
}
