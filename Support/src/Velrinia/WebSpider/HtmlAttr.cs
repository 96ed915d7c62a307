namespace Velrinia.WebSpider
{
	/// <summary>
	/// Names of the HTML attributes that hold the address of a link.
	/// </summary>
	public static class HtmlAttr
	{
		public const string HREF = "href";
		public const string SRC = "src";
		public const string ACTION = "action";
		public const string CONTENT = "content";
		public const string BACKGROUND = "background";
	}
}
