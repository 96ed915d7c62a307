namespace Velrinia.WebSpider
{
    /// <summary>
    /// The kinds of job queue (the jobType of a JobQueue).
    /// </summary>
    public static class JobQueueType
    {
        public const short WEBSPIDER_PARSING = 0;
        public const short WEBSPIDER_DOWNLOAD = 1;
    }
}
