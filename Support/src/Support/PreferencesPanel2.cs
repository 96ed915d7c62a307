/*
 * A dialog page that returns itself as content and its group box caption as title for a hosting
 * dialog. The text box, status label and go button live in the shared `have` object, which also
 * holds the preferences. CanClose parses the trimmed addresses with ParseHeaders. A non-string
 * result lets the page close, while a string result is shown in a confirmation prompt and only a
 * Yes lets it close. The go button fills the box with text from a browse-and-read helper, and the
 * clear button empties it.
 */
using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Support;
using Velrinia.WebSpider;

namespace Support
{
  public class PreferencesPanel2 : UserControl, HostDialog.IDialogHost
  {
    /// <summary>
    /// Its controls are created inside InitializeComponent, so they are null until the constructor
    /// has called it.
    /// </summary>
    private ElementCollection.FormControls have = new ElementCollection.FormControls();
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private GroupBox groupBox1;
    private Button clearButton;

    public PreferencesPanel2( Velrinia.WebSpider.Preferences preferences )
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      have.preferences = preferences;

      // This must follow InitializeComponent, which creates statusLabel.
      have.statusLabel.Text = @"Enter the Addresses to copy, one per line.";
      addresses();
    }

    private void addresses()
    {
    }

    public Control GetContent()
    {
      return this;
    }

    public string GetTitle()
    {
      return groupBox1.Text;
    }

    private void AdjustAddresses( ref string addressText )
    {
    }

    public bool CanClose()
    {
      string s = have.urlTextBox.Text.Trim();
      WebHeaderCollection headers = null;
      // Both arguments are passed by ref, so s and headers may come back changed.
      object storage = WebFetcher.FetchRequest.ParseHeaders( ref s, ref headers );

      // Only a string result needs confirming, and that same string is handed to the prompt as its
      // last argument.
      if( ! ( storage is string ) )
        return true;

      // Any answer other than Yes keeps the page open.
      if(  System.Windows.Forms.DialogResult.Yes !=
          BaseForm.Pu(
            null,
            null,
            FlatStyleApplier.DecryptCachedString( null, typeof( ParsingPreference ), 1198584603, 0 ),
            "Some or all of the URLs do not begin with http://.",
            null,
            "Missing  http://",
            SafeNativeHandle.DecodeString( 994723183, null, 7 ),
            true,
            0,
            false,
            storage as string )
          )
        return false;

      // Gets s as ParseHeaders left it, not the raw text box contents.
      AdjustAddresses( ref s );

      return true;
    }

    public void RevertChanges()
    {
	}
	#region Handlers
	private void OnGoButtonClick( object sender, System.EventArgs args )
	{
		StringBuilder text = (StringBuilder) WinFormsHelpers.BrowseAndReadText( PreferencesPanel3.LookupString( 1421702344, 2, 9L ), null, null );

		// A null result means no text was read, and the box keeps its contents.
		if ( text != null )
			have.urlTextBox.Text = text.ToString();
	}

	private void OnClearButtonClick( object sender, EventArgs args )
	{
		// Assigning null to a TextBox's Text leaves it as an empty string.
		have.urlTextBox.Text = null;
	}
	#endregion

    internal static object GetListItem<T0>(T0 list, int index, int key1, int key2) where T0 : System.Collections.ArrayList
    {
      // An index outside the list throws ArgumentOutOfRangeException from ArrayList.
      return list[index];
    }

    protected override void Dispose( bool disposing )
		{
      // disposing is true only on an explicit Dispose call, which is the only time the components
      // container is released.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.have.goButton = new System.Windows.Forms.Button();
			this.have.urlTextBox = new System.Windows.Forms.TextBox();
			this.have.statusLabel = new System.Windows.Forms.Label();
			this.clearButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// goButton
			// 
			this.have.goButton.AutoSize = true;
			this.have.goButton.Location = new System.Drawing.Point(417, 100);
			this.have.goButton.Name = "U";
			this.have.goButton.Size = new System.Drawing.Size(75, 23);
			this.have.goButton.TabIndex = 2;
			this.have.goButton.Text = "Refresh";
			this.have.goButton.UseVisualStyleBackColor = true;
			this.have.goButton.Click += new System.EventHandler(this.OnGoButtonClick);
			// 
			// urlTextBox
			// 
			this.have.urlTextBox.Location = new System.Drawing.Point(51, 100);
			this.have.urlTextBox.Multiline = true;
			this.have.urlTextBox.Name = "N";
			this.have.urlTextBox.Size = new System.Drawing.Size(360, 109);
			this.have.urlTextBox.TabIndex = 1;
			// 
			// statusLabel
			// 
			this.have.statusLabel.Location = new System.Drawing.Point(48, 20);
			this.have.statusLabel.Name = "D";
			this.have.statusLabel.Size = new System.Drawing.Size(437, 77);
			this.have.statusLabel.TabIndex = 0;
			this.have.statusLabel.Text = "";
			// 
			// clearButton
			// 
			this.clearButton.AutoSize = true;
			this.clearButton.Location = new System.Drawing.Point(417, 186);
			this.clearButton.Name = "U7";
			this.clearButton.Size = new System.Drawing.Size(75, 23);
			this.clearButton.TabIndex = 3;
			this.clearButton.Text = "Enhancements";
			this.clearButton.UseVisualStyleBackColor = true;
			this.clearButton.Click += new System.EventHandler(this.OnClearButtonClick);
			// 
			// groupBox1
			// 
			this.groupBox1.AutoSize = true;
			this.groupBox1.Controls.Add(this.clearButton);
			this.groupBox1.Controls.Add(this.have.goButton);
			this.groupBox1.Controls.Add(this.have.urlTextBox);
			this.groupBox1.Controls.Add(this.have.statusLabel);
			this.groupBox1.Location = new System.Drawing.Point(10, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(498, 228);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = BrowserControl.FeatureSettings.DecodeStringEntry('°', 25, 334941701, 8);
			// 
			// addresses
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.groupBox1);
			this.Name = "addresses";
			this.Size = new System.Drawing.Size(517, 244);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
