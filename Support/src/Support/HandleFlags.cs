using System;

namespace Support
{
	[Flags]
	internal enum HandleFlags : uint
	{
		HasEndDate = 1,
		KillAtDurationEnd = 2,
		Disabled = 4
	}
}
