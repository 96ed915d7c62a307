using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Support
{
	[XmlType(IncludeInSchema = false)]
	public sealed class FileItem : ScheduleRecord
	{
		private static readonly string[] WeekNames = { "1", "2", "3", "4", "Last" };

		public FileItem() : this(EffectFlags.Solid, CrawlOptions.Everything, PermissionFlags.Read)
		{
		}

		public FileItem(EffectFlags daysOfWeek, CrawlOptions monthsOfYear, PermissionFlags weeksOfMonth) : base(ItemKind.Archived)
		{
			C = daysOfWeek;
			X = monthsOfYear;
			J = weeksOfMonth;
		}

		internal FileItem(IPackageHandle handle) : base(handle, ElementKind.Archived)
		{
		}

		internal FileItem(IItemBase source) : base(source)
		{
		}

		static FileItem()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		// days of the week
		public EffectFlags C
		{
			get
			{
				if (Source != null)
					return (EffectFlags)((IDocumentSettings)Source).Rank();
				return (EffectFlags)State.Data1;
			}
			set
			{
				if (Source != null)
				{
					((IDocumentSettings)Source).Rank((short)value);
					return;
				}
				State.Data1 = (ushort)value;
				if (ComObject != null)
					SyncState();
				else
					ExtraValues["DaysOfWeek"] = (short)value;
			}
		}

		// weeks of the month
		public PermissionFlags J
		{
			get
			{
				if (Source != null)
					return (PermissionFlags)((IDocumentSettings)Source).Weight();
				// the 1.0 record holds one week number, 1 to 5 (5 = last)
				return State.Data0 == 0 ? 0 : (PermissionFlags)(1 << (State.Data0 - 1));
			}
			set
			{
				if (Source != null)
				{
					((IDocumentSettings)Source).Weight((short)value);
					return;
				}
				ushort week = 0;
				for (int bit = 0; bit < 5; bit++)
					if (((int)value & (1 << bit)) != 0)
					{
						week = (ushort)(bit + 1);
						break;
					}
				State.Data0 = week;
				if (ComObject != null)
					SyncState();
				else
					ExtraValues["WeeksOfMonth"] = (short)value;
			}
		}

		// months of the year
		public CrawlOptions X
		{
			get
			{
				if (Source != null)
					return (CrawlOptions)((IDocumentSettings)Source).Depth();
				return (CrawlOptions)State.Data2;
			}
			set
			{
				if (Source != null)
				{
					((IDocumentSettings)Source).Depth((short)value);
					return;
				}
				State.Data2 = (ushort)value;
				if (ComObject != null)
					SyncState();
				else
					ExtraValues["MonthsOfYear"] = (short)value;
			}
		}

		public override void CopyFrom(RecordBase source)
		{
			base.CopyFrom(source);
			if (source is FileItem)
			{
				C = ((FileItem)source).C;
				X = ((FileItem)source).X;
				J = ((FileItem)source).J;
			}
		}

		protected override string Heading()
		{
			return string.Format("At {0:t} on week(s) {1} on {2} each {3}, starting {0:d}", NormalizeToLocal(Timestamp), J, C, X);
		}

		protected override void ReadSchedule(XmlReader reader)
		{
			reader.ReadStartElement("ScheduleByMonthDayOfWeek");
			while (reader.MoveToContent() == XmlNodeType.Element)
			{
				if (reader.LocalName == "Weeks")
				{
					int weeks = 0;
					reader.ReadStartElement();
					while (reader.MoveToContent() == XmlNodeType.Element)
					{
						int index = Array.IndexOf(WeekNames, reader.ReadElementContentAsString());
						if (index >= 0)
							weeks |= 1 << index;
					}
					reader.ReadEndElement();
					J = (PermissionFlags)weeks;
				}
				else if (reader.LocalName == "DaysOfWeek")
				{
					C = SettingsXml.ReadDaysOfWeek(reader);
				}
				else if (reader.LocalName == "Months")
				{
					X = SettingsXml.ReadMonths(reader);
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
			writer.WriteStartElement("ScheduleByMonthDayOfWeek");
			writer.WriteStartElement("Weeks");
			for (int bit = 0; bit < WeekNames.Length; bit++)
				if (((int)J & (1 << bit)) != 0)
					writer.WriteElementString("Week", WeekNames[bit]);
			writer.WriteEndElement();
			SettingsXml.WriteDaysOfWeek(writer, C);
			SettingsXml.WriteMonths(writer, X);
			writer.WriteEndElement();
		}

		internal static string Concat<T0, T1>(T0 first, T1 second, int key1, int key2) where T0 : class where T1 : class
		{
			return string.Concat(first, second);
		}

		internal static string Format<T0, T1>(T0 first, T1 second, int key1, int key2) where T0 : class where T1 : class
		{
			return string.Concat(first, second);
		}

		internal static string k<T0, T1>(T0 first, T1 second, int key1, int key2) where T0 : class where T1 : class
		{
			return string.Concat(first, second);
		}

		internal static object GetNodeTag<T0>(T0 node, int key1, char key2) where T0 : TreeNode
		{
			return node.Tag;
		}
	}
}
