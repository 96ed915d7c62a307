/*
 * Monitors a running crawl project on screen: it binds to a project context, its parsing and
 * download managers, and two data tables supplied by the view, then drives five Windows Forms
 * timers that refresh progress text, worker rows, summary counts, disk space and autosave. The
 * constructor wires the project in through Configure and builds the timers stopped;
 * ApplyTimerState starts them and StopTimers stops them. Every second the work timer updates
 * statistics and then calls ApplyRunState, which runs the completion handling once per start after
 * both project status flags are set. The handlers share state through protected fields that
 * Configure fills and ResetState clears.
 */
namespace Support
{
    using Velrinia.Application.WebSpiderFamily.UserInterface;
    using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
    using Velrinia.WebSpider;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Management;
    using System.Windows.Forms;

    /// <summary>
    /// Owns the timers and the per-project references; all handlers run on the UI thread because
    /// Windows Forms timers raise Tick through the message loop.
    /// </summary>
    public class ProjectRunner
    {
        /// <summary>
        /// Resolved once in the static constructor: LowDiskSpaceTitle goes to the disk warning,
        /// StatusFormat and ExitPromptText build the completion message, and ShutdownPromptCaption
        /// captions the prompt in CheckOfflineState.
        /// </summary>
        public static readonly string LowDiskSpaceTitle;
        public static readonly string StatusFormat;
        public static readonly string ExitPromptText;
        public static readonly string ShutdownPromptCaption;
        /// <summary>
        /// Millisecond intervals, set in the constructor before CreateTimers reads them: Secondary
        /// 10 feeds ProgressTimer, Tertiary 100 feeds RetryTimer, Primary 1000 feeds WorkTimer and
        /// ProgressTimerInterval 10000 feeds DiskCheckTimer, so the names do not match the timers
        /// they drive.
        /// </summary>
        public readonly int SecondaryTimerInterval;
        public readonly int TertiaryTimerInterval;
        public readonly int PrimaryTimerInterval;
        public readonly int ProgressTimerInterval;

        /// <summary>
        /// Source of the two tables and target of every text and progress update.
        /// </summary>
        protected ProjectView View;

        /// <summary>
        /// Grid read by WriteSummary: rows 0 to 3 hold pending, completed, failed and total, with
        /// column 0 for parsing and column 1 for downloads.
        /// </summary>
        protected DataTable SummaryTable;

        /// <summary>
        /// One row per download worker, rewritten by FillDetailTable on every retry tick; it needs
        /// at least as many rows as there are workers.
        /// </summary>
        protected DataTable DetailTable;

        protected ProjectContext Project;

        protected DownloadPreference DownloadPreference;

        protected ParsingPreference ParsingPreference;

        protected JobQueue InputQueue;

        protected JobQueue OutputQueue;

        /// <summary>
        /// Parsing manager that supplies CurrentJob and JobList in Configure; null leaves both
        /// null.
        /// </summary>
        protected ParsingThreadManager JobSource;

        /// <summary>
        /// Always read through a cast to DownloadJob2 by the tick handlers.
        /// </summary>
        protected CrawlSession CurrentJob;

        protected List<DownloadJob2> JobList;

        /// <summary>
        /// Download manager whose worker list is re-read on each retry tick and whose worker count
        /// RecordBatch adjusts.
        /// </summary>
        protected DownloadManager JobStore;

        /// <summary>
        /// Replaced on every retry tick and read by UpdateJobStatistics to collect per-worker
        /// attempts.
        /// </summary>
        protected List<DownloadJob2> ActiveJobs;

        protected Timer WorkTimer;

        protected Timer ProgressTimer;

        protected Timer RetryTimer;

        protected Timer AutoSaveTimer;

        protected Timer DiskCheckTimer;

        /// <summary>
        /// Seconds counter seeded from the project's elapsed time; UpdateJobStatistics adds one per
        /// call and divides total bytes by it for the average figure.
        /// </summary>
        protected int TickCount;

        protected JobType CurrentJobType;

        protected MemoryOptions StorageOptions;

        /// <summary>
        /// WMI object for the save drive; null when it could not be built, which turns
        /// CheckDiskSpace into a no-op.
        /// </summary>
        protected ManagementObject DiskInfo;

        protected IWebSpiderView Host;

        /// <summary>
        /// Last sums computed by WriteSummary across pending, completed and failed jobs.
        /// </summary>
        public int TotalJobCount;

        public int TotalDownloadCount;

        private JobScheduler jobScheduler;

        /// <summary>
        /// Lock used only by ApplyRunState; InitializeLocked locks on the instance itself, so the
        /// two do not exclude each other.
        /// </summary>
        private object syncRoot;

        /// <summary>
        /// Enabled is true once completion handling has run; ApplyTimerState clears it so the next
        /// run can complete again.
        /// </summary>
        private BrowserHelper.StateHolder runState;

        /// <summary>
        /// Resolves the shared message strings once, after the serialization resolver is
        /// registered.
        /// </summary>
        static ProjectRunner()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
            LowDiskSpaceTitle = RegistryAccess.DecodeString(605063229, 2, null);
            StatusFormat = RegistryAccess.DecodeString(605063961, 0, null);
            ExitPromptText = RegistryAccess.DecodeString(605064033, 7, null);
            ShutdownPromptCaption =
                ItemList.ItemEnumerator.GetApplicationInfo(183, 'Ú') + PreferencesPanel3.LookupString(1421703990, 6, 5L);
        }

