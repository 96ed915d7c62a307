/*
 * Edits a list of file-type entries in a four-column list view. Each entry has a category, a set
 * of extensions and an optional minimum and maximum size. Hide fills the list from the project's
 * download constraints. IsVisible, which IsActive also calls, clears those constraints and
 * rebuilds them from the rows, so edits take effect only once IsVisible runs. Rows come from a
 * context menu built from the favorite file types in the view's app context, or from the
 * SizeRangeForm editor, which also modifies the selected row. Three other buttons open
 * FilterDialog on the shared project context and then refresh their captions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Velrinia;
using Velrinia.WebSpider;


namespace Support
{
    public class FileTypeSettingsPanel : System.Windows.Forms.UserControl, IWindowHost
    {
		/// <summary>
		/// The config must be stored before BuildContextMenu reads it. W and its controls exist
		/// only after InitializeComponent, so the project context and the checked state are set
		/// after that call.
		/// </summary>
		public FileTypeSettingsPanel(Velrinia.WebSpider.ProjectContext p, IWebSpiderView _config)
		{
			this.config = _config;
			InitializeComponent();
			this.W.sessionState.SetChecked(true);
			this.W.projectContext = p;
			this.BuildContextMenu();
			FlatStyleApplier.ApplyFlatStyleToCollection(this.Controls);
		}
		/// <summary>
		/// Separates extensions in the joined text that JoinExtensions writes and SplitExtensions
		/// reads back.
		/// </summary>
		public static readonly char ListSeparator = ' ';
		
		/// <summary>
		/// Separates the category from the extensions in context-menu item text, and
		/// OnMenuItemClick splits on it to rebuild a row.
		/// </summary>
		public readonly char KeyValueSeparator = ':';
		
		/// <summary>
		/// Subitem indexes that match the order of the four strings each row is built from in Hide
		/// and ShowEntryEditor.
		/// </summary>
		public readonly int CategoryColumn = 0;
		
		public readonly int ExtensionsColumn = 1;
		
		public readonly int MinSizeColumn = 2;
		
		public readonly int MaxSizeColumn = 3;
		
		
		private System.Windows.Forms.ColumnHeader column3;
		
		private System.Windows.Forms.ColumnHeader column4;
		
		private System.Windows.Forms.Button modify;
		
		private System.Windows.Forms.Button delete;
		
		private System.Windows.Forms.Button secondViewButton;
		
		private System.Windows.Forms.Button mainPageButton;
		
		private System.Windows.Forms.PictureBox pictureBox1;
		
		private System.Windows.Forms.Label label3;
		
		private System.Windows.Forms.Label label2;
		
		private System.Windows.Forms.Label label1;

		private IWebSpiderView config;

        private OptionsPanel.SpiderControls W;

		/// <summary>
		/// Pads the button text on both sides so that text plus suffix roughly fill the client
		/// width. The pad count is half the leftover width measured in space widths, using integer
		/// division: width 100, suffix 20, text 40 and space 5 give (40/5)/2 = 4 pieces on each
		/// side, and a negative leftover adds none.
		/// </summary>
		public static void FitButtonText(System.Windows.Forms.Button button, string suffix)
		{
			Graphics graphics = button.CreateGraphics();
			float suffixWidth = graphics.MeasureString(suffix, button.Font, button.ClientSize.Width).Width;
			float textWidth = graphics.MeasureString(button.Text, button.Font, button.ClientSize.Width).Width;
			float spaceWidth = graphics.MeasureString(" ", button.Font, button.ClientSize.Width).Width;
			int padding = (int)((button.ClientSize.Width - suffixWidth - textWidth) / spaceWidth) / 2;
			string text = PreferencesPanel3.LookupString(1421701378, 3, 1L);
			for (int i = 0; i < padding; i++)
			{
				text = text + SafeNativeHandle.DecodeString(994725525, null, 7);
			}
			text = text + button.Text;
			for (int i = 0; i < padding; i++)
			{
				text = text + SafeNativeHandle.DecodeString(994725523, null, 1);
			}
			text = text + suffix;
			button.Text = text;
			graphics.Dispose();
		}

        /// <summary>
        /// Privates the windows form initializer.
        /// </summary>
        private void InitializeComponent()
        {
			
			this.W = new OptionsPanel.SpiderControls();
        	
			
			var resources = new System.Resources.ResourceManager(typeof(FileTypeSettingsPanel));
			this.W.resultsPanel = new System.Windows.Forms.Panel();
			this.W.historySource = new FlatGroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.secondViewButton = new System.Windows.Forms.Button();
			this.mainPageButton = new System.Windows.Forms.Button();
			this.W.startButton = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.W.dataSource = new FlatGroupBox();
			this.W.previewImage = new System.Windows.Forms.PictureBox();
			this.delete = new System.Windows.Forms.Button();
			this.modify = new System.Windows.Forms.Button();
			this.W.sessionState = new LineButton();
			this.W.resultsList = new System.Windows.Forms.ListView();
			this.W.urlColumn = new System.Windows.Forms.ColumnHeader();
			this.column3 = new System.Windows.Forms.ColumnHeader();
			this.W.statusColumn = new System.Windows.Forms.ColumnHeader();
			this.column4 = new System.Windows.Forms.ColumnHeader();
			this.W.resultsPanel.SuspendLayout();
			this.W.historySource.SuspendLayout();
			this.W.dataSource.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.W.resultsPanel.Controls.Add(this.W.historySource);
			this.W.resultsPanel.Controls.Add(this.W.dataSource);
			this.W.resultsPanel.Name = SafeNativeHandle.DecodeString(994725362, null, 6);
			this.W.resultsPanel.Size = new System.Drawing.Size(416, 368);
			this.W.resultsPanel.TabIndex = 1;
			// 
			// groupBox2
			// 
			this.W.historySource.Controls.Add(this.pictureBox1);
			this.W.historySource.Controls.Add(this.secondViewButton);
			this.W.historySource.Controls.Add(this.mainPageButton);
			this.W.historySource.Controls.Add(this.W.startButton);
			this.W.historySource.Controls.Add(this.label3);
			this.W.historySource.Controls.Add(this.label2);
			this.W.historySource.Controls.Add(this.label1);
			this.W.historySource.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.W.historySource.Location = new System.Drawing.Point(15, 212);
			this.W.historySource.Name = PreferencesPanel3.LookupString(1421701278, 5, 12L);
			this.W.historySource.Size = new System.Drawing.Size(384, 128);
			this.W.historySource.TabIndex = 13;
			this.W.historySource.TabStop = false;
			this.W.historySource.Text = BrowserControl.FeatureSettings.DecodeStringEntry('¨', 18, 334940773, 8);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 24);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// secondViewButton
			// 
			this.secondViewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.secondViewButton.Location = new System.Drawing.Point(268, 88);
			this.secondViewButton.Name = BaseForm.LookupString(1330115038, null, 0);
			this.secondViewButton.Size = new System.Drawing.Size(108, 23);
			this.secondViewButton.TabIndex = 5;
			this.secondViewButton.Text = "清除(&C)";
			this.secondViewButton.Click += new System.EventHandler(this.buttonHandlerForSecondView_Click);
			// 
			// mainPageButton
			// 
			this.mainPageButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.mainPageButton.Location = new System.Drawing.Point(268, 56);
			this.mainPageButton.Name = SettingsXml.DecodeString(2, 'Ä', 86944195, null);
			this.mainPageButton.Size = new System.Drawing.Size(108, 23);
			this.mainPageButton.TabIndex = 4;
			this.mainPageButton.Text = "删除最后一项(&D)";
			this.mainPageButton.Click += new System.EventHandler(this.buttonHandlerForMainPage_Click);
			// 
			// startButton
			// 
			this.W.startButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.W.startButton.Location = new System.Drawing.Point(268, 24);
			this.W.startButton.Name = PreferencesPanel3.LookupString(1421701330, 3, 4L);
			this.W.startButton.Size = new System.Drawing.Size(108, 23);
			this.W.startButton.TabIndex = 3;
			this.W.startButton.Text = RegistryAccess.DecodeString(605063041, 4, null);
			this.W.startButton.Click += new System.EventHandler(this.buttonHandlerForConstraints_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(176, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = RegistryAccess.DecodeString(605063067, 4, null);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(48, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(160, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = PreferencesPanel3.LookupString(1421701195, 5, 4L);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(48, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(192, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = RegistryAccess.DecodeString(605063099, 5, null);
			// 
			// groupBox3
			// 
			this.W.dataSource.Controls.Add(this.W.previewImage);
			this.W.dataSource.Controls.Add(this.delete);
			this.W.dataSource.Controls.Add(this.modify);
			this.W.dataSource.Controls.Add(this.W.sessionState);
			this.W.dataSource.Controls.Add(this.W.resultsList);
			this.W.dataSource.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.W.dataSource.Location = new System.Drawing.Point(15, 20);
			this.W.dataSource.Name = SafeNativeHandle.DecodeString(994725484, null, 3);
			this.W.dataSource.Size = new System.Drawing.Size(384, 182);
			this.W.dataSource.TabIndex = 12;
			this.W.dataSource.TabStop = false;
			this.W.dataSource.Text = ParameterEncoder.P('\u0006', 1284315921, typeof(FrameHeader), 0);
			// 
			// browserButton
			// 
			this.W.previewImage.Image = ((System.Drawing.Bitmap)(resources.GetObject("browserButton.Image")));
			this.W.previewImage.Location = new System.Drawing.Point(8, 24);
			this.W.previewImage.Name = "browserButton";
			this.W.previewImage.Size = new System.Drawing.Size(32, 32);
			this.W.previewImage.TabIndex = 4;
			this.W.previewImage.TabStop = false;
			// 
			// delete
			// 
			this.delete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.delete.Location = new System.Drawing.Point(268, 148);
			this.delete.Name = ResourceLookup.j(309487755, 8, null);
			this.delete.Size = new System.Drawing.Size(108, 23);
			this.delete.TabIndex = 3;
			this.delete.Text = RegistryAccess.DecodeString(605062197, 1, null);
			this.delete.Click += new System.EventHandler(this.buttonHandlerForRemove_Click);
			// 
			// modify
			// 
			this.modify.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.modify.Location = new System.Drawing.Point(158, 148);
			this.modify.Name = ResourceLookup.j(309487918, 4, null);
			this.modify.Size = new System.Drawing.Size(108, 23);
			this.modify.TabIndex = 2;
			this.modify.Text = SafeNativeHandle.DecodeString(994725210, null, 7);
			this.modify.Click += new System.EventHandler(this.buttonHandlerForUpdate_Click);
			// 
			// searchDirectoryButton
			// 
			this.W.sessionState.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.W.sessionState.Location = new System.Drawing.Point(48, 148);
			this.W.sessionState.Name = ConfigStore.StringResolver.S(401907314, 4, typeof(JobLocation), 0);
			this.W.sessionState.Size = new System.Drawing.Size(108, 23);
			this.W.sessionState.TabIndex = 1;
			this.W.sessionState.Text = ParameterEncoder.P('|', 1284315961, typeof(TextProcessingException), 3);
			this.W.sessionState.Click += new System.EventHandler(this.InputClick);
			// 
			// listView1
			// 
			this.W.resultsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                 this.W.urlColumn,
                                                                                                 this.column3,
                                                                                                 this.W.statusColumn,
																							this.column4});
			this.W.resultsList.FullRowSelect = true;
			this.W.resultsList.GridLines = true;
			this.W.resultsList.HideSelection = false;
			this.W.resultsList.Location = new System.Drawing.Point(48, 24);
			this.W.resultsList.MultiSelect = false;
			this.W.resultsList.Name = "listView1";
			this.W.resultsList.Size = new System.Drawing.Size(326, 120);
			this.W.resultsList.TabIndex = 0;
			this.W.resultsList.View = System.Windows.Forms.View.Details;
			// 
			// column1
			// 
			this.W.urlColumn.Text = "文件类型";
			this.W.urlColumn.Width = 55;
			// 
			// column3
			// 
			this.column3.Text = "扩展名";
			this.column3.Width = 147;
			// 
			// column2
			// 
			this.W.statusColumn.Text = "SizeOptions";
			// 
			// column4
			// 
			this.column4.Text = "SizeOptions";
			// 
			// SearchFileTypeControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.W.resultsPanel});
			this.Name = "AdvanceControl";
			this.Size = new System.Drawing.Size(416, 376);
			this.W.resultsPanel.ResumeLayout(false);
			this.W.historySource.ResumeLayout(false);
			this.W.dataSource.ResumeLayout(false);
			this.ResumeLayout(false);
			
		}
		
		
		/// <summary>
		/// Disposes the shared component container only when called through Dispose, not from a
		/// finalizer.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing)
			{
				if (this.W.componentContainer != null)
				{
					this.W.componentContainer.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This Refresh disposes the control rather than redrawing it.
		/// </summary>
		public new void Refresh()
		{
			this.Dispose(true);
		}
		
		/// <summary>
		/// The surface handed to the host is the button whose click opens the context menu.
		/// </summary>
		public System.Windows.Forms.Control Surface()
		{
			return this.W.sessionState;
		}
		
		public string Path()
		{
			return "WebRipper/Download.gif";
		}
		
		public string Heading()
		{
			return "SearchFileTypeControl";
		}
		
		/// <summary>
		/// Show only reinitializes the constraint fields; loading the list is done by Hide.
		/// </summary>
		public new void Show()
		{
			this.W.projectContext.downloadConstrains.InitializeFields();
		}
		
		/// <summary>
		/// Reverses JoinExtensions: "*jpg gif " trims to "*jpg gif", drops the star and splits into
		/// {"jpg","gif"}. Text without a leading star is split as is, so a trailing separator
		/// leaves an empty last element. Null returns null.
		/// </summary>
		public static string[] SplitExtensions(string fsEncoded)
		{
			if (fsEncoded == null)
				return null;
			if (fsEncoded.Trim().StartsWith("*"))
			{
				fsEncoded = fsEncoded.Trim().Substring(1).Replace(BaseForm.LookupString(1330114780, null, 7), FileTypeSettingsPanel.ListSeparator.ToString());
			}
			return fsEncoded.Split(FileTypeSettingsPanel.ListSeparator);
		}
		
        /// <summary>
        /// Writes a star, then each extension followed by a separator, so {"jpg","gif"} gives "*jpg
        /// gif " and an empty array gives "*".
        /// </summary>
        public static string JoinExtensions(string[] extensions)
        {
			string result = "*";
			foreach (string extension in extensions)
			{
				result += extension + FileTypeSettingsPanel.ListSeparator;
			}
			return result;
        }

/// <summary>
/// A from value of -1 marks no lower bound and shows as an empty cell. Otherwise the cell holds the
/// number, a space and the name at index unitFrom in SizeRangeForm.FileTypeNames.
/// </summary>
public static string FormatMinSize(SizeRange sr)
{
    if(sr.from == -1d)
    {
        return "";
    }

    return sr.from.ToString() + " " + SizeRangeForm.FileTypeNames[sr.unitFrom];
}

        /// <summary>
        /// Uses the same format as FormatMinSize, for the upper bound and unitTo.
        /// </summary>
        public static string FormatMaxSize(SizeRange sr)
        {
            if (sr.to == -1d)
            {
                return "";
            }

            return sr.to + " " + SizeRangeForm.FileTypeNames[sr.unitTo];
        }

        /// <summary>
        /// Despite its name, this loads the list: it replaces every row with the constraints'
        /// current file-type entries and then refreshes the button captions.
        /// </summary>
        public new void Hide()
		{
			this.W.resultsList.Items.Clear();
			foreach (DownloadConstrains.FileTypeSizeInfo info in this.W.projectContext.downloadConstrains.GetFileTypeSizeList())
			{
				this.W.resultsList.Items.Add(new ListViewItem(new string[] {info.category, FileTypeSettingsPanel.JoinExtensions(info.extensions), FileTypeSettingsPanel.FormatMinSize(info.sizeRange), FileTypeSettingsPanel.FormatMaxSize(info.sizeRange)}));
			}
			this.UpdateButtonStates();
		}
		
		/// <summary>
		/// Each caption flag is true unless the constraints allow both item kinds in its pair.
		/// </summary>
		public void UpdateButtonStates() {
			ProjectSettingsPanel.RefreshCaption(this.W.startButton, !(this.W.projectContext.downloadConstrains.IsAllowed(Defaults.ItemKind.Unknown) && this.W.projectContext.downloadConstrains.IsAllowed(Defaults.ItemKind.File)));
			ProjectSettingsPanel.RefreshCaption(this.mainPageButton, !(this.W.projectContext.downloadConstrains.IsAllowed(Defaults.ItemKind.Folder) && this.W.projectContext.downloadConstrains.IsAllowed(Defaults.ItemKind.Link)));
			ProjectSettingsPanel.RefreshCaption(this.secondViewButton, !(this.W.projectContext.downloadConstrains.IsAllowed(Defaults.ItemKind.Archive) && this.W.projectContext.downloadConstrains.IsAllowed(Defaults.ItemKind.Root)));
		}
		
		public bool IsActive()
		{
			return this.IsVisible();
		}
		
		/// <summary>
		/// Writes the list back by clearing the constraints and adding one entry per row, parsed
		/// from the extension and size cells. A row deleted from the list is therefore dropped from
		/// the constraints. It always returns true.
		/// </summary>
		public bool IsVisible()
		{
			this.W.projectContext.GetDownloadConstraints().ClearAll();
			foreach (ListViewItem item in this.W.resultsList.Items)
			{
				string category = item.SubItems[this.CategoryColumn].Text;
				string[] extensions = FileTypeSettingsPanel.SplitExtensions(item.SubItems[this.ExtensionsColumn].Text);
				SizeRange sizeRange = (SizeRange)SizeRangeForm.ParseSizeRange(item.SubItems[this.MinSizeColumn].Text, item.SubItems[this.MaxSizeColumn].Text);
				this.W.projectContext.GetDownloadConstraints().AddFileTypeSizeInfo(category, extensions, sizeRange);
			}
			return true;
		}

		/// <summary>
		/// Builds the menu only when the favorites hold a FileTypeSizeInfo array; otherwise
		/// ContextMenu stays null and InputClick does nothing. Each favorite becomes one item whose
		/// text holds the category, the separator and the joined extensions. One last item follows,
		/// and every item shares OnMenuItemClick.
		/// </summary>
		protected void BuildContextMenu()
		{
			object fileTypes = this.config.AppContext().myFavoritesOptions.myFavoriteFileTypes;
			if (!(fileTypes is DownloadConstrains.FileTypeSizeInfo[]))
			{
				return;
			}
			this.W.sessionState.ContextMenu = new ContextMenu();
			EventHandler handler = new EventHandler(this.OnMenuItemClick);
			foreach (DownloadConstrains.FileTypeSizeInfo info in (DownloadConstrains.FileTypeSizeInfo[]) fileTypes)
			{
				this.W.sessionState.ContextMenu.MenuItems.Add(string.Concat(new object[] {info.category, this.KeyValueSeparator, ResourceLookup.j(309487721, 3, null), FileTypeSettingsPanel.JoinExtensions(info.extensions)}), handler);
			}
			this.W.sessionState.ContextMenu.MenuItems.Add(BrowserControl.FeatureSettings.DecodeStringEntry('Â', 18, 334940738, 2), handler);
		}
		
		/// <summary>
		/// Item text with no second part after the separator opens an empty editor for a new row.
		/// Otherwise a row is added from the category and extension text, with "-1" in both size
		/// cells.
		/// </summary>
		protected void OnMenuItemClick(object sender, System.EventArgs e)
		{
			if (!(sender is MenuItem))
			{
				return;
			}
			string strCurrent = ((MenuItem) sender).Text;
			string[] split = strCurrent.Split(this.KeyValueSeparator);
			
			if (split.Length <= 1) {
				FileTypeSettingsPanel.ShowEntryEditor(this.W.resultsList, false, null, null, null, null);
				return;
			}
			string[] astrTypeAndExtensionsOriginal = new string[4];
			astrTypeAndExtensionsOriginal[0] = split[0].Trim();
			astrTypeAndExtensionsOriginal[1] = split[1].Trim();
			astrTypeAndExtensionsOriginal[2] = "-1";
			astrTypeAndExtensionsOriginal[3] = "-1";
			
			this.W.resultsList.Items.Add(new ListViewItem(astrTypeAndExtensionsOriginal));
		}
		
		/// <summary>
		/// Prefills only the fields that are given non-null values. On OK it formats the sizes the
		/// way FormatMinSize and FormatMaxSize do. It then replaces the first selected row when
		/// update is true and a row is selected, or appends a row otherwise. On cancel the list is
		/// left unchanged.
		/// </summary>
		public static void ShowEntryEditor(ListView target, bool update, string category, string extensions, string from, string to)
		{
			SizeRangeForm dialog = new SizeRangeForm();
			if (category != null)
				dialog.SetPathText(category);
			if (extensions != null)
				dialog.SetMinSizeText(extensions);
			if (from != null)
				dialog.ApplyFilterText(from);
			if (to != null)
				dialog.ApplyUnitsText(to);
			
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			
			object result = dialog.GetSizeRange();
			//根据数据构造元素
			
			string sizeFrom;
			if (((SizeRange)result).from == -1d)
			{
				sizeFrom = "";
			}
			else
			{
				sizeFrom = ((SizeRange)result).from + " " + SizeRangeForm.FileTypeNames[((SizeRange)result).unitFrom];
			}
			
			string sizeTo;
			if (((SizeRange)result).to == -1d)
			{
				sizeTo = "";
			}
			else
			{
				sizeTo = ((SizeRange)result).to + " " + SizeRangeForm.FileTypeNames[((SizeRange)result).unitTo];
			}
			
			ListViewItem item = new ListViewItem(new string[] {dialog.GetPathText(), dialog.GetMinSizeText(), sizeFrom, sizeTo});
			if (true == update)
			{
				if (0 < target.SelectedIndices.Count) {
					target.Items[target.SelectedIndices[0]] = item;
				}
			}
			else
			{
				target.Items.Add(item);
			}
			
			dialog.Dispose();
		}
		
		/// <summary>
		/// Opens the editor prefilled from the selected row; with no selection nothing happens.
		/// </summary>
		private void buttonHandlerForUpdate_Click(object sender, System.EventArgs e)
		{
			if (1 > this.W.resultsList.SelectedItems.Count)
			{
				return;
			}
			ListViewItem target = (ListViewItem) this.W.resultsList.SelectedItems[0];
			//从选中的项中获取数据
			FileTypeSettingsPanel.ShowEntryEditor(this.W.resultsList, true, target.SubItems[this.CategoryColumn].Text, target.SubItems[this.ExtensionsColumn].Text, target.SubItems[this.MinSizeColumn].Text, target.SubItems[this.MaxSizeColumn].Text);
		}
		
		/// <summary>
		/// Removes the selected rows, of which the list allows at most one.
		/// </summary>
		private void buttonHandlerForRemove_Click(object sender, System.EventArgs e)
		{
			foreach (ListViewItem item in this.W.resultsList.SelectedItems)
			{
				this.W.resultsList.Items.Remove(item);
			}
		}
		
		/// <summary>
		/// The dialog edits the shared project context by reference, so the captions are refreshed
		/// after it closes.
		/// </summary>
		private void buttonHandlerForConstraints_Click(object sender, System.EventArgs e)
		{
			new FilterDialog(FilterDialog.SecondMode, ref this.W.projectContext).ShowDialog(this);
			this.UpdateButtonStates();
		}
		
		private void buttonHandlerForMainPage_Click(object sender, System.EventArgs e)
		{
			FilterDialog dialog = new FilterDialog(FilterDialog.SecondMode, ref this.W.projectContext);
			dialog.ShowMainPage();
			dialog.ShowDialog(this);
			this.UpdateButtonStates();
		}
		
		private void buttonHandlerForSecondView_Click(object sender, System.EventArgs e)
		{
			FilterDialog dialog = new FilterDialog(FilterDialog.SecondMode, ref this.W.projectContext);
			dialog.ShowSecondView();
			dialog.ShowDialog(this);
			this.UpdateButtonStates();
		}
		
		/// <summary>
		/// Drops the menu just below the button by using the button's height as the y offset.
		/// </summary>
		private void InputClick(object sender, System.EventArgs e)
		{
			
			if (this.W.sessionState.ContextMenu != null)
			{
				this.W.sessionState.ContextMenu.Show(this.W.sessionState, new Point(0, this.W.sessionState.Size.Height));
			}
		}
    }
}
