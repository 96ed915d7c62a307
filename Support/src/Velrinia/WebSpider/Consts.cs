namespace Velrinia.WebSpider
{
	public static class Consts
	{
		public static class Job
		{
			// the description a job gets when its link has no text
			public const string TempPagingPath = "";
		}
	}
}
