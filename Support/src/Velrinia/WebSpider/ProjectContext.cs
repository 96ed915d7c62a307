/*
 * Holds the complete state of one crawl project: constraints, preferences, eight job queues split
 * into parsing and download stages (pending, suspended, failed, completed), and an adapter that
 * tracks the current job and its statistics. Extra properties, mainly the project mode, are stored
 * in an ObjectWarehouse kept in tag and are read by the mode checks and by HasActiveJobs.
 * SaveState copies the stored mode into a non-serialized field, and CommitAuthentication writes it
 * back, moves any web credentials into the site tree and refreshes the queue states when jobs
 * remain. Lifecycle methods set currentState codes that IsReadyToRun checks, and changes to the
 * link set lock on the adapter's syncRoot.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Velrinia.Utility.Data;
using Support;



namespace Velrinia.WebSpider
{
    /// <summary>
    /// This class puts togather all the data/resources about one project.
    /// </summary>
    [Serializable()]
    public class ProjectContext
    {
        /// <summary>
        /// Backed by short, so the values are 0 through 4 in declaration order. IsKnownAddressMode
        /// and IsExploreMode compare a stored mode against these values.
        /// </summary>
        public enum PROJECT_MODE_ENUM : short
        {
            COPY_WEBSITE_FOR_OFFLINE_BROWSING,
            CRAWL_WEBSITE_FOR_FILES,
            DOWNLOAD_FILES_AT_KNOWN_ADDRESSES,
            CREATE_WEBSITE_MIRRORS,
            EXPLORE_WEBSITE_STRUCTURES,
        }
        /// <summary>
        /// Every member after the first is set equal to PROJECT_MODE, so all six names map to the
        /// same key (0) in the ObjectWarehouse, and reading or writing any of them touches one
        /// shared entry.
        /// </summary>
        public enum ADDITIONAL_PROPERTY_ID_ENUM : short
        {
            PROJECT_MODE,
            WIZARD_MODE = PROJECT_MODE,
            UPDATE_PROJECT_MODE = PROJECT_MODE,
            project_mode = PROJECT_MODE,
            m_startedFrom = PROJECT_MODE,
            ProjectMode = PROJECT_MODE,
        }
       

        public ProjectContext()
        {
            // Runs only on normal construction. When the object is restored by serialization the
            // constructor is skipped, so the [NonSerialized] fields below keep their default
            // values.
            InitializeQueues();
        }
        public ParsingConstrains parsingConstrains;//per-project
        public DownloadConstrains downloadConstrains;//per-project
        public Preferences preferences;//project-independent, shared among all downloader instances
        
        public bool parsingStatus;
        public bool downloadStatus;

        public bool isModified;

        /// <summary>
        /// -1 is the initial code, and IsReadyToRun does not accept it. SuspendProject sets 4 and
        /// CloseProject sets 5, and both of those count as ready.
        /// </summary>
        public short currentState = -1;

        public Authentication webAuthentication;

        public String saveFilePath;// null value indicates that the project has not been saved

        public JobQueue suspendedParsingJobs;
        public JobQueue suspendedDownloadJobs;

        public JobQueue failedParsingJobs;
        public JobQueue failedDownloadJobs;

        public JobQueue completedParsingJobs;
        public JobQueue completedDownloadJobs;

        public JobQueue pendingParsingJobQueue;
        public JobQueue pendingDownloadJobQueue;

        public object tag;
        [NonSerialized()]
        private short __pm;

        
        
        public MainJobAdapter mainJobAdapter;
        
        /// <summary>
        /// This list is serialized, unlike SavedRecords and SiteTree below.
        /// </summary>
        public System.Collections.ArrayList linkStructureTreeSave;//a "save" of all the nodes present in linkStructureTree.
        [NonSerialized()]//dynamic state data
        internal List<ObjectHelpers> SavedRecords;
        [NonSerialized()]//internal runtime data
        internal EntryBatch SiteTree;
        

        /// <summary>
        /// Return null if no entries are available.
        /// </summary>
        internal List<AuthEntry> GetSiteNodes()
        {
            // A null SiteTree means no credentials have been committed since the object was
            // created or restored.
            if (SiteTree != null)
            {
                return SiteTree.Items;
            }

            return null;
        }

        /// <summary>
        /// Load the cached project mode from the additional properties.
        /// </summary>
        public void SaveState()
        {
            object tObj;
            // Reads the boxed short that was stored under the shared mode key. Any alias of
            // PROJECT_MODE would read the same entry.
            tObj = this.GetAdditionalProperty(ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);
            if (tObj == null)
            {
                // If no mode is stored, __pm keeps its earlier value. A later CommitAuthentication
                // then writes that earlier value, or 0 after a restore, which equals
                // COPY_WEBSITE_FOR_OFFLINE_BROWSING.
                return;
            }
            // Unboxes the value as short, so the entry must hold a boxed short. Any other boxed
            // type makes this cast throw.
            __pm = (short)tObj;
        }

        /// <summary>
        /// Update the state of every job queue according to the preferences.
        /// </summary>
        internal void UpdateQueueStates()
        {
            bool tFlag;
            int i;

            // The flag is the inverse of the preference. For example, if IsFlagSet returns true,
            // every queue's Enumerate receives false.
            tFlag = !preferences.IsFlagSet();
            // Walks the queues in GetAllQueues order: all parsing queues first, then all download
            // queues.
            JobQueue[] tJobQueueArray = this.GetAllQueues();
            for (i = 0; i < tJobQueueArray.Length; i++)
            {
                tJobQueueArray[i].Enumerate(tFlag);
            }
        }

        /// <summary>
        /// Store the project mode and move the web authentication into the entry batch.
        /// </summary>
        public void CommitAuthentication()
        {
            AuthEntry tEntry;

            // Stores __pm as a boxed short, which is the form SaveState and the mode checks read
            // back. For that reason, call SaveState first so __pm holds the current mode rather
            // than a stale or default value.
            this.SetAdditionalProperty(ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE, __pm);
            if (webAuthentication != null)
            {
                if (webAuthentication.IsEncrypted())
                {
                    // Decrypts in place so that GetName and GetPassword below return the plain
                    // values used to build the credential.
                    webAuthentication.Decrypt();
                }
                if (this.SiteTree == null)
                {
                    this.SiteTree = new EntryBatch();
                }
                tEntry = new AuthEntry(Priority.High, null, null, webAuthentication.GetName(), webAuthentication.GetPassword());
                tEntry.BuildCredential();
                // Appends to the list, so each commit that finds webAuthentication set adds one
                // more entry.
                this.SiteTree.Items.Add(tEntry);
                // Clearing the field means a second call does not add the same credentials twice.
                webAuthentication = null;
            }
            // HasActiveJobs ignores the pending download queue in known-address mode. There,
            // pending downloads alone do not trigger the queue refresh or ResolveJobs.
            if (this.HasActiveJobs())
            {
                this.UpdateQueueStates();
                mainJobAdapter.ResolveJobs(this);
            }
        }

        /// <summary>
        /// Return null if the location does not belong to any queue.
        /// </summary>
        /// <param name="location"></param>
        internal JobType GetJobAtPosition(JobLocation location)
        {
            JobQueue tQueue;
            // queueId is cast straight to JobQueueState. NONE gives null below, and a value with
            // no case makes GetJobQueueFor throw, so only NONE produces the documented null.
            tQueue = this.GetJobQueueFor((JobQueueState)location.queueId);
            if (tQueue == null)
            {
                return null;
            }
            // The result depends on how JobQueue.GetAt treats qPos; no range check is done here.
            return tQueue.GetAt(location.qPos);
        }

        /// <summary>
        /// Map a queue state to a reference to its JobQueue.
        /// </summary>
        /// <param name="queueState"></param>
        internal JobQueue GetJobQueueFor(JobQueueState queueState)
        {
            switch (queueState)
            {
                case JobQueueState.NONE:
                    return null;

                case JobQueueState.PARSING_PENDING:
                    return this.pendingParsingJobQueue;

                case JobQueueState.PARSING_SUSPENDED:
                    return this.suspendedParsingJobs;

                case JobQueueState.PARSING_COMPLETED:
                    return this.completedParsingJobs;

                case JobQueueState.PARSING_FAILED:
                    return this.failedParsingJobs;

                case JobQueueState.DOWNLOAD_PENDING:
                    return this.pendingDownloadJobQueue;

                case JobQueueState.DOWNLOAD_SUSPENDED:
                    return this.suspendedDownloadJobs;

                case JobQueueState.DOWNLOAD_COMPLETED:
                    return this.completedDownloadJobs;

                case JobQueueState.DOWNLOAD_FAILED:
                    return this.failedDownloadJobs;
            }
            // Reached for any value without a case above, so adding a new JobQueueState member
            // requires a new case here.
            throw new Exception("__MapIDToDownloadJobQueue__ fail,bad queueID:" + queueState);
        }

        /// <summary>
        /// Replaces every queue, the constraints, the preferences, the adapter and tag. Calling it
        /// on a live project therefore also discards the stored project mode and any committed
        /// credentials.
        /// </summary>
        public void InitializeQueues()
        {
            completedParsingJobs = new JobQueue(0, 11);
            completedDownloadJobs = new JobQueue(1, 11);

            failedParsingJobs = new JobQueue(0, 12);
            failedDownloadJobs = new JobQueue(1, 12);

            suspendedParsingJobs = new JobQueue(0, 13);
            suspendedDownloadJobs = new JobQueue(1, 13);

            parsingConstrains = new ParsingConstrains();
            downloadConstrains = new DownloadConstrains();
            pendingParsingJobQueue = new JobQueue(0, 10);
            pendingDownloadJobQueue = new JobQueue(1, 10);

            preferences = new Preferences();
            parsingStatus = false;
            downloadStatus = false;
            isModified = false;
            mainJobAdapter = new MainJobAdapter();
            
            currentState = -1;

            linkStructureTreeSave = new System.Collections.ArrayList();

            webAuthentication = null;
            saveFilePath = null;//default "unregistered" state:

            // Pre-creates the property store so GetAdditionalProperty works at once.
            // SetAdditionalProperty also recreates it if tag has become null.
            tag = new ObjectWarehouse();

            this.SiteTree = null;
        }

        /// <summary>
        /// Clears only the suspended parsing queue; all other queues keep their jobs. State 4 is
        /// one of the codes IsReadyToRun accepts.
        /// </summary>
        public void SuspendProject()
        {
            this.suspendedParsingJobs.Clear();

            this.parsingStatus = false;
            this.downloadStatus = false;
            // Drops the adapter's current-job data but, unlike CloseProject, leaves its statistics
            // in place.
            this.mainJobAdapter.ClearCurrentJobData();
            this.currentState = 4;
        }

        public void ClearAllJobQueues()
        {
            this.completedParsingJobs.Clear();
            this.completedDownloadJobs.Clear();

            this.failedParsingJobs.Clear();
            this.failedDownloadJobs.Clear();

            this.suspendedParsingJobs.Clear();
            this.suspendedDownloadJobs.Clear();
            this.pendingParsingJobQueue.Clear();
            this.pendingDownloadJobQueue.Clear();
        }

        /// <summary>
        /// Return all the job queues.
        /// </summary>
        public JobQueue[] GetAllQueues()
        {
            // A new array is built on every call, so callers can reorder it without affecting the
            // fields. The queue objects themselves are shared, not copied.
            JobQueue[] _JQueueArray1 = new JobQueue[8];
            _JQueueArray1[0] = pendingParsingJobQueue;
            _JQueueArray1[1] = completedParsingJobs;
            _JQueueArray1[2] = failedParsingJobs;
            _JQueueArray1[3] = suspendedParsingJobs;
            _JQueueArray1[4] = pendingDownloadJobQueue;
            _JQueueArray1[5] = completedDownloadJobs;
            _JQueueArray1[6] = failedDownloadJobs;
            _JQueueArray1[7] = suspendedDownloadJobs;
            return _JQueueArray1;
        }

        /// <summary>
        /// Clear all the job queues and the statistics of the project.
        /// </summary>
        public void CloseProject()
        {
            this.ClearAllJobQueues();
            this.mainJobAdapter.ResetStatistics();
            this.parsingStatus = false;
            this.downloadStatus = false;
            // State 5 is accepted by IsReadyToRun, so a closed project can be started again.
            this.currentState = 5;
        }

        /// <summary>
        /// Return null if no such property entry (key,pair) exist.
        /// </summary>
        /// <param name="propertyKey"></param>
        public object GetAdditionalProperty(ADDITIONAL_PROPERTY_ID_ENUM propertyKey)
        {
            // Returns null both when tag is null and when the key has no entry. tag is cast to
            // ObjectWarehouse, so it must hold one.
            if (tag == null)
            {
                return null;
            }
            return ((ObjectWarehouse)tag).Get((short)propertyKey);
        }

        public void SetAdditionalProperty(ADDITIONAL_PROPERTY_ID_ENUM propertyKey, object property)
        {
            if (this.tag == null)
            { 
                // Recreates the store if something set tag to null. Any properties held before
                // that are not recovered.
                tag = new ObjectWarehouse();
            }
            ((ObjectWarehouse)this.tag).Put((short)propertyKey, property);
        }

        public bool IsKnownAddressMode()
        {
            object tObj;
            ProjectContext.PROJECT_MODE_ENUM tProjMode;
            tObj = this.GetAdditionalProperty(ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);
            if (tObj == null)
            {
                return false;
            }
            // Unboxing the stored short directly as the short-based enum works because the
            // underlying types match.
            tProjMode = (ProjectContext.PROJECT_MODE_ENUM)tObj;
            if (tProjMode == PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES)
            {
                return true;
            }
            return false;
        }

        public bool IsExploreMode()
        {
            object tObj;
            ProjectContext.PROJECT_MODE_ENUM tProjMode;
            tObj = this.GetAdditionalProperty(ADDITIONAL_PROPERTY_ID_ENUM.PROJECT_MODE);
            if (tObj == null)
            {
                return false;
            }
            tProjMode = (ProjectContext.PROJECT_MODE_ENUM)tObj;
            if (tProjMode == PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Remove a url from the allURl container,
        /// so that the same url can be reused by others.
        /// </summary>
        /// <param name="url"></param>
        public void RemoveVisitedUrl(String url)
        {
            HashSet<String> tSet;
            object tmpInvokeControl;

            tSet = this.mainJobAdapter.GetCurrentLinkSet();
            tmpInvokeControl = this.mainJobAdapter.syncRoot;
            // Locks on the adapter's syncRoot so this removal is serialized with other code that
            // uses the same lock on the link set.
            lock (tmpInvokeControl)
            {
                tSet.Remove(url);
            }
        }

        /// <summary>
        /// Remove the urls of a job and all its child jobs from the allURl container.
        /// </summary>
        /// <param name="tJob"></param>
        public void RemoveJob(JobType tJob)
        {
            HashSet<String> tSet;
            object tmpInvokeControl;

            if (tJob == null)
            {
                return; 
            }
            // Returns before removing anything, so a job without a tree node does not even have
            // its own url removed. RemoveJobRecursive, by contrast, removes the url before
            // checking the node.
            if (tJob.treeNode == null)
            {
                return; 
            }
            tSet = this.mainJobAdapter.GetCurrentLinkSet();
            tmpInvokeControl = this.mainJobAdapter.syncRoot;
            lock (tmpInvokeControl)
            {
                RemoveJobRecursive(tJob, tSet);
            }
        }

        /// <summary>
        /// Depth-first walk. For job A whose node has children B and C, it removes A.url, then
        /// B.url and all of B's descendants, then C.url and all of C's descendants. Each child
        /// node's Tag is expected to be a JobType.
        /// </summary>
        protected void RemoveJobRecursive(JobType theJob, HashSet<String> allUrlSet)
        {
            allUrlSet.Remove(theJob.url);
            if (theJob.treeNode == null)
            {
                return; 
            }
            foreach (TreeNode tempNode in theJob.treeNode.Nodes)
            {
                this.RemoveJobRecursive((JobType)tempNode.Tag, allUrlSet);
            }
        }

        /// <summary>
        /// Codes 0, 2, 4 and 5 count as ready. Any other value, including the initial -1, returns
        /// false.
        /// </summary>
        public bool IsReadyToRun()
        {
            switch (this.currentState)
            {
                case 0:
                case 2:
                case 4:
                case 5:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Is there any job left in the job queues?
        /// </summary>
        public bool HasActiveJobs()
        {
            JobQueue theJobQueue;
            bool isKnownAddressMode;

            JobQueue[] _JQueueArray1 = this.GetAllQueues();
            isKnownAddressMode = this.IsKnownAddressMode();
            for (int j = 0; j < _JQueueArray1.Length; j++)
            {
                theJobQueue = _JQueueArray1[j];
                // Skips the pending download queue by reference in known-address mode. For
                // example, with 3 pending downloads and every other queue empty, the method
                // returns false.
                if (isKnownAddressMode && ReferenceEquals(theJobQueue, this.pendingDownloadJobQueue))
                {
                    continue; 
                }
                // Stops at the first non-empty queue, so the order from GetAllQueues only affects
                // how many queues are checked.
                if (theJobQueue.GetCount() > 0)
                {
                    return true; 
                }
            }
            return false;
        }

        #region misc delegators
        /// <summary>
        /// Each method in this region forwards directly to mainJobAdapter and adds no logic of its
        /// own.
        /// </summary>
        public JobType PeekNextJob()
        {
            return this.mainJobAdapter.GetCurrentJob();
        }
        public JobType DequeueJob()
        {
            return this.mainJobAdapter.NextJob();
        }
        public bool HasJobs()
        {
            return this.mainJobAdapter.IsLastJob();
        }
        public MainJobStatistics GetJobStatistics()
        {
            return this.mainJobAdapter.GetCurrentStatistics();
        }
        public TimeSpan GetElapsedTime()
        {
            return this.mainJobAdapter.GetTotalElapsed();
        }
        public long GetTotalBytes()
        {
            return this.mainJobAdapter.GetTotalBytesRead();
        }
        public long GetProcessedBytes()
        {
            return this.mainJobAdapter.GetTotalParsedBytes();
        }
        public long GetSpeed()
        {
            return this.mainJobAdapter.GetTotalDownloadBytes();
        }
        #endregion

        /// <summary>
        /// Add into the completed parsing jobs container.
        /// </summary>
        /// <param name="newJob"></param>
        public void AddCompletedParsingJob(JobType newJob)
        {
            // Adds to the end of the completed parsing queue. The Add methods below do the same
            // for their queues and do not touch status flags or statistics.
            this.completedParsingJobs.Enqueue(newJob);
        }
        /// <summary>
        /// Add into the completed download jobs container.
        /// </summary>
        /// <param name="newJob"></param>
        public void AddCompletedDownloadJob(JobType newJob)
        {
            this.completedDownloadJobs.Enqueue(newJob);
        }
        /// <summary>
        /// Add to the failed parsing jobs container.
        /// </summary>
        /// <param name="newJob"></param>
        public void AddFailedParsingJob(JobType newJob)
        {
            this.failedParsingJobs.Enqueue(newJob);
        }
        /// <summary>
        /// Add to the failed download jobs container.
        /// </summary>
        /// <param name="newJob"></param>
        public void AddFailedDownloadJob(JobType newJob)
        {
            this.failedDownloadJobs.Enqueue(newJob);
        }

        public JobQueue GetPendingParsingQueue()
        {
            return pendingParsingJobQueue;
        }
        public JobQueue GetPendingDownloadQueue()
        {
            return pendingDownloadJobQueue;
        }
        public Preferences GetPreferences()
        {
            return preferences;
        }
        public bool IsParsing()
        {
            return parsingStatus;
        }
        public bool IsDownloading()
        {
            return downloadStatus;
        }
        public void SetParsingStatus(bool status)
        {
            // Locks on the context object itself, not on the adapter's syncRoot that the link-set
            // methods use.
            Object tmpInvokeControl = this;
            lock (tmpInvokeControl)
            {
                parsingStatus = status;
            }
        }
        public void SetDownloadStatus(bool status)
        {
            // Uses the same lock on this as SetParsingStatus, so the two status writes are
            // serialized with each other.
            Object tmpInvokeControl = this;
            lock (tmpInvokeControl)
            {
                downloadStatus = status;
            }
        }
        public DownloadConstrains GetDownloadConstraints()
        {
            return downloadConstrains;
        }
        public ParsingConstrains GetParsingConstraints()
        {
            return parsingConstrains;
        }
    }// end of class ProjectContext
}
