using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.AccessControl;
using System.Windows.Forms;
using Velrinia.WebSpider;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Support
{
    #region " Class NotificationSettingsForm "

    /// <summary>
    /// Form for editing the e-mail notification settings.
    /// </summary>
    public partial class NotificationSettingsForm : Form
    {
        #region " Fields "

        private TabControl tabControl;
        private Button okButton;
        private Button cancelButton;
        private TabPage notificationTabPage;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox userNameTextBox;
        private TextBox emailTextBox;
        private TextBox passwordTextBox;
        private Button testButton;
        private IWebSpiderView self;
        private TransparentTrackBar.OptionsPanel nf = new TransparentTrackBar.OptionsPanel();

        #endregion

        #region " Constructors "

        static NotificationSettingsForm()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        /// <summary>
        /// Constructs an instance of this class.
        /// </summary>
        public NotificationSettingsForm( IWebSpiderView self )
        {
            this.self = self;
            this.InitializeComponent();

            KeyFilter.AttachKeyFilter( this.nf.valueTextBox );

            //
            // Set tool tips for controls
            //
            object tips = new ToolTip();
            ( (ToolTip)tips ).InitialDelay = 0;
            ProjectMenu.ConfigureToolTip( (ToolTip)tips, 0, 858, '\u0366' );
            ProjectMenu.ConfigureToolTip( (ToolTip)tips, 0, 287, '\u0122' );
            ( (ToolTip)tips ).SetToolTip( this.nf.pathTextBox, BaseForm.LookupString( 1330111401, null, 5 ) );
            ( (ToolTip)tips ).SetToolTip( this.nf.valueTextBox, FlatStyleApplier.DecryptCachedString( null, typeof( ControlDocker.HelperFg ), 1198581007, 6 ) );
            ( (ToolTip)tips ).SetToolTip( this.userNameTextBox, ParameterEncoder.DecodeString( '\u008F', 1284311971, typeof( LinkTagPanel ), 0 ) );
            ( (ToolTip)tips ).SetToolTip( this.emailTextBox, SafeNativeHandle.DecodeString( 994728720, null, 6 ) );
            ( (ToolTip)tips ).SetToolTip( this.passwordTextBox, SettingsXml.DecodeString( 8, '\u0016', 86948124, null ) );
            ( (ToolTip)tips ).SetToolTip( this.testButton, RegistryAccess.DecodeString( 605066036, 5, null ) );

            this.DisplayNotificationSettings();
            this.checkBox1_CheckedChanged( null, null );
        }

        #endregion

        #region " Windows Form Events "

        private void InitializeComponent()
        {
            this.nf.components = new System.ComponentModel.Container();
            this.tabControl = new TabControl();
            this.notificationTabPage = new TabPage();
            this.nf.enableCheckBox = new CheckBox();
            this.nf.titleLabel = new Label();
            this.nf.descriptionLabel = new Label();
            this.nf.pathTextBox = new TextBox();
            this.nf.valueTextBox = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.userNameTextBox = new TextBox();
            this.emailTextBox = new TextBox();
            this.passwordTextBox = new TextBox();
            this.testButton = new Button();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.tabControl.SuspendLayout();
            this.notificationTabPage.SuspendLayout();
            this.SuspendLayout();

            this.nf.enableCheckBox.Location = new Point( 12, 12 );
            this.nf.enableCheckBox.Size = new Size( 360, 20 );
            this.nf.enableCheckBox.Text = "Send an e-mail when a project has completed";
            this.nf.enableCheckBox.CheckedChanged += new EventHandler( this.checkBox1_CheckedChanged );

            this.nf.titleLabel.Location = new Point( 12, 40 );
            this.nf.titleLabel.Size = new Size( 360, 18 );
            this.nf.titleLabel.Text = "Outgoing mail server (SMTP)";

            this.label1.Location = new Point( 12, 64 );
            this.label1.Size = new Size( 110, 18 );
            this.label1.Text = "Server:";
            this.nf.pathTextBox.Location = new Point( 130, 62 );
            this.nf.pathTextBox.Size = new Size( 240, 20 );

            this.label2.Location = new Point( 12, 90 );
            this.label2.Size = new Size( 110, 18 );
            this.label2.Text = "Port:";
            this.nf.valueTextBox.Location = new Point( 130, 88 );
            this.nf.valueTextBox.Size = new Size( 60, 20 );

            this.label3.Location = new Point( 12, 116 );
            this.label3.Size = new Size( 110, 18 );
            this.label3.Text = "User name:";
            this.userNameTextBox.Location = new Point( 130, 114 );
            this.userNameTextBox.Size = new Size( 240, 20 );

            this.label4.Location = new Point( 12, 142 );
            this.label4.Size = new Size( 110, 18 );
            this.label4.Text = "Password:";
            this.passwordTextBox.Location = new Point( 130, 140 );
            this.passwordTextBox.Size = new Size( 240, 20 );
            this.passwordTextBox.UseSystemPasswordChar = true;

            this.label5.Location = new Point( 12, 168 );
            this.label5.Size = new Size( 110, 18 );
            this.label5.Text = "Send to:";
            this.emailTextBox.Location = new Point( 130, 166 );
            this.emailTextBox.Size = new Size( 240, 20 );

            this.nf.descriptionLabel.Location = new Point( 12, 196 );
            this.nf.descriptionLabel.Size = new Size( 260, 30 );
            this.nf.descriptionLabel.Text = "The e-mail lists the start addresses, the save folder and a summary.";

            this.testButton.Location = new Point( 290, 196 );
            this.testButton.Size = new Size( 80, 24 );
            this.testButton.Text = "Test";
            this.testButton.Click += new EventHandler( this.Ok );

            this.notificationTabPage.Text = "E-mail notification";
            this.notificationTabPage.Controls.AddRange( new Control[] {
                this.nf.enableCheckBox, this.nf.titleLabel, this.label1, this.nf.pathTextBox, this.label2, this.nf.valueTextBox,
                this.label3, this.userNameTextBox, this.label4, this.passwordTextBox, this.label5, this.emailTextBox,
                this.nf.descriptionLabel, this.testButton } );

            this.tabControl.Location = new Point( 8, 8 );
            this.tabControl.Size = new Size( 396, 260 );
            this.tabControl.Controls.Add( this.notificationTabPage );

            this.okButton.Location = new Point( 248, 276 );
            this.okButton.Size = new Size( 75, 24 );
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler( this.SaveAndClose );

            this.cancelButton.Location = new Point( 329, 276 );
            this.cancelButton.Size = new Size( 75, 24 );
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler( this.button1_Click );

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size( 412, 308 );
            this.Controls.Add( this.tabControl );
            this.Controls.Add( this.okButton );
            this.Controls.Add( this.cancelButton );
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "NotificationSettingsForm";
            this.Text = "Notification settings";
            this.notificationTabPage.ResumeLayout( false );
            this.notificationTabPage.PerformLayout();
            this.tabControl.ResumeLayout( false );
            this.ResumeLayout( false );
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (this.nf.components != null) )
            {
                this.nf.components.Dispose();
            }

            base.Dispose( disposing );
        }

        private void Ok( object sender, EventArgs e )
        {
            this.Apply( true );
        }

        /// <summary>
        /// Sends a notification e-mail with the entered settings.
        /// </summary>
        private bool Apply( bool isTest )
        {
            int port;
            try
            {
                port = int.Parse( this.nf.valueTextBox.Text );
            }
            catch( Exception ex ) when ( ex is FormatException || ex is OverflowException )
            {
                MessageBox.Show( this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }

            return SaveSettings( this, this.self, isTest, this.nf.pathTextBox.Text, port, this.userNameTextBox.Text, this.emailTextBox.Text, this.passwordTextBox.Text );
        }

        private void checkBox1_CheckedChanged( object sender, EventArgs e )
        {
            foreach( Control control in this.notificationTabPage.Controls )
            {
                if( control != (Control)this.nf.enableCheckBox )
                {
                    control.Enabled = this.nf.enableCheckBox.Checked;
                }
            }
        }

        private void button1_Click( object sender, EventArgs e )
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void SaveAndClose( object sender, EventArgs e )
        {
            var context = this.self.AppContext();
            context.generalOptions.autoNotificationSettings.Details.sendEmail = this.nf.enableCheckBox.Checked;
            context.generalOptions.autoNotificationSettings.Details.smtpServer = this.nf.pathTextBox.Text == PreferencesPanel3.LookupString( 1421701380, 5, 4L ) ? null : this.nf.pathTextBox.Text;
            context.generalOptions.autoNotificationSettings.Details.password = this.passwordTextBox.Text == PreferencesPanel3.LookupString( 1421701376, 1, 0L ) ? null : this.passwordTextBox.Text;
            context.generalOptions.autoNotificationSettings.Details.emailAddress = this.emailTextBox.Text == PreferencesPanel3.LookupString( 1421701378, 3, 15L ) ? null : this.emailTextBox.Text;
            context.generalOptions.autoNotificationSettings.Details.userName = this.userNameTextBox.Text == PreferencesPanel3.LookupString( 1421701382, 7, 2L ) ? null : this.userNameTextBox.Text;
            context.generalOptions.autoNotificationSettings.Details.smtpPort = this.nf.valueTextBox.Text.Equals( PreferencesPanel3.LookupString( 1421701378, 3, 9L ) ) ? 25 : int.Parse( this.nf.valueTextBox.Text );
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region " Local " 

        #region " Get/Set Notification Spec "

        private static void GetEmailInfo( ProjectContext context, ref string subject, ref string body )
        {
            subject = SettingsXml.DecodeString( 3, 'r', 86948187, null );

            if( context == null )
            {
                subject = ByteArrayHelper.PictureBoxHelper.ComposeText( subject, ParameterEncoder.DecodeString( '\u009B', 1284311098, typeof( IComputeSource ), 5 ), PreferencesPanel3.LookupString( 1421701378, 3, 1L ), 'C', '+' );
                body = ParameterEncoder.DecodeString( 's', 1284311089, typeof( ISpiderEngine ), 1 );
                return;
            }

            subject = ByteArrayHelper.PictureBoxHelper.ComposeText( subject, SettingsXml.DecodeString( 7, '\u00B0', 86948208, null ), PathUtilities.GetPathTail( context.saveFilePath ), '\u019B', '\u01F3' );

            int jobCount = context.mainJobAdapter.GetJobCount();
            body = SafeNativeHandle.DecodeString( 994728925, null, 7 ) + ( jobCount < 2 ? PreferencesPanel3.LookupString( 1421701382, 7, 2L ) : ResourceLookup.DecodeString( 309492124, 7, null ) ) + FlatStyleApplier.DecryptCachedString( null, typeof( StringTableKey ), 1198581193, 1 );

            if( jobCount < 4 )
            {
                JobType[] jobs = context.mainJobAdapter.GetJobs();
                for( int index = 0; index < jobs.Length; index++ )
                {
                    body = body + jobs[index].url + BaseForm.LookupString( 1330114780, null, 7 );
                }
            }
            else
            {
                JobType[] jobs = context.mainJobAdapter.GetJobs();
                body = body + jobs[0].url + BaseForm.LookupString( 1330114777, null, 2 );
                body = body + jobs[1].url + BaseForm.LookupString( 1330111436, null, 6 );
                body = body + jobs[jobs.Length - 1].url + BaseForm.LookupString( 1330114771, null, 8 );
            }

            body = body + PreferencesPanel3.LookupString( 1421697301, 8, 8L );
            body = body + context.preferences.savePreference.saveDirectory;
            object summary = ProjectRunner.BuildSummaryText( context, new MessageReporter(), false );
            body = body + BrowserControl.FeatureSettings.DecodeStringEntry( '<', 31, 334944708, 2 ) + ( summary as string );
        }

        public static bool SaveSettings( Form owner, IWebSpiderView self, bool isTest, string smtpServer, int smtpPort, string userName, string emailAddress, string password )
        {
            object error = null;

            try
            {
                string subject = null;
                string body = null;
                ProjectContext context = isTest ? null : self.GetContext();
                GetEmailInfo( context, ref subject, ref body );

                bool useCredentials = userName != null && userName.Trim() != PreferencesPanel3.LookupString( 1421701379, 2, 3L );
                error = MailSender.SendMail( useCredentials, smtpServer, smtpPort, true, emailAddress, subject, userName, password, body );
            }
            catch( Exception ex )
            {
                error = ex.Message;
            }

            if( (string)error != null )
            {
                MessageReporter.Report( owner, MessageReporter.ErrorKind( 365, '\u0161' ), owner == null ? MainForm.BuildPrefix() : owner.Text, ParameterEncoder.DecodeString( '\u00DC', 1284311251, typeof( GeneralOptions.AutoActionOption ), 5 ) + (string)error, null );
                return false;
            }

            return true;
        }

        #endregion

        private void DisplayNotificationSettings()
        {
            var settings = this.self.AppContext().generalOptions.autoNotificationSettings;

            this.nf.enableCheckBox.Checked = settings.Details.sendEmail;
            this.nf.pathTextBox.Text = settings.Details.smtpServer;
            this.nf.valueTextBox.Text = settings.Details.smtpPort.ToString();
            this.userNameTextBox.Text = settings.Details.userName;
            this.emailTextBox.Text = settings.Details.emailAddress;
            this.passwordTextBox.Text = settings.Details.password;
        }

        #endregion

        #region " Helpers "

        internal static Type GetTypeOf<T0>( T0 first, char second, int third )
        {
            return ( (object)first ).GetType();
        }

        internal static void SetMaximum<T0>( T0 first, decimal second, char third, short fourth ) where T0 : NumericUpDown
        {
            first.Maximum = second;
        }

        internal static void SetContentType<T0, T1>( T1 first, T0 second, int third, char fourth ) where T0 : class where T1 : WebRequest
        {
            first.ContentType = (string)(object)second;
        }

        internal static Size GetClientSize<T0>( T0 first, int second, char third ) where T0 : Form
        {
            return first.ClientSize;
        }

        internal static string GetSecurityDescriptorText<T0>( T0 first, AccessControlSections second, char third, int fourth ) where T0 : GenericSecurityDescriptor
        {
            return first.GetSddlForm( second );
        }

        internal static bool ControlHelper<T0, T1>( T1 first, T0 second, short third, char fourth ) where T1 : Hashtable
        {
            return first.ContainsKey( (object)second );
        }

        internal static void WriteBytes<T0>( T0 first, byte[] second, int third, int fourth, short fifth, int sixth ) where T0 : Stream
        {
            first.Write( second, third, fourth );
        }

        internal static void SetPasswordMask<T0>( T0 first, bool second, int third, char fourth ) where T0 : TextBox
        {
            first.UseSystemPasswordChar = second;
        }

        internal static TimeSpan AddDurations( TimeSpan first, TimeSpan second, short third, int fourth )
        {
            return first + second;
        }

        #endregion
    }

    #endregion
}
