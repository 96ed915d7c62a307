/*
 * Shows a list of DurationConverter entries in a ListView, one row each, and fills it from the
 * PatternMatches enumeration of a ResourceId store when the form is built. Rows are added through
 * AddOrUpdateItem, which refreshes a row whose tagged entry has the same Name before it adds a new
 * one. UpdateListItem keeps the eight subitems of each row and puts the entry in Tag, and the
 * selection and lookup helpers read the entry back from there. Column clicks drive the
 * ColumnSorter, and selection changes make the ToolbarForm host update its buttons.
 */
namespace Support {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	public
	partial
	class MainForm3 : Form {
		
		/// <summary>
		/// Order matters here: InitializeComponent must run before the button is built, because the
		/// button takes IconList from it. ContentHost and IsLoaded are readonly, so they can only
		/// be set in this constructor.
		/// </summary>
		public MainForm3(string argument) {
			LaunchContext launch = new LaunchContext();
			launch.Argument = argument;
			
			BackgroundColor = Color.FromArgb(255, 247, 247, 247);
			
			launch.Owner = this;
			ButtonHandlers handlers = new ButtonHandlers();
			handlers.Context = launch;
			
			this.InitializeComponent();
			
			// The button's ImageIndex 7 is used with both IconList and the host's ButtonImages,
			// since the hover handlers only swap the ImageList.
			handlers.ToggleButton = new Button();
			handlers.ToggleButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			handlers.ToggleButton.Size = new Size(32, 32);
			handlers.ToggleButton.Location = new Point(650, 5);
			handlers.ToggleButton.FlatStyle = FlatStyle.Flat;
			handlers.ToggleButton.FlatAppearance.BorderColor = Color.FromArgb(255, 153, 153, 153);
			handlers.ToggleButton.FlatAppearance.BorderSize = 0;
			handlers.ToggleButton.FlatAppearance.MouseOverBackColor = RoundedPanel.GetSystemColor(617, '\u0218');
			handlers.ToggleButton.ImageList = this.IconList;
			handlers.ToggleButton.ImageIndex = 7;
			
			handlers.ToggleButton.Click += new EventHandler(launch.OnLaunch);
			handlers.ToggleButton.MouseEnter += new EventHandler(handlers.ShowPrimaryIcon);
			handlers.ToggleButton.MouseLeave += new EventHandler(handlers.ShowSecondaryIcon);
			
			ToolTip toolTip1 = new ToolTip();
			toolTip1.SetToolTip(handlers.ToggleButton, ConfigStore.StringResolver.S(401906329, 11, typeof(ParseOptions), 8) + ContextTypeName);
			
			Text = WindowTitle;
			// Clearing drops contentPanel from the form. Adding ItemList to the form's Controls
			// then moves it out of that panel, because a WinForms control has a single parent.
			Controls.Clear();
			Controls.AddRange(
				new Control[] {
					handlers.ToggleButton,
					ItemList,
					this.ContentHost = new ToolbarForm(this)
				});
			
			ActiveControl = ItemList;
			this.ContentHost.TabStop = true;
			
			// ReloadItems would also create a store when it is null. It is set first so LoadFrom
			// below checks the same instance that filled the list.
			store = new ResourceId();
			ReloadItems();
			IsLoaded = LoadFrom(store);
			
			// OnColumnClick returns early until this sorter is set.
			ItemList.ListViewItemSorter = new ColumnSorter();
			this.ContentHost.UpdateButtonStates();
		}
		
		/// <summary>
		/// ContextTypeName must be set before WindowTitle, because the title starts with it.
		/// </summary>
		static MainForm3() {
			ContextTypeName = FlatStyleApplier.DecryptCachedString(null, typeof(LaunchContext), 1198585568, 1);
			WindowTitle = ContextTypeName + ResourceLookup.j(309488514, 6, null) + MainForm.BuildPrefix();
		}
		
