/*
 * Sets up an options panel. Each constructor stores the view, an optional project context and the
 * preferences, then calls ArrangeControls to create the controls, apply preferences, attach key
 * filters and apply styling. ApplyProjectMode later rebuilds the tab set for the project's mode.
 * TryAppendSuffix extends the save directory with a name that GetBaseName derives from the job
 * adapter's first entry.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support
{
	public partial class SettingsPanel3 : UserControl, IWindowHost
	{
		public static readonly string ErrorCaption;

		public static readonly string CookieStoragePath;

		public static readonly string DefaultFolderName;

		public static readonly string StatusText;

		public static readonly string ErrorText;

		public static readonly string HeaderText;

		public static readonly ThreadPriority[] PriorityLevels;

		private Container components;

		private TabPage SaveTabPage;

		private FlatGroupBox urlSourceSelector;

		private RadioButton ConnectionModeRadio;

		private FlatGroupBox Strings;

		private TextBox SaveDirectoryBox;

		private Button CancelButton;

		private Label SaveLabel;

		private Label urlLabel;

		private Label depthLabel;

		private TextBox RetriesBox;

		private TextBox TimeoutBox;

		private Label proxyLabel;

		private TransparentTrackBar ConnectionCountSlider;

		private TextBox AuthHintBox;

		private Label userAgentLabel;

		private Label timeoutLabel;

		private Label delayLabel;

		private FlatGroupBox delaySelector;

		private Button TempDirBrowseButton;

		private RadioButton UseTempDirRadio;

		private RadioButton CustomTempDirRadio;

		private PictureBox logoPictureBox;

		private PictureBox statusPictureBox;

		private PictureBox warningPictureBox;

		private PictureBox infoPictureBox;

		private FlatGroupBox maxFilesSelector;

		private ColumnHeader urlColumnHeader;

		private CheckBox CustomCookiesCheck;

		private CheckBox ImportIeCookiesCheck;

		private Button addUrlButton;

		private Button previewButton;

		private Button clearUrlsButton;

		private PictureBox previewPictureBox;

		private CheckBox AppendFileExtCheck;

		private RadioButton UnretrievedMessageRadio;

		private Label statusLabel;

		private RadioButton PageFileNameRadio;

		private CheckBox LocalizeLinksCheck;

		private RadioButton DoNotConvertNamesRadio;

		private RadioButton ConvertPageNamesRadio;

		private FlatGroupBox limitSelector;

		private PictureBox helpPictureBox;

		private Label hintLabel;

		private TextBox ParsingMethodBox;

		private Label saveFolderLabel;

		private Button saveFolderButton;

		private TabPage AdvancedTab;

		private IWebSpiderView jobTreeHost;

		/// <summary>
		/// Created by the field initializer, before any constructor body runs, so ArrangeControls
		/// can already read the tabs, boxes and list view it holds.
		/// </summary>
		private MainMenuController.OptionsTabControls ControlRefs = new MainMenuController.OptionsTabControls();

		protected Velrinia.WebSpider.ProjectContext projectContext;

		/// <summary>
		/// Acts only when mainJobAdapter.C() returns 1; otherwise it returns false and leaves the
		/// text unchanged. It first makes the path end with the separator, then appends the base
		/// name and a separator unless they are already there, so repeated calls do not stack the
		/// name. For example, with separator '\' and base name Foo, "D:\Out" becomes "D:\Out\Foo\",
		/// and a second call leaves it unchanged. Any exception is swallowed and reported as false.
		/// </summary>
		internal bool TryAppendSuffix(Velrinia.WebSpider.ProjectContext PC)
		{
			string text = null;
			try
			{
				bool hideForms = PC.mainJobAdapter.C() == 1;
				if (!hideForms)
				{
					return false;
				}
				text = GetBaseName(PC.mainJobAdapter.L()[0]);
				hideForms = !SaveDirectoryBox.Text.EndsWith(DownloadWorker.PathSeparator.ToString());
				if (hideForms)
				{
					SaveDirectoryBox.Text = SaveDirectoryBox.Text + DownloadWorker.PathSeparator;
				}
				hideForms = !SaveDirectoryBox.Text.EndsWith(text + DownloadWorker.PathSeparator);
				if (hideForms)
				{
					SaveDirectoryBox.Text = SaveDirectoryBox.Text + text + DownloadWorker.PathSeparator;
				}
				return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// InitializeComponent must run first, because every later step touches controls it
		/// creates. The default save directory is shown before ApplyAllPreferences runs.
		/// </summary>
		protected void ArrangeControls()
		{
			InitializeComponent();
			helpPictureBox.Image = ControlRefs.FourthTabSecondImage.Image;
			ShowDefaultSaveDirectory();
			ApplyAllPreferences();
			KeyFilter.AttachKeyFilter(ControlRefs.SecondTabBox);
			KeyFilter.AttachKeyFilter(RetriesBox);
			KeyFilter.AttachKeyFilter(TimeoutBox);
			KeyFilter.AttachKeyFilter(ControlRefs.FirstNameBox);
			KeyFilter.AttachKeyFilter(ControlRefs.SecondNameBox);
			KeyFilter.AttachKeyFilter(ControlRefs.ThirdNameBox);
			KeyFilter.AttachKeyFilter(ParsingMethodBox);
			KeyFilter.AttachKeyFilter(ControlRefs.FourthTabBox);
			this.ControlRefs.FileListView.ListViewItemSorter = new ColumnSorter(this.ControlRefs.FileListView);
			FlatStyleApplier.ApplyFlatStyleToCollection(this.Controls);
			this.SaveDirectoryBox.Select();
		}

		/// <summary>
		/// Used without a project, so projectContext stays null. The preferences come from the
		/// application and are set before ArrangeControls runs.
		/// </summary>
		public SettingsPanel3(IWebSpiderView view, Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext app)
		{
			this.jobTreeHost = view;
			this.projectContext = null;
			this.preferences = app.preferences;
			this.ArrangeControls();
		}

		public SettingsPanel3(IWebSpiderView view, ProjectContext PC)
		{
			this.jobTreeHost = view;
			this.projectContext = PC;
			this.preferences = PC.preferences;
			this.ArrangeControls();
		}

		private Preferences preferences;

		/// <summary>
		/// Returns without changes when the project has no mode property. Otherwise it resets the
		/// tabs to the same seven pages before removing the ones the mode hides, so pages dropped
		/// by an earlier call come back. The unboxing cast throws InvalidCastException if the
		/// property holds another type.
		/// </summary>
		public void ApplyProjectMode(Velrinia.WebSpider.ProjectContext PC)
		{
			object additionalPropertyWithId = PC.GetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.UPDATE_PROJECT_MODE);
			if (additionalPropertyWithId == null)
			{
				return;
			}
			this.ControlRefs.MainTabs.TabPages.Clear();
			this.ControlRefs.MainTabs.TabPages.AddRange(new TabPage[]
			{
				this.SaveTabPage,
				this.ControlRefs.GeneralTab,
				this.ControlRefs.SecondTab,
				this.ControlRefs.FourthTab,
				this.ControlRefs.ListTab,
				this.ControlRefs.ThirdTab,
				this.AdvancedTab
			});
			switch ((ProjectContext.PROJECT_MODE_ENUM)additionalPropertyWithId)
			{
			case ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES:
				this.ControlRefs.MainTabs.TabPages.Remove(this.ControlRefs.FourthTab);
				break;
			case ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES:
				this.ControlRefs.MainTabs.TabPages.Remove(this.ControlRefs.GeneralTab);
				this.ControlRefs.MainTabs.TabPages.Remove(this.ControlRefs.FourthTab);
				break;
			// This mode keeps every tab and only disables one picker on the fourth tab.
			case ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS:
				this.ControlRefs.FourthTabFifthPicker.Enabled = false;
				break;
			case ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES:
				// After the removals, the order is General, List, Third, Advanced, so the final
				// SelectedIndex of 0 also lands on GeneralTab.
				this.ControlRefs.MainTabs.SelectedTab = this.ControlRefs.MainTabs.TabPages[1];
				this.ControlRefs.MainTabs.TabPages.Remove(this.SaveTabPage);
				this.ControlRefs.MainTabs.TabPages.Remove(this.ControlRefs.SecondTab);
				this.ControlRefs.MainTabs.TabPages.Remove(this.ControlRefs.FourthTab);
				break;
			}
			this.ControlRefs.MainTabs.SelectedIndex = 0;
		}

		private FlatGroupBox modeSelector;

		/// <summary>
		/// Keeps the domain text before its first dot, or the whole text if there is no dot; for
		/// example, "example.org" gives "example". The first character goes through ConvertCase and
		/// the rest is appended unchanged. A one-character name gets a looked-up string in place of
		/// the remainder. An empty domain returns an empty string.
		/// </summary>
		public static string GetBaseName(string s)
		{
			string text = CrawlSession2.GetDomainName(s, false);
			int num = text.IndexOf('.');
			string text2;
			if (num != -1)
			{
				text2 = text.Substring(0, num);
			}
			else
			{
				text2 = text;
			}
			if (text2.Length > 0)
			{
				text2 = ObjectReference.ConvertCase(text2[0], 817, 835) + (text2.Length > 1 ? text2.Substring(1) : PreferencesPanel3.LookupString(1421701383, 6, 0L));
			}
			return text2;
		}

		private FlatGroupBox depthSelector;

		private FlatGroupBox startUrlSelector;

		private FlatGroupBox proxyEnabledSelector;

		private FlatGroupBox mirrorOptionSelector;

		/// <summary>
		/// Designer components are released only on explicit disposal, then the base control
		/// disposes itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private ComboBox PriorityCombo;
	}
}
