/*
 * Holds the main window's view-side members. Most are accessors that hand the crawl engine the
 * form's strings, controls, delegates and settings. The rest requeue spider jobs or load and save
 * application settings. Requeueing starts in SetJobState and goes either through ProcessJobTree,
 * which walks a job's tree node recursively, or through ScheduleJob, which may sweep the completed
 * queues via DispatchCompletedJobs. Both paths end in EnqueueJob, which pushes onto the project
 * context's pending parsing or download queue. Settings are read by LoadApplicationContext and
 * written by ApplyContext, using a file under the Personal folder and the product registry key;
 * many members assume projectContext, applicationContext and Session are already set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Support
{
    internal sealed partial class MainForm : System.Windows.Forms.Form, IWebSpiderView, ISpiderEngine, System.ComponentModel.ISynchronizeInvoke, IProjectProcessor, System.Windows.Forms.IWin32Window, IPausable
    {
        /// <summary>
        /// Returns true when the product registry key is absent or the named value under it reads
        /// as null, and false only when that value is present.
        /// </summary>
        public bool IsRunning()
        {
            if (ProductRegistryKey == null)
            {
                return true;
            }
            if (RegistryHelpers.ValueReader.GetValue<Microsoft.Win32.RegistryKey, string>(ProductRegistryKey, FlatStyleApplier.DecryptCachedString(null, typeof(WizardDialog), 1198584711, 7), 587, 636) == null)
            {
                return true;
            }
            return false;
        }

        public System.Drawing.Icon WindowIcon()
        {
            return ConfigEntry.GetIcon<System.Windows.Forms.Form>(this, 419, 495);
        }

        public string ProjectName()
        {
            return LogFileName;
        }

        public string ProjectPath()
        {
            return AppTitle;
        }

        public string ProjectDescription()
        {
            return CacheFolderName;
        }

        public string StartUrl()
        {
            return ProductVersion;
        }

        public string StatusText()
        {
            // Returns a fixed literal whatever the form's state.
            return "wrc";
        }

        public string Caption()
        {
            return Session.title;
        }

        /// <summary>
        /// The raw path is stored in the session first, so Caption() returns exactly what was
        /// passed, including null.
        /// </summary>
        public void SetTitle(string path)
        {
            Session.title = path;
            // With no path the caption is just the prefix; otherwise it is the file name, a
            // looked-up separator string and the prefix, e.g. "C:\sites\demo.wsp" gives "demo.wsp"
            // followed by the separator and prefix.
            if (path == null)
            {
                Text = BuildPrefix();
                return;
            }
            Text = string.Concat(System.IO.Path.GetFileName(path), ResourceLookup.j(309488514, 6, path), BuildPrefix());
        }

        public void ShowMessage(string text, string caption)
        {
            System.Windows.Forms.MessageBox.Show(this, text, caption);
        }

        /// <summary>
        /// A missing coordinator counts as not paused rather than throwing.
        /// </summary>
        public bool IsPaused()
        {
            return Coordinator != null && Coordinator.IsPaused();
        }

        public bool CanPause()
        {
            // Without a project context nothing can be paused.
            return projectContext != null && projectContext.IsReadyToRun();
        }

        /// <summary>
        /// Dereferences projectContext without a check, so callers must have seen CanPause() return
        /// true; the state is set to 1 before Process runs so Process sees the new state.
        /// </summary>
        public void PauseJob()
        {
            projectContext.currentState = 1;
            Process(projectContext, Coordinator, crawlQueue);
        }

        // A project was just bound to the window: show or hide its link tree as the view options say.
        private void ApplyProjectMode()
        {
            SetReadOnly(applicationContext.viewOptions.linkStructureTreeVisible);
        }

        public CommandLineOptions SettingsModel()
        {
            return commandLineOptions;
        }

        public void ApplySettings(CommandLineOptions options)
        {
            commandLineOptions = options;
        }

        /// <summary>
        /// The cookie container is created lazily on first use. A malformed URL (from the Uri
        /// constructor) or a bad cookie header (from SetCookies) throws, and either is reported as
        /// false instead.
        /// </summary>
        public bool TrySetCookie(string url, string cookie)
        {
            try
            {
                if (CrawlSession.Cookies == null)
                {
                    CrawlSession.Cookies = new System.Net.CookieContainer();
                }
                CrawlSession.Cookies.SetCookies(new System.Uri(url), cookie);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Any failure while parsing the URL or importing is swallowed and reported as false.
        /// </summary>
        public bool LoadCookies(string url, System.Net.CookieContainer cookies)
        {
            try
            {
                CookieHelper.ImportCookiesFromUri(new System.Uri(url), cookies);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext bc()
        {
            return AppContext();
        }

        public string tX()
        {
            return ProjectDescription();
        }

        public void tQ(bool visible)
        {
            SetVisible(visible);
        }

        /// <summary>
        /// The same TrackerHandler delegate is also exposed with its concrete type through
        /// GetTiming.
        /// </summary>
        public System.Delegate RemoveJobCallback()
        {
            return TrackerHandler;
        }

        /// <summary>
        /// The same ErrorHandler delegate is also exposed through GetStatistics.
        /// </summary>
        public System.Delegate StartJobCallback()
        {
            return ErrorHandler;
        }

        /// <summary>
        /// The same DetectorHandler delegate is also exposed through GetSummary.
        /// </summary>
        public System.Delegate SubmitJobsCallback()
        {
            return DetectorHandler;
        }

        public string LogFilePath()
        {
            return LastOpenedPath;
        }

        public string OutputFolder()
        {
            return SavingText;
        }

        public string SessionId()
        {
            return CultureName;
        }

        public string UserAgent()
        {
            return AppVersion;
        }

        /// <summary>
        /// Saving goes through the active session's project view, not through this form.
        /// </summary>
        public bool SaveProject()
        {
            return ActiveSession().GetProjectView().SaveProject();
        }

        /// <summary>
        /// The form's own state is not used; context, thread manager and view are handed straight
        /// to the static save dialog helper.
        /// </summary>
        public bool SaveProjectAs(Velrinia.WebSpider.ProjectContext context, ParsingThreadManager threadManager, IWebSpiderView view)
        {
            return MainForm6.ShowSaveFileDialog(context, threadManager, view);
        }

        /// <summary>
        /// Closes the item directly when the session is not initialized or the item is open at most
        /// once, returning TryClose's result.
        /// </summary>
        public bool ValidateItem(ItemRef item)
        {
            if (!Session.isInitialized)
            {
                return item.TryClose();
            }
            if (item.GetOpenCount() <= 1)
            {
                return item.TryClose();
            }
            // For a multiply-open item, a seven-part prompt alternates the item caption and three
            // form strings with looked-up text, and the pieces are joined into one message.
            string[] parts = new string[7];
            parts[0] = item.Caption;
            parts[1] = SafeNativeHandle.DecodeString(994724187, null, 5);
            parts[2] = MenuIconKey;
            parts[3] = SafeNativeHandle.DecodeString(994724188, null, 2);
            parts[4] = ContactEmail;
            parts[5] = SafeNativeHandle.DecodeString(994724190, null, 0);
            parts[6] = ErrorMessage;
            // On either answer the method returns false, so the item is never closed on this path;
            // a Yes also runs WindowController.RunStepOne first.
            if (System.Windows.Forms.DialogResult.Yes != SettingsForm.ShowMessage<string, System.Windows.Forms.IWin32Window, string>(item, InteropHelpers.JoinSegments(parts, 'ɮ', 575), ProjectName(), System.Windows.Forms.MessageBoxButtons.YesNo, 'ż', 366))
            {
                return false;
            }
            WindowController.RunStepOne();
            return false;
        }

        public bool ShouldSkipItem(ItemRef item)
        {
            return false;
        }

        public bool IsItemAllowed(ItemRef item)
        {
            return false;
        }

        /// <summary>
        /// A null job is ignored. Otherwise the local save path is resolved from the job URL, using
        /// the save preference from GetContext() and the mirroring preference from projectContext.
        /// </summary>
        public void StartJob(Velrinia.WebSpider.JobType job)
        {
            if (job == null)
            {
                return;
            }
            string target = DownloadWorker.ResolveSavePath(job.url, GetContext().preferences.savePreference, job.queue.jobType == Velrinia.WebSpider.JobQueueType.WEBSPIDER_PARSING, DownloadWorker.PathSeparator, projectContext.preferences.GetMirroringPreference());
            // If the resolved file does not exist, the user is asked; No aborts, Yes falls back to
            // showing the raw job URL.
            if (!UpdateChecker.FileExists<string>(CrawlSession2.NormalizeUrl(target), 777, 793))
            {
                target = null;
            }
            if (target == null)
            {
                if (System.Windows.Forms.DialogResult.Yes != SettingsForm.ShowMessage<string, System.Windows.Forms.IWin32Window, string>(this, ApplicationKey2, LogFileName, System.Windows.Forms.MessageBoxButtons.YesNo, 'Ǻ', 488))
                {
                    return;
                }
                target = job.url;
            }
            // The chosen target goes to the progress view, and StopCrawl then switches to the
            // first tab.
            SetStatus(target);
            StopCrawl();
        }

        /// <summary>
        /// Jobs not active in their queue are skipped silently. Each job type goes to its own
        /// pending queue, and that queue's status flag is cleared.
        /// </summary>
        private void EnqueueJob(Velrinia.WebSpider.JobType job)
        {
            if (!job.IsActiveInQueue())
            {
                return;
            }
            if (job.queue.jobType == Velrinia.WebSpider.JobQueueType.WEBSPIDER_PARSING)
            {
                projectContext.pendingParsingJobQueue.Enqueue(job);
                projectContext.parsingStatus = false;
                return;
            }
            if (job.queue.jobType == Velrinia.WebSpider.JobQueueType.WEBSPIDER_DOWNLOAD)
            {
                projectContext.pendingDownloadJobQueue.Enqueue(job);
                projectContext.downloadStatus = false;
                return;
            }
            // Any queue type other than parsing or download throws, with the type formatted into
            // the message.
            throw new System.Exception(FileItem.Format<object, object>(SafeNativeHandle.DecodeString(994721909, null, 0), job.queue.jobType, 428, 413));
        }

        /// <summary>
        /// Pre-order depth-first walk: the node's own job is queued before its children, and
        /// recursion depth equals the tree depth.
        /// </summary>
        private void ProcessJobTree(Velrinia.WebSpider.JobType job, bool includeChildren)
        {
            EnqueueJob(job);
            if (!includeChildren)
            {
                return;
            }
            if (job.treeNode == null)
            {
                return;
            }
            // The children are enumerated by hand with a finally that disposes the enumerator,
            // matching what foreach would do.
            System.Collections.IEnumerator children = (System.Collections.IEnumerator)AlternateWebRequestCreator.GetTreeNodeEnumerator<System.Windows.Forms.TreeNodeCollection>(CookieHelper.GetNodes<System.Windows.Forms.TreeNode>(job.treeNode, 559, 518), '\u036C', 846);
            try
            {
                while (children.MoveNext())
                {
                    System.Windows.Forms.TreeNode child = (System.Windows.Forms.TreeNode)children.Current;
                    // Every child node's tag must hold a JobType, since it is cast without a
                    // check.
                    ProcessJobTree((Velrinia.WebSpider.JobType)FileItem.GetNodeTag<System.Windows.Forms.TreeNode>(child, 38, 'K'), includeChildren);
                }
            }
            finally
            {
                System.IDisposable disposable = children as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Scans the completed parsing queue, then the completed download queue, and requeues
        /// either every completed job or, with checkLinks, only those whose URL is in the given
        /// job's link set.
        /// </summary>
        private void DispatchCompletedJobs(Velrinia.WebSpider.JobType job, bool checkLinks)
        {
            Velrinia.WebSpider.JobQueue[] queues = new Velrinia.WebSpider.JobQueue[2];
            queues[0] = projectContext.completedParsingJobs;
            queues[1] = projectContext.completedDownloadJobs;
            List<Velrinia.WebSpider.JobType> matched = new List<Velrinia.WebSpider.JobType>();
            HashSet<string> links = projectContext.mainJobAdapter.GetLinkSet(job) as HashSet<string>;
            for (int index = 0; index < queues.Length; index++)
            {
                Velrinia.WebSpider.JobQueue queue = queues[index];
                // The list is cleared per queue so each queue's matches are requeued exactly once.
                matched.Clear();
                object syncRoot = projectContext.mainJobAdapter.syncRoot;
                // The completed queue is read under the adapter's syncRoot. Matches are collected
                // first and enqueued after the lock is released, so EnqueueJob runs without
                // holding it.
                WinFormsHelpers.EnterLock<object>(syncRoot, 'ĥ', 380);
                try
                {
                    // Reset makes the enumeration start at the first completed job each time.
                    queue.Reset();
                    while (queue.MoveNext())
                    {
                        Velrinia.WebSpider.JobType completed = (Velrinia.WebSpider.JobType)queue.Current;
                        // ContainsLink takes the URL by ref; using a local keeps any change it
                        // makes away from the job's own url field.
                        string url = completed.url;
                        bool belongs = true;
                        if (checkLinks)
                        {
                            belongs = Velrinia.WebSpider.MainJobAdapter.ContainsLink(links, ref url);
                        }
                        if (belongs)
                        {
                            matched.Add(completed);
                        }
                    }
                }
                finally
                {
                    SerializableItem.ReleaseLock<object>(syncRoot, 'P', 21);
                }
                foreach (Velrinia.WebSpider.JobType pending in matched)
                {
                    EnqueueJob(pending);
                }
            }
        }

        /// <summary>
        /// For a job the adapter knows, completed jobs are requeued, filtering by link set only
        /// when the adapter holds more than one job. With JobCount 1, every completed job in both
        /// queues is requeued; with 3, only those whose URL is in this job's link set. Unknown jobs
        /// are simply enqueued.
        /// </summary>
        private void ScheduleJob(Velrinia.WebSpider.JobType job)
        {
            if (projectContext.mainJobAdapter.ContainsJob(job))
            {
                DispatchCompletedJobs(job, projectContext.mainJobAdapter.JobCount() > 1);
                return;
            }
            EnqueueJob(job);
        }

        /// <summary>
        /// When the session is visible, state decides whether child nodes are included; when
        /// hidden, state is ignored and ScheduleJob decides.
        /// </summary>
        public void SetJobState(Velrinia.WebSpider.JobType job, bool state)
        {
            if (Session.isVisible)
            {
                ProcessJobTree(job, state);
                return;
            }
            ScheduleJob(job);
        }

        /// <summary>
        /// Routes like EnqueueJob but is gated on IsRunnable rather than IsActiveInQueue, and takes
        /// its error text from a different lookup.
        /// </summary>
        public void CancelJob(Velrinia.WebSpider.JobType job)
        {
            if (!job.IsRunnable())
            {
                return;
            }
            if (job.queue.jobType == Velrinia.WebSpider.JobQueueType.WEBSPIDER_PARSING)
            {
                projectContext.pendingParsingJobQueue.Enqueue(job);
                projectContext.parsingStatus = false;
                return;
            }
            if (job.queue.jobType == Velrinia.WebSpider.JobQueueType.WEBSPIDER_DOWNLOAD)
            {
                projectContext.pendingDownloadJobQueue.Enqueue(job);
                projectContext.downloadStatus = false;
                return;
            }
            throw new System.Exception(FileItem.Format<object, object>(BaseForm.GetText(1330115674, null, 0), job.queue.jobType, 950, 903));
        }

        public IComputeSource GetLog()
        {
            return applicationContext;
        }

        public FileUtilities.ContentStore GetSummary()
        {
            return DetectorHandler;
        }

        public FileUtilities.CompletionDelegate GetStatistics()
        {
            return ErrorHandler;
        }

        public FileUtilities.TertiaryOptions GetTiming()
        {
            return TrackerHandler;
        }

        /// <summary>
        /// CloseHandler is exposed only through this accessor.
        /// </summary>
        public FileUtilities.CounterRecord GetCounters()
        {
            return CloseHandler;
        }

        /// <summary>
        /// Runs one check, not a loop: only when this is not the first instance, it draws a value
        /// with bounds 1 and 9. When that value is 8 it activates the results view; all exceptions
        /// are swallowed, so the method never throws.
        /// </summary>
        public void RunRandomDelayLoop()
        {
            try
            {
                System.Random random = new System.Random();
                if (!SingleInstanceGuard.IsFirstInstance())
                {
                    if (8 == TimeoutSetting.NextValue<System.Random>(random, 1, 9, 369, 'Ų'))
                    {
                        ActiveSession().GetResultsView().SetActive(true);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the install location from a product subkey under a software subkey of
        /// RegistryRoot. The inner key is closed before the outer one.
        /// </summary>
        public string GetInstallPath()
        {
            string path = null;
            try
            {
                Microsoft.Win32.RegistryKey softwareKey = MainForm4.OpenSubKey<Microsoft.Win32.RegistryKey, string>(RegistryRoot, BrowserControl.FeatureSettings.DecodeStringEntry('{', 5, 334942013, 4), false, 'ŕ', 283) as Microsoft.Win32.RegistryKey;
                Microsoft.Win32.RegistryKey productKey = SignatureVerifier.OpenSubKey<string, Microsoft.Win32.RegistryKey>(softwareKey, BuildHeader(), 'ɱ', 555) as Microsoft.Win32.RegistryKey;
                object value = RegistryHelpers.ValueReader.GetValue<Microsoft.Win32.RegistryKey, string>(productKey, ErrorText, 407, 416);
                UiHelpers.CloseKey<Microsoft.Win32.RegistryKey>(productKey, 249, 166);
                UiHelpers.CloseKey<Microsoft.Win32.RegistryKey>(softwareKey, 694, 745);
                // A missing value falls back to the configured install folder; any exception
                // (missing key, access denied) falls back to the executable path.
                if (value == null)
                {
                    path = Strings.GetInstallFolder('\u034A', '\u0344');
                }
                else
                {
                    path = (string)value;
                }
            }
            catch
            {
                path = System.Windows.Forms.Application.ExecutablePath;
            }
            // Keeps the text up to and including the last separator, e.g. "C:\App\tool.exe" gives
            // "C:\App\". A path without a separator gives LastIndexOf -1, so the result is empty.
            return path.Substring(0, path.LastIndexOf(PathLimits.PathSeparator) + 1);
        }

        public string LastError()
        {
            return LabelText;
        }

        /// <summary>
        /// The warning text is the last error with a looked-up suffix appended.
        /// </summary>
        public string LastWarning()
        {
            return PatternMatches.ConcatStrings<string, string>(LastError(), PreferencesPanel3.LookupString(1421702823, 5, 4L), 527, 'ɒ');
        }

        /// <summary>
        /// Static, so usable before the form exists; LogFileName is used here as the folder name
        /// under the Personal folder.
        /// </summary>
        public static string GetAppDataPath()
        {
            return string.Concat(ProxyWrapper.GetSpecialFolderPath(System.Environment.SpecialFolder.Personal, '\u009A', 242), PathLimits.PathSeparator, LogFileName);
        }

        public bool IsDirty()
        {
            // Reports true whenever a project is loaded, regardless of unsaved changes.
            return projectContext != null;
        }

        public ProjectMenu ActiveSession()
        {
            return contextState;
        }

        public MainForm5 ProjectTree()
        {
            return documentModel;
        }

        public System.Windows.Forms.ImageList IconList()
        {
            return Session.iconList;
        }

        public System.Windows.Forms.TreeView SiteTree()
        {
            return jobTree;
        }

        /// <summary>
        /// The job tree and its splitter are shown or hidden together; true shows both.
        /// </summary>
        public void SetReadOnly(bool visible)
        {
            SettingItem.SetVisible<System.Windows.Forms.Control>(jobTree, visible, 'λ', 1005);
            splitter.Visible = visible;
        }

        public System.Windows.Forms.StatusStrip StatusBar()
        {
            return Session.statusBar;
        }

        public string DisplayName()
        {
            return mainStatusLabel.Text;
        }

        public ConfigStore ProgressView()
        {
            return Session.resources;
        }

        public void SetStatus(string text)
        {
            Session.resources.SetText(text);
        }

        /// <summary>
        /// Only selects the session's first tab page; no crawl state is touched.
        /// </summary>
        public void StopCrawl()
        {
            BaseForm.SelectTab<System.Windows.Forms.TabPage, System.Windows.Forms.TabControl>(Session.tabControl, Session.firstTab, 60, 42);
        }

        /// <summary>
        /// Only selects the second tab page.
        /// </summary>
        public void StartCrawl()
        {
            BaseForm.SelectTab<System.Windows.Forms.TabPage, System.Windows.Forms.TabControl>(Session.tabControl, secondTabPage, 221, 203);
        }

        public void LoadApplicationContext()
        {
            // Builds the settings file path as the app data folder, a separator and the default
            // label.
            string settingsPath = MemberHelpers.JoinThree<object, object, object>(GetAppDataPath(), PathLimits.PathSeparator, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.StartupDefaults.DefaultLabel, 120, 103);
            // Missing settings file: a fresh context is returned before the try, so the finally
            // below does not run and no registry options are loaded.
            if (!UpdateChecker.FileExists<string>(settingsPath, 291, 307))
            {
                applicationContext = new Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext();
                return;
            }
            try
            {
                try
                {
                    // The file is read with AppTitle, the form's storage key and
                    // ProjectDescription(), the same three values ApplyContext writes with, since
                    // ProjectPath() returns AppTitle.
                    applicationContext = (Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext)PersistenceHelper.LoadBinary<Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext>(settingsPath, AppTitle, ConfigStore.GetStorageKey<System.Windows.Forms.Control>(this, 941, 922), ProjectDescription(), true, true, null);
                }
                catch (System.Exception exception)
                {
                    // A read failure is shown to the user and replaced by a fresh context, after
                    // which the finally still applies registry options to it.
                    PersistenceHelper.ProjectContextSerializer.ShowMessage<string>(HelperMethods.GetExceptionMessage<System.Exception>(exception, 758, 740), 884, 831);
                    applicationContext = new Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext();
                }
            }
            finally
            {
                // Runs after a load attempt, whether it succeeded or failed: registry cleanup
                // happens when the product key is missing, and a null result from the loader gets
                // a fresh context with no registry options.
                if (ProductRegistryKey == null)
                {
                    CleanUpRegistry();
                }
                if (applicationContext == null)
                {
                    applicationContext = new Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext();
                }
                else
                {
                    applicationContext.LoadGeneralOptions(ProductRegistryKey);
                }
            }
        }

        public void ApplyContext(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext context)
        {
            try
            {
                try
                {
                    // Proxy credentials are protected in place before serializing, so the caller's
                    // context object is itself changed.
                    if (context.proxyServerOptions.proxyServerEnabled)
                    {
                        if (context.proxyServerOptions.authentication != null)
                        {
                            context.proxyServerOptions.authentication.Protect();
                        }
                    }
                    PersistenceHelper.SaveBinary<Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext>(MemberHelpers.JoinThree<object, object, object>(GetAppDataPath(), PathLimits.PathSeparator, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.StartupDefaults.DefaultLabel, 997, 1018), context, ProjectPath(), ConfigStore.GetStorageKey<System.Windows.Forms.Control>(this, 818, 773), ProjectDescription());
                }
                catch (System.Exception exception)
                {
                    // Save failures are reported to the user rather than thrown.
                    BaseForm.ReportError(null, BaseForm.GetErrorIcon(783, '\u0303'), LogFileName, BaseForm.GetText(1330115721, null, 0) + HelperMethods.GetExceptionMessage<System.Exception>(exception, 855, 837), null);
                }
            }
            finally
            {
                // General options are written to the registry even when the file save failed.
                context.SaveGeneralOptions(ProductRegistryKey);
            }
        }
    }
}