		public
		ResourceId
		GetStore() {
			return store;
		}
		
		/// <summary>
		/// Scans the rows once, in order. Each time the current candidate equals a row's first
		/// column, a separator, a counter starting at 2 and a suffix are added to it, and the scan
		/// goes on from the next row. Rows already passed are not checked again against the
		/// lengthened text.
		/// </summary>
		public
		string
		BuildIndexedLabel(string text)
		{
			string v = text;
			int sI = 2;

			foreach(ListViewItem item in this.ItemList.Items) {
				if(v == item.SubItems[0].Text) {
					v =
						v +
						PreferencesPanel3.LookupString(1421701977, 2, 2L) +
						sI++.ToString() +
						FlatStyleApplier.DecryptCachedString(null, typeof(PreferencesPanel2), 1198585459, 5);
				}
			}
			
			return v;
		}
		
		public
		static
		string
		GetKindName(ItemKind kind) {
			// Archived and Shared get the same label, and so do the unnamed value 10 and Reserved.
			// Any other value falls to default.
			switch(kind) {
				case (ItemKind.None):
					return BrowserControl.FeatureSettings.DecodeStringEntry('\u0086', 24, 334940944, 1);
				
				case (ItemKind.Normal):
					return ConfigStore.StringResolver.S(401906537, 9, typeof(WarehouseLookup), 7);
				
				case (ItemKind.Hidden):
					return FlatStyleApplier.DecryptCachedString(null, typeof(DialogHost2.BuilderAppender.UR), 1198585459, 1);
				
				case (ItemKind.Locked):
					return SafeNativeHandle.DecodeString(994723903, null, 8);
				
				case (ItemKind.Deleted):
					return RegistryAccess.DecodeString(605063151, 8, null);
				
				case (ItemKind.Archived):
				case (ItemKind.Shared):
					return BrowserControl.FeatureSettings.DecodeStringEntry('á', 4, 334940946, 8);
				
				case (ItemKind.Pinned):
					return ConfigStore.StringResolver.S(401906532, 15, typeof(EntryBatch.ProtectionMode), 3);
				
				case (ItemKind.Starred):
					return FlatStyleApplier.DecryptCachedString(null, typeof(PreferencesPanel3), 1198585346, 8);
				
				case (ItemKind.Tagged):
					return SafeNativeHandle.DecodeString(994723900, null, 2);
				
				case ((ItemKind)10):
				case (ItemKind.Reserved):
					return RegistryAccess.DecodeString(605063149, 0, null);
				
				case (ItemKind.Closed):
					return BrowserControl.FeatureSettings.DecodeStringEntry('^', 13, 334940937, 5);
				
				default:
					return ConfigStore.StringResolver.S(401906504, 6, typeof(JM), 1);
			}
		}
		
		public
		static
		void
		AttachItemData(ListViewItem listViewItem)
		{
			// Rows whose Tag holds no DurationConverter are left unchanged.
			DurationConverter ce =
				listViewItem.Tag as
					DurationConverter;
				
			if(ce!= null) {
				UpdateListItem(ce, listViewItem);
			}
		}
		
		public
		static
		string
		GetItemLabel(DurationConverter item) {
			// When ExtractValue gives null, a fixed fallback is used after the prefix in place of
			// the extracted text.
			string label = CommandLineOptions.ExtractValue(
				ResourceLookup.j(309487734, 0, null),
				WizardDialog.h(item.w));
			
			return
				ParameterEncoder.P('²', 1284316111, typeof(GeneralHelpers), 8) +
				(label == null?
					ConfigStore.StringResolver.S(401906508, 8, typeof(IBindingError), 5): label);
		}
		
		public
		static
		bool
		IsEmpty(DurationConverter y)
		{
			DurationConverter an= y;

			// Returns true when the J count of the entry's trigger collection is zero.
			// UpdateListItem uses this to skip the trigger loop.
			return an.w.
				T.
					J ==
						0;
		}
		
