/*
 * Builds the main window's menu bar for a web spider project and keeps its items in step with the
 * current project. The constructor creates the six top-level menus in Vw, runs one refresh through
 * ResetView and Process, and then CreateViews builds six handler objects and hooks each into one
 * top-level menu by index. Each refresh reads the application context for view options and recent
 * projects. It then reads the project context to enable project items, switch Start, Pause and
 * Stop by run state, and insert or remove optional items in the &Project menu. The five static
 * helpers at the end act only when their two key arguments XOR to a fixed constant.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Velrinia.WebSpider;
using WebSpiderApplicationContext = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext;

namespace Support
{
    public partial class ProjectMenu : MainMenu, IProjectProcessor
    {
        /// <summary>
        /// Never assigned in this class, so it holds the default 0 and CreateViews hooks
        /// projectView into the first top-level menu, &amp;File.
        /// </summary>
        public readonly int ProjectMenuIndex;

        /// <summary>
        /// The view handed to the constructor. Every refresh reads the application and project
        /// contexts through it, and it is also passed where SwapMenuItems and MoveMenuItemBefore
        /// expect an ISpiderEngine.
        /// </summary>
        protected IWebSpiderView appContext;
        /// <summary>
        /// Handler objects built by CreateViews and returned by the Get...View methods. They are
        /// still null during the first refresh, which the constructor triggers through ResetView.
        /// </summary>
        protected MainForm6 projectView;
        protected ToolbarActionHandler urlView;
        protected StateDispatcher pageView;
        protected MainMenuController toolsView;
        protected MainForm4 resultsView;
        protected WindowController logView;

        /// <summary>
        /// Field names do not follow the captions, and Vw decides which caption each field holds.
        /// For example, viewMenu is E&amp;xit, editMenu is New &amp;Window, stopAllItem is
        /// &amp;Pause and pauseMenuItem is S&amp;top.
        /// </summary>
        public MenuItem fileMenu;
        public MenuItem editMenu;
        public MenuItem projectNewItem;
        public MenuItem projectOpenItem;
        public MenuItem projectSaveGroup;
        public MenuItem projectCloseItem;
        public MenuItem exportMenu;
        public MenuItem importMenu;
        private MenuItem separator1;
        public MenuItem viewMenu;
        public MenuItem toolsMenu;
        public MenuItem helpMenu;
        public MenuItem optionsMenuItem;
        public MenuItem windowMenu;
        private MenuItem separator2;
        public MenuItem startMenuItem;
        public MenuItem stopMenuItem;
        public MenuItem projectMenuItems;
        public MenuItem runMenuItem;
        public MenuItem pauseMenuItem;
        private MenuItem separator3;
        public MenuItem separatorAnchor;
        public MenuItem separatorBelow;
        private MenuItem separator4;
        public MenuItem viewToolbarItem;
        public MenuItem viewLinkTreeItem;
        public MenuItem viewStatusBarItem;
        public MenuItem viewTrayItem;
        public MenuItem viewLogItem;
        private MenuItem separator5;
        public MenuItem viewResultsItem;
        public MenuItem viewToolsItem;
        public MenuItem viewFullScreenItem;
        private MenuItem separator6;
        public MenuItem viewZoomItem;
        public MenuItem viewSortItem;
        public MenuItem viewFilterItem;
        public MenuItem viewTreeItem;
        public MenuItem viewLegendItem;
        public MenuItem viewGridItem;
        public MenuItem viewDetailItem;
        private MenuItem separator7;
        private MenuItem separator8;
        public MenuItem viewMinimizeItem;
        public MenuItem viewMaximizeItem;
        public MenuItem viewPinItem;
        private MenuItem separator9;
        public MenuItem toolsSettingsItem;
        public MenuItem toolsPluginsItem;
        private MenuItem separator10;
        public MenuItem toolsImportItem;
        public MenuItem toolsCleanupItem;
        public MenuItem stopAllItem;
        public MenuItem recentProjectsItem;
        public MenuItem recentFirstItem;
        public MenuItem recentSecondItem;
        public MenuItem recentThirdItem;
        public MenuItem recentFourthItem;
        public MenuItem helpContentsItem;
        public MenuItem helpAboutItem;
        public MenuItem helpUpdateItem;
        public MenuItem helpLogItem;
        public MenuItem helpFeedbackItem;

        /// <summary>
        /// Set by the first refresh that reaches the project branch of ApplyProjectState, so the
        /// registry and file checks there run at most once per menu.
        /// </summary>
        private bool stateInitialized;

        /// <summary>
        /// These indexes match the order in which Vw adds the top-level menus: 1 &amp;Tools, 2
        /// &amp;Project, 3 &amp;View, 4 &amp;Register, 5 &amp;Help. Index 0 (&amp;File) is taken by
        /// ProjectMenuIndex.
        /// </summary>
        public readonly int ProjectIndex = 1;
        public readonly int ToolsIndex = 2;
        public readonly int LogIndex = 3;
        public readonly int ResultsIndex = 4;
        public readonly int StatusIndex = 5;

        /// <summary>
        /// Holds the Project O&amp;ptions submenu in its Exit member, plus the two flags that
        /// ApplyProjectState sets once and then reads on every refresh.
        /// </summary>
        private StateWrapper.MenuItemGroup menuGroup = new StateWrapper.MenuItemGroup();

        static ProjectMenu()
        {
            // Runs once, before the first instance is created or any static member is used.
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        public ProjectMenu(IWebSpiderView view)
        {
            // Must be set before Vw and ResetView, because the refresh reads both contexts through
            // it.
            appContext = view;
            this.Vw();
            // Refreshes once after the menu items exist but before CreateViews, so this first pass
            // runs without handler objects.
            this.ResetView();
            CreateViews();
        }

        // Builds the six top-level menus; CreateViews wires one handler object into each, by position.
        private void Vw()
        {
            // The four recent-project slots start without text; RefreshMenuText fills them from
            // the context's recent list.
            recentFirstItem = new MenuItem();
            recentSecondItem = new MenuItem();
            recentThirdItem = new MenuItem();
            recentFourthItem = new MenuItem();
            recentProjectsItem = new MenuItem("Recent &Projects", new MenuItem[] { recentFirstItem, recentSecondItem, recentThirdItem, recentFourthItem });
            projectNewItem = new MenuItem("&New Project...", null, Shortcut.CtrlN);
            projectOpenItem = new MenuItem("&Open Project...", null, Shortcut.CtrlO);
            projectSaveGroup = new MenuItem("&Save Project", null, Shortcut.CtrlS);
            exportMenu = new MenuItem("Save Project &As...");
            projectCloseItem = new MenuItem("&Close Project");
            separator1 = new MenuItem("-");
            separator2 = new MenuItem("-");
            editMenu = new MenuItem("New &Window");
            separator6 = new MenuItem("-");
            viewMenu = new MenuItem("E&xit");
            // The order here is the order shown in &File: the three Ctrl shortcuts, then Save As,
            // Close, the recent submenu, New Window and Exit, split by separators.
            fileMenu = new MenuItem("&File", new MenuItem[] { projectNewItem, projectOpenItem, projectSaveGroup, exportMenu, projectCloseItem, separator1, recentProjectsItem, separator2, editMenu, separator6, viewMenu });

            toolsSettingsItem = new MenuItem("&Scheduler...");
            toolsMenu = new MenuItem("&Tools", new MenuItem[] { toolsSettingsItem });

            // Start, Pause and Stop are the items ApplyProjectState switches on currentState; F5
            // is bound only to Start.
            runMenuItem = new MenuItem("&Start", null, Shortcut.F5);
            stopAllItem = new MenuItem("&Pause");
            pauseMenuItem = new MenuItem("S&top");
            separator3 = new MenuItem("-");
            // Clear and Restart and Run All Addresses Again sit right after their partners here.
            // SwapMenuItems later removes or reinserts them at exactly those positions.
            separatorAnchor = new MenuItem("&Restart the Current Address");
            separatorBelow = new MenuItem("&Clear and Restart");
            viewToolbarItem = new MenuItem("Go On with the &Next Address");
            viewLinkTreeItem = new MenuItem("Run All Addresses &Again");
            separator4 = new MenuItem("-");
            viewStatusBarItem = new MenuItem("&File Types...");
            viewTrayItem = new MenuItem("&Disk Space...");
            viewLogItem = new MenuItem("&Proxy Server...");
            optionsMenuItem = new MenuItem("&Options", new MenuItem[] { viewStatusBarItem, viewTrayItem, viewLogItem });
            // Separate items carrying the same three captions as the Options submenu above; this
            // set goes under Project O&ptions.
            viewResultsItem = new MenuItem("&File Types...");
            viewToolsItem = new MenuItem("&Disk Space...");
            viewFullScreenItem = new MenuItem("&Proxy Server...");
            // Kept in menuGroup.Exit so MoveMenuItemBefore can take it out of the &Project menu
            // and put it back before separator5.
            menuGroup.Exit = new MenuItem("Project O&ptions", new MenuItem[] { viewResultsItem, viewToolsItem, viewFullScreenItem });
            separator5 = new MenuItem("-");
            viewZoomItem = new MenuItem("Project S&ettings...");
            // With nothing removed, the &Project list runs Start 0, Pause 1, Stop 2, separator 3,
            // Restart 4, Clear and Restart 5, Next Address 6, Run All 7, separator 8, Options 9,
            // Project Options 10, separator 11, Project Settings 12.
            projectMenuItems = new MenuItem("&Project", new MenuItem[] { runMenuItem, stopAllItem, pauseMenuItem, separator3, separatorAnchor, separatorBelow, viewToolbarItem, viewLinkTreeItem, separator4, optionsMenuItem, menuGroup.Exit, separator5, viewZoomItem });

            viewFilterItem = new MenuItem("&Toolbar");
            viewTreeItem = new MenuItem("&Link Structure Tree");
            viewLegendItem = new MenuItem("&Status Bar");
            separator7 = new MenuItem("-");
            viewGridItem = new MenuItem("&Hide All");
            viewDetailItem = new MenuItem("Show &All");
            separator8 = new MenuItem("-");
            viewMinimizeItem = new MenuItem("&Minimize to System Tray");
            windowMenu = new MenuItem("&View", new MenuItem[] { viewFilterItem, viewTreeItem, viewLegendItem, separator7, viewGridItem, viewDetailItem, separator8, viewMinimizeItem });

            startMenuItem = new MenuItem("&Buy Now...");
            importMenu = new MenuItem("&Register", new MenuItem[] { startMenuItem });

            helpLogItem = new MenuItem("&Support...");
            helpFeedbackItem = new MenuItem("Send &Feedback...");
            separator9 = new MenuItem("-");
            helpAboutItem = new MenuItem("&Buy Now...");
            helpUpdateItem = new MenuItem("&About...");
            helpMenu = new MenuItem("&Help", new MenuItem[] { helpLogItem, helpFeedbackItem, separator9, helpAboutItem, helpUpdateItem });

            // Fixes the top-level positions 0 to 5 that the index fields and CreateViews rely on.
            MenuItems.AddRange(new MenuItem[] { fileMenu, toolsMenu, projectMenuItems, windowMenu, importMenu, helpMenu });
        }

        public MainForm6 GetProjectView()
        {
            return projectView;
        }

        public ToolbarActionHandler GetUrlView()
        {
            return this.urlView;
        }

        public StateDispatcher GetPageView()
        {
            return pageView;
        }

        public MainMenuController GetToolsView()
        {
            return toolsView;
        }

        public MainForm4 GetResultsView()
        {
            return resultsView;
        }

        public WindowController GetLogView()
        {
            return logView;
        }

        /// <summary>
        /// Asks appContext on each call rather than caching, so it follows whatever project the
        /// view currently holds.
        /// </summary>
        public ProjectContext GetProjectContext()
        {
            return appContext.GetContext();
        }

        protected void ResetView()
        {
            // Passing nulls is fine because Process ignores its three arguments.
            Process(null, null, null);
        }

        /// <summary>
        /// Implements the processor callback as a full menu refresh: view and recent-project items
        /// first, then project-dependent items.
        /// </summary>
        public void Process(ProjectContext context, ParsingThreadManager parsingManager, DownloadManager downloadManager)
        {
            this.RefreshMenuText();
            ApplyProjectState();
        }

        protected void RefreshMenuText()
        {
            // Returns early when the application context is not a WebSpiderApplicationContext,
            // leaving check marks and recent entries as they were.
            WebSpiderApplicationContext context = appContext.AppContext() as WebSpiderApplicationContext;

            if (context == null)
                return;

            // Each View item is paired with its matching view option flag through
            // SerializableItem.SetChecked.
            SerializableItem.SetChecked<MenuItem>(viewFilterItem, context.viewOptions.toolbarVisible, 665, '\u02F1');
            SerializableItem.SetChecked<MenuItem>(viewTreeItem, context.viewOptions.linkStructureTreeVisible, 748, '\u0284');
            SerializableItem.SetChecked<MenuItem>(viewLegendItem, context.viewOptions.statusBarVisible, 625, '\u0219');
            SerializableItem.SetChecked<MenuItem>(viewMinimizeItem, context.viewOptions.minimizedToSystemTray, 297, '\u0141');

            // When history is off, this passes false. The count check just below then passes
            // recentProjectsItem again, with true whenever the context reports any recent
            // projects.
            if (!context.generalOptions.recentProjectHistoryEnabled)
                WarehouseLookup.ApplyMenuItemState<MenuItem>(recentProjectsItem, false, 507, 425);

            MenuItem[] recentItems = new MenuItem[] { recentFirstItem, recentSecondItem, recentThirdItem, recentFourthItem };

            if (context.GetRecentProjectCount() != 0)
                WarehouseLookup.ApplyMenuItemState<MenuItem>(recentProjectsItem, true, 489, 443);
            else
                WarehouseLookup.ApplyMenuItemState<MenuItem>(recentProjectsItem, false, 520, 602);

            // Walks all four slots on every refresh, so a slot that has lost its project is reset
            // rather than left with old text.
            for (int i = 0; i < recentItems.Length; i++)
            {
                // A null result marks an empty slot. Slot i is labelled with i + 1, so the first
                // slot reads 1 and the fourth reads 4.
                string project = context.GetRecentProject(i);

                if (project != null)
                {
                    WarehouseLookup.ApplyMenuItemState<MenuItem>(recentItems[i], true, 1018, 936);
                    // The caption joins a decoded prefix, the one-based slot number, a decoded
                    // separator and the project string.
                    recentItems[i].Text = string.Concat(new object[]
                    {
                        SettingsXml.DecodeString(4, '\u00D3', 86942652, null),
                        i + 1,
                        SafeNativeHandle.DecodeString(994725525, null, 7),
                        project
                    });
                }
                else
                {
                    // Empty slots are passed false and still get a numbered caption, built by
                    // MemberHelpers.JoinThree from two decoded strings around the slot number.
                    WarehouseLookup.ApplyMenuItemState<MenuItem>(recentItems[i], false, 793, 843);
                    WinFormsHelpers.SetMenuItemText<MenuItem, string>(recentItems[i],
                        MemberHelpers.JoinThree<object, object, object>(
                            SettingsXml.DecodeString(6, '\u00A5', 86942654, null),
                            i + 1,
                            SettingsXml.DecodeString(3, '\u009A', 86942655, null),
                            381, 354),
                        274, '\u0105');
                }
            }
        }

        /// <summary>
        /// Returns false when the product key or its list of names is missing. Returns true as soon
        /// as one non-null name makes LinkTagDialog.x return 2.
        /// </summary>
        internal static bool HasProjectRegistryEntry()
        {
            if (MainForm.ProductRegistryKey == null)
                return false;

            string[] subKeyNames = ConfigMap.u<RegistryKey>(MainForm.ProductRegistryKey, '\u001F', 124);

            if (subKeyNames == null)
                return false;

            foreach (string item in subKeyNames)
            {
                if (item != null && LinkTagDialog.x<string>(item, 268, '\u010B') == 2)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True while the collection that ParsingThreadManager.GetMenuItems returns for this menu
        /// has fewer than six entries; Vw adds six top-level menus.
        /// </summary>
        private bool isAddInEnabled()
        {
            return ParsingThreadManager.GetMenuItems<Menu>(this, '\u00AD', '\u00C8').Count < 6;
        }

        /// <summary>
        /// Returns false on any exception, such as a missing or unreadable file, and also when the
        /// path is null or fails the directory match.
        /// </summary>
        internal static bool IsFileUpdatedToday()
        {
            try
            {
                string path = Strings.K('\u0109', '\u0107') as string;

                if (path != null)
                {
                    if (UpdateChecker.MatchString<string, string>(
                            NullFrame.NormalizeDirectory<string>(path, 63, 118),
                            BrowserControl.FeatureSettings.DecodeStringEntry('\u00F8', 27, 334942051, 8),
                            622, 522))
                    {
                        FileInfo fileInfo = new FileInfo(path);
                        DateTime lastWriteTime = FileUtilities.GetLastWriteTime<FileSystemInfo>(fileInfo, 37, 92);
                        // lastWriteTime is passed by ref together with 377 days. The method
                        // returns true only when the returned date lies before today.
                        DateTime expiryDate = BrowserControl.FeatureSettings.AddDaysToDate(ref lastWriteTime, 377d, 815, 777);

                        if (expiryDate.CompareTo(DateTime.Today) < 0)
                            return true;
                    }
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Nothing project-related is enabled while appContext.IsDirty returns false: the
        /// &amp;Project menu, Save, Close and Save As are all passed false and the rest is skipped.
        /// </summary>
        protected void ApplyProjectState()
        {
            if (!appContext.IsDirty())
            {
                WarehouseLookup.ApplyMenuItemState<MenuItem>(projectMenuItems, false, 206, 156);
                WarehouseLookup.ApplyMenuItemState<MenuItem>(projectSaveGroup, false, 379, 297);
                WarehouseLookup.ApplyMenuItemState<MenuItem>(projectCloseItem, false, 1002, 952);
                WarehouseLookup.ApplyMenuItemState<MenuItem>(exportMenu, false, 220, 142);
                return;
            }

            // Close is handled below because it depends on context.isModified rather than only on
            // IsDirty.
            WarehouseLookup.ApplyMenuItemState<MenuItem>(projectMenuItems, true, 687, 765);
            WarehouseLookup.ApplyMenuItemState<MenuItem>(projectSaveGroup, true, 511, 429);
            WarehouseLookup.ApplyMenuItemState<MenuItem>(exportMenu, true, 337, 259);

            ProjectContext context = appContext.GetContext();

            if (!stateInitialized)
            {
                // Computed once. The two flags change only when the menu count check passes and no
                // matching registry name exists.
                bool enabled = isAddInEnabled() && !HasProjectRegistryEntry();

                if (enabled)
                {
                    menuGroup.IsSelected = enabled;
                    menuGroup.IsPinned = IsFileUpdatedToday();
                }

                stateInitialized = true;
            }

            if (context.isModified)
                WarehouseLookup.ApplyMenuItemState<MenuItem>(projectCloseItem, true, 45, 127);
            else
                WarehouseLookup.ApplyMenuItemState<MenuItem>(projectCloseItem, false, 567, 613);

            // Checked on every refresh, so once both flags are set, each later refresh sets both
            // status fields to true again.
            if (context != null && menuGroup.IsSelected && menuGroup.IsPinned)
            {
                context.parsingStatus = true;
                context.downloadStatus = true;
            }

            // Any state value not listed leaves Start, Pause and Stop as they were.
            switch (context.currentState)
            {
                // Pause is disabled and Stop enabled directly here, while Start goes through
                // ApplyMenuItemState with true.
                case -1:
                    WarehouseLookup.ApplyMenuItemState<MenuItem>(runMenuItem, true, 18, 64);
                    stopAllItem.Enabled = false;
                    pauseMenuItem.Enabled = true;
                    break;
                case 0:
                case 2:
                case 4:
                case 5:
                    WarehouseLookup.ApplyMenuItemState<MenuItem>(runMenuItem, false, 355, 305);
                    WarehouseLookup.ApplyMenuItemState<MenuItem>(stopAllItem, true, 349, 271);
                    WarehouseLookup.ApplyMenuItemState<MenuItem>(pauseMenuItem, true, 84, 6);
                    break;
                // Passes true for Pause and Stop and leaves Start as the previous state set it.
                case 1:
                    WarehouseLookup.ApplyMenuItemState<MenuItem>(stopAllItem, true, 349, 271);
                    WarehouseLookup.ApplyMenuItemState<MenuItem>(pauseMenuItem, true, 84, 6);
                    break;
                case 3:
                    WarehouseLookup.ApplyMenuItemState<MenuItem>(runMenuItem, true, 936, 1018);
                    WarehouseLookup.ApplyMenuItemState<MenuItem>(stopAllItem, false, 690, 736);
                    WarehouseLookup.ApplyMenuItemState<MenuItem>(pauseMenuItem, false, 759, 677);
                    break;
                // Sets Enabled directly: Start on, Pause and Stop off.
                case 6:
                    runMenuItem.Enabled = true;
                    stopAllItem.Enabled = false;
                    pauseMenuItem.Enabled = false;
                    break;
            }

            // Runs after the state switch on every refresh. Both helpers check membership first,
            // so repeated refreshes never add an item twice.
            SwapMenuItems(appContext, projectMenuItems.MenuItems, separatorAnchor, separatorBelow, viewToolbarItem, viewLinkTreeItem);
            MoveMenuItemBefore(appContext, projectMenuItems.MenuItems, menuGroup.Exit, separator5);
        }

        /// <summary>
        /// When a context exists and its mainJobAdapter.C() is 2 or more, each item is inserted
        /// right after its anchor; otherwise both are removed. The second anchor's index is looked
        /// up after the first insert, so it reflects the shifted positions. A missing anchor gives
        /// IndexOf -1, and the item lands at position 0.
        /// </summary>
        internal static void SwapMenuItems(ISpiderEngine engine, IList items, object anchor, object item, object secondAnchor, object secondItem)
        {
            if (engine.GetContext() != null && engine.GetContext().mainJobAdapter.C() >= 2)
            {
                if (!items.Contains(item))
                    items.Insert(items.IndexOf(anchor) + 1, item);

                if (!items.Contains(secondItem))
                    items.Insert(items.IndexOf(secondAnchor) + 1, secondItem);
            }
            else
            {
                // Mono's menu collection throws on removing an item that is not in it
                if (items.Contains(item))
                    items.Remove(item);

                if (items.Contains(secondItem))
                    items.Remove(secondItem);
            }
        }

        /// <summary>
        /// In known-address mode, item is removed; otherwise it goes back just before anchor.
        /// Example with the Vw list: removing Project Options from 10 leaves separator5 at 10, and
        /// inserting at 10 restores the original order.
        /// </summary>
        internal static void MoveMenuItemBefore(ISpiderEngine engine, IList items, object item, object anchor)
        {
            if (engine.GetContext() != null && engine.GetContext().IsKnownAddressMode())
            {
                if (items.Contains(item))
                    items.Remove(item);
            }
            else if (!items.Contains(item))
            {
                items.Insert(items.IndexOf(anchor), item);
            }
        }

        protected void CreateViews()
        {
            // Every handler gets the same view and is hooked to one top-level menu by position,
            // matching the order in which Vw added the menus.
            projectView = new MainForm6(appContext);
            this.AttachMenuHandler(ProjectMenuIndex, projectView);

            urlView = new ToolbarActionHandler(appContext);
            this.AttachMenuHandler(this.ProjectIndex, urlView);

            pageView = new StateDispatcher(appContext);
            this.AttachMenuHandler(ToolsIndex, pageView);

            toolsView = new MainMenuController(appContext);
            this.AttachMenuHandler(LogIndex, toolsView);

            resultsView = new MainForm4(appContext);
            this.AttachMenuHandler(ResultsIndex, resultsView);

            logView = new WindowController(appContext);
            this.AttachMenuHandler(this.StatusIndex, logView);
        }

        /// <summary>
        /// One delegate built from handler.P is shared by every item. It is passed to FlagTests.v
        /// for each item of the chosen menu and for each of that item's direct children, so items
        /// nested any deeper are not passed.
        /// </summary>
        protected void AttachMenuHandler(int index, FormBase handler)
        {
            EventHandler eventHandler = new EventHandler(handler.P);
            // The index picks from the collection that ParsingThreadManager.GetMenuItems returns
            // for this menu.
            MenuItem menu = ParsingThreadManager.GetMenuItems<Menu>(this, '\u037A', '\u031F')[index];

            foreach (MenuItem item in StateWrapper.GetMenuItems<Menu>(menu, 474, 501))
            {
                FlagTests.v<EventHandler, MenuItem>(item, eventHandler, 808, 828);

                foreach (MenuItem child in StateWrapper.GetMenuItems<Menu>(item, 260, 299))
                    FlagTests.v<EventHandler, MenuItem>(child, eventHandler, 844, 856);
            }
        }

        /// <summary>
        /// Returns time.Year only when salt XOR key equals 118; any other pair gives 0. For key 0
        /// and salt 118, (118 ^ 0) - 118 is 0, so the year comes back.
        /// </summary>
        internal static int GetDateFingerprint(ref DateTime time, char key, char salt)
        {
            int result = 0;

            if ((salt ^ key) - 118 == 0)
                result = time.Year;

            return result;
        }

        /// <summary>
        /// Sets MaxLength only when key XOR salt equals 4; otherwise the control is untouched.
        /// </summary>
        internal static void ConfigureTextBox<T0>(T0 control, int maxLength, int key, short salt)
            where T0 : TextBoxBase
        {
            if ((key ^ salt) - 4 == 0)
                control.MaxLength = maxLength;
        }

        /// <summary>
        /// Invokes method on target only when salt XOR key equals 70. Otherwise it returns null
        /// without calling, so a null result does not tell the two cases apart.
        /// </summary>
        internal static object InvokeMethod<T0, T1>(T0 method, T1 target, object[] parms, short key, short salt)
            where T0 : MethodBase
        {
            object returnValue = null;

            if ((salt ^ key) - 70 == 0)
                returnValue = method.Invoke(target, parms);

            return returnValue;
        }

        /// <summary>
        /// Changes AutomaticDelay only when key XOR salt equals 60.
        /// </summary>
        internal static void ConfigureToolTip<T0>(T0 toolTip, int delay, int key, char salt)
            where T0 : ToolTip
        {
            if ((key ^ salt) - 60 == 0)
                toolTip.AutomaticDelay = delay;
        }

        /// <summary>
        /// Sets HeaderForeColor only when key XOR salt equals 40.
        /// </summary>
        internal static void ConfigureDataGrid<T0>(T0 grid, Color color, short key, char salt)
            where T0 : DataGrid
        {
            if ((key ^ salt) - 40 == 0)
                grid.HeaderForeColor = color;
        }
    }
}
