/*
 * Modal Windows Forms dialog that edits one set of include and exclude pattern lists held by a
 * ProjectContext: the parsing set when built with FirstMode, the download set otherwise. The
 * constructor builds the controls, takes every regex page out of its tab control, and calls
 * LoadConstraintChecks to copy six enable flags and eighteen pattern lists from the chosen
 * IDocumentExporter. They land in three outer tabs, each with an include group and an exclude
 * group of text boxes. On OK the plain boxes are trimmed and lowercased, and each of the twelve
 * wildcard and regex lists is checked through ResolveMasks. Only after all twelve pass are the
 * lists and flags written back and DialogResult set to OK. Checkbox, load-button and mouse
 * handlers keep each group's tab control and load button enabled to match its checkbox, and fill
 * the selected box from a text file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Velrinia.WebSpider;



namespace Support
{

	/// <summary>
	/// Диалог редактирования масок фильтров
	/// </summary>
	public class FilterDialog: System.Windows.Forms.Form
	{ 
		/// <summary>
		/// Mode values for the constructor's set argument; only FirstMode is ever tested, so
		/// SecondMode or any other number selects the download constraints and title.
		/// </summary>
		public static readonly int FirstMode = 1, SecondMode = 2;
		/// <summary>
		/// Outer tab control holding the three filter pages; every inner group sits two parent
		/// levels below one of its pages, which the Focus helper relies on.
		/// </summary>
		private System.Windows.Forms.TabControl FiltersTabControl;
		private System.Windows.Forms.TabPage SecondTPage;
		private System.Windows.Forms.Label CapLabel;
		private System.Windows.Forms.Label CapLabel2;
		private System.Windows.Forms.Label CapLabel3;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelDlgButton;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Button Inc2LoadButton;
		private System.Windows.Forms.CheckBox Inc1CheckBox;
		private System.Windows.Forms.Button Exc2LoadButton;
		private System.Windows.Forms.Button Exc3LoadButton;
		private System.Windows.Forms.Button Inc3LoadButton;
		private System.Windows.Forms.TextBox Inc1RegexTextBox;
		private System.Windows.Forms.TabPage Exc1PlainTPage;
		private System.Windows.Forms.TextBox Exc1PlainTextBox;
		private System.Windows.Forms.TabPage Exc1WildcardTPage;
		private System.Windows.Forms.TextBox Exc1RegexTextBox;
		private System.Windows.Forms.TabControl Exc2TabControl;
		private System.Windows.Forms.TabPage Exc2WildcardTPage;
		private System.Windows.Forms.TabPage Exc2RegexTPage;
		private System.Windows.Forms.TabControl Inc2TabControl;
		private System.Windows.Forms.TabPage Inc2PlainTPage;
		private System.Windows.Forms.TextBox Inc2PlainTextBox;
		private System.Windows.Forms.TabPage Inc2RegexTPage;
		private System.Windows.Forms.TabPage Inc3PlainTPage;
		private System.Windows.Forms.TabPage Inc3WildcardTPage;
		private System.Windows.Forms.TextBox Inc3RegexTextBox;
		private System.Windows.Forms.TabPage Exc3PlainTPage;
		private System.Windows.Forms.TextBox Exc3PlainTextBox;
		private System.Windows.Forms.TabPage Exc3WildcardTPage;
		private System.Windows.Forms.PictureBox SizePictureBox;
		/// <summary>
		/// Project whose constraint objects are read on load and written on OK; when null, both
		/// LoadConstraintChecks and the OK handler return without doing anything.
		/// </summary>
		private ProjectContext project;
		/// <summary>
		/// Mode passed to the constructor; GetConstrains and the window title both branch on
		/// whether it equals FirstMode.
		/// </summary>
		private int currset;
		private System.Windows.Forms.TabPage FirstTPage;
		private System.Windows.Forms.TabControl Exc1TabControl;
		private System.Windows.Forms.TextBox Exc1WildcardTextBox;
		private System.Windows.Forms.TabPage Exc1RegexTPage;
		private System.Windows.Forms.TabControl Inc1TabControl;
		private System.Windows.Forms.TabPage Inc1PlainTPage;
		private System.Windows.Forms.TextBox Inc1PlainTextBox;
		private System.Windows.Forms.TabPage Inc1WildcardTPage;
		private System.Windows.Forms.TextBox Inc1WildcardTextBox;
		private System.Windows.Forms.TabPage Inc1RegexTPage;
		private System.Windows.Forms.Button Exc1LoadButton;
		private System.Windows.Forms.Button Inc1LoadButton;
		private System.Windows.Forms.CheckBox Exc1CheckBox;
		private System.Windows.Forms.TabPage Exc2PlainTPage;
		private System.Windows.Forms.TextBox Exc2PlainTextBox;
		private System.Windows.Forms.TextBox Exc2WildcardTextBox;
		private System.Windows.Forms.TextBox Exc2RegexTextBox;
		private System.Windows.Forms.TabPage Inc2WildcardTPage;
		private System.Windows.Forms.TextBox Inc2WildcardTextBox;
		private System.Windows.Forms.TextBox Inc2RegexTextBox;
		private System.Windows.Forms.CheckBox Exc2CheckBox;
		private System.Windows.Forms.CheckBox Inc2CheckBox;
		private System.Windows.Forms.TabPage ThirdTPage;
		private System.Windows.Forms.TabControl Exc3TabControl;
		private System.Windows.Forms.TextBox Exc3WildcardTextBox;
		private System.Windows.Forms.TabPage Exc3RegexTPage;
		private System.Windows.Forms.TextBox Exc3RegexTextBox;
		private System.Windows.Forms.TabControl Inc3TabControl;
		private System.Windows.Forms.TextBox Inc3PlainTextBox;
		private System.Windows.Forms.TextBox Inc3WildcardTextBox;
		private System.Windows.Forms.TabPage Inc3RegexTPage;
		private System.Windows.Forms.CheckBox Exc3CheckBox;
		private System.Windows.Forms.CheckBox Inc3CheckBox;
		/// <summary>
		/// Spare buttons are created hidden and have no click handler in this class.
		/// </summary>
		private System.Windows.Forms.Button SpareButton1;
		private System.Windows.Forms.Button SpareButton2;
		/// <summary>
		/// Created at field initialization, so it exists before InitializeComponent runs;
		/// Page_MouseDown later reads the checkbox tips stored here.
		/// </summary>
		private System.Windows.Forms.ToolTip ttip = new System.Windows.Forms.ToolTip();



		/// <summary>
		/// The project argument is stored as is, so the constraint objects edited on OK are the
		/// ones the caller's ProjectContext holds.
		/// </summary>
		public FilterDialog(int set, ref ProjectContext pco)  
		{
			// Both fields must be set before LoadConstraintChecks runs below, because
			// GetConstrains reads currset and project.
			currset = set;
			project = pco;
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Needs the controls created by InitializeComponent, since it sizes tabs from their
			// widths; it runs again on Shown and on SizePictureBox resize.
			ResizeTabs();

			// Regex pages leave the visible tab controls, but their text boxes still exist: they
			// are filled on load, validated and written back on OK, so regex lists survive a round
			// trip unseen.
			Inc1TabControl.TabPages.Remove(this.Inc1RegexTPage);
			Exc1TabControl.TabPages.Remove(this.Exc1RegexTPage);
			Inc2TabControl.TabPages.Remove(this.Inc2RegexTPage);
			Exc2TabControl.TabPages.Remove(this.Exc2RegexTPage);
			Inc3TabControl.TabPages.Remove(this.Inc3RegexTPage);
			Exc3TabControl.TabPages.Remove(this.Exc3RegexTPage);

			// Only the plain-text boxes lift the length limit; wildcard and regex boxes keep the
			// designer default.
			Inc1PlainTextBox.MaxLength = int.MaxValue;
			Exc1PlainTextBox.MaxLength = int.MaxValue;
			Exc3PlainTextBox.MaxLength = int.MaxValue;
			Inc3PlainTextBox.MaxLength = int.MaxValue;
			Exc2PlainTextBox.MaxLength = int.MaxValue;
			Inc2PlainTextBox.MaxLength = int.MaxValue;
			// Must come before the handlers can fire, because Page_MouseDown shows the checkbox
			// tip text set here.
			ApplyTooltips();
			if (currset == FirstMode)
			{
				this.Text = TextStrings.S1425;
			}
			else
			{
				this.Text = TextStrings.S1426;
			}
			// The three captions are the same for both modes; only the window title depends on
			// currset.
			this.CapLabel.Text = GetTitleText();
			CapLabel2.Text = GetNoteText();
			CapLabel3.Text = GetHintText();
			// Loading the values here fires ChkCheckedChanged for any checkbox that becomes
			// checked, since the handlers were attached in InitializeComponent.
			LoadConstraintChecks();
			FocusFirstField();
			AttachMouseHandlers();
			FlatStyleApplier.ApplyFlatStyleToCollection(this.Controls);
		}

		/// <summary>
		/// Метод задает подсказки к контролам
		/// </summary>
		protected void ApplyTooltips()
		{
			// Balloon tips stay shown even when the form is inactive and fade in and out.
			ttip.IsBalloon = true;
			ttip.ShowAlways = true;
			ttip.UseFading = true;

			string plainSuffix1 = " (first list)";
			string wildcardSuffix1 = " (first list, wildcards)";
			string plainSuffix2 = " (second list)";
			string wildcardSuffix2 = " (second list, wildcards)";
			string plainSuffix3 = " (third list)";
			string wildcardSuffix3 = " (third list, wildcards)";

			string tip = "Plain text, one entry per line";
			ttip.SetToolTip(Inc1PlainTextBox, tip + plainSuffix1);
			ttip.SetToolTip(Exc1PlainTextBox, tip + plainSuffix1);
			ttip.SetToolTip(Inc2PlainTextBox, tip + plainSuffix2);
			ttip.SetToolTip(Exc2PlainTextBox, tip + plainSuffix2);
			ttip.SetToolTip(Inc3PlainTextBox, tip + plainSuffix3);
			ttip.SetToolTip(Exc3PlainTextBox, tip + plainSuffix3);

			tip = "Wildcard patterns (* and ?), one per line";
			// Tips go on both the tab page and its text box, so hovering the tab header or the
			// editing area gives the same explanation, with the list suffix only on the box.
			ttip.SetToolTip(Inc1WildcardTPage, tip);
			ttip.SetToolTip(Exc1WildcardTPage, tip);
			ttip.SetToolTip(Inc2WildcardTPage, tip);
			ttip.SetToolTip(Exc2WildcardTPage, tip);
			ttip.SetToolTip(Inc3WildcardTPage, tip);
			ttip.SetToolTip(Exc3WildcardTPage, tip);
			ttip.SetToolTip(Inc1WildcardTextBox, tip + wildcardSuffix1);
			ttip.SetToolTip(Exc1WildcardTextBox, tip + wildcardSuffix1);
			ttip.SetToolTip(Inc2WildcardTextBox, tip + wildcardSuffix2);
			ttip.SetToolTip(Exc2WildcardTextBox, tip + wildcardSuffix2);
			ttip.SetToolTip(Inc3WildcardTextBox, tip + wildcardSuffix3);
			ttip.SetToolTip(Exc3WildcardTextBox, tip + wildcardSuffix3);

			tip = "Regular expressions, one per line";
			// These pages are removed from their tab controls in the constructor, so the tips are
			// set but not reachable while the pages stay hidden.
			ttip.SetToolTip(Inc1RegexTPage, tip);
			ttip.SetToolTip(Exc1RegexTPage, tip);
			ttip.SetToolTip(Inc2RegexTPage, tip);
			ttip.SetToolTip(Exc2RegexTPage, tip);
			ttip.SetToolTip(Inc3RegexTPage, tip);
			ttip.SetToolTip(Exc3RegexTPage, tip);
			ttip.SetToolTip(Inc1RegexTextBox, tip);
			ttip.SetToolTip(Exc1RegexTextBox, tip);
			ttip.SetToolTip(Inc2RegexTextBox, tip);
			ttip.SetToolTip(Exc2RegexTextBox, tip);
			ttip.SetToolTip(Inc3RegexTextBox, tip);
			ttip.SetToolTip(Exc3RegexTextBox, tip);

			string checktip = "Turn this filter on or off";
			// All six checkboxes share this text; Page_MouseDown reads it back with GetToolTip to
			// hint at the checkbox when a disabled group is clicked.
			ttip.SetToolTip(Inc1CheckBox, checktip);
			ttip.SetToolTip(Exc1CheckBox, checktip);
			ttip.SetToolTip(Inc2CheckBox, checktip);
			ttip.SetToolTip(Exc2CheckBox, checktip);
			ttip.SetToolTip(Inc3CheckBox, checktip);
			ttip.SetToolTip(Exc3CheckBox, checktip);

			string loadtip = "Load patterns from a text file";
			ttip.SetToolTip(Inc1LoadButton, loadtip);
			ttip.SetToolTip(Exc1LoadButton, loadtip);
			ttip.SetToolTip(Inc2LoadButton, loadtip);
			ttip.SetToolTip(Exc2LoadButton, loadtip);
			ttip.SetToolTip(Inc3LoadButton, loadtip);
			ttip.SetToolTip(Exc3LoadButton, loadtip);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed disposal releases the designer container; base.Dispose runs in both
			// cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout: all six load buttons share LoadButton_Click, all six checkboxes share
		/// ChkCheckedChanged, and both the form's Shown event and SizePictureBox.Resize go to
		/// ResizeTabsHandler. Each pattern text box is docked to fill its page, so it is always
		/// Controls[0] of that page, which GetSelectedControl depends on.
		/// </summary>
		private void InitializeComponent()
		{
			this.FiltersTabControl = new System.Windows.Forms.TabControl();
			this.FirstTPage = new System.Windows.Forms.TabPage();
			this.Exc1TabControl = new System.Windows.Forms.TabControl();
			this.Exc1PlainTPage = new System.Windows.Forms.TabPage();
			this.Exc1PlainTextBox = new System.Windows.Forms.TextBox();
			this.Exc1WildcardTPage = new System.Windows.Forms.TabPage();
			this.Exc1WildcardTextBox = new System.Windows.Forms.TextBox();
			this.Exc1RegexTPage = new System.Windows.Forms.TabPage();
			this.Exc1RegexTextBox = new System.Windows.Forms.TextBox();
			this.Inc1TabControl = new System.Windows.Forms.TabControl();
			this.Inc1PlainTPage = new System.Windows.Forms.TabPage();
			this.Inc1PlainTextBox = new System.Windows.Forms.TextBox();
			this.Inc1WildcardTPage = new System.Windows.Forms.TabPage();
			this.Inc1WildcardTextBox = new System.Windows.Forms.TextBox();
			this.Inc1RegexTPage = new System.Windows.Forms.TabPage();
			this.Inc1RegexTextBox = new System.Windows.Forms.TextBox();
			this.Exc1LoadButton = new System.Windows.Forms.Button();
			this.Inc1LoadButton = new System.Windows.Forms.Button();
			this.Exc1CheckBox = new System.Windows.Forms.CheckBox();
			this.Inc1CheckBox = new System.Windows.Forms.CheckBox();
			this.CapLabel = new System.Windows.Forms.Label();
			this.SecondTPage = new System.Windows.Forms.TabPage();
			this.Exc2TabControl = new System.Windows.Forms.TabControl();
			this.Exc2PlainTPage = new System.Windows.Forms.TabPage();
			this.Exc2PlainTextBox = new System.Windows.Forms.TextBox();
			this.Exc2WildcardTPage = new System.Windows.Forms.TabPage();
			this.Exc2WildcardTextBox = new System.Windows.Forms.TextBox();
			this.Exc2RegexTPage = new System.Windows.Forms.TabPage();
			this.Exc2RegexTextBox = new System.Windows.Forms.TextBox();
			this.Inc2TabControl = new System.Windows.Forms.TabControl();
			this.Inc2PlainTPage = new System.Windows.Forms.TabPage();
			this.Inc2PlainTextBox = new System.Windows.Forms.TextBox();
			this.Inc2WildcardTPage = new System.Windows.Forms.TabPage();
			this.Inc2WildcardTextBox = new System.Windows.Forms.TextBox();
			this.Inc2RegexTPage = new System.Windows.Forms.TabPage();
			this.Inc2RegexTextBox = new System.Windows.Forms.TextBox();
			this.Exc2LoadButton = new System.Windows.Forms.Button();
			this.Inc2LoadButton = new System.Windows.Forms.Button();
			this.Exc2CheckBox = new System.Windows.Forms.CheckBox();
			this.Inc2CheckBox = new System.Windows.Forms.CheckBox();
			this.CapLabel2 = new System.Windows.Forms.Label();
			this.ThirdTPage = new System.Windows.Forms.TabPage();
			this.SizePictureBox = new System.Windows.Forms.PictureBox();
			this.Exc3TabControl = new System.Windows.Forms.TabControl();
			this.Exc3PlainTPage = new System.Windows.Forms.TabPage();
			this.Exc3PlainTextBox = new System.Windows.Forms.TextBox();
			this.Exc3WildcardTPage = new System.Windows.Forms.TabPage();
			this.Exc3WildcardTextBox = new System.Windows.Forms.TextBox();
			this.Exc3RegexTPage = new System.Windows.Forms.TabPage();
			this.Exc3RegexTextBox = new System.Windows.Forms.TextBox();
			this.Inc3TabControl = new System.Windows.Forms.TabControl();
			this.Inc3PlainTPage = new System.Windows.Forms.TabPage();
			this.Inc3PlainTextBox = new System.Windows.Forms.TextBox();
			this.Inc3WildcardTPage = new System.Windows.Forms.TabPage();
			this.Inc3WildcardTextBox = new System.Windows.Forms.TextBox();
			this.Inc3RegexTPage = new System.Windows.Forms.TabPage();
			this.Inc3RegexTextBox = new System.Windows.Forms.TextBox();
			this.Exc3LoadButton = new System.Windows.Forms.Button();
			this.Inc3LoadButton = new System.Windows.Forms.Button();
			this.Exc3CheckBox = new System.Windows.Forms.CheckBox();
			this.Inc3CheckBox = new System.Windows.Forms.CheckBox();
			this.CapLabel3 = new System.Windows.Forms.Label();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelDlgButton = new System.Windows.Forms.Button();
			this.SpareButton1 = new System.Windows.Forms.Button();
			this.SpareButton2 = new System.Windows.Forms.Button();
			this.FiltersTabControl.SuspendLayout();
			this.FirstTPage.SuspendLayout();
			this.Exc1TabControl.SuspendLayout();
			this.Exc1PlainTPage.SuspendLayout();
			this.Exc1WildcardTPage.SuspendLayout();
			this.Exc1RegexTPage.SuspendLayout();
			this.Inc1TabControl.SuspendLayout();
			this.Inc1PlainTPage.SuspendLayout();
			this.Inc1WildcardTPage.SuspendLayout();
			this.Inc1RegexTPage.SuspendLayout();
			this.SecondTPage.SuspendLayout();
			this.Exc2TabControl.SuspendLayout();
			this.Exc2PlainTPage.SuspendLayout();
			this.Exc2WildcardTPage.SuspendLayout();
			this.Exc2RegexTPage.SuspendLayout();
			this.Inc2TabControl.SuspendLayout();
			this.Inc2PlainTPage.SuspendLayout();
			this.Inc2WildcardTPage.SuspendLayout();
			this.Inc2RegexTPage.SuspendLayout();
			this.ThirdTPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SizePictureBox)).BeginInit();
			this.Exc3TabControl.SuspendLayout();
			this.Exc3PlainTPage.SuspendLayout();
			this.Exc3WildcardTPage.SuspendLayout();
			this.Exc3RegexTPage.SuspendLayout();
			this.Inc3TabControl.SuspendLayout();
			this.Inc3PlainTPage.SuspendLayout();
			this.Inc3WildcardTPage.SuspendLayout();
			this.Inc3RegexTPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// FiltersTabControl
			// 
			this.FiltersTabControl.Controls.Add(this.FirstTPage);
			this.FiltersTabControl.Controls.Add(this.SecondTPage);
			this.FiltersTabControl.Controls.Add(this.ThirdTPage);
			this.FiltersTabControl.Location = new System.Drawing.Point(10, 10);
			this.FiltersTabControl.Name = "FiltersTabControl";
			this.FiltersTabControl.SelectedIndex = 0;
			this.FiltersTabControl.Size = new System.Drawing.Size(472, 417);
			this.FiltersTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.FiltersTabControl.TabIndex = 0;
			// 
			// FirstTPage
			// 
			this.FirstTPage.Controls.Add(this.Exc1TabControl);
			this.FirstTPage.Controls.Add(this.Inc1TabControl);
			this.FirstTPage.Controls.Add(this.Exc1LoadButton);
			this.FirstTPage.Controls.Add(this.Inc1LoadButton);
			this.FirstTPage.Controls.Add(this.Exc1CheckBox);
			this.FirstTPage.Controls.Add(this.Inc1CheckBox);
			this.FirstTPage.Controls.Add(this.CapLabel);
			this.FirstTPage.Location = new System.Drawing.Point(4, 22);
			this.FirstTPage.Name = "FirstTPage";
			this.FirstTPage.Size = new System.Drawing.Size(464, 391);
			this.FirstTPage.TabIndex = 0;
			this.FirstTPage.Text = "Filter 1";
			// 
			// Exc1TabControl
			// 
			this.Exc1TabControl.Controls.Add(this.Exc1PlainTPage);
			this.Exc1TabControl.Controls.Add(this.Exc1WildcardTPage);
			this.Exc1TabControl.Controls.Add(this.Exc1RegexTPage);
			this.Exc1TabControl.Location = new System.Drawing.Point(48, 263);
			this.Exc1TabControl.Name = "Exc1TabControl";
			this.Exc1TabControl.SelectedIndex = 0;
			this.Exc1TabControl.Size = new System.Drawing.Size(373, 124);
			this.Exc1TabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.Exc1TabControl.TabIndex = 11;
			// 
			// Exc1PlainTPage
			// 
			this.Exc1PlainTPage.Controls.Add(this.Exc1PlainTextBox);
			this.Exc1PlainTPage.Location = new System.Drawing.Point(4, 22);
			this.Exc1PlainTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Exc1PlainTPage.Name = "Exc1PlainTPage";
			this.Exc1PlainTPage.Size = new System.Drawing.Size(365, 98);
			this.Exc1PlainTPage.TabIndex = 0;
			this.Exc1PlainTPage.Text = "Text";
			this.Exc1PlainTPage.UseVisualStyleBackColor = true;
			// 
			// Exc1PlainTextBox
			// 
			this.Exc1PlainTextBox.AcceptsReturn = true;
			this.Exc1PlainTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Exc1PlainTextBox.Location = new System.Drawing.Point(0, 0);
			this.Exc1PlainTextBox.Multiline = true;
			this.Exc1PlainTextBox.Name = "Exc1PlainTextBox";
			this.Exc1PlainTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Exc1PlainTextBox.Size = new System.Drawing.Size(365, 98);
			this.Exc1PlainTextBox.TabIndex = 2;
			this.Exc1PlainTextBox.WordWrap = false;
			// 
			// Exc1WildcardTPage
			// 
			this.Exc1WildcardTPage.Controls.Add(this.Exc1WildcardTextBox);
			this.Exc1WildcardTPage.Location = new System.Drawing.Point(4, 22);
			this.Exc1WildcardTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Exc1WildcardTPage.Name = "Exc1WildcardTPage";
			this.Exc1WildcardTPage.Size = new System.Drawing.Size(365, 98);
			this.Exc1WildcardTPage.TabIndex = 1;
			this.Exc1WildcardTPage.Text = "Wildcards";
			this.Exc1WildcardTPage.UseVisualStyleBackColor = true;
			// 
			// Exc1WildcardTextBox
			// 
			this.Exc1WildcardTextBox.AcceptsReturn = true;
			this.Exc1WildcardTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Exc1WildcardTextBox.Location = new System.Drawing.Point(0, 0);
			this.Exc1WildcardTextBox.Multiline = true;
			this.Exc1WildcardTextBox.Name = "Exc1WildcardTextBox";
			this.Exc1WildcardTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Exc1WildcardTextBox.Size = new System.Drawing.Size(365, 98);
			this.Exc1WildcardTextBox.TabIndex = 0;
			this.Exc1WildcardTextBox.WordWrap = false;
			// 
			// Exc1RegexTPage
			// 
			this.Exc1RegexTPage.Controls.Add(this.Exc1RegexTextBox);
			this.Exc1RegexTPage.Location = new System.Drawing.Point(4, 22);
			this.Exc1RegexTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Exc1RegexTPage.Name = "Exc1RegexTPage";
			this.Exc1RegexTPage.Size = new System.Drawing.Size(365, 98);
			this.Exc1RegexTPage.TabIndex = 2;
			this.Exc1RegexTPage.Text = "Regex";
			this.Exc1RegexTPage.UseVisualStyleBackColor = true;
			// 
			// Exc1RegexTextBox
			// 
			this.Exc1RegexTextBox.AcceptsReturn = true;
			this.Exc1RegexTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Exc1RegexTextBox.Location = new System.Drawing.Point(0, 0);
			this.Exc1RegexTextBox.Multiline = true;
			this.Exc1RegexTextBox.Name = "Exc1RegexTextBox";
			this.Exc1RegexTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Exc1RegexTextBox.Size = new System.Drawing.Size(365, 98);
			this.Exc1RegexTextBox.TabIndex = 0;
			this.Exc1RegexTextBox.WordWrap = false;
			// 
			// Inc1TabControl
			// 
			this.Inc1TabControl.Controls.Add(this.Inc1PlainTPage);
			this.Inc1TabControl.Controls.Add(this.Inc1WildcardTPage);
			this.Inc1TabControl.Controls.Add(this.Inc1RegexTPage);
			this.Inc1TabControl.Location = new System.Drawing.Point(48, 105);
			this.Inc1TabControl.Name = "Inc1TabControl";
			this.Inc1TabControl.SelectedIndex = 0;
			this.Inc1TabControl.Size = new System.Drawing.Size(373, 124);
			this.Inc1TabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.Inc1TabControl.TabIndex = 2;
			// 
			// Inc1PlainTPage
			// 
			this.Inc1PlainTPage.Controls.Add(this.Inc1PlainTextBox);
			this.Inc1PlainTPage.Location = new System.Drawing.Point(4, 22);
			this.Inc1PlainTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Inc1PlainTPage.Name = "Inc1PlainTPage";
			this.Inc1PlainTPage.Size = new System.Drawing.Size(365, 98);
			this.Inc1PlainTPage.TabIndex = 0;
			this.Inc1PlainTPage.Text = "Text";
			this.Inc1PlainTPage.UseVisualStyleBackColor = true;
			// 
			// Inc1PlainTextBox
			// 
			this.Inc1PlainTextBox.AcceptsReturn = true;
			this.Inc1PlainTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Inc1PlainTextBox.Location = new System.Drawing.Point(0, 0);
			this.Inc1PlainTextBox.Multiline = true;
			this.Inc1PlainTextBox.Name = "Inc1PlainTextBox";
			this.Inc1PlainTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Inc1PlainTextBox.Size = new System.Drawing.Size(365, 98);
			this.Inc1PlainTextBox.TabIndex = 2;
			this.Inc1PlainTextBox.WordWrap = false;
			// 
			// Inc1WildcardTPage
			// 
			this.Inc1WildcardTPage.Controls.Add(this.Inc1WildcardTextBox);
			this.Inc1WildcardTPage.Location = new System.Drawing.Point(4, 22);
			this.Inc1WildcardTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Inc1WildcardTPage.Name = "Inc1WildcardTPage";
			this.Inc1WildcardTPage.Size = new System.Drawing.Size(365, 98);
			this.Inc1WildcardTPage.TabIndex = 1;
			this.Inc1WildcardTPage.Text = "Wildcards";
			this.Inc1WildcardTPage.UseVisualStyleBackColor = true;
			// 
			// Inc1WildcardTextBox
			// 
			this.Inc1WildcardTextBox.AcceptsReturn = true;
			this.Inc1WildcardTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Inc1WildcardTextBox.Location = new System.Drawing.Point(0, 0);
			this.Inc1WildcardTextBox.Multiline = true;
			this.Inc1WildcardTextBox.Name = "Inc1WildcardTextBox";
			this.Inc1WildcardTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Inc1WildcardTextBox.Size = new System.Drawing.Size(365, 98);
			this.Inc1WildcardTextBox.TabIndex = 0;
			this.Inc1WildcardTextBox.WordWrap = false;
			// 
			// Inc1RegexTPage
			// 
			this.Inc1RegexTPage.Controls.Add(this.Inc1RegexTextBox);
			this.Inc1RegexTPage.Location = new System.Drawing.Point(4, 22);
			this.Inc1RegexTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Inc1RegexTPage.Name = "Inc1RegexTPage";
			this.Inc1RegexTPage.Size = new System.Drawing.Size(365, 98);
			this.Inc1RegexTPage.TabIndex = 2;
			this.Inc1RegexTPage.Text = "Regex";
			this.Inc1RegexTPage.UseVisualStyleBackColor = true;
			// 
			// Inc1RegexTextBox
			// 
			this.Inc1RegexTextBox.AcceptsReturn = true;
			this.Inc1RegexTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Inc1RegexTextBox.Location = new System.Drawing.Point(0, 0);
			this.Inc1RegexTextBox.Multiline = true;
			this.Inc1RegexTextBox.Name = "Inc1RegexTextBox";
			this.Inc1RegexTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Inc1RegexTextBox.Size = new System.Drawing.Size(365, 98);
			this.Inc1RegexTextBox.TabIndex = 0;
			this.Inc1RegexTextBox.WordWrap = false;
			// 
			// Exc1LoadButton
			// 
			this.Exc1LoadButton.FlatAppearance.BorderSize = 0;
			this.Exc1LoadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Exc1LoadButton.Image = ImageResources.BrowseIcon();
			this.Exc1LoadButton.Location = new System.Drawing.Point(427, 285);
			this.Exc1LoadButton.Name = "Exc1LoadButton";
			this.Exc1LoadButton.Size = new System.Drawing.Size(24, 24);
			this.Exc1LoadButton.TabIndex = 12;
			this.Exc1LoadButton.UseVisualStyleBackColor = true;
			this.Exc1LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
			// 
			// Inc1LoadButton
			// 
			this.Inc1LoadButton.FlatAppearance.BorderSize = 0;
			this.Inc1LoadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Inc1LoadButton.Image = ImageResources.BrowseIcon();
			this.Inc1LoadButton.Location = new System.Drawing.Point(427, 127);
			this.Inc1LoadButton.Name = "Inc1LoadButton";
			this.Inc1LoadButton.Size = new System.Drawing.Size(24, 24);
			this.Inc1LoadButton.TabIndex = 3;
			this.Inc1LoadButton.UseVisualStyleBackColor = true;
			this.Inc1LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
			// 
			// Exc1CheckBox
			// 
			this.Exc1CheckBox.AutoSize = true;
			this.Exc1CheckBox.Location = new System.Drawing.Point(48, 241);
			this.Exc1CheckBox.Name = "Exc1CheckBox";
			this.Exc1CheckBox.Size = new System.Drawing.Size(74, 17);
			this.Exc1CheckBox.TabIndex = 10;
			this.Exc1CheckBox.Text = "Exclude";
			this.Exc1CheckBox.UseVisualStyleBackColor = true;
			this.Exc1CheckBox.CheckedChanged += new System.EventHandler(this.ChkCheckedChanged);
			// 
			// Inc1CheckBox
			// 
			this.Inc1CheckBox.AutoSize = true;
			this.Inc1CheckBox.Location = new System.Drawing.Point(48, 83);
			this.Inc1CheckBox.Name = "Inc1CheckBox";
			this.Inc1CheckBox.Size = new System.Drawing.Size(71, 17);
			this.Inc1CheckBox.TabIndex = 1;
			this.Inc1CheckBox.Text = "Include";
			this.Inc1CheckBox.UseVisualStyleBackColor = true;
			this.Inc1CheckBox.CheckedChanged += new System.EventHandler(this.ChkCheckedChanged);
			// 
			// CapLabel
			// 
			this.CapLabel.Location = new System.Drawing.Point(48, 16);
			this.CapLabel.Name = "CapLabel";
			this.CapLabel.Size = new System.Drawing.Size(403, 64);
			this.CapLabel.TabIndex = 0;
			// 
			// SecondTPage
			// 
			this.SecondTPage.Controls.Add(this.Exc2TabControl);
			this.SecondTPage.Controls.Add(this.Inc2TabControl);
			this.SecondTPage.Controls.Add(this.Exc2LoadButton);
			this.SecondTPage.Controls.Add(this.Inc2LoadButton);
			this.SecondTPage.Controls.Add(this.Exc2CheckBox);
			this.SecondTPage.Controls.Add(this.Inc2CheckBox);
			this.SecondTPage.Controls.Add(this.CapLabel2);
			this.SecondTPage.Location = new System.Drawing.Point(4, 22);
			this.SecondTPage.Name = "SecondTPage";
			this.SecondTPage.Size = new System.Drawing.Size(464, 391);
			this.SecondTPage.TabIndex = 1;
			this.SecondTPage.Text = "Filter 2";
			// 
			// Exc2TabControl
			// 
			this.Exc2TabControl.Controls.Add(this.Exc2PlainTPage);
			this.Exc2TabControl.Controls.Add(this.Exc2WildcardTPage);
			this.Exc2TabControl.Controls.Add(this.Exc2RegexTPage);
			this.Exc2TabControl.Location = new System.Drawing.Point(48, 263);
			this.Exc2TabControl.Margin = new System.Windows.Forms.Padding(0);
			this.Exc2TabControl.Name = "Exc2TabControl";
			this.Exc2TabControl.SelectedIndex = 0;
			this.Exc2TabControl.Size = new System.Drawing.Size(373, 124);
			this.Exc2TabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.Exc2TabControl.TabIndex = 11;
			// 
			// Exc2PlainTPage
			// 
			this.Exc2PlainTPage.Controls.Add(this.Exc2PlainTextBox);
			this.Exc2PlainTPage.Location = new System.Drawing.Point(4, 22);
			this.Exc2PlainTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Exc2PlainTPage.Name = "Exc2PlainTPage";
			this.Exc2PlainTPage.Size = new System.Drawing.Size(365, 98);
			this.Exc2PlainTPage.TabIndex = 0;
			this.Exc2PlainTPage.Text = "Text";
			this.Exc2PlainTPage.UseVisualStyleBackColor = true;
			// 
			// Exc2PlainTextBox
			// 
			this.Exc2PlainTextBox.AcceptsReturn = true;
			this.Exc2PlainTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Exc2PlainTextBox.Location = new System.Drawing.Point(0, 0);
			this.Exc2PlainTextBox.Multiline = true;
			this.Exc2PlainTextBox.Name = "Exc2PlainTextBox";
			this.Exc2PlainTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Exc2PlainTextBox.Size = new System.Drawing.Size(365, 98);
			this.Exc2PlainTextBox.TabIndex = 2;
			this.Exc2PlainTextBox.WordWrap = false;
			// 
			// Exc2WildcardTPage
			// 
			this.Exc2WildcardTPage.Controls.Add(this.Exc2WildcardTextBox);
			this.Exc2WildcardTPage.Location = new System.Drawing.Point(4, 22);
			this.Exc2WildcardTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Exc2WildcardTPage.Name = "Exc2WildcardTPage";
			this.Exc2WildcardTPage.Size = new System.Drawing.Size(365, 98);
			this.Exc2WildcardTPage.TabIndex = 1;
			this.Exc2WildcardTPage.Text = "Wildcards";
			this.Exc2WildcardTPage.UseVisualStyleBackColor = true;
			// 
			// Exc2WildcardTextBox
			// 
			this.Exc2WildcardTextBox.AcceptsReturn = true;
			this.Exc2WildcardTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Exc2WildcardTextBox.Location = new System.Drawing.Point(0, 0);
			this.Exc2WildcardTextBox.Multiline = true;
			this.Exc2WildcardTextBox.Name = "Exc2WildcardTextBox";
			this.Exc2WildcardTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Exc2WildcardTextBox.Size = new System.Drawing.Size(365, 98);
			this.Exc2WildcardTextBox.TabIndex = 0;
			this.Exc2WildcardTextBox.WordWrap = false;
			// 
			// Exc2RegexTPage
			// 
			this.Exc2RegexTPage.Controls.Add(this.Exc2RegexTextBox);
			this.Exc2RegexTPage.Location = new System.Drawing.Point(4, 22);
			this.Exc2RegexTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Exc2RegexTPage.Name = "Exc2RegexTPage";
			this.Exc2RegexTPage.Size = new System.Drawing.Size(365, 98);
			this.Exc2RegexTPage.TabIndex = 2;
			this.Exc2RegexTPage.Text = "Regex";
			this.Exc2RegexTPage.UseVisualStyleBackColor = true;
			// 
			// Exc2RegexTextBox
			// 
			this.Exc2RegexTextBox.AcceptsReturn = true;
			this.Exc2RegexTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Exc2RegexTextBox.Location = new System.Drawing.Point(0, 0);
			this.Exc2RegexTextBox.Multiline = true;
			this.Exc2RegexTextBox.Name = "Exc2RegexTextBox";
			this.Exc2RegexTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Exc2RegexTextBox.Size = new System.Drawing.Size(365, 98);
			this.Exc2RegexTextBox.TabIndex = 0;
			this.Exc2RegexTextBox.WordWrap = false;
			// 
			// Inc2TabControl
			// 
			this.Inc2TabControl.Controls.Add(this.Inc2PlainTPage);
			this.Inc2TabControl.Controls.Add(this.Inc2WildcardTPage);
			this.Inc2TabControl.Controls.Add(this.Inc2RegexTPage);
			this.Inc2TabControl.Location = new System.Drawing.Point(48, 105);
			this.Inc2TabControl.Margin = new System.Windows.Forms.Padding(0);
			this.Inc2TabControl.Name = "Inc2TabControl";
			this.Inc2TabControl.SelectedIndex = 0;
			this.Inc2TabControl.Size = new System.Drawing.Size(373, 124);
			this.Inc2TabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.Inc2TabControl.TabIndex = 2;
			// 
			// Inc2PlainTPage
			// 
			this.Inc2PlainTPage.Controls.Add(this.Inc2PlainTextBox);
			this.Inc2PlainTPage.Location = new System.Drawing.Point(4, 22);
			this.Inc2PlainTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Inc2PlainTPage.Name = "Inc2PlainTPage";
			this.Inc2PlainTPage.Size = new System.Drawing.Size(365, 98);
			this.Inc2PlainTPage.TabIndex = 0;
			this.Inc2PlainTPage.Text = "Text";
			this.Inc2PlainTPage.UseVisualStyleBackColor = true;
			// 
			// Inc2PlainTextBox
			// 
			this.Inc2PlainTextBox.AcceptsReturn = true;
			this.Inc2PlainTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Inc2PlainTextBox.Location = new System.Drawing.Point(0, 0);
			this.Inc2PlainTextBox.Multiline = true;
			this.Inc2PlainTextBox.Name = "Inc2PlainTextBox";
			this.Inc2PlainTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Inc2PlainTextBox.Size = new System.Drawing.Size(365, 98);
			this.Inc2PlainTextBox.TabIndex = 2;
			this.Inc2PlainTextBox.WordWrap = false;
			// 
			// Inc2WildcardTPage
			// 
			this.Inc2WildcardTPage.Controls.Add(this.Inc2WildcardTextBox);
			this.Inc2WildcardTPage.Location = new System.Drawing.Point(4, 22);
			this.Inc2WildcardTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Inc2WildcardTPage.Name = "Inc2WildcardTPage";
			this.Inc2WildcardTPage.Size = new System.Drawing.Size(365, 98);
			this.Inc2WildcardTPage.TabIndex = 1;
			this.Inc2WildcardTPage.Text = "Wildcards";
			this.Inc2WildcardTPage.UseVisualStyleBackColor = true;
			// 
			// Inc2WildcardTextBox
			// 
			this.Inc2WildcardTextBox.AcceptsReturn = true;
			this.Inc2WildcardTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Inc2WildcardTextBox.Location = new System.Drawing.Point(0, 0);
			this.Inc2WildcardTextBox.Multiline = true;
			this.Inc2WildcardTextBox.Name = "Inc2WildcardTextBox";
			this.Inc2WildcardTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Inc2WildcardTextBox.Size = new System.Drawing.Size(365, 98);
			this.Inc2WildcardTextBox.TabIndex = 0;
			this.Inc2WildcardTextBox.WordWrap = false;
			// 
			// Inc2RegexTPage
			// 
			this.Inc2RegexTPage.Controls.Add(this.Inc2RegexTextBox);
			this.Inc2RegexTPage.Location = new System.Drawing.Point(4, 22);
			this.Inc2RegexTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Inc2RegexTPage.Name = "Inc2RegexTPage";
			this.Inc2RegexTPage.Size = new System.Drawing.Size(365, 98);
			this.Inc2RegexTPage.TabIndex = 2;
			this.Inc2RegexTPage.Text = "Regex";
			this.Inc2RegexTPage.UseVisualStyleBackColor = true;
			// 
			// Inc2RegexTextBox
			// 
			this.Inc2RegexTextBox.AcceptsReturn = true;
			this.Inc2RegexTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Inc2RegexTextBox.Location = new System.Drawing.Point(0, 0);
			this.Inc2RegexTextBox.Multiline = true;
			this.Inc2RegexTextBox.Name = "Inc2RegexTextBox";
			this.Inc2RegexTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Inc2RegexTextBox.Size = new System.Drawing.Size(365, 98);
			this.Inc2RegexTextBox.TabIndex = 0;
			this.Inc2RegexTextBox.WordWrap = false;
			// 
			// Exc2LoadButton
			// 
			this.Exc2LoadButton.FlatAppearance.BorderSize = 0;
			this.Exc2LoadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Exc2LoadButton.Image = ImageResources.BrowseIcon();
			this.Exc2LoadButton.Location = new System.Drawing.Point(427, 285);
			this.Exc2LoadButton.Name = "Exc2LoadButton";
			this.Exc2LoadButton.Size = new System.Drawing.Size(24, 24);
			this.Exc2LoadButton.TabIndex = 12;
			this.Exc2LoadButton.UseVisualStyleBackColor = true;
			this.Exc2LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
			// 
			// Inc2LoadButton
			// 
			this.Inc2LoadButton.FlatAppearance.BorderSize = 0;
			this.Inc2LoadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Inc2LoadButton.Image = ImageResources.BrowseIcon();
			this.Inc2LoadButton.Location = new System.Drawing.Point(427, 127);
			this.Inc2LoadButton.Name = "Inc2LoadButton";
			this.Inc2LoadButton.Size = new System.Drawing.Size(24, 24);
			this.Inc2LoadButton.TabIndex = 3;
			this.Inc2LoadButton.UseVisualStyleBackColor = true;
			this.Inc2LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
			// 
			// Exc2CheckBox
			// 
			this.Exc2CheckBox.AutoSize = true;
			this.Exc2CheckBox.Location = new System.Drawing.Point(48, 241);
			this.Exc2CheckBox.Name = "Exc2CheckBox";
			this.Exc2CheckBox.Size = new System.Drawing.Size(74, 17);
			this.Exc2CheckBox.TabIndex = 10;
			this.Exc2CheckBox.Text = "Exclude";
			this.Exc2CheckBox.UseVisualStyleBackColor = true;
			this.Exc2CheckBox.CheckedChanged += new System.EventHandler(this.ChkCheckedChanged);
			// 
			// Inc2CheckBox
			// 
			this.Inc2CheckBox.AutoSize = true;
			this.Inc2CheckBox.Location = new System.Drawing.Point(48, 83);
			this.Inc2CheckBox.Name = "Inc2CheckBox";
			this.Inc2CheckBox.Size = new System.Drawing.Size(71, 17);
			this.Inc2CheckBox.TabIndex = 1;
			this.Inc2CheckBox.Text = "Include";
			this.Inc2CheckBox.UseVisualStyleBackColor = true;
			this.Inc2CheckBox.CheckedChanged += new System.EventHandler(this.ChkCheckedChanged);
			// 
			// CapLabel2
			// 
			this.CapLabel2.Location = new System.Drawing.Point(48, 16);
			this.CapLabel2.Name = "CapLabel2";
			this.CapLabel2.Size = new System.Drawing.Size(403, 64);
			this.CapLabel2.TabIndex = 1;
			// 
			// ThirdTPage
			// 
			this.ThirdTPage.Controls.Add(this.SizePictureBox);
			this.ThirdTPage.Controls.Add(this.Exc3TabControl);
			this.ThirdTPage.Controls.Add(this.Inc3TabControl);
			this.ThirdTPage.Controls.Add(this.Exc3LoadButton);
			this.ThirdTPage.Controls.Add(this.Inc3LoadButton);
			this.ThirdTPage.Controls.Add(this.Exc3CheckBox);
			this.ThirdTPage.Controls.Add(this.Inc3CheckBox);
			this.ThirdTPage.Controls.Add(this.CapLabel3);
			this.ThirdTPage.Location = new System.Drawing.Point(4, 22);
			this.ThirdTPage.Name = "ThirdTPage";
			this.ThirdTPage.Size = new System.Drawing.Size(464, 391);
			this.ThirdTPage.TabIndex = 2;
			this.ThirdTPage.Text = "Filter 3";
			// 
			// SizePictureBox
			// 
			this.SizePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.SizePictureBox.Location = new System.Drawing.Point(429, 364);
			this.SizePictureBox.Name = "SizePictureBox";
			this.SizePictureBox.Size = new System.Drawing.Size(22, 19);
			this.SizePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.SizePictureBox.TabIndex = 5;
			this.SizePictureBox.TabStop = false;
			this.SizePictureBox.Resize += new System.EventHandler(this.ResizeTabsHandler);
			// 
			// Exc3TabControl
			// 
			this.Exc3TabControl.Controls.Add(this.Exc3PlainTPage);
			this.Exc3TabControl.Controls.Add(this.Exc3WildcardTPage);
			this.Exc3TabControl.Controls.Add(this.Exc3RegexTPage);
			this.Exc3TabControl.Location = new System.Drawing.Point(48, 263);
			this.Exc3TabControl.Name = "Exc3TabControl";
			this.Exc3TabControl.SelectedIndex = 0;
			this.Exc3TabControl.Size = new System.Drawing.Size(373, 124);
			this.Exc3TabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.Exc3TabControl.TabIndex = 11;
			// 
			// Exc3PlainTPage
			// 
			this.Exc3PlainTPage.Controls.Add(this.Exc3PlainTextBox);
			this.Exc3PlainTPage.Location = new System.Drawing.Point(4, 22);
			this.Exc3PlainTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Exc3PlainTPage.Name = "Exc3PlainTPage";
			this.Exc3PlainTPage.Size = new System.Drawing.Size(365, 98);
			this.Exc3PlainTPage.TabIndex = 0;
			this.Exc3PlainTPage.Text = "Text";
			this.Exc3PlainTPage.UseVisualStyleBackColor = true;
			// 
			// Exc3PlainTextBox
			// 
			this.Exc3PlainTextBox.AcceptsReturn = true;
			this.Exc3PlainTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Exc3PlainTextBox.Location = new System.Drawing.Point(0, 0);
			this.Exc3PlainTextBox.Multiline = true;
			this.Exc3PlainTextBox.Name = "Exc3PlainTextBox";
			this.Exc3PlainTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Exc3PlainTextBox.Size = new System.Drawing.Size(365, 98);
			this.Exc3PlainTextBox.TabIndex = 2;
			this.Exc3PlainTextBox.WordWrap = false;
			// 
			// Exc3WildcardTPage
			// 
			this.Exc3WildcardTPage.Controls.Add(this.Exc3WildcardTextBox);
			this.Exc3WildcardTPage.Location = new System.Drawing.Point(4, 22);
			this.Exc3WildcardTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Exc3WildcardTPage.Name = "Exc3WildcardTPage";
			this.Exc3WildcardTPage.Size = new System.Drawing.Size(365, 98);
			this.Exc3WildcardTPage.TabIndex = 1;
			this.Exc3WildcardTPage.Text = "Wildcards";
			this.Exc3WildcardTPage.UseVisualStyleBackColor = true;
			// 
			// Exc3WildcardTextBox
			// 
			this.Exc3WildcardTextBox.AcceptsReturn = true;
			this.Exc3WildcardTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Exc3WildcardTextBox.Location = new System.Drawing.Point(0, 0);
			this.Exc3WildcardTextBox.Multiline = true;
			this.Exc3WildcardTextBox.Name = "Exc3WildcardTextBox";
			this.Exc3WildcardTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Exc3WildcardTextBox.Size = new System.Drawing.Size(365, 98);
			this.Exc3WildcardTextBox.TabIndex = 0;
			this.Exc3WildcardTextBox.WordWrap = false;
			// 
			// Exc3RegexTPage
			// 
			this.Exc3RegexTPage.Controls.Add(this.Exc3RegexTextBox);
			this.Exc3RegexTPage.Location = new System.Drawing.Point(4, 22);
			this.Exc3RegexTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Exc3RegexTPage.Name = "Exc3RegexTPage";
			this.Exc3RegexTPage.Size = new System.Drawing.Size(365, 98);
			this.Exc3RegexTPage.TabIndex = 2;
			this.Exc3RegexTPage.Text = "Regex";
			this.Exc3RegexTPage.UseVisualStyleBackColor = true;
			// 
			// Exc3RegexTextBox
			// 
			this.Exc3RegexTextBox.AcceptsReturn = true;
			this.Exc3RegexTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Exc3RegexTextBox.Location = new System.Drawing.Point(0, 0);
			this.Exc3RegexTextBox.Multiline = true;
			this.Exc3RegexTextBox.Name = "Exc3RegexTextBox";
			this.Exc3RegexTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Exc3RegexTextBox.Size = new System.Drawing.Size(365, 98);
			this.Exc3RegexTextBox.TabIndex = 0;
			this.Exc3RegexTextBox.WordWrap = false;
			// 
			// Inc3TabControl
			// 
			this.Inc3TabControl.Controls.Add(this.Inc3PlainTPage);
			this.Inc3TabControl.Controls.Add(this.Inc3WildcardTPage);
			this.Inc3TabControl.Controls.Add(this.Inc3RegexTPage);
			this.Inc3TabControl.Location = new System.Drawing.Point(48, 105);
			this.Inc3TabControl.Name = "Inc3TabControl";
			this.Inc3TabControl.SelectedIndex = 0;
			this.Inc3TabControl.Size = new System.Drawing.Size(373, 124);
			this.Inc3TabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.Inc3TabControl.TabIndex = 2;
			// 
			// Inc3PlainTPage
			// 
			this.Inc3PlainTPage.Controls.Add(this.Inc3PlainTextBox);
			this.Inc3PlainTPage.Location = new System.Drawing.Point(4, 22);
			this.Inc3PlainTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Inc3PlainTPage.Name = "Inc3PlainTPage";
			this.Inc3PlainTPage.Size = new System.Drawing.Size(365, 98);
			this.Inc3PlainTPage.TabIndex = 0;
			this.Inc3PlainTPage.Text = "Text";
			this.Inc3PlainTPage.UseVisualStyleBackColor = true;
			// 
			// Inc3PlainTextBox
			// 
			this.Inc3PlainTextBox.AcceptsReturn = true;
			this.Inc3PlainTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Inc3PlainTextBox.Location = new System.Drawing.Point(0, 0);
			this.Inc3PlainTextBox.Multiline = true;
			this.Inc3PlainTextBox.Name = "Inc3PlainTextBox";
			this.Inc3PlainTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Inc3PlainTextBox.Size = new System.Drawing.Size(365, 98);
			this.Inc3PlainTextBox.TabIndex = 2;
			this.Inc3PlainTextBox.WordWrap = false;
			// 
			// Inc3WildcardTPage
			// 
			this.Inc3WildcardTPage.Controls.Add(this.Inc3WildcardTextBox);
			this.Inc3WildcardTPage.Location = new System.Drawing.Point(4, 22);
			this.Inc3WildcardTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Inc3WildcardTPage.Name = "Inc3WildcardTPage";
			this.Inc3WildcardTPage.Size = new System.Drawing.Size(365, 98);
			this.Inc3WildcardTPage.TabIndex = 1;
			this.Inc3WildcardTPage.Text = "Wildcards";
			this.Inc3WildcardTPage.UseVisualStyleBackColor = true;
			// 
			// Inc3WildcardTextBox
			// 
			this.Inc3WildcardTextBox.AcceptsReturn = true;
			this.Inc3WildcardTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Inc3WildcardTextBox.Location = new System.Drawing.Point(0, 0);
			this.Inc3WildcardTextBox.Multiline = true;
			this.Inc3WildcardTextBox.Name = "Inc3WildcardTextBox";
			this.Inc3WildcardTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Inc3WildcardTextBox.Size = new System.Drawing.Size(365, 98);
			this.Inc3WildcardTextBox.TabIndex = 0;
			this.Inc3WildcardTextBox.WordWrap = false;
			// 
			// Inc3RegexTPage
			// 
			this.Inc3RegexTPage.Controls.Add(this.Inc3RegexTextBox);
			this.Inc3RegexTPage.Location = new System.Drawing.Point(4, 22);
			this.Inc3RegexTPage.Margin = new System.Windows.Forms.Padding(0);
			this.Inc3RegexTPage.Name = "Inc3RegexTPage";
			this.Inc3RegexTPage.Size = new System.Drawing.Size(365, 98);
			this.Inc3RegexTPage.TabIndex = 2;
			this.Inc3RegexTPage.Text = "Regex";
			this.Inc3RegexTPage.UseVisualStyleBackColor = true;
			// 
			// Inc3RegexTextBox
			// 
			this.Inc3RegexTextBox.AcceptsReturn = true;
			this.Inc3RegexTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Inc3RegexTextBox.Location = new System.Drawing.Point(0, 0);
			this.Inc3RegexTextBox.Multiline = true;
			this.Inc3RegexTextBox.Name = "Inc3RegexTextBox";
			this.Inc3RegexTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Inc3RegexTextBox.Size = new System.Drawing.Size(365, 98);
			this.Inc3RegexTextBox.TabIndex = 0;
			this.Inc3RegexTextBox.WordWrap = false;
			// 
			// Exc3LoadButton
			// 
			this.Exc3LoadButton.FlatAppearance.BorderSize = 0;
			this.Exc3LoadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Exc3LoadButton.Image = ImageResources.BrowseIcon();
			this.Exc3LoadButton.Location = new System.Drawing.Point(427, 285);
			this.Exc3LoadButton.Name = "Exc3LoadButton";
			this.Exc3LoadButton.Size = new System.Drawing.Size(24, 24);
			this.Exc3LoadButton.TabIndex = 12;
			this.Exc3LoadButton.UseVisualStyleBackColor = true;
			this.Exc3LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
			// 
			// Inc3LoadButton
			// 
			this.Inc3LoadButton.FlatAppearance.BorderSize = 0;
			this.Inc3LoadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Inc3LoadButton.Image = ImageResources.BrowseIcon();
			this.Inc3LoadButton.Location = new System.Drawing.Point(427, 127);
			this.Inc3LoadButton.Name = "Inc3LoadButton";
			this.Inc3LoadButton.Size = new System.Drawing.Size(24, 24);
			this.Inc3LoadButton.TabIndex = 3;
			this.Inc3LoadButton.UseVisualStyleBackColor = true;
			this.Inc3LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
			// 
			// Exc3CheckBox
			// 
			this.Exc3CheckBox.AutoSize = true;
			this.Exc3CheckBox.Location = new System.Drawing.Point(48, 241);
			this.Exc3CheckBox.Name = "Exc3CheckBox";
			this.Exc3CheckBox.Size = new System.Drawing.Size(74, 17);
			this.Exc3CheckBox.TabIndex = 10;
			this.Exc3CheckBox.Text = "Exclude";
			this.Exc3CheckBox.UseVisualStyleBackColor = true;
			this.Exc3CheckBox.CheckedChanged += new System.EventHandler(this.ChkCheckedChanged);
			// 
			// Inc3CheckBox
			// 
			this.Inc3CheckBox.AutoSize = true;
			this.Inc3CheckBox.Location = new System.Drawing.Point(48, 83);
			this.Inc3CheckBox.Name = "Inc3CheckBox";
			this.Inc3CheckBox.Size = new System.Drawing.Size(71, 17);
			this.Inc3CheckBox.TabIndex = 1;
			this.Inc3CheckBox.Text = "Include";
			this.Inc3CheckBox.UseVisualStyleBackColor = true;
			this.Inc3CheckBox.CheckedChanged += new System.EventHandler(this.ChkCheckedChanged);
			// 
			// CapLabel3
			// 
			this.CapLabel3.Location = new System.Drawing.Point(48, 16);
			this.CapLabel3.Name = "CapLabel3";
			this.CapLabel3.Size = new System.Drawing.Size(403, 64);
			this.CapLabel3.TabIndex = 1;
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(296, 435);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(90, 23);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Clickext);
			// 
			// CancelDlgButton
			// 
			this.CancelDlgButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelDlgButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CancelDlgButton.Location = new System.Drawing.Point(392, 435);
			this.CancelDlgButton.Name = "CancelDlgButton";
			this.CancelDlgButton.Size = new System.Drawing.Size(90, 23);
			this.CancelDlgButton.TabIndex = 2;
			this.CancelDlgButton.Text = "Cancel";
			this.CancelDlgButton.Click += new System.EventHandler(this.CancelButton_Clickext);
			// 
			// SpareButton1
			// 
			this.SpareButton1.Location = new System.Drawing.Point(10, 435);
			this.SpareButton1.Name = "SpareButton1";
			this.SpareButton1.Size = new System.Drawing.Size(90, 23);
			this.SpareButton1.TabIndex = 3;
			this.SpareButton1.UseVisualStyleBackColor = true;
			this.SpareButton1.Visible = false;
			// 
			// SpareButton2
			// 
			this.SpareButton2.Location = new System.Drawing.Point(106, 435);
			this.SpareButton2.Name = "SpareButton2";
			this.SpareButton2.Size = new System.Drawing.Size(90, 23);
			this.SpareButton2.TabIndex = 4;
			this.SpareButton2.UseVisualStyleBackColor = true;
			this.SpareButton2.Visible = false;
			// 
			// FilterDialog
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelDlgButton;
			this.ClientSize = new System.Drawing.Size(494, 468);
			this.Controls.Add(this.SpareButton2);
			this.Controls.Add(this.SpareButton1);
			this.Controls.Add(this.CancelDlgButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.FiltersTabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilterDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Shown += new System.EventHandler(this.ResizeTabsHandler);
			this.FiltersTabControl.ResumeLayout(false);
			this.FirstTPage.ResumeLayout(false);
			this.FirstTPage.PerformLayout();
			this.Exc1TabControl.ResumeLayout(false);
			this.Exc1PlainTPage.ResumeLayout(false);
			this.Exc1PlainTPage.PerformLayout();
			this.Exc1WildcardTPage.ResumeLayout(false);
			this.Exc1WildcardTPage.PerformLayout();
			this.Exc1RegexTPage.ResumeLayout(false);
			this.Exc1RegexTPage.PerformLayout();
			this.Inc1TabControl.ResumeLayout(false);
			this.Inc1PlainTPage.ResumeLayout(false);
			this.Inc1PlainTPage.PerformLayout();
			this.Inc1WildcardTPage.ResumeLayout(false);
			this.Inc1WildcardTPage.PerformLayout();
			this.Inc1RegexTPage.ResumeLayout(false);
			this.Inc1RegexTPage.PerformLayout();
			this.SecondTPage.ResumeLayout(false);
			this.SecondTPage.PerformLayout();
			this.Exc2TabControl.ResumeLayout(false);
			this.Exc2PlainTPage.ResumeLayout(false);
			this.Exc2PlainTPage.PerformLayout();
			this.Exc2WildcardTPage.ResumeLayout(false);
			this.Exc2WildcardTPage.PerformLayout();
			this.Exc2RegexTPage.ResumeLayout(false);
			this.Exc2RegexTPage.PerformLayout();
			this.Inc2TabControl.ResumeLayout(false);
			this.Inc2PlainTPage.ResumeLayout(false);
			this.Inc2PlainTPage.PerformLayout();
			this.Inc2WildcardTPage.ResumeLayout(false);
			this.Inc2WildcardTPage.PerformLayout();
			this.Inc2RegexTPage.ResumeLayout(false);
			this.Inc2RegexTPage.PerformLayout();
			this.ThirdTPage.ResumeLayout(false);
			this.ThirdTPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SizePictureBox)).EndInit();
			this.Exc3TabControl.ResumeLayout(false);
			this.Exc3PlainTPage.ResumeLayout(false);
			this.Exc3PlainTPage.PerformLayout();
			this.Exc3WildcardTPage.ResumeLayout(false);
			this.Exc3WildcardTPage.PerformLayout();
			this.Exc3RegexTPage.ResumeLayout(false);
			this.Exc3RegexTPage.PerformLayout();
			this.Inc3TabControl.ResumeLayout(false);
			this.Inc3PlainTPage.ResumeLayout(false);
			this.Inc3PlainTPage.PerformLayout();
			this.Inc3WildcardTPage.ResumeLayout(false);
			this.Inc3WildcardTPage.PerformLayout();
			this.Inc3RegexTPage.ResumeLayout(false);
			this.Inc3RegexTPage.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Метод объединяет строки в текст, пропуская пустые
		/// </summary>
		/// <param name="lines">строки</param>
		/// <returns>текст</returns>
		public string ConcatLines(string[] lines)
		{
			// A null list maps to null, which the TextBox treats as empty text.
			if (lines == null)
			{
				return null;
			}
			// Each kept line gets a CRLF and the trailing ones are trimmed at the end; for example
			// ["a", "", "b"] becomes "a\r\nb\r\n" and then "a\r\nb", and an empty array gives "".
			string result = "";
			foreach (string item in lines)
			{
				// Only exactly empty entries are skipped; a line of spaces is kept as written.
				if (item == "")
				{
					continue;
				}
				result = result + item + "\r\n";
			}
			// Trims every trailing CR and LF, including any that belonged to the last item itself.
			return result.TrimEnd(new char[]{'\r', '\n'});
		}

		/// <summary>
		/// Метод возвращает набор ограничений для текущей схемы диалогового окна
		/// </summary>
		private IDocumentExporter GetConstrains()
		{
			// FirstMode selects the parsing constraints; any other mode value falls through to the
			// download constraints.
			if (currset == FirstMode)
			{
				return project.parsingConstrains;
			}
			return project.downloadConstrains;
		}

		/// <summary>
		/// Метод выводит на соответствующие контролы параметры проекта
		/// </summary>
		public void LoadConstraintChecks()
		{
			if (project == null)
			{
				return;
			}
			// Each group uses its own IDocumentExporter list pair; the three LoadState values pick
			// the page, with Idle for plain text, Loading for wildcards and Loaded for regex.
			IDocumentExporter constrains = GetConstrains();

			// Group 1 maps to description inclusion and exclusion, group 2 to URL, group 3 to file
			// name; the OK handler writes the same flags back in the same order.
			Inc1CheckBox.Checked = constrains.IsDescriptionInclusionEnabled();
			Exc1CheckBox.Checked = constrains.IsDescriptionExclusionEnabled();
			Inc2CheckBox.Checked = constrains.IsUrlInclusionEnabled();
			Exc2CheckBox.Checked = constrains.IsUrlExclusionEnabled();
			Inc3CheckBox.Checked = constrains.IsFileNameInclusionEnabled();
			Exc3CheckBox.Checked = constrains.IsFileNameExclusionEnabled();

			// Include 1 reads Fields and Exclude 1 reads Values, Include 2 Names and Exclude 2
			// Links, Include 3 Aliases and Exclude 3 History; OKButton_Clickext writes through the
			// matching Write methods.
			Inc1PlainTextBox.Text = this.ConcatLines(constrains.ReadFields(Defaults.LoadState.Idle));
			Inc1WildcardTextBox.Text = this.ConcatLines(constrains.ReadFields(Defaults.LoadState.Loading));
			Inc1RegexTextBox.Text = this.ConcatLines(constrains.ReadFields(Defaults.LoadState.Loaded));
			Exc1PlainTextBox.Text = this.ConcatLines(constrains.ReadValues(Defaults.LoadState.Idle));
			Exc1WildcardTextBox.Text = this.ConcatLines(constrains.ReadValues(Defaults.LoadState.Loading));
			Exc1RegexTextBox.Text = this.ConcatLines(constrains.ReadValues(Defaults.LoadState.Loaded));
			Inc2PlainTextBox.Text = this.ConcatLines(constrains.ReadNames(Defaults.LoadState.Idle));
			Inc2WildcardTextBox.Text = this.ConcatLines(constrains.ReadNames(Defaults.LoadState.Loading));
			Inc2RegexTextBox.Text = this.ConcatLines(constrains.ReadNames(Defaults.LoadState.Loaded));
			Exc2PlainTextBox.Text = this.ConcatLines(constrains.ReadLinks(Defaults.LoadState.Idle));
			Exc2WildcardTextBox.Text = this.ConcatLines(constrains.ReadLinks(Defaults.LoadState.Loading));
			Exc2RegexTextBox.Text = this.ConcatLines(constrains.ReadLinks(Defaults.LoadState.Loaded));
			Inc3PlainTextBox.Text = this.ConcatLines(constrains.ReadAliases(Defaults.LoadState.Idle));
			Inc3WildcardTextBox.Text = this.ConcatLines(constrains.ReadAliases(Defaults.LoadState.Loading));
			Inc3RegexTextBox.Text = this.ConcatLines(constrains.ReadAliases(Defaults.LoadState.Loaded));
			Exc3PlainTextBox.Text = this.ConcatLines(constrains.ReadHistory(Defaults.LoadState.Idle));
			Exc3WildcardTextBox.Text = this.ConcatLines(constrains.ReadHistory(Defaults.LoadState.Loading));
			Exc3RegexTextBox.Text = this.ConcatLines(constrains.ReadHistory(Defaults.LoadState.Loaded));

			// Set explicitly because CheckedChanged fires only when the value changes; a checkbox
			// that stays unchecked would otherwise leave its group enabled.
			Inc1TabControl.Enabled = Inc1CheckBox.Checked;
			Exc1TabControl.Enabled = Exc1CheckBox.Checked;
			Inc2TabControl.Enabled = Inc2CheckBox.Checked;
			Exc2TabControl.Enabled = Exc2CheckBox.Checked;
			Inc3TabControl.Enabled = Inc3CheckBox.Checked;
			Exc3TabControl.Enabled = Exc3CheckBox.Checked;
			Inc1LoadButton.Enabled = Inc1CheckBox.Checked;
			Exc1LoadButton.Enabled = Exc1CheckBox.Checked;
			Inc2LoadButton.Enabled = Inc2CheckBox.Checked;
			Exc2LoadButton.Enabled = Exc2CheckBox.Checked;
			Inc3LoadButton.Enabled = Inc3CheckBox.Checked;
			Exc3LoadButton.Enabled = Exc3CheckBox.Checked;

			// Each outer page gets true when either of its two item kinds is not allowed; the same
			// kind mapping, Unknown and File for page 1 and so on, decides the flags written on
			// OK.
			ProjectSettingsPanel.RefreshCaption(FirstTPage, !constrains.IsAllowed(Defaults.ItemKind.Unknown) || !constrains.IsAllowed(Defaults.ItemKind.File));
			ProjectSettingsPanel.RefreshCaption(SecondTPage, !constrains.IsAllowed(Defaults.ItemKind.Folder) || !constrains.IsAllowed(Defaults.ItemKind.Link));
			ProjectSettingsPanel.RefreshCaption(ThirdTPage, !constrains.IsAllowed(Defaults.ItemKind.Archive) || !constrains.IsAllowed(Defaults.ItemKind.Root));
			// Each inner page is passed the item kind of its group and the LoadState of its
			// pattern type, paired the same way as the Read calls above.
			ProjectSettingsPanel.RefreshCaption(Inc1RegexTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Unknown, Defaults.LoadState.Loaded));
			ProjectSettingsPanel.RefreshCaption(Inc1WildcardTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Unknown, Defaults.LoadState.Loading));
			ProjectSettingsPanel.RefreshCaption(Inc1PlainTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Unknown, Defaults.LoadState.Idle));
			ProjectSettingsPanel.RefreshCaption(Exc1RegexTPage, !constrains.IsAllowedFor(Defaults.ItemKind.File, Defaults.LoadState.Loaded));
			ProjectSettingsPanel.RefreshCaption(Exc1WildcardTPage, !constrains.IsAllowedFor(Defaults.ItemKind.File, Defaults.LoadState.Loading));
			ProjectSettingsPanel.RefreshCaption(Exc1PlainTPage, !constrains.IsAllowedFor(Defaults.ItemKind.File, Defaults.LoadState.Idle));
			ProjectSettingsPanel.RefreshCaption(Inc2RegexTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Folder, Defaults.LoadState.Loaded));
			ProjectSettingsPanel.RefreshCaption(Inc2WildcardTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Folder, Defaults.LoadState.Loading));
			ProjectSettingsPanel.RefreshCaption(Inc2PlainTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Folder, Defaults.LoadState.Idle));
			ProjectSettingsPanel.RefreshCaption(Exc2RegexTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Link, Defaults.LoadState.Loaded));
			ProjectSettingsPanel.RefreshCaption(Exc2WildcardTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Link, Defaults.LoadState.Loading));
			ProjectSettingsPanel.RefreshCaption(Exc2PlainTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Link, Defaults.LoadState.Idle));
			ProjectSettingsPanel.RefreshCaption(Inc3RegexTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Archive, Defaults.LoadState.Loaded));
			ProjectSettingsPanel.RefreshCaption(Inc3WildcardTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Archive, Defaults.LoadState.Loading));
			ProjectSettingsPanel.RefreshCaption(Inc3PlainTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Archive, Defaults.LoadState.Idle));
			ProjectSettingsPanel.RefreshCaption(Exc3RegexTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Root, Defaults.LoadState.Loaded));
			ProjectSettingsPanel.RefreshCaption(Exc3WildcardTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Root, Defaults.LoadState.Loading));
			ProjectSettingsPanel.RefreshCaption(Exc3PlainTPage, !constrains.IsAllowedFor(Defaults.ItemKind.Root, Defaults.LoadState.Idle));
		}

		public void FocusFirstField()
		{
			// Selects the first outer page and puts the caret in the Include 1 plain list, which
			// is where the dialog opens.
			FiltersTabControl.SelectedTab = FirstTPage;
			this.ActiveControl = Inc1PlainTextBox;
		}

		public void ShowMainPage()
		{
			// Opens on the second page with the Include 2 plain list active.
			FiltersTabControl.SelectedTab = SecondTPage;
			this.ActiveControl = Inc2PlainTextBox;
		}

		public void ShowDefaultView()
		{
			ShowMainPage();
			// Checking the box raises ChkCheckedChanged, which enables Exc2TabControl, so the
			// focus call below can reach the box inside it.
			Exc2CheckBox.Checked = true;
			Exc2PlainTextBox.Focus();
			this.ActiveControl = Exc2PlainTextBox;
		}

		public void ShowSecondView()
		{
			// Opens on the third page with the Include 3 plain list active.
			FiltersTabControl.SelectedTab = ThirdTPage;
			this.ActiveControl = Inc3PlainTextBox;
		}

		protected string GetTitleText()
		{
			// Caption shown on the first page; the next two methods give the second and third page
			// captions.
			return TextStrings.S88;
		}

		protected string GetNoteText()
		{
			return TextStrings.S751;
		}

		protected string GetHintText()
		{
			return TextStrings.S752;
		}

		/// <summary>
		/// Метод преобразует текст в нижний регистр
		/// </summary>
		protected void LowerCaseFields()
		{
			// Only plain-text lists are lowercased, using the current culture; wildcard and regex
			// text keeps its case, and both pattern kinds are compiled with IgnoreCase.
			this.Inc1PlainTextBox.Text = this.Inc1PlainTextBox.Text.ToLower();
			this.Exc1PlainTextBox.Text = this.Exc1PlainTextBox.Text.ToLower();
			this.Inc2PlainTextBox.Text = this.Inc2PlainTextBox.Text.ToLower();
			this.Exc2PlainTextBox.Text = this.Exc2PlainTextBox.Text.ToLower();
			this.Inc3PlainTextBox.Text = this.Inc3PlainTextBox.Text.ToLower();
			this.Exc3PlainTextBox.Text = this.Exc3PlainTextBox.Text.ToLower();
		}    
           
		/// <summary>
		/// Метод обрезает пробелы и переводы каретки по обоим концам текста
		/// </summary>
		protected void TrimFields()
		{
			// Trims whitespace, including CR and LF, at both ends of the whole text only; blank
			// lines inside the text stay and become empty entries in the saved list, which
			// ConcatLines skips on the next load.
			this.Inc1PlainTextBox.Text = this.Inc1PlainTextBox.Text.Trim();
			this.Exc1PlainTextBox.Text = this.Exc1PlainTextBox.Text.Trim();
			this.Inc2PlainTextBox.Text = this.Inc2PlainTextBox.Text.Trim();
			this.Exc2PlainTextBox.Text = this.Exc2PlainTextBox.Text.Trim();
			this.Inc3PlainTextBox.Text = this.Inc3PlainTextBox.Text.Trim();
			this.Exc3PlainTextBox.Text = this.Exc3PlainTextBox.Text.Trim();
		}

		/// <summary>
		/// Метод разбивает текст из TextBox на строки
		/// </summary>
		/// <param name="itembox">ссылка на TextBox</param>
		/// <returns>Строки</returns>
		protected string[] ReadLines(TextBox itembox)
		{
			// Empty text returns null, which the Write calls receive and ValidatePatterns passes
			// straight through.
			if (itembox.Text == null)
			{
				return null;
			}
			if (itembox.Text.Length == 0)
			{ 
				return null;
			}
			// Writes the trimmed text back into the box before reading Lines, so trailing spaces
			// or newlines never become final empty entries; as a side effect the visible text
			// changes even if OK is later cancelled by a failed check.
			itembox.Text = itembox.Text.TrimEnd(new char[]{' ', '\r', '\n'});
			return itembox.Lines;
		}

		/// <summary>
		/// Метод получает строки из TextBox и, в случае их валидности, помещает в массив указанного типа
		/// </summary>
		/// <param name="itembox">ссылка на TextBox</param>
		/// <param name="mask_type">тип масок</param>
		/// <param name="itemmasks">ссылка для получения масок</param>
		/// <returns>признак валидности масок</returns>
		private bool ResolveMasks(TextBox itembox, Defaults.LoadState mask_type, ref string[] itemmasks)
		{      
			// The box text is read and trimmed first, then checked; on success the possibly
			// shortened array stays in itemmasks for the caller to save.
			itemmasks = ReadLines(itembox);
			
			if (ValidatePatterns(mask_type, ref itemmasks))
			{
				return true;
			}
			// On failure the offending box is brought into view and focused so the user can
			// correct it.
			Focus(itembox); 
			return false; 
		}

		/// <summary>
		/// Метод ставит фокус ввода на TextBox
		/// </summary>
		/// <param name="obj">ссылка на TextBox</param>
		private void Focus(TextBox obj)
		{
			// The inner tab holding the box is handled by this helper, which receives the text
			// box's immediate parent page.
			ControlHelpers2.SelectParentTab(obj.Parent);
			// Walks up text box, inner page, inner tab control, outer page and outer tab control,
			// so the outer page is selected in FiltersTabControl when the box sits on another
			// page.
			if (obj.Parent != null && obj.Parent.Parent != null && obj.Parent.Parent.Parent != null && obj.Parent.Parent.Parent.Parent != null)
			{
				if (obj.Parent.Parent.Parent.Parent is TabControl && obj.Parent.Parent.Parent is TabPage)
				{
					((TabControl)(obj.Parent.Parent.Parent.Parent)).SelectedTab = ((TabPage)(obj.Parent.Parent.Parent));
				}
			}
			// Both calls are made so the box gets keyboard focus and the form records it as
			// active.
			obj.Focus();
			this.ActiveControl = obj;
		}      

		/// <summary>
		/// Метод проверяет валидность масок
		/// </summary>
		/// <param name="constrains">тип масок</param>
		/// <param name="sourcemasks">ссылка на массив масок</param>
		/// <returns>признак валидности масок</returns>
		public bool ValidatePatterns(Defaults.LoadState constrains, ref string[] sourcemasks)
		{
			string result = null; 
			// An empty or null list counts as valid and is left unchanged.
			if (ArrayValidator.IsEmptyArray(ref sourcemasks))
			{
				return true;
			}

			List<string> newmasks = new List<string>();

			int counter = 0;
			foreach(string item in sourcemasks)
			{
				// Plain text (Idle) has no syntax to check; a non-empty plain list reaching here
				// throws, and the OK handler never passes one.
				if (constrains != Defaults.LoadState.Loading && constrains != Defaults.LoadState.Loaded)
				{
					throw new Exception("Unsupported pattern type");
				}
				try
				{
					// Each line is only compiled, not kept: Loading builds a wildcard pattern,
					// Loaded a .NET Regex, both case-insensitive; a constructor exception marks
					// the line as invalid.
					if (constrains == Defaults.LoadState.Loading)
					{
						new WinFormsHelpers.PatternRegex(item, RegexOptions.IgnoreCase);
					}
					else
					{
						new System.Text.RegularExpressions.Regex(item, RegexOptions.IgnoreCase);
					}

					// Only lines that compiled are collected, so newmasks holds the list with the
					// bad lines dropped.
					newmasks.Add(item);
				}
				catch (Exception e)
				{
					result += (counter + 1).ToString() + TextStrings.S2089 + e.Message.Replace("\r\n", " ") + TextStrings.S2005 + item + "\n";
				}
				counter++; 
			}
			// A null result means every line compiled, so the original array is kept as is.
			if (result == null)
			{
				return true;
			}
			// A Yes answer returns false, which makes the OK handler stop so the user can edit;
			// any other answer keeps going without the bad lines.
			if (DialogResult.Yes == BaseForm.Pu(null, null, TextStrings.S1374, "Invalid patterns", null, "Some patterns are not valid. Correct them?", "Invalid patterns are skipped otherwise.", true, 0, false, result))
			{
				return false;
			}
			// The caller's array is replaced by the valid lines only, for example ["a*", "b"] in
			// the earlier trace.
			sourcemasks = newmasks.ToArray();
			return true;
		} 

		/// <summary>
		/// Метод сохраняет маски и закрывает диалоговое окно
		/// </summary>
		/// <param name="sender">объект, запустивший событие</param>
		/// <param name="e">агрументы событий</param>
		private void OKButton_Clickext(object sender, System.EventArgs e)
		{
			// Without a project nothing is saved and the dialog stays open, since DialogResult is
			// left unset.
			if (project == null)
			{
				return;
			}
			IDocumentExporter constrains = GetConstrains();
			// Plain boxes are normalized first, and ReadLines later trims each box again before
			// its lines are saved.
			TrimFields();
			LowerCaseFields();

			string[] inc1wild = null, inc1regex = null;
			string[] exc1wild = null, exc1regex = null;
			string[] inc2wild = null, inc2regex = null;
			string[] exc2wild = null, exc2regex = null;
			string[] inc3wild = null, inc3regex = null;
			string[] exc3wild = null, exc3regex = null;

			// Every wildcard and regex list is validated before any Write call, so a stop here
			// leaves the constraint object untouched; later boxes are not checked once one fails.
			if (!ResolveMasks(Inc1WildcardTextBox, Defaults.LoadState.Loading, ref inc1wild)) return;
			if (!ResolveMasks(Inc1RegexTextBox, Defaults.LoadState.Loaded, ref inc1regex)) return;
			if (!ResolveMasks(Exc1WildcardTextBox, Defaults.LoadState.Loading, ref exc1wild)) return;
			if (!ResolveMasks(Exc1RegexTextBox, Defaults.LoadState.Loaded, ref exc1regex)) return;
			if (!ResolveMasks(Inc2WildcardTextBox, Defaults.LoadState.Loading, ref inc2wild)) return;
			if (!ResolveMasks(Inc2RegexTextBox, Defaults.LoadState.Loaded, ref inc2regex)) return;
			if (!ResolveMasks(Exc2WildcardTextBox, Defaults.LoadState.Loading, ref exc2wild)) return;
			if (!ResolveMasks(Exc2RegexTextBox, Defaults.LoadState.Loaded, ref exc2regex)) return;
			if (!ResolveMasks(Inc3WildcardTextBox, Defaults.LoadState.Loading, ref inc3wild)) return;
			if (!ResolveMasks(Inc3RegexTextBox, Defaults.LoadState.Loaded, ref inc3regex)) return;
			if (!ResolveMasks(Exc3WildcardTextBox, Defaults.LoadState.Loading, ref exc3wild)) return;
			if (!ResolveMasks(Exc3RegexTextBox, Defaults.LoadState.Loaded, ref exc3regex)) return;

			// Plain lists are saved straight from the boxes without validation; the other lists
			// use the arrays that ResolveMasks may have shortened.
			constrains.WriteFields(Defaults.LoadState.Idle, ReadLines(Inc1PlainTextBox));
			constrains.WriteFields(Defaults.LoadState.Loading, inc1wild);
			constrains.WriteFields(Defaults.LoadState.Loaded, inc1regex);
			constrains.WriteValues(Defaults.LoadState.Idle, ReadLines(Exc1PlainTextBox));
			constrains.WriteValues(Defaults.LoadState.Loading, exc1wild);
			constrains.WriteValues(Defaults.LoadState.Loaded, exc1regex);
			constrains.WriteNames(Defaults.LoadState.Idle, ReadLines(Inc2PlainTextBox));
			constrains.WriteNames(Defaults.LoadState.Loading, inc2wild);
			constrains.WriteNames(Defaults.LoadState.Loaded, inc2regex);
			constrains.WriteLinks(Defaults.LoadState.Idle, ReadLines(Exc2PlainTextBox));
			constrains.WriteLinks(Defaults.LoadState.Loading, exc2wild);
			constrains.WriteLinks(Defaults.LoadState.Loaded, exc2regex);
			constrains.WriteAliases(Defaults.LoadState.Idle, ReadLines(Inc3PlainTextBox));
			constrains.WriteAliases(Defaults.LoadState.Loading, inc3wild);
			constrains.WriteAliases(Defaults.LoadState.Loaded, inc3regex);
			constrains.WriteHistory(Defaults.LoadState.Idle, ReadLines(Exc3PlainTextBox));
			constrains.WriteHistory(Defaults.LoadState.Loading, exc3wild);
			constrains.WriteHistory(Defaults.LoadState.Loaded, exc3regex);

			// A flag is saved as on only when its checkbox is checked and the item kind is not
			// allowed; for an allowed kind the flag is always written as off, whatever the
			// checkbox shows.
			constrains.SetDescriptionInclusionEnabled(!constrains.IsAllowed(Defaults.ItemKind.Unknown) && Inc1CheckBox.Checked);
			constrains.SetDescriptionExclusionEnabled(!constrains.IsAllowed(Defaults.ItemKind.File) && Exc1CheckBox.Checked);
			constrains.SetUrlInclusionEnabled(!constrains.IsAllowed(Defaults.ItemKind.Folder) && Inc2CheckBox.Checked);
			constrains.SetUrlExclusionEnabled(!constrains.IsAllowed(Defaults.ItemKind.Link) && Exc2CheckBox.Checked);
			constrains.SetFileNameInclusionEnabled(!constrains.IsAllowed(Defaults.ItemKind.Archive) && Inc3CheckBox.Checked);
			constrains.SetFileNameExclusionEnabled(!constrains.IsAllowed(Defaults.ItemKind.Root) && Exc3CheckBox.Checked);
			// Setting DialogResult closes the modal dialog with OK; the early returns above leave
			// it open.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Метод прекращает выполнение диалога
		/// </summary>
		/// <param name="sender">объект, запустивший событие</param>
		/// <param name="e">агрументы событий</param>
		private void CancelButton_Clickext(object sender, System.EventArgs e)
		{
			// Closes the dialog as cancelled; nothing on the project has been changed, though
			// ReadLines and TrimFields may have edited box text if OK was tried first.
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Метод помещает загруженный текст в контрол
		/// </summary>
		private void SetLoadedText(Control target, StringBuilder text)
		{
			// Missing target or empty text leaves the box as it was; non-empty text replaces the
			// whole content rather than appending.
			if (target == null)
			{
				return;
			}
			if (text == null)
			{
				return;
			}
			if (text.Length < 1)
			{
				return;
			}
			target.Text = text.ToString();
		}

		/// <summary>
		/// Метод загружает маски из текстового файла
		/// </summary>
		private void LoadButton_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			// The file text is converted with as, so a result of any other type is treated the
			// same as no file chosen.
			StringBuilder text = WinFormsHelpers.BrowseAndReadText("Text files (*.txt)|*.txt|All files (*.*)|*.*", null, null) as StringBuilder;
			if (text == null)
			{
				return;
			}
			if (text.Length < 1)
			{
				return;
			}
			// Each load button maps to its own group's tab control; an unknown sender leaves
			// target null, which SetLoadedText ignores.
			Control target = null;
			if (sender == Inc1LoadButton)
			{
				target = GetSelectedControl(Inc1TabControl);
			}
			else if (sender == Exc1LoadButton)
			{
				target = GetSelectedControl(Exc1TabControl);
			}
			else if (sender == Inc2LoadButton)
			{
				target = GetSelectedControl(Inc2TabControl);
			}
			else if (sender == Exc2LoadButton)
			{
				target = GetSelectedControl(Exc2TabControl);
			}
			else if (sender == Inc3LoadButton)
			{
				target = GetSelectedControl(Inc3TabControl);
			}
			else if (sender == Exc3LoadButton)
			{
				target = GetSelectedControl(Exc3TabControl);
			}
			SetLoadedText(target, text);
		}

		private Control GetSelectedControl(TabControl tabctrl)
		{
			// Works because each page holds exactly one docked text box as its first child; with
			// regex pages hidden, the target is the plain or the wildcard box.
			return tabctrl.SelectedTab.Controls[0];
		}

		/// <summary>
		/// Метод устанавливает состояние контролов в зависимости от CheckBox
		/// </summary>
		void ChkCheckedChanged(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			// The sender is cast before the comparisons, so this handler expects only the six
			// checkboxes wired in InitializeComponent.
			bool flag = ((CheckBox)sender).Checked;
			if (sender == Inc1CheckBox)
			{
				// The group's tab control and its load button are always switched together,
				// matching the initial state set in LoadConstraintChecks.
				Inc1TabControl.Enabled = flag;
				Inc1LoadButton.Enabled = flag;
				return;
			}
			if (sender == Exc1CheckBox)
			{
				Exc1TabControl.Enabled = flag;
				Exc1LoadButton.Enabled = flag;
				return;
			}
			if (sender == Inc2CheckBox)
			{
				Inc2TabControl.Enabled = flag;
				Inc2LoadButton.Enabled = flag;
				return;
			}
			if (sender == Exc2CheckBox)
			{
				Exc2TabControl.Enabled = flag;
				Exc2LoadButton.Enabled = flag;
				return;
			}
			if (sender == Inc3CheckBox)
			{
				Inc3TabControl.Enabled = flag;
				Inc3LoadButton.Enabled = flag;
				return;
			}
			if (sender == Exc3CheckBox)
			{
				Exc3TabControl.Enabled = flag;
				Exc3LoadButton.Enabled = flag;
			}
		} 

		/// <summary>
		/// Метод возвращает контрол CheckBox для TabControl
		/// </summary>
		/// <param name="checkchild"></param>
		/// <returns></returns>
		private CheckBox GetCheckBox(TabControl checkchild)
		{
			// Reverse of the pairing used in ChkCheckedChanged; any other control, including null,
			// gives null.
			if (checkchild == null)
			{
				return null;
			}
			if (checkchild == Inc1TabControl)
			{
				return Inc1CheckBox;
			}
			if (checkchild == Exc1TabControl)
			{							  
				return Exc1CheckBox;
			}
			if (checkchild == Inc2TabControl)
			{							  
				return Inc2CheckBox;
			}
			if (checkchild == Exc2TabControl)
			{							  
				return Exc2CheckBox;
			}
			if (checkchild == Inc3TabControl)
			{							  
				return Inc3CheckBox;
			}
			if (checkchild == Exc3TabControl)
			{							  
				return Exc3CheckBox;
			}
			return null; 
		}

		/// <summary>
		/// Метод устанавливает на элементы управления обработчики событий
		/// </summary>
		private void AttachMouseHandlers()
		{
			// One handler serves all three outer pages.
			MouseEventHandler handler = new MouseEventHandler(Page_MouseDown);
			FirstTPage.MouseDown += handler;
			SecondTPage.MouseDown += handler;
			ThirdTPage.MouseDown += handler;
		}

		private void Page_MouseDown(object sender, MouseEventArgs e)
		{
			// Finds which direct child of the page lies under the click; only tab controls are of
			// interest.
			Control checkchild = ((Control)sender).GetChildAtPoint(e.Location);
			if (checkchild is TabControl)
			{
				// Enabled groups are left alone; the hint is only for a disabled group.
				if (checkchild.Enabled)
				{
					return;
				}
				CheckBox cb = GetCheckBox(checkchild as TabControl);
				if (cb == null)
				{
					return;
				}
				// Shows the checkbox's own tip text anchored at the checkbox for 3000 ms, pointing
				// the user to the box that enables the group.
				ttip.Show(ttip.GetToolTip(cb), cb, 3000);	 
			}
		}

		/// <summary>
		/// Метод задает размеры закладок
		/// </summary>
		private void ResizeTabs()
		{
			// Splits the outer width into three equal tab headers; for the 472-pixel control each
			// header is 472 / 3 - 3 = 154 pixels wide.
			FiltersTabControl.ItemSize = new Size(FiltersTabControl.Width / 3 - 3, 0);
			int tabcount = 3;
			// Counts two inner tabs because the regex page is removed, so each header is 373 / 2 -
			// 3 = 183 pixels for the 373-pixel inner controls.
			tabcount--;
			Inc1TabControl.ItemSize = new Size(Inc1TabControl.Width / tabcount - 3, 0);
			// All six inner tab controls have the same designer width, so they share the size
			// computed for Include 1.
			Exc1TabControl.ItemSize = Inc1TabControl.ItemSize;
			Inc2TabControl.ItemSize = Inc1TabControl.ItemSize;
			Exc2TabControl.ItemSize = Inc1TabControl.ItemSize;
			Inc3TabControl.ItemSize = Inc1TabControl.ItemSize;
			Exc3TabControl.ItemSize = Inc1TabControl.ItemSize;
			// Repaints the form so the new header sizes show at once.
			this.Refresh();
		}

		private void ResizeTabsHandler(object sender, EventArgs e)
		{
			// Runs on Shown and on SizePictureBox resize so header widths follow the final control
			// widths.
			ResizeTabs();
		}
	}
}
