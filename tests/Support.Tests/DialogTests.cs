using System.IO;
using System.Windows.Forms;
using Support;
using Velrinia.WebSpider;
using Xunit;

namespace Support.Tests
{
	[CollectionDefinition("main window")]
	public class MainWindowCollection : ICollectionFixture<MainWindow> { }

	// Each dialog opened from the main window as the user opens it, a field filled and OK pressed: the value reaches
	// what the dialog edits.
	[Collection("main window")]
	public class DialogTests
	{
		private readonly MainWindow window;

		public DialogTests(MainWindow window)
		{
			this.window = window;
		}

		// The file-type page shows each category's extensions as one text and reads them back from it on OK.
		[Fact]
		public void FileTypeListTextReadsBackAsTheSameExtensions()
		{
			string[] extensions = { "jpg", "gif", "png" };
			string text = FileTypeSettingsPanel.JoinExtensions(extensions);
			Assert.Equal(extensions, FileTypeSettingsPanel.SplitExtensions(text));
		}

		// Project > Options > Proxy Server: the address and port entered reach the application's proxy options.
		[Fact]
		public void OptionsDialogStoresTheProxyServer()
		{
			window.Dialog<ItemRef>(() => window.Menu.viewLogItem.PerformClick(), dialog =>
			{
				MainWindow.Field<CheckBox>(dialog, "proxyEnabledCheck").Checked = true;
				object controls = MainWindow.Field<object>(dialog, "controls");
				MainWindow.Field<TextBox>(controls, "StartPathTextBox").Text = "127.0.0.1";
				MainWindow.Field<TextBox>(controls, "FilterTextBox").Text = "3128";
				MainWindow.Field<Button>(dialog, "okButton").PerformClick();
			});
			var proxy = window.Form.AppContext().proxyServerOptions;
			Assert.True(proxy.proxyServerEnabled);
			Assert.Equal("127.0.0.1", proxy.address);
			Assert.Equal(3128, proxy.port);
		}

		// J12 Project > Project Settings on an open project: the link depth of page 2 reaches the project; the idle project stays idle.
		[Fact]
		public void ProjectSettingsStoresTheLinkDepth()
		{
			string path = OpenProject();
			try
			{
				window.Dialog<ProjectSettingsForm>(() => window.Menu.viewZoomItem.PerformClick(), dialog =>
				{
					object controls = MainWindow.Field<object>(LinkFilterPage(dialog), "m_controls");
					MainWindow.Field<ComboBox>(controls, "PrimaryCombo").Text = "3";
					((Button)dialog.AcceptButton).PerformClick();
				});
				Assert.Equal(3, window.Form.GetContext().parsingConstrains.depth);
				Assert.Equal(-1, window.Form.GetContext().currentState);
			}
			finally
			{
				CloseProject(path);
			}
		}

		// J11 Project Settings > page 2 > URL filters: an exclusion entered in the filter dialog reaches the project's parsing filters.
		[Fact]
		public void ProjectSettingsFilterDialogStoresTheUrlExclusion()
		{
			string path = OpenProject();
			try
			{
				window.Dialog<ProjectSettingsForm>(() => window.Menu.viewZoomItem.PerformClick(), dialog =>
				{
					object controls = MainWindow.Field<object>(LinkFilterPage(dialog), "m_controls");
					window.Dialog<FilterDialog>(() => MainWindow.Field<Button>(controls, "ConfirmButton").PerformClick(), filters =>
					{
						MainWindow.Field<CheckBox>(filters, "Exc2CheckBox").Checked = true;
						MainWindow.Field<TextBox>(filters, "Exc2PlainTextBox").Text = "logout";
						MainWindow.Field<Button>(filters, "OKButton").PerformClick();
					});
					((Button)dialog.AcceptButton).PerformClick();
				});
				ParsingConstrains constrains = window.Form.GetContext().parsingConstrains;
				Assert.Equal(new[] { "logout" }, constrains.GetFilters(Defaults.LoadState.Idle));
				Assert.True(constrains.IsPublished());
			}
			finally
			{
				CloseProject(path);
			}
		}

		// The project settings dialog's second page (link depth, same server, filter buttons), shown by its "Page 2" button.
		private static ProjectSettingsPanel LinkFilterPage(ProjectSettingsForm dialog)
		{
			object layout = MainWindow.Field<object>(dialog, "layout");
			((Button)MainWindow.Field<Panel>(layout, "ContentPanel").Controls[0].Controls[1]).PerformClick();
			return (ProjectSettingsPanel)MainWindow.Field<object[]>(layout, "Entries")[1];
		}

		// A project file as the program writes it, opened idle the way the command line opens one.
		private string OpenProject()
		{
			ProjectContext project = new ProjectContext();
			project.mainJobAdapter.AddJob(new Job2(0, "http://127.0.0.1:9/index.html", null, null));
			string path = Path.Combine(Path.GetTempPath(), "dialog-test-" + System.Guid.NewGuid().ToString("N") + ".wrc");
			PersistenceHelper.SaveBinary<ProjectContext>(path, project, MainForm.AppTitle, Application.ProductVersion, MainForm.CacheFolderName);
			window.Form.Invoke(new System.Action(() => window.Menu.GetProjectView().SaveWithPrompt(path, false, null, true)));
			Assert.NotNull(window.Form.GetContext());
			return path;
		}

		// File > Close Project, answering its "save changes?" box with No; the file and its recent-projects entry go.
		private void CloseProject(string path)
		{
			if (window.Form.GetContext() != null && window.Form.GetContext().isModified)
				window.Dialog<BaseForm>(() => window.Menu.projectCloseItem.PerformClick(), box => MainWindow.Field<Button>(box, "k").PerformClick());
			else
				window.Form.Invoke(new System.Action(() => window.Menu.projectCloseItem.PerformClick()));
			Assert.Null(window.Form.GetContext());
			MainWindow.Field<System.Collections.ArrayList>(window.Form.AppContext(), "recentProjectHistory").Remove(path);
			File.Delete(path);
		}
	}
}
