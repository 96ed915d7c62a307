/*
 * Hosts, inside a dialog, an editor for one ParsingPreference spread over two tabs: a multiline
 * text box on the first tab and a LinkTagPanel on the second. The constructor stores the
 * preference, builds the controls, then fills the text box and creates the link panel from the
 * preference's link-tag collection. CanClose checks the text tab before the link panel and brings
 * forward whichever tab failed.
 */
namespace Support
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
    using Velrinia.WebSpider;

    public class ParsingPreferencesControl : UserControl, HostDialog.IDialogHost
    {
        private IContainer components = null;
        private TabPage tabPage1;
        private Button Btn_Copy;
        private Label labelText1;
        private Button clear_button;
        /// <summary>
        /// Assigned in the constructor before any control exists, then read by InitializeView and
        /// CanClose.
        /// </summary>
        private ParsingPreference pref;
        private LinkTagPanel linkTagPanel;
        private RegistryAccess.TabControls tabControls;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControls.Tabs = new TabControl();
            this.tabPage1 = new TabPage();
            this.clear_button = new Button();
            this.Btn_Copy = new Button();
            this.tabControls.Input = new TextBox();
            this.labelText1 = new Label();
            this.tabControls.Page = new TabPage();
            this.tabControls.Tabs.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();

            this.tabControls.Tabs.Controls.Add(this.tabPage1);
            this.tabControls.Tabs.Controls.Add(this.tabControls.Page);
            this.tabControls.Tabs.Location = new Point(0, 0);
            this.tabControls.Tabs.Name = ParameterEncoder.P('«', 1284315868, typeof(SoapMessage), 4);
            this.tabControls.Tabs.SelectedIndex = 0;
            this.tabControls.Tabs.Size = new Size(490, 302);
            this.tabControls.Tabs.TabIndex = 0;

            this.tabPage1.Controls.Add(this.clear_button);
            this.tabPage1.Controls.Add(this.Btn_Copy);
            this.tabPage1.Controls.Add(this.tabControls.Input);
            this.tabPage1.Controls.Add(this.labelText1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = SafeNativeHandle.DecodeString(994725024, null, 0);
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(482, 276);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = FlatStyleApplier.DecryptCachedString(null, typeof(GeneralOptions.NotificationSettings), 1198586723, 8);
            this.tabPage1.UseVisualStyleBackColor = true;

            this.clear_button.AutoSize = true;
            this.clear_button.Location = new Point(399, 77);
            this.clear_button.Name = ResourceLookup.j(309487912, 2, null);
            this.clear_button.Size = new Size(75, 23);
            this.clear_button.TabIndex = 6;
            this.clear_button.Text = FlatStyleApplier.DecryptCachedString(null, typeof(JobState), 1198584636, 0);
            this.clear_button.UseVisualStyleBackColor = true;
            this.clear_button.Click += new EventHandler(this.clear_button_Click);

            this.Btn_Copy.AutoSize = true;
            this.Btn_Copy.FlatStyle = FlatStyle.System;
            this.Btn_Copy.Location = new Point(401, 217);
            this.Btn_Copy.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u001B', 12, 334940789, 1);
            this.Btn_Copy.Size = new Size(75, 23);
            this.Btn_Copy.TabIndex = 7;
            this.Btn_Copy.Text = RegistryAccess.DecodeString(605062190, 0, null);
            this.Btn_Copy.Click += new EventHandler(this.Btn_Copy_Click);

            this.tabControls.Input.Location = new Point(48, 77);
            this.tabControls.Input.Multiline = true;
            this.tabControls.Input.Name = BrowserControl.FeatureSettings.DecodeStringEntry('¦', 5, 334941913, 7);
            this.tabControls.Input.Size = new Size(345, 163);
            this.tabControls.Input.TabIndex = 5;

            this.labelText1.Location = new Point(48, 20);
            this.labelText1.Name = BaseForm.LookupString(1330114610, null, 4);
            this.labelText1.Size = new Size(431, 54);
            this.labelText1.TabIndex = 4;
            this.labelText1.Text = PreferencesPanel3.LookupString(1421702661, 4, 12L);

            this.tabControls.Page.Location = new Point(4, 22);
            this.tabControls.Page.Name = FlatStyleApplier.DecryptCachedString(null, typeof(LoadContext), 1198585204, 3);
            this.tabControls.Page.Padding = new Padding(3);
            this.tabControls.Page.Size = new Size(482, 276);
            this.tabControls.Page.TabIndex = 1;
            this.tabControls.Page.Text = BaseForm.LookupString(1330116581, null, 8);
            this.tabControls.Page.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tabControls.Tabs);
            this.Name = BrowserControl.FeatureSettings.DecodeStringEntry('ü', 15, 334940014, 6);
            this.Size = new Size(496, 305);
            this.tabControls.Tabs.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }

        public ParsingPreferencesControl(ParsingPreference p, PageKind mode)
        {
            this.pref = p;
            // InitializeView fills Input and adds the panel to Page, so it must follow
            // InitializeComponent, which creates those controls.
            this.InitializeComponent();
            this.InitializeView(mode);
        }

        private void InitializeView(PageKind mode)
        {
            this.Text = this.GetTitle();
            this.tabControls.Input.Text = SettingsPanel3.FormatPageInfo(this.pref);
            this.linkTagPanel = new LinkTagPanel(this.pref.linkTagCollection);
            this.tabControls.Page.Controls.Add(this.linkTagPanel);
            // Only Linked opens on the link-tag tab; Default and Basic keep SelectedIndex 0 from
            // InitializeComponent.
            if (mode == PageKind.Linked)
            {
                this.tabControls.Tabs.SelectedTab = this.tabControls.Page;
            }
        }

        public Control GetContent()
        {
            return this;
        }

        public string GetTitle()
        {
            return ResourceLookup.j(309487326, 7, null);
        }

        public bool CanClose()
        {
            // If this check fails, false is returned at once and the link panel is not consulted.
            bool valid = SettingsPanel3.ValidateStartUrl(this.pref, this.tabControls.Input, this, this.tabControls.Tabs, this.tabPage1, false);
            if (!valid)
            {
                return false;
            }
            valid = this.linkTagPanel.CanClose();
            if (!valid)
            {
                // Switches to the link tab so the user sees the panel that refused to close.
                this.tabControls.Tabs.SelectedTab = this.tabControls.Page;
            }
            return valid;
        }

        public void RevertChanges()
        {
            // Only the link panel is asked to revert; the text box is left as edited.
            this.linkTagPanel.RevertChanges();
        }

        private void Btn_Copy_Click(object sender, EventArgs e)
        {
            // Replaces whatever the user typed with freshly built text.
            this.tabControls.Input.Text = SettingsPanel3.BuildPageInfoText();
        }

        private void clear_button_Click(object sender, EventArgs e)
        {
            object result = WinFormsHelpers.BrowseAndReadText(SettingsXml.DecodeString(8, 'Ç', 86943591, null), null, null);
            StringBuilder text = result as StringBuilder;
            // Only a non-empty StringBuilder result is applied; null, another type or empty text
            // leaves Input unchanged.
            if (text != null && text.Length > 0)
            {
                this.tabControls.Input.Text = text.ToString();
            }
        }

        internal static void ConnectSocket<T0, T1>(T1 socket, T0 endPoint, char key1, char key2) where T0 : System.Net.EndPoint where T1 : System.Net.Sockets.Socket
        {
            // Socket.Connect is synchronous and throws a SocketException if the connection cannot
            // be made.
            socket.Connect(endPoint);
        }

        /// <summary>
        /// InitializeView reads this value only to choose the starting tab.
        /// </summary>
        public enum PageKind : byte
        {
            Default = 0,
            Basic = 1,
            Linked = 2,
        }
    }
}
