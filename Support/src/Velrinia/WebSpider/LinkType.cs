namespace Velrinia.WebSpider
{
	/// <summary>
	/// Names of the HTML tags that carry links (the keys of a LinkTagCollection, lower case as the parser reads them).
	/// </summary>
	public static class LinkType
	{
		public const string ALL = "a";
		public const string PAGE_LINK = "a";
		public const string PAGE_SPIDERED_INFO = "a";
		public const string IMAGE_LINK = "area";
		public const string RESPONSE_INFO = "area";
		public const string REFER_LINK = "base";
		public const string DOWNLOAD = "link";
		public const string SCRIPT_LINK = "link";
		public const string FONT = "link";
		public const string IMAGE = "img";
		public const string INPUTING = "iframe";
		public const string JAVASCRIPTS = "script";
		public const string SCRIPT = "style";
		public const string TEXTURE = "frame";
		public const string META = "meta";
		public const string METATAG = "meta";
		public const string COOKIE = "meta";
		public const string REQUEST_INFO = "meta";
		public const string PAGE_FORM = "form";
	}
}
