using Support;
using System;

namespace Velrinia.WebSpider
{
    [Serializable]
    public class MainJobStatistics
    {
        public long totalCompletedParsingBytes;
        
        // locking
        public long totalCompletedDownloadBytes;
        public long totalBytesRead;
        public TimeSpan totalElapsedTime;
        public object tag;

        static MainJobStatistics() {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        public MainJobStatistics() {
            Reset();
        }

        public void Reset() { lock (this) {
            totalElapsedTime = new TimeSpan(0, 0, 0);
            totalCompletedDownloadBytes = 0;
            totalCompletedParsingBytes = 0;
            totalBytesRead = 0;
        } }

        public void AddParsingBytes(long drLen) {
            totalCompletedParsingBytes += drLen;
        }
        public void AddDownloadBytes(long rLen) { lock(this) { 
            totalCompletedDownloadBytes += rLen;
        } }

        public void n(long drLen) {
            AddParsingBytes(drLen);
        }
        public void B(long rLen) {
            AddDownloadBytes(rLen);
        }

        public void AddElapsedTime(TimeSpan elapsed) {
            totalElapsedTime = SoapMessage.AddDuration(ref totalElapsedTime, elapsed, 'ǀ', 441);
        }
    }
}
