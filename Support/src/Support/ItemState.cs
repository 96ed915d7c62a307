namespace Support
{
	// The state of a scheduled task, valued as the Task Scheduler's TASK_STATE (0 unknown, 1 disabled,
	// 2 queued, 3 ready, 4 running).
	public enum ItemState
	{
		Paused = 1,
		Present = 4
	}
}
