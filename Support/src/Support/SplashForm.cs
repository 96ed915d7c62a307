/*
 * Shows a borderless splash window on its own background STA thread and later takes it down.
 * Launch keeps one shared form in Instance, creating it only when none exists, and starts a new
 * thread whose ShowSplash hands that form to a helper. Shutdown hands the form to another helper,
 * clears Instance, waits briefly for the thread, and then deals with the thread itself. The
 * constructor builds the controls through E and then fills the version labels, trimming trailing
 * ".0" parts with GetMajorMinorVersion. Launch, ShowSplash and Shutdown catch and drop every
 * exception, so splash failures never reach their callers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Support {
    /// <summary>
    /// Instance and WorkerThread are static and shared by Launch, ShowSplash and Shutdown, so only
    /// one splash and one worker thread are tracked at a time.
    /// </summary>
    public sealed class SplashForm : Form {
        // Static
        public static SplashForm           Instance; // Dialog
        /// <summary>
        /// Replaced on each Launch; Shutdown sets it to null only when the helper check on the
        /// thread returns true.
        /// </summary>
        public static System.Threading.Thread WorkerThread;
        // Instance
                Label                  extraLabel;
                /// <summary>
                /// extraLabel and homeLink sit on the form itself, while the other controls are
                /// held in parts.
                /// </summary>
                LinkLabel              homeLink;
                /// <summary>
                /// Initialized at field creation, before the constructor body runs, so E can assign
                /// controls into it.
                /// </summary>
                CrawlSession2.PreviewForm parts                           = new CrawlSession2.PreviewForm();
    /// <summary>
    /// The flag argument is not read here; the constructor always builds the controls first and
    /// then sets the texts.
    /// </summary>
    public SplashForm(
        string     title,
        string     versionText,
        string     version,
        bool       isPrerelease,
        bool       flag
        ) {
        // Setup form
        parts.Title       = title;
        parts.Message     = version;
        parts.IsConfirmed = isPrerelease;
        // E creates the labels, so it must run before the text assignments below, or
        // parts.HintLabel and the others would still be null.
        this.E();
        TextProcessingException.ConfigureWindow<Form>(
              this
             ,true
             ,222
             ,94
             );
        WarehouseLookup.ApplyFormAutoScale<Form>(
             this
             ,false
             ,'\u008D'
             ,253
             );
        // Set texts
        parts.HintLabel.Text =
                (isPrerelease
                    ? BaseForm.y(1330111455, title, 6)
                    : BaseForm.y(1330111447, title, 7))
                + SafeNativeHandle.DecodeString(994728947, versionText, 4);
        // Extra info
        parts.DetailLabel.Text =
            SplashForm.GetMajorMinorVersion(version); // App version
        // These assignments replace the text E gave the labels. The right-hand column shows the
        // trimmed app version and then the version of the running CLR.
        parts.TitleLabel.Text =
            Environment.Version.ToString(); // Runtime version
      }
      // Strips trailing zero parts from a version string
      internal static string GetMajorMinorVersion(string version) {
        while (version.EndsWith(".0", StringComparison.Ordinal)) {
            version = version.Substring(0, version.Length - 2);
        }
        return version;
        }
      // Show splash (runs on its own thread)
        private static void ShowSplash() {
            // Runs on the worker thread, and any exception is dropped so it cannot end the
            // process.
            try {
                DialogHost2.ControlLayout.BuilderEditor.P<Form>(SplashForm.Instance, 'ʳ', 'ʃ');
            }
            catch {
            }
        }
        /// <summary>
        /// The address argument is not read. A second call while Instance is still set reuses the
        /// existing form, keeping its first title and version.
        /// </summary>
        public static void Launch(
             string title,
             string versionText,
             string address,
             string version
            ,bool   isPrerelease
            ) {
            try {
                // An earlier worker thread is handed to a helper before a new one replaces it in
                // WorkerThread.
                if (SplashForm.WorkerThread != null) {
                    ColumnSorter.x<System.Threading.Thread>(SplashForm.WorkerThread, 312, 'Ĉ');
                    }
                if (SplashForm.Instance == null) {
                    SplashForm.Instance = new SplashForm(
                                  title
                                 ,versionText
                                 ,version
                                 ,isPrerelease
                                 ,true
                                 );
                    }
                // IsBackground means this thread does not keep the process alive once foreground
                // threads end.
                SplashForm.WorkerThread =
                    (new System.Threading.Thread(
                                        new System.Threading.ThreadStart(
                                                         SplashForm.ShowSplash
                                                       )
                                        )    {
                                        IsBackground
                                           =true
                                        }
                    );
                // Windows Forms UI needs a single-threaded apartment, and the apartment must be
                // set before Start.
                SplashForm.WorkerThread.SetApartmentState(System.Threading.ApartmentState.STA);
                SplashForm.WorkerThread.Start();
            }
            catch {
            }
        }
      // Release all resources
      public static void Shutdown() {
        // Shutdown is idempotent: with Instance and WorkerThread both null it does nothing.
        try {
                if (SplashForm.Instance!=null) {
                    DialogHost2.ControlLayout.BuilderEditor.P<Form>(SplashForm.Instance, '̟', '̭');
                    // Instance is cleared before the wait, so a Launch that follows builds a fresh
                    // form.
                    SplashForm.Instance=null;
                    // Mono only posts the close to the splash's thread: let it handle it and end before the abort below
                    SplashForm.WorkerThread.Join(2000);
                    }
                // The second block acts only when the helper check on the thread returns true, and
                // it clears WorkerThread after acting on it.
                if (SplashForm.WorkerThread!=null
                    && SettingsPanel5.J<System.Threading.Thread>(SplashForm.WorkerThread, 751, 'ʪ')) {
                    ColumnSorter.x<System.Threading.Thread>(SplashForm.WorkerThread, 186, '\u008A');
                    SplashForm.WorkerThread=null;
                    }
            }
            catch {
            }
        }
      protected
      override
      void Dispose(bool disposing) {
          if (disposing) {
            // Only the components container held by parts is disposed here; the base class
            // disposes the child controls.
            if (   parts.components!=null) {
                parts.components.Dispose();
               }
            }
         base.Dispose(disposing);
        }
        /// <summary>
        /// The static constructor runs once, before the first use of SplashForm, so the resolver is
        /// registered before any splash is built.
        /// </summary>
        static SplashForm() {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }
        #region Windows Form Designer generated code
/// <summary>
/// SuspendLayout and ResumeLayout bracket the property setup so layout runs once at the end.
/// BeginInit and EndInit do the same for the PictureBox.
/// </summary>
private void E() {
                // Images are read from the form's resources through this manager.
                System.Resources.ResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
                this.parts.ContentPanel = new System.Windows.Forms.Panel();
                this.parts.LogoBox = new System.Windows.Forms.PictureBox();
                this.parts.TitleLabel = new System.Windows.Forms.Label();
                this.parts.DetailLabel = new System.Windows.Forms.Label();
                this.parts.InputBox = new System.Windows.Forms.TextBox();
                this.extraLabel = new System.Windows.Forms.Label();
                this.parts.StatusLabel = new System.Windows.Forms.Label();
                this.parts.HintLabel = new System.Windows.Forms.Label();
                this.homeLink = new System.Windows.Forms.LinkLabel();
                this.parts.ContentPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(parts.LogoBox)).BeginInit();
                this.SuspendLayout();
                // 
                // ContentPanel
                // 
                (this.parts.ContentPanel).BackColor = HexConverter.GetColor(622, 'ȵ');
                (this.parts.ContentPanel).BackgroundImage = (System.Drawing.Image)SerializableItem.LoadResource<System.Resources.ResourceManager, string>(resources as ComponentResourceManager, RegistryAccess.DecodeString(605066149, 4, null), 'χ', 946);
                (this.parts.ContentPanel).Controls.Add(this.parts.LogoBox);
                (this.parts.ContentPanel).Controls.Add(this.parts.TitleLabel);
                (this.parts.ContentPanel).Controls.Add(this.parts.DetailLabel);
                (this.parts.ContentPanel).Controls.Add(this.parts.InputBox);
                (this.parts.ContentPanel).Controls.Add(this.extraLabel);
                (this.parts.ContentPanel).Controls.Add(this.parts.StatusLabel);
                (this.parts.ContentPanel).Controls.Add(this.parts.HintLabel);
                (this.parts.ContentPanel).Controls.Add(this.homeLink);
                (this.parts.ContentPanel).Dock = System.Windows.Forms.DockStyle.Fill;
                (this.parts.ContentPanel).Location = new System.Drawing.Point(2, 2);
                (this.parts.ContentPanel).Name = ResourceLookup.j(309488614, 1, null);
                (this.parts.ContentPanel).Size = new System.Drawing.Size(510, 278);
                (this.parts.ContentPanel).TabIndex = 0;
                // OnPanelClicked is passed as an EventHandler to a helper together with the panel,
                // so the panel's handler is wired through that helper rather than by +=.
                FlatStyleApplier.X<System.Windows.Forms.Control, System.EventHandler>(this.parts.ContentPanel, new System.EventHandler(this.OnPanelClicked), 381, 295);
                // 
                // LogoBox
                // 
                (this.parts.LogoBox).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                (this.parts.LogoBox).BackColor = HexConverter.GetColor(29, 'E');
                (this.parts.LogoBox).Image = (System.Drawing.Image)SerializableItem.LoadResource<System.Resources.ResourceManager, string>(resources as ComponentResourceManager, SettingsXml.DecodeString(5, '\u009B', 86947974, null), 'ċ', 382);
                (this.parts.LogoBox).Location = new System.Drawing.Point(92, 17);
                (this.parts.LogoBox).Name = ResourceLookup.j(309487748, 3, null);
                (this.parts.LogoBox).Size = new System.Drawing.Size(330, 132);
                (this.parts.LogoBox).SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                (this.parts.LogoBox).TabIndex = 17;
                (this.parts.LogoBox).TabStop = false;
                // The logo gets two handlers through helpers: the empty OnLogoEvent and
                // OnLogoClicked, which closes the form.
                NativeHelpers.p<System.EventHandler, System.Windows.Forms.Control>(this.parts.LogoBox, new System.EventHandler(this.OnLogoEvent), 357, 'Ĵ');
                FlatStyleApplier.X<System.Windows.Forms.Control, System.EventHandler>(this.parts.LogoBox, new System.EventHandler(this.OnLogoClicked), 226, 184);
                // 
                // TitleLabel
                // 
                (this.parts.TitleLabel).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                (this.parts.TitleLabel).Location = new System.Drawing.Point(218, 201);
                (this.parts.TitleLabel).Name = ParameterEncoder.P('©', 1284315865, typeof(DownloadPreferenceView), 1);
                (this.parts.TitleLabel).Size = new System.Drawing.Size(188, 16);
                (this.parts.TitleLabel).TabIndex = 16;
                // 
                // DetailLabel
                // 
                (this.parts.DetailLabel).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                (this.parts.DetailLabel).Location = new System.Drawing.Point(218, 182);
                (this.parts.DetailLabel).Name = SettingsXml.DecodeString(2, '\u0012', 86944195, null);
                (this.parts.DetailLabel).Size = new System.Drawing.Size(188, 16);
                (this.parts.DetailLabel).TabIndex = 15;
                // 
                // InputBox
                // 
                (this.parts.InputBox).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                (this.parts.InputBox).BorderStyle = System.Windows.Forms.BorderStyle.None;
                (this.parts.InputBox).Location = new System.Drawing.Point(220, 220);
                (this.parts.InputBox).Name = ConfigStore.StringResolver.S(401905772, 2, typeof(FileUtil), 1);
                (this.parts.InputBox).Size = new System.Drawing.Size(188, 13);
                (this.parts.InputBox).TabIndex = 14;
                (this.parts.InputBox).Visible = false;
                // 
                // extraLabel
                // 
                (this.extraLabel).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                (this.extraLabel).Location = new System.Drawing.Point(88, 220);
                (this.extraLabel).Name = BaseForm.y(1330115648, null, 8);
                (this.extraLabel).Size = new System.Drawing.Size(38, 16);
                (this.extraLabel).TabIndex = 13;
                (this.extraLabel).Text = BrowserControl.FeatureSettings.DecodeStringEntry('÷', 15, 334944676, 7);
                (this.extraLabel).Visible = false;
                // 
                // StatusLabel
                // 
                (this.parts.StatusLabel).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                (this.parts.StatusLabel).Location = new System.Drawing.Point(88, 201);
                (this.parts.StatusLabel).Name = BrowserControl.FeatureSettings.DecodeStringEntry('Ö', 29, 334940516, 4);
                (this.parts.StatusLabel).Size = new System.Drawing.Size(113, 16);
                (this.parts.StatusLabel).TabIndex = 12;
                (this.parts.StatusLabel).Text = PreferencesPanel3.LookupString(1421697320, 8, 11L);
                // 
                // HintLabel
                // 
                (this.parts.HintLabel).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                (this.parts.HintLabel).Location = new System.Drawing.Point(88, 182);
                (this.parts.HintLabel).Name = PreferencesPanel3.LookupString(1421701417, 4, 8L);
                (this.parts.HintLabel).Size = new System.Drawing.Size(113, 16);
                (this.parts.HintLabel).TabIndex = 11;
                (this.parts.HintLabel).Text = PreferencesPanel3.LookupString(1421697243, 0, 7L);
                // 
                // homeLink
                // 
                (this.homeLink).Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                (this.homeLink).LinkColor = System.Drawing.Color.Black;
                (this.homeLink).Location = new System.Drawing.Point(88, 245);
                (this.homeLink).Name = BrowserControl.FeatureSettings.DecodeStringEntry('\r', 23, 334941374, 3);
                (this.homeLink).Size = new System.Drawing.Size(387, 17);
                (this.homeLink).TabIndex = 10;
                (this.homeLink).TabStop = true;
                (this.homeLink).Text = SettingsXml.DecodeString(3, '\u0098', 86947998, null);
                (this.homeLink).VisitedLinkColor = System.Drawing.Color.Black;
                (this.homeLink).LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);

                //
            // Form
            //
                AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                 // The black form background shows only through the 2-pixel padding, and so
                 // appears as a thin frame around the docked panel.
                 BackColor = Color.Black;
                // With 2 pixels of padding on each side, 514x282 leaves 510x278 for the
                // Fill-docked panel, matching its designer Size and its Location of (2,2).
                ClientSize = new System.Drawing.Size(514, 282);
                Controls.Add(this.parts.ContentPanel);
                // With no border the window has no title bar or close box, so the click handlers
                // and Shutdown are the ways it is closed.
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                MaximizeBox = false;
                MinimizeBox = false;
                Name = ConfigStore.StringResolver.S(401902811, 14, typeof(DownloadManager), 0);
                Padding = new System.Windows.Forms.Padding(2);
                // The window is kept out of the taskbar and centred on the screen.
                ShowInTaskbar = false;
                StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // Resuming the inner panel before the form lets the children settle before the
                // form lays out the docked panel.
                this.parts.ContentPanel.ResumeLayout(false);
                this.parts.ContentPanel.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.parts.LogoBox)).EndInit();
                ResumeLayout(false);
            }
        #endregion
        // Handlers
        // * hyperlink
        private void
        OnLinkClicked(
             object sender
            ,LinkLabelLinkClickedEventArgs e
            ) {
            // Runs when the home link's LinkClicked event fires.
            MainForm4.Warn();
            }
        // Closes the form
        private void CloseSplash() {
            // The helper runs before DialogResult is set. If the form is shown as a modal dialog,
            // setting DialogResult ends that dialog.
            TextProcessingException.ConfigureWindow<Form>(this, false, 731, 603);
            DialogResult=DialogResult.OK;
         }
        /// <summary>
        /// Both the panel handler and the logo click handler close the splash the same way.
        /// </summary>
        private void OnPanelClicked(object sender, EventArgs e) {
            CloseSplash();
            }
        private void OnLogoClicked(object sender, EventArgs e) {
            CloseSplash();
            }
        private void OnLogoEvent(object sender, EventArgs e) {
            }
        }
}
