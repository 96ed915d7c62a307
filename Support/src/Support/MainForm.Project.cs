/*
 * Binds the main window to a crawl project and its two worker managers, a ParsingThreadManager and
 * a DownloadManager, and keeps the window's status texts, tray text, menus and views in step with
 * that binding. Process is the centre: under syncLock it stores the project and managers, sends
 * state and command pairs to both managers according to the project's currentState, and then
 * refreshes the title, project view, menu, toolbar, status bar and tray. RestoreContext must run
 * before ApplyStoredSettings, and BuildControls must run before Process, which uses
 * Session.configuration without checking it. ResetState, IsDownloadRunning and the accessors share
 * the fields projectContext, Coordinator, crawlQueue and applicationContext.
 */
#region

using System;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace Support
{
    internal sealed partial class MainForm : Form, IWebSpiderView, ISpiderEngine, IProjectProcessor, IPausable
    {
        #region Settings

        /// <summary>
        /// Restores the window and view settings kept in the application context.
        /// </summary>
        public void ApplyStoredSettings()
        {
            // With no stored context nothing is restored, so RestoreContext must have been called
            // first for the saved layout to apply.
            if (applicationContext == null)
            {
                return;
            }
            this.Location = applicationContext.windowPosition;
            this.Size = applicationContext.windowSize;
            this.WindowState = applicationContext.windowState;
            documentModel.Visible = applicationContext.viewOptions.toolbarVisible;
            jobTree.Visible = applicationContext.viewOptions.linkStructureTreeVisible;
            Session.contentPanel.Visible = applicationContext.viewOptions.contentPanelVisible;
            Session.statusBar.Visible = applicationContext.viewOptions.statusBarVisible;
            // The tray setting goes through SetOptions with false as its second argument, not
            // through a field assignment.
            SetOptions(applicationContext.viewOptions.minimizedToSystemTray, false);

            if (applicationContext.proxyServerOptions.authentication != null)
            {
                // The proxy authentication object is touched only when the stored options hold
                // one.
                applicationContext.proxyServerOptions.authentication.K();
            }
        }

        #endregion

        #region My private method

        /// <summary>
        /// Sets the string displayed on the first status bar panel.
        /// </summary>
        /// <param name="f">The text to show.</param>
        public void AppendLog(string f)
        {
            // Each call replaces the previous text, so only the latest message stays visible.
            this.mainStatusLabel.Text = f;
        }

        /// <summary>
        /// Processes job related message.
        /// </summary>
        private void SetSecondaryStatus(string f)
        {
            // The text is passed through BuildStatusMessage, so during shutdown the label shows
            // AppVersion instead of f.
            this.progressLabel.Text = this.BuildStatusMessage(f);
        }

        /// <summary>
        /// Inserts the status prefix before the given text.
        /// </summary>
        private string BuildStatusMessage(string f)
        {
            // During shutdown the given text is dropped: readyStatusLabel is handed to
            // ParameterEncoder.H and AppVersion is returned.
            if (IsShuttingDown)
            {
                ParameterEncoder.H(this.readyStatusLabel, true, 771, 816);

                return AppVersion;
            }
            // Otherwise a prefix obtained from RegistryAccess.DecodeString is placed in front of
            // f.
            return RegistryAccess.DecodeString(605061826, 8, null) + f;
        }

        /// <summary>
        /// Shows the ready text on the first status bar panel.
        /// </summary>
        private void ShowReadyStatus()
        {
            AppendLog(RegistryAccess.DecodeString(605061855, 5, null));
        }

        #endregion

        #region Context

        public void RestoreContext(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext f)
        {
            // Only the reference is stored; ApplyStoredSettings reads from it later.
            applicationContext = f;
        }

        public Velrinia.WebSpider.ProjectContext GetContext()
        {
            return projectContext;
        }

        public Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext AppContext()
        {
            return applicationContext;
        }

        public ParsingThreadManager GetProject()
        {
            return Coordinator;
        }

        public DownloadManager GetScheduler()
        {
            return crawlQueue;
        }

        /// <summary>
        /// Returns both managers to their idle pair, Suspending and Open, and clears the project
        /// view; Process calls it when unbinding and for states 4 and 5.
        /// </summary>
        public void ResetState()
        {
            // Each manager is commanded only if one is bound, so this is harmless before the first
            // Process call.
            if (Coordinator != null)
            {
                Coordinator.HandleState(ParsingThreadManager.WorkState.Suspending);
            }
            if (crawlQueue != null)
            {
                crawlQueue.ProcessCommand(DownloadManager.Command.Open);
            }

            if (Session.configuration != null)
            {
                // The view is reset before Finish is called on it.
                Session.configuration.ResetView();
                Session.configuration.Finish();
            }
        }

        #endregion

        /// <summary>
        /// Checks if any main job already has child nodes. Called by Process.
        /// </summary>
        private bool ApplyProjectJobs(Velrinia.WebSpider.ProjectContext p)
        {
            // Stops at the first main job whose tree node already has children, returning true
            // after calling M(true) on the preferences.
            foreach (Velrinia.WebSpider.JobType mf in p.mainJobAdapter.J())
            {
                if (mf.treeNode != null && mf.treeNode.Nodes.Count > 0)
                {
                    p.preferences.M(true);

                    return true;
                }
            }

            // With no such job, the result comes from the preferences' T() instead.
            return p.preferences.T();
        }

        public void SetVisible(bool f)
        {
            // Process also writes this flag from ApplyProjectJobs each time a project is bound.
            this.Session.isVisible = f;
        }

        public UiHelpers.HistoryRecord GetHistory()
        {
            return this.projectTree;
        }

        public bool IsDownloadRunning()
        {
            // Returns false when either the project view or its controller is missing; otherwise
            // the controller's B() decides.
            if (Session.configuration == null)
            {
                return false;
            }
            else
            {
                if (Session.configuration.controller == null)
                {
                    return false;
                }
            }
            return Session.configuration.controller.B();
        }

        #region Project

        /// <summary>
        /// Binds the form to the given project and its worker managers, sets the workers
        /// according to the project's state and refreshes menus, toolbar and views.
        /// </summary>
        public void Process(Velrinia.WebSpider.ProjectContext f, ParsingThreadManager aa, DownloadManager ab)
        {
            // The whole bind and refresh runs under syncLock so that two calls cannot interleave
            // their manager commands and view updates; finally releases the lock even if a step
            // throws.
            Monitor.Enter(this.syncLock);
            try
            {

            // Stays null when the state switch is skipped for a paused project, so the status and
            // tray then get no message text.
            object message = null;

            if (f == null)
            {
                // Unbinding first idles the managers through ResetState, then drops all three
                // references and empties the job tree.
                ResetState();

                projectContext = null;
                Coordinator = null;
                crawlQueue = null;

                jobTree.Nodes.Clear();

                message = NativeHelpers.LookupKey.KeyValue;
                // A page index of -1 marks that no project is bound.
                Session.pageIndex = -1;
            }
            else
            {
                projectContext = f;
                // Set from whether any main job already shows child nodes in the tree.
                Session.isVisible = ApplyProjectJobs(f);

                if (Session.isInitialized && aa == null && ab == null)
                {
                    // Runs only on an already initialized window when the caller supplies neither
                    // manager, and before new managers are created.
                    ApplyProjectMode();
                }
                // Managers passed in are reused; missing ones are created with this form as their
                // owner.
                if (aa == null)
                {
                    aa = new ParsingThreadManager(this);
                }
                if (ab == null)
                {
                    ab = new DownloadManager(this);
                }

                Coordinator = aa;
                crawlQueue = ab;

                // This snapshot drives both command blocks and the switch, even though several
                // cases reset currentState to 0.
                int state = f.currentState;

                bool controllerBusy = false;
                if (state == 0 || state == 2)
                {
                    // For states 0 and 2, a status flag is cleared when K() on its pending queue
                    // is above zero; the controller's B() result is read only for these states.
                    if (projectContext.pendingParsingJobQueue.K() > 0)
                    {
                        projectContext.parsingStatus = false;
                    }
                    if (projectContext.pendingDownloadJobQueue.K() > 0)
                    {
                        projectContext.downloadStatus = false;
                    }
                    controllerBusy = Session.configuration.controller.B();
                }

                // States 1 and 3 to 8, or 0 and 2 with a busy controller, first get Failed and
                // Initialize. Example: state 4 receives Failed and Initialize here, Finished and
                // Validate below, then its own sequence in the switch.
                if (controllerBusy || state == 1 || state == 3 || state == 6 || state == 4
                    || state == 5 || state == 7 || state == 8)
                {
                    Coordinator.HandleState(ParsingThreadManager.WorkState.Failed);
                    crawlQueue.ProcessCommand(DownloadManager.Command.Initialize);
                }
                // Every state except 1, 3 and 6 gets Finished and Validate; a state outside 0 to 8
                // gets neither block and only MessageKey01 from the default case.
                if (state == 0 || state == 2 || state == 4 || state == 5 || state == 7 || state == 8)
                {
                    Coordinator.HandleState(ParsingThreadManager.WorkState.Finished);
                    crawlQueue.ProcessCommand(DownloadManager.Command.Validate);
                }

                // A paused, initialized window with state 0 or 2 keeps its workers as set above
                // and skips the switch, so state 2 is then not reset to 0.
                if (!(Session.isInitialized && (state == 0 || state == 2) && IsPaused()))
                {
                    switch (state)
                    {
                        case 0:
                            // State 0 starts fresh work with Created and Start and marks the
                            // project modified.
                            aa.HandleState(ParsingThreadManager.WorkState.Created);
                            ab.ProcessCommand(DownloadManager.Command.Start);
                            f.isModified = true;
                            message = NativeHelpers.ResourceStrings.MessageKey02;
                            break;

                        case 1:
                            aa.HandleState(ParsingThreadManager.WorkState.Starting);
                            ab.ProcessCommand(DownloadManager.Command.Cancel);
                            message = NativeHelpers.ResourceStrings.MessageKey03;
                            break;

                        case 2:
                            // State 2 sends Running and Enqueue, then normalises the project to
                            // state 0.
                            aa.HandleState(ParsingThreadManager.WorkState.Running);
                            ab.ProcessCommand(DownloadManager.Command.Enqueue);
                            f.isModified = true;
                            f.currentState = 0;
                            message = NativeHelpers.ResourceStrings.MessageKey02;
                            break;

                        case 3:
                            aa.HandleState(ParsingThreadManager.WorkState.Suspending);
                            ab.ProcessCommand(DownloadManager.Command.Open);
                            message = NativeHelpers.ResourceStrings.MessageKey04;
                            break;

                        case 4:
                            // State 4 idles everything, processes the next queued job without
                            // removing it, then sends Suspended and Bind.
                            ResetState();
                            ProcessJob(f.PeekNextJob());
                            aa.HandleState(ParsingThreadManager.WorkState.Suspended);
                            ab.ProcessCommand(DownloadManager.Command.Bind);
                            f.isModified = true;
                            f.currentState = 0;
                            message = NativeHelpers.ResourceStrings.MessageKey02;
                            break;

                        case 5:
                            ResetState();
                            // State 5 idles everything and also clears the site tree before
                            // sending Waiting and Query.
                            SiteTree().Nodes.Clear();
                            aa.HandleState(ParsingThreadManager.WorkState.Waiting);
                            ab.ProcessCommand(DownloadManager.Command.Query);
                            f.isModified = true;
                            f.currentState = 0;
                            message = NativeHelpers.ResourceStrings.MessageKey02;
                            break;

                        case 6:
                            aa.HandleState(ParsingThreadManager.WorkState.Suspending);
                            ab.ProcessCommand(DownloadManager.Command.Open);
                            message = NativeHelpers.ResourceStrings.MessageKey05;
                            break;

                        case 7:
                            // When a job is queued, it is only peeked and marked; the managers get
                            // Starting and Cancel first only if the project reports it is ready to
                            // run.
                            if (f.PeekNextJob() != null)
                            {
                                if (f.IsReadyToRun())
                                {
                                    aa.HandleState(ParsingThreadManager.WorkState.Starting);
                                    ab.ProcessCommand(DownloadManager.Command.Cancel);
                                }
                                SetJobState(f.PeekNextJob(), true);
                                Coordinator.HandleState(ParsingThreadManager.WorkState.Finished);
                                crawlQueue.ProcessCommand(DownloadManager.Command.Validate);
                            }
                            else
                            {
                                // With nothing to peek, a dequeue is still tried, and the
                                // suspended parsing and download queues get q() after the managers
                                // are idled.
                                Velrinia.WebSpider.JobType nextJob = f.DequeueJob();
                                if (nextJob != null)
                                {
                                    SetJobState(nextJob, true);
                                }
                                aa.HandleState(ParsingThreadManager.WorkState.Suspending);
                                ab.ProcessCommand(DownloadManager.Command.Open);
                                f.suspendedParsingJobs.q();
                                f.suspendedDownloadJobs.q();
                            }
                            // Both branches of state 7 end with Created and Start and state 0, so
                            // the managers finish in the same pair as for state 0.
                            aa.HandleState(ParsingThreadManager.WorkState.Created);
                            ab.ProcessCommand(DownloadManager.Command.Start);
                            f.isModified = true;
                            f.currentState = 0;
                            message = NativeHelpers.ResourceStrings.MessageKey02;
                            break;

                        case 8:
                            // If J() does not return a JobType array, the cast gives null and the
                            // else branch runs, the same as for an empty array.
                            Velrinia.WebSpider.JobType[] mainJobs = f.mainJobAdapter.J() as Velrinia.WebSpider.JobType[];
                            if (mainJobs != null && mainJobs.Length >= 1)
                            {
                                if (f.IsReadyToRun())
                                {
                                    aa.HandleState(ParsingThreadManager.WorkState.Starting);
                                    ab.ProcessCommand(DownloadManager.Command.Cancel);
                                }
                                // Every main job is marked, unlike state 7, which marks only the
                                // next queued job.
                                foreach (Velrinia.WebSpider.JobType job in mainJobs)
                                {
                                    SetJobState(job, true);
                                }
                                Coordinator.HandleState(ParsingThreadManager.WorkState.Finished);
                                crawlQueue.ProcessCommand(DownloadManager.Command.Validate);
                            }
                            else
                            {
                                aa.HandleState(ParsingThreadManager.WorkState.Suspending);
                                ab.ProcessCommand(DownloadManager.Command.Open);
                                f.suspendedParsingJobs.q();
                                f.suspendedDownloadJobs.q();
                            }
                            aa.HandleState(ParsingThreadManager.WorkState.Created);
                            ab.ProcessCommand(DownloadManager.Command.Start);
                            f.isModified = true;
                            f.currentState = 0;
                            message = NativeHelpers.ResourceStrings.MessageKey02;
                            break;

                        default:
                            message = NativeHelpers.ResourceStrings.MessageKey01;
                            break;
                    }
                }

                // Read after the switch, so states 2, 4, 5, 7 and 8 leave the page index at 0
                // unless the switch was skipped.
                Session.pageIndex = f.currentState;
            }

            #region Menus and views
            // A null path is passed when no project is bound.
            SetTitle(f == null ? null : f.saveFilePath);
            // When f is null, aa and ab are passed on as the caller gave them, although the fields
            // were already cleared.
            this.Session.configuration.Process(f, aa, ab);

            contextState.Process(f, aa, ab);
            documentModel.UpdateButtonStates(f, aa, ab);

            AppendLog((string)message);
            SetTrayText(message as string);
            #endregion

            }
            finally
            {
                Monitor.Exit(this.syncLock);
            }
        }

        public void SetBusy(bool f)
        {
            // The project close menu item and the print button are both driven by f.
            WarehouseLookup.ApplyMenuItemState(contextState.projectCloseItem, f, 366, 316);
            documentModel.PrintButton.Enabled = f;
        }

        public void SetTrayText(string f)
        {
            // The tray text joins BuildPrefix(), the result of ResourceLookup.j for f, and f
            // itself.
            trayIcon.Text = string.Concat(BuildPrefix(), ResourceLookup.j(309488514, 6, f), f);
        }

        #endregion

        #region Controls

        /// <summary>
        /// Creates the menu, the toolbar and the views placed on the tab pages.
        /// </summary>
        private void BuildControls()
        {
            // The menu is created first and assigned to the form before the toolbar and tab views
            // are added.
            contextState = new ProjectMenu(this);
            this.Menu = contextState;

            this.Controls.Add(documentModel = new MainForm5(this));

            // The resource view is placed on the first tab and the project view on the second;
            // Process, ResetState and IsDownloadRunning later use Session.configuration.
            Session.resources = new ConfigStore(this, null, Session.firstTab);
            Session.firstTab.Controls.Add(Session.resources);
            Session.configuration = new ProjectView(this);
            secondTabPage.Controls.Add(Session.configuration);

            BuildTreeMenu();
            BuildTabMenu();
            // The ready text is shown only after all controls and menus exist.
            ShowReadyStatus();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool f)
        {
            // Managed parts are released only when disposing is true; the base class is called in
            // both cases.
            if (f)
            {
                if (Session.components != null)
                {
                    Session.components.Dispose();
                }
                // The tray icon is disposed explicitly, alongside the components container.
                trayIcon.Dispose();
            }
            base.Dispose(f);
        }

        #endregion
    }
}
