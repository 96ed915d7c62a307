/*
 * A wizard page lets the user pick one of five project modes, by radio button or by clicking the
 * matching icon, and writes that mode and its preferences into the project held by the owning
 * ProjectSettingsForm. The form drives it through the IWindowHost members, and IsVisible does the
 * work when the user moves on. It points the second page at a download mode, copies default
 * preferences from the host, applies per-mode overrides, then passes the result to the fifth page
 * and the host. An icon click or a SetProjectMode call checks a radio and advances the form at
 * once. GetModeLabel turns a stored mode back into a display string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Resources;

using Velrinia;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;



namespace Support
{
	/// <summary>
	/// Implements IWindowHost so ProjectSettingsForm can ask it for its surface, heading and path,
	/// and call IsVisible before leaving the page.
	/// </summary>
	public class ProjectModePanel : System.Windows.Forms.UserControl, IWindowHost
	{
		/// <summary>
		/// These five labels are set once in the static constructor and read only by GetModeLabel.
		/// </summary>
		public static readonly string ModeFilesLabel;
		public static readonly string ModeMirrorLabel;
		public static readonly string ModeOfflineLabel;
		public static readonly string ModeExploreLabel;
		public static readonly string ModeDownloadLabel;
		private System.Windows.Forms.GroupBox modelGroupBox;
		private System.Windows.Forms.RadioButton offlineRadio;
		private System.Windows.Forms.RadioButton crawlRadio;
		private System.Windows.Forms.RadioButton downloadRadio;
		private System.Windows.Forms.RadioButton mirrorRadio;
		private System.Windows.Forms.PictureBox exploreIcon;
		private System.Windows.Forms.PictureBox crawlIcon;
		private ProjectSettingsForm projectForm;
		/// <summary>
		/// Holds the explore radio (l), three of the icons (S, P, W) and M, which Dispose releases.
		/// Its control members are created in InitializeComponent, so they are null until the
		/// constructor has run that method.
		/// </summary>
		private MessageReporter.ControlSet controlSet = new MessageReporter.ControlSet();

		static ProjectModePanel()
		{
			ModeFilesLabel = ResourceLookup.j( 309487151, 4, null );
			ModeMirrorLabel = ParameterEncoder.P( 'í', 1284311715, typeof( Velrinia.WebSpider.LinkTag ), 2 );
			ModeOfflineLabel = SettingsXml.DecodeString( 1, '¹', 86948240, null );
			ModeExploreLabel = ResourceLookup.j( 309487228, 5, null );
			ModeDownloadLabel = MessageReporter.y( 1330110603, null, 2 );
		}
		
		/// <summary>
		/// InitializeComponent must run first, because the tooltip setup and the click wiring both
		/// dereference the controls it creates.
		/// </summary>
		public ProjectModePanel( ProjectSettingsForm wndMain )
		{
			projectForm = wndMain;
			InitializeComponent();
			InitializeToolTips();
			this.WireClickHandlers();
		}

		/// <summary>
		/// One ToolTip instance serves all five radios. It is held only through these
		/// registrations, not in a field.
		/// </summary>
		private void InitializeToolTips()
		{
			ToolTip toolTip1 = new ToolTip();
			toolTip1.SetToolTip( this.offlineRadio, ParameterEncoder.P( 'e', 1284311607, typeof( FileUtilities ), 7 ) );
			toolTip1.SetToolTip( this.crawlRadio, SafeNativeHandle.DecodeString( 994728643, null, 6 ) );
			toolTip1.SetToolTip( this.downloadRadio, SettingsXml.DecodeString( 6, '&', 86943302, null ) );
			toolTip1.SetToolTip( this.mirrorRadio, RegistryAccess.DecodeString( 605065363, 1, null ) );
			toolTip1.SetToolTip( this.controlSet.l, MessageReporter.y( 1330110576, null, 0 ) );
		}

		/// <summary>
		/// One handler serves all five icons. OnPictureClicked tells them apart by comparing the
		/// sender by reference.
		/// </summary>
		private void WireClickHandlers()
		{
			System.EventHandler handler = new System.EventHandler( this.OnPictureClicked );
			this.controlSet.S.Click += handler;
			this.crawlIcon.Click += handler;
			this.controlSet.P.Click += handler;
			this.controlSet.W.Click += handler;
			this.exploreIcon.Click += handler;
		}
		
	/// <summary>
	/// Reads the wizard-mode property that IsVisible stores. A missing property returns one
	/// fallback string, and a value outside the five cases returns another.
	/// </summary>
	public static string GetModeLabel( ProjectContext projectContext )
	{
		object obj = projectContext.GetAdditionalProperty( ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.WIZARD_MODE );
		if( obj == null ) return PreferencesPanel3.LookupString( 1421701385, 8, 4L );
		 
		switch ( (ProjectContext.PROJECT_MODE_ENUM)obj )
		{
			case ProjectContext.PROJECT_MODE_ENUM.COPY_WEBSITE_FOR_OFFLINE_BROWSING:
			{
				return ModeFilesLabel;
			}
			case ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES:
			{
				return ModeMirrorLabel;
			}
			case ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES:
			{
				return ModeOfflineLabel;
			}
			case ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS:
			{
				return ModeExploreLabel;
			}
			case ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES:
			{
				return ModeDownloadLabel;
			}
			default:
			{
				return PreferencesPanel3.LookupString( 1421701382, 7, 10L );
			}
		}
	}

	/// <summary>
	/// Only controlSet.M is disposed explicitly. The child controls in the group box are disposed
	/// by the base Control.Dispose through its Controls collection.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing && ( this.controlSet.M != null ) ) this.controlSet.M.Dispose();
		
		base.Dispose( disposing );
	}
	
	/// <summary>
	/// Lays out five rows in mode order: offline, crawl, download, mirror, explore. Each row pairs
	/// a 32x32 icon at x=48 with a radio at x=92, and rows are 58 pixels apart (icons y=28..260,
	/// radios y=36..268). For example, icon P at y=144 sits beside downloadRadio at y=152. The
	/// offline radio starts checked, and layout stays suspended until every control has been added.
	/// </summary>
	private void InitializeComponent()
	{
		ResourceManager resourceManager = new ResourceManager(typeof(ProjectModePanel));
		this.modelGroupBox = new System.Windows.Forms.GroupBox();
		this.controlSet.l = new System.Windows.Forms.RadioButton();
		this.mirrorRadio = new System.Windows.Forms.RadioButton();
		this.downloadRadio = new System.Windows.Forms.RadioButton();
		this.crawlRadio = new System.Windows.Forms.RadioButton();
		this.offlineRadio = new System.Windows.Forms.RadioButton();
		this.exploreIcon = new System.Windows.Forms.PictureBox();
		this.controlSet.W = new System.Windows.Forms.PictureBox();
		this.controlSet.P = new System.Windows.Forms.PictureBox();
		crawlIcon = new System.Windows.Forms.PictureBox();
		this.controlSet.S = new System.Windows.Forms.PictureBox();
		modelGroupBox.SuspendLayout();
		this.SuspendLayout();
		
		this.modelGroupBox.Controls.Add(this.controlSet.l);
		this.modelGroupBox.Controls.Add(this.mirrorRadio);
		this.modelGroupBox.Controls.Add(this.downloadRadio);
		this.modelGroupBox.Controls.Add(this.crawlRadio);
		this.modelGroupBox.Controls.Add(this.offlineRadio);
		this.modelGroupBox.Controls.Add(this.exploreIcon);
		this.modelGroupBox.Controls.Add(this.controlSet.W);
		this.modelGroupBox.Controls.Add(this.controlSet.P);
		this.modelGroupBox.Controls.Add(crawlIcon);
		this.modelGroupBox.Controls.Add(this.controlSet.S);
		this.modelGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.modelGroupBox.Location = new System.Drawing.Point(15, 20);
		this.modelGroupBox.Name = FlatStyleApplier.DecryptCachedString(null, typeof(SettingsPanel), 1198585280, 2);
		this.modelGroupBox.Size = new System.Drawing.Size(384, 348);
		this.modelGroupBox.TabIndex = 0;
		this.modelGroupBox.TabStop = false;
		this.modelGroupBox.Text = MessageReporter.y(1330110655, null, 5);
		
		this.controlSet.l.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.controlSet.l.Location = new System.Drawing.Point(92, 268);
		this.controlSet.l.Name = ResourceLookup.j(309488623, 8, null);
		this.controlSet.l.Size = new System.Drawing.Size(268, 23);
		this.controlSet.l.TabIndex = 13;
		this.controlSet.l.Text = MessageReporter.y(1330110602, null, 3);
		
		this.mirrorRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.mirrorRadio.Location = new System.Drawing.Point(92, 210);
		this.mirrorRadio.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\t', 5, 334940796, 8);
		this.mirrorRadio.Size = new System.Drawing.Size(268, 23);
		this.mirrorRadio.TabIndex = 12;
		this.mirrorRadio.Text = ResourceLookup.j(309487230, 7, null);
		
		this.downloadRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.downloadRadio.Location = new System.Drawing.Point(92, 152);
		this.downloadRadio.Name = PreferencesPanel3.LookupString(1421701330, 7, 4L);
		this.downloadRadio.Size = new System.Drawing.Size(268, 23);
		this.downloadRadio.TabIndex = 11;
		this.downloadRadio.Text = SettingsXml.DecodeString(4, 'Õ', 86948245, null);

		this.crawlRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.crawlRadio.Location = new System.Drawing.Point(92, 94);
		this.crawlRadio.Name = SettingsXml.DecodeString(4, '\u008E', 86944703, null);
		this.crawlRadio.Size = new System.Drawing.Size(268, 23);
		this.crawlRadio.TabIndex = 2;
		this.crawlRadio.Text = ParameterEncoder.P('\u0095', 1284311713, typeof(MainForm4), 0);
		
		this.offlineRadio.Checked = true;
		this.offlineRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.offlineRadio.Location = new System.Drawing.Point(92, 36);
		this.offlineRadio.Name = BrowserControl.FeatureSettings.DecodeStringEntry('ð', 26, 334941918, 0);
		this.offlineRadio.Size = new System.Drawing.Size(268, 23);
		this.offlineRadio.TabIndex = 1;
		this.offlineRadio.TabStop = true;
		this.offlineRadio.Text = ResourceLookup.j(309487146, 1, null);
		this.exploreIcon.Cursor = System.Windows.Forms.Cursors.Hand;
		
		this.exploreIcon.Image = ((System.Drawing.Bitmap)(resourceManager.GetObject(PreferencesPanel3.LookupString(1421697527, 5, 15L))));
		this.exploreIcon.Location = new System.Drawing.Point(48, 260);
		this.exploreIcon.Name = FlatStyleApplier.DecryptCachedString(null, typeof(SupportHelpers), 1198584800, 6);
		this.exploreIcon.Size = new System.Drawing.Size(32, 32);
		this.exploreIcon.TabIndex = 9;
		this.exploreIcon.TabStop = false;
		
		this.controlSet.W.Cursor = System.Windows.Forms.Cursors.Hand;
		this.controlSet.W.Image = ((System.Drawing.Bitmap)(resourceManager.GetObject(SafeNativeHandle.DecodeString(994728634, null, 0))));
		this.controlSet.W.Location = new System.Drawing.Point(48, 202);
		this.controlSet.W.Name = FlatStyleApplier.DecryptCachedString(null, typeof(ControlSizer), 1198585678, 1);
		this.controlSet.W.Size = new System.Drawing.Size(32, 32);
		this.controlSet.W.TabIndex = 8;
		this.controlSet.W.TabStop = false;
		
		this.controlSet.P.Cursor = System.Windows.Forms.Cursors.Hand;
		this.controlSet.P.Image = ((System.Drawing.Bitmap)(resourceManager.GetObject(MessageReporter.y(1330115419, null, 2))));
		this.controlSet.P.Location = new System.Drawing.Point(48, 144);
		this.controlSet.P.Name = MessageReporter.y(1330115059, null, 0);
		this.controlSet.P.Size = new System.Drawing.Size(32, 32);
		this.controlSet.P.TabIndex = 7;
		this.controlSet.P.TabStop = false;
		
		crawlIcon.Cursor = System.Windows.Forms.Cursors.Hand;
		crawlIcon.Image = ((System.Drawing.Bitmap)(resourceManager.GetObject(SafeNativeHandle.DecodeString(994725318, null, 4))));
		crawlIcon.Location = new System.Drawing.Point(48, 86);
		crawlIcon.Name = SafeNativeHandle.DecodeString(994725364, null, 0);
		crawlIcon.Size = new System.Drawing.Size(32, 32);
		crawlIcon.TabIndex = 3;
		crawlIcon.TabStop = false;
		
		this.controlSet.S.Cursor = System.Windows.Forms.Cursors.Hand;
		this.controlSet.S.Image = ((System.Drawing.Bitmap)(resourceManager.GetObject(MessageReporter.y(1330110714, null, 8))));
		this.controlSet.S.Location = new System.Drawing.Point(48, 28);
		this.controlSet.S.Name = SettingsXml.DecodeString(0, '¥', 86943939, null);
		this.controlSet.S.Size = new System.Drawing.Size(32, 32);
		this.controlSet.S.TabIndex = 0;
		this.controlSet.S.TabStop = false;
		
		Controls.AddRange(new System.Windows.Forms.Control[]{modelGroupBox});
		
		this.Name = MessageReporter.y(1330110717, null, 5);
		this.Size = new System.Drawing.Size(416, 383);
		
		modelGroupBox.ResumeLayout(false);
		ResumeLayout(false);	
	}


		public new void Refresh()
		{
			this.Dispose( true );
		}
		
		/// <summary>
		/// Returns the group box rather than this control itself.
		/// </summary>
		public System.Windows.Forms.Control Surface()
		{
			return modelGroupBox;
		}

		public string Path()
		{
			return BrowserControl.FeatureSettings.DecodeStringEntry( '"', 15, 334944500, 1 );
		}

		public string Heading()
		{
			return SettingsXml.DecodeString( 7, 'C', 86948274, null );
		}

		public bool IsActive()
		{
			return true;
		}

		/// <summary>
		/// Verify required fields for this model are valid to proceed.
		/// If return true, then no error, if return false, stay at this model.
		/// </summary>
		/// <returns></returns>
		public bool IsVisible()
			{
				// Runs first: KnownAddresses for the download radio only, FollowLinks for every
				// other choice.
				if( this.downloadRadio.Checked )
					((ProjectSettingsView)this.projectForm.GetPage( ProjectSettingsForm.PageSlot.SecondPage )).SetMode( ProjectSettingsView.DownloadMode.KnownAddresses );
				else
					((ProjectSettingsView)this.projectForm.GetPage( ProjectSettingsForm.PageSlot.SecondPage )).SetMode( ProjectSettingsView.DownloadMode.FollowLinks );

				// Defaults are copied before the per-mode Apply methods run, so those methods can
				// override them. For example, this call sets isMainServerOnly to true and
				// ApplyCrawlMode then sets it back to false. Swapping the order would lose the
				// mode-specific values.
				CopyPreferencesFromDefaults();

				if( this.offlineRadio.Checked )
				{
					// Offline mode only: if the host's tX value equals a fixed string, a message
					// box shows the offline radio's text and false keeps the wizard on this page.
					// The mode property is not written in that case.
					if( this.projectForm.GetHost().tX() == FlatStyleApplier.DecryptCachedString( null, typeof( ItemCollection ), 1198586424, 0 ) )
					{
						MessageBox.Show( this, this.offlineRadio.Text, this.projectForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand );
						return false;
					}
					this.projectForm.GetProject().SetAdditionalProperty( ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.WIZARD_MODE, ProjectContext.PROJECT_MODE_ENUM.COPY_WEBSITE_FOR_OFFLINE_BROWSING );
					projectForm.UseFullPageList();

					ApplyOfflineMode();
				}
				else if( crawlRadio.Checked )
				{
					this.projectForm.GetProject().SetAdditionalProperty( ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.WIZARD_MODE, ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES );
					projectForm.UseFullPageList();

					ApplyCrawlMode();
				}
				else if( downloadRadio.Checked )
				{
					this.projectForm.GetProject().SetAdditionalProperty( ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.WIZARD_MODE, ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES );
					// Download mode is the only one that switches the form to the alternate page
					// list. Every other mode uses the full list.
					projectForm.UseAlternatePageList();

					ApplyDownloadMode();
				}
				else if( mirrorRadio.Checked )
				{
					this.projectForm.GetProject().SetAdditionalProperty( ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.WIZARD_MODE, ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS );
					projectForm.UseFullPageList();

					ApplyMirrorMode();
				}
				else if ( this.controlSet.l.Checked ) 
				{
					this.projectForm.GetProject().SetAdditionalProperty( ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.WIZARD_MODE, ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES );
					projectForm.UseFullPageList();

					ApplyExploreMode();
				} 
				else
				{ 
					// Reached only when none of the five radios is checked. The mode property and
					// preferences are then left as CopyPreferencesFromDefaults set them.
					throw new Exception( MessageReporter.y( 1330110658, null, 1 ) );
				}
				
				((SettingsPanel3)this.projectForm.GetPage( ProjectSettingsForm.PageSlot.FifthPage )).ApplyProjectMode( this.projectForm.GetProject() );
				// Passes the project's current flag to the host. ApplyDownloadMode and
				// ApplyExploreMode set it to true, while the other modes leave it unchanged.
				projectForm.GetHost().tQ( projectForm.GetProject().preferences.IsFlagSet() );

                return true;
		}

		public new void Show()
		{
		}

		public new void Hide()
		{
		}

		#region Model setup
		/// <summary>
		/// Reset download constrains
		/// </summary>
		public void ResetDownloadConstraints()
		{
			// Clears every file-type constraint on the project. Crawl mode calls this on its own,
			// and SaveFavoriteFileTypes calls it before adding its four categories.
			projectForm.GetProject().downloadConstrains.ClearAll();
		}

		/// <summary>
		/// Setup the file download constrains according to the favorite file types.
		/// </summary>
		public void SaveFavoriteFileTypes()
		{
			// These initial values are fallbacks for four categories, kept whenever the host's
			// favorites contain no entry for that category.
			object imageExtObj 	= MyFavoritesOptions.GetPageInfoNames();
			object linkExtObj   = MyFavoritesOptions.GetGroupOne();
			object docExtObj 	= MyFavoritesOptions.GetGroupThree();
			MyFavoritesOptions.GetGroupSeven();
			MyFavoritesOptions.GetGroupSix();
			
			MyFavoritesOptions.GetGroupFive();
			MyFavoritesOptions.GetGroupFour();
			object mediaExtObj = MyFavoritesOptions.GetGroupTen();
			
			
			DownloadConstrains.FileTypeSizeInfo[] ftsis = projectForm.GetHost().bc().myFavoritesOptions.myFavoriteFileTypes;

			// Scans the host's favorite file types. For each of the four handled categories, the
			// last matching entry's extensions replace the fallback, and entries in any other
			// category are ignored.
			for(int i=0; i<ftsis.Length; i++)
			{
				object ftsi = ftsis[i];
				
				if( ((DownloadConstrains.FileTypeSizeInfo)ftsi).category == DownloadConstrains.CategoryKeys.CategoryKeyOne )
				{
					imageExtObj =((DownloadConstrains.FileTypeSizeInfo)ftsi).extensions;
				}
				else if( ((DownloadConstrains.FileTypeSizeInfo)ftsi).category == DownloadConstrains.CategoryKeys.CategoryKeyThree )
				{
					linkExtObj = ((DownloadConstrains.FileTypeSizeInfo)ftsi).extensions;
				}
				else if( ((DownloadConstrains.FileTypeSizeInfo)ftsi).category == DownloadConstrains.CategoryKeys.CategoryKeyEight )
				{
					docExtObj = ((DownloadConstrains.FileTypeSizeInfo)ftsi).extensions;
				}
				else if( ((DownloadConstrains.FileTypeSizeInfo)ftsi).category == DownloadConstrains.CategoryKeys.CategoryKeyTwo )
				{
					mediaExtObj = ((DownloadConstrains.FileTypeSizeInfo)ftsi).extensions;
				}
			}
            // Clears the constraints, then adds exactly four categories, each with a new
            // SizeRange. The first three use "as string[]", so a non-array value becomes null. The
            // fourth uses a direct cast, which throws InvalidCastException when the value is not a
            // string[].
            ResetDownloadConstraints();
			this.projectForm.GetProject().downloadConstrains.AddFileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeyOne, imageExtObj as string[], new SizeRange() );
			this.projectForm.GetProject().downloadConstrains.AddFileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeyThree, linkExtObj as string[], new SizeRange() );
			this.projectForm.GetProject().downloadConstrains.AddFileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeyEight, docExtObj  as string[], new SizeRange() );
			this.projectForm.GetProject().downloadConstrains.AddFileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeyTwo, (string[])mediaExtObj, new SizeRange() );
			
			
		}
		
		/// <summary>
		/// LocalizeLinks or not
		/// </summary>
		public void SetLocalizeLinks( bool shouldLocalizeLinks )
		{
			((Velrinia.WebSpider.ProjectContext)this.projectForm.GetProject()).GetPreferences().GetMirroringPreference().shouldLocalizeLinks = shouldLocalizeLinks;
		}

		/// <summary>
		/// Set the save method
		/// </summary>
		public void SetSaveMethodDefault()
		{
			( this.projectForm.GetProject().GetPreferences() ).savePreference.saveMethod = ( SavePreference.SAVE_ENUM.SAVE_BY_PARSE_RESULTS_IN_DIRECTORY );
		}

		/// <summary>
		/// Model setup: copy website
		/// </summary>
		public void ApplyOfflineMode()
		{
			// Copy-for-offline mode loads the favorite file types, turns link localizing on and
			// sets the parse-results save method.
			SaveFavoriteFileTypes();
			SetLocalizeLinks( true );

			SetSaveMethodDefault();
		}
	
		/// <summary>
		/// Model setup: find files in website
		/// </summary>
		public void ApplyCrawlMode()
		{
			
			// Crawl mode lifts the main-server-only limit set by CopyPreferencesFromDefaults. It
			// clears all download constraints instead of loading favorites, and leaves links
			// unlocalized.
			this.projectForm.GetProject().parsingConstrains.isMainServerOnly = false;

			ResetDownloadConstraints();
			SetLocalizeLinks( false );
		}

		/// <summary>
		/// Model setup: file downloader
		/// </summary>
		public void ApplyDownloadMode()
		{
			((Velrinia.WebSpider.ProjectContext)this.projectForm.GetProject()).preferences.SetFlag( true );
		}

		/// <summary>
		/// Model4: create mirror
		/// </summary>
		public void ApplyMirrorMode()
		{
			// The same steps as ApplyOfflineMode, except that links are not localized.
			SaveFavoriteFileTypes();
			SetLocalizeLinks( false );
			SetSaveMethodDefault();			
		}


		/// <summary>
		/// Model setup: explore website structure
		/// </summary>
		public void ApplyExploreMode()
		{
			// Explore mode loads favorites with links unlocalized, sets the connection number to 0
			// (overriding the host default copied earlier) and sets the preferences flag to true.
			SaveFavoriteFileTypes();
			SetLocalizeLinks( false );

			((Velrinia.WebSpider.ProjectContext)this.projectForm.GetProject()).preferences.downloadPreference.connectionNumber = 0;

 			projectForm.GetProject().preferences.SetFlag( true );

		}

		/// <summary>
		/// Model setup: copy preferences from the default project
		/// </summary>
		public void CopyPreferencesFromDefaults()
		{
			
			
			 ((Velrinia.WebSpider.ProjectContext)this.projectForm.GetProject()).preferences.savePreference.saveMethod = (projectForm.GetHost().bc().preferences.savePreference.saveMethod);
			((Velrinia.WebSpider.ProjectContext)this.projectForm.GetProject()).preferences.downloadPreference.connectionNumber = (projectForm.GetHost().bc().preferences.downloadPreference.connectionNumber);
			((Velrinia.WebSpider.ProjectContext)this.projectForm.GetProject()).parsingConstrains.isMainServerOnly = true;
			
			 ( (Velrinia.WebSpider.ProjectContext)this.projectForm.GetProject()).preferences.GetMirroringPreference().shouldLocalizeLinks = this.projectForm.GetHost().bc().preferences.GetMirroringPreference()==null ? 
			 															FeatureFlags.IsReady : 
			 															this.projectForm.GetHost().bc().preferences.GetMirroringPreference().shouldLocalizeLinks;
		}

		#endregion
		
		
		
		/// <summary>
		/// Checks the radio in the clicked icon's row and then advances the form straight away, so
		/// a single icon click confirms the choice. The mapping is S to offline, crawlIcon to
		/// crawl, P to download, W to mirror and exploreIcon to explore. Any other sender throws
		/// before the form advances.
		/// </summary>
		private void OnPictureClicked( object sender, System.EventArgs e )
		{
			if( sender == this.controlSet.S )
				this.offlineRadio.Checked = true;
			else if( sender == crawlIcon )
				this.crawlRadio.Checked = true;
			else if( sender == this.controlSet.W )
				this.mirrorRadio.Checked = true;
			else if( sender == this.controlSet.P )
				this.downloadRadio.Checked = true;
			else if( sender == exploreIcon )
				this.controlSet.l.Checked = true;
			else 
				throw new Exception( BrowserControl.FeatureSettings.DecodeStringEntry( 'í', 6, 334944489, 0 ) );
			// Passes nulls for sender and event args, as no real button event lies behind this
			// call.
			this.projectForm.OnNextClicked( null, null );
		}
				
		/// <summary>
		/// Selects the radio for the given mode and advances, just as an icon click does. A value
		/// outside the five modes throws before OnNextClicked is reached.
		/// </summary>
		public void SetProjectMode( ProjectContext.PROJECT_MODE_ENUM wizardMode ){
			ProjectContext.PROJECT_MODE_ENUM wm = wizardMode;
			switch(  wm  ){
				case ProjectContext.PROJECT_MODE_ENUM.COPY_WEBSITE_FOR_OFFLINE_BROWSING:{
					this.offlineRadio.Checked = true;
					break;
				}case ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES:{
					this.crawlRadio.Checked = true;
					break;
				}case ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES:{
					this.downloadRadio.Checked = true;
					break;
				}case ProjectContext.PROJECT_MODE_ENUM.CREATE_WEBSITE_MIRRORS:{
					this.mirrorRadio.Checked = true;
					break;
				}case ProjectContext.PROJECT_MODE_ENUM.EXPLORE_WEBSITE_STRUCTURES:{
					this.controlSet.l.Checked = true;
					break;
				}
				default:{
					throw new Exception( ParameterEncoder.P( '\u0018', 1284311812, typeof( Strings.lK ), 5 ) );
				}
			}
			this.projectForm.OnNextClicked( null, null );
		}
	}
}
