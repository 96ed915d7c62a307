using System;
using System.Runtime.InteropServices;

namespace Support
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct ObjectHandle
	{
		public ushort Size;
		public ushort Reserved1;
		public ushort BeginYear;
		public ushort BeginMonth;
		public ushort BeginDay;
		public ushort EndYear;
		public ushort EndMonth;
		public ushort EndDay;
		public ushort StartHour;
		public ushort StartMinute;
		public uint DurationValue;
		public uint IntervalValue;
		public HandleFlags Flags;
		public ElementKind KindCode;
		// the trigger-type union: daily, weekly, monthly-date or monthly-day-of-week data
		public ushort Data0;
		public ushort Data1;
		public ushort Data2;
		public ushort Data3;
		public ushort Reserved2;
		public ushort RandomMinutesInterval;

		public DateTime GetStart()
		{
			if (BeginYear == 0)
				return DateTime.MinValue;
			return new DateTime(BeginYear, BeginMonth, BeginDay, StartHour, StartMinute, 0, DateTimeKind.Unspecified);
		}

		public void SetStart(DateTime value)
		{
			BeginYear = (ushort)value.Year;
			BeginMonth = (ushort)value.Month;
			BeginDay = (ushort)value.Day;
			StartHour = (ushort)value.Hour;
			StartMinute = (ushort)value.Minute;
		}

		public DateTime GetEnd()
		{
			if ((Flags & HandleFlags.HasEndDate) != HandleFlags.HasEndDate || EndYear == 0)
				return DateTime.MaxValue;
			return new DateTime(EndYear, EndMonth, EndDay, 23, 59, 59, DateTimeKind.Unspecified);
		}

		public void SetEnd(DateTime value)
		{
			if (value == DateTime.MaxValue)
			{
				EndYear = EndMonth = EndDay = 0;
				Flags &= ~HandleFlags.HasEndDate;
				return;
			}
			EndYear = (ushort)value.Year;
			EndMonth = (ushort)value.Month;
			EndDay = (ushort)value.Day;
			Flags |= HandleFlags.HasEndDate;
		}

		public bool Equals(ObjectHandle other)
		{
			return Size == other.Size && BeginYear == other.BeginYear && BeginMonth == other.BeginMonth && BeginDay == other.BeginDay
				&& EndYear == other.EndYear && EndMonth == other.EndMonth && EndDay == other.EndDay
				&& StartHour == other.StartHour && StartMinute == other.StartMinute
				&& DurationValue == other.DurationValue && IntervalValue == other.IntervalValue
				&& Flags == other.Flags && KindCode == other.KindCode
				&& Data0 == other.Data0 && Data1 == other.Data1 && Data2 == other.Data2 && Data3 == other.Data3
				&& RandomMinutesInterval == other.RandomMinutesInterval;
		}
	}
}