        /// <summary>
        /// View and Host must be assigned before Configure, because EnsureScheduler calls View and
        /// InitializeDiskInfo calls Host.
        /// </summary>
        public ProjectRunner(ProjectView a, IWebSpiderView k)
        {
            runState = new BrowserHelper.StateHolder();
            // These must be set before CreateTimers: a Windows Forms Timer rejects an interval
            // below 1 with ArgumentOutOfRangeException, so a zero interval would fail
            // construction.
            this.SecondaryTimerInterval = 10;
            this.TertiaryTimerInterval = 100;
            this.PrimaryTimerInterval = 1000;
            this.ProgressTimerInterval = 10000;
            syncRoot = new object();
            this.View = a;
            Host = k;
            // Both tables are taken from the view once and kept for the runner's lifetime.
            SummaryTable = a.GetSourceTable();
            DetailTable = a.GetProjectTable();
            // The host's current context and managers are bound here; InitializeLocked repeats
            // this later under a lock.
            Configure(k.GetContext(), k.GetProject(), k.GetScheduler());
            // Timers are created stopped; nothing ticks until ApplyTimerState runs.
            CreateTimers();
        }

        /// <summary>
        /// Only drops the project references; timers and their handlers are left as they are.
        /// </summary>
        ~ProjectRunner()
        {
            ResetState();
        }

