namespace Support
{
	/// <summary>
	/// What a hash is computed over: the contents of a file, or a text.
	/// </summary>
	internal enum InputKind
	{
		File,
		Text
	}
}