		internal
		static
		string
		DescribeState(ParentRef a) {
			switch(a) {
				case(ParentRef.B):
					return ConfigStore.StringResolver.S(401906510, 7, typeof(DownloadManager.Command), 7);
				
				case(ParentRef.X):
					return RegistryAccess.DecodeString(605063167, 6, null);
				
				case(ParentRef.G):
					return BrowserControl.FeatureSettings.DecodeStringEntry('ÿ', 26, 334941171, 4);
				
				case(ParentRef.F):
					return ConfigStore.StringResolver.S(401906510, 15, typeof(WebFetcher), 3);
				
				case(ParentRef.L):
					return FlatStyleApplier.DecryptCachedString(null, typeof(IUserSession), 1198585371, 6);
				
				default:
					return RegistryAccess.DecodeString(605062663, 6, null);
			}
		}
		
		public
		static
		string
		TakeSavedText()
		{
			// savedText is static, so the text set by SaveText on one form is returned to every
			// caller. Before any save, a fixed fallback string is returned.
			if(savedText == null)
			{
				return Strings.K('\u000E', '\0');
			} else
			{
				return savedText;
			}
		}
		
		public
		void
		SaveText(string text)
		{
			savedText = text;
		}
		
		internal
		static
		string[]
		NormalizeEntries() {
			return null;
		}
		
		static
		void
		AddOrUpdateItem(DurationConverter newItem, ListView list) {
			// When a row for an entry of the same Name exists, it is refreshed in place and
			// nothing is added.
			bool ioD = TryUpdateItem(
				newItem, list);
									
			if(ioD) {
				return;
			}
									
			ListViewItem newListViewItem;
									
			// The new row starts with one empty text per column. UpdateListItem then pads it to
			// eight subitems in any case.
			newListViewItem = new ListViewItem(
				new string[
					list.Columns.Count]
			);
									
			UpdateListItem(
				newItem,
				newListViewItem);
									
			list.Items.Add(newListViewItem);
			
		}
		
		internal
		DurationConverter FindByText(string text) {
			ListViewItem desiredListViewItem = null;
			
			// The loop does not stop at a match, so when several rows give the same text, the last
			// one wins.
			foreach(ListViewItem li in
				ItemList.Items) {
				
				if(DownloadManager.GetItemText<ListViewItem>(li,115,50) == text) {
					desiredListViewItem = li;
				}
			}
			
			// Returns null when no row matched or when the row's Tag is not a DurationConverter.
			if(desiredListViewItem is ListViewItem) {
				if(desiredListViewItem.Tag != null) {
					return desiredListViewItem.Tag as DurationConverter;
				} else {
					return null;
				}
			}
			return null;
		}
		
		public
		void
		ReloadItems()
		{
			ItemList.Items.Clear();
			
			if(store == null) {
				store = new ResourceId();
			}
			
			// The list was cleared just above, so clear is passed as false. Start 0 lists every
			// entry, and nothing is selected.
			PopulateList(
				store, 0, ItemList, false, false);	
			ItemList.Refresh();
		}
		