        /// <summary>
        /// Runs every 10 ms and mirrors the current job's address, depth, byte limit and byte count
        /// into the view.
        /// </summary>
        protected void OnProgressTick(object a, EventArgs k)
        {
            try
            {
                // The text updates are skipped without a current job, and Kind may be null before
                // the job has an address.
                if (CurrentJob != null)
                {
                    if (((DownloadJob2)CurrentJob).Kind != null)
                    {
                        View.SetUrlText(((DownloadJob2)CurrentJob).Kind.url);
                        View.SetCountText(((DownloadJob2)CurrentJob).Kind.level);
                    }

                    View.SetBytesText(((DownloadJob2)CurrentJob).sizeLimit);
                    View.SetSizeText(((DownloadJob2)CurrentJob).totalBytes);
                }

                // Percentage as totalBytes * 100 / sizeLimit, for example 512 of 2048 bytes gives
                // 25; with no current job this line throws and the empty catch ends the tick,
                // leaving the bar unchanged.
                View.SetProgressValue((int)(((DownloadJob2)CurrentJob).totalBytes * (double)100 / ((DownloadJob2)CurrentJob).sizeLimit));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the project-bound fields; ParsingPreference, JobList, the scheduler, DiskInfo and
        /// the timers are kept.
        /// </summary>
        protected void ResetState()
        {
            Project = null;
            DownloadPreference = null;
            InputQueue = null;
            OutputQueue = null;
            JobSource = null;
            CurrentJob = null;
            JobStore = null;
            ActiveJobs = null;
            CurrentJobType = null;
        }

        /// <summary>
        /// Rebinds the runner to a new project while holding the instance monitor; the Monitor.Exit
        /// in the finally pairs with the entry call on the same object.
        /// </summary>
        public void InitializeLocked(ProjectContext a, ParsingThreadManager k, DownloadManager t)
        {
            WinFormsHelpers.EnterLock<object>(this, '©', 240);
            try
            {
                Configure(a, k, t);
            }
            finally
            {
                // Released in finally so an exception escaping Configure cannot leave the instance
                // locked.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Copies everything the tick handlers need from the project and managers; any exception is
        /// swallowed, so fields after the failing step keep their previous values.
        /// </summary>
        protected void Configure(ProjectContext a, ParsingThreadManager k, DownloadManager t)
        {
            try
            {
                Project = a;
                // A null project clears all shared state, and the handlers then see null fields.
                if (Project == null)
                {
                    ResetState();
                    return;
                }

                DownloadPreference = Project.preferences.downloadPreference;
                ParsingPreference = Project.preferences.parsingPreference;
                TimeSpan elapsed = a.GetElapsedTime();
                // Seeded from the stored elapsed time, so the per-second average continues from
                // the restored run rather than restarting at zero.
                this.TickCount = (int)ResourceLookup.m(ref elapsed, 'Μ', 912);
                InputQueue = Project.GetPendingParsingQueue();
                OutputQueue = Project.GetPendingDownloadQueue();

                // The scheduler must exist before UpdateScheduler below dereferences it.
                EnsureScheduler();

                JobSource = k;
                if (JobSource != null)
                {
                    // The folder list is cast to List<DownloadJob2>; a different type throws and
                    // the catch leaves JobStore and the later fields unset.
                    CurrentJob = JobSource.GetFirstJob();
                    JobList = (List<DownloadJob2>)JobSource.ListFolders();
                }
                else
                {
                    CurrentJob = null;
                    JobList = null;
                }

                // The worker list taken here is only a first snapshot; OnRetryTick replaces it on
                // every tick.
                JobStore = t;
                if (JobStore != null)
                {
                    ActiveJobs = JobStore.GetWorkers();
                }
                else
                {
                    ActiveJobs = null;
                }

                // The scheduler is created only once, so later projects reach it only through this
                // context update.
                UpdateScheduler();

                CurrentJobType = Project.PeekNextJob();
                // Runs last because it reads the save directory from the Project just assigned.
                InitializeDiskInfo();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the scheduler on first use only; View.CreateLoadTask is called just that once.
        /// </summary>
        private void EnsureScheduler()
        {
            if (jobScheduler == null)
            {
                jobScheduler = new JobScheduler(View.CreateLoadTask(), Project);
            }
        }

        private void UpdateScheduler()
        {
            jobScheduler.UpdateContext(Project);
        }

        /// <summary>
        /// Builds the WMI object for the drive that holds the save directory; any failure leaves
        /// DiskInfo null so disk checks stop silently.
        /// </summary>
        protected void InitializeDiskInfo()
        {
            try
            {
                // The free-space limit is stored before the path work, so it is set even if
                // building the path throws.
                StorageOptions = Host.AppContext().memoryOptions;
                string saveDirectory = Project.preferences.savePreference.saveDirectory;
                // The drive part is cut from index 0 up to colonIndex, or to a length from another
                // helper when colonIndex is -1, then wrapped between two resolved strings into a
                // management path.
                int colonIndex = ConfigStore.Y<string>(saveDirectory, ':', 805, 807);
                string text = ParsingThreadManager.SliceText<string>(saveDirectory, 0,
                    colonIndex == -1
                        ? LinkTagDialog.x<string>(saveDirectory, 841, '͎')
                        : colonIndex, '̩', 'ͥ');
                string path = FlagTests.ConcatToString<string, string, string>(
                    RegistryAccess.DecodeString(605064885, 8, null), text,
                    BaseForm.y(1330116343, null, 4), 63, 100);
                // Constructing the object does not query it; CheckDiskSpace calls Get on each
                // tick.
                this.DiskInfo = new ManagementObject(path);
            }
            catch
            {
                // A null DiskInfo disables CheckDiskSpace without further errors.
                this.DiskInfo = null;
            }
        }

        /// <summary>
        /// Creates the five timers and wires each to its handler; none is started here.
        /// </summary>
        protected void CreateTimers()
        {
            // WorkTimer, every 1000 ms, drives statistics and the completion check through
            // OnStatusTick.
            WorkTimer = new Timer();

            WorkTimer.Interval = (int)this.PrimaryTimerInterval;
            WorkTimer.Tick += OnStatusTick;

            ProgressTimer = new Timer();
            ProgressTimer.Interval = (int)this.SecondaryTimerInterval;
            ProgressTimer.Tick += OnProgressTick;

            RetryTimer = new Timer();
            RetryTimer.Interval = (int)this.TertiaryTimerInterval;
            RetryTimer.Tick += OnRetryTick;

            AutoSaveTimer = new Timer();
            // The interval comes from the autosave minutes option; 0 minutes gives 0 ms, which the
            // Timer rejects, and construction then fails.
            AutoSaveTimer.Interval = ProjectRunner.MinutesToMilliseconds((uint)Host.AppContext().generalOptions
                .autoSaveProjectMinutes);
            AutoSaveTimer.Tick += OnAutoSaveTick;

            DiskCheckTimer = new Timer();
            DiskCheckTimer.Interval = (int)this.ProgressTimerInterval;
            DiskCheckTimer.Tick += CheckDiskSpace;
        }

        /// <summary>
        /// Converts minutes to milliseconds, for example 5 gives 300000.
        /// </summary>
        public static int MinutesToMilliseconds(uint a)
        {
            int num = 60000;
            uint num2 = a;
            // The product is int, so above 35791 minutes it passes int.MaxValue and wraps in the
            // default unchecked context.
            return num * (int)num2;
        }

        /// <summary>
        /// Autosave is allowed only when the project reports it is ready to run; with a null
        /// Project and a true argument this throws.
        /// </summary>
        public void SetAutoSave(bool a)
        {
            if (a && Project.IsReadyToRun())
            {
                DialogHost2.Uw.j<Timer>(AutoSaveTimer, 'ʟ', 760);
            }
            else
            {
                // Any other case, including a false argument, simply stops the autosave timer.
                AutoSaveTimer.Stop();
            }
        }

        /// <summary>
        /// Takes effect on the running timer through the Interval setter, with the same minute
        /// conversion and limits.
        /// </summary>
        public void SetAutoSaveInterval(uint a)
        {
            AutoSaveTimer.Interval = ProjectRunner.MinutesToMilliseconds(a);
        }

        /// <summary>
        /// Runs every 10 seconds and warns when the save drive falls below the configured
        /// free-space limit.
        /// </summary>
        protected void CheckDiskSpace(object a, EventArgs k)
        {
            try
            {
                if (DiskInfo != null)
                {
                    // Get refreshes the cached properties, so each tick compares a current value.
                    DiskInfo.Get();
                    // The property value is unboxed to ulong, which succeeds only if WMI boxed
                    // exactly a ulong; any other type throws into the empty catch.
                    if ((ulong)(DiskInfo.Properties[ResourceLookup.j(309489271, 3, null)]
                                   .Value) < StorageOptions.freeDiskSpaceLimitBytes)
                    {
                        // The timer keeps running, so every tick while the drive stays below the
                        // limit repeats the state change and the warning balloon.
                        StateDispatcher.SetStateReady(Host);
                        BaseForm.PQ(Host, System.Drawing.SystemIcons.Warning,
                            Host.ProjectName(), ProjectRunner.LowDiskSpaceTitle, null);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the project on the autosave interval and logs the project's elapsed time after the
        /// save.
        /// </summary>
        protected void OnAutoSaveTick(object a, EventArgs k)
        {
            Host.AppendLog(NativeHelpers.ResourceStrings.MessageKey09);
            DialogHost2.Uw.j<Timer>(AutoSaveTimer, 'ſ', 281);
            Host.ActiveSession().GetProjectView().SaveProject();
            IWebSpiderView acE = Host;
            TimeSpan num1 = (TimeSpan)Project.GetElapsedTime();
            acE.AppendLog(NativeHelpers.ResourceStrings.ResolveName(num1.ToString()));

            // Restarted after the save, so the next interval counts from when saving finished.
            AutoSaveTimer.Start();
        }

        /// <summary>
        /// Brings the download manager's worker count in line: a positive count opens that many
        /// workers, a negative one closes that many, and zero does nothing, not even logging.
        /// </summary>
        public void RecordBatch(int a, IFolderContainer k)
        {
            // Returning early also skips both log lines.
            if (a == 0)
            {
                return;
            }

            object acs = Host.DisplayName();
            Host.AppendLog(NativeHelpers.ResourceStrings.MessageKey13);

            // For example a = 2 calls Open twice, and a = -3 calls Close three times in the loop
            // below.
            if (a > 0)
            {
                int num1 = 0;
                while (num1 < a)
                {
                    k.Open();
                    ++num1;
                }
            }
            else
            {
                // Counting up from the negative value to 0 gives exactly |a| Close calls.
                int num1 = a;
                while (num1 < 0)
                {
                    k.Close();
                    ++num1;
                }
            }

            // The display name is captured before the batch and logged after it.
            Host.AppendLog(acs as string);
        }

        /// <summary>
        /// Rewrites the worker table: it first adjusts the worker count, then writes one row per
        /// worker in list order.
        /// </summary>
        private void FillDetailTable(DataTable a, int k, IFolderContainer t)
        {
            try
            {
                // Paired with EndInit at the end; an exception in between skips EndInit because
                // the catch is empty.
                SettingsXml.BeginTableInit<DataTable>(a, 'ǿ', 444);
                // Runs before the folders are listed, so the rows reflect workers opened or closed
                // by this call.
                RecordBatch(k, t);
                object obj1 = t.ListFolders();
                int index = 0;
                // Rows are addressed by worker index, so the table needs at least as many rows as
                // workers or the indexer throws into the catch.
                while (index < ((List<DownloadJob2>)obj1).Count)
                {
                    object acJ = (obj1 as List<DownloadJob2>)[index];
                    UiHelpers.SetRowValue<object, DataRow>(
                        ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(a, 724, 758), index, 880, 783),
                        0,
                        FileItem.k<object, object>(SettingsXml.a(6, '\u001C', 86942130, null), index + 1, 166, 151),
                        116, 85);
                    object job = (acJ as DownloadJob2).Kind;
                    if (job is JobType)
                    {
                        UiHelpers.SetRowValue<object, DataRow>(
                            ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(a, 79, 109), index, 675, 732),
                            0, (job as JobType).url, 20, 53);
                        UiHelpers.SetRowValue<object, DataRow>(
                            ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(a, 939, 905), index, 386, 509),
                            1, (job as JobType).level, 777, 808);
                        UiHelpers.SetRowValue<object, DataRow>(
                            ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(a, 923, 953), index, 369, 270),
                            3, ((DownloadJob2)acJ).totalBytes, 378, 347);
                        // A sizeLimit of -1 marks an unknown size; otherwise column 4 gets the
                        // percentage, for example 300 of 1200 bytes gives 25 followed by the
                        // resolved suffix.
                        if (((DownloadJob2)acJ).sizeLimit != -1L)
                        {
                            a.Rows[index][2] = ((DownloadJob2)acJ).sizeLimit;
                            a.Rows[index][4] = string.Concat(
                                (int)((acJ as DownloadJob2).totalBytes * 100d / ((DownloadJob2)acJ).sizeLimit),
                                RegistryAccess.DecodeString(605064921, 5, null));
                        }
                        else
                        {
                            // Unknown sizes get placeholder text in both the limit and the
                            // percentage columns.
                            a.Rows[index][2] = ConfigStore.StringResolver.S(401906509, k, typeof(IWebSpiderView), 4);
                            a.Rows[index][4] = ResourceLookup.j(309489272, 0, null);
                        }
                    }
                    else
                    {
                        UiHelpers.SetRowValue<object, DataRow>(
                            ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(a, 734, 764), index, 294, 345),
                            1, PreferencesPanel3.LookupString(1421701378, 3, 3L), 748, 717);
                        UiHelpers.SetRowValue<object, DataRow>(
                            ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(a, 502, 468), index, 947, 972),
                            2, PreferencesPanel3.LookupString(1421701385, 8, 5L), 764, 733);
                        UiHelpers.SetRowValue<object, DataRow>(
                            ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(a, 2, 32), index, 577, 574),
                            3, PreferencesPanel3.LookupString(1421701376, 1, 6L), 574, 543);
                        UiHelpers.SetRowValue<object, DataRow>(
                            ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(a, 295, 261), index, 503, 392),
                            4, PreferencesPanel3.LookupString(1421701377, 0, 7L), 557, 524);
                    }

                    index++;
                }

                // Completes the table update started by BeginTableInit above.
                a.EndInit();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs every 100 ms and keeps the worker count matched to the configured connection number
        /// before redrawing the table.
        /// </summary>
        protected void OnRetryTick(object a, EventArgs k)
        {
            // the download manager makes a new worker list when it restarts its workers
            ActiveJobs = JobStore != null ? JobStore.GetWorkers() : null;
            if (ActiveJobs == null)
            {
                return;
            }

            // Difference between configured and running workers, for example 4 connections with 6
            // workers gives -2, which closes two workers.
            int num = (int)DownloadPreference.connectionNumber - ActiveJobs.Count;
            // The download manager itself is passed as the folder container that RecordBatch opens
            // or closes workers on.
            FillDetailTable(DetailTable, num, JobStore);
        }

        /// <summary>
        /// Skips the per-second update when the project has no statistics object.
        /// </summary>
        public void TryUpdateStatistics()
        {
            if (Project.GetJobStatistics() == null)
            {
                return;
            }

            UpdateJobStatistics();
        }

        /// <summary>
        /// Copies the six queue counts into the summary grid and derives both totals; any exception
        /// leaves the grid partly written.
        /// </summary>
        protected void WriteSummary()
        {
            try
            {
                int num1 = Project.pendingParsingJobQueue.GetCountUnlocked();
                UiHelpers.SetRowValue<object, DataRow>(
                    ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(SummaryTable, 611, 577), 0, 31, 96),
                    0, num1, 278, 311);
                int num2 = Project.completedParsingJobs.GetCountUnlocked();
                UiHelpers.SetRowValue<object, DataRow>(
                    ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(SummaryTable, 423, 389), 1, 180, 203),
                    0, num2, 6, 39);
                int num3 = Project.failedParsingJobs.GetCountUnlocked();
                UiHelpers.SetRowValue<object, DataRow>(
                    ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(SummaryTable, 38, 4), 2, 4, 123),
                    0, num3, 929, 896);
                // Total is pending plus completed plus failed, for example 10 + 25 + 2 = 37.
                this.TotalJobCount = num1 + num2 + num3;
                UiHelpers.SetRowValue<object, DataRow>(
                    ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(SummaryTable, 187, 153), 3, 240, 143),
                    0, this.TotalJobCount, 989, 1020);
                num1 = Project.pendingDownloadJobQueue.GetCountUnlocked();
                UiHelpers.SetRowValue<object, DataRow>(
                    ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(SummaryTable, 21, 55), 0, 990, 929),
                    1, num1, 725, 756);
                num2 = Project.completedDownloadJobs.GetCountUnlocked();
                UiHelpers.SetRowValue<object, DataRow>(
                    ProxyWrapper.a<DataRowCollection>(CookieHelper.GetRows<DataTable>(SummaryTable, 903, 933), 1, 217, 166),
                    1, num2, 34, 3);
                num3 = Project.failedDownloadJobs.GetCountUnlocked();
                CookieHelper.GetRows<DataTable>(SummaryTable, 378, 344)[2][1] = (object)num3;
                // The download total is stored in the field and written to row 3 in one
                // expression.
                SummaryTable.Rows[3][1] = (object)(this.TotalDownloadCount = num1 + num2 + num3);
                // The view's directory text receives processed bytes plus the speed value.
                long num4 = Project.GetSpeed();
                long n = Project.GetProcessedBytes();
                View.SetFileSizeText(n);
                View.SetDownloadedText(num4);
                View.SetDirectoryText(n + num4);
            }
            catch
            {
            }
        }

        /// <summary>
        /// After a run that completed no parsing or download job at all and has a single start
        /// entry matching a resolved string, it stops the crawl if a connection check passes,
        /// optionally after a Yes/No prompt.
        /// </summary>
        private void CheckOfflineState()
        {
            int flags = 0;
            int reserved = 0;
            // Any completed job in either stage means the run did work, so nothing is prompted.
            if (Project.completedParsingJobs.GetCount() != 0)
            {
                return;
            }

            if (Project.completedDownloadJobs.GetCount() != 0)
            {
                return;
            }

            if (Project.mainJobAdapter.C() != 1)
            {
                return;
            }

            // The single entry must match the resolved string exactly as MatchString decides.
            if (!UpdateChecker.MatchString<string, string>(Project.mainJobAdapter.L()[0],
                    FlatStyleApplier.DecryptCachedString(null, typeof(TokenRecord), 1198587060, 5), 103, 2))
            {
                return;
            }

            // The two ref values are passed in as 0 and are not read after the call.
            if (!ConnectionApi.CheckConnection(ref flags, ref reserved))
            {
                return;
            }

            string message;
            // When prompting is chosen, any answer other than Yes leaves the crawl untouched.
            if (DialogHost2.d())
            {
                if (DialogResult.Yes != BaseForm.PL(Host, null,
                        ItemList.ItemEnumerator.GetApplicationInfo(416, 'Ǎ'), ShutdownPromptCaption, null,
                        SettingsXml.a(3, '¦', 86942150, null), SettingsXml.a(7, '\u0012', 86945185, null)))
                {
                    return;
                }

                message = DialogHost2.I()
                    ? SettingsXml.a(3, 'Æ', 86941993, null)
                    : SettingsXml.a(1, '÷', 86942165, null);
            }
            else
            {
                // Without a prompt the second message text is always used.
                message = SettingsXml.a(1, '÷', 86942165, null);
            }

            // The message is shown before StopCrawl, so it is visible while the crawl stops.
            Host.ProgressView().FQ(message);
            Host.StopCrawl();
        }

        /// <summary>
        /// Fills the completion dialog with the summary, wires its two open buttons to the save
        /// location, and shows it modally owned by Host.
        /// </summary>
        private DialogResult ShowCompletionDialog(BaseForm a, string k)
        {
            bool ready = IsProjectReady(Project);
            // A start list with fewer than two entries selects the single-address wording for the
            // details text.
            bool singleAddress = Project.mainJobAdapter.C() < 2;
            string details = null;
            // Details text is added only when IsProjectReady holds, otherwise it stays null.
            if (ready)
            {
                details = PatternMatches.ConcatStrings<string, string>(
                    ConfigStore.StringResolver.S(401904822, 11, typeof(SettingsXml.WriteHandler), 3),
                    singleAddress
                        ? BrowserControl.FeatureSettings.DecodeStringEntry('\u0007', 16, 334938508, 1)
                        : BrowserControl.FeatureSettings.DecodeStringEntry('|', 15, 334938522, 2), 513, 'ɜ');
            }

            string title = RegistryAccess.DecodeString(605064923, 2, null);
            a.r(PatternMatches.ConcatStrings<string, string>(ResourceLookup.j(309489152, 2, k), Host.ProjectName(), 618, 'ȷ'),
                null, k, null, null, null, details, title, SettingsXml.a(4, 'z', 86945186, null),
                new EventHandler(this.OnOpenPageClick), new EventHandler(OnOpenFolderClick),
                new EventHandler(BaseForm.i));
            // The dialog's s button becomes the accept button, so Enter triggers OnOpenPageClick.
            ConnectionApi.SetAcceptButton<Form, IButtonControl>(a, a.s, 423, 484);
            a.A();
            StringResources.SetShowInTaskbar<Form>(a, false, 573, 'ȝ');
            ControlAccessor.SetTopMost<Form>(a, false, 609, 'Ɂ');
            try
            {
                // Each button is enabled only when its target exists: the formatted save path as a
                // file, the raw save directory as a folder; the catch keeps the dialog showing if
                // either check throws.
                a.s.Enabled = UpdateChecker.FileExists<string>(FormatSaveDirectory(), 383, 367);
                a.k.Enabled = System.IO.Directory.Exists(GetSaveDirectory());
            }
            catch
            {
            }

            // Host is cast to IWin32Window as the owner; the result is returned, though
            // ApplyRunState ignores it.
            return a.ShowDialog((IWin32Window)Host);
        }

        /// <summary>
        /// Asks the user to confirm the configured completion action, with the action's name in
        /// both the caption and the message.
        /// </summary>
        public DialogResult ConfirmShutdown()
        {
            string actionName = GeneralOptions.ToActionName(
                Host.AppContext().generalOptions.autoShutdownActionOptionOnProjectCompletion);
            string caption = FlagTests.ConcatToString<string, string, string>(actionName,
                SettingsXml.a(4, '\u008F', 86942052, null), MainForm.BuildPrefix(), 1014, 941);
            string message = FlagTests.ConcatToString<string, string, string>(
                BrowserControl.FeatureSettings.DecodeStringEntry('\u0003', 29, 334938737, 6),
                NullFrame.NormalizeDirectory<string>(actionName, 9, 64),
                RegistryAccess.DecodeString(605064936, 3, null), 495, 436);
            // ApplyRunState proceeds with the action on any result other than Cancel.
            return BaseForm.PP(Host, WinFormsHelpers.GetWarningIcon('ɨ', 519), caption, message, null,
                actionName + ParameterEncoder.P('(', 1284313989, typeof(Jw), 7), null, true, 25);
        }

        /// <summary>
        /// Runs the progress, worker and statistics updates at once so the view shows final figures
        /// before completion handling; null arguments are fine because none of them reads sender or
        /// event args.
        /// </summary>
        private void RefreshAll()
        {
            this.OnProgressTick(null, null);
            OnRetryTick(null, null);
            this.UpdateJobStatistics();
        }

        /// <summary>
        /// Checked every second by OnStatusTick; returns false while the project is null or either
        /// status flag is false, and true once completion handling has run.
        /// </summary>
        internal bool ApplyRunState()
        {
            // Released in finally; Monitor locks are re-entrant on the same thread, so a nested
            // call on the UI thread is not blocked.
            WinFormsHelpers.EnterLock<object>(syncRoot, 'Ȍ', 597);
            bool result = false;
            try
            {
            // Both the parsing and the download status flags must be set before completion
            // handling starts.
            if (Project != null && Project.parsingStatus && Project.downloadStatus)
            {
                // Later ticks only report true once handling has run.
                if (runState.Enabled)
                {
                    result = true;
                }
                else
                {
                    // Set before any dialog opens: modal dialogs keep pumping messages, so
                    // WorkTimer still ticks and re-enters here, and this flag makes those calls
                    // return at once.
                    runState.Enabled = true;
                    DialogHost2.Uw.j<Timer>(WorkTimer, '˼', 666);
                    // Final figures are pushed to the view before the project is processed and
                    // saved.
                    RefreshAll();
                    CommandLineOptions options = (CommandLineOptions)Host.SettingsModel();
                    // A null or non-interactive options object counts as not interactive;
                    // interactive runs skip notifications and the shutdown action, exit the
                    // application, and show no summary.
                    bool interactive = options != null && options.Mode == CommandLineOptions.AuthMode.Interactive;
                    bool showSummary = !interactive;
                    Project.currentState = 6;
                    ((IProjectProcessor)Host).Process(Project, JobSource, JobStore);
                    if (Host.AppContext().generalOptions.autoSaveOnProjectCompletion)
                    {
                        Host.ActiveSession().GetProjectView().SaveProject();
                    }

                    if (!interactive)
                    {
                        // Missing notification settings are created with defaults so the property
                        // reads below cannot hit null.
                        if (Host.AppContext().generalOptions.autoNotificationSettings == null)
                        {
                            Host.AppContext().generalOptions.autoNotificationSettings =
                                new GeneralOptions.NotificationSettings();
                        }

                        if (Host.AppContext().generalOptions.autoNotificationSettings.Enabled &&
                            Host.AppContext().generalOptions.autoNotificationSettings.Details.IsEnabled)
                        {
                            GeneralOptions.NotificationSettings.NotificationDetails details =
                                Host.AppContext().generalOptions.autoNotificationSettings.Details;
                            NotificationSettingsForm.SaveSettings(Host as Form, Host, false, details.Title,
                                details.Limit, details.BodyData, details.Subject, details.FooterData);
                        }

                        // The action runs only if the option is on and the confirmation was not
                        // cancelled; force comes from the separate force-exit option.
                        if (Host.AppContext().generalOptions.autoShutdownSystemOnCompletion &&
                            ConfirmShutdown() != DialogResult.Cancel)
                        {
                            bool force = Host.AppContext().generalOptions.autoForceProcessToExitOnShutdownComputer;
                            // Each listed option calls its own helper, passing force where the
                            // helper takes it; values not listed do nothing.
                            switch (Host.AppContext().generalOptions.autoShutdownActionOptionOnProjectCompletion)
                            {
                                case GeneralOptions.ShutdownActionOption.None:
                                    DialogHost2.Uw.c(force);
                                    break;
                                case GeneralOptions.ShutdownActionOption.ExitApplication:
                                    DialogHost2.Uw.N();
                                    break;
                                case GeneralOptions.ShutdownActionOption.Hibernate:
                                    DialogHost2.Uw.T(true, force);
                                    break;
                                case GeneralOptions.ShutdownActionOption.Standby:
                                    DialogHost2.Uw.T(false, force);
                                    break;
                                case GeneralOptions.ShutdownActionOption.Restart:
                                    DialogHost2.Uw.o(force);
                                    break;
                                case GeneralOptions.ShutdownActionOption.PowerOff:
                                    DialogHost2.Uw.X(force);
                                    break;
                            }

                            // After a shutdown action the summary dialog is not shown.
                            showSummary = false;
                        }
                    }

                    // Exiting the program, by option or in interactive mode, also suppresses the
                    // summary.
                    if (Host.AppContext().generalOptions.autoExitProgramOnCompletion || interactive)
                    {
                        MainForm6.ShutdownApplication(Host);
                        showSummary = false;
                    }

                    if (showSummary)
                    {
                        BaseForm dialog = new BaseForm();
                        string message = FlagTests.ConcatToString<string, string, string>(StatusFormat,
                            SafeNativeHandle.DecodeString(994724188, null, 2),
                            BuildSummaryText(Project, dialog, true), 449, 410);
                        // With no completed downloads the summary text is replaced by the exit
                        // prompt text.
                        if (Project.completedDownloadJobs.GetCount() == 0)
                        {
                            message = ExitPromptText;
                        }

                        ShowCompletionDialog(dialog, message);
                        // Runs only after the user closes the completion dialog, since ShowDialog
                        // blocks until then.
                        CheckOfflineState();
                        if (Host is Form)
                        {
                            DialogHost2.ControlLayout.BuilderEditor.P<Form>((Form)Host, 'ž', 'ŏ');
                            PersistenceHelper.ProjectContextSerializer.BringControlToFront<Control>((Form)Host, 365, 328);
                        }
                    }

                    // Both flags stay set, so the next tick finds runState enabled and returns
                    // true without repeating this block.
                    Project.parsingStatus = true;
                    Project.downloadStatus = true;
                    result = true;
                    // Runs on every completion path, including after an exit or a shutdown action
                    // was requested.
                    NotifyJobs();
                }
            }

            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }

            return result;
        }

        /// <summary>
        /// After a run started with command-line options, finds the entries whose extracted value
        /// matches the task name and calls J on each.
        /// </summary>
        protected void NotifyJobs()
        {
            object a = Host.SettingsModel();
            if (!(a is CommandLineOptions))
            {
                return;
            }

            // A blank task name means there is nothing to match, so no entry is touched.
            if (WizardDialog.IsBlank<string>((a as CommandLineOptions).TaskName, 172, '½'))
            {
                return;
            }

            object k = MainForm3.db();
            // Entries whose N flag is false are skipped, as are those whose looked-up text is
            // blank.
            foreach (DurationConverter t in k as List<DurationConverter>)
            {
                if (!t.N)
                {
                    continue;
                }

                object v = WizardDialog.h(t.w);
                if (WizardDialog.IsBlank<string>(v as string, 548, 'ȵ'))
                {
                    continue;
                }

                // A null extracted value skips the entry; otherwise the task name must match it
                // exactly as MatchString decides.
                string aa = CommandLineOptions.ExtractValue(ResourceLookup.j(309487733, 3, null), v as string);
                if (aa != null &&
                    UpdateChecker.MatchString<string, string>(((CommandLineOptions)a).TaskName, aa, 350, 317))
                {
                    t.J((string[])null);
                }
            }
        }

        /// <summary>
        /// Used by both dialog buttons: sets the status to the given path, stops the crawl and
        /// refreshes the host view, swallowing any error.
        /// </summary>
        public void ApplyDirectory(string a)
        {
            try
            {
                Host.SetStatus(a);
                Host.StopCrawl();
                Host.RefreshView();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Save directory joined with a resolved suffix; the dialog tests it as a file and
        /// OnOpenPageClick passes it on.
        /// </summary>
        public string FormatSaveDirectory()
        {
            return PatternMatches.ConcatStrings<string, string>(Host.GetContext().preferences.savePreference.saveDirectory,
                SafeNativeHandle.DecodeString(994722696, null, 5), 804, '\u0379');
        }

        /// <summary>
        /// Read from the host's current context on each call, not from the Project field.
        /// </summary>
        public string GetSaveDirectory()
        {
            return Host.GetContext().preferences.savePreference.saveDirectory;
        }

        /// <summary>
        /// Closes the dialog that owns the clicked button with OK, then applies the formatted save
        /// path.
        /// </summary>
        private void OnOpenPageClick(object a, EventArgs k)
        {
            SpiderSetting.SetDialogResult<Form>(
                (Form)ControlAccessor.GetParentControl<Control>((Button)a, 'ƻ', 462), DialogResult.OK, 464, 425);
            ApplyDirectory(FormatSaveDirectory());
        }

        /// <summary>
        /// Same as OnOpenPageClick but applies the raw save directory.
        /// </summary>
        private void OnOpenFolderClick(object a, EventArgs k)
        {
            SpiderSetting.SetDialogResult<Form>(
                (Form)ControlAccessor.GetParentControl<Control>((Button)a, 'ÿ', 138), DialogResult.OK, 291, 346);
            ApplyDirectory(GetSaveDirectory());
        }

        /// <summary>
        /// Builds the completion summary from seven label and value slots; slots 1 and 4 stay null
        /// in both arrays.
        /// </summary>
        public static string BuildSummaryText(ProjectContext a, BaseForm k, bool t)
        {
            // Index positions match between labels and values, so each label pairs with the value
            // at the same index.
            string[] labels = new string[7];
            labels[0] = BaseForm.y(1330116349, null, 3);
            labels[2] = FlatStyleApplier.DecryptCachedString(null, typeof(ConfigStore), 1198587713, 2);
            labels[3] = SettingsXml.a(2, '\u008C', 86941829, null);
            labels[5] = BrowserControl.FeatureSettings.DecodeStringEntry('\r', 14, 334938731, 1);
            labels[6] = PreferencesPanel3.LookupString(1421703224, 5, 10L);
            string[] values = new string[7];
            values[0] = a.mainJobAdapter.Ni().ToString();
            values[2] = a.completedParsingJobs.GetCount().ToString();
            // Bytes are shown in units of 1024 rounded to one decimal, for example 1536 bytes
            // gives 1.5 before the resolved suffix is added.
            values[3] = (string)FileItem.k<object, object>(
                ControlHelpers.RoundValue(a.GetProcessedBytes() / 1024d, 1, 895, 782),
                SettingsXml.a(0, '+', 86941866, null), 105, 88);
            values[5] = a.completedDownloadJobs.GetCount().ToString();
            values[6] = (string)FileItem.k<object, object>(
                ControlHelpers.RoundValue(a.GetSpeed() / 1024d, 1, 416, 465),
                SettingsXml.a(5, '\u0002', 86941871, null), 56, 9);
            // t true passes 7 to PB, and false passes -1.
            return k.PB(labels, values, t ? 7 : -1);
        }

        /// <summary>
        /// True only when additional property 0 is present, equals the first mode value, and at
        /// least one connection is configured.
        /// </summary>
        public static bool IsProjectReady(ProjectContext a)
        {
            // The boxed value must be the enum or its underlying type for the cast below to unbox.
            object mode = a.GetAdditionalProperty(0);
            if (mode == null)
            {
                return false;
            }

            // Any mode other than 0 makes the project not ready.
            if ((ProjectContext.PROJECT_MODE_ENUM)mode != 0)
            {
                return false;
            }

            // A connection number of 0 also counts as not ready.
            return a.preferences.downloadPreference.connectionNumber > 0;
        }

        /// <summary>
        /// Once per second, advances the elapsed time by one second, collects and resets the
        /// attempt counters of the current job and every worker, and redraws the speed, average and
        /// summary.
        /// </summary>
        protected void UpdateJobStatistics()
        {
            MainJobStatistics statistics = Project.GetJobStatistics() as MainJobStatistics;
            if (statistics == null)
            {
                return;
            }

            // Incremented together with the one-second elapsed step, so TickCount counts seconds.
            this.TickCount++;
            statistics.AddElapsedTime(new TimeSpan(0, 0, 1));
            View.SetProjectContext(Project);
            View.SetElapsedText(Project.GetElapsedTime());
            int total = 0;
            // Counters are reset right after they are read, so total holds only what accumulated
            // since the previous tick.
            if (CurrentJob != null)
            {
                total = CurrentJob.attempts;
                ((DownloadJob2)CurrentJob).ResetAttempts();
            }

            // ActiveJobs is the list OnRetryTick last fetched from the download manager.
            if (ActiveJobs != null)
            {
                int index = 0;
                while (index < ActiveJobs.Count)
                {
                    DownloadJob2 job = ActiveJobs[index];
                    total += job.attempts;
                    job.ResetAttempts();
                    index++;
                }
            }

            // The per-second sum is also shown as the speed, for example 2048 attempts this tick
            // shows 2048.
            statistics.totalBytesRead += total;
            View.SetSpeedText(total);
            // Average is total bytes over seconds, for example 120000 over 60 gives 2000; the zero
            // check guards the division.
            if (this.TickCount != 0)
            {
                View.SetTotalSizeText(Project.GetTotalBytes() / this.TickCount);
            }
            else
            {
                View.SetTotalSizeText(0L);
            }

            // The summary grid is refreshed on the same one-second step.
            this.WriteSummary();
            Host.IsPaused();
        }

        /// <summary>
        /// Statistics are updated first so completion handling sees this second's figures.
        /// </summary>
        protected void OnStatusTick(object a, EventArgs k)
        {
            this.UpdateJobStatistics();
            this.ApplyRunState();
        }

        // Whether the run has reached its completion handling (ApplyRunState) since the timers last started.
        public bool B()
        {
            return runState.Enabled;
        }

        /// <summary>
        /// Prepares a new run: clears the completion flag so ApplyRunState can run again, then
        /// handles each timer that is not already enabled.
        /// </summary>
        public void ApplyTimerState()
        {
            // Without this reset, completion handling from an earlier run would keep ApplyRunState
            // from running it again.
            runState.Enabled = false;
            if (!SettingsForm.GetTimerEnabled<Timer>(WorkTimer, 731, 689))
            {
                DialogHost2.Uw.j<Timer>(WorkTimer, '\u0344', 803);
            }

            if (!SettingsForm.GetTimerEnabled<Timer>(ProgressTimer, 32, 74))
            {
                DialogHost2.Uw.j<Timer>(ProgressTimer, '}', 26);
            }

            if (!SettingsForm.GetTimerEnabled<Timer>(RetryTimer, 669, 759))
            {
                DialogHost2.Uw.j<Timer>(RetryTimer, 'φ', 929);
            }

            // The disk check starts directly whenever it is stopped.
            if (!SettingsForm.GetTimerEnabled<Timer>(DiskCheckTimer, 794, 880))
            {
                DiskCheckTimer.Start();
            }

            // Autosave starts only if the autosave option is on, independent of SetAutoSave's
            // readiness check.
            if (!AutoSaveTimer.Enabled && Host.AppContext().generalOptions.autoSaveProject)
            {
                AutoSaveTimer.Start();
            }
        }

        /// <summary>
        /// Counterpart of ApplyTimerState; it leaves runState alone, so B keeps reporting whether
        /// completion handling has run.
        /// </summary>
        public void StopTimers()
        {
            if (SettingsForm.GetTimerEnabled<Timer>(WorkTimer, 633, 531))
            {
                DialogHost2.Uw.j<Timer>(WorkTimer, 'x', 30);
            }

            if (SettingsForm.GetTimerEnabled<Timer>(ProgressTimer, 425, 451))
            {
                DialogHost2.Uw.j<Timer>(ProgressTimer, 'Ι', 1023);
            }

            if (SettingsForm.GetTimerEnabled<Timer>(RetryTimer, 482, 392))
            {
                DialogHost2.Uw.j<Timer>(RetryTimer, '{', 29);
            }

            // The disk check and autosave timers are stopped directly rather than through the
            // helper call.
            if (DiskCheckTimer.Enabled)
            {
                DiskCheckTimer.Stop();
            }

            if (AutoSaveTimer.Enabled)
            {
                AutoSaveTimer.Stop();
            }
        }
    }
}
