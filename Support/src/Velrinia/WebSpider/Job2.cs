/*
 * Job2 is a serializable Job that adds type, save path and last-modified text. Its constructor
 * sets size to -1, clears the previous, next and queue links, and keeps the description only when
 * it fails a match test. Clone rebuilds a job through that constructor, then copies the remaining
 * fields over.
 */
namespace Velrinia.WebSpider {
    using Support;
    using System;
using System.Windows.Forms;

    [Serializable]
    public class Job2 : Job {
        public string type;

        public string savePath;

        public string lastModified;

        public Job2(short jobLevel, string jobUrl, string jobDescription, System.Windows.Forms.TreeNode node) {
            level = jobLevel;
            url = jobUrl;
            size = -1;
            // A null description, or one that matches, leaves description at its default value.
            if (jobDescription != null && !UpdateChecker.MatchString<string, string>(jobDescription, PreferencesPanel3.LookupString(1421701385, 8, 13L), 264, 363)) {
                description = jobDescription;
            }
            treeNode = node;
            previous = null;
            next = null;
            queue = null;
        }

        public Job2() {
        }

        public override object Clone() {
            // Going through the constructor reapplies the description test, so a matching
            // description set directly on this job is not carried over.
            Job2 copy = new Job2(level, url, description, treeNode);
            copy.size = size;
            // These links are shared, not duplicated: the copy points at the same neighbours and
            // queue as the original.
            copy.previous = previous;
            copy.next = next;
            copy.queue = queue;
            copy.type = type;
            copy.lastModified = lastModified;
            copy.savePath = savePath;
            return copy;
        }

        static Job2() {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }
    }
}
