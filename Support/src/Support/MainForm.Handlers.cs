using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using Velrinia.WebSpider;

namespace Support
{
	internal sealed partial class MainForm : Form, IWebSpiderView, ISpiderEngine, IProjectProcessor, IPausable
	{
		internal sealed class NavigationHandler { }

		internal sealed class PlaceholderState { }

		#region	Fields

		internal static readonly string LogFileName;
		internal static readonly string AppTitle;
		internal static readonly string DefaultFileName;
		internal static readonly string TitleText;
		internal static readonly string ApplicationKey;
		internal static readonly string CacheFolderName;
		internal static readonly string HelpText;
		internal static readonly string MenuIconKey;
		internal static readonly string ContactEmail;
		internal static readonly string ErrorMessage;
		internal static readonly string ConfirmCaption;
		internal static readonly string AppVersion;
		internal static readonly string ErrorText;
		internal static readonly string SavingText;
		internal static readonly string CultureName;
		internal static readonly string CancelText;
		internal static readonly string LastOpenedPath;
		internal static readonly int InstanceCount;
		internal static readonly int SeedMinimum;
		internal static readonly int SeedMaximum;
		internal static readonly string ApplicationDataSubfolder;
		internal static bool IsBusy2;
		internal static bool IsShuttingDown;
		internal static readonly RegistryKey RegistryRoot;
		internal static RegistryKey ProductRegistryKey;

		private static readonly OptionMapper hashProvider = new OptionMapper();

		private ProjectContext projectContext;
		private Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext applicationContext;
		private ParsingThreadManager Coordinator;
		private DownloadManager crawlQueue;
		private ProjectMenu contextState;
		private MainForm5 documentModel;
		private readonly object syncLock = new object();
		private long lastClickTicks;
		private readonly int TabLimit = 2;
		private string LabelText;
		private readonly string ApplicationKey2 = "The page has not been downloaded yet. Do you want to view it online?";
		private CommandLineOptions commandLineOptions;

		private readonly FileUtilities.TertiaryOptions TrackerHandler;
		private readonly FileUtilities.ContentStore DetectorHandler;
		private readonly FileUtilities.CompletionDelegate ErrorHandler;
		private readonly FileUtilities.CounterRecord CloseHandler;
		private readonly UiHelpers.HistoryRecord projectTree;

		#endregion	Fields

		static MainForm()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
			threadExceptionHandler = null;

			LogFileName = RegistryAccess.DecodeString( 605064510, 4, null );

			AppTitle = RegistryAccess.DecodeString( 605064528, 2, null );
			DefaultFileName = string.Empty;

			TitleText = ConfigStore.StringResolver.S( 401907313, 9, typeof( LineButton ), 3 );
			ApplicationKey = FlatStyleApplier.DecryptCachedString( null, typeof( MainForm3.ColumnSorter ), 1198585677, 2 );
			CacheFolderName = TitleText;
			HelpText = RegistryAccess.DecodeString( 605064540, 0, null );
			MenuIconKey = RegistryAccess.DecodeString( 605064549, 3, null );
			ContactEmail = RegistryAccess.DecodeString( 605064617, 8, null );

			ErrorMessage = RegistryAccess.DecodeString( 605064322, 2, null ) + BuildPrefix() + RegistryAccess.DecodeString( 605064353, 3, null );

			ConfirmCaption
			=	FlatStyleApplier.DecryptCachedString( null, typeof( OptionsPanel ), 1198584399, 2 )
			+	BuildPrefix()
			+	FlatStyleApplier.DecryptCachedString( null, typeof( UiHelpers.HistoryRecord ), 1198584403, 2 )
			+	BuildPrefix()
			+	FlatStyleApplier.DecryptCachedString( null, typeof( Defaults.ItemKind ), 1198584534, 3 )
			+	ContactEmail
			+	SafeNativeHandle.DecodeString( 994724189, null, 3 )
			+	ErrorMessage
			;

			AppVersion = ResourceLookup.j( 309488857, 0, null );

			ErrorText = ResourceLookup.j( 309488877, 7, null );
			SavingText = ResourceLookup.j( 309488895, 3, null );
			CultureName = ResourceLookup.j( 309488771, 2, null );
			CancelText = ResourceLookup.j( 309488771, 8, null );

			LastOpenedPath = AppVersion;
			InstanceCount = 30;

