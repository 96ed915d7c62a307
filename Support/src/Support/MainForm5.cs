using System;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support
{
	// The toolbar of the main window. Its buttons (named after the menu items they repeat in the obfuscated
	// code, so the names do not tell what they do) are told apart by the File (MainForm6), Project
	// (StateDispatcher) and Help (WindowController) handlers, to which every click goes.
	public class MainForm5 : ToggleToolBar
	{
		private readonly IWebSpiderView host;
		public ToolBarButton NewButton;
		public ToolBarButton OpenButton;
		public ToolBarButton SaveButton;
		public ToolBarButton PrintButton;
		public ToolBarButton StartButton;
		public ToolBarButton StopButton;
		public ToolBarButton PauseButton;
		public ToolBarButton ResumeButton;
		public ToolBarButton ProjectsButton;
		public ToolBarButton JobsButton;
		public ToolBarButton LogButton;
		public ToolBarButton ReportButton;
		public ToolBarButton SettingsButton;
		public ToolBarButton ExportButton;
		public ToolBarButton ImportButton;
		public ToolBarButton B;
		public MenuItem ConfigMenuItem;
		public MenuItem ViewMenuItem;
		public MenuItem WindowMenuItem;
		public MenuItem FileMenuItem;
		public MenuItem EditMenuItem;
		public MenuItem HelpMenuItem;
		private ContextMenu optionsMenu;
		private ContextMenu preferencesMenu;

		internal MainForm5(MainForm host)
		{
			this.host = host;
			this.InitializeComponent();
			ImageList images = host.IconList();
			if (images != null)
			{
				this.ImageList = images;
				this.LoadImages();
				int index = 0;
				foreach (ToolBarButton button in this.Buttons)
				{
					if (button.Style != ToolBarButtonStyle.Separator && index < images.Images.Count)
					{
						button.ImageIndex = index++;
					}
				}
			}
			this.UpdateButtonStates(null, null, null);
		}

		private static ToolBarButton CreateButton(string toolTip)
		{
			ToolBarButton button = new ToolBarButton();
			button.ToolTipText = toolTip;
			return button;
		}

		private static ToolBarButton NewSeparator()
		{
			ToolBarButton button = new ToolBarButton();
			button.Style = ToolBarButtonStyle.Separator;
			return button;
		}

		private void InitializeComponent()
		{
			this.NewButton = CreateButton("New project");
			this.OpenButton = CreateButton("Open project");
			this.SaveButton = CreateButton("Save project");
			this.StartButton = CreateButton("Save project as");
			this.PrintButton = CreateButton("Close project");
			this.StopButton = CreateButton("Start or resume");
			this.PauseButton = CreateButton("Pause");
			this.ResumeButton = CreateButton("Stop");
			this.ProjectsButton = CreateButton("Restart the current address");
			this.JobsButton = CreateButton("Clear and restart");
			this.LogButton = CreateButton("Go on with the next start address");
			this.ReportButton = CreateButton("Run all start addresses again");
			this.ImportButton = CreateButton("Project settings");
			this.SettingsButton = CreateButton("Options");
			this.ExportButton = CreateButton("Project options");
			this.B = CreateButton("Buy Now");
			this.ConfigMenuItem = new MenuItem("File types", new EventHandler(this.OnMenuItemClick));
			this.ViewMenuItem = new MenuItem("Disk space", new EventHandler(this.OnMenuItemClick));
			this.WindowMenuItem = new MenuItem("Proxy server", new EventHandler(this.OnMenuItemClick));
			this.FileMenuItem = new MenuItem("File types", new EventHandler(this.OnMenuItemClick));
			this.EditMenuItem = new MenuItem("Disk space", new EventHandler(this.OnMenuItemClick));
			this.HelpMenuItem = new MenuItem("Proxy server", new EventHandler(this.OnMenuItemClick));
			this.optionsMenu = new ContextMenu(new MenuItem[] { this.ConfigMenuItem, this.ViewMenuItem, this.WindowMenuItem });
			this.preferencesMenu = new ContextMenu(new MenuItem[] { this.FileMenuItem, this.EditMenuItem, this.HelpMenuItem });
			this.SettingsButton.Style = ToolBarButtonStyle.DropDownButton;
			this.SettingsButton.DropDownMenu = this.optionsMenu;
			this.ExportButton.Style = ToolBarButtonStyle.DropDownButton;
			this.ExportButton.DropDownMenu = this.preferencesMenu;
			this.SuspendLayout();
			this.Buttons.AddRange(new ToolBarButton[]
			{
				this.NewButton, this.OpenButton, this.SaveButton, this.StartButton, this.PrintButton, NewSeparator(),
				this.StopButton, this.PauseButton, this.ResumeButton, this.ProjectsButton, this.JobsButton, this.LogButton, this.ReportButton, NewSeparator(),
				this.ImportButton, this.SettingsButton, this.ExportButton, NewSeparator(),
				this.B
			});
			this.Appearance = ToolBarAppearance.Flat;
			this.ButtonSize = new System.Drawing.Size(32, 32);
			this.Divider = true;
			this.DropDownArrows = true;
			this.ShowToolTips = true;
			this.Name = "MainForm5";
			this.ButtonClick += new ToolBarButtonClickEventHandler(this.OnButtonClick);
			this.ResumeLayout(false);
		}

		private void Dispatch(object sender, EventArgs e)
		{
			ProjectMenu menu = this.host.ActiveSession();
			if (menu == null)
			{
				return;
			}
			menu.GetProjectView().P(sender, e);
			menu.GetPageView().P(sender, e);
			menu.GetLogView().P(sender, e);
		}

		private void OnButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			this.Dispatch(e.Button, e);
		}

		private void OnMenuItemClick(object sender, EventArgs e)
		{
			this.Dispatch(sender, e);
		}

		// Enables the buttons for the project the main window shows and its run state.
		public void UpdateButtonStates(ProjectContext context, ParsingThreadManager parser, DownloadManager downloader)
		{
			bool open = context != null;
			int state = open ? context.currentState : -1;
			this.SaveButton.Enabled = open;
			this.StartButton.Enabled = open;
			this.PrintButton.Enabled = open;
			this.ImportButton.Enabled = open;
			this.ExportButton.Enabled = open;
			this.StopButton.Enabled = open && state != 0;
			this.PauseButton.Enabled = open && state == 0;
			this.ResumeButton.Enabled = open && (state == 0 || state == 1);
			this.ProjectsButton.Enabled = open;
			this.JobsButton.Enabled = open;
			bool several = open && context.mainJobAdapter.C() >= 2;
			this.LogButton.Visible = several;
			this.ReportButton.Visible = several;
		}

		internal static string GetControlText<T0>(T0 a, int b, char d) where T0 : Control
		{
			return a.Text;
		}

		internal static bool EndsWithText<T0, T1>(T0 a, T1 b, StringComparison d, char e, int f) where T0 : class where T1 : class
		{
			return ((string)(object)a).EndsWith((string)(object)b, d);
		}

		internal static DateTime ConvertToUtc(ref DateTime a, int b, int d)
		{
			return a.ToUniversalTime();
		}
	}
}
