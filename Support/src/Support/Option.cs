namespace Support
{
	/// <summary>
	/// A hash algorithm.
	/// </summary>
	internal enum Option
	{
		Md5,
		Sha1
	}
}
