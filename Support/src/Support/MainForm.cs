/*
 * Builds and starts a desktop window with a job tree on the left, a splitter, a two-tab content
 * panel, a status strip and a tray icon. Main installs a single thread-exception handler and reads
 * the command line. It then lifts the per-server connection limit and constructs the form, and
 * WndProc marks the shared Session when Windows ends the user session.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Net.Sockets;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Velrinia;
using Velrinia.WebSpider;

namespace Support
{
    internal sealed partial class MainForm : Form, IWebSpiderView, ISpiderEngine, IProjectProcessor, IPausable
    {
        private const int WmQueryEndSession = 0x11;

        /// <summary>
        /// Layout is suspended while every control is configured and resumed at the end, so docking
        /// is computed once; the Fill panel is added before the edge-docked controls so it takes
        /// only the space they leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.Session.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.trayIcon = new NotifyIcon(this.Session.components);
            this.jobTree = new TreeView();
            this.iconList = new ImageList(this.Session.components);
            this.splitter = new Splitter();
            this.Session.contentPanel = new Panel();
            this.Session.tabControl = new TabControl();
            this.Session.firstTab = new TabPage();
            this.secondTabPage = new TabPage();
            this.stateIcons = new ImageList(this.Session.components);
            this.Session.iconList = new ImageList(this.Session.components);
            this.Session.statusBar = new StatusStrip();
            this.mainStatusLabel = new ToolStripStatusLabel();
            this.progressLabel = new ToolStripStatusLabel();
            this.readyStatusLabel = new ToolStripStatusLabel();
            this.Session.contentPanel.SuspendLayout();
            this.Session.tabControl.SuspendLayout();
            this.Session.statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // trayIcon
            // 
            this.trayIcon.Icon = ((Icon)(resources.GetObject(SettingsXml.DecodeString(8, 'n', 86945041, null))));
            this.trayIcon.DoubleClick += new EventHandler(this.OnTrayIconDoubleClick);
            // 
            // jobTree
            // 
            this.jobTree.BackColor = RoundedPanel.GetSystemColor(983, 'Υ');
            this.jobTree.Dock = DockStyle.Left;
            this.jobTree.ImageIndex = 0;
            this.jobTree.ImageList = this.iconList;
            this.jobTree.Location = new Point(0, 0);
            this.jobTree.Name = SafeNativeHandle.DecodeString(994721792, null, 7);
            this.jobTree.SelectedImageIndex = 0;
            this.jobTree.Size = new Size(208, 415);
            this.jobTree.TabIndex = 2;
            PatternMatches.FilteredEnumerator.AttachCancelHandler(this.jobTree, new TreeViewCancelEventHandler(this.OnTreeBeforeSelect), 83, 59);
            ConnectionApi.AttachHandler(this.jobTree, new EventHandler(this.OnTreeNodeSelected), 'g', 'B');
            ControlAccessor.AttachCancelHandler(this.jobTree, new TreeViewCancelEventHandler(this.OnTreeBeforeSelect), 308, 373);
            ControlEventHelper.AttachMouseHandler(this.jobTree, new MouseEventHandler(this.OnTreeMouseDown), 984, 897);
            // 
            // iconList
            // 
            this.iconList.ImageStream = ((ImageListStreamer)(resources.GetObject(RegistryAccess.DecodeString(605061857, 0, null))));
            this.iconList.TransparentColor = HexConverter.GetColor(384, 'ǘ');
            this.iconList.Images.SetKeyName(0, PreferencesPanel3.LookupString(1421701376, 1, 6L));
            this.iconList.Images.SetKeyName(1, PreferencesPanel3.LookupString(1421701383, 6, 6L));
            this.iconList.Images.SetKeyName(2, PreferencesPanel3.LookupString(1421701378, 3, 3L));
            this.iconList.Images.SetKeyName(3, PreferencesPanel3.LookupString(1421701378, 3, 12L));
            this.iconList.Images.SetKeyName(4, PreferencesPanel3.LookupString(1421701376, 1, 14L));
            this.iconList.Images.SetKeyName(5, PreferencesPanel3.LookupString(1421701379, 2, 0L));
            this.iconList.Images.SetKeyName(6, PreferencesPanel3.LookupString(1421701376, 1, 0L));
            this.iconList.Images.SetKeyName(7, PreferencesPanel3.LookupString(1421701382, 7, 6L));
            this.iconList.Images.SetKeyName(8, PreferencesPanel3.LookupString(1421701378, 3, 3L));
            this.iconList.Images.SetKeyName(9, PreferencesPanel3.LookupString(1421701379, 2, 15L));
            // 
            // splitter
            // 
            this.splitter.Location = new Point(208, 0);
            this.splitter.Name = SettingsXml.DecodeString(0, '\u009C', 86945043, null);
            this.splitter.Size = new Size(7, 415);
            this.splitter.TabIndex = 3;
            this.splitter.TabStop = false;
            // 
            // contentPanel
            // 
            this.Session.contentPanel.Controls.Add(this.Session.tabControl);
            this.Session.contentPanel.Dock = DockStyle.Fill;
            this.Session.contentPanel.Location = new Point(215, 0);
            this.Session.contentPanel.Name = BaseForm.LookupString(1330115791, null, 2);
            this.Session.contentPanel.Size = new Size(489, 415);
            this.Session.contentPanel.TabIndex = 4;
            // 
            // tabControl
            // 
            this.Session.tabControl.Controls.Add(this.Session.firstTab);
            this.Session.tabControl.Controls.Add(this.secondTabPage);
            this.Session.tabControl.Dock = DockStyle.Fill;
            this.Session.tabControl.ImageList = this.stateIcons;
            this.Session.tabControl.Location = new Point(0, 0);
            this.Session.tabControl.Name = SettingsXml.DecodeString(6, '\u000B', 86945040, null);
            this.Session.tabControl.Padding = new Point(0, 0);
            this.Session.tabControl.SelectedIndex = 0;
            this.Session.tabControl.ShowToolTips = true;
            this.Session.tabControl.Size = new Size(489, 415);
            this.Session.tabControl.TabIndex = 0;
            ControlEventHelper.AttachMouseHandler(this.Session.tabControl, new MouseEventHandler(this.OnTabMouseClick), 577, 536);
            // 
            // firstTab
            // 
            this.Session.firstTab.ImageIndex = 0;
            this.Session.firstTab.Location = new Point(4, 23);
            this.Session.firstTab.Name = ConfigStore.StringResolver.Resolve(401906091, 7, typeof(EntryAttributes), 3);
            this.Session.firstTab.Size = new Size(481, 388);
            this.Session.firstTab.TabIndex = 0;
            this.Session.firstTab.Text = SettingsXml.DecodeString(8, 'G', 86945061, null);
            this.Session.firstTab.ToolTipText = ConfigStore.StringResolver.Resolve(401906088, 4, typeof(MainForm4), 7);
            // 
            // secondTabPage
            // 
            this.secondTabPage.AutoScroll = true;
            this.secondTabPage.ImageIndex = 1;
            this.secondTabPage.Location = new Point(4, 23);
            this.secondTabPage.Name = FlatStyleApplier.DecryptCachedString(null, typeof(IItemBase), 1198584745, 5);
            this.secondTabPage.Size = new Size(481, 388);
            this.secondTabPage.TabIndex = 1;
            this.secondTabPage.Text = PreferencesPanel3.LookupString(1421702824, 1, 14L);
            this.secondTabPage.ToolTipText = SafeNativeHandle.DecodeString(994721797, null, 7);
            // 
            // stateIcons
            // 
            this.stateIcons.ImageStream = ((ImageListStreamer)(resources.GetObject(SettingsXml.DecodeString(5, 'Þ', 86945058, null))));
            this.stateIcons.TransparentColor = HexConverter.GetColor(440, 'Ǡ');
            this.stateIcons.Images.SetKeyName(0, PreferencesPanel3.LookupString(1421701380, 5, 12L));
            this.stateIcons.Images.SetKeyName(1, PreferencesPanel3.LookupString(1421701379, 2, 3L));
            this.stateIcons.Images.SetKeyName(2, PreferencesPanel3.LookupString(1421701378, 3, 3L));
            // 
            // Session.iconList
            // 
            this.Session.iconList.ImageStream = ((ImageListStreamer)(resources.GetObject(ConfigStore.StringResolver.Resolve(401906104, 15, typeof(BitMaskMatcher), 8))));
            this.Session.iconList.TransparentColor = HexConverter.GetColor(719, 'ʗ');
            this.Session.iconList.Images.SetKeyName(0, PreferencesPanel3.LookupString(1421701378, 3, 12L));
            this.Session.iconList.Images.SetKeyName(1, PreferencesPanel3.LookupString(1421701383, 6, 1L));
            this.Session.iconList.Images.SetKeyName(2, PreferencesPanel3.LookupString(1421701385, 8, 15L));
            this.Session.iconList.Images.SetKeyName(3, PreferencesPanel3.LookupString(1421701381, 4, 2L));
            this.Session.iconList.Images.SetKeyName(4, PreferencesPanel3.LookupString(1421701377, 0, 6L));
            this.Session.iconList.Images.SetKeyName(5, PreferencesPanel3.LookupString(1421701377, 0, 11L));
            this.Session.iconList.Images.SetKeyName(6, PreferencesPanel3.LookupString(1421701385, 8, 12L));
            this.Session.iconList.Images.SetKeyName(7, PreferencesPanel3.LookupString(1421701385, 8, 1L));
            this.Session.iconList.Images.SetKeyName(8, PreferencesPanel3.LookupString(1421701377, 0, 10L));
            this.Session.iconList.Images.SetKeyName(9, PreferencesPanel3.LookupString(1421701381, 4, 4L));
            this.Session.iconList.Images.SetKeyName(10, PreferencesPanel3.LookupString(1421701380, 5, 7L));
            this.Session.iconList.Images.SetKeyName(11, PreferencesPanel3.LookupString(1421701381, 4, 9L));
            this.Session.iconList.Images.SetKeyName(12, PreferencesPanel3.LookupString(1421701378, 3, 5L));
            this.Session.iconList.Images.SetKeyName(13, PreferencesPanel3.LookupString(1421701379, 2, 4L));
            this.Session.iconList.Images.SetKeyName(14, PreferencesPanel3.LookupString(1421701377, 0, 5L));
            this.Session.iconList.Images.SetKeyName(15, PreferencesPanel3.LookupString(1421701382, 7, 6L));
            this.Session.iconList.Images.SetKeyName(16, ConfigStore.StringResolver.Resolve(401906055, 9, typeof(ParseOptions), 4));
            this.Session.iconList.Images.SetKeyName(17, PreferencesPanel3.LookupString(1421701381, 4, 2L));
            this.Session.iconList.Images.SetKeyName(18, PreferencesPanel3.LookupString(1421701376, 1, 7L));
            // 
            // statusBar
            // 
            this.Session.statusBar.Items.AddRange(new ToolStripItem[] {
                this.mainStatusLabel,
                this.progressLabel,
                this.readyStatusLabel});
            this.Session.statusBar.Location = new Point(0, 415);
            this.Session.statusBar.Name = ConfigStore.StringResolver.Resolve(401906068, 3, typeof(StatusStripKey), 5);
            this.Session.statusBar.Size = new Size(704, 22);
            this.Session.statusBar.TabIndex = 5;
            // 
            // mainStatusLabel
            // 
            this.mainStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.mainStatusLabel.Name = RegistryAccess.DecodeString(605061878, 8, null);
            this.mainStatusLabel.Size = new Size(585, 17);
            this.mainStatusLabel.Spring = true;
            this.mainStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // progressLabel
            // 
            this.progressLabel.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u009A', 4, 334941996, 4);
            this.progressLabel.Padding = new Padding(10, 0, 10, 0);
            this.progressLabel.Size = new Size(20, 17);
            // 
            // readyStatusLabel
            // 
            this.readyStatusLabel.IsLink = true;
            this.readyStatusLabel.Name = ConfigStore.StringResolver.Resolve(401906066, 15, typeof(ParsingPreference.PreferenceDefaults), 6);
            this.readyStatusLabel.Size = new Size(53, 17);
            this.readyStatusLabel.Text = RegistryAccess.DecodeString(605064456, 1, null);
            this.readyStatusLabel.Visible = false;
            this.readyStatusLabel.Click += new EventHandler(this.OnShutdown);
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(704, 437);
            this.Controls.Add(this.Session.contentPanel);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.jobTree);
            this.Controls.Add(this.Session.statusBar);
            this.Icon = ((Icon)(resources.GetObject(ResourceLookup.DecodeString(309488624, 3, null))));
            this.Name = ConfigStore.StringResolver.Resolve(401905273, 5, typeof(DownloadJob), 4);
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Resize += new EventHandler(this.OnTrayMinimize);
            this.Session.contentPanel.ResumeLayout(false);
            this.Session.tabControl.ResumeLayout(false);
            this.Session.statusBar.ResumeLayout(false);
            this.Session.statusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [STAThread]        
        static public void Main(string[] Args)
		{
            PersistenceHelper.SerializationFailure.RegisterResolver();
            // The static field guards the subscription, so the handler is attached to
            // Application.ThreadException only once.
            if(threadExceptionHandler==null)
            {
                threadExceptionHandler = new ThreadExceptionEventHandler(ErrorDialog.OnThreadException);
                Application.ThreadException += threadExceptionHandler;
            }
            string commandLine = null;
            // One matching first argument removes the startup entry and opens help, and a
            // different match with at least three arguments hands the next two to HandleArguments.
            // Both paths return without building the form.
            if (Args != null && Args.Length > 0)
            {
                commandLine = Args[0].Trim();
                if (commandLine == FlatStyleApplier.DecryptCachedString(null, typeof(MainJobAdapter), 1198584742, 1))
                {
                    RemoveStartupEntry();
                    OpenHelp();
                    return;
                }
                if (Args.Length > 2 && commandLine == BaseForm.LookupString(1330115785, null, 1))
                {
                    HandleArguments(Args[1].Trim(), Args[2].Trim());
                    return;
                }
                commandLine = PreferencesPanel3.LookupString(1421701377, 0, 10L);
                // Otherwise every argument is appended, each followed by the same separator, after
                // a fixed prefix, and the whole string is trimmed.
                for (int i = 0; i < Args.Length; i++)
                {
                    commandLine = string.Concat(commandLine, Args[i], SafeNativeHandle.DecodeString(994725527, null, 5));
                }
                commandLine = commandLine.Trim();
            }
            // as many connections to a server as the download workers and the parser take (Mono keeps 2 a server, which the
            // requests of the workers that Pause, Stop or Next end in mid-request go on holding)
            CultureScope.SetConnectionLimit(int.MaxValue, 716, 383);
            Application.EnableVisualStyles();
            new MainForm(commandLine);
		}

        protected override void WndProc(ref Message m)
        {
            // The flag is set before the base handler runs, so code reacting to the session ending
            // can already see it.
            if (m.Msg == WmQueryEndSession)
            {
                this.Session.isEnabled = true;
            }
            base.WndProc(ref m);
        }

        private static ThreadExceptionEventHandler threadExceptionHandler;
        /// <summary>
        /// Holds the component container, content panel, tab control, first tab, second icon list
        /// and status bar used by this form.
        /// </summary>
        private HostDialog.TabControls Session;
        private NotifyIcon trayIcon;
        private TreeView jobTree;
        private ImageList iconList;
        private Splitter splitter;
        private TabPage secondTabPage;
        private ImageList stateIcons;
        private ToolStripStatusLabel mainStatusLabel;
        private ToolStripStatusLabel progressLabel;
        private ToolStripStatusLabel readyStatusLabel;
    }
}
