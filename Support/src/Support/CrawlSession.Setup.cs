/*
 * Prepares a crawl worker before it fetches pages. The constructor and Initialize copy the project
 * context, queues, constraints and preferences from the spider engine into fields, turn
 * second-based preferences into millisecond values, and end by copying those values into a
 * reusable fetch request. InitializeLists resets per-job lists and counters, and StartJob, Restart
 * and RunLocked run that reset and Initialize again before new work. Credentials, proxy and a
 * cookie container shared by all sessions come from project and task settings; InitializeCookies
 * must create that container before BuildRequestOptions runs, or the request gets a null
 * container.
 */
namespace Support
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using Velrinia.WebSpider;

    public partial class CrawlSession : DownloadJob2, IEntryCollection
    {
        public const string HtmlExtension = ".htm";
        public const string IndexFileName = "index.htm";
        public const string StartPage = "start.htm";
        public const char PathSeparator = '-';
        /// <summary>
        /// Same value as the literal used for base.buffer in the constructor, but the two are not
        /// linked, so changing one leaves the other as it is.
        /// </summary>
        public const int BufferSize = 5120;
        internal static readonly int DefaultLimit;
        public static readonly int InitialLinkCapacity;
        public static readonly int InitialPageCapacity;
        public static readonly byte[] DefaultEncoding;
        public static readonly byte[] AltEncoding;
        /// <summary>
        /// Shared by every session. InitializeCookies creates it, and BuildRequestOptions passes
        /// the same container to each fetch request.
        /// </summary>
        public static CookieContainer Cookies;
        /// <summary>
        /// Created by the first Initialize that has script parsing enabled, then kept for all later
        /// sessions.
        /// </summary>
        public static ScriptTagAttributeCollection ScriptTagAttributes;
        public Thread WorkerThread;
        protected IList<PageDescriptor> ImportedSheets;
        protected IList<PageDescriptor> ExcludeRules;
        protected ProjectContext Project;
        private MainJobAdapter JobAdapter;
        private JobQueue Jobs;
        protected WebProxy Proxy;
        internal bool CanRetry;
        protected PageInfo CurrentPage;
        protected LinkTagCollection Links;
        protected Stream ResponseStream;
        protected WebResponse Response;
        protected WebRequest Request;
        protected WebFetcher.AsyncRequestState Options;
        protected WebFetcher.FetchRequest Job;
        protected ParsingThreadManager Owner;
        protected CrawlSession2 CurrentEntry;
        protected ISpiderEngine Callback;
        protected FileUtilities.ContentStore Cache;
        protected FileUtilities.CompletionDelegate CompletionCallback;
        protected bool IsBinary;
        protected List<byte> ByteBuffer;
        protected bool AcceptCookies;
        protected bool Finished;
        private string CurrentUrl;
        protected string[] ExcludedPatterns;
        protected bool FollowLinks;
        protected MirroringPreference MirrorPolicy;
        protected SavePreference SaveOption;
        public static readonly Type ByteType;
        private int CurrentDepth;
        internal static readonly char[] SeparatorChars;
        private static string[] KnownExtensions;
        private FetchMode CurrentState;
        private int LastStatus;
        /// <summary>
        /// Holds the session flags, credentials, parsing constraints and, in Port, the connection
        /// pause in milliseconds.
        /// </summary>
        private ItemList.ParseOptions State;

        public CrawlSession(ParsingThreadManager owner, ISpiderEngine engine)
        {
            this.State.IsEnabled = true;
            this.AcceptCookies = true;
            this.Finished = true;
            this.FollowLinks = FeatureFlags.IsReady;
            base.requestBuilder = new StringBuilder();
            this.responseBuilder = new StringBuilder();
            this.CurrentDepth = -1;
            base.buffer = new byte[5120];
            this.Owner = owner;
            this.Callback = engine;
            this.Cache = engine.GetSummary();
            this.CompletionCallback = engine.GetStatistics();
            // Owner and Callback must be assigned before this. InitializeLists also has to run
            // before Initialize, because it fills CurrentEntry, which Initialize uses.
            this.InitializeLists();
            this.Initialize();
        }
        /// <summary>
        /// The field names do not match what is stored. retryLimit gets the connection timeout,
        /// base.port gets the retry count and State.Port gets the pause. BuildRequestOptions copies
        /// them to Job.timeout, Job.retryCount and Job.bufferSize. Example: a 30 s timeout and a 5
        /// s pause become 30000 and 5000.
        /// </summary>
        private void ApplyTimeouts()
        {
            this.retryLimit = 0x3e8 * this.Project.preferences.parsingPreference.connectionTimeoutSec;
            // The ushort cast wraps values outside 0 to 65535, so a retry count of 65536 becomes
            // 0.
            base.port = (ushort) this.Project.preferences.parsingPreference.connectionRetries;
            int pause = 0x3e8 * this.Project.preferences.parsingPreference.connectionPauseSec;
            this.State.Port = pause;
        }
        /// <summary>
        /// Zeroes the three values ApplyTimeouts sets, so a later BuildRequestOptions would copy
        /// zeros into the request.
        /// </summary>
        private void ResetTimeouts()
        {
            this.retryLimit = 0;
            base.port = 0;
            this.State.Port = 0;
        }
        /// <summary>
        /// With no project authentication the credentials are cleared. If a credential object
        /// already exists it is updated with the project values rather than replaced; otherwise a
        /// new one is created.
        /// </summary>
        protected void ApplyCredentials()
        {
            if (this.Project.webAuthentication == null)
            {
                this.State.Credentials = null;
                return;
            }
            if (this.State.Credentials != null)
            {
                CrawlSession2.SetCredentialUser<NetworkCredential, string>(this.State.Credentials, this.Project.webAuthentication.Y(), 133, 147);
                WizardDialog.SetPassword<NetworkCredential, string>(this.State.Credentials, this.Project.webAuthentication.n(), '˟', 671);
                return;
            }
            this.State.Credentials = new NetworkCredential(this.Project.webAuthentication.Y(), this.Project.webAuthentication.n());
        }
        /// <summary>
        /// Without an authenticated task the proxy is null, and BuildRequestOptions passes that
        /// null on to the request.
        /// </summary>
        protected void ApplyProxy()
        {
            if (!this.Callback.GetLog().GetTask().IsAuthenticated())
            {
                this.Proxy = null;
                return;
            }
            this.Proxy = new WebProxy(this.Callback.GetLog().GetTask().UserName(), this.Callback.GetLog().GetTask().SessionId());
            if (this.Callback.GetLog().GetTask().Credentials() != null)
            {
                // Proxy credentials are attached only when the task supplies them.
                OptionsPanel.SetProxyCredentials<ICredentials, WebProxy>(this.Proxy, new NetworkCredential(this.Callback.GetLog().GetTask().Credentials().Y(), this.Callback.GetLog().GetTask().Credentials().n()), 'Ϡ', 978);
            }
        }
        public void RunLocked()
        {
            // Serializes with any other code that locks on this instance. Other callers of
            // Initialize take no lock.
            lock (this)
            {
                this.Initialize();
            }
        }
        /// <summary>
        /// Gives false when the path setting is null or fails the pattern match. Otherwise the
        /// value ImageItem.m returns for the file is compared with 1894400. Any exception is
        /// swallowed and also gives false.
        /// </summary>
        internal static bool IsPageCached()
        {
            try
            {
                string path = Strings.K('Ƴ', 'ƽ') as string;
                if (path != null && UpdateChecker.MatchString<string, string>(NullFrame.NormalizeDirectory<string>(path, 436, 509), BrowserControl.FeatureSettings.DecodeStringEntry('.', 31, 334942056, 3), 87, 51))
                {
                    FileInfo info = new FileInfo(path);
                    return ImageItem.m<FileInfo>(info, 364, 334) < 1894400L;
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Same guard as IsPageCached. It then gives true when the date AddDaysToDate returns for
        /// the file's last write time and 187.0 is today or later. Exceptions give false.
        /// </summary>
        internal static bool IsCachedToday()
        {
            try
            {
                string path = Strings.K('Ϋ', 'Υ') as string;
                if (path != null && UpdateChecker.MatchString<string, string>(NullFrame.NormalizeDirectory<string>(path, 532, 605), BrowserControl.FeatureSettings.DecodeStringEntry('\u008C', 6, 334942058, 1), 236, 136))
                {
                    FileInfo info = new FileInfo(path);
                    DateTime time = FileUtilities.GetLastWriteTime<FileSystemInfo>(info, 914, 1003);
                    return BrowserControl.FeatureSettings.AddDaysToDate(ref time, 187.0, 164, 130).CompareTo(DateTime.Today) >= 0;
                }
            }
            catch
            {
            }
            return false;
        }
        public static void InitializeCookies(ProjectContext context)
        {
            // The container is created even when cookies are then rejected, so BuildRequestOptions
            // never receives null after this has run.
            if (Cookies == null)
            {
                Cookies = new CookieContainer();
            }
            CookiePreference preference = context.preferences.GetCookiePreference();
            if (preference == null || !preference.shouldAcceptAndReturnCookies)
            {
                return;
            }
            if (preference.shouldImportInternetExplorerCookies)
            {
                foreach (string url in context.mainJobAdapter.GetUrls())
                {
                    try
                    {
                        // A failure is swallowed for each URL, so one malformed URL does not stop
                        // the others from being imported.
                        CookieHelper.ImportCookiesFromUri(new Uri(url), Cookies);
                    }
                    catch
                    {
                    }
                }
            }
            if (preference.shouldUseCustomCookies && preference.customCookies != null)
            {
                foreach (Cookie cookie in preference.customCookies)
                {
                    try
                    {
                        // Cookies that Add rejects are skipped one by one, and the rest are still
                        // added.
                        Cookies.Add(cookie);
                    }
                    catch
                    {
                    }
                }
            }
        }
        protected void LoadLinks()
        {
            this.Links = this.Owner.linkTags;
        }
        protected void Initialize()
        {
            int timeout = 0;
            ICloneable cookiePreference = null;
            bool silent = false;
            this.Project = this.Callback.GetContext();
            this.JobAdapter = this.Project.mainJobAdapter;
            base.queue = this.Project.GetPendingParsingQueue();
            this.Jobs = this.Project.GetPendingDownloadQueue();
            this.State.Constraints = this.Project.GetParsingConstraints() as ParsingConstrains;
            timeout = this.State.Port;
            base.constraints = this.Project.GetDownloadConstraints();
            this.ApplyTimeouts();
            cookiePreference = this.Project.preferences.L();
            // AcceptCookies changes only when the preference object is a CookiePreference;
            // otherwise it keeps its previous value.
            if ((cookiePreference as CookiePreference) != null)
            {
                this.AcceptCookies = (cookiePreference as CookiePreference).shouldAcceptAndReturnCookies;
            }
            if (this.Project.preferences.parsingPreference.shouldParseScripts && ScriptTagAttributes == null)
            {
                ScriptTagAttributes = new ScriptTagAttributeCollection();
            }
            this.Finished = this.Project.preferences.parsingPreference.shouldParseScripts;
            this.MirrorPolicy = this.Project.preferences.M();
            if (this.MirrorPolicy == null)
            {
                this.MirrorPolicy = new MirroringPreference();
            }
            this.SaveOption = this.Project.preferences.savePreference;
            this.FollowLinks = this.MirrorPolicy.shouldLocalizeLinks;
            // Thread priority is applied only when a worker thread exists and the check on it
            // passes.
            if (this.WorkerThread != null && SettingsPanel5.J<Thread>(this.WorkerThread, 33, 'd'))
            {
                SettingsXml.s<Thread>(this.WorkerThread, this.Project.preferences.parsingPreference.threadPriority, 65, '\t');
            }
            this.CurrentPage = this.Project.preferences.parsingPreference.pageInfo;
            silent = this.State.IsSilent;
            this.LoadLinks();
            this.ApplyCredentials();
            if (!silent)
            {
                this.State.IsRetry = IsPageCached();
            }
            this.ApplyProxy();
            if (!silent)
            {
                this.State.IsCached = IsCachedToday();
            }
            this.CurrentEntry.Initialize(this.Project);
            if (this.State.IsCached)
            {
                this.State.Port = timeout;
            }
            this.State.IsSilent = true;
            // The session starts paused only when the download constraints contain that category
            // and more than zero connections are configured.
            if (base.constraints.ContainsCategory(Velrinia.WebSpider.DownloadConstrains.CategoryKeys.CategoryKeyOne) && this.Project.preferences.downloadPreference.connectionNumber > 0)
            {
                this.SetPaused(true);
            }
            else
            {
                this.SetPaused(false);
            }
            // Runs last so the request picks up the timeouts, credentials state, proxy and
            // AcceptCookies set above.
            this.BuildRequestOptions();
        }
        protected void BuildRequestOptions()
        {
            // The request object is reused across Initialize calls; every listed field is
            // overwritten each time.
            if (this.Job == null)
            {
                this.Job = new WebFetcher.FetchRequest();
            }
            this.Job.cookies = Cookies;
            this.Job.entries = this.Project.GetSiteNodes();
            this.Job.proxy = this.Proxy;
            this.Job.bufferSize = this.State.Port;
            this.Job.retryCount = base.port;
            this.Job.timeout = this.retryLimit;
            // keepAlive takes the cookie-acceptance flag, not a separate keep-alive preference.
            this.Job.keepAlive = this.AcceptCookies;
            this.Job.Referer = this.Project.preferences.n();
        }
        private void InitializeLists()
        {
            // Both lists are allocated together, so checking one covers both. Later calls clear
            // them, which keeps their grown capacity.
            if (this.ImportedSheets == null)
            {
                this.ImportedSheets = new List<PageDescriptor>(InitialLinkCapacity);
                this.ExcludeRules = new List<PageDescriptor>(InitialPageCapacity);
            }
            else
            {
                this.ImportedSheets.Clear();
                this.ExcludeRules.Clear();
            }
            if (this.CurrentEntry == null)
            {
                // Fetched from the owner only once, then kept for later resets.
                this.CurrentEntry = this.Owner.GetCurrentWorker();
            }
            this.State.IsActive = false;
            this.ResponseStream = null;
            base.totalBytes = 0L;
            // -1 marks no size limit yet; the byte count and attempt count start from zero.
            base.sizeLimit = -1L;
            base.Kind = null;
            this.attempts = 0;
        }
        public void StartJob(JobType job)
        {
            // A null job is ignored, and no reset happens.
            if (job == null)
            {
                return;
            }
            this.Project.mainJobAdapter.RecalculateAll();
            this.InitializeLists();
            this.Initialize();
            // The completion callback is invoked before Kind is set, because InitializeLists just
            // set Kind to null.
            this.Callback.Invoke(this.CompletionCallback, new object[] { job });
            base.Kind = job;
            object url = UpdateChecker.TrimTrailing<string>(job.url, new char[] { '/' }, 'ȍ', 587);
            // The job URL, after TrimTrailing with '/', is offered to the current entry.
            this.CurrentEntry.TryAddUrl((string) url);
        }
        internal void Restart(bool keepRunning)
        {
            // Does nothing when asked to keep running and the owner still accepts this worker.
            // Otherwise it resets and reinitializes.
            if (keepRunning && ParsingThreadManager.IsWorkerThreadValid(this))
            {
                return;
            }
            this.InitializeLists();
            this.Initialize();
        }
    }
}
