/*
 * Shows a drop-down list of folder names taken from the items of a ListView that the document
 * entry's Filter() exposes, led by one fixed looked-up entry. When the entry is not active, its
 * own description is left out of the list. Any selection after that first entry enables the entry,
 * and r() appends a looked-up switch and the quoted selection to the wizard's targetPath. The
 * constructor must fill the list before AddTextItem can preselect a value taken from the entry's
 * tooltip.
 */
using System;
using System.Windows.Forms;
using Support;
using Velrinia.WebSpider;

namespace Support
{
  public class ComboPanel : UserControl, IDateStamp
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
		private ComboBox folderComboBox;
		private Label label1;
		private IDocumentEntry entry;
		public static readonly DateTime DefaultTimestamp = new DateTime( 1, 1, 1, 1, 1, 1 );
		public const string EaSwitch = @"/EA";
		public const string TnSwitch = @"/TN";

    public ComboPanel( IDocumentEntry documentEntry )
    {
      entry = documentEntry;
      InitializeComponent();
      // Stays null for an active entry, and a string never equals null, so every ListView item is
      // then added.
      string currentFolderName = null;

      if( !documentEntry.IsActive() )
        currentFolderName = documentEntry.Description();

			ListView listView = documentEntry.Filter().d as ListView;

			folderComboBox.BeginUpdate();
			// Index 0 holds this fixed entry, so IsExpired counts only indices above 0 as a real
			// choice.
			folderComboBox.Items.Add( PreferencesPanel3.LookupString( 1421701378, 3, 1L ) );
			foreach ( ListViewItem item in listView.Items )
			{
				object name = item.Text;

				if ( ! name.Equals( currentFolderName ) )
					folderComboBox.Items.Add( name );
			}
			folderComboBox.EndUpdate();
    }

		public bool IsExpired()
		{
			// Both -1 (no selection) and 0 (the fixed first entry) give false.
			if ( folderComboBox.SelectedIndex > 0 )
				return true;
			else
				return false;
		}

		public DateTime Timestamp()
		{
			return DefaultTimestamp;
		}

		public void Timestamp( DateTime DateTime )
		{

		}

    public void AddTextItem()
    {
			object value = CommandLineOptions.ExtractValue( ResourceLookup.j( 309487732, 2, null ), entry.Tooltip() );

      // With a null result, the current selection is kept.
      if( value != null )
        folderComboBox.SelectedItem = (string) value;
    }
    
    public void r()
    {
      ((IItemCollection2)entry.Source()).T.d();
      WizardDialog wizard = (WizardDialog)entry;
      // For example, a targetPath of x becomes x, a space, the looked-up switch, and then the
      // selected folder in double quotes.
      wizard.targetPath = wizard.targetPath + " " + ResourceLookup.j( 309487732, 2, null ) + " \"" + folderComboBox.SelectedItem + "\"";
    }
    
    #region Handlers
    private void OnSelectedIndexChanged(object sender, EventArgs args)
    {
      // Keeps the entry's enabled state in step with whether a real folder is chosen.
      entry.Enabled( IsExpired() );
    }
    #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.label1 = new System.Windows.Forms.Label();
			this.folderComboBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 10, 10 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(122, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Uploading Safe-to-Edit To";
			// 
			// folderComboBox
			// 
			this.folderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.folderComboBox.FormattingEnabled = true;
			this.folderComboBox.Location = new System.Drawing.Point(171, 7);
			this.folderComboBox.Name = "AI";
			this.folderComboBox.Size = new System.Drawing.Size(258, 21);
			this.folderComboBox.TabIndex = 1;
			this.folderComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// WhenCompleted
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.folderComboBox);
			this.Controls.Add(this.label1);
			this.Name = "WhenCompleted";
			this.Size = new System.Drawing.Size(484, 65);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