		protected override
		void
		Dispose(bool disposing) {
			
			// columns.components is the container that owns IconList, so disposing it also
			// releases the image list.
			if(disposing) {
				if(
					columns.components !=
						null)
				{
					columns.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		void
		InitializeComponent() {
			columns.components = new System.ComponentModel.Container();
			
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm3));
			
			this.contentPanel = new System.Windows.Forms.Panel();
			
			this.ItemList = new System.Windows.Forms.ListView();
			
			this.columnHeader1 = (new System.Windows.Forms.ColumnHeader());
			columns.NameHeader = (new System.Windows.Forms.ColumnHeader());
			this.columnHeader3 = (new System.Windows.Forms.ColumnHeader());
			columns.SizeHeader = (new System.Windows.Forms.ColumnHeader());
			columns.TypeHeader = (new System.Windows.Forms.ColumnHeader());
			columnHeader6 = (new System.Windows.Forms.ColumnHeader());
			columns.DateHeader = (new System.Windows.Forms.ColumnHeader());
			columnHeader8 = (new System.Windows.Forms.ColumnHeader());
			
			IconList = new System.Windows.Forms.ImageList(columns.components);
			
			this.contentPanel.SuspendLayout();
			SuspendLayout();
			
			this.contentPanel.Controls.Add(this.ItemList);
			this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentPanel.Location = new System.Drawing.Point(0, 0);
			this.contentPanel.Name = ParameterEncoder.P('*', 1284315759, typeof(Velrinia.WebSpider.MirroringPreference.FileNameConversionPreference), 7);
			this.contentPanel.Padding = new System.Windows.Forms.Padding(5);
			this.contentPanel.Size = new System.Drawing.Size(692, 473);
			this.contentPanel.TabIndex = 1;
			
			this.ItemList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ItemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
						this.columnHeader1,
						columns.NameHeader,
						this.columnHeader3,
						columns.SizeHeader,
						columns.TypeHeader,
						columnHeader6,
						columns.DateHeader,
						columnHeader8});
			this.ItemList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ItemList.FullRowSelect = true;
			this.ItemList.HideSelection = false;
			this.ItemList.Location = new System.Drawing.Point(5, 5);
			this.ItemList.Name = ResourceLookup.j(309488612, 3, null);
			this.ItemList.Size = new System.Drawing.Size(682, 463);
			this.ItemList.TabIndex = 0;
			this.ItemList.UseCompatibleStateImageBehavior = false;
			this.ItemList.View = System.Windows.Forms.View.Details;
			this.ItemList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(OnColumnClick);
			this.ItemList.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			
			this.columnHeader1.Text = BrowserControl.FeatureSettings.DecodeStringEntry('r', 8, 334941088, 0);
			this.columnHeader1.Width = 80;
			
			columns.NameHeader.Text = RegistryAccess.DecodeString(605062680, 4, null);
			columns.NameHeader.Width = 70;
			
			this.columnHeader3.Text = SafeNativeHandle.DecodeString(994724167, null, 2);
			this.columnHeader3.Width = 70;
			
