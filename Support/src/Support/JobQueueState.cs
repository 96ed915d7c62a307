namespace Support
{
    /// <summary>
    /// Identifies the job queue of a project that a job belongs to.
    /// </summary>
    public enum JobQueueState : byte
    {
        NONE,
        PARSING_PENDING,
        PARSING_SUSPENDED,
        PARSING_COMPLETED,
        PARSING_FAILED,
        DOWNLOAD_PENDING,
        DOWNLOAD_SUSPENDED,
        DOWNLOAD_COMPLETED,
        DOWNLOAD_FAILED,
    }
}
