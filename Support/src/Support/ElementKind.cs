namespace Support
{
	internal enum ElementKind
	{
		Normal = 0,
		Hidden = 1,
		Locked = 2,
		Deleted = 3,
		Archived = 4,
		Shared = 5,
		Starred = 6,
		Setting = 6,
		Tagged = 7,
		Timeout = 7
	}
}
