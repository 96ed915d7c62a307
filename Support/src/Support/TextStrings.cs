namespace Support
{
	/// <summary>
	/// Texts of the filter dialog.
	/// </summary>
	internal static class TextStrings
	{
		public const string S1425 = "Parsing Filters";
		public const string S1426 = "Download Filters";
		public const string S88 = "Filter the links by their text (the description of the link):";
		public const string S751 = "Filter the links by their address (URL):";
		public const string S752 = "Filter the links by the name of the file they point to:";
		public const string S2089 = ": ";
		public const string S2005 = " Pattern: ";
		public const string S1374 = "Filters";
	}
}
