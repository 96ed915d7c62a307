namespace Support
{
	internal sealed class SchedulerOwner : VY
	{
	}
}