			columns.SizeHeader.Text = FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.WebSpider.MirroringPreference.FileNameConversionPreference), 1198585399, 7);
			columns.SizeHeader.Width = 100;
			
			columns.TypeHeader.Text = FlatStyleApplier.DecryptCachedString(null, typeof(SettingItem), 1198585537, 4);
			columns.TypeHeader.Width = 100;
			
			columnHeader6.Text = ConfigStore.StringResolver.S(401906487, 15, typeof(StateWrapper), 6);
			columnHeader6.Width = 70;
			
			columns.DateHeader.Text = BrowserControl.FeatureSettings.DecodeStringEntry('\u0098', 28, 334941089, 8);
			columns.DateHeader.Width = 70;
			
			columnHeader8.Text = RegistryAccess.DecodeString(605062692, 7, null);
			
			this.IconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceLookup.j(309488615, 4, null))));
			this.IconList.TransparentColor = System.Drawing.Color.Transparent;
			this.IconList.Images.SetKeyName(0, ParameterEncoder.P('\u008E', 1284315361, typeof(EndpointListForm), 3));
			this.IconList.Images.SetKeyName(1, RegistryAccess.DecodeString(605062701, 4, null));
			this.IconList.Images.SetKeyName(2, BaseForm.LookupString(1330115098, null, 8));
			this.IconList.Images.SetKeyName(3, FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.NotificationSettings.NotificationDetails), 1198585564, 6));
			this.IconList.Images.SetKeyName(4, SettingsXml.DecodeString(2, '\u009C', 86943819, null));
			this.IconList.Images.SetKeyName(5, BrowserControl.FeatureSettings.DecodeStringEntry('Z', 16, 334941080, 7));
			this.IconList.Images.SetKeyName(6, PreferencesPanel3.LookupString(1421702012, 3, 15L));
			this.IconList.Images.SetKeyName(7, SafeNativeHandle.DecodeString(994724174, null, 1));
			
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			ClientSize = new System.Drawing.Size(692, 473);
			
			Controls.Add(this.contentPanel);
			
			Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceLookup.j(309488624, 3, null))));
			
			Name = SettingsXml.DecodeString(8, '«', 86943819, null);
			
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			
			this.contentPanel.ResumeLayout(false);
			ResumeLayout(false);	
		}
		
		internal
		DurationConverter GetSelectedItem() {
			
			object r = null;
			
			// The lock only keeps out other code that locks the same Items object. It does not
			// stop the UI thread from changing the selection.
			lock(ItemList.Items) {
				if(ItemList.SelectedItems.Count == 0) {
					
					r = null;
				} else {
					
					r = ItemList.SelectedItems[0].Tag as DurationConverter;				
				}
			}
			
			// Null when nothing is selected or when the first selected row's Tag is not a
			// DurationConverter.
			return r as DurationConverter;
		}
		
		internal
		int GetItemCount() {
			// Despite its name, returns the number of selected rows, not of all rows.
			return ItemList.SelectedItems.Count;
		}
		
		internal
		ListView.SelectedListViewItemCollection GetSelectedItems()
		{
			return ItemList.SelectedItems;
		}		
		
		internal
		DurationConverter[] GetSelectedItemData() {
			
			// Returns null, not an empty array, when nothing is selected. An entry is null where a
			// selected row's Tag is not a DurationConverter.
			DurationConverter[] selectedItems = null;

			lock(ItemList.Items)
			if(ItemList.SelectedItems.Count > 0) {
				
				selectedItems = new DurationConverter[ItemList.SelectedItems.Count];
					
				for(
					int v =
						0;
							v < ItemList.SelectedItems.Count;
								++v)
				{
					selectedItems[v] = ItemList.SelectedItems[v].Tag as DurationConverter;
				}
				
				return selectedItems;
			} else {
				return null;
			}
		}	
		
		public		
		static
		void
		ApplyItemColors(ListViewItem li, 
			Color foreColor, 
			Color backColor) {	
		}
		
		public		
		static
		void
		ApplyListColors(ListView list,
		Color backColor) {
			// BeginUpdate and EndUpdate hold back repainting while every row is passed the list's
			// own BackColor and the given color.
			list.BeginUpdate();
			
			foreach(ListViewItem liInd in
				list.Items) {
				
				ApplyItemColors(
					liInd,
					list.BackColor,
					backColor);
			}
	
			list.EndUpdate();
		}
		
		/// <summary>
		/// The clicked column index is cast through byte to ColumnKey, so ColumnKey values must
		/// match column positions for Compare to read the right subitem.
		/// </summary>
		void OnColumnClick(Object sender, ColumnClickEventArgs e) {
			if(ItemList.ListViewItemSorter == null) {
				return;
			}
			
			((ColumnSorter) ItemList.ListViewItemSorter).
				ToggleSort((ColumnKey)(byte)e.Column);
			
			// The sort runs after ToggleSort, so it uses the new column and direction. Colors are
			// applied again afterwards.
			ItemList.Sort();
			ApplyListColors(ItemList, BackgroundColor);
		}
		
		void OnSelectedIndexChanged(Object sender, EventArgs a) {
			this.ContentHost.UpdateButtonStates();
		}	
	}
	
	public
	partial
	class MainForm3 {	
		public
		enum ColumnKey : byte {
			NameColumn = 0,
			SizeColumn = 1,
			TypeColumn = 2,
			DateColumn = 3,
			PathColumn = 4,
			StatusColumn = 5,
			ModifiedColumn = 6,
			CountColumn = 7,
		}
	}
	
	public
	partial
	class MainForm3 {	
		public
		const string OnEventText = "On event";		
		
		public
		const string AfterPrefix = "After: ";
	
		internal
		static
		readonly string ContextTypeName;		

		internal
		static
		readonly string WindowTitle;
		
		/// <summary>
		/// Set once in the constructor and passed to ApplyListColors after each column sort.
		/// </summary>
		internal
		readonly Color BackgroundColor;
		
		Panel contentPanel;
		internal ListView ItemList;
		ColumnHeader columnHeader1;
		ColumnHeader columnHeader3;
		ColumnHeader columnHeader6;
		ColumnHeader columnHeader8;
		ResourceId store;		
		internal ImageList IconList;		

		internal
		readonly ToolbarForm ContentHost;
		
		internal
		readonly bool IsLoaded;
		
		/// <summary>
		/// Shared by all instances, because SaveText writes it from an instance method.
		/// </summary>
		static string savedText = null;

		ImageResources.ListColumns columns = new ImageResources.ListColumns();
	}
	
	public
	partial
	class MainForm3 {
		internal
		partial
		class ColumnSorter : IComparer {
			protected ColumnKey SortColumn;
			
			protected SortOrder SortDirection = SortOrder.Ascending;
			
			/// <summary>
			/// Clicking the current column again flips the direction. A new column keeps the
			/// current direction: after a descending sort on Name, clicking Size sorts Size
			/// descending.
			/// </summary>
			public void ToggleSort(ColumnKey key) {
				if(SortColumn == key) {
					SortDirection = SortDirection == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
				} else {
					SortColumn = key;
				}
			}
		}
		
		sealed
		class LaunchContext {
			public MainForm3 Owner;
			public string Argument;
			
			/// <summary>
			/// Opens the argument given to the form's constructor.
			/// </summary>
			public void OnLaunch(object sender, EventArgs e) {
				FileUtil.OpenFileExternally(Argument, null);
			}
		}
		
		sealed
		class ButtonHandlers {
			public LaunchContext Context;
			public Button ToggleButton;
			
			/// <summary>
			/// On hover the button shows image 7 of the host's ButtonImages, and on leave the same
			/// index from IconList.
			/// </summary>
			public void ShowPrimaryIcon(object sender, EventArgs e) {
				ToggleButton.ImageList = this.Context.Owner.ContentHost.ButtonImages;
			}
			
			public void ShowSecondaryIcon(object sender, EventArgs e) {
				ToggleButton.ImageList = this.Context.Owner.IconList;
			}
		}
	}
	
	public
	partial
	class MainForm3 {
		internal sealed class m {
		}
		
		// The task list, for the scheduler pages that read its items.
		internal ListView d {
			get { return ItemList; }
		}
		
		// True when the system has only the Task Scheduler 1.0 (see LoadFrom).
		internal bool b {
			get { return IsLoaded; }
		}
		
		// Whether the task service is the Task Scheduler 1.0 one (no 2.0 service).
		bool LoadFrom(ResourceId service) {
			// True when the given service's Store is null, checked once in the constructor to set
			// IsLoaded.
			return service.Store == null;
		}
		
		// Every scheduled task of the system.
		internal static object db() {
			List<DurationConverter> tasks = new List<DurationConverter>();
			foreach (DurationConverter task in new PatternMatches(new ResourceId(), null)) {
				tasks.Add(task);
			}
			return tasks;
		}
		
		// Lists the tasks of the service from the given one on, after clearing the list if asked; selects
		// the first one if asked.
		static void PopulateList(ResourceId service, int start, ListView list, bool clear, bool select) {
			// Updates are held back during the loop, and the selection is made only after
			// EndUpdate.
			list.BeginUpdate();
			if (clear) {
				list.Items.Clear();
			}
			int index = 0;
			foreach (DurationConverter task in new PatternMatches(service, null)) {
				// index counts every enumerated entry, skipped ones included. With start 2, the
				// first two entries are passed over and the third is the first added.
				if (index++ < start) {
					continue;
				}
				AddOrUpdateItem(task, list);
			}
			list.EndUpdate();
			if (select && list.Items.Count > 0) {
				list.Items[0].Selected = true;
			}
		}
		
		// Refreshes the item that shows the task of the same name; false when the list has none.
		static bool TryUpdateItem(DurationConverter task, ListView list) {
			foreach (ListViewItem item in list.Items) {
				DurationConverter shown = item.Tag as DurationConverter;
				// Matching is by Name, and only the first matching row is refreshed.
				if (shown != null && shown.Name == task.Name) {
					UpdateListItem(task, item);
					return true;
				}
			}
			return false;
		}
		
		// Fills the columns of an item: name, trigger kinds, schedules, next and last run (known for the
		// tasks of the Task Scheduler 2.0), state and project.
		public static void UpdateListItem(DurationConverter task, ListViewItem item) {
			// Padding to eight subitems keeps the writes to indices 0 to 7 below in range, even
			// for rows built with fewer columns.
			while (item.SubItems.Count < 8) {
				item.SubItems.Add(string.Empty);
			}
			item.Tag = task;
			item.SubItems[0].Text = task.Name;
			string kinds = null;
			string schedules = null;
			if (!IsEmpty(task)) {
				foreach (RecordBase trigger in task.w.T) {
					// With two triggers, kinds becomes "first, second" and schedules "first;
					// second". With no triggers, both columns stay empty.
					kinds = kinds == null ? GetKindName(trigger.Kind) : kinds + ", " + GetKindName(trigger.Kind);
					schedules = schedules == null ? trigger.ToString() : schedules + "; " + trigger.ToString();
				}
			}
			item.SubItems[1].Text = kinds == null ? string.Empty : kinds;
			item.SubItems[2].Text = schedules == null ? string.Empty : schedules;
			// Both date columns are empty when the entry has no Registered object.
			item.SubItems[3].Text = task.Registered == null ? string.Empty : FormatRunTime(task.Registered.ModifiedAt());
			item.SubItems[4].Text = task.Registered == null ? string.Empty : FormatRunTime(task.Registered.CreatedAt());
			item.SubItems[5].Text = DescribeState(task.Context);
			// Column 6 is always blank here.
			item.SubItems[6].Text = string.Empty;
			item.SubItems[7].Text = GetItemLabel(task);
		}
		
		static string FormatRunTime(DateTime time) {
			// DateTime.MinValue and any year before 1900 show as "Never". For example, a time in
			// 1899 gives "Never", and one in 1900 gives its ToString text.
			return time == DateTime.MinValue || time.Year < 1900 ? "Never" : time.ToString();
		}
	}
	
	public
	partial
	class MainForm3 {
		internal
		partial
		class ColumnSorter {
			// Orders the items by the text of the sort column, as dates when both texts are dates.
			public int Compare(object x, object y) {
				ListViewItem first = (ListViewItem)x;
				ListViewItem second = (ListViewItem)y;
				int column = (int)SortColumn;
				// A row with too few subitems compares as an empty string in that column.
				string a = column < first.SubItems.Count ? first.SubItems[column].Text : string.Empty;
				string b = column < second.SubItems.Count ? second.SubItems[column].Text : string.Empty;
				DateTime dateA;
				DateTime dateB;
				// Texts are compared as dates only when both parse as dates. Otherwise they are
				// compared as strings, case-insensitively in the current culture, so "b" sorts
				// after "A".
				int result = DateTime.TryParse(a, out dateA) && DateTime.TryParse(b, out dateB)
					? DateTime.Compare(dateA, dateB)
					: string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
				// Descending order negates the ascending result.
				return SortDirection == SortOrder.Descending ? -result : result;
			}
		}
	}
	
	public
	partial
	class MainForm3 {
	    public enum ViewKind : byte {
	        Default = 0,
	        Primary = 1,
	        Secondary = 2,
	    }
	}
}
