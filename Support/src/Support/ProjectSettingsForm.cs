/*
 * A project settings dialog that runs in one of two ways, chosen by the constructor. Built from
 * the application, it gives a new ProjectContext a cloned copy of the application's preferences
 * and creates five pages. It then acts as a wizard: the next button steps pageIndex through
 * layout.Entries, and on the last page it saves, passes the project to the view as an
 * IProjectProcessor and starts a crawl. Built around an existing project, it creates four pages
 * with a column of page buttons, and one 次へ button checks every page before processing. All
 * navigation indexes the shared layout.Entries array, so its order must match the page buttons and
 * the fixed indices.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support
{
	/// <summary>
	/// プロジェクト設定フォーム
	/// </summary>
	public class ProjectSettingsForm : Form
	{
		public enum ConstructionMode : short
		{
			FromApplication,
			FromProject
		}
		public enum PageSlot : short
		{
			FirstPage,
			SecondPage,
			ThirdPage,
			FourthPage,
			FifthPage
		}
		/// <summary>
		/// Set to 3 in both constructors. It is the image index of the fourth page button and the
		/// page index that button shows. It is also where BuildPageList puts the SettingsPanel3
		/// page, which BuildPageButtons casts.
		/// </summary>
		private readonly int fourthPageIndex;
		private Panel headerPanel;
		private Button backButton;
		private Button nextButton;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Wizard position in layout.Entries. It is unsigned, so OnBackClicked depends on the back
		/// button being hidden at index 0.
		/// </summary>
		private ushort pageIndex;
		protected ProjectContext currentProject;
		protected Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext appContext;
		private Label captionLabel;
		private Panel bodyPanel;
		private Panel pageHost;
		private IWebSpiderView view;
		private PictureBox headerPicture;
		/// <summary>
		/// Chooses how OnNextClicked and OnCancelClicked behave, and is fixed by which constructor
		/// ran.
		/// </summary>
		internal ProjectSettingsForm.ConstructionMode mode = ProjectSettingsForm.ConstructionMode.FromApplication;
		private SettingItem.DialogLayout layout;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ProjectSettingsForm(IWebSpiderView spiderView)
		{
			// ColumnIndex and SelectedIndex are used both as SmallIcons image indices and as page
			// indices for the second and third page buttons.
			this.layout = new SettingItem.DialogLayout();
			this.layout.ColumnIndex = 1;
			this.layout.SelectedIndex = 2;
			this.fourthPageIndex = 3;
			this.mode = ProjectSettingsForm.ConstructionMode.FromApplication;
			// Must run before the next line, because InitializeComponent is what creates
			// layout.Logo.
			this.InitializeComponent();
			this.layout.Logo.SizeMode = PictureBoxSizeMode.StretchImage;
			this.view = spiderView;
			this.DialogResult = DialogResult.None;
			this.currentProject = new ProjectContext();
			// The wizard's project stores the result of Clone() rather than the application's own
			// preferences reference.
			this.currentProject.preferences = (Velrinia.WebSpider.Preferences)spiderView.AppContext().preferences.Clone();
			this.appContext = spiderView.AppContext();
			this.pageIndex = 0;
			// CreatePages must come before LoadPages, which reads layout.Entries.
			this.CreatePages();
			this.LoadPages();
			this.WireEvents();
			FlatStyleApplier.ApplyFlatStyleToCollection(this.Controls);
		}
		/// <summary>
		/// Edits the given project in place, and InitializeDialog runs InitializeComponent itself.
		/// </summary>
		public ProjectSettingsForm(ProjectContext project, IWebSpiderView spiderView)
		{
			this.layout = new SettingItem.DialogLayout();
			this.layout.ColumnIndex = 1;
			this.layout.SelectedIndex = 2;
			this.fourthPageIndex = 3;
			this.mode = ProjectSettingsForm.ConstructionMode.FromProject;
			this.currentProject = project;
			this.view = spiderView;
			this.appContext = spiderView.AppContext();
			this.WireEvents();
			this.InitializeDialog();
		}
		private void WireEvents()
		{
			this.HelpButtonClicked += new CancelEventHandler(this.OnHelpButtonClicked);
		}
		private void OnPagesLoaded()
		{
		}
		public ProjectContext GetProject()
		{
			return this.currentProject;
		}
		public IWebSpiderView GetHost()
		{
			return this.view;
		}
		/// <summary>
		/// Rows holds all five pages in PageSlot order, and Columns holds a three-page subset. The
		/// save page is at index 4 in Rows but index 2 in Columns. Entries starts as Rows.
		/// </summary>
		protected void CreatePages()
		{
			IWindowHost modePage = new ProjectModePanel(this);
			IWindowHost settingsView = new ProjectSettingsView(this.view, this.currentProject);
			IWindowHost settingsPanel = new ProjectSettingsPanel(this, this.currentProject);
			IWindowHost fileTypePage = new FileTypeSettingsPanel(this.currentProject, this.view);
			SettingsPanel3 savePage = new SettingsPanel3(this.view, this.currentProject);
			savePage.Location = new Point(15, 20);
			this.layout.Rows = new IWindowHost[]
			{
				modePage,
				settingsView,
				settingsPanel,
				fileTypePage,
				savePage
			};
			this.layout.Columns = new IWindowHost[]
			{
				modePage,
				settingsView,
				savePage
			};
			this.layout.Entries = this.layout.Rows;
		}
		/// <summary>
		/// Indexes Rows, not Entries, so a slot names the same page whichever list is active.
		/// </summary>
		public IWindowHost GetPage(ProjectSettingsForm.PageSlot slot)
		{
			return this.layout.Rows[(int)slot];
		}
		public void UseFullPageList()
		{
			this.layout.Entries = this.layout.Rows;
		}
		public void UseAlternatePageList()
		{
			this.layout.Entries = this.layout.Columns;
		}
		/// <summary>
		/// The cast holds because CreatePages puts ProjectModePanel in the FirstPage slot.
		/// </summary>
		public void SetProjectMode(Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM projectMode)
		{
			((ProjectModePanel)this.GetPage(ProjectSettingsForm.PageSlot.FirstPage)).SetProjectMode(projectMode);
		}
		/// <summary>
		/// リソースの後始末を行います。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
				// Calls Refresh on each page in the currently active list.
				IWindowHost[] pages = this.layout.Entries;
				for (int i = 0; i < pages.Length; i++)
				{
					pages[i].Refresh();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// 外観作成
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(ProjectSettingsForm));
			this.headerPanel = new Panel();
			this.headerPicture = new PictureBox();
			this.layout.TitleLabel = new Label();
			this.captionLabel = new Label();
			this.bodyPanel = new Panel();
			this.pageHost = new Panel();
			this.layout.ContentPanel = new Panel();
			this.layout.Logo = new PictureBox();
			this.backButton = new Button();
			this.nextButton = new Button();
			this.layout.OkButton = new Button();
			this.layout.LeftGroup = new GroupBox();
			this.layout.RightGroup = new GroupBox();
			this.layout.CancelButton = new Button();
			this.layout.SmallIcons = new ImageList(this.components);
			this.layout.LargeIcons = new ImageList(this.components);
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.headerPicture).BeginInit();
			this.bodyPanel.SuspendLayout();
			this.layout.ContentPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.layout.Logo).BeginInit();
			base.SuspendLayout();
			this.headerPanel.BackColor = Color.White;
			this.headerPanel.Controls.Add(this.headerPicture);
			this.headerPanel.Controls.Add(this.layout.TitleLabel);
			this.headerPanel.Controls.Add(this.captionLabel);
			this.headerPanel.Dock = DockStyle.Top;
			this.headerPanel.Location = new Point(0, 0);
			this.headerPanel.Name = "panel7";
			this.headerPanel.Size = new Size(594, 56);
			this.headerPanel.TabIndex = 0;
			this.headerPicture.Image = (Image)rm.GetObject("FormImage");
			this.headerPicture.Location = new Point(535, 5);
			this.headerPicture.Name = "layoutPicture";
			this.headerPicture.Size = new Size(50, 50);
			this.headerPicture.TabIndex = 2;
			this.headerPicture.TabStop = false;
			this.layout.TitleLabel.Location = new Point(64, 32);
			this.layout.TitleLabel.Name = "label8";
			this.layout.TitleLabel.Size = new Size(440, 16);
			this.layout.TitleLabel.TabIndex = 1;
			this.captionLabel.Font = new Font("MS PGothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.captionLabel.Location = new Point(24, 12);
			this.captionLabel.Name = "label4";
			this.captionLabel.Size = new Size(336, 16);
			this.captionLabel.TabIndex = 0;
			this.bodyPanel.Controls.Add(this.pageHost);
			this.bodyPanel.Controls.Add(this.layout.ContentPanel);
			this.bodyPanel.Dock = DockStyle.Top;
			this.bodyPanel.Location = new Point(0, 64);
			this.bodyPanel.Name = "panel5";
			this.bodyPanel.Size = new Size(594, 398);
			this.bodyPanel.TabIndex = 2;
			this.pageHost.Dock = DockStyle.Fill;
			this.pageHost.Location = new Point(168, 0);
			this.pageHost.Name = "pageRootPanel";
			this.pageHost.Padding = new Padding(20);
			this.pageHost.Size = new Size(426, 398);
			this.pageHost.TabIndex = 1;
			this.layout.ContentPanel.Controls.Add(this.layout.Logo);
			this.layout.ContentPanel.Dock = DockStyle.Left;
			this.layout.ContentPanel.Location = new Point(0, 0);
			this.layout.ContentPanel.Name = "panel1";
			this.layout.ContentPanel.Padding = new Padding(10, 10, 10, 5);
			this.layout.ContentPanel.Size = new Size(168, 398);
			this.layout.ContentPanel.TabIndex = 0;
			this.layout.Logo.Dock = DockStyle.Fill;
			this.layout.Logo.Image = (Image)rm.GetObject("PanelImage");
			this.layout.Logo.Location = new Point(10, 10);
			this.layout.Logo.Name = "layOutsPicture";
			this.layout.Logo.Size = new Size(148, 383);
			this.layout.Logo.TabIndex = 0;
			this.layout.Logo.TabStop = false;
			this.backButton.DialogResult = DialogResult.None;
			this.backButton.FlatStyle = FlatStyle.System;
			this.backButton.Location = new Point(352, 470);
			this.backButton.Name = "commitButton";
			this.backButton.Size = new Size(75, 23);
			this.backButton.TabIndex = 98;
			this.backButton.Text = "閉じる";
			this.backButton.Visible = false;
			this.backButton.Click += new EventHandler(this.OnBackClicked);
			this.nextButton.DialogResult = DialogResult.None;
			this.nextButton.FlatStyle = FlatStyle.System;
			this.nextButton.Font = new Font("MS PGothic", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.nextButton.Location = new Point(427, 470);
			this.nextButton.Name = "toNextButton";
			this.nextButton.Size = new Size(75, 23);
			this.nextButton.TabIndex = 99;
			this.nextButton.Text = "＞";
			this.nextButton.Click += new EventHandler(this.OnNextClicked);
			this.layout.OkButton.DialogResult = DialogResult.Cancel;
			this.layout.OkButton.FlatStyle = FlatStyle.System;
			this.layout.OkButton.Location = new Point(512, 470);
			this.layout.OkButton.Name = "cancelButton";
			this.layout.OkButton.Size = new Size(75, 23);
			this.layout.OkButton.TabIndex = 100;
			this.layout.OkButton.Text = "キャンセル";
			this.layout.OkButton.Click += new EventHandler(this.OnCancelClicked);
			this.layout.LeftGroup.FlatStyle = FlatStyle.System;
			this.layout.LeftGroup.Location = new Point(0, 454);
			this.layout.LeftGroup.Name = "groupBox5";
			this.layout.LeftGroup.Size = new Size(594, 8);
			this.layout.LeftGroup.TabIndex = 3;
			this.layout.LeftGroup.TabStop = false;
			this.layout.RightGroup.BackColor = Color.White;
			this.layout.RightGroup.Dock = DockStyle.Top;
			this.layout.RightGroup.FlatStyle = FlatStyle.System;
			this.layout.RightGroup.Location = new Point(0, 56);
			this.layout.RightGroup.Name = "groupBox4";
			this.layout.RightGroup.Size = new Size(594, 8);
			this.layout.RightGroup.TabIndex = 1;
			this.layout.RightGroup.TabStop = false;
			this.layout.CancelButton.FlatStyle = FlatStyle.System;
			this.layout.CancelButton.Location = new Point(264, 470);
			this.layout.CancelButton.Name = "refreshButton";
			this.layout.CancelButton.Size = new Size(75, 23);
			this.layout.CancelButton.TabIndex = 97;
			this.layout.CancelButton.Text = "抽出に戻る";
			this.layout.CancelButton.Visible = false;
			this.layout.CancelButton.Click += new EventHandler(this.OnSaveClicked);
			this.layout.SmallIcons.ImageStream = (ImageListStreamer)((System.ComponentModel.ComponentResourceManager)rm).GetObject("TreeViewImages.ImageStream");
			this.layout.SmallIcons.TransparentColor = Color.Transparent;
			this.layout.SmallIcons.Images.SetKeyName(0, "");
			this.layout.SmallIcons.Images.SetKeyName(1, "");
			this.layout.SmallIcons.Images.SetKeyName(2, "");
			this.layout.SmallIcons.Images.SetKeyName(3, "");
			this.layout.LargeIcons.ImageStream = (ImageListStreamer)((System.ComponentModel.ComponentResourceManager)rm).GetObject("Button3Image");
			this.layout.LargeIcons.TransparentColor = Color.Transparent;
			this.layout.LargeIcons.Images.SetKeyName(0, "");
			this.AcceptButton = this.nextButton;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.CancelButton = this.layout.OkButton;
			this.ClientSize = new Size(594, 501);
			this.Controls.Add(this.layout.CancelButton);
			this.Controls.Add(this.layout.OkButton);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.backButton);
			this.Controls.Add(this.layout.LeftGroup);
			this.Controls.Add(this.bodyPanel);
			this.Controls.Add(this.layout.RightGroup);
			this.Controls.Add(this.headerPanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HelpForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.headerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.headerPicture).EndInit();
			this.bodyPanel.ResumeLayout(false);
			this.layout.ContentPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.layout.Logo).EndInit();
			base.ResumeLayout(false);
		}
		/// <summary>
		/// ページのタイトルを表示します
		/// </summary>
		protected void ShowPageTitle(IWindowHost page)
		{
			// Path() fills the bold top caption, and Heading() fills the smaller line beneath it.
			this.captionLabel.Text = page.Path();
			this.layout.TitleLabel.Text = page.Heading();
		}
		/// <summary>
		/// ページを読み込みます
		/// </summary>
		protected void LoadPages()
		{
			// Order: set the title, add every page to pageHost, show only the first page, then
			// focus it.
			this.UpdateTitle();
			this.backButton.Visible = false;
			IWindowHost[] pages = this.layout.Entries;
			for (int i = 0; i < pages.Length; i++)
			{
				this.pageHost.Controls.Add((UserControl)pages[i]);
			}
			this.ShowPageTitle(this.layout.Entries[0]);
			this.SelectPage(this.layout.Entries[0]);
			this.ActivateCurrentPage();
			this.OnPagesLoaded();
		}
		protected void ActivateCurrentPage()
		{
			// Focus goes to the page's surface only when it is enabled and visible. The page and
			// the form are validated either way.
			Control control = this.layout.Entries[(int)this.pageIndex].Surface() as Control;
			if (control != null && control.Enabled && control.Visible)
			{
				this.ActiveControl = control;
				this.ActiveControl.Focus();
			}
			((UserControl)this.layout.Entries[(int)this.pageIndex]).Validate();
			this.Validate();
			this.AcceptButton.NotifyDefault(true);
		}
		protected void UpdateTitle()
		{
			string modeLabel = ProjectModePanel.GetModeLabel(this.currentProject);
			// For example, pageIndex 0 with five entries gives "画面:1/5", and a non-empty mode
			// label is appended in parentheses.
			this.Text = "画面:" + (this.pageIndex + 1) + "/" + this.layout.Entries.Length;
			if (modeLabel != "")
			{
				this.Text = this.Text + " (" + modeLabel + ")";
			}
		}
		protected void ClearPageHost()
		{
			this.pageHost.Controls.Clear();
		}
		protected void SelectPage(IWindowHost target)
		{
			IWindowHost[] pages = this.layout.Entries;
			for (int i = 0; i < pages.Length; i++)
			{
				((UserControl)pages[i]).Visible = (pages[i] == target);
			}
		}
		protected void UpdateNavigationButtons()
		{
			// The back button is hidden on the first page, which keeps the unsigned pageIndex from
			// being decremented below zero.
			if (this.pageIndex != 0)
			{
				this.backButton.Visible = true;
			}
			else
			{
				this.backButton.Visible = false;
			}
			// On the last page (pageIndex 4 of 5), next becomes 保存 and the hidden 抽出に戻る button,
			// wired to OnSaveClicked, appears.
			if (this.pageIndex == this.layout.Entries.Length - 1)
			{
				this.nextButton.Text = "保存";
				this.layout.CancelButton.Visible = true;
			}
			else
			{
				this.nextButton.Text = "＞";
				this.layout.CancelButton.Visible = false;
			}
			IWindowHost[] pages = this.layout.Entries;
			for (int i = 0; i < pages.Length; i++)
			{
				((UserControl)pages[i]).Visible = (pages[i] == this.layout.Entries[(int)this.pageIndex]);
			}
			this.PerformLayout();
		}
		/// <summary>
		/// 戻るボタンを押された時の処理
		/// </summary>
		private void OnBackClicked(object sender, EventArgs e)
		{
			// Safe only because UpdateNavigationButtons hides this button at index 0.
			this.pageIndex -= 1;
			this.UpdateTitle();
			this.ShowPageTitle(this.layout.Entries[(int)this.pageIndex]);
			this.UpdateNavigationButtons();
			this.ActivateCurrentPage();
			this.DialogResult = DialogResult.None;
		}
		public void SavePreference()
		{
			// An `as string` cast, so a non-string result passes null to SetStatus.
			this.view.SetStatus(this.currentProject.GetPreferences().savePreference.n() as string);
		}
		/// <summary>
		/// 進むボタンを押された時の処理
		/// </summary>
		public void OnNextClicked(object sender, EventArgs e)
		{
			// The current page's IsVisible() gates both saving and advancing. When it is false,
			// pageIndex stays put and the same page is activated again.
			bool flag = this.layout.Entries[(int)this.pageIndex].IsVisible();
			if (this.pageIndex == this.layout.Entries.Length - 1 && flag)
			{
				// A failed save keeps the dialog open with DialogResult None.
				if (!MainForm6.SaveProjectFromDialog(this.currentProject, null, this.view))
				{
					this.DialogResult = DialogResult.None;
					return;
				}
				// A view that supports pausing has its job paused when possible, and the project
				// state is reset to 0 before processing.
				if (this.view is IPausable)
				{
					if (((IPausable)this.view).CanPause())
					{
						((IPausable)this.view).PauseJob();
					}
					this.currentProject.currentState = 0;
				}
				((IProjectProcessor)this.view).Process(this.currentProject, null, null);
				this.SavePreference();
				this.view.StartCrawl();
				this.DialogResult = DialogResult.OK;
				return;
			}
			if (flag)
			{
				this.pageIndex += 1;
				this.UpdateTitle();
				IWindowHost page = this.layout.Entries[(int)this.pageIndex];
				this.ShowPageTitle(page);
				page.Hide();
				// Makes only the new current page visible and updates the back and next buttons.
				this.UpdateNavigationButtons();
				// Only in application mode does reaching the SettingsPanel3 page call
				// TryAppendSuffix.
				if (this.mode == ProjectSettingsForm.ConstructionMode.FromApplication && page is SettingsPanel3)
				{
					((SettingsPanel3)page).TryAppendSuffix(this.currentProject);
				}
			}
			this.ActivateCurrentPage();
			this.DialogResult = DialogResult.None;
		}
		private void OnCancelClicked(object sender, EventArgs e)
		{
			// In application mode, cancelling passes nulls to Process. In project mode it only
			// closes the dialog.
			if (this.mode == ProjectSettingsForm.ConstructionMode.FromApplication)
			{
				((IProjectProcessor)this.view).Process(null, null, null);
			}
			this.DialogResult = DialogResult.Cancel;
		}
		private void OnSaveClicked(object sender, EventArgs e)
		{
			// Saves like the final next step, but never pauses a job and processes only when the
			// view reports IsDirty. A failed save leaves DialogResult as it was.
			if (!this.layout.Entries[(int)this.pageIndex].IsVisible())
			{
				this.DialogResult = DialogResult.None;
				return;
			}
			if (MainForm6.SaveProjectFromDialog(this.currentProject, null, this.view))
			{
				if (this.view.IsDirty())
				{
					((IProjectProcessor)this.view).Process(this.currentProject, null, null);
				}
				this.view.StartCrawl();
				this.DialogResult = DialogResult.OK;
			}
		}
		public static System.Windows.Forms.Control GetRootControl(Control control)
		{
			// Climbs to the topmost ancestor. A control with no parent yields null, not itself.
			Control parent = control.Parent;
			Control root = parent;
			while (parent != null)
			{
				root = parent;
				parent = parent.Parent;
			}
			return root;
		}
		public static void TrySetButtonImage(Button button, string imagePath)
		{
			// A missing or unreadable file is ignored, and the button keeps its current image.
			try
			{
				button.Image = Image.FromFile(imagePath);
			}
			catch
			{
			}
		}
		public static Color GetGrayColor()
		{
			// Alpha 128 with RGB (128, 128, 85).
			return Color.FromArgb(128, 128, 128, 85);
		}
		internal static System.IO.Stream GetRequestStream<T0>(T0 request, char key1, int key2) where T0 : System.Net.WebRequest
		{
			return request.GetRequestStream();
		}
		internal static bool TimeSpansEqual(TimeSpan first, TimeSpan second, char key1, char key2)
		{
			return TimeSpan.Equals(first, second);
		}
		protected void SetButtonImage(Button button, int imageIndex)
		{
			// Index into SmallIcons, whose stream InitializeComponent loads with four named
			// entries.
			button.Image = this.layout.SmallIcons.Images[imageIndex];
		}
		protected void BuildPageButtons()
		{
			Panel buttonPanel = new Panel();
			buttonPanel.BackColor = ProjectSettingsForm.GetGrayColor();
			buttonPanel.BorderStyle = BorderStyle.Fixed3D;
			buttonPanel.Location = new Point(10, 10);
			// The panel is inset by 10 px. With the designer size 168x398, it is 148x378, buttons
			// are 128 wide and (378-60)/4 = 79 high, and they start at tops 10, 99, 188 and 277.
			buttonPanel.Size = new Size(this.layout.ContentPanel.Width - 20, this.layout.ContentPanel.Height - 20);
			int buttonWidth = buttonPanel.Size.Width - 20;
			int buttonHeight = (buttonPanel.Size.Height - 60) / 4;
			Button button = new Button();
			Button button2 = new Button();
			Button button3 = new Button();
			Button button4 = new Button();
			Button[] array = new Button[4];
			array[0] = button;
			array[1] = button2;
			array[2] = button3;
			array[3] = button4;
			// Removing the logo makes buttonPanel Controls[0], which HighlightPageButton relies
			// on.
			this.layout.ContentPanel.Controls.Clear();
			button.Text = "Page 1";
			button2.Text = "Page 2";
			button3.Text = "Page 3";
			button4.Text = "Page 4";
			this.SetButtonImage(button, this.layout.RowIndex);
			this.SetButtonImage(button2, this.layout.ColumnIndex);
			this.SetButtonImage(button3, this.layout.SelectedIndex);
			this.SetButtonImage(button4, this.fourthPageIndex);
			button.Click += new EventHandler(this.OnFirstPageClicked);
			button2.Click += new EventHandler(this.OnSecondPageClicked);
			button3.Click += new EventHandler(this.OnThirdPageClicked);
			button4.Click += new EventHandler(this.OnFourthPageClicked);
			int top = 10;
			int num = 0;
			while (num < array.Length)
			{
				Button pageButton = array[num];
				pageButton.Location = new Point(10, top);
				pageButton.Size = new Size(buttonWidth, buttonHeight);
				pageButton.FlatStyle = FlatStyle.Flat;
				pageButton.ImageAlign = ContentAlignment.TopCenter;
				pageButton.TextAlign = ContentAlignment.BottomCenter;
				pageButton.ForeColor = Color.White;
				top += buttonHeight + 10;
				num++;
			}
			// In download-files mode, pages 2 and 3 are disabled and the save page at Entries[3]
			// adapts to the mode. This needs the four-page list from BuildPageList.
			object projectMode = this.currentProject.GetAdditionalProperty(Velrinia.WebSpider.ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.project_mode);
			if (projectMode != null && (Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM)projectMode == Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES)
			{
				button.Text = "Page 1 (files)";
				button2.Enabled = false;
				button3.Enabled = false;
				((SettingsPanel3)this.layout.Entries[this.fourthPageIndex]).ApplyProjectMode(this.currentProject);
			}
			buttonPanel.Controls.AddRange(array);
			this.layout.ContentPanel.Controls.Add(buttonPanel);
		}
		protected void BuildPageList()
		{
			// Four pages with no mode page, so index 3 is the SettingsPanel3 page. All are hidden
			// before being added to pageHost.
			IWindowHost settingsView = new ProjectSettingsView(this.view, this.currentProject);
			IWindowHost settingsPanel = new ProjectSettingsPanel(this, this.currentProject);
			IWindowHost fileTypePage = new FileTypeSettingsPanel(this.currentProject, this.view);
			SettingsPanel3 savePage = new SettingsPanel3(this.view, this.currentProject);
			savePage.Location = new Point(15, 20);
			this.layout.Entries = new IWindowHost[]
			{
				settingsView,
				settingsPanel,
				fileTypePage,
				savePage
			};
			IWindowHost[] pages = this.layout.Entries;
			for (int i = 0; i < pages.Length; i++)
			{
				pages[i].Hide();
			}
			IWindowHost[] pages2 = this.layout.Entries;
			for (int i = 0; i < pages2.Length; i++)
			{
				this.pageHost.Controls.Add((UserControl)pages2[i]);
			}
		}
		/// <summary>
		/// Swaps the wizard's back, next and 抽出に戻る buttons for one 次へ button at the next button's
		/// position. The キャンセル button stays as the form's cancel button.
		/// </summary>
		protected void InitializeDialog()
		{
			this.InitializeComponent();
			this.BuildPageList();
			this.Text = "Project Settings";
			this.captionLabel.Text = "Project Settings";
			this.layout.TitleLabel.Text = "Change the settings of the project.";
			this.headerPicture.Image = this.layout.LargeIcons.Images[0];
			Button button = new Button();
			button.Location = this.nextButton.Location;
			button.FlatStyle = FlatStyle.System;
			this.layout.OkButton.FlatStyle = FlatStyle.System;
			this.Controls.Remove(this.layout.CancelButton);
			this.Controls.Remove(this.backButton);
			this.Controls.Remove(this.nextButton);
			button.Text = "次へ";
			button.Click += new EventHandler(this.OnPageButtonClicked);
			this.Controls.Add(button);
			// Must come before ShowPageAt, because HighlightPageButton reads the button panel this
			// builds.
			this.BuildPageButtons();
			this.ShowPageAt(this.layout.RowIndex);
			this.AcceptButton = button;
		}
		protected void ShowPageAt(int index)
		{
			this.SelectPage(this.layout.Entries[index]);
			this.HighlightPageButton(index);
		}
		protected void OnPageButtonClicked(object sender, EventArgs e)
		{
			int i = 0;
			bool flag = false;
			// a running project is paused while its settings change and resumed after
			if (this.currentProject.IsReadyToRun())
			{
				StateDispatcher.SetStateReady(this.view);
				flag = true;
			}
			// Each page is shown in turn, and the first one whose IsActive() is false stays shown
			// with its button highlighted. For example, a failing second page leaves index 1 shown
			// and the dialog open.
			while (i < this.layout.Entries.Length)
			{
				this.ShowPageAt(i);
				if (!this.layout.Entries[i].IsActive())
				{
					this.ShowPageAt(i);
					this.DialogResult = DialogResult.None;
					return;
				}
				i++;
			}
			// Reached only when every page passes. The project is then marked modified and
			// processed with the view's current project and scheduler.
			this.currentProject.isModified = true;
			((IProjectProcessor)this.view).Process(this.currentProject, this.view.GetProject(), this.view.GetScheduler());
			// The project state advances only if it was set ready above.
			if (flag)
			{
				StateDispatcher.AdvanceProjectState(this.view);
			}
			this.DialogResult = DialogResult.OK;
		}
		protected void HighlightPageButton(int index)
		{
			// Every button is reset to gray, then the one at index is highlighted, so button order
			// must match Entries order.
			foreach (Control control in this.layout.ContentPanel.Controls[0].Controls)
			{
				control.BackColor = ProjectSettingsForm.GetGrayColor();
			}
			this.layout.ContentPanel.Controls[0].Controls[index].BackColor = Color.FromArgb(133, 146, 181);
		}
		protected void OnFirstPageClicked(object sender, EventArgs e)
		{
			this.ShowPageAt(this.layout.RowIndex);
		}
		protected void OnSecondPageClicked(object sender, EventArgs e)
		{
			this.ShowPageAt(this.layout.ColumnIndex);
		}
		protected void OnThirdPageClicked(object sender, EventArgs e)
		{
			this.ShowPageAt(this.layout.SelectedIndex);
		}
		protected void OnFourthPageClicked(object sender, EventArgs e)
		{
			this.ShowPageAt(this.fourthPageIndex);
		}
		private void OnHelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The help target is LastWarning() with "HELP_PAGE" appended.
			FileUtil.OpenFileExternally(this.view.LastWarning() + "HELP_PAGE", null);
		}
	}
}
