/*
 * A WinForms user control that lets the user enter a crawl project's start addresses and writes
 * them into the project's job lists. The address box is filled by typing, the favorites menu, drag
 * and drop, a browse dialog or a settings dialog, mostly through AppendUrls. The mode field, taken
 * from the project in LoadProject or given to SetMode, decides what happens to the lines. In
 * FollowLinks mode each line becomes a job in mainJobAdapter. In KnownAddresses mode the lines
 * become page descriptors submitted under a start job. ValidateInput normalizes every line before
 * IsActive or IsVisible commits anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support
{
  public class ProjectSettingsView : UserControl, IWindowHost
  {
    /// <summary>
    /// URL of the job built by CreateStartJob and looked up by SubmitDownloadJobs; Hide also
    /// compares the first adapter URL with it.
    /// </summary>
    public static readonly string StartUrl;
    public static readonly string DefaultProjectName;
    static readonly string invalidUrlMessage;
    static readonly string emptyUrlsMessage;
    static readonly string removeUrlQuestion;
    static readonly string addFiltersQuestion;

    FlatGroupBox groupBox;
    System.ComponentModel.IContainer components;
    ProjectContext project;
    PictureBox pictureBox;
    ToolTip toolTip;
    IWebSpiderView host;
    Button favoritesButton;
    Button browseButton;
    DownloadMode mode;
    ConfigEntry.AboutControls controls;

    /// <summary>
    /// All static texts are resolved once here, so every instance shares them.
    /// </summary>
    static ProjectSettingsView()
    {
      PersistenceHelper.SerializationFailure.RegisterResolver();
      StartUrl = SettingsXml.DecodeString(4, '\'', 86943109, null);
      DefaultProjectName = PreferencesPanel3.LookupString(1421702838, 2, 4L);
      invalidUrlMessage = SettingsXml.DecodeString(6, '\u00CE', 86943131, null);
      emptyUrlsMessage = SettingsXml.DecodeString(0, '?', 86943182, null);
      removeUrlQuestion = SettingsXml.DecodeString(6, '\u008A', 86943221, null);
      addFiltersQuestion = SettingsXml.DecodeString(1, '\u00DC', 86943050, null);
    }

    public ProjectSettingsView(IWebSpiderView view, ProjectContext context)
    {
      // Must come before InitializeComponent, which assigns the controls into this object's
      // members.
      controls = new ConfigEntry.AboutControls();
      InitializeComponent();
      // Lifts the TextBox length cap so long lists of addresses fit.
      controls.UrlBox.MaxLength = int.MaxValue;
      SetToolTips();
      // Puts the caret after any initial text.
      controls.UrlBox.Select(controls.UrlBox.Text.Length, 0);
      host = view;
      project = context;
      ActiveControl = controls.UrlBox;
      // Host must already be set here. With no favorites list, the button gets the first icon and
      // replaces the tooltip set by SetToolTips; OnFavoritesButtonClick then does nothing.
      if (host.AppContext().myFavoritesOptions.myFavoriteURLs == null)
      {
        favoritesButton.Image = controls.Icons.Images[0];
        toolTip.SetToolTip(favoritesButton, ParameterEncoder.Decode('\u00E4', 1284314229, typeof(PersistenceHelper.FileOperation), 5));
      }
      LoadProject(context);
      FlatStyleApplier.ApplyFlatStyleToCollection(Controls);
    }

    /// <summary>
    /// When the project has no start property, mode keeps its current value, which is FollowLinks
    /// (0) on a new instance. Any project mode other than DOWNLOAD_FILES_AT_KNOWN_ADDRESSES maps to
    /// FollowLinks.
    /// </summary>
    protected void LoadProject(ProjectContext context)
    {
      object startedFrom = context.GetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.m_startedFrom);
      if (startedFrom != null)
        mode = (ProjectContext.PROJECT_MODE_ENUM)startedFrom == ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES ?
          DownloadMode.KnownAddresses : DownloadMode.FollowLinks;

      if (mode == DownloadMode.FollowLinks)
        ApplyEmptyState();
      else if (mode == DownloadMode.KnownAddresses)
        ShowStatusText();
    }

    protected void SetToolTips()
    {
      toolTip.SetToolTip(controls.UrlBox, SafeNativeHandle.DecodeString(994728007, null, 5));
      toolTip.SetToolTip(favoritesButton, ConfigStore.StringResolver.Resolve(401903873, 13, typeof(Defaults.ItemKind), 3));
      toolTip.SetToolTip(controls.OkButton, BrowserControl.FeatureSettings.DecodeStringEntry('\u001B', 5, 334939604, 7));
      toolTip.SetToolTip(browseButton, SafeNativeHandle.DecodeString(994728144, null, 1));
    }

    /// <summary>
    /// The components container owns the ImageList and ToolTip, so disposing it releases both.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds two stacked group boxes inside a panel that fills the control. The upper one holds
    /// the caption, the multiline address box and three 24-pixel buttons at x=355. The lower one
    /// holds the description, help link and a button wired to OnCancelButtonClick. Layout stays
    /// suspended until all positions are set.
    /// </summary>
    void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new
          System.ComponentModel.ComponentResourceManager(typeof(ProjectSettingsView));

      controls.ContentPanel = new Panel();
      controls.Icons = new ImageList(components);
      toolTip = new ToolTip(components);
      groupBox = new FlatGroupBox();
      controls.CancelButton = new Button();
      controls.HelpLink = new LinkLabel();
      controls.DescriptionLabel = new Label();
      pictureBox = new PictureBox();
      controls.Resources = new FlatGroupBox();
      browseButton = new Button();
      controls.OkButton = new Button();
      favoritesButton = new Button();
      controls.Logo = new PictureBox();
      controls.UrlBox = new TextBox();
      controls.CaptionLabel = new Label();
      controls.ContentPanel.SuspendLayout();
      groupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
      controls.Resources.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)controls.Logo).BeginInit();
      SuspendLayout();

      controls.ContentPanel.Controls.Add(groupBox);
      controls.ContentPanel.Controls.Add(controls.Resources);
      controls.ContentPanel.Dock = DockStyle.Fill;
      controls.ContentPanel.Location = new Point(0, 0);
      controls.ContentPanel.Name = SettingsXml.DecodeString(3, 'l', 86943972, null);
      controls.ContentPanel.Size = new Size(416, 383);
      controls.ContentPanel.TabIndex = 1;

      controls.Icons.ImageStream = (ImageListStreamer)resources.GetObject(FlatStyleApplier.DecryptCachedString(null, typeof(PersistenceHelper.ProjectContextSerializer), 1198586054, 7));
      controls.Icons.TransparentColor = HexConverter.GetColor(401, '\u01C9');
      controls.Icons.Images.SetKeyName(0, PreferencesPanel3.LookupString(1421701379, 2, 4L));

      groupBox.Controls.Add(controls.CancelButton);
      groupBox.Controls.Add(controls.HelpLink);
      groupBox.Controls.Add(controls.DescriptionLabel);
      groupBox.Controls.Add(pictureBox);
      groupBox.FlatStyle = FlatStyle.Flat;
      groupBox.Location = new Point(16, 249);
      groupBox.Name = PreferencesPanel3.LookupString(1421701276, 7, 1L);
      groupBox.Size = new Size(384, 132);
      groupBox.TabIndex = 2;
      groupBox.TabStop = false;
      groupBox.Text = ParameterEncoder.Decode('\u00B4', 1284314310, typeof(SettingsXml.ReadHandler), 2);

      controls.CancelButton.Location = new Point(252, 79);
      controls.CancelButton.Name = BaseForm.LookupString(1330114608, null, 6);
      controls.CancelButton.Size = new Size(100, 23);
      controls.CancelButton.TabIndex = 8;
      controls.CancelButton.Text = BrowserControl.FeatureSettings.DecodeStringEntry('\u0019', 21, 334939598, 1);
      controls.CancelButton.UseVisualStyleBackColor = true;
      controls.CancelButton.Click += new EventHandler(OnCancelButtonClick);

      controls.HelpLink.LinkBehavior = LinkBehavior.HoverUnderline;
      controls.HelpLink.LinkColor = FaultException.DefaultTextColor(228, 226);
      controls.HelpLink.Location = new Point(48, 105);
      controls.HelpLink.Name = SafeNativeHandle.DecodeString(994725378, null, 5);
      controls.HelpLink.Size = new Size(328, 25);
      controls.HelpLink.TabIndex = 7;
      controls.HelpLink.TabStop = true;
      controls.HelpLink.Text = BrowserControl.FeatureSettings.DecodeStringEntry('\u0084', 27, 334939576, 2);
      controls.HelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnHelpLinkClicked);

      controls.DescriptionLabel.Location = new Point(48, 24);
      controls.DescriptionLabel.Name = SettingsXml.DecodeString(8, ',', 86944691, null);
      controls.DescriptionLabel.Size = new Size(328, 49);
      controls.DescriptionLabel.TabIndex = 6;
      controls.DescriptionLabel.Text = BrowserControl.FeatureSettings.DecodeStringEntry('S', 20, 334939546, 0);

      pictureBox.Image = (Image)resources.GetObject(BaseForm.LookupString(1330118407, null, 5));
      pictureBox.Location = new Point(8, 24);
      pictureBox.Name = ParameterEncoder.Decode('(', 1284315864, typeof(DialogHost2.BuilderAppender), 0);
      pictureBox.Size = new Size(32, 40);
      pictureBox.TabIndex = 5;
      pictureBox.TabStop = false;

      controls.Resources.Controls.Add(browseButton);
      controls.Resources.Controls.Add(controls.OkButton);
      controls.Resources.Controls.Add(favoritesButton);
      controls.Resources.Controls.Add(controls.Logo);
      controls.Resources.Controls.Add(controls.UrlBox);
      controls.Resources.Controls.Add(controls.CaptionLabel);
      controls.Resources.FlatStyle = FlatStyle.Flat;
      controls.Resources.Location = new Point(15, 20);
      controls.Resources.Name = PreferencesPanel3.LookupString(1421701421, 4, 4L);
      controls.Resources.Size = new Size(384, 219);
      controls.Resources.TabIndex = 1;
      controls.Resources.TabStop = false;
      controls.Resources.Text = SettingsXml.DecodeString(5, '<', 86942335, null);

      browseButton.FlatAppearance.BorderSize = 0;
      browseButton.FlatStyle = FlatStyle.Flat;
      browseButton.Image = ImageResources.BrowseIcon();
      browseButton.Location = new Point(355, 138);
      browseButton.Name = BaseForm.LookupString(1330115659, null, 3);
      browseButton.Size = new Size(24, 24);
      browseButton.TabIndex = 8;
      browseButton.UseVisualStyleBackColor = true;
      browseButton.Click += new EventHandler(OnBrowseButtonClick);

      controls.OkButton.FlatAppearance.BorderSize = 0;
      controls.OkButton.FlatStyle = FlatStyle.Flat;
      controls.OkButton.Image = ImageResources.SearchIcon();
      controls.OkButton.Location = new Point(355, 109);
      controls.OkButton.Name = PreferencesPanel3.LookupString(1421701337, 8, 5L);
      controls.OkButton.Size = new Size(24, 24);
      controls.OkButton.TabIndex = 7;
      controls.OkButton.UseVisualStyleBackColor = true;
      controls.OkButton.Click += new EventHandler(OnOkButtonClick);

      favoritesButton.FlatAppearance.BorderSize = 0;
      favoritesButton.FlatStyle = FlatStyle.Flat;
      favoritesButton.Image = ImageResources.InfoIcon();
      favoritesButton.Location = new Point(355, 80);
      favoritesButton.Margin = new Padding(0);
      favoritesButton.Name = RegistryAccess.DecodeString(605062476, 5, null);
      favoritesButton.Size = new Size(25, 25);
      favoritesButton.TabIndex = 6;
      favoritesButton.UseVisualStyleBackColor = true;
      favoritesButton.Click += new EventHandler(OnFavoritesButtonClick);

      controls.Logo.Image = (Image)resources.GetObject(ConfigStore.StringResolver.Resolve(401904122, 1, typeof(TextProcessingException), 7));
      controls.Logo.Location = new Point(8, 24);
      controls.Logo.Name = PreferencesPanel3.LookupString(1421701329, 4, 9L);
      controls.Logo.Size = new Size(32, 32);
      controls.Logo.TabIndex = 3;
      controls.Logo.TabStop = false;

      controls.UrlBox.AcceptsReturn = true;
      controls.UrlBox.AllowDrop = true;
      controls.UrlBox.Location = new Point(48, 80);
      controls.UrlBox.Multiline = true;
      controls.UrlBox.Name = BrowserControl.FeatureSettings.DecodeStringEntry('4', 8, 334940513, 1);
      controls.UrlBox.ScrollBars = ScrollBars.Vertical;
      controls.UrlBox.Size = new Size(305, 123);
      controls.UrlBox.TabIndex = 1;
      controls.UrlBox.Text = PreferencesPanel3.LookupString(1421701380, 5, 3L);
      controls.UrlBox.WordWrap = false;
      controls.UrlBox.DragDrop += new DragEventHandler(OnUrlBoxDragDrop);
      controls.UrlBox.DragEnter += new DragEventHandler(OnUrlBoxDragEnter);

      controls.CaptionLabel.Location = new Point(48, 24);
      controls.CaptionLabel.Name = ResourceLookup.DecodeString(309487769, 0, null);
      controls.CaptionLabel.Size = new Size(328, 56);
      controls.CaptionLabel.TabIndex = 0;
      controls.CaptionLabel.Text = resources.GetString(BrowserControl.FeatureSettings.DecodeStringEntry('\u00BF', 8, 334939856, 4));

      Controls.Add(controls.ContentPanel);
      Name = SafeNativeHandle.DecodeString(994728185, null, 5);
      Size = new Size(416, 383);
      controls.ContentPanel.ResumeLayout(false);
      groupBox.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
      controls.Resources.ResumeLayout(false);
      controls.Resources.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)controls.Logo).EndInit();
      ResumeLayout(false);
    }

    /// <summary>
    /// Changes only the group and caption texts and leaves the address box untouched, unlike
    /// ShowStatusText.
    /// </summary>
    protected void ApplyEmptyState()
    {
      controls.Resources.Text = SettingsXml.DecodeString(3, '@', 86942329, null);
      controls.CaptionLabel.Text = ResourceLookup.DecodeString(309486680, 1, null);
    }

    protected void ShowStatusText()
    {
      controls.UrlBox.Text = PreferencesPanel3.LookupString(1421701377, 0, 4L);
      controls.Resources.Text = SafeNativeHandle.DecodeString(994728187, null, 0);
      controls.CaptionLabel.Text = BaseForm.LookupString(1330118409, null, 1);
    }

    /// <summary>
    /// Any value other than FollowLinks takes the ShowStatusText branch.
    /// </summary>
    public void SetMode(DownloadMode newMode)
    {
      mode = newMode;
      if (newMode == DownloadMode.FollowLinks)
        ApplyEmptyState();
      else
        ShowStatusText();
    }

    /// <summary>
    /// Hides Control.Refresh; calling it disposes this control.
    /// </summary>
    public new void Refresh()
    {
      Dispose(true);
    }

    public Control Surface()
    {
      return controls.UrlBox;
    }

    /// <summary>
    /// The result depends only on mode.
    /// </summary>
    public string Path()
    {
      if (mode == DownloadMode.FollowLinks)
        return ConfigStore.StringResolver.Resolve(401904113, 3, typeof(WebFetcher.AsyncRequestState), 6);
      return FlatStyleApplier.DecryptCachedString(null, typeof(FileUtilities), 1198586068, 5);
    }

    public string Heading()
    {
      if (mode == DownloadMode.FollowLinks)
        return ResourceLookup.DecodeString(309487426, 8, null);
      return BaseForm.LookupString(1330118619, null, 0);
    }

    /// <summary>
    /// Hides Control.Show and does not change visibility. It clears the main job list, clears the
    /// pending queue only in known-address mode and drops the authentication object.
    /// </summary>
    public new void Show()
    {
      project.mainJobAdapter.ClearAll();
      if (project.IsKnownAddressMode())
        project.pendingDownloadJobQueue.Clear();
      project.webAuthentication = null;
    }

    /// <summary>
    /// Refills the box from the project only when it holds one of two fixed texts, so user edits
    /// are kept.
    /// </summary>
    public new void Hide()
    {
      string text = controls.UrlBox.Text;
      if (text == PreferencesPanel3.LookupString(1421701382, 7, 4L) || text == DefaultProjectName)
      {
        if (mode == DownloadMode.FollowLinks)
        {
          string[] urls = project.mainJobAdapter.GetUrls() as string[];
          // The adapter's list is not shown when its first URL is StartUrl.
          if (urls != null && urls[0] != StartUrl)
            controls.UrlBox.Lines = urls;
        }
        else if (mode == DownloadMode.KnownAddresses)
        {
          // The array is sized from GetCount, and Reset runs before MoveNext so the walk starts at
          // the first queued job.
          string[] urls = new string[project.pendingDownloadJobQueue.GetCount()];
          int index = 0;
          project.pendingDownloadJobQueue.Reset();
          while (project.pendingDownloadJobQueue.MoveNext())
          {
            urls[index] = project.pendingDownloadJobQueue.CurrentJob.url;
            index++;
          }
          controls.UrlBox.Lines = urls;
        }
      }

      // Pending authentication changes are committed whether or not the box was refilled.
      if (project.webAuthentication != null && project.webAuthentication.HasChanges())
        project.webAuthentication.Commit();
    }

    /// <summary>
    /// Returns false if validation fails or the user cancels. Otherwise it syncs the adapter with
    /// the box. Example: adapter {a,b}, box {b,c}: a prompt asks about a, where Yes removes it and
    /// No keeps it; then c is added, and b is skipped because it is already contained.
    /// </summary>
    public bool IsActive()
    {
      if (!ValidateInput())
        return false;

      string[] lines = controls.UrlBox.Lines;
      string[] existing = project.mainJobAdapter.GetUrls() as string[];

      if (lines != null && mode == DownloadMode.FollowLinks)
      {
        if (existing != null)
        {
          foreach (string url in existing)
          {
            bool found = false;
            foreach (string line in lines)
            {
              if (url == line)
              {
                found = true;
                break;
              }
            }
            if (found)
              continue;

            DialogResult answer = BaseForm.ShowPrompt(ProjectSettingsForm.GetRootControl(this), null,
              PreferencesPanel3.LookupString(1421705175, 2, 12L),
              string.Concat(removeUrlQuestion, PreferencesPanel3.LookupString(1421705203, 0, 12L), url),
              null, BaseForm.LookupString(1330115795, null, 2), PreferencesPanel3.LookupString(1421705211, 1, 5L));
            if (answer == DialogResult.Yes)
            {
              // The host is notified with the job before RemoveJob, while FindJob can still return
              // it.
              host.Invoke(host.RemoveJobCallback(), new object[] { project.mainJobAdapter.FindJob(url) });
              project.mainJobAdapter.RemoveJob(url);
            }
            else if (answer == DialogResult.Cancel)
            {
              // Cancel stops at once: removals already made stay, and no box lines are added.
              return false;
            }
          }
        }

        foreach (string line in lines)
        {
          if (!project.mainJobAdapter.ContainsUrl(line))
            project.mainJobAdapter.AddJob(new Job2(0, line, null, null));
        }
      }

      // Known-address mode submits all box lines whatever the adapter holds.
      if (mode == DownloadMode.KnownAddresses)
        SubmitDownloadJobs();
      return true;
    }

    /// <summary>
    /// Show runs first, so the project's job state is reset before the box is applied. In
    /// known-address mode StartJob both creates the start job and submits the lines.
    /// </summary>
    public bool IsVisible()
    {
      Show();
      if (!ValidateInput())
        return false;

      if (mode == DownloadMode.FollowLinks)
      {
        foreach (string line in controls.UrlBox.Lines)
        {
          if (!project.mainJobAdapter.ContainsUrl(line))
            project.mainJobAdapter.AddJob(new Job2(0, line, null, null));
        }
      }
      else if (mode == DownloadMode.KnownAddresses)
      {
        StartJob();
      }
      return true;
    }

    /// <summary>
    /// Each call builds a new Job2 for StartUrl.
    /// </summary>
    internal static JobType CreateStartJob()
    {
      return new Job2(0, StartUrl, null, null);
    }

    /// <summary>
    /// Clears the host's site tree, registers the start job, advances and recalculates the adapter,
    /// notifies the host and then submits the box lines.
    /// </summary>
    protected void StartJob()
    {
      host.SiteTree().Nodes.Clear();
      JobType job = CreateStartJob();
      project.mainJobAdapter.AddJob(job);
      project.mainJobAdapter.AdvanceJobIndex();
      project.mainJobAdapter.Recalculate(false);
      host.Invoke(host.StartJobCallback(), new object[] { job });
      SubmitDownloadJobs();
    }

    /// <summary>
    /// Without a start job in the adapter, StartJob creates one and calls back here, so this call
    /// returns.
    /// </summary>
    protected void SubmitDownloadJobs()
    {
      object startJob = project.mainJobAdapter.FindJob(StartUrl);
      if (!(startJob is JobType))
      {
        StartJob();
        return;
      }

      List<PageDescriptor> pages = new List<PageDescriptor>();
      foreach (string line in controls.UrlBox.Lines)
        pages.Add(new PageDescriptor(line, null));

      // Sends the short value 1, the page list, the pending queue and the start job to the host's
      // submit callback.
      host.Invoke(host.SubmitJobsCallback(), new object[] { (short)1, pages, project.pendingDownloadJobQueue, (JobType)startJob });
    }

    /// <summary>
    /// Rewrites the box as a side effect. In FollowLinks mode one fixed text is rejected. Each line
    /// is normalized, and the box is replaced with the normalized lines only when all of them pass;
    /// the first bad line shows a message and returns false.
    /// </summary>
    public bool ValidateInput()
    {
      controls.UrlBox.Text = controls.UrlBox.Text.Trim();

      if (mode == DownloadMode.FollowLinks && controls.UrlBox.Text == PreferencesPanel3.LookupString(1421701378, 3, 15L))
      {
        MessageBox.Show(this, emptyUrlsMessage, ProjectSettingsForm.GetRootControl(this).Text, MessageBoxButtons.OK);
        ActiveControl = controls.UrlBox;
        return false;
      }

      string text = PreferencesPanel3.LookupString(1421701382, 7, 0L);
      foreach (string line in controls.UrlBox.Lines)
      {
        // Lines equal to this fixed value after trimming are dropped from the rebuilt text.
        if (line.Trim() == PreferencesPanel3.LookupString(1421701377, 0, 5L))
          continue;

        string url = NormalizeUrl(line);
        if (url == null)
        {
          MessageBox.Show(this, string.Concat(invalidUrlMessage, BaseForm.LookupString(1330114779, null, 0), line),
            ProjectSettingsForm.GetRootControl(this).Text, MessageBoxButtons.OK);
          return false;
        }
        // Each accepted URL is followed by a separator; the final Trim removes trailing
        // whitespace.
        text = text + url + BaseForm.LookupString(1330114782, null, 5);
      }

      controls.UrlBox.Text = text.Trim();
      return true;
    }

    public static string NormalizeUrl(string url)
    {
      url = url.Trim();
      // The prefix is added only when the whole trimmed text equals this fixed value.
      if (url == PreferencesPanel3.LookupString(1421705185, 4, 4L))
        url = PreferencesPanel3.LookupString(1421702834, 6, 4L) + url;

      string result;
      try
      {
        url = url.TrimEnd('/');
        int lastSlash = url.LastIndexOf('/');
        if (url.IndexOf('?') == url.IndexOf('#'))
        {
          if (url.IndexOf(':') + 2 == lastSlash)
            url = url + "/";
          else if (lastSlash != -1 && url.Substring(lastSlash).IndexOf('.') == -1)
            url = url + "/";
        }
        new Uri(url);
        result = url;
      }
      catch
      {
        result = null;
      }
      return result;
    }

    /// <summary>
    /// When the box holds one of two fixed texts it is replaced; otherwise the new text is appended
    /// with the separator on both sides.
    /// </summary>
    private void AppendUrls(string urls)
    {
      string separator = BaseForm.LookupString(1330114771, urls, 8);
      controls.UrlBox.Text = controls.UrlBox.Text.Trim();

      if (controls.UrlBox.Text == PreferencesPanel3.LookupString(1421702844, 8, 0L) ||
          controls.UrlBox.Text == PreferencesPanel3.LookupString(1421701381, 4, 10L))
      {
        controls.UrlBox.Text = urls + separator;
        return;
      }

      TextBox box = controls.UrlBox;
      box.Text = box.Text + separator + urls + separator;
    }

    private void OnFavoritesButtonClick(object sender, EventArgs e)
    {
      if (host.AppContext().myFavoritesOptions.myFavoriteURLs == null)
        return;

      // The menu is built once on first click, so later changes to the favorites list do not show
      // in it.
      if (favoritesButton.ContextMenu == null)
      {
        favoritesButton.ContextMenu = new ContextMenu();
        EventHandler handler = new EventHandler(OnFavoriteItemClick);
        foreach (string url in host.AppContext().myFavoritesOptions.myFavoriteURLs)
          favoritesButton.ContextMenu.MenuItems.Add(new MenuItem(url, handler));
      }

      // Opens the menu just below the button.
      favoritesButton.ContextMenu.Show(favoritesButton, new Point(0, favoritesButton.Height));
    }

    /// <summary>
    /// Appends the clicked entry's text, prefixed with a separator when the box is not empty after
    /// clearing one fixed text.
    /// </summary>
    private void OnFavoriteItemClick(object sender, EventArgs e)
    {
      MenuItem item = sender as MenuItem;
      if (item == null)
        return;

      string url = item.Text;
      controls.UrlBox.Text = controls.UrlBox.Text.Trim();
      if (controls.UrlBox.Text == PreferencesPanel3.LookupString(1421702839, 3, 2L))
        controls.UrlBox.Text = string.Empty;

      if (!controls.UrlBox.Text.Equals(string.Empty))
        url = BaseForm.LookupString(1330114776, null, 3) + url;

      controls.UrlBox.Text += url;
    }

    private void OnUrlBoxDragDrop(object sender, DragEventArgs e)
    {
      object data = e.Data.GetData(DataFormats.Text);
      if (data != null)
        AppendUrls(data.ToString());
    }

    /// <summary>
    /// Only text data is accepted, matching what OnUrlBoxDragDrop reads.
    /// </summary>
    private void OnUrlBoxDragEnter(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.Text))
        e.Effect = DragDropEffects.Copy;
      else
        e.Effect = DragDropEffects.None;
    }

    internal static string GetHostTitle(IWebSpiderView view)
    {
      return view.LastWarning();
    }

    /// <summary>
    /// Combines the host's LastWarning text with a fixed suffix; used for the help link and the
    /// endpoint dialog.
    /// </summary>
    internal static string BuildLink(IWebSpiderView view)
    {
      return GetHostTitle(view) + SafeNativeHandle.DecodeString(994728094, null, 8);
    }

    internal void OpenLink()
    {
      EndpointListForm.OpenLink(BuildLink(host), null);
    }

    private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      OpenLink();
    }

    /// <summary>
    /// Each value from the dialog is followed by a separator before AppendUrls. The dialog is
    /// closed whatever its result.
    /// </summary>
    private void OnOkButtonClick(object sender, EventArgs e)
    {
      SettingsForm dialog = new SettingsForm();
      if (dialog.ShowDialog(this) == DialogResult.OK)
      {
        string[] values = dialog.BuildValues() as string[];
        StringBuilder builder = new StringBuilder(PreferencesPanel3.LookupString(1421701380, 5, 3L));
        foreach (string value in values)
        {
          builder.Append(value);
          builder.Append(BaseForm.LookupString(1330114778, null, 1));
        }
        AppendUrls(builder.ToString());
      }
      dialog.Close();
    }

    /// <summary>
    /// Appends only a non-empty result.
    /// </summary>
    private void OnBrowseButtonClick(object sender, EventArgs e)
    {
      StringBuilder text = WinFormsHelpers.BrowseAndReadText(BaseForm.LookupString(1330118173, null, 6), null, null) as StringBuilder;
      if (text != null && text.Length > 0)
        AppendUrls(text.ToString());
    }

    /// <summary>
    /// Passed as a callback to EndpointListForm. Cancel returns before the settings dialog opens.
    /// Yes puts the four defaults in front of any existing filters without removing duplicates. Any
    /// other answer leaves the filters unchanged but still opens the settings dialog.
    /// </summary>
    private void ApplyDefaultFilters()
    {
      DialogResult answer = BaseForm.ShowChoice(this, SystemIcons.Warning, BaseForm.LookupString(1330118215, null, 8), addFiltersQuestion, null,
        RegistryAccess.DecodeString(605065477, 7, null), PreferencesPanel3.LookupString(1421705195, 7, 11L), false,
        PreferencesPanel3.LookupString(1421705097, 4, 5L));
      if (answer == DialogResult.Cancel)
        return;

      if (answer == DialogResult.Yes)
      {
        string[] defaults = new string[4];
        defaults[0] = RegistryAccess.DecodeString(605065495, 2, null);
        defaults[1] = PreferencesPanel3.LookupString(1421705143, 8, 12L);
        defaults[2] = RegistryAccess.DecodeString(605065498, 0, null);
        defaults[3] = PreferencesPanel3.LookupString(1421705126, 3, 0L);

        string[] current = project.parsingConstrains.GetFilters(Defaults.LoadState.Idle) as string[];
        string[] filters;
        if (current != null && current.Length > 0)
        {
          List<string> merged = new List<string>();
          merged.AddRange(defaults);
          merged.AddRange(current);
          filters = merged.ToArray();
        }
        else
        {
          filters = defaults;
        }
        project.parsingConstrains.SetFilters(Defaults.LoadState.Idle, filters);
      }

      // The project is passed by ref, so the dialog can replace this view's project.
      ProjectSettingsPanel.ShowSettingsDialog(this, ref project, true);
    }

    /// <summary>
    /// Uses the project's site tree or a new empty batch and stores it back after the dialog, so a
    /// new batch is kept in the project.
    /// </summary>
    private void OnCancelButtonClick(object sender, EventArgs e)
    {
      EntryBatch entries = project.SiteTree != null ? project.SiteTree : new EntryBatch();
      Form dialog = new EndpointListForm(entries,
        host.LastError() + BrowserControl.FeatureSettings.DecodeStringEntry('Q', 7, 334939871, 0),
        BuildLink(host), ApplyDefaultFilters);
      dialog.ShowDialog(this);
      project.SiteTree = entries;
    }

    /// <summary>
    /// FollowLinks is 0, so it is the default of an unset mode field.
    /// </summary>
    public enum DownloadMode : short
    {
      FollowLinks = 0,
      KnownAddresses = 1,
    }
  }
}
