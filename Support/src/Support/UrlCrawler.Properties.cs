/*
 * Holds the crawler's input URLs, the size filter and the two result lists that Clear fills.
 */
using System.Collections;
using Velrinia.WebSpider;

namespace Support {
    public partial class UrlCrawler : ICrawlQueue {
        private ArrayList urls;
        private SizeRange sizeRange;
        private SettingsPanel4.SelectionState results;

        public UrlCrawler(ArrayList urls, SizeRange sizeRange) {
            this.urls = urls;
            this.sizeRange = sizeRange;
            // Both lists are created here so that Clear can add to them. In the unfiltered case,
            // Clear replaces Indices with urls.
            results.Indices = new ArrayList();
            results.Extras = new ArrayList();
        }

        public ArrayList GetPending() {
            return results.Indices;
        }

        public ArrayList GetCompleted() {
            return results.Extras;
        }
    }
}
