namespace Velrinia.WebSpider
{
	/// <summary>
	/// The file type categories that match any extension (their extension is "*").
	/// </summary>
	public static class FileTypes
	{
		public const string anyFileType = "All files";
		public const string otherFileType = "Other files";
	}
}