			SeedMinimum = 83;
			SeedMaximum = 88;
			ApplicationDataSubfolder = ResourceLookup.j( 309488795, 1, null ) + AppTitle + CacheFolderName + FlatStyleApplier.DecryptCachedString( null, typeof( SecureHandle ), 1198584482, 7 );

			IsBusy2 = false;
			IsShuttingDown = false;

			RegistryRoot = Registry.CurrentUser;
			ProductRegistryKey = RegistryRoot.OpenSubKey( BuildCaption(), true );
		}

		public MainForm(string commandLine)
		{
			Session = new HostDialog.TabControls();
			// read before anything shows the window: OnFormShown opens the project it names
			if (commandLine != null) {
				commandLineOptions = new CommandLineOptions(commandLine);
			}
			TrackerHandler = new FileUtilities.TertiaryOptions(StartJob2);
			DetectorHandler = new FileUtilities.ContentStore(RebuildJobTree);
			ErrorHandler = new FileUtilities.CompletionDelegate(AddJobNode);
			CloseHandler = new FileUtilities.CounterRecord(UpdateJobUrl);
			projectTree = new UiHelpers.HistoryRecord(OnProjectCompleted);

			SplashForm.Launch(BuildPrefix(), AppVersion, null, Application.ProductVersion, false);

			InitializeComponent();
			Shown += new EventHandler(OnFormShown);
			LoadApplicationContext();
			BuildControls();
			ApplyStoredSettings();

			LabelText = GetInstallPath();
			IsShuttingDown = IsRunning();
			SetSecondaryStatus(ProductVersion);
			SetTitle(null);
			Application.Run(this);
		}

		#region	Methods

		// The window is up: close the splash, then open the project given on the command line.
		private void OnFormShown(object sender, EventArgs e)
		{
			InitializeLayout();
			// Mono scales the restored size by its font once more when the window loads: keep the stored one
			Size = applicationContext.windowSize;
			if (applicationContext.viewOptions.minimizedToSystemTray) {
				SetOptions(true, false);
			}
			if (commandLineOptions != null && commandLineOptions.ProjectFile != null) {
				// Mono raises Shown inside Show(), while the constructor still applies the stored settings: open the
				// project from the message loop, as Windows raises Shown, once they are all applied
				BeginInvoke(new MethodInvoker(delegate {
					contextState.GetProjectView().SaveWithPrompt(commandLineOptions.ProjectFile, false, commandLineOptions.AutoAction, true);
				}));
			}
		}

		// Parsing and downloading have both finished: the progress view handles the completion.
		private void OnProjectCompleted()
		{
			if (Session.configuration != null && Session.configuration.controller != null) {
				Session.configuration.controller.ApplyRunState();
			}
		}

		// The product name shown in captions: "Website Ripper Copier Pro".
		internal static string BuildPrefix()
		{
			return LogFileName + SafeNativeHandle.DecodeString( 994725527, null, 5 ) + TitleText;
		}

		// The product key under HKEY_CURRENT_USER: "Software\Velrinia\Website Ripper CopierPro\".
		internal static string BuildCaption()
		{
			return ApplicationDataSubfolder;
		}

		// The same key under HKEY_CURRENT_USER\Software, where the installer writes the program's path.
		internal static string BuildHeader()
		{
			return AppTitle + CacheFolderName;
		}

		// Appended to the order, support and feedback addresses.
		internal static string BuildSummary()
		{
			return Application.ProductVersion;
		}

		// Compares two editions (as written in the third field of a project file header): Lite < standard < Pro.
		internal static int CompareLevels(string level, string other)
		{
			return GetLevelRank(level) - GetLevelRank(other);
		}

		private static int GetLevelRank(string level)
		{
			if (string.IsNullOrEmpty(level)) {
				return 1;
			}
			if (level == FlatStyleApplier.DecryptCachedString( null, typeof( ItemCollection ), 1198586424, 0 )) {
				return 0;
			}
			if (level == TitleText) {
				return 2;
			}
			return 3;
		}

		// The product key is missing (first run): create it so that the general options can be stored.
		private static void CleanUpRegistry()
		{
			try {
				ProductRegistryKey = RegistryRoot.CreateSubKey(BuildCaption());
			} catch {
				ProductRegistryKey = null;
			}
		}

