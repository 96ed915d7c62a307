/*
 * A multi-page wizard form that shows four page controls one at a time in a shared content panel
 * and, on finishing, saves a task definition that runs the program. The constructor takes an
 * optional model: with one, the dialog edits that model's definition and reads its existing
 * program arguments; without one, it starts a new definition from the owner's store. The Next and
 * Back buttons move pageIndex and call ShowPage. Moving past the last page calls Finish, which
 * rewrites the definition's actions and registers it. Cancel disposes the definition only when it
 * was newly created.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Reflection;

namespace Support
{
public partial class WizardDialog : System.Windows.Forms.Form, IDocumentEntry
{
	/// <summary>
	/// Returns null when there are no arguments or the value extracted from them is null or empty;
	/// otherwise returns a fixed prefix followed by that value.
	/// </summary>
	public string Key () {
		if (targetPath == null)
			return null;
		string value = CommandLineOptions.ExtractValue(BrowserControl.FeatureSettings.DecodeStringEntry('\u0097', 11, 334941699, 4), targetPath);
		if (IsBlank(value, 475, 'Ǌ'))
			return null;
		return SafeNativeHandle.DecodeString(994729271, null, 1) + value;
	}

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.Button nextButton;
	private System.Windows.Forms.Panel headerPanel;
	private System.Windows.Forms.PictureBox headerPicture;
	private System.Windows.Forms.Label titleLabel;
	private System.Windows.Forms.Panel bodyPanel;

	/// <summary>
	/// The definition being edited, or a new one taken from the owner's store.
	/// </summary>
	IItemCollection2 source;
	MainForm3 owner;
	CredentialsPanel credentialsPanel;
	OptionsPanel2 optionsPanel;
	/// <summary>
	/// Can briefly equal Items.Length after Next is pressed on the last page, which is the signal
	/// to finish.
	/// </summary>
	int pageIndex = 0;
	/// <summary>
	/// Program arguments read from an existing task; stays null for a new one.
	/// </summary>
	internal string targetPath = null;

	private InteropHelpers2.LayoutControls layout = new InteropHelpers2.LayoutControls();

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardDialog));
		this.headerPanel = new System.Windows.Forms.Panel();
		this.headerPicture = new System.Windows.Forms.PictureBox();
		this.titleLabel = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.headerPicture)).BeginInit();
		this.bodyPanel = new System.Windows.Forms.Panel();
		layout.ContentPanel = new System.Windows.Forms.Panel();
		layout.StatusLabel = new System.Windows.Forms.Label();
		layout.ActionButton = new System.Windows.Forms.Button();
		nextButton = new System.Windows.Forms.Button();
		cancelButton = new System.Windows.Forms.Button();
		layout.OptionsGroup = new System.Windows.Forms.GroupBox();
		layout.FilterGroup = new System.Windows.Forms.GroupBox();
		this.headerPanel.SuspendLayout();
		this.bodyPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// headerPanel
		// 
		this.headerPanel.BackColor = RoundedPanel.GetSystemColor(975, 'ν');
		this.headerPanel.Controls.Add(this.headerPicture);
		this.headerPanel.Controls.Add(layout.StatusLabel);
		this.headerPanel.Controls.Add(this.titleLabel);
		this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.headerPanel.Location = new System.Drawing.Point(0, 0);
		this.headerPanel.Name = BrowserControl.FeatureSettings.DecodeStringEntry('Ä', 2, 334940512, 0);
		this.headerPanel.Size = new System.Drawing.Size(594, 56);
		this.headerPanel.TabIndex = 0;
		// 
		// headerPicture
		// 
		this.headerPicture.Image = (System.Drawing.Image)(resources.GetObject(RegistryAccess.DecodeString(605066320, 6, null)));
		this.headerPicture.Location = new System.Drawing.Point(535, 5);
		this.headerPicture.Name = SettingsXml.DecodeString(6, 'E', 86944199, null);
		this.headerPicture.Size = new System.Drawing.Size(50, 50);
		this.headerPicture.TabIndex = 2;
		this.headerPicture.TabStop = false;
		// 
		// layout.StatusLabel
		// 
		layout.StatusLabel.Location = new System.Drawing.Point(64, 32);
		layout.StatusLabel.Name = RegistryAccess.DecodeString(605062477, 4, null);
		layout.StatusLabel.Size = new System.Drawing.Size(440, 16);
		layout.StatusLabel.TabIndex = 1;
		// 
		// titleLabel
		// 
		this.titleLabel.Font = new System.Drawing.Font(BaseForm.LookupString(1330114613, null, 7), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.titleLabel.Location = new System.Drawing.Point(24, 12);
		this.titleLabel.Name = ResourceLookup.j(309489562, 5, null);
		this.titleLabel.Size = new System.Drawing.Size(336, 16);
		this.titleLabel.TabIndex = 0;
		// 
		// layout.ContentPanel
		// 
		layout.ContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		layout.ContentPanel.Location = new System.Drawing.Point(0, 0);
		layout.ContentPanel.Name = PreferencesPanel3.LookupString(1421701677, 2, 15L);
		layout.ContentPanel.Padding = new System.Windows.Forms.Padding(40);
		layout.ContentPanel.Size = new System.Drawing.Size(594, 398);
		layout.ContentPanel.TabIndex = 1;
		// 
		// bodyPanel
		// 
		this.bodyPanel.Controls.Add(layout.ContentPanel);
		this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.bodyPanel.Location = new System.Drawing.Point(0, 64);
		this.bodyPanel.Name = ResourceLookup.j(309488612, 3, null);
		this.bodyPanel.Size = new System.Drawing.Size(594, 398);
		this.bodyPanel.TabIndex = 2;
		// 
		// layout.ActionButton
		// 
		layout.ActionButton.DialogResult = System.Windows.Forms.DialogResult.None;
		layout.ActionButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		layout.ActionButton.Location = new System.Drawing.Point(352, 470);
		layout.ActionButton.Name = FlatStyleApplier.DecryptCachedString(null, typeof(Priority), 1198585287, 5);
		layout.ActionButton.Size = new System.Drawing.Size(75, 23);
		layout.ActionButton.TabIndex = 98;
		layout.ActionButton.Text = SafeNativeHandle.DecodeString(994729225, null, 6);
		layout.ActionButton.Visible = false;
		layout.ActionButton.Click += new System.EventHandler(OnBackClick);
		// 
		// nextButton
		// 
		nextButton.DialogResult = System.Windows.Forms.DialogResult.None;
		nextButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		nextButton.Font = new System.Drawing.Font(BaseForm.LookupString(1330114613, null, 7), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		nextButton.Location = new System.Drawing.Point(427, 470);
		nextButton.Name = BaseForm.LookupString(1330115032, null, 6);
		nextButton.Size = new System.Drawing.Size(75, 23);
		nextButton.TabIndex = 99;
		nextButton.Text = ParameterEncoder.P('|', 1284313395, typeof(ConfigStore.StringResolver), 6);
		nextButton.Click += new System.EventHandler(OnNextClick);
		// 
		// cancelButton
		// 
		cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		cancelButton.Location = new System.Drawing.Point(512, 470);
		cancelButton.Name = BrowserControl.FeatureSettings.DecodeStringEntry('\u001B', 25, 334940304, 0);
		cancelButton.Size = new System.Drawing.Size(75, 23);
		cancelButton.TabIndex = 100;
		cancelButton.Text = PreferencesPanel3.LookupString(1421701346, 1, 9L);
		cancelButton.Click += new System.EventHandler(OnCancelClick);
		// 
		// layout.OptionsGroup
		// 
		layout.OptionsGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
		layout.OptionsGroup.Location = new System.Drawing.Point(0, 454);
		layout.OptionsGroup.Name = PreferencesPanel3.LookupString(1421701279, 4, 10L);
		layout.OptionsGroup.Size = new System.Drawing.Size(594, 8);
		layout.OptionsGroup.TabIndex = 3;
		layout.OptionsGroup.TabStop = false;
		// 
		// layout.FilterGroup
		// 
		layout.FilterGroup.BackColor = System.Drawing.SystemColors.Window;
		layout.FilterGroup.Dock = System.Windows.Forms.DockStyle.Top;
		layout.FilterGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
		layout.FilterGroup.Location = new System.Drawing.Point(0, 56);
		layout.FilterGroup.Name = PreferencesPanel3.LookupString(1421701422, 7, 7L);
		layout.FilterGroup.Size = new System.Drawing.Size(594, 8);
		layout.FilterGroup.TabIndex = 1;
		layout.FilterGroup.TabStop = false;
		// 
		// WizardDialog
		// 
		this.AcceptButton = nextButton;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = cancelButton;
		this.ClientSize = new System.Drawing.Size(594, 501);
		this.Controls.Add(cancelButton);
		this.Controls.Add(nextButton);
		this.Controls.Add(layout.ActionButton);
		this.Controls.Add(layout.OptionsGroup);
		this.Controls.Add(this.bodyPanel);
		this.Controls.Add(layout.FilterGroup);
		this.Controls.Add(this.headerPanel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		base.Name = ParameterEncoder.P('$', 1284313390, typeof(Jp), 2);
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.headerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.headerPicture)).EndInit();
		this.bodyPanel.ResumeLayout(false);
		this.ResumeLayout(false);

	}

	/// <summary>
	/// Presenter must be set before the title is chosen, because IsActive tests it. BuildPages must
	/// run after InitializeComponent, which creates the content panel it fills.
	/// </summary>
	public WizardDialog (MainForm3 mainForm, DurationConverter model)
	{
		owner = mainForm;

		layout.Presenter = model;
		if (model != null)
			targetPath = h(model.w);

		source = (model == null ? mainForm.GetStore().o() : model.w);

		InitializeComponent();

		Text = (IsActive() ? ParameterEncoder.P('Ã', 1284315963, typeof(CrawlSession2.RegexRuleTable), 1) : ResourceLookup.j(309488856, 6, null)) + BaseForm.LookupString(1330117578, null, 1);
		BuildPages();
	}

	public MainForm3 Filter() { return owner; }
	// The name of the task being edited (none for a new one).
	public string Description () { return layout.Presenter == null ? null : layout.Presenter.Name; }

	// The arguments of the program that a task definition runs (none when it runs no program).
	internal static string h (IItemCollection2 definition)
	{
		// The first run action wins: for actions [other, run A, run B], A's arguments are
		// returned.
		foreach (SerializableItem action in definition.Actions) {
			ImageItem run = action as ImageItem;
			if (run != null)
				return run.Arguments;
		}
		return null;
	}

	// Makes the definition run this program with the wizard's arguments and saves it as the named task.
	public void Bind (IItemCollection2 definition, string name)
	{
		// Clearing first leaves exactly one action. With arguments x and name Daily, the new
		// arguments are x, the switch, then "Daily" in quotes.
		definition.Actions.Clear();
		definition.Actions.Add(new ImageItem(Name(), targetPath + " " + ComboPanel.TnSwitch + " \"" + name + "\"", null));
		owner.GetStore().Register(name, definition);
	}
	internal void AttachModel(DurationConverter model) { layout.Session.f(model); }

	void BuildPages()
	{
		CrawlOptionsView view = new CrawlOptionsView(this);
		credentialsPanel = view.GetSummaryView();

		// Array order is page order. The settings page is last, and its primary text becomes the
		// task name in Finish.
		layout.Items = new IToolItem[] { this.optionsPanel = new OptionsPanel2(this), new PageView(this), view, layout.Session = new SettingsPanel(this) };

		foreach (IToolItem item in layout.Items) {
			Control control = (Control)item;
			// Every page sits at the same spot, so only Visible decides which one shows.
			control.Location = new Point(35, 20);
			layout.ContentPanel.Controls.Add(control);
		}

		ShowPage(pageIndex);
	}
	public string Tooltip () { return h(Source()); }
	public IItemCollection2 Source () { return source; }
	public new string Name () { return MainForm3.TakeSavedText(); }

	public bool IsActive () { return layout.Presenter == null; }
	public new void Enabled (bool enabled) { nextButton.Enabled = enabled; }

	void ShowPage(int index)
	{
		// Tests the field rather than the argument. Callers pass pageIndex, so an index past
		// either end leaves the page unchanged.
		if (pageIndex <= -1 || pageIndex >= layout.Items.Length)
			return;
		for (int page = 0; page < layout.Items.Length; page++)
			((Control)layout.Items[page]).Visible = (page == index);
		// The last page gets different button text from the others.
		nextButton.Text = (index == layout.Items.Length - 1 ? PreferencesPanel3.LookupString(1421704632, 7, 6L) : PreferencesPanel3.LookupString(1421704625, 5, 3L));
		nextButton.Enabled = layout.Items[index].IsEnabled();
		titleLabel.Text = layout.Items[index].GetLabel();
		layout.StatusLabel.Text = layout.Items[index].GetTooltip();
		layout.Items[index].Activate();
		ActiveControl = layout.Items[index].GetHostControl();
	}

	void OnCancelClick (object sender, EventArgs e)
	{
		// Only a new definition is disposed; one owned by an existing task is left alone.
		if (source != null && IsActive())
			source.Dispose();
		DialogResult = DialogResult.Cancel;
		Close();
	}
	void OnBackClick (object sender, EventArgs e)
	{
		pageIndex--;
		// Back hides itself on the first page.
		layout.ActionButton.Visible = (pageIndex > 0);
		ShowPage(pageIndex);
		DialogResult = DialogResult.None;
	}

	void OnNextClick (object sender, EventArgs e)
	{
		pageIndex++;
		layout.ActionButton.Enabled = true;
		layout.ActionButton.Visible = true;
		ShowPage(pageIndex);
		// ShowPage did nothing for this index, so the wizard completes here.
		if (pageIndex >= layout.Items.Length) {
			Finish();
			return;
		}
		DialogResult = DialogResult.None;
	}

	/// <summary>
	/// Major versions above 5 use the product name in the caption.
	/// </summary>
	internal static string BuildCaption () { return BaseForm.LookupString(1330115161, null, 0) + (Environment.OSVersion.Version.Major > 5 ? Application.ProductName + BaseForm.LookupString(1330115161, null, 0) : PreferencesPanel3.LookupString(1421701381, 4, 12L)); }

	void Finish ()
	{
		foreach (IToolItem item in layout.Items)
			item.IsVisible();
		Bind(Source(), layout.Session.GetPrimaryText());
		DialogResult = DialogResult.OK;
		DialogHost2.ControlLayout.BuilderEditor.P(this, 'ʿ', 'ʐ');
		Dispose();
	}

	/// <summary>
	/// Runs once, before the first dialog is created.
	/// </summary>
	static WizardDialog ()
	{
		PersistenceHelper.SerializationFailure.RegisterResolver();
	}

	/// <summary>
	/// True for null or empty. E must be a string at runtime, or the cast throws.
	/// </summary>
	internal static bool IsBlank<T> ( T E,int z,char N) where T:class{return string.IsNullOrEmpty( (string)((object)E));}

	internal static global::System.Text.RegularExpressions.Match MatchPattern<T,E> (E B,T t,int g,short J) where T:class where E:class{return(Match)((object)global::System.Text.RegularExpressions.Regex.Match((string)((object)B),(string)((object)t))) ;}

	internal static void FreeNativeString (nint X,int P,char R) { Marshal.FreeCoTaskMem( X); }

	internal static MethodInfo GetMethodInfo <T,l> (l B,T t,int n,char r) where T:class where l:Type{return(MethodInfo)((object)B.GetMethod((string) ((object)t))) ;}

	internal static object ChangeTypeValue <T,y>(y Z,T D,short p,char e) where T:Type{return (object)Convert.ChangeType(Z,(Type)D) ;}

	internal static void AddItemAt<T> ( T Q,int x,object t,int i,short n) where T:ArrayList{ Q.Insert(x,t) ;}

	internal static void SetPassword<t,T>(t a,T Z,char J,short c) where t:System.Net.NetworkCredential where T:class{ a.Password=(string)((object)Z) ;}

	internal static TreeView GetTreeView<T>(T N,char j,char u) where T:TreeNode{return N.TreeView;}
}
}
