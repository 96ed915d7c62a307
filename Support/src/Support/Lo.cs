namespace Support
{
	// How the account of a task logs on (TASK_LOGON_TYPE): only while the user is logged on, or also with
	// the stored password.
	public enum Lo
	{
		InteractiveToken = 3,
		InteractiveTokenOrPassword = 6
	}
}