		// "/restart": the program no longer starts with Windows (its value under the Run key goes).
		private static void RemoveStartupEntry()
		{
			try {
				RegistryKey run = RegistryRoot.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
				if (run != null) {
					run.DeleteValue(LogFileName, false);
					run.Close();
				}
			} catch {
			}
		}

		// Starts the program again.
		private static void OpenHelp()
		{
			System.Diagnostics.Process.Start(Strings.K('M', 'C'));
		}

		// "/register <digest> <token>": stores the registration code when the licence token verifies.
		private static void HandleArguments(string digest, string token)
		{
			try {
				TokenRecord record = TokenRecord.Parse(digest, HardwareFingerprint.ComputeFingerprint(), token);
				if (!new SignatureVerifier(record).Verify()) {
					return;
				}
				if (ProductRegistryKey == null) {
					CleanUpRegistry();
				}
				ProductRegistryKey.SetValue(FlatStyleApplier.DecryptCachedString( null, typeof( WizardDialog ), 1198584711, 7 ), token);
			} catch {
			}
		}

		private void OnTreeBeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (Session.isDirty) {
				e.Cancel = true;
			}
			Session.isDirty = false;
			lastClickTicks = 0;
		}
		private void OnShutdown(object sender, EventArgs e)
		{
			WindowController.RunStepOne();
		}
		private void OnTreeNodeSelected(object sender, EventArgs e)
		{
			object selected = SiteTree().SelectedNode;
			if (!(selected is TreeNode)) {
				return;
			}
			Session.isDirty = true;
			if (projectContext.IsKnownAddressMode() && (selected as TreeNode).Parent == null) {
				return;
			}
			StartJob((JobType)(selected as TreeNode).Tag);
		}
		private void OnJobRequested(object sender, EventArgs e)
		{
			if (this.jobTree.SelectedNode == null) {
				return;
			}
			if (DialogResult.Yes != BaseForm.J(this, null, Text, ItemRef.n, null, BaseForm.LookupString(1330115798, null, 7))) {
				return;
			}
			TrackerHandler((JobType)jobTree.SelectedNode.Tag);
			SetBusy(true);
		}
		private void OnTreeMouseDown(object sender, MouseEventArgs e)
		{
			TreeView tree = (TreeView)sender;
			tree.SelectedNode = tree.GetNodeAt(e.X, e.Y);
			if (DateTime.Now.Ticks - lastClickTicks > SystemInformation.DoubleClickTime * 10000L) {
				Session.isDirty = false;
			} else {
				Session.isDirty = true;
			}
			lastClickTicks = DateTime.Now.Ticks;
		}
		public ConfigStore CreateView(string text, string address)
		{
			TabPage tabPage = new TabPage(text);
			tabPage.BorderStyle = Session.firstTab.BorderStyle;
			tabPage.ImageIndex = 2;
			ConfigStore result = new ConfigStore(this, address, tabPage);
			result.Fn(Session.resources.Fo());
			tabPage.Controls.Add(result);
			Session.tabControl.TabPages.Add(tabPage);
			Session.tabControl.SelectedTab = tabPage;
			return result;
		}
		public void NotifyChanged(object page, string text)
		{
			((TabPage)page).Text = text.Length > 36 ? text.Substring( 0, 36 ) + SafeNativeHandle.DecodeString( 994725519, text, 0 ) : text;
		}
		private void OnTabMouseClick(object sender, MouseEventArgs e)
		{
			Session.secondTab = null;
			if (e.Button != MouseButtons.Right) {
				return;
			}
			Point location = new Point(e.X, e.Y);
			for (int index = 0; index < Session.tabControl.TabCount; index++) {
				Rectangle bounds = Session.tabControl.GetTabRect(index);
				if (bounds.Contains(location)) {
					Session.secondTab = Session.tabControl.TabPages[index];
				}
			}
		}
		private void InitializeLayout()
		{
			this.Activate();
			this.BringToFront();
			this.Invoke( new MethodInvoker( SplashForm.Shutdown ) );
			this.RunRandomDelayLoop();
			HasLoaded( this );
		}
		internal static bool HasLoaded(Form form)
		{
			return true;
		}
		private static void OnFormClosing( object sender, CancelEventArgs e )
		{
			e.Cancel = true;
		}

		private sealed class LoadException : Exception
		{
			public readonly string ErrorText;

			public LoadException()
			{
			}
			public LoadException(string text)
			{
				ErrorText = text;
			}
		}
		#endregion	Methods
	}
}
