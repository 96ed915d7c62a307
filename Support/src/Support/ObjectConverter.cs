using System;
using System.Xml;
using System.Xml.Serialization;

namespace Support
{
	[XmlType(IncludeInSchema = false)]
	public sealed class ObjectConverter : ScheduleRecord
	{
		public ObjectConverter() : this(1)
		{
		}

		public ObjectConverter(short daysInterval) : base(ItemKind.Hidden)
		{
			c = daysInterval;
		}

		internal ObjectConverter(IPackageHandle handle) : base(handle, ElementKind.Hidden)
		{
		}

		internal ObjectConverter(IItemBase source) : base(source)
		{
		}

		static ObjectConverter()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		// days interval
		public short c
		{
			get
			{
				if (Source != null)
					return ((IAnnotatedItem)Source).Weight();
				return (short)State.Data0;
			}
			set
			{
				if (Source != null)
				{
					((IAnnotatedItem)Source).Weight(value);
					return;
				}
				State.Data0 = (ushort)value;
				if (ComObject != null)
					SyncState();
				else
					ExtraValues["DaysInterval"] = value;
			}
		}

		public override void CopyFrom(RecordBase source)
		{
			base.CopyFrom(source);
			if (source is ObjectConverter)
				c = ((ObjectConverter)source).c;
		}

		protected override string Heading()
		{
			if (c == 1)
				return string.Format("At {0:t} every day", NormalizeToLocal(Timestamp));
			return string.Format("At {0:t} every {1} days", NormalizeToLocal(Timestamp), c);
		}

		protected override void ReadSchedule(XmlReader reader)
		{
			reader.ReadStartElement("ScheduleByDay");
			if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "DaysInterval")
				c = (short)reader.ReadElementContentAsInt();
			while (reader.MoveToContent() == XmlNodeType.Element)
				reader.Skip();
			reader.ReadEndElement();
		}

		protected override void WriteSchedule(XmlWriter writer)
		{
			writer.WriteStartElement("ScheduleByDay");
			writer.WriteElementString("DaysInterval", c.ToString());
			writer.WriteEndElement();
		}

		internal static bool B(char c, int key1, char key2)
		{
			return char.IsLetter(c);
		}

		internal static string Coerce<T0>(T0 value, int key1, int key2) where T0 : class
		{
			return value.ToString();
		}
	}
}
