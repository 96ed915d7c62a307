using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Support
{
	// The calendar triggers (by day, week, month, month and weekday) read and write themselves as XML, as
	// SettingsXml.ReadSettings reads them back: the common elements through SettingsXml, their schedule's own.
	public abstract class ScheduleRecord : RecordBase, IXmlSerializable
	{
		internal ScheduleRecord(ItemKind kind) : base(kind)
		{
		}

		internal ScheduleRecord(IPackageHandle handle, ElementKind code) : base(handle, code)
		{
		}

		internal ScheduleRecord(IItemBase source) : base(source)
		{
		}

		protected abstract void ReadSchedule(XmlReader reader);

		protected abstract void WriteSchedule(XmlWriter writer);

		XmlSchema IXmlSerializable.GetSchema()
		{
			return null;
		}

		void IXmlSerializable.ReadXml(XmlReader reader)
		{
			SettingsXml.ReadFields(reader, this, ReadSchedule);
		}

		void IXmlSerializable.WriteXml(XmlWriter writer)
		{
			SettingsXml.WriteSettings(writer, this, WriteSchedule);
		}
	}
}
