using System;

namespace Support
{
	public class RecordAdapter
	{
		private RecordBase owner;
		private IItemReference pattern;

		internal RecordAdapter(RecordBase parent)
		{
			owner = parent;
			if (owner.Source != null)
				pattern = owner.Source.Host();
		}

		public TimeSpan Length
		{
			get
			{
				if (pattern != null)
					return DurationConverter.h(pattern.Duration());
				return TimeSpan.FromMinutes(owner.State.DurationValue);
			}
			set
			{
				if (pattern != null)
				{
					pattern.Duration(DurationConverter.q(value));
					return;
				}
				owner.State.DurationValue = (uint)value.TotalMinutes;
				Load();
			}
		}

		public TimeSpan Interval
		{
			get
			{
				if (pattern != null)
					return DurationConverter.h(pattern.Interval());
				return TimeSpan.FromMinutes(owner.State.IntervalValue);
			}
			set
			{
				if (pattern != null)
				{
					pattern.Interval(DurationConverter.q(value));
					return;
				}
				owner.State.IntervalValue = (uint)value.TotalMinutes;
				Load();
			}
		}

		public bool EndFlag
		{
			get
			{
				if (pattern != null)
					return pattern.StopAtDurationEnd();
				return (owner.State.Flags & HandleFlags.KillAtDurationEnd) == HandleFlags.KillAtDurationEnd;
			}
			set
			{
				if (pattern != null)
				{
					pattern.StopAtDurationEnd(value);
					return;
				}
				if (value)
					owner.State.Flags |= HandleFlags.KillAtDurationEnd;
				else
					owner.State.Flags &= ~HandleFlags.KillAtDurationEnd;
				Load();
			}
		}

		internal void Load()
		{
			if (owner.ComObject != null)
			{
				owner.SyncState();
				return;
			}
			if (pattern != null)
			{
				if (owner.State.IntervalValue != 0u)
					pattern.Interval(DurationConverter.q(TimeSpan.FromMinutes(owner.State.IntervalValue)));
				if (owner.State.DurationValue != 0u)
					pattern.Duration(DurationConverter.q(TimeSpan.FromMinutes(owner.State.DurationValue)));
				pattern.StopAtDurationEnd((owner.State.Flags & HandleFlags.KillAtDurationEnd) == HandleFlags.KillAtDurationEnd);
			}
		}

		internal static string FormatDate(ref DateTime value, string format, int key1, char key2)
		{
			return value.ToString(format);
		}
	}
}
