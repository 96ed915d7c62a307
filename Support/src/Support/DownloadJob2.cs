/*
 * Holds the state of one download job as plain fields: its address, host and port, request and
 * response text builders, buffers, a retry count with its limit, and byte counters.
 */
using System;
using System.Text;
using Velrinia.WebSpider;

namespace Support
{
    public class DownloadJob2
    {
        public JobType Kind;
        internal JobQueue queue;
        internal DownloadConstrains constraints;
        internal string address;
        internal StringBuilder requestBuilder;
        internal StringBuilder responseBuilder;
        internal string referer;
        internal string contentType;
        internal System.Text.Encoding encoding;
        public int attempts;
        internal int retryLimit;
        internal ushort port;
        internal byte[] buffer;
        internal string host;
        internal IntPtr handle;
        internal bool isActive;
        internal byte[] payload;
        public long totalBytes = 0;
        public long sizeLimit = 0;
        public int GetAttempts()
        {
            return this.attempts;
        }
        /// <summary>
        /// Sets the retry count back to zero; because attempts is public, callers can also change
        /// it directly.
        /// </summary>
        public void ResetAttempts()
        {
            this.attempts = 0;
        }
    }

}
