namespace Support
{
	/// <summary>
	/// The severity code of a licence token (its first field).
	/// </summary>
	internal enum ExceptionKey : byte
	{
	}
}
