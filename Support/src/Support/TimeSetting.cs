using System;
using System.Xml.Serialization;

namespace Support
{
	[XmlType(IncludeInSchema = false)]
	public sealed class TimeSetting : RecordBase
	{
		public TimeSetting() : base(ItemKind.Normal)
		{
		}

		public TimeSetting(DateTime startBoundary) : base(ItemKind.Normal)
		{
			Timestamp = startBoundary;
		}

		internal TimeSetting(IPackageHandle handle) : base(handle, ElementKind.Normal)
		{
		}

		internal TimeSetting(IItemBase source) : base(source)
		{
		}

		protected override string Heading()
		{
			return string.Format("At {0:t} on {0:d}", NormalizeToLocal(Timestamp));
		}

		static TimeSetting()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}
	}
}
