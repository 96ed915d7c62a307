using System.Runtime.InteropServices;

namespace Support
{
	// A SYSTEMTIME, as the Task Scheduler's run-time queries take and give it.
	[StructLayout(LayoutKind.Sequential)]
	internal struct PropertyBag
	{
		public ushort Year;
		public ushort Month;
		public ushort DayOfWeek;
		public ushort Day;
		public ushort Hour;
		public ushort Minute;
		public ushort Second;
		public ushort Milliseconds;
	}
}
