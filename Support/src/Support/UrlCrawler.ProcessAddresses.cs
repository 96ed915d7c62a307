/*
 * Sorts the crawler's URLs by download size, and totals download sizes. Each URL is fetched with a
 * live web request, its ContentLength is read, and the response is closed again.
 */
using System;
using System.Collections;
using System.Net;
using Velrinia.WebSpider;

namespace Support {
    public partial class UrlCrawler {
        public void Clear() {
            // A value of -1 marks a bound as unset. With both bounds unset, Indices becomes the
            // caller's own urls list and nothing is fetched.
            if (sizeRange.GetFromBytes() == -1L && sizeRange.GetToBytes() == -1L) {
                results.Indices = urls;
                return;
            }

            int count = urls.Count, index = 0;
            long minBytes = sizeRange.GetFromBytes(), maxBytes = sizeRange.GetToBytes();
            while (index < count) {
                try {
                    object url = urls[index];
                    HttpWebResponse response = ((HttpWebRequest)WebRequest.Create((string)url))
                            .GetResponse() as HttpWebResponse;
                    long length = response.ContentLength;
                    response.Close();
                    // An unset bound accepts any length. With min 100 and max 500, a length of 300
                    // goes to Indices and 600 goes to Extras. An unknown length of -1 fails any
                    // set minimum.
                    if ((minBytes <= length || minBytes == -1L) && (maxBytes >= length || maxBytes == -1L)) {
                        results.Indices.Add(url as string);
                    } else {
                        results.Extras.Add(url as string);
                    }
                } catch {}
                index++;
            }
        }

        public long DownloadSize(ArrayList list) {
            try {
                int count = list.Count, index = 0;
                long total = 0L;
                while (index < count) {
                    object response = ((HttpWebRequest)WebRequest.Create((string)list[index])).GetResponse();
                    long length = (response as HttpWebResponse).ContentLength;
                    // An unknown length of -1 counts as zero, so lengths 200, -1 and 50 total 250.
                    // Any request failure propagates, and no partial total is returned.
                    total += length == -1L ? 0L : length;
                    ((HttpWebResponse)response).Close();
                    index++;
                }

                return total;
            } catch {
                throw;
            }
        }


    }
}
