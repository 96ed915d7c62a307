namespace Support
{
	internal static class MySetting
	{
		/// <summary>
		/// The user agent the program's own web requests send.
		/// </summary>
		internal static string UserAgent
		{
			get { return ApiRequest.BuildUserAgent(); }
		}
	}
}
