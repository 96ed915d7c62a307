namespace Support
{
	/// <summary>
	/// The category code of a licence token (its second field).
	/// </summary>
	internal enum FileTypeInfo : byte
	{
	}
}
