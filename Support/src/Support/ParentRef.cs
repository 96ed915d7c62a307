namespace Support
{
	// The state of a scheduled task or of a running instance (TASK_STATE). The texts MainForm3.DescribeState
	// gives them fix which is which: B unknown, F disabled, G queued, X ready, L running.
	public enum ParentRef
	{
		B = 0,
		F = 1,
		G = 2,
		X = 3,
		L = 4
	}
}
