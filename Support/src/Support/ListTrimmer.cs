using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

namespace Support
{
	[XmlType(IncludeInSchema = false)]
	public sealed class ListTrimmer : ScheduleRecord
	{
		public ListTrimmer() : this(EffectFlags.Solid, 1)
		{
		}

		public ListTrimmer(EffectFlags daysOfWeek, short weeksInterval) : base(ItemKind.Locked)
		{
			Options = daysOfWeek;
			Level = weeksInterval;
		}

		internal ListTrimmer(IPackageHandle handle) : base(handle, ElementKind.Locked)
		{
		}

		internal ListTrimmer(IItemBase source) : base(source)
		{
		}

		static ListTrimmer()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		// days of the week
		public EffectFlags Options
		{
			get
			{
				if (Source != null)
					return (EffectFlags)((IDocumentItem)Source).Priority();
				return (EffectFlags)State.Data1;
			}
			set
			{
				if (Source != null)
				{
					((IDocumentItem)Source).Priority((short)value);
					return;
				}
				State.Data1 = (ushort)value;
				if (ComObject != null)
					SyncState();
				else
					ExtraValues["DaysOfWeek"] = (short)value;
			}
		}

		// weeks interval
		public short Level
		{
			get
			{
				if (Source != null)
					return ((IDocumentItem)Source).Rank();
				return (short)State.Data0;
			}
			set
			{
				if (Source != null)
				{
					((IDocumentItem)Source).Rank(value);
					return;
				}
				State.Data0 = (ushort)value;
				if (ComObject != null)
					SyncState();
				else
					ExtraValues["WeeksInterval"] = value;
			}
		}

		public override void CopyFrom(RecordBase source)
		{
			base.CopyFrom(source);
			if (source is ListTrimmer)
			{
				Options = ((ListTrimmer)source).Options;
				Level = ((ListTrimmer)source).Level;
			}
		}

		protected override string Heading()
		{
			return string.Format("At {0:t} every {1} of every {2} week(s), starting {0:d}", NormalizeToLocal(Timestamp), Options, Level);
		}

		protected override void ReadSchedule(XmlReader reader)
		{
			reader.ReadStartElement("ScheduleByWeek");
			while (reader.MoveToContent() == XmlNodeType.Element)
			{
				if (reader.LocalName == "WeeksInterval")
					Level = (short)reader.ReadElementContentAsInt();
				else if (reader.LocalName == "DaysOfWeek")
					Options = SettingsXml.ReadDaysOfWeek(reader);
				else
					reader.Skip();
			}
			reader.ReadEndElement();
		}

		protected override void WriteSchedule(XmlWriter writer)
		{
			writer.WriteStartElement("ScheduleByWeek");
			writer.WriteElementString("WeeksInterval", Level.ToString());
			SettingsXml.WriteDaysOfWeek(writer, Options);
			writer.WriteEndElement();
		}

		internal static void V<T0>(T0 list, int key1, int key2) where T0 : ArrayList
		{
			list.Clear();
		}

		internal static string L<T0>(T0 reader, int key1, int key2) where T0 : XmlReader
		{
			return reader.ReadElementContentAsString();
		}
	}
}
