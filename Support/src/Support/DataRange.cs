using System;

namespace Support
{
	// The flags of a Task Scheduler 1.0 work item (ITask.SetFlags/GetFlags); no flag is named by the code.
	[Flags]
	public enum DataRange : uint
	{
	}
}
