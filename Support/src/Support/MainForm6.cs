/*
 * Runs the project lifecycle behind a crawler's main window: new, open, reopen recent, save, save
 * as, close and exit. Menu and toolbar clicks go through OnMenuClick, and most actions first call
 * ResolveSavePrompt; a Yes answer saves through the view, and Cancel or a failed save stops the
 * action. Loading reads a ProjectContext from a binary file, checks its version, asks for
 * credentials, rebuilds the site tree from level-by-level saved records and hands the context to
 * the view's processor. Saving reverses this: it encrypts credentials, flattens the tree into
 * per-level records and writes the file, keeping the old file as a backup that is restored if
 * writing fails. Per-instance state is only the view and a window title; everything else is static
 * or lives in the view.
 */
namespace Support
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
    using Velrinia.WebSpider;
    using ApplicationContext = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext;

    /// <summary>
    /// Every instance method reads and changes project state through the wrapped view, so that view
    /// must not be null; the constructor already dereferences it.
    /// </summary>
    public class MainForm6 : FormBase
    {
        /// <summary>
        /// Set once in the constructor from a resolved prefix plus the project name at that moment,
        /// so it does not follow later renames; LoadProjectFile uses it as the message text of its
        /// error box.
        /// </summary>
        public readonly string WindowTitle;
        public static readonly string AppTitle;
        public static readonly string MessageCaption;
        public static readonly string DefaultDirectory;
        public static readonly string ErrorPrefix;
        private readonly IWebSpiderView view;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so the
        /// resolver registration precedes every load or save this class performs.
        /// </summary>
        static MainForm6()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
            AppTitle = SafeNativeHandle.DecodeString(994725786, null, 7);
            MessageCaption = SafeNativeHandle.DecodeString(994723923, null, 0);
            ErrorPrefix = SafeNativeHandle.DecodeString(994723942, null, 6);
            // Used as the initial folder of both the open and the save dialog; each of those
            // dialogs passes it to EnsureDirectory before showing, so it need not exist
            // beforehand.
            DefaultDirectory = MainForm.GetAppDataPath() + BaseForm.y(1330115501, null, 2);
        }

        public MainForm6(IWebSpiderView view)
        {
            this.view = view;
            this.WindowTitle = FlatStyleApplier.DecryptCachedString(null, typeof(IWindowHost), 1198585747, 8) + view.ProjectName();
        }

        /// <summary>
        /// Builds a dialog Filter string by concatenating six pieces: resolved text, the project
        /// name, a resolved piece, StatusText, another resolved piece and StatusText again. Both
        /// file dialogs use it with FilterIndex 2, which picks the second description/pattern pair,
        /// since FileDialog.FilterIndex counts from 1.
        /// </summary>
        public static string ComposeFileName(IWebSpiderView view)
        {
            return string.Concat(new string[] { ConfigStore.StringResolver.S(401906423, 9, typeof(AccessFlags), 0), view.ProjectName(), BrowserControl.FeatureSettings.DecodeStringEntry('V', 19, 334940727, 3), view.StatusText(), RegistryAccess.DecodeString(605063130, 6, null), view.StatusText() });
        }

        /// <summary>
        /// Shared click handler that identifies the sender by reference against the menu returned
        /// by ActiveSession and the toolbar returned by ProjectTree; both casts throw
        /// InvalidCastException if the view returns other types. Tests run in order and the first
        /// match wins, and a sender matching none of them does nothing.
        /// </summary>
        public void OnMenuClick(object sender, EventArgs e)
        {
            ProjectMenu menu = (ProjectMenu)view.ActiveSession();
            object toolBarSource = view.ProjectTree();
            MainForm5 toolBar = (MainForm5)toolBarSource;
            if (sender == menu.editMenu)
            {
                this.OpenHelp();
            }
            else if (sender == menu.projectNewItem || sender == toolBar.NewButton)
            {
                this.NewProject();
            }
            else if (sender == menu.projectOpenItem || sender == toolBar.OpenButton)
            {
                this.OpenProject();
            }
            else if (sender == menu.projectSaveGroup || sender == toolBar.SaveButton)
            {
                this.SaveCurrentProject();
            }
            else if (sender == menu.projectCloseItem || sender == toolBar.PrintButton)
            {
                this.TryCloseProject(true);
            }
            else if (sender == menu.exportMenu || sender == toolBar.StartButton)
            {
                SaveProjectFromDialog(view.GetContext(), view.GetProject(), view);
            }
            else if (sender == menu.recentFirstItem)
            {
                this.HandleProjectAction(0);
            }
            else if (sender == menu.recentSecondItem)
            {
                this.HandleProjectAction(1);
            }
            else if (sender == menu.recentThirdItem)
            {
                this.HandleProjectAction(2);
            }
            else if (sender == menu.recentFourthItem)
            {
                this.HandleProjectAction(3);
            }
            else if (sender == menu.viewMenu)
            {
                ShutdownApplication(view);
            }
        }

        /// <summary>
        /// Passes a resolved string to Process.Start, which launches whatever that string names;
        /// the call does not wait for the started process.
        /// </summary>
        public void OpenHelp()
        {
            Process.Start(Strings.K('M', 'C'));
        }

        /// <summary>
        /// The non-exit form of the prompt; it returns No without showing anything when there are
        /// no unsaved changes.
        /// </summary>
        public DialogResult PromptSaveChanges()
        {
            return this.ResolveSavePrompt(false);
        }

        /// <summary>
        /// Shows a dialog only when the view reports IsDirty and the context is also marked
        /// modified; GetContext is reached only if IsDirty is true. In every other case it returns
        /// No, which all callers treat as "continue without saving". For example, a dirty view
        /// whose context has isModified false gets No and no dialog.
        /// </summary>
        public DialogResult ResolveSavePrompt(bool exiting)
        {
            if (view.IsDirty() && view.GetContext().isModified)
            {
                if (exiting)
                {
                    return ShowExitPrompt(view);
                }
                return ShowUnsavedChangesPrompt(view);
            }
            return DialogResult.No;
        }

        /// <summary>
        /// Returns false only when the user cancels or the requested save fails; otherwise the
        /// project is always torn down. Passing prompt false, as LoadProjectFile does, skips the
        /// question because the caller has already asked it.
        /// </summary>
        public bool TryCloseProject(bool prompt)
        {
            if (prompt)
            {
                DialogResult result = this.PromptSaveChanges();
                if (result == DialogResult.Yes)
                {
                    if (!this.SaveCurrentProject())
                    {
                        return false;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }
            view.AppendLog(NativeHelpers.ResourceStrings.MessageKey12);
            ((IProjectProcessor)view).Process(null, null, null);
            view.ProgressView().FD();
            // WaitForPendingFinalizers blocks until finalizers queued by this collection have run,
            // so objects released by the close are finalized before the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return true;
        }

        /// <summary>
        /// Asks about unsaved changes first, because the LoadProjectFile call at the end closes the
        /// current project without asking again. If the recent slot yields null, LoadProjectFile
        /// returns false and nothing is opened, although ResetState has already run.
        /// </summary>
        public void HandleProjectAction(int index)
        {
            DialogResult result = this.PromptSaveChanges();
            if (result == DialogResult.Yes)
            {
                if (!this.SaveCurrentProject())
                {
                    return;
                }
            }
            else if (result == DialogResult.Cancel)
            {
                return;
            }
            string path = (string)view.AppContext().GetRecentProject(index);
            view.ResetState();
            this.LoadProjectFile(path);
        }

        /// <summary>
        /// Forwards to SaveWithPrompt with no auto action and keepSettings false, which loads the
        /// file at path and starts it on success.
        /// </summary>
        public bool SaveToFile(string path, bool prompt)
        {
            return this.SaveWithPrompt(path, prompt, null, false);
        }

        /// <summary>
        /// Handles the optional save prompt, then loads path through LoadProjectFile with the given
        /// autoAction and keepSettings. Only on a successful load does it call StartCrawl and set
        /// the status to the save directory; on failure it returns false with no further view
        /// calls.
        /// </summary>
        public bool SaveWithPrompt(string path, bool prompt, string autoAction, bool keepSettings)
        {
            if (prompt)
            {
                DialogResult result = this.PromptSaveChanges();
                if (result == DialogResult.Yes)
                {
                    if (!this.SaveCurrentProject())
                    {
                        return false;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }
            bool loaded = this.LoadProjectFile(path, autoAction, keepSettings);
            if (loaded)
            {
                view.StartCrawl();
                view.SetStatus(view.GetContext().preferences.savePreference.n());
            }
            return loaded;
        }

        /// <summary>
        /// Asks about unsaved changes before the dialog opens, which is why the chosen file is then
        /// passed on with prompt false so the question is not asked twice. Closing the dialog with
        /// anything but OK leaves the current project untouched.
        /// </summary>
        public void OpenProject()
        {
            DialogResult result = this.PromptSaveChanges();
            if (result == DialogResult.Yes)
            {
                if (!this.SaveCurrentProject())
                {
                    return;
                }
            }
            else if (result == DialogResult.Cancel)
            {
                return;
            }
            OpenFileDialog dialog = new OpenFileDialog();
            SettingsPanel.ConfigureFileDialog<FileDialog>(dialog, true, 428, 487);
            SettingsPanel.ConfigureFileDialog<FileDialog>(dialog, true, 361, 293);
            InteropHelpers2.ApplyPathCheck<FileDialog>(dialog, true, 528, 575);
            dialog.DefaultExt = view.StatusText();
            dialog.Filter = ComposeFileName(view);
            dialog.FilterIndex = 2;
            string directory = DefaultDirectory;
            WebResponse2.EnsureDirectory<string>(directory, 840, '\u0347');
            dialog.InitialDirectory = directory;
            dialog.Title = SafeNativeHandle.DecodeString(994725870, null, 2);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.SaveToFile(dialog.FileName, false);
            }
        }

        /// <summary>
        /// Encrypts both credential objects in place before a save, so the written file holds their
        /// encrypted form. Each is encrypted only if it is not already, so a second call never
        /// encrypts twice. A null context does nothing, but preferences and privacyPreference are
        /// dereferenced unchecked.
        /// </summary>
        private static void EncryptAuthentication(ProjectContext context)
        {
            if (context == null)
            {
                return;
            }
            if (context.webAuthentication != null && !context.webAuthentication.IsEncrypted())
            {
                context.webAuthentication.Encrypt();
            }
            Authentication projectAuthentication = context.preferences.privacyPreference.projectAuthentication;
            if (projectAuthentication != null && !projectAuthentication.IsEncrypted())
            {
                projectAuthentication.Encrypt();
            }
        }

        /// <summary>
        /// The mirror of EncryptAuthentication: it decrypts only objects still marked encrypted, so
        /// it can run after every load and after every save to return the in-memory credentials to
        /// plain form.
        /// </summary>
        private static void DecryptAuthentication(ProjectContext context)
        {
            if (context == null)
            {
                return;
            }
            if (context.webAuthentication != null && context.webAuthentication.IsEncrypted())
            {
                context.webAuthentication.Decrypt();
            }
            if (context.preferences.privacyPreference.projectAuthentication != null && context.preferences.privacyPreference.projectAuthentication.IsEncrypted())
            {
                context.preferences.privacyPreference.projectAuthentication.Decrypt();
            }
        }

        /// <summary>
        /// Returns true without any dialog when the project has no authentication. Otherwise a
        /// modal LoginForm owned by the view decides, and only an OK result lets loading continue;
        /// the cast requires the view to be an IWin32Window.
        /// </summary>
        protected bool ShowAuthenticationDialog(ProjectContext context)
        {
            Authentication authentication = context.preferences.privacyPreference.projectAuthentication;
            if (authentication == null)
            {
                return true;
            }
            return new LoginForm(authentication).ShowDialog((IWin32Window)view) == DialogResult.OK;
        }

        /// <summary>
        /// Rebuilds the site tree from saved levels. Level 0 holds top nodes, and each later entry
        /// names its parent by parentIndex into the previous level. linkStructureTreeSave is
        /// preferred when it is non-empty, otherwise SavedRecords is used. Afterwards both stores
        /// are cleared and nulled. The directory normalization at the end runs even when there was
        /// nothing to rebuild.
        /// </summary>
        protected void PopulateProjectTree(ProjectContext context)
        {
            DecryptAuthentication(context);
            object levels;
            if (context.linkStructureTreeSave != null && context.linkStructureTreeSave.Count != 0)
            {
                levels = context.linkStructureTreeSave;
            }
            else
            {
                levels = context.SavedRecords;
            }
            // If both stores are null or empty, levelList is null or empty and the existing tree
            // is left as it is.
            IList levelList = levels as IList;
            if (levelList != null && levelList.Count > 0)
            {
                TreeNodeCollection nodes = view.SiteTree().Nodes;
                nodes.Clear();
                // In this mode one root node labelled with StartUrl is created, its job looked up
                // through mainJobAdapter, and every top-level node is then added beneath it.
                // BuildTreeSnapshot skips this root when saving, so it is always recreated here
                // instead of being stored.
                bool knownAddressMode = context.IsKnownAddressMode();
                if (knownAddressMode)
                {
                    TreeNode rootNode = new TreeNode(ProjectSettingsView.StartUrl);
                    JobType rootJob = (JobType)context.mainJobAdapter.B(ProjectSettingsView.StartUrl);
                    rootJob.treeNode = rootNode;
                    rootNode.Tag = rootJob;
                    nodes.Add(rootNode);
                    nodes = rootNode.Nodes;
                }
                bool useTreeSave = context.linkStructureTreeSave != null && context.linkStructureTreeSave.Count > 0;
                IList firstLevel = useTreeSave ? (IList)context.linkStructureTreeSave[0] : (IList)context.SavedRecords[0].LinkItems;
                foreach (LinkStructureTreeSavedObject saved in firstLevel)
                {
                    // A saved entry either carries its job directly or is resolved by location
                    // through GetJobAtPosition.
                    JobType job = saved.job != null ? saved.job : context.GetJobAtPosition(saved.location);
                    // Top-level nodes get image index 0 unless the known-address root is present;
                    // deeper nodes always use GetJobCount.
                    int imageIndex = knownAddressMode ? view.GetJobCount(job) : 0;
                    TreeNode node = new TreeNode(job.url, imageIndex, imageIndex);
                    node.Tag = job;
                    job.treeNode = node;
                    nodes.Add(node);
                }
                // Levels must be built in ascending order, because each child is attached to
                // parentJob.treeNode, which is set only when the parent's level is processed.
                for (int level = 1; level < levelList.Count; level++)
                {
                    IList currentLevel = useTreeSave ? (IList)context.linkStructureTreeSave[level] : (IList)context.SavedRecords[level].LinkItems;
                    IList parentLevel = useTreeSave ? (IList)context.linkStructureTreeSave[level - 1] : (IList)context.SavedRecords[level - 1].LinkItems;
                    foreach (LinkStructureTreeSavedObject saved in currentLevel)
                    {
                        JobType job = saved.job != null ? saved.job : context.GetJobAtPosition(saved.location);
                        int imageIndex = view.GetJobCount(job);
                        TreeNode node = new TreeNode(job.url, imageIndex, imageIndex);
                        node.Tag = job;
                        job.treeNode = node;
                        // Example: an entry at level 2 with parentIndex 1 goes under the node of
                        // the second entry of level 1. An index out of range throws, and
                        // LoadProjectFile's catch reports the load as failed.
                        LinkStructureTreeSavedObject parent = (LinkStructureTreeSavedObject)parentLevel[saved.parentIndex];
                        JobType parentJob = parent.job != null ? parent.job : context.GetJobAtPosition(parent.location);
                        parentJob.treeNode.Nodes.Add(node);
                    }
                }
                // Clearing and nulling both stores releases the saved level lists once the live
                // tree holds the structure. BuildTreeSnapshot refills SavedRecords at the next
                // save.
                if (context.linkStructureTreeSave != null)
                {
                    context.linkStructureTreeSave.Clear();
                    context.linkStructureTreeSave = null;
                }
                if (context.SavedRecords != null)
                {
                    context.SavedRecords.Clear();
                    context.SavedRecords = null;
                }
            }
            context.preferences.savePreference.saveDirectory = SettingsPanel3.EnsureTrailingSeparator(context.preferences.savePreference.saveDirectory);
            context.preferences.savePreference.tmpDirectory = SettingsPanel3.EnsureTrailingSeparator(context.preferences.savePreference.tmpDirectory);
        }

        /// <summary>
        /// True when the path's third segment compares greater than MainForm.CacheFolderName under
        /// CompareLevels. Any exception gives false; cacheLevel then stays empty if ThirdSegment
        /// itself threw.
        /// </summary>
        internal static bool TryCheckContent(string path, out string cacheLevel)
        {
            bool result;
            cacheLevel = String.Empty;
            try
            {
                cacheLevel = PersistenceHelper.ThirdSegment(path);
                result = MainForm.CompareLevels(cacheLevel, MainForm.CacheFolderName) > 0;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Takes the text before the position ConfigStore.Y returns for '.' and parses it as the
        /// major number. If it returns 2 for "12.4", the result is 12. A position of 0 or below
        /// gives -1, while a prefix that is not an integer gives 0, because int.TryParse writes 0
        /// on failure.
        /// </summary>
        internal static int ParseMajorVersion(string version)
        {
            int separatorIndex = ConfigStore.Y<string>(version, '.', 166, 164);
            int major = -1;
            if (separatorIndex > 0)
            {
                int.TryParse(version.Substring(0, separatorIndex), out major);
            }
            return major;
        }

        /// <summary>
        /// True when the project's major version, read from the path's second segment, is greater
        /// than the application's; for example project 5 against application 4 returns true. Equal
        /// or lower versions and any exception return false. projectVersion holds whatever was
        /// parsed before a failure, otherwise -1.
        /// </summary>
        internal static bool TryParseVersion(string path, out int projectVersion)
        {
            bool newer;
            projectVersion = -1;
            try
            {
                projectVersion = ParseMajorVersion(PersistenceHelper.SecondSegment(path));
                int appVersion = ParseMajorVersion(CookieEditForm.GetProductVersion('\u009A', '\u00FE'));
                newer = appVersion < projectVersion;
            }
            catch
            {
                newer = false;
            }
            return newer;
        }

        /// <summary>
        /// Passed to LoadBinary as its check callback. Each of the two conditions, a cache level
        /// above CacheFolderName or a project from a newer major version, shows a warning. Only
        /// Cancel rejects the file; any other answer moves on to the next check, and true means the
        /// file may be loaded.
        /// </summary>
        internal bool IsVersionCompatible(string path)
        {
            string cacheLevel = String.Empty;
            if (TryCheckContent(path, out cacheLevel))
            {
                string[] parts = new string[] { BrowserControl.FeatureSettings.DecodeStringEntry('Y', 25, 334940711, 4), cacheLevel, PreferencesPanel3.LookupString(1421701155, 7, 11L), MainForm.LogFileName, PreferencesPanel3.LookupString(1421702093, 1, 10L) };
                if (BaseForm.J(view, WinFormsHelpers.GetWarningIcon('\u03CB', 932), MainForm.BuildPrefix(), string.Concat(parts), null, ParameterEncoder.P('\u00B7', 1284315959, typeof(ResourceId.LookupKey), 3)) == DialogResult.Cancel)
                {
                    return false;
                }
            }
            int projectVersion = -1;
            if (TryParseVersion(path, out projectVersion))
            {
                string[] parts = new string[] { ConfigStore.StringResolver.S(401906398, 14, typeof(ParsingPreference), 2), projectVersion.ToString(), BrowserControl.FeatureSettings.DecodeStringEntry('\u00EF', 13, 334940922, 6), MainForm.LogFileName, BrowserControl.FeatureSettings.DecodeStringEntry('\u00B2', 18, 334940903, 3) };
                if (BaseForm.J(view, WinFormsHelpers.GetWarningIcon('\u01DD', 434), MainForm.BuildPrefix(), string.Concat(parts), null, ParameterEncoder.P('\u00E5', 1284315957, typeof(ParsingPreference.PreferenceDefaults), 1)) == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        private bool LoadProjectFile(string path)
        {
            return this.LoadProjectFile(path, null, false);
        }

        /// <summary>
        /// Closes the current project without asking, because every caller has either asked already
        /// or deliberately skips the question. As a result, a file that fails to load, is rejected
        /// or is refused at the login dialog still leaves the previous project closed. Any
        /// exception is logged, shown in an error box, and turned into false.
        /// </summary>
        private bool LoadProjectFile(string path, string autoAction, bool keepSettings)
        {
            if (path == null)
            {
                return false;
            }
            try
            {
                this.TryCloseProject(false);
                view.AppendLog(NativeHelpers.ResourceStrings.MessageKey10);
                CrawlOptionsView.GetTimestamp(814, '\u033A');
                ProjectContext context = (ProjectContext)PersistenceHelper.LoadBinary<ProjectContext>(path, view.ProjectPath(), view.StartUrl(), view.ProjectDescription(), true, true, new PersistenceHelper.lU(this.IsVersionCompatible));
                if (context == null)
                {
                    return false;
                }
                if (!this.ShowAuthenticationDialog(context))
                {
                    view.AppendLog(NativeHelpers.ResourceStrings.MessageKey14);
                    return false;
                }
                this.PopulateProjectTree(context);
                // Loading counts as unmodified, and recording saveFilePath lets SaveProject later
                // write back to this file without a dialog.
                context.isModified = false;
                context.saveFilePath = path;
                if (!keepSettings)
                {
                    view.ApplySettings(null);
                }
                // The start action comes from the explicit autoAction if one is given, else from
                // the auto-run option, else -1. If autoAction does not parse, an error is shown
                // but loading continues with currentState as read from the file.
                if (autoAction != null)
                {
                    try
                    {
                        context.currentState = GeneralOptions.ToActionCode(GeneralOptions.ParseAutoActionOption(autoAction));
                    }
                    catch (Exception exception)
                    {
                        BaseForm.PQ(view, BaseForm.G(433, '\u01BD'), ItemList.ItemEnumerator.GetApplicationInfo(470, '\u01BB'), HelperMethods.GetExceptionMessage<Exception>(exception, 334, 348), null);
                    }
                }
                else if (view.AppContext().generalOptions.autoRunOpenedProject)
                {
                    context.currentState = GeneralOptions.ToActionCode(view.AppContext().generalOptions.autoActionOptionOnProjectOpened);
                }
                else
                {
                    context.currentState = -1;
                }
                view.AppContext().AddRecentProject(path);
                ((IProjectProcessor)view).Process(context, null, null);
                view.StartCrawl();
                string saveDirectory = context.GetPreferences().savePreference.n();
                // The save directory is created only when DirectoryItem.l returns false for it,
                // and is then shown as the status.
                if (!DirectoryItem.l<string>(saveDirectory, 767, 740))
                {
                    WebResponse2.EnsureDirectory<string>(saveDirectory, 161, '\u00AE');
                }
                view.SetStatus(saveDirectory);
            }
            catch (Exception)
            {
                view.AppendLog(NativeHelpers.ResourceStrings.MessageKey14);
                BaseForm.PQ(view, SystemIcons.Error, view.ProjectName(), this.WindowTitle, null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The settings form opens only after the current project has closed successfully. If that
        /// form is cancelled, the previous project stays closed and no new settings are applied.
        /// </summary>
        public void NewProject()
        {
            if (this.TryCloseProject(true) && new ProjectSettingsForm(view).ShowDialog((IWin32Window)view) == DialogResult.OK)
            {
                view.ApplySettings(null);
            }
        }

        /// <summary>
        /// Delegates to the view's SaveProjectAs and passes the view itself as the third argument.
        /// </summary>
        public static bool SaveProjectFromDialog(ProjectContext context, ParsingThreadManager manager, IWebSpiderView view)
        {
            return view.SaveProjectAs(context, manager, view);
        }

        /// <summary>
        /// Pre-fills the dialog with the project's current saveFilePath and DefaultDirectory.
        /// Cancelling returns false without writing anything. On OK, the window title is set to the
        /// chosen name before the save is attempted, so the title changes even if that save then
        /// fails.
        /// </summary>
        public static bool ShowSaveFileDialog(ProjectContext context, ParsingThreadManager manager, IWebSpiderView view)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            SettingsPanel.ConfigureFileDialog<FileDialog>(dialog, true, 803, 872);
            PatternMatches.FilteredEnumerator.O<SaveFileDialog>(dialog, false, 659, '\u02C8');
            dialog.DefaultExt = view.StatusText();
            dialog.Filter = ComposeFileName(view);
            dialog.FilterIndex = 2;
            string directory = DefaultDirectory;
            WebResponse2.EnsureDirectory<string>(directory, 559, '\u0220');
            ProxyWrapper.ConfigureDialog<string, FileDialog>(dialog, directory, '\u00E2', '\u00FA');
            dialog.FileName = context.saveFilePath;
            dialog.Title = ConfigStore.StringResolver.S(401906305, 0, typeof(kH), 1);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            view.SetTitle(dialog.FileName);
            return SaveProjectToFile(dialog.FileName, context, manager, view);
        }

        /// <summary>
        /// The inverse of PopulateProjectTree. Credentials are encrypted first, even when the tree
        /// turns out to be empty. The tree is stored breadth-first, one list per depth, and each
        /// entry records its parent's index in the previous list. Example: top nodes A and B, where
        /// A has children C and D and B has child E, give level 0 [A, B] and level 1 [C(0), D(0),
        /// E(1)]. The loop ends at the first empty level.
        /// </summary>
        protected static void BuildTreeSnapshot(ProjectContext context, ParsingThreadManager manager, IWebSpiderView view)
        {
            if (context == null)
            {
                return;
            }
            EncryptAuthentication(context);
            bool knownAddressMode = context.IsKnownAddressMode();
            context.UpdateQueueStates();
            TreeNodeCollection nodes = view.SiteTree().Nodes;
            if (knownAddressMode)
            {
                // In known-address mode the first node is the StartUrl root, so only its children
                // are stored as level 0.
                nodes = nodes[0].Nodes;
            }
            if (nodes.Count <= 0)
            {
                return;
            }
            List<LinkStructureTreeSavedObject> firstLevel = new List<LinkStructureTreeSavedObject>();
            for (int index = 0; index < nodes.Count; index++)
            {
                JobType job = (JobType)nodes[index].Tag;
                // At level 0 the first argument is the node's own index; at deeper levels it is
                // the parent's index.
                firstLevel.Add(new LinkStructureTreeSavedObject(index, job));
            }
            // The existing list is reused and emptied so that levels from an earlier save are
            // never mixed into this one.
            if (context.SavedRecords == null)
            {
                context.SavedRecords = new List<ObjectHelpers>();
            }
            else
            {
                context.SavedRecords.Clear();
            }
            context.SavedRecords.Add(new ObjectHelpers(firstLevel));
            List<LinkStructureTreeSavedObject> parentLevel = firstLevel;
            while (true)
            {
                List<LinkStructureTreeSavedObject> childLevel = new List<LinkStructureTreeSavedObject>();
                for (int parentIndex = 0; parentIndex < parentLevel.Count; parentIndex++)
                {
                    JobType parentJob = context.GetJobAtPosition(parentLevel[parentIndex].location);
                    if (parentJob != null && parentJob.treeNode != null)
                    {
                        foreach (TreeNode child in parentJob.treeNode.Nodes)
                        {
                            childLevel.Add(new LinkStructureTreeSavedObject(parentIndex, (JobType)child.Tag));
                        }
                    }
                }
                if (childLevel.Count == 0)
                {
                    return;
                }
                context.SavedRecords.Add(new ObjectHelpers(childLevel));
                parentLevel = childLevel;
            }
        }

        /// <summary>
        /// Order matters here. An existing file is first moved to a unique backup name so that a
        /// failed write can be undone. A running project is switched to state 1 before the snapshot
        /// and returned to state 2 afterwards. Credentials stay encrypted in the file but are
        /// decrypted again in memory. The recent list is updated before the write, so it changes
        /// even if the write fails.
        /// </summary>
        public static bool SaveProjectToFile(string path, ProjectContext context, ParsingThreadManager manager, IWebSpiderView view)
        {
            if (path == null || context == null)
            {
                return false;
            }
            ApplicationContext appContext = view.AppContext();
            string backupPath = null;
            try
            {
                // DisplayName is read before the save starts and logged only at the end.
                object displayName = view.DisplayName();
                view.AppendLog(NativeHelpers.ResourceStrings.MessageKey11);
                if (File.Exists(path))
                {
                    backupPath = DownloadWorker.MakeUniqueName(path);
                    File.Move(path, backupPath);
                }
                bool wasRunning = false;
                if (context.IsReadyToRun())
                {
                    context.currentState = 1;
                    ((IProjectProcessor)view).Process(context, manager, view.GetScheduler());
                    wasRunning = true;
                    view.AppendLog(NativeHelpers.ResourceStrings.MessageKey11);
                }
                BuildTreeSnapshot(context, manager, view);
                appContext.AddRecentProject(path);
                CrawlOptionsView.GetTimestamp(449, '\u01D5');
                PersistenceHelper.SaveBinary<ProjectContext>(path, context, view.ProjectPath(), view.StartUrl(), view.ProjectDescription());
                if (backupPath != null)
                {
                    ImageItem.t<string>(backupPath, 590, '\u0274');
                }
                if (context.linkStructureTreeSave != null)
                {
                    ListTrimmer.V<ArrayList>(context.linkStructureTreeSave, 315, 340);
                    context.linkStructureTreeSave = null;
                }
                context.isModified = false;
                context.saveFilePath = path;
                DecryptAuthentication(context);
                // A project that was running is handed back to the processor in state 2 and is
                // marked modified again, so it still counts as unsaved after this save.
                if (wasRunning)
                {
                    context.currentState = 2;
                    ((IProjectProcessor)view).Process(context, manager, view.GetScheduler());
                    context.isModified = true;
                }
                view.AppendLog((string)displayName);
            }
            catch (Exception exception)
            {
                view.ActiveSession().GetProjectView();
                string restoreError = null;
                if (backupPath != null)
                {
                    try
                    {
                        ImageItem.t<string>(path, 334, '\u0174');
                        File.Move(backupPath, path);
                    }
                    catch (Exception restoreException)
                    {
                        restoreError = HelperMethods.GetExceptionMessage<Exception>(restoreException, 19, 1);
                    }
                }
                BaseForm.PQ(view, SystemIcons.Error, view.ProjectName(), ErrorPrefix + SafeNativeHandle.DecodeString(994725523, null, 1) + exception.Message, restoreError);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Goes through the view's SaveProject, not through the SaveProject method below; the click
        /// handler and every save prompt use this path.
        /// </summary>
        public bool SaveCurrentProject()
        {
            return view.SaveProject();
        }

        /// <summary>
        /// Writes straight to saveFilePath unless that path is null or its trimmed text equals the
        /// resolved string; in those cases it falls back to the save-as path.
        /// </summary>
        public bool SaveProject()
        {
            string path = view.GetContext().saveFilePath;
            if (path != null && path.Trim() != PreferencesPanel3.LookupString(1421701377, 0, 4L))
            {
                return SaveProjectToFile(path, view.GetContext(), view.GetProject(), view);
            }
            return SaveProjectFromDialog(view.GetContext(), view.GetProject(), view);
        }

        /// <summary>
        /// Returns the user's answer unchanged; callers save on Yes, stop on Cancel and treat
        /// anything else as going on without saving.
        /// </summary>
        public static DialogResult ShowUnsavedChangesPrompt(IWebSpiderView view)
        {
            return BaseForm.Px(view, null, view.ProjectName(), MessageCaption, null, BrowserControl.FeatureSettings.DecodeStringEntry('\u0008', 19, 334940812, 5), ParameterEncoder.P('\u00F7', 1284315946, typeof(CrawlSession.ParseStage), 3), true);
        }

        /// <summary>
        /// Used by ResolveSavePrompt only when its exiting flag is true; callers read its result
        /// the same way as the unsaved-changes prompt.
        /// </summary>
        public static DialogResult ShowExitPrompt(IWebSpiderView view)
        {
            return BaseForm.Pt(view, null, view.ProjectName(), MessageCaption, BrowserControl.FeatureSettings.DecodeStringEntry('Y', 15, 334941044, 2), ParameterEncoder.P('\u00B9', 1284316116, typeof(InteropHelpers2), 8), ParameterEncoder.P('p', 1284315937, typeof(ProjectSettingsForm.PageSlot), 8), true, 0, true);
        }

        /// <summary>
        /// The save question is skipped when the context is null or unmodified, or when the project
        /// is in state 6 and autoExitProgramOnCompletion is set. In that last case the program
        /// exits even with unsaved changes. Yes saves through the active session's project view,
        /// and a failed save or Cancel returns false without exiting. true only means exit was
        /// requested.
        /// </summary>
        public static bool ShutdownApplication(IWebSpiderView view)
        {
            ApplicationContext appContext = view.AppContext();
            ProjectContext context = view.GetContext();
            if (context != null && context.isModified && (context.currentState != 6 || !appContext.generalOptions.autoExitProgramOnCompletion))
            {
                DialogResult result = ShowUnsavedChangesPrompt(view);
                if (result == DialogResult.Yes)
                {
                    if (!view.ActiveSession().GetProjectView().SaveProject())
                    {
                        return false;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }
            view.ResetState();
            // The window geometry is stored only when the view is a Form; it is then handed over
            // through ApplyContext before Application.Exit is called.
            Form form = view as Form;
            if (form != null)
            {
                appContext.windowPosition = form.Location;
                appContext.windowSize = form.Size; // as ApplyStoredSettings restores it
                appContext.windowState = form.WindowState;
            }
            view.ApplyContext(appContext);
            Application.Exit();
            return true;
        }
    }
}
