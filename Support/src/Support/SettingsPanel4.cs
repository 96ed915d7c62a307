/*
 * A WinForms panel that shows one record, either a DirectoryItem or a FileItem, as checks and
 * selections, and writes them back. BindModel fills the controls and SaveModel reads them; both
 * branch on the record's runtime type and share the date and time pickers through DateRangePanel.
 * The isChanged flag, read from entry.Filter() in the constructor, picks one of two modes:
 * single-choice drop-down combos, or combos whose text is filled from a hidden CheckedListBox
 * linked to them through each other's Tag. The list for monthsCombo works this way in both modes.
 * Every combo text change recomputes IsExpired and passes it to entry.Enabled.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Support
{
#region SettingsPanel4
public class SettingsPanel4 : System.Windows.Forms.UserControl, IDateStamp
{
   /// <summary>
   /// Receives the enabled state computed by IsExpired after each mode or text change.
   /// </summary>
   private IDocumentEntry entry;
   private System.Windows.Forms.DateTimePicker startDatePicker;
   private System.Windows.Forms.DateTimePicker startTimePicker;
   private System.Windows.Forms.Label monthsLabel;
   private System.Windows.Forms.CheckedListBox daysList;
   private System.Windows.Forms.CheckedListBox weeksList;
   private System.Windows.Forms.CheckedListBox weekdaysList;
   private System.Windows.Forms.ComboBox monthsCombo;
   internal System.Windows.Forms.RadioButton primaryRadio;
   internal System.Windows.Forms.RadioButton secondaryRadio;
   /// <summary>
   /// Holds the mode flag, the four combos, itemList, the description label and the components
   /// container that Dispose releases.
   /// </summary>
   private HostDialog.FilterControls filterControls = new HostDialog.FilterControls();

   #region SettingsPanel4
   public SettingsPanel4( IDocumentEntry entry )
   {
      this.entry = entry;
      // Must be set before PopulateLists runs, because that method builds one mode or the other
      // from this flag.
      filterControls.isChanged = entry.Filter().b;

      InitializeComponent();
      PopulateLists();

      // Only in combo mode: if primaryRadio's text equals one looked-up string, it is cut before
      // the first occurrence of a second one and a third is appended.
      if ( filterControls.isChanged && primaryRadio.Text == BaseForm.LookupString( 1330116144, null, 2 ) )
      {
         primaryRadio.Text = primaryRadio.Text.Substring( 0, primaryRadio.Text.IndexOf( BaseForm.LookupString( 1330116147, null, 1 ) ) ) + BaseForm.LookupString( 1330114584, null, 3 );
      }

      // primaryRadio.Checked is set before its CheckedChanged handler is attached, so this direct
      // call is what applies the initial enabled state.
      OnModeChanged( null, null );
      monthsCombo.Focus();
   }
   #endregion

   #region PopulateLists
   /// <summary>
   /// itemList is always linked to monthsCombo. In list mode the other three combos get their lists
   /// and stay editable. In combo mode they get fixed items and DropDownList style, and their lists
   /// are never linked.
   /// </summary>
   private void PopulateLists()
   {
      AttachDropList( filterControls.itemList, monthsCombo );

      if ( !filterControls.isChanged )
      {
         AttachDropList( daysList, filterControls.primaryCombo );
         AttachDropList( weeksList, filterControls.secondaryCombo );
         AttachDropList( weekdaysList, filterControls.tertiaryCombo );
         return;
      }

      // Values 1 to 31 at indices 0 to 30, so index = value - 1 in ApplyOptions and
      // WriteSelections.
      for ( int day = 1; day < 32; ++day )
      {
         filterControls.primaryCombo.Items.Add( day );
      }

      filterControls.secondaryCombo.Items.AddRange( new object[] {
            PreferencesPanel3.LookupString( 1421703513, 1, 8L ),
            RegistryAccess.DecodeString( 605065174, 6, null ),
            PreferencesPanel3.LookupString( 1421703490, 2, 11L ),
            RegistryAccess.DecodeString( 605065182, 7, null ),
            ConfigStore.StringResolver.Resolve( 401907320, 10, typeof( ColumnSorter ), 5 )
        } );
      filterControls.tertiaryCombo.Items.AddRange( new object[] {
            ResourceLookup.Resolve( 309489640, 8, null ),
            FlatStyleApplier.DecryptCachedString( null, typeof( ItemRefValue ), 1198587289, 7 ),
            ResourceLookup.Resolve( 309489645, 4, null ),
            FlatStyleApplier.DecryptCachedString( null, typeof( FlagTests ), 1198587284, 0 ),
            ResourceLookup.Resolve( 309489657, 4, null ),
            FlatStyleApplier.DecryptCachedString( null, typeof( Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.StartupDefaults ), 1198587305, 0 ),
            ResourceLookup.Resolve( 309489542, 4, null )
        } );

      filterControls.primaryCombo.DropDownStyle = ComboBoxStyle.DropDownList;
      filterControls.secondaryCombo.DropDownStyle = ComboBoxStyle.DropDownList;
      filterControls.tertiaryCombo.DropDownStyle = ComboBoxStyle.DropDownList;
   }
   #endregion

   #region ApplyOptions
   /// <summary>
   /// daysList has 32 items: indices 0 to 30 hold day values 1 to 31, and the last item stands for
   /// the d_ flag. A null r checks nothing. In combo mode only r[0] is used, for example r = {5}
   /// selects index 4.
   /// </summary>
   public void ApplyOptions( DirectoryItem item )
   {
      if ( filterControls.isChanged )
      {
         filterControls.primaryCombo.SelectedIndex = item.r[0] - 1;
         return;
      }

      daysList.ClearSelected();

      int[] days = item.r;
      for ( int i = 0; days != null && i < days.Length; ++i )
      {
         daysList.SetItemChecked( days[i] - 1, true );
      }

      if ( item.d_ )
      {
         daysList.SetItemChecked( daysList.Items.Count - 1, true );
      }

      // Copies the checked items into primaryCombo's text and hides the list.
      CommitListSelection( daysList, null );
   }
   #endregion

   #region ApplyFlags
   /// <summary>
   /// In combo mode, bit 0 maps to index 6 and bits 1 to 6 map to indices 0 to 5, the highest set
   /// bit winning. For example flags 0b1000 gives index 2, flags 1 gives index 6 and flags 0 gives
   /// index 0. WriteFlags reverses this mapping.
   /// </summary>
   public void ApplyFlags( FileItem item )
   {
      int flags = (int) item.C;

      if ( filterControls.isChanged )
      {
         int index = 0;
         if ( ( flags & 1 ) != 0 )
         {
            index = 6;
         }
         for ( int bit = 1; bit < 7; ++bit )
         {
            if ( ( flags & ( 1 << bit ) ) != 0 )
            {
               index = bit - 1;
            }
         }

         filterControls.tertiaryCombo.SelectedIndex = index;
         return;
      }

      // Item 0 is the whole-set entry; the loop below leaves it checked only if every other item
      // is checked too. Items 1 to 7 map to bits 0 to 6.
      weekdaysList.SetItemChecked( 0, ( flags & 127 ) != 0 );
      for ( int i = 1; i < 8; ++i )
      {
         weekdaysList.SetItemChecked( i, ( flags & ( 1 << ( i - 1 ) ) ) != 0 );
      }

      for ( int i = 1; i < weekdaysList.Items.Count; ++i )
      {
         if ( !weekdaysList.GetItemChecked( i ) )
         {
            weekdaysList.SetItemChecked( 0, false );
            break;
         }
      }

      CommitListSelection( weekdaysList, null );
   }
   #endregion

   #region ApplyScopeFlags
   /// <summary>
   /// Bits 0 to 4 map to list items or combo indices 0 to 4. In combo mode the highest set bit wins
   /// and no bits gives index 0. For example 0b00110 gives index 2.
   /// </summary>
   public void ApplyScopeFlags( FileItem item )
   {
      int flags = (int) item.J;

      if ( filterControls.isChanged )
      {
         int index = 0;
         for ( int bit = 0; bit < 5; ++bit )
         {
            if ( ( flags & ( 1 << bit ) ) != 0 )
            {
               index = bit;
            }
         }

         filterControls.secondaryCombo.SelectedIndex = index;
         return;
      }

      for ( int i = 0; i < 5; ++i )
      {
         weeksList.SetItemChecked( i, ( flags & ( 1 << i ) ) != 0 );
      }

      CommitListSelection( weeksList, null );
   }
   #endregion

   #region ReadCheckedFlags
   /// <summary>
   /// itemList has 13 items: item 0 is the whole-set entry and items 1 to 12 map to bits 0 to 11.
   /// Item 0 ends checked only when all twelve bits are set, for example 4095.
   /// </summary>
   public void ReadCheckedFlags( CrawlOptions options )
   {
      int flags = (int) options;

      filterControls.itemList.SetItemChecked( 0, ( flags & 4095 ) != 0 );
      for ( int i = 1; i < 13; ++i )
      {
         filterControls.itemList.SetItemChecked( i, ( flags & ( 1 << ( i - 1 ) ) ) != 0 );
      }

      for ( int i = 1; i < filterControls.itemList.Items.Count; ++i )
      {
         if ( !filterControls.itemList.GetItemChecked( i ) )
         {
            filterControls.itemList.SetItemChecked( 0, false );
            break;
         }
      }

      CommitListSelection( filterControls.itemList, null );
   }
   #endregion

   #region BindModel
   /// <summary>
   /// Setting either radio fires primaryRadio.CheckedChanged, since radio buttons sharing a parent
   /// uncheck each other, so OnModeChanged re-enables the matching combos.
   /// </summary>
   public void BindModel( RecordBase model )
   {
      if ( (object) model is DirectoryItem )
      {
         primaryRadio.Checked = true;
         DirectoryItem options = (object) model as DirectoryItem;
         ApplyOptions( options );
         ReadCheckedFlags( options.a );
      }
      else if ( (object) model is FileItem )
      {
         secondaryRadio.Checked = true;
         FileItem flags = (object) model as FileItem;
         ApplyFlags( flags );
         ApplyScopeFlags( flags );
         ReadCheckedFlags( flags.X );
      }
      else
      {
         // Only DirectoryItem and FileItem are supported; any other record type throws, with its
         // ToString in the message.
         throw new Exception( ParameterEncoder.Resolve( '÷', 1284313683, typeof( Az ), 5 ) + model.ToString() );
      }

      DateRangePanel.ApplyDateToPickers( model, startDatePicker, startTimePicker );
   }
   #endregion

   #region WriteSelections
   /// <summary>
   /// In list mode the checked days become a sorted int array, or null when none is checked, and
   /// the last item becomes d_. In combo mode r holds one value, SelectedIndex + 1, so no selection
   /// writes {0}.
   /// </summary>
   public void WriteSelections( DirectoryItem item )
   {
      if ( filterControls.isChanged )
      {
         item.r = new int[] { filterControls.primaryCombo.SelectedIndex + 1 };
         return;
      }

      ArrayList selected = new ArrayList();
      for ( int i = 0; i < 31; ++i )
      {
         if ( daysList.GetItemChecked( i ) )
         {
            selected.Add( i + 1 );
         }
      }

      int[] days = null;
      if ( selected.Count > 0 )
      {
         days = new int[selected.Count];
         for ( int i = 0; i < days.Length; ++i )
         {
            days[i] = (int) selected[i];
         }
      }

      item.r = days;
      item.d_ = daysList.GetItemChecked( daysList.Items.Count - 1 );
   }
   #endregion

   #region WriteFlags
   /// <summary>
   /// Inverse of ApplyFlags. A checked item 0 sets all seven bits 127 whatever the others show. In
   /// combo mode index 6 sets bit 0, index k from 0 to 5 sets bit k + 1, and no selection (-1)
   /// gives 0.
   /// </summary>
   public void WriteFlags( FileItem item )
   {
      int flags = 0;

      if ( filterControls.isChanged )
      {
         int index = filterControls.tertiaryCombo.SelectedIndex;
         if ( index == 6 )
         {
            flags |= 1;
         }
         else if ( index >= 0 && index <= 5 )
         {
            flags |= 2 << index;
         }

         item.C = (EffectFlags) flags;
         return;
      }

      if ( weekdaysList.GetItemChecked( 0 ) )
      {
         flags |= 127;
      }
      for ( int i = 1; i < 8; ++i )
      {
         if ( weekdaysList.GetItemChecked( i ) )
         {
            flags |= 1 << ( i - 1 );
         }
      }

      item.C = (EffectFlags) flags;
   }
   #endregion

   #region WriteScopeFlags
   /// <summary>
   /// Inverse of ApplyScopeFlags: each checked item i sets bit i, and in combo mode only the
   /// selected index's bit is set, none when nothing is selected.
   /// </summary>
   public void WriteScopeFlags( FileItem item )
   {
      int flags = 0;

      if ( filterControls.isChanged )
      {
         int index = filterControls.secondaryCombo.SelectedIndex;
         if ( index >= 0 && index <= 4 )
         {
            flags |= 1 << index;
         }

         item.J = (PermissionFlags) flags;
         return;
      }

      for ( int i = 0; i < 5; ++i )
      {
         if ( weeksList.GetItemChecked( i ) )
         {
            flags |= 1 << i;
         }
      }

      item.J = (PermissionFlags) flags;
   }
   #endregion

   #region BuildFlags
   /// <summary>
   /// Item 0 adds all twelve bits only in list mode; the individual checks are OR'd in both modes.
   /// For example items 1 and 3 checked gives 0b101 = 5.
   /// </summary>
   public CrawlOptions BuildFlags()
   {
      int flags = 0;

      if ( !filterControls.isChanged && filterControls.itemList.GetItemChecked( 0 ) )
      {
         flags |= 4095;
      }

      for ( int i = 1; i < 13; ++i )
      {
         if ( filterControls.itemList.GetItemChecked( i ) )
         {
            flags |= 1 << ( i - 1 );
         }
      }

      return (CrawlOptions) flags;
   }
   #endregion

   #region SaveModel
   /// <summary>
   /// The pickers are passed to DateRangePanel before the type-specific writes; an unsupported type
   /// still reaches that call and then throws.
   /// </summary>
   public void SaveModel( RecordBase model )
   {
      DateRangePanel.ReadDateFromPickers( model, startDatePicker, startTimePicker );

      if ( (object) model is DirectoryItem )
      {
         DirectoryItem options = (object) model as DirectoryItem;
         WriteSelections( options );
         options.a = BuildFlags();
         return;
      }

      if ( (object) model is FileItem )
      {
         FileItem flags = (object) model as FileItem;
         WriteFlags( flags );
         WriteScopeFlags( flags );
         flags.X = BuildFlags();
         return;
      }

      throw new Exception( ParameterEncoder.Resolve( '\u0007', 1284313682, typeof( UpdateChecker ), 4 ) + model.ToString() );
   }
   #endregion

   #region ConfigureGroup
   /// <summary>
   /// Only sets the group's TabStop to value.
   /// </summary>
   internal static void ConfigureGroup<T0>( T0 group, bool value, char key1, char key2 ) where T0 : System.Windows.Forms.GroupBox
   {
      group.TabStop = value;
   }
   #endregion

   #region BindTag
   /// <summary>
   /// The link is two-way: ShowDropList finds a combo's list through the combo's Tag, and
   /// CommitListSelection finds the owning combo through the list's Tag.
   /// </summary>
   public static void BindTag( System.Windows.Forms.Control owner, System.Windows.Forms.Control list )
   {
      owner.Tag = list;
      list.Tag = owner;
   }
   #endregion

   #region AttachDropList
   /// <summary>
   /// Places the list at the owner's left edge, just below its bottom edge, and commits its checks
   /// into the owner's text when the list loses focus.
   /// </summary>
   private void AttachDropList( System.Windows.Forms.CheckedListBox list, System.Windows.Forms.Control owner )
   {
      list.Location = new System.Drawing.Point( owner.Location.X, owner.Location.Y + owner.Height );
      BindTag( owner, list );
      list.LostFocus += new System.EventHandler( CommitListSelection );
   }
   #endregion

   #region IsExpired
   /// <summary>
   /// Returns false when monthsCombo's text equals a looked-up string. Otherwise the active radio
   /// decides: primaryCombo's text must differ from one string, or both secondary and tertiary
   /// texts must differ from theirs.
   /// </summary>
   public bool IsExpired()
   {
      if ( monthsCombo.Text == PreferencesPanel3.LookupString( 1421701385, 8, 4L ) )
      {
         return false;
      }

      if ( primaryRadio.Checked )
      {
         return filterControls.primaryCombo.Text != PreferencesPanel3.LookupString( 1421701378, 3, 4L );
      }

      if ( secondaryRadio.Checked )
      {
         return !filterControls.secondaryCombo.Text.Equals( PreferencesPanel3.LookupString( 1421701383, 6, 13L ) )
            && !filterControls.tertiaryCombo.Text.Equals( PreferencesPanel3.LookupString( 1421701379, 2, 3L ) );
      }

      return false;
   }
   #endregion

   #region Timestamp
   /// <summary>
   /// Joins the date part of startDatePicker with the time part of startTimePicker; fractional
   /// seconds are dropped.
   /// </summary>
   public System.DateTime Timestamp()
   {
      return new System.DateTime( startDatePicker.Value.Year, startDatePicker.Value.Month, startDatePicker.Value.Day, startTimePicker.Value.Hour, startTimePicker.Value.Minute, startTimePicker.Value.Second );
   }
   #endregion

   #region Timestamp
   /// <summary>
   /// A value in the same year as ComboPanel.DefaultTimestamp leaves both pickers unchanged.
   /// </summary>
   public void Timestamp( System.DateTime value )
   {
      if ( value.Year != ComboPanel.DefaultTimestamp.Year )
      {
         startDatePicker.Value = value;
         startTimePicker.Value = value;
      }
   }
   #endregion

   #region CommitListSelection
   /// <summary>
   /// Ignores senders that are not CheckedListBoxes or have no linked owner, so such a list stays
   /// visible. The text starts from a looked-up string. Items whose text equals another looked-up
   /// string are skipped, and the others are joined with a separator. Trailing ',' and ' '
   /// characters are trimmed. Setting the owner's Text raises its TextChanged, which recomputes the
   /// entry state.
   /// </summary>
   public void CommitListSelection( object sender, System.EventArgs e )
   {
      System.Windows.Forms.CheckedListBox list = sender as System.Windows.Forms.CheckedListBox;
      if ( list == null || list.Tag == null )
      {
         return;
      }

      string text = PreferencesPanel3.LookupString( 1421701376, 1, 4L );
      foreach ( object item in list.CheckedItems )
      {
         if ( item.ToString() == ResourceLookup.Resolve( 309489544, 3, null ) )
         {
            continue;
         }

         text = text + item.ToString() + ParameterEncoder.Resolve( '7', 1284313707, typeof( CookieHelper ), 4 );
      }

      text = text.TrimEnd( ',', ' ' );
      ( (System.Windows.Forms.Control) list.Tag ).Text = text;
      list.Hide();
   }
   #endregion

   #region ShowDropList
   /// <summary>
   /// In combo mode only monthsCombo opens a list. If the list is linked, it is shown and focused,
   /// so its later LostFocus commits the checks. If not, this call only links it, and the next
   /// click shows it.
   /// </summary>
   private void ShowDropList( object sender, System.EventArgs e )
   {
      if ( filterControls.isChanged && sender != monthsCombo )
      {
         return;
      }

      System.Windows.Forms.Control dropList = ( (System.Windows.Forms.Control) sender ).Tag as System.Windows.Forms.Control;
      if ( dropList != null )
      {
         dropList.Show();
         dropList.Focus();
         return;
      }

      if ( sender == monthsCombo )
      {
         AttachDropList( filterControls.itemList, monthsCombo );
      }
      else if ( sender == filterControls.primaryCombo )
      {
         AttachDropList( daysList, filterControls.primaryCombo );
      }
      else if ( sender == filterControls.secondaryCombo )
      {
         AttachDropList( weeksList, filterControls.secondaryCombo );
      }
      else if ( sender == filterControls.tertiaryCombo )
      {
         AttachDropList( weekdaysList, filterControls.tertiaryCombo );
      }
   }
   #endregion

   #region ToggleAllItems
   /// <summary>
   /// Wired only to itemList and weekdaysList. Choosing item 0 copies its check to every other
   /// item. Choosing any other item that is unchecked clears item 0.
   /// </summary>
   private void ToggleAllItems( object sender, System.EventArgs e )
   {
      System.Windows.Forms.CheckedListBox list = sender as System.Windows.Forms.CheckedListBox;
      if ( list == null )
      {
         return;
      }

      if ( list.SelectedIndex == 0 )
      {
         bool isChecked = list.GetItemChecked( 0 );
         for ( int i = 1; i < list.Items.Count; ++i )
         {
            list.SetItemChecked( i, isChecked );
         }
         return;
      }

      if ( !list.GetItemChecked( list.SelectedIndex ) )
      {
         list.SetItemChecked( 0, false );
      }
   }
   #endregion

   #region OnModeChanged
   /// <summary>
   /// tertiaryCombo follows secondaryCombo, so one radio enables primaryCombo and the other enables
   /// the pair.
   /// </summary>
   private void OnModeChanged( object sender, System.EventArgs e )
   {
      filterControls.primaryCombo.Enabled = primaryRadio.Checked;
      filterControls.secondaryCombo.Enabled = secondaryRadio.Checked;
      filterControls.tertiaryCombo.Enabled = filterControls.secondaryCombo.Enabled;

      entry.Enabled( IsExpired() );
   }
   #endregion

   #region OnPanelClick
   /// <summary>
   /// Clicking the panel's empty area commits and hides every visible linked list.
   /// </summary>
   private void OnPanelClick( object sender, System.EventArgs e )
   {
      foreach ( System.Windows.Forms.Control control in this.Controls )
      {
         if ( control is System.Windows.Forms.CheckedListBox && control.Visible )
         {
            CommitListSelection( control, null );
         }
      }
   }
   #endregion

   #region OnComboKeyPress
   /// <summary>
   /// Same mode guard as ShowDropList, so in combo mode typing into the fixed combos opens nothing.
   /// </summary>
   private void OnComboKeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e )
   {
      if ( filterControls.isChanged && sender != monthsCombo )
      {
         return;
      }

      ShowDropList( sender, null );
   }
   #endregion

   #region OnComboTextChanged
   private void OnComboTextChanged( object sender, System.EventArgs e )
   {
      entry.Enabled( IsExpired() );
   }
   #endregion

   #region Dispose
   protected override void Dispose( bool disposing )
   {
      if ( disposing )
      {
         if ( filterControls.components != null )
         {
            filterControls.components.Dispose();
         }
      }

      base.Dispose( disposing );
   }
   #endregion

   #region InitializeComponent
   /// <summary>
   /// Every CheckedListBox starts hidden and is positioned later by AttachDropList. The item counts
   /// (13, 32, 5 and 8) match the bit and index mappings used above.
   /// </summary>
   private void InitializeComponent()
   {
      this.filterControls.descriptionLabel = new System.Windows.Forms.Label();
      this.startDatePicker = new System.Windows.Forms.DateTimePicker();
      this.startTimePicker = new System.Windows.Forms.DateTimePicker();
      this.monthsLabel = new System.Windows.Forms.Label();
      this.primaryRadio = new System.Windows.Forms.RadioButton();
      this.secondaryRadio = new System.Windows.Forms.RadioButton();
      this.filterControls.itemList = new System.Windows.Forms.CheckedListBox();
      this.daysList = new System.Windows.Forms.CheckedListBox();
      this.weeksList = new System.Windows.Forms.CheckedListBox();
      this.weekdaysList = new System.Windows.Forms.CheckedListBox();
      this.monthsCombo = new System.Windows.Forms.ComboBox();
      this.filterControls.primaryCombo = new System.Windows.Forms.ComboBox();
      this.filterControls.secondaryCombo = new System.Windows.Forms.ComboBox();
      this.filterControls.tertiaryCombo = new System.Windows.Forms.ComboBox();
      this.SuspendLayout();
      // 
      // descriptionLabel
      // 
      this.filterControls.descriptionLabel.AutoSize = true;
      this.filterControls.descriptionLabel.Location = new System.Drawing.Point(10, 10);
      this.filterControls.descriptionLabel.Name = SettingsXml.DecodeString( 1, '\u0001', 86944913, null );
      this.filterControls.descriptionLabel.Size = new System.Drawing.Size(32, 13);
      this.filterControls.descriptionLabel.TabIndex = 0;
      this.filterControls.descriptionLabel.Text = FlatStyleApplier.DecryptCachedString( null, typeof( Velrinia.Application.WebSpiderFamily.UserInterface.Model.MemoryOptions ), 1198587326, 0 );
      // 
      // startDatePicker
      // 
      this.startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.startDatePicker.Location = new System.Drawing.Point(57, 6);
      this.startDatePicker.Name = ConfigStore.StringResolver.Resolve( 401907410, 1, typeof( Velrinia.WebSpider.RetryJob ), 0 );
      this.startDatePicker.Size = new System.Drawing.Size(95, 20);
      this.startDatePicker.TabIndex = 1;
      // 
      // startTimePicker
      // 
      this.startTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
      this.startTimePicker.Location = new System.Drawing.Point(158, 6);
      this.startTimePicker.Name = PreferencesPanel3.LookupString( 1421701275, 0, 5L );
      this.startTimePicker.ShowCheckBox = true;
      this.startTimePicker.Size = new System.Drawing.Size(95, 20);
      this.startTimePicker.TabIndex = 2;
      // 
      // monthsLabel
      // 
      this.monthsLabel.AutoSize = true;
      this.monthsLabel.Location = new System.Drawing.Point(15, 48);
      this.monthsLabel.Name = BrowserControl.FeatureSettings.DecodeStringEntry( '\u008C', 6, 334941914, 4 );
      this.monthsLabel.Size = new System.Drawing.Size(45, 13);
      this.monthsLabel.TabIndex = 3;
      this.monthsLabel.Text = ParameterEncoder.Resolve( '¿', 1284313710, typeof( UiHelpers.RequestEnvelope ), 4 );
      // 
      // primaryRadio
      // 
      this.primaryRadio.AutoSize = true;
      this.primaryRadio.Checked = true;
      this.primaryRadio.Location = new System.Drawing.Point(18, 76);
      this.primaryRadio.Name = BaseForm.LookupString( 1330115365, null, 3 );
      this.primaryRadio.Size = new System.Drawing.Size(52, 17);
      this.primaryRadio.TabIndex = 5;
      this.primaryRadio.TabStop = true;
      this.primaryRadio.Text = ResourceLookup.Resolve( 309489558, 1, null );
      this.primaryRadio.UseVisualStyleBackColor = true;
      this.primaryRadio.CheckedChanged += new System.EventHandler(this.OnModeChanged);
      // 
      // secondaryRadio
      // 
      this.secondaryRadio.AutoSize = true;
      this.secondaryRadio.Location = new System.Drawing.Point(18, 103);
      this.secondaryRadio.Name = PreferencesPanel3.LookupString( 1421701417, 0, 11L );
      this.secondaryRadio.Size = new System.Drawing.Size(42, 17);
      this.secondaryRadio.TabIndex = 6;
      this.secondaryRadio.Text = PreferencesPanel3.LookupString( 1421703499, 3, 12L );
      this.secondaryRadio.UseVisualStyleBackColor = true;
      // 
      // itemList
      // 
      this.filterControls.itemList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.filterControls.itemList.CheckOnClick = true;
      this.filterControls.itemList.FormattingEnabled = true;
      this.filterControls.itemList.Items.AddRange( new object[] {
            ConfigStore.StringResolver.Resolve( 401904690, 3, typeof( TextProcessingException ), 4 ),
            SettingsXml.DecodeString( 0, '\u0015', 86944988, null ),
            ConfigStore.StringResolver.Resolve( 401904664, 9, typeof( CollectionUtil ), 4 ),
            SettingsXml.DecodeString( 7, 'Q', 86944977, null ),
            ConfigStore.StringResolver.Resolve( 401904873, 14, typeof( VerifierBase ), 0 ),
            SettingsXml.DecodeString( 2, '\u009C', 86945004, null ),
            ConfigStore.StringResolver.Resolve( 401904873, 8, typeof( Velrinia.WebSpider.CookiePreference.CookieSnapshot ), 8 ),
            SettingsXml.DecodeString( 8, '¼', 86945004, null ),
            ConfigStore.StringResolver.Resolve( 401904878, 14, typeof( JobLocation ), 8 ),
            SettingsXml.DecodeString( 6, '\u008D', 86945019, null ),
            ConfigStore.StringResolver.Resolve( 401904883, 8, typeof( ParentRef ), 2 ),
            SettingsXml.DecodeString( 7, '\u0017', 86944782, null ),
            ConfigStore.StringResolver.Resolve( 401904840, 13, typeof( IItemReference ), 3 )
        } );
      this.filterControls.itemList.Location = new System.Drawing.Point(34, 210);
      this.filterControls.itemList.Name = SafeNativeHandle.DecodeString( 994725372, null, 8 );
      this.filterControls.itemList.Size = new System.Drawing.Size(200, 197);
      this.filterControls.itemList.TabIndex = 10;
      this.filterControls.itemList.Visible = false;
      this.filterControls.itemList.SelectedIndexChanged += new System.EventHandler(this.ToggleAllItems);
      // 
      // daysList
      // 
      this.daysList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.daysList.CheckOnClick = true;
      this.daysList.ColumnWidth = 55;
      this.daysList.FormattingEnabled = true;
      this.daysList.Items.AddRange( new object[] {
            SettingsXml.DecodeString( 5, 'Ê', 86944167, null ),
            PreferencesPanel3.LookupString( 1421701400, 5, 6L ),
            ResourceLookup.Resolve( 309487889, 8, null ),
            ParameterEncoder.Resolve( '\u0084', 1284315769, typeof( LoadContext ), 5 ),
            RegistryAccess.DecodeString( 605065188, 5, null ),
            PreferencesPanel3.LookupString( 1421703539, 1, 8L ),
            RegistryAccess.DecodeString( 605065199, 2, null ),
            PreferencesPanel3.LookupString( 1421703541, 3, 7L ),
            RegistryAccess.DecodeString( 605065185, 8, null ),
            PreferencesPanel3.LookupString( 1421703550, 4, 10L ),
            RegistryAccess.DecodeString( 605065200, 5, null ),
            PreferencesPanel3.LookupString( 1421703544, 7, 11L ),
            RegistryAccess.DecodeString( 605065206, 8, null ),
            PreferencesPanel3.LookupString( 1421703525, 5, 5L ),
            RegistryAccess.DecodeString( 605065213, 6, null ),
            PreferencesPanel3.LookupString( 1421703521, 4, 12L ),
            RegistryAccess.DecodeString( 605064716, 8, null ),
            PreferencesPanel3.LookupString( 1421703526, 8, 8L ),
            RegistryAccess.DecodeString( 605064711, 6, null ),
            PreferencesPanel3.LookupString( 1421703451, 8, 3L ),
            RegistryAccess.DecodeString( 605064715, 1, null ),
            PreferencesPanel3.LookupString( 1421703446, 2, 10L ),
            RegistryAccess.DecodeString( 605064720, 7, null ),
            PreferencesPanel3.LookupString( 1421703451, 2, 2L ),
            RegistryAccess.DecodeString( 605064724, 4, null ),
            PreferencesPanel3.LookupString( 1421703424, 2, 3L ),
            RegistryAccess.DecodeString( 605064733, 0, null ),
            PreferencesPanel3.LookupString( 1421703428, 3, 11L ),
            RegistryAccess.DecodeString( 605064743, 1, null ),
            PreferencesPanel3.LookupString( 1421703434, 2, 15L ),
            RegistryAccess.DecodeString( 605064739, 0, null ),
            ConfigStore.StringResolver.Resolve( 401907323, 4, typeof( ImageItem ), 6 )
        } );
      this.daysList.Location = new System.Drawing.Point(95, 127);
      this.daysList.MultiColumn = true;
      this.daysList.Name = BrowserControl.FeatureSettings.DecodeStringEntry( '\u0008', 2, 334940519, 7 );
      this.daysList.Size = new System.Drawing.Size(410, 77);
      this.daysList.TabIndex = 11;
      this.daysList.Visible = false;
      // 
      // weeksList
      // 
      this.weeksList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.weeksList.CheckOnClick = true;
      this.weeksList.FormattingEnabled = true;
      this.weeksList.Items.AddRange( new object[] {
            PreferencesPanel3.LookupString( 1421703512, 0, 0L ),
            RegistryAccess.DecodeString( 605065172, 4, null ),
            PreferencesPanel3.LookupString( 1421703496, 8, 14L ),
            RegistryAccess.DecodeString( 605065176, 1, null ),
            ConfigStore.StringResolver.Resolve( 401907320, 9, typeof( Velrinia.WebSpider.DownloadConstrains ), 5 )
        } );
      this.weeksList.Location = new System.Drawing.Point(240, 210);
      this.weeksList.Name = FlatStyleApplier.DecryptCachedString( null, typeof( IProjectProcessor ), 1198585683, 7 );
      this.weeksList.Size = new System.Drawing.Size(110, 77);
      this.weeksList.TabIndex = 12;
      this.weeksList.Visible = false;
      // 
      // weekdaysList
      // 
      this.weekdaysList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.weekdaysList.CheckOnClick = true;
      this.weekdaysList.FormattingEnabled = true;
      this.weekdaysList.Items.AddRange( new object[] {
            ConfigStore.StringResolver.Resolve( 401904839, 3, typeof( SettingsForm ), 3 ),
            ResourceLookup.Resolve( 309489541, 7, null ),
            ResourceLookup.Resolve( 309489633, 1, null ),
            FlatStyleApplier.DecryptCachedString( null, typeof( UiHelpers ), 1198587295, 1 ),
            ResourceLookup.Resolve( 309489641, 0, null ),
            FlatStyleApplier.DecryptCachedString( null, typeof( RoundedPanel ), 1198587280, 4 ),
            ResourceLookup.Resolve( 309489658, 7, null ),
            FlatStyleApplier.DecryptCachedString( null, typeof( PropertySerializer.nJ ), 1198587307, 2 )
        } );
      this.weekdaysList.Location = new System.Drawing.Point(356, 210);
      this.weekdaysList.Name = BrowserControl.FeatureSettings.DecodeStringEntry( 'I', 25, 334940784, 4 );
      this.weekdaysList.Size = new System.Drawing.Size(164, 122);
      this.weekdaysList.TabIndex = 13;
      this.weekdaysList.Visible = false;
      this.weekdaysList.SelectedIndexChanged += new System.EventHandler(this.ToggleAllItems);
      // 
      // monthsCombo
      // 
      this.monthsCombo.FormattingEnabled = true;
      this.monthsCombo.Location = new System.Drawing.Point(95, 45);
      this.monthsCombo.Name = FlatStyleApplier.DecryptCachedString( null, typeof( PersistenceHelper.TypeNameBinder ), 1198585215, 8 );
      this.monthsCombo.Size = new System.Drawing.Size(200, 21);
      this.monthsCombo.TabIndex = 4;
      this.monthsCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnComboKeyPress);
      this.monthsCombo.TextChanged += new System.EventHandler(this.OnComboTextChanged);
      this.monthsCombo.Click += new System.EventHandler(this.ShowDropList);
      // 
      // primaryCombo
      // 
      this.filterControls.primaryCombo.FormattingEnabled = true;
      this.filterControls.primaryCombo.Location = new System.Drawing.Point(95, 72);
      this.filterControls.primaryCombo.Name = ResourceLookup.Resolve( 309489566, 1, null );
      this.filterControls.primaryCombo.Size = new System.Drawing.Size(410, 21);
      this.filterControls.primaryCombo.TabIndex = 7;
      this.filterControls.primaryCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnComboKeyPress);
      this.filterControls.primaryCombo.TextChanged += new System.EventHandler(this.OnComboTextChanged);
      this.filterControls.primaryCombo.Click += new System.EventHandler(this.ShowDropList);
      // 
      // secondaryCombo
      // 
      this.filterControls.secondaryCombo.FormattingEnabled = true;
      this.filterControls.secondaryCombo.Location = new System.Drawing.Point(95, 99);
      this.filterControls.secondaryCombo.Name = BaseForm.LookupString( 1330115036, null, 2 );
      this.filterControls.secondaryCombo.Size = new System.Drawing.Size(110, 21);
      this.filterControls.secondaryCombo.TabIndex = 8;
      this.filterControls.secondaryCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnComboKeyPress);
      this.filterControls.secondaryCombo.TextChanged += new System.EventHandler(this.OnComboTextChanged);
      this.filterControls.secondaryCombo.Click += new System.EventHandler(this.ShowDropList);
      // 
      // tertiaryCombo
      // 
      this.filterControls.tertiaryCombo.FormattingEnabled = true;
      this.filterControls.tertiaryCombo.Location = new System.Drawing.Point(210, 99);
      this.filterControls.tertiaryCombo.Name = SafeNativeHandle.DecodeString( 994725486, null, 1 );
      this.filterControls.tertiaryCombo.Size = new System.Drawing.Size(165, 21);
      this.filterControls.tertiaryCombo.TabIndex = 9;
      this.filterControls.tertiaryCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnComboKeyPress);
      this.filterControls.tertiaryCombo.TextChanged += new System.EventHandler(this.OnComboTextChanged);
      this.filterControls.tertiaryCombo.Click += new System.EventHandler(this.ShowDropList);
      // 
      // SettingsPanel4
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.weekdaysList);
      this.Controls.Add(this.weeksList);
      this.Controls.Add(this.daysList);
      this.Controls.Add(this.filterControls.itemList);
      this.Controls.Add(this.filterControls.tertiaryCombo);
      this.Controls.Add(this.filterControls.secondaryCombo);
      this.Controls.Add(this.filterControls.primaryCombo);
      this.Controls.Add(this.monthsCombo);
      this.Controls.Add(this.secondaryRadio);
      this.Controls.Add(this.primaryRadio);
      this.Controls.Add(this.monthsLabel);
      this.Controls.Add(this.startTimePicker);
      this.Controls.Add(this.startDatePicker);
      this.Controls.Add(this.filterControls.descriptionLabel);
      this.Name = BrowserControl.FeatureSettings.DecodeStringEntry( '\u0008', 5, 334938344, 1 );
      this.Size = new System.Drawing.Size(523, 420);
      this.Click += new System.EventHandler(this.OnPanelClick);
      this.ResumeLayout(false);
      this.PerformLayout();
   }
   #endregion

   #region SelectionState
   /// <summary>
   /// LayoutKind.Auto lets the runtime choose the field order of this value type.
   /// </summary>
   [StructLayout( LayoutKind.Auto )]
   internal struct SelectionState
   {
      internal System.Collections.ArrayList Indices;
      internal System.Collections.ArrayList Extras;
   }
   #endregion

   #region FlagSet
   [StructLayout( LayoutKind.Auto )]
   internal struct FlagSet
   {
      internal RequestContext Primary;
      internal ApiRequest Secondary;
      internal LH Scope;
      internal LH Extra;
      internal LH Mode;
   }
   #endregion
}
#endregion
}
