/*
 * Stores a job and its parent's index in a saved link tree. The derived JobLocation is not
 * serialized, and only the two-argument constructor builds it.
 */
using System;
using System.Xml.Serialization;



using System.Windows.Forms;
using System.Timers;
using Support;

namespace Velrinia.WebSpider
{
    [Serializable]
    public class LinkStructureTreeSavedObject {
        public int parentIndex;
        public JobType job;
        [NonSerialized] internal JobLocation location;

        public LinkStructureTreeSavedObject(int parentIndex, JobType job)
        {
            this.parentIndex = parentIndex;
            this.job = job;
            this.location = new JobLocation(job);
        }

        /// <summary>
        /// Leaves job and location null and parentIndex zero.
        /// </summary>
        public LinkStructureTreeSavedObject()
        {
        }
    }
}
