namespace Support
{
	/// <summary>
	/// The fields of a time stamp that a BitMaskMatcher compares, low bits first.
	/// </summary>
	internal enum EntryKind
	{
		EE,
		Bi,
		bv,
		fN,
		IS,
		jA,
		rw
	}
}
