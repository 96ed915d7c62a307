/*
 * Runs the pool of download worker threads for the spider engine, kept in the workers list that
 * most methods read or rebuild. ProcessCommand holds a lock on this instance and sends each
 * Command value to one routine; the public methods outside it take no lock. ProcessWorkers builds
 * the pool on first use from the context's connection-number preference and starts the new
 * threads. Later calls give the existing workers fresh threads instead. ShutdownWorker stops a
 * worker's thread and puts any unfinished job on the context's suspended-jobs queue. The workers
 * list stays null until the pool is built and goes back to null after ClearWorkers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Velrinia.WebSpider;

namespace Support
{
    /// <summary>
    /// 下载工作线程管理类
    /// </summary>
    public class DownloadManager : IFolderContainer
    {
        /// <summary>
        /// 下载工作线程列表
        /// </summary>
        private List<DownloadJob2> workers;

        /// <summary>
        /// 爬虫引擎引用
        /// </summary>
        private ISpiderEngine engine;

        public DownloadManager(ISpiderEngine engine)
        {
            this.engine = engine;
        }

        public enum Command
        {
            Start,
            Cancel,
            Enqueue,
            Open,
            Measure,
            Query,
            Validate,
            Apply,
            Bind,
            Initialize
        }

        /// <summary>
        /// Cases run the routine the code names, whatever the enum label says: for example,
        /// Validate calls StartAllWorkers, which stops every worker, and Open clears the pool.
        /// </summary>
        public void ProcessCommand(DownloadManager.Command command)
        {
            lock (this)
            {
                switch (command)
                {
                    case DownloadManager.Command.Start:
                        this.ProcessWorkers();
                        break;

                    case DownloadManager.Command.Cancel:
                        this.CancelAllWorkers();
                        break;

                    case DownloadManager.Command.Enqueue:
                        this.JoinWorkerThreads();
                        break;

                    case DownloadManager.Command.Open:
                        this.ClearWorkers();
                        break;

                    case DownloadManager.Command.Measure:
                        this.RemoveLastWorker();
                        break;

                    case DownloadManager.Command.Query:
                        this.Refresh();
                        break;

                    case DownloadManager.Command.Validate:
                        this.StartAllWorkers();
                        break;

                    case DownloadManager.Command.Apply:
                        this.WaitForThreads();
                        break;

                    case DownloadManager.Command.Bind:
                        this.RefreshWorkers();
                        break;

                    case DownloadManager.Command.Initialize:
                        this.FinishAllWorkers();
                        break;
                }
                return;
            }
        }

        /// <summary>
        /// Returns the live list itself, not a copy, and null before the pool is built or after
        /// ClearWorkers.
        /// </summary>
        public List<DownloadJob2> ListFolders()
        {
            return this.workers;
        }

        /// <summary>
        /// Adds one worker through WaitForThreads; its thread starts only when the context is ready
        /// to run.
        /// </summary>
        public void Open()
        {
            this.WaitForThreads();
        }

        /// <summary>
        /// On an empty list, Count - 1 is -1 and the indexer throws; on a null list the call throws
        /// before any worker is touched.
        /// </summary>
        public void Close()
        {
            this.RemoveLastWorker();
        }

        /// <summary>
        /// The foreach casts each element to DownloadWorker, so an element of another type throws
        /// InvalidCastException.
        /// </summary>
        protected void FinishAllWorkers()
        {
            if (this.workers != null)
            {
                foreach (DownloadWorker worker in this.workers)
                {
                    worker.InitializeSynchronized();
                }
            }
        }

        /// <summary>
        /// Existing workers are shut down before the list is cleared, so no running thread is left
        /// without a list entry.
        /// </summary>
        protected void ApplyConnectionSettings()
        {
            if (this.workers != null)
            {
                this.CancelAllWorkers();
                this.workers.Clear();
            }
            else
            {
                this.workers = new List<DownloadJob2>();
            }

            int count = this.engine.GetContext().preferences.downloadPreference.connectionNumber;
            // A count above TransferLimits.ChunkSize is replaced by TransferLimits.MinAttempts.
            // The value is then written back, so the preference shows the count actually used; a
            // count of zero or below adds no workers.
            if (count > TransferLimits.ChunkSize)
            {
                count = TransferLimits.MinAttempts;
            }
            this.engine.GetContext().preferences.downloadPreference.connectionNumber = count;

            for (int index = 0; index < count; index++)
            {
                this.AddWorker();
            }
        }

        protected DownloadWorker AddWorker()
        {
            // The job index is Count + 1, so indices start at 1 and follow list order. After
            // RemoveLastWorker, the next worker added reuses the removed index.
            DownloadWorker worker = new DownloadWorker(this.workers.Count + 1, this, this.engine);
            this.workers.Add(worker);
            this.StartWorkerThread(worker);
            return worker;
        }

        /// <summary>
        /// Only creates and configures the thread; callers start it. A thread that is still alive
        /// is first shut down, which also suspends its current job.
        /// </summary>
        protected void StartWorkerThread(DownloadWorker worker)
        {
            if (worker == null)
            {
                return;
            }

            if (worker.WorkerThread != null && worker.WorkerThread.IsAlive)
            {
                this.ShutdownWorker(worker);
            }

            Thread thread = new Thread(new ThreadStart(worker.RunJobLoop));
            // A background thread does not keep the process alive when the foreground threads end.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.MTA);
            thread.Name = string.Concat(ParameterEncoder.P('/', 1284314256, typeof(SettingsBase), 1), worker.JobIndex, ResourceLookup.j(309488955, 2, null));
            thread.Priority = this.engine.GetContext().preferences.downloadPreference.threadPriority;
            worker.WorkerThread = thread;
        }

        /// <summary>
        /// Without IsReadyToRun the new thread stays Unstarted. A later JoinWorkerThreads replaces
        /// it with a fresh thread and starts that one.
        /// </summary>
        protected void WaitForThreads()
        {
            DownloadWorker worker = this.AddWorker();
            if (this.engine.GetContext().IsReadyToRun())
            {
                worker.WorkerThread.Start();
            }
        }

        /// <summary>
        /// Sets downloadStatus false at the first worker that cannot continue and returns without
        /// invoking the engine. Otherwise it sets true, also for a null or empty list, and queues
        /// GetHistory on the engine.
        /// </summary>
        public void UpdateDownloadStatus()
        {
            if (this.workers != null)
            {
                for (int index = 0; index < this.workers.Count; index++)
                {
                    if (!((DownloadWorker) this.workers[index]).CanContinue())
                    {
                        this.engine.GetContext().downloadStatus = false;
                        return;
                    }
                }
            }
            this.engine.GetContext().downloadStatus = true;
            this.engine.BeginInvoke(this.engine.GetHistory(), null);
        }

        /// <summary>
        /// A null or empty list counts as all paused.
        /// </summary>
        public bool AreAllWorkersPaused()
        {
            if (this.workers == null)
            {
                return true;
            }
            for (int index = 0; index < this.workers.Count; index++)
            {
                if (!((DownloadWorker) this.workers[index]).CheckPaused())
                {
                    return false;
                }
            }
            return true;
        }

        public void ApplyWorkerSetting(bool paused)
        {
            if (this.workers != null)
            {
                for (int index = 0; index < this.workers.Count; index++)
                {
                    ((DownloadWorker) this.workers[index]).SetPaused(paused);
                }
            }
        }

        protected void RemoveLastWorker()
        {
            DownloadWorker worker = (DownloadWorker) this.workers[this.workers.Count - 1];
            this.ShutdownWorker(worker);
            this.workers.Remove(worker);
        }

        protected void ShutdownWorker(DownloadWorker worker)
        {
            if (worker == null || worker.WorkerThread == null)
            {
                return;
            }

            // Errors from AbortWorker are ignored so the thread shutdown below still runs.
            try
            {
                worker.AbortWorker();
            }
            catch
            {
            }

            try
            {
                try
                {
                    // Interrupt is used only while the thread is blocked in a wait, sleep or join,
                    // to wake it.
                    if ((worker.WorkerThread.ThreadState & ThreadState.WaitSleepJoin) != 0)
                    {
                        worker.WorkerThread.Interrupt();
                    }
                }
                catch
                {
                }

                try
                {
                    // the stopped worker ends by itself; only one still running is aborted (on Mono an abort at times leaves
                    // the thread's lock held as it dies, and Join, Abort or ThreadState on it then wait forever)
                    worker.Stop();
                    if (!worker.WorkerThread.Join(2000))
                    {
                        worker.WorkerThread.Abort();
                        // let the aborted thread end before it is dropped: Mono's finalizer aborts the process on a live one
                        worker.WorkerThread.Join(2000);
                    }
                }
                catch
                {
                }

                // Cleared even when the join or abort above threw, so the worker is never left
                // pointing at the old thread.
                worker.WorkerThread = null;
            }
            catch
            {
            }

            try
            {
                // once the worker has ended (an idle one woken by the interrupt may take a file before Stop): a file still coming in
                // (one done is on the completed or failed queue)
                if (worker.Kind != null && worker.Kind.queue == null)
                {
                    // A Job2 keeps its own object and gets the worker's save path. Any other kind
                    // goes through RetryJob.EnsureRetry with that save path before being queued.
                    if (worker.Kind is Job2)
                    {
                        ((Job2) worker.Kind).savePath = worker.SavePath;
                        this.engine.GetContext().suspendedDownloadJobs.T(worker.Kind);
                    }
                    else
                    {
                        object retry = RetryJob.EnsureRetry(worker.Kind, worker.SavePath, this.engine.GetContext(), true);
                        this.engine.GetContext().suspendedDownloadJobs.T(retry as JobType);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Because the pool is set to null first, ProcessWorkers rebuilds it from the current
        /// connection-number preference. This is how a changed count takes effect.
        /// </summary>
        protected void RefreshWorkers()
        {
            this.ClearWorkers();
            this.ProcessWorkers();
        }

        internal void Refresh()
        {
            this.RefreshWorkers();
        }

        /// <summary>
        /// True with no context or a connection count below 1. Otherwise it is false while the
        /// pending queue's K() is 1 or more, and true only when the suspended queue's K() is below
        /// 1. For example, pending 0 and suspended 2 gives false.
        /// </summary>
        internal bool CanDownload()
        {
            ProjectContext projectContext = this.engine.GetContext();
            if (projectContext == null)
            {
                return true;
            }
            if (projectContext.preferences.downloadPreference.connectionNumber < 1)
            {
                return true;
            }
            if (projectContext.pendingDownloadJobQueue.K() >= 1)
            {
                return false;
            }
            return projectContext.suspendedDownloadJobs.K() < 1;
        }

        protected void ProcessWorkers()
        {
            ProjectContext projectContext = this.engine.GetContext();
            if (projectContext != null)
            {
                projectContext.downloadStatus = this.CanDownload();
            }

            // An existing non-empty pool is not rebuilt; each worker instead gets a new thread
            // through JoinWorkerThreads.
            if (this.workers != null && this.workers.Count != 0)
            {
                this.JoinWorkerThreads();
                return;
            }

            this.ApplyConnectionSettings();
            for (int index = 0; index < this.workers.Count; index++)
            {
                try
                {
                    Thread thread = ((DownloadWorker) this.workers[index]).WorkerThread;
                    // Only threads still Unstarted are started. Each worker's failure is
                    // swallowed, so one bad thread does not stop the rest from starting.
                    if ((thread.ThreadState & ThreadState.Unstarted) != 0)
                    {
                        thread.Start();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Despite the name, this calls Stop on every worker; each thread then ends through its own
        /// job loop.
        /// </summary>
        protected void StartAllWorkers()
        {
            if (this.workers != null)
            {
                foreach (DownloadWorker worker in this.workers)
                {
                    worker.Stop();
                }
            }
        }

        protected void CancelAllWorkers()
        {
            if (this.workers != null)
            {
                foreach (DownloadJob2 job in this.workers)
                {
                    // The as cast yields null for an element that is not a DownloadWorker, and
                    // ShutdownWorker returns at once for null.
                    this.ShutdownWorker(job as DownloadWorker);
                }
            }
        }

        protected void JoinWorkerThreads()
        {
            ProjectContext projectContext = this.engine.GetContext();
            if (projectContext != null)
            {
                projectContext.downloadStatus = this.CanDownload();
            }

            if (this.workers == null)
            {
                return;
            }

            // Each worker gets a newly created thread, and any live old one is shut down first.
            // The new thread is started whether or not the context reports it is ready to run.
            for (int index = 0; index < this.workers.Count; index++)
            {
                DownloadWorker worker = (DownloadWorker) this.workers[index];
                this.StartWorkerThread(worker);
                worker.WorkerThread.Start();
            }
        }

        protected void ClearWorkers()
        {
            if (this.workers != null)
            {
                this.CancelAllWorkers();
                this.workers.Clear();
                // Setting the list to null, not just clearing it, makes the next ProcessWorkers
                // build a new pool.
                this.workers = null;
            }
        }

        public List<DownloadJob2> GetWorkers()
        {
            return this.workers;
        }

        /// <summary>
        /// Returns the event's KeyChar; the b and d parameters are not read.
        /// </summary>
        internal static char GetKeyChar<T0>(T0 a, char b, int d) where T0 : System.Windows.Forms.KeyPressEventArgs
        {
            return a.KeyChar;
        }

        /// <summary>
        /// Returns the item's Text; the b and d parameters are not read.
        /// </summary>
        internal static string GetItemText<T0>(T0 a, int b, int d) where T0 : System.Windows.Forms.ListViewItem
        {
            return a.Text;
        }
    }
}
