using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Support
{
	[XmlType(IncludeInSchema = false)]
	public sealed class DirectoryItem : ScheduleRecord
	{
		private bool lastDayOfMonth;

		public DirectoryItem() : this(1, CrawlOptions.Everything)
		{
		}

		public DirectoryItem(int dayOfMonth, CrawlOptions monthsOfYear) : base(ItemKind.Deleted)
		{
			r = new int[] { dayOfMonth };
			a = monthsOfYear;
		}

		internal DirectoryItem(IPackageHandle handle) : base(handle, ElementKind.Deleted)
		{
		}

		internal DirectoryItem(IItemBase source) : base(source)
		{
		}

		static DirectoryItem()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		// days of the month
		public int[] r
		{
			get
			{
				CheckUnbound();
				uint mask = State.Data0 | ((uint)State.Data1 << 16);
				List<int> days = new List<int>();
				for (int day = 1; day <= 31; day++)
					if ((mask & (1u << (day - 1))) != 0)
						days.Add(day);
				return days.ToArray();
			}
			set
			{
				CheckUnbound();
				uint mask = 0;
				if (value != null)
					foreach (int day in value)
						if (day >= 1 && day <= 31)
							mask |= 1u << (day - 1);
				State.Data0 = (ushort)(mask & 0xFFFF);
				State.Data1 = (ushort)(mask >> 16);
				if (ComObject != null)
					SyncState();
				else
					ExtraValues["DaysOfMonth"] = (int)mask;
			}
		}

		// run on the last day of the month
		public bool d_
		{
			get
			{
				CheckUnbound();
				return lastDayOfMonth;
			}
			set
			{
				CheckUnbound();
				lastDayOfMonth = value;
				if (ComObject == null)
					ExtraValues["RunOnLastDayOfMonth"] = value;
			}
		}

		// months of the year
		public CrawlOptions a
		{
			get
			{
				CheckUnbound();
				return (CrawlOptions)State.Data2;
			}
			set
			{
				CheckUnbound();
				State.Data2 = (ushort)value;
				if (ComObject != null)
					SyncState();
				else
					ExtraValues["MonthsOfYear"] = (short)value;
			}
		}

		// the Task Scheduler 2.0 monthly trigger has no interface in this program: it is kept in the 1.0 record
		private void CheckUnbound()
		{
			if (Source != null)
				throw new TextProcessingException();
		}

		public override void CopyFrom(RecordBase source)
		{
			base.CopyFrom(source);
			if (source is DirectoryItem)
			{
				r = ((DirectoryItem)source).r;
				d_ = ((DirectoryItem)source).d_;
				a = ((DirectoryItem)source).a;
			}
		}

		protected override string Heading()
		{
			return string.Format("At {0:t} on day {1} of {2}, starting {0:d}", NormalizeToLocal(Timestamp), string.Join(", ", Array.ConvertAll(r, day => day.ToString())) + (d_ ? " and the last day" : string.Empty), a);
		}

		protected override void ReadSchedule(XmlReader reader)
		{
			reader.ReadStartElement("ScheduleByMonth");
			while (reader.MoveToContent() == XmlNodeType.Element)
			{
				if (reader.LocalName == "DaysOfMonth")
				{
					List<int> days = new List<int>();
					reader.ReadStartElement();
					while (reader.MoveToContent() == XmlNodeType.Element)
					{
						string text = reader.ReadElementContentAsString();
						if (text == "Last")
							d_ = true;
						else
							days.Add(int.Parse(text));
					}
					reader.ReadEndElement();
					r = days.ToArray();
				}
				else if (reader.LocalName == "Months")
				{
					a = SettingsXml.ReadMonths(reader);
				}
				else
				{
					reader.Skip();
				}
			}
			reader.ReadEndElement();
		}

		protected override void WriteSchedule(XmlWriter writer)
		{
			writer.WriteStartElement("ScheduleByMonth");
			writer.WriteStartElement("DaysOfMonth");
			foreach (int day in r)
				writer.WriteElementString("Day", day.ToString());
			if (d_)
				writer.WriteElementString("Day", "Last");
			writer.WriteEndElement();
			SettingsXml.WriteMonths(writer, a);
			writer.WriteEndElement();
		}

		internal static int h<T0>(T0 version, int key1, int key2) where T0 : class
		{
			return ((Version)(object)version).Major;
		}

		internal static bool l<T0>(T0 path, int key1, int key2) where T0 : class
		{
			return Directory.Exists((string)(object)path);
		}
	}
}
