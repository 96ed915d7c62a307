using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Support;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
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
			// the other tests' crawls go without it
			proxy.proxyServerEnabled = false;
		}

		// Project > Project Settings on an open project: the link depth of page 2 reaches the project; the idle project stays idle.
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

		// Project Settings > page 2 > URL filters: an exclusion entered in the filter dialog reaches the project's parsing filters.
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
				Assert.True(constrains.IsUrlExclusionEnabled());
			}
			finally
			{
				CloseProject(path);
			}
		}

		// Project Settings, start-address page, login button, Add: a user name and password for a URL pattern reach
		// the open project's login entries when the list and the project dialog are confirmed.
		[Fact]
		public void ProjectSettingsStoresAWebsiteLogin()
		{
			string path = OpenProject();
			try
			{
				window.Dialog<ProjectSettingsForm>(() => window.Menu.viewZoomItem.PerformClick(), settings =>
				{
					object startPage = MainWindow.Field<IWindowHost[]>(MainWindow.Field<object>(settings, "layout"), "Entries")[0];
					Button loginButton = MainWindow.Field<Button>(MainWindow.Field<object>(startPage, "controls"), "CancelButton");
					window.Dialog<EndpointListForm>(() => loginButton.PerformClick(), logins =>
					{
						Button addButton = MainWindow.Field<Button>(MainWindow.Field<object>(logins, "controls"), "OkButton");
						window.Dialog<HostDialog>(() => addButton.PerformClick(), entry =>
						{
							DownloadPreferenceView view = MainWindow.Field<DownloadPreferenceView>(entry, "urc");
							MainWindow.Field<RadioButton>(view, "userRadio").Checked = true;
							object boxes = MainWindow.Field<object>(view, "controls");
							MainWindow.Field<TextBox>(boxes, "PathBox").Text = "/members/";
							MainWindow.Field<TextBox>(boxes, "ValueBox").Text = "alice";
							MainWindow.Field<TextBox>(boxes, "NameBox").Text = "secret";
							MainWindow.Field<Button>(MainWindow.Field<object>(entry, "controls"), "OkButton").PerformClick();
						});
						// it offers the default filters (logout links...): Cancel leaves the filters as they are
						window.Dialog<Form>(() => MainWindow.Field<Button>(logins, "okButton").PerformClick(), question => question.CancelButton.PerformClick());
					});
					((Button)settings.AcceptButton).PerformClick();
				});
				AuthEntry login = Assert.Single(window.Form.GetContext().SiteTree.Items);
				Assert.Equal(Priority.High, login.Kind);
				Assert.Equal("/members/", login.Pattern);
				Assert.Equal("alice", login.UserName);
				Assert.Equal("secret", login.Password);
			}
			finally
			{
				CloseProject(path);
			}
		}

		// a password entered on the privacy tab of Project Settings' preferences page is saved with the project
		// (File > Save Project); opening it again asks for it: a wrong one keeps the project shut, the right one opens it.
		[Fact]
		public void ProjectPasswordIsAskedWhenTheProjectOpensAgain()
		{
			string path = OpenProject();
			window.Dialog<ProjectSettingsForm>(() => window.Menu.viewZoomItem.PerformClick(), settings =>
			{
				object layout = MainWindow.Field<object>(settings, "layout");
				((Button)MainWindow.Field<Panel>(layout, "ContentPanel").Controls[0].Controls[3]).PerformClick();
				object tabs = MainWindow.Field<object>(MainWindow.Field<IWindowHost[]>(layout, "Entries")[3], "ControlRefs");
				MainWindow.Field<TabControl>(tabs, "MainTabs").SelectedTab = MainWindow.Field<TabPage>(tabs, "ThirdTab");
				MainWindow.Field<TextBox>(tabs, "ThirdTabSecondBox").Text = "s3cret";
				MainWindow.Field<TextBox>(tabs, "ThirdTabBox").Text = "s3cret";
				((Button)settings.AcceptButton).PerformClick();
			});
			window.Form.Invoke(new Action(() =>
			{
				window.Menu.projectSaveGroup.PerformClick();
				window.Menu.projectCloseItem.PerformClick();
			}));
			Assert.Null(window.Form.GetContext());

			window.Dialog<LoginForm>(() => window.Menu.GetProjectView().SaveWithPrompt(path, false, null, true), login =>
			{
				TextBox password = MainWindow.Field<TextBox>(login, "passwordBox");
				password.Text = "wrong";
				window.Dialog<Form>(() => MainWindow.Field<Button>(login, "okButton").PerformClick(), notCorrect => MainWindow.Field<Button>(notCorrect, "s").PerformClick());
				Assert.True(login.Visible);
				password.Text = "s3cret";
				MainWindow.Field<Button>(login, "okButton").PerformClick();
			});
			Assert.Equal(path, window.Form.GetContext()?.saveFilePath);
			CloseProject(path);
		}

		// File > New Project: the wizard paged through with a local site's address and a temp save folder; its last
		// Next saves the project file (Save As dialog) and starts the crawl, which saves both pages into the folder.
		[Fact]
		public void NewProjectWizardSavesTheProjectAndCrawlsTheSite()
		{
			int port = CrawlTests.FreePort();
			HttpListener server = CrawlTests.Serve(port, new[]
			{
				new[] { "/index.html", "text/html", "<html><body><a href=\"page2.html\">Two</a></body></html>" },
				new[] { "/page2.html", "text/html", "<html>two</html>" },
			}, 0);
			string folder = Path.Combine(Path.GetTempPath(), "wizard-test-" + port);
			string projectPath = folder + ".wrc";
			window.Dialog<ProjectSettingsForm>(() => window.Menu.projectNewItem.PerformClick(), wizard =>
			{
				Button next = MainWindow.Field<Button>(wizard, "nextButton");
				next.PerformClick();
				object controls = MainWindow.Field<object>(wizard.GetPage(ProjectSettingsForm.PageSlot.SecondPage), "controls");
				MainWindow.Field<TextBox>(controls, "UrlBox").Text = "http://127.0.0.1:" + port + "/index.html";
				// the link-filter page asks how far to follow links from a start address inside a site: "No limits"
				window.Dialog<BaseForm>(() => next.PerformClick(), box => MainWindow.Field<Button>(box, "third").PerformClick());
				next.PerformClick();
				next.PerformClick();
				MainWindow.Field<TextBox>(wizard.GetPage(ProjectSettingsForm.PageSlot.FifthPage), "SaveDirectoryBox").Text = folder;
				window.Dialog<Form>(() => next.PerformClick(), box =>
				{
					FileDialog save = MainWindow.Field<FileDialog>(box, "owner");
					MainWindow.Field<ComboBox>(save, "fileNameComboBox").Text = projectPath;
					MainWindow.Field<Button>(save, "openSaveButton").PerformClick();
				});
			});
			// the finished crawl shows its summary box: wait for it and close it
			window.Dialog<BaseForm>(() => { }, box => MainWindow.Field<Button>(box, "third").PerformClick());
			// the Progress tab's six values beside its table show the crawl's figures, inside their group and uncovered
			ProjectView view = MainWindow.Field<ProjectView>(MainWindow.Field<object>(window.Form, "Session"), "configuration");
			foreach (string name in new[] { "elapsedText", "speedText", "averageSpeedText", "parsedText", "downloadedText", "totalText" })
			{
				Label value = MainWindow.Field<Label>(view, name);
				Assert.True(value.Text.Length > 0 && value.Right <= value.Parent.ClientSize.Width && value.Parent.Controls.Cast<Control>().All(other => other == value || !other.Bounds.IntersectsWith(value.Bounds)), name + " [" + value.Text + "] at " + value.Bounds);
			}
			Assert.Equal("70 bytes", MainWindow.Field<Label>(view, "parsedText").Text);
			server.Stop();
			// the status bar's first panel says how the crawl ended (its text is read back after the project is saved)
			Assert.Equal("Completed", (string)window.Form.Invoke(new Func<string>(() => MainWindow.Field<ToolStripStatusLabel>(window.Form, "mainStatusLabel").Text)));
			// the wizard takes each category's favourite file types: the images are the images' extensions
			Assert.Contains("jpg", window.Form.GetContext().downloadConstrains.GetFileTypeSizeList().Cast<DownloadConstrains.FileTypeSizeInfo>().First(type => type.category == DownloadConstrains.CategoryKeys.CategoryKeyThree).extensions);
			CloseProject(projectPath);
			string site = Path.Combine(folder, "127.0.0.1-" + port);
			Assert.Contains("href=\"page2.html\"", File.ReadAllText(Path.Combine(site, "index.html")));
			Assert.Equal("<html>two</html>", File.ReadAllText(Path.Combine(site, "page2.html")));
		}

		// run control through the toolbar on a slow local site with two start addresses (the first links the second): Pause while files come in, Start (resume) goes on
		// fetching, Stop, and Start again (the current address restarted) runs to the end with every file saved; then Restart the
		// Current Address on the finished project, and Go On with the Next Address and Run All Addresses Again on new ones; last,
		// Stop while a page comes in, and while a large file comes in, save, open again and Start.
		[Fact]
		public void PauseResumeStopAndStartAgainRunTheCrawlToItsEnd()
		{
			int port = CrawlTests.FreePort();
			string links = "";
			var site = new System.Collections.Generic.List<string[]>();
			for (int i = 1; i <= 10; i++)
			{
				links += "<a href=\"p" + i + ".html\">" + i + "</a> ";
				site.Add(new[] { "/p" + i + ".html", "text/html", "<a href=\"s" + i + ".html\">S</a> <img src=\"i" + i + ".png\"> <a href=\"f" + i + ".zip\">Z</a>" });
				site.Add(new[] { "/s" + i + ".html", "text/html", "<html>sub</html>" });
				site.Add(new[] { "/i" + i + ".png", "image/png", "PNG" });
				site.Add(new[] { "/f" + i + ".zip", "application/zip", "ZIP" });
			}
			// the last page read links a large file
			site[37][2] = "<a href=\"big.zip\">Z</a>";
			string[] big = { "/big.zip", "application/zip", new string('Z', 300000), "0" };
			site.Add(big);
			site.Add(new[] { "/index.html", "text/html", "<html><body>" + links + "<a href=\"second.html\">2</a></body></html>" });
			site.Add(new[] { "/second.html", "text/html", "<html><body><a href=\"index.html\">Home</a></body></html>" });
			string[] late = site[16] = new[] { "/p5.html", "text/html", site[16][2], "0" };
			HttpListener server = CrawlTests.Serve(port, site.ToArray(), 0, 100);
			string folder = Path.Combine(Path.GetTempPath(), "run-control-test-" + port);
			string[] addresses = { "http://127.0.0.1:" + port + "/index.html", "http://127.0.0.1:" + port + "/second.html" };
			string path = OpenProject(CrawlTests.NewProject(folder, addresses));
			MainForm5 toolbar = window.Form.ProjectTree();
			Func<int> saved = () => Directory.Exists(folder) ? Directory.GetFiles(folder, "*.zip").Length + Directory.GetFiles(folder, "*.png").Length : 0;

			Click(toolbar.StopButton);
			Assert.True(MainWindow.WaitFor(() => saved() >= 3), "no file was saved");
			Click(toolbar.PauseButton);
			Assert.Equal(1, window.Form.GetContext().currentState);
			Thread.Sleep(1000);
			int paused = saved();
			Click(toolbar.StopButton);
			Assert.True(MainWindow.WaitFor(() => saved() >= paused + 3), "the crawl did not go on after Pause");
			// no file done before Pause is fetched again into a renamed copy
			Assert.Empty(Directory.GetFiles(folder, "* (*"));
			Click(toolbar.ResumeButton);
			Click(toolbar.StopButton);
			// the finished crawl shows its summary box, not the error report
			BaseForm box = window.Dialog<BaseForm>(() => { }, shown => shown.Close());
			Assert.IsNotType<ErrorDialog>(box);
			foreach (string[] page in site)
				Assert.True(File.Exists(folder + page[0]), page[0]);
			// Restart the Current Address on the finished project, saved and opened again, fetches the last address again
			Action saveAndOpenAgain = () => window.Form.Invoke(new Action(() =>
			{
				window.Menu.projectSaveGroup.PerformClick();
				window.Menu.projectCloseItem.PerformClick();
				window.Menu.GetProjectView().SaveWithPrompt(path, false, null, true);
			}));
			saveAndOpenAgain();
			site[site.Count - 1][2] = "<html><body>changed</body></html>";
			Assert.IsNotType<ErrorDialog>(window.Dialog<BaseForm>(() => MainWindow.Press(toolbar, toolbar.ProjectsButton), shown => shown.Close()));
			Assert.Contains("changed", File.ReadAllText(folder + "/second.html"));
			CloseProject(path);
			// Next Address and Run All Again on a project whose addresses have not run
			foreach (ToolBarButton button in new[] { toolbar.LogButton, toolbar.ReportButton })
			{
				Directory.Delete(folder, true);
				path = OpenProject(CrawlTests.NewProject(folder, addresses));
				Assert.IsNotType<ErrorDialog>(window.Dialog<BaseForm>(() => MainWindow.Press(toolbar, button), shown => shown.Close()));
				CloseProject(path);
				Assert.True(File.Exists(folder + "/second.html"), button.ToolTipText);
			}
			// Stop while a page comes in, and while the large file comes in after every page has been read, save, open again
			// and Start: that page and what it links are saved, and the file whole
			foreach (string[] cut in new[] { late, big })
			{
				Directory.Delete(folder, true);
				cut[3] = "4000";
				path = OpenProject(CrawlTests.NewProject(folder, addresses));
				Click(toolbar.StopButton);
				Assert.True(MainWindow.WaitFor(() => cut[3] == "0"), cut[0] + " was not asked for");
				Click(toolbar.ResumeButton);
				// the file cut off stays on the project's queues (a project that has lost it cannot be opened); a walk along the
				// queue, as enumerating a job queue empties it
				JobType suspended = window.Form.GetContext().suspendedDownloadJobs.Peek();
				while (suspended != null && !suspended.url.EndsWith(cut[0]))
					suspended = suspended.next;
				Assert.True(cut == late || suspended != null, "big.zip is on no queue");
				saveAndOpenAgain();
				Assert.IsNotType<ErrorDialog>(window.Dialog<BaseForm>(() => MainWindow.Press(toolbar, toolbar.StopButton), shown => shown.Close()));
				CloseProject(path);
				foreach (string file in new[] { "/p5.html", "/s5.html", "/i5.png", "/f5.zip" })
					Assert.True(File.Exists(folder + file), file);
				Assert.Equal(big[2].Length, new FileInfo(folder + big[0]).Length);
			}
			server.Stop();
		}

		private void Click(ToolBarButton button)
		{
			window.Form.Invoke(new Action(() => MainWindow.Press(window.Form.ProjectTree(), button)));
		}

		// Opens Project > Options on its Advanced tab (the default preferences for new projects) and hands its
		// preferences page with the page's controls to fill, which picks a tab; then presses the Options OK.
		private void OnOptionsAdvancedTab(Action<SettingsPanel3, MainMenuController.OptionsTabControls> fill)
		{
			window.Dialog<ItemRef>(() => window.Menu.viewStatusBarItem.PerformClick(), dialog =>
			{
				ProxyWrapper.OptionsForm controls = MainWindow.Field<ProxyWrapper.OptionsForm>(dialog, "controls");
				controls.MainTabs.SelectedTab = MainWindow.Field<TabPage>(dialog, "advancedTab");
				fill(controls.Config, MainWindow.Field<MainMenuController.OptionsTabControls>(controls.Config, "ControlRefs"));
				MainWindow.Field<Button>(dialog, "okButton").PerformClick();
			});
		}

		// Options > Advanced > Cookies: not accepting cookies, not importing Internet Explorer's and removing the custom
		// ones reach the default preferences' cookie choices on OK; both are turned on again after.
		[Fact]
		public void OptionsAdvancedTabStoresTheCookieChoices()
		{
			Action<bool> choose = accept => OnOptionsAdvancedTab((page, tabs) =>
			{
				tabs.MainTabs.SelectedTab = tabs.ListTab;
				tabs.ListTabCheck.Checked = accept;
				MainWindow.Field<CheckBox>(page, "ImportIeCookiesCheck").Checked = accept;
				tabs.FileListView.Items.Clear(); // the custom cookies removed
			});
			window.Form.AppContext().preferences.GetCookiePreference().customCookies = new[] { new System.Net.Cookie("id", "1", "/", "site.test") };
			choose(false);
			CookiePreference cookies = window.Form.AppContext().preferences.GetCookiePreference();
			Assert.False(cookies.shouldAcceptAndReturnCookies);
			Assert.False(cookies.shouldImportInternetExplorerCookies);
			Assert.Empty(cookies.customCookies);
			choose(true);
			Assert.True(window.Form.AppContext().preferences.GetCookiePreference().shouldAcceptAndReturnCookies);
		}

		// Options > Advanced > user agent button: the custom user agent chosen in its dialog reaches the default
		// preferences; the default user agent is chosen again after.
		[Fact]
		public void OptionsAdvancedTabStoresACustomUserAgent()
		{
			Action<bool> choose = custom => OnOptionsAdvancedTab((page, tabs) =>
			{
				tabs.MainTabs.SelectedTab = MainWindow.Field<TabPage>(page, "AdvancedTab");
				window.Dialog<HostDialog>(() => tabs.FourthTabButtonTwo.PerformClick(), host =>
				{
					PreferencesPanel panel = (PreferencesPanel)MainWindow.Field<LoginForm.DialogControls>(host, "controls").ButtonPanel.Controls[0];
					SettingsPanel2.OptionGroup options = MainWindow.Field<SettingsPanel2.OptionGroup>(panel, "options");
					(custom ? options.FirstRadio : options.SecondRadio).Checked = true;
					if (custom)
						MainWindow.Field<TextBox>(panel, "customTextBox").Text = "TestBot/1.0";
					MainWindow.Field<LoginForm.DialogControls>(host, "controls").OkButton.PerformClick();
				});
			});
			choose(true);
			Assert.Equal("TestBot/1.0", window.Form.AppContext().preferences.n());
			choose(false);
			Assert.Null(window.Form.AppContext().preferences.n());
		}

		// Options > File Types, Add: a category with its extensions and a minimum size entered in the size-range
		// dialog reaches the favourite file types on OK; Remove and OK put the list back as it was.
		[Fact]
		public void OptionsFileTypesTabStoresAFileTypeWithItsSizeRange()
		{
			MyFavoritesOptions favorites = window.Form.AppContext().myFavoritesOptions;
			string[] before = favorites.myFavoriteFileTypes.Select(type => type.category).ToArray();
			try
			{
				window.Dialog<ItemRef>(() => window.Menu.viewStatusBarItem.PerformClick(), dialog =>
				{
					ProxyWrapper.OptionsForm controls = MainWindow.Field<ProxyWrapper.OptionsForm>(dialog, "controls");
					window.Dialog<SizeRangeForm>(() => controls.SaveButton.PerformClick(), range =>
					{
						FileUtilities.OptionsControls boxes = MainWindow.Field<FileUtilities.OptionsControls>(range, "options");
						boxes.UrlBox.Text = "Test";
						boxes.FolderBox.Text = "abc xyz";
						boxes.PatternBox.Text = "10";
						boxes.FormatCombo.SelectedIndex = 2;
						boxes.BrowseButton.PerformClick();
					});
					MainWindow.Field<Button>(dialog, "okButton").PerformClick();
				});
				DownloadConstrains.FileTypeSizeInfo added = favorites.myFavoriteFileTypes.Last();
				Assert.Equal("Test", added.category);
				Assert.Equal(new[] { "abc", "xyz" }, added.extensions);
				Assert.Equal(10.0, added.sizeRange.from);
				Assert.Equal(2, added.sizeRange.unitFrom);
				Assert.Equal(-1.0, added.sizeRange.to);
			}
			finally
			{
				// the options are saved with the program: the new entry (the list's last) goes again
				window.Dialog<ItemRef>(() => window.Menu.viewStatusBarItem.PerformClick(), dialog =>
				{
					ListView list = MainWindow.Field<ProxyWrapper.OptionsForm>(dialog, "controls").ResultsList;
					ListViewItem added = list.Items.Cast<ListViewItem>().Skip(before.Length).LastOrDefault();
					if (added != null)
						added.Selected = true;
					MainWindow.Field<Button>(dialog, "removeFileTypeButton").PerformClick();
					MainWindow.Field<Button>(dialog, "okButton").PerformClick();
				});
			}
			Assert.Equal(before, window.Form.AppContext().myFavoritesOptions.myFavoriteFileTypes.Select(type => type.category).ToArray());
		}

		// File > New Project, Next to the start addresses, the URL-series button: the numbered addresses it
		// generates fill the start-address list and, on Next, the new project's start addresses; the wizard is cancelled.
		[Fact]
		public void NewProjectWizardGeneratesAUrlSeries()
		{
			string[] series = { "http://127.0.0.1/page1.html", "http://127.0.0.1/page2.html", "http://127.0.0.1/page3.html" };
			window.Dialog<ProjectSettingsForm>(() => window.Menu.projectNewItem.PerformClick(), wizard =>
			{
				Button next = MainWindow.Field<Button>(wizard, "nextButton");
				next.PerformClick();
				ProjectSettingsView page = (ProjectSettingsView)wizard.GetPage(ProjectSettingsForm.PageSlot.SecondPage);
				ConfigEntry.AboutControls controls = MainWindow.Field<ConfigEntry.AboutControls>(page, "controls");
				window.Dialog<SettingsForm>(() => controls.OkButton.PerformClick(), generator =>
				{
					OptionMapper.OptionControls range = MainWindow.Field<OptionMapper.OptionControls>(generator, "controls");
					range.ThirdTextBox.Text = "http://127.0.0.1/page*.html";
					MainWindow.Field<NumericUpDown>(generator, "startNumeric").Value = 1;
					range.FirstNumeric.Value = 3;
					range.SecondNumeric.Value = 1;
					MainWindow.Field<Button>(generator, "setButton").PerformClick();
				});
				Assert.Equal(series, controls.UrlBox.Text.Trim().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));
				// on to the limits page, which asks whether to stay in the addresses' folder: no limits
				window.Dialog<BaseForm>(() => next.PerformClick(), box => MainWindow.Field<Button>(box, "third").PerformClick());
				Assert.Equal(series, wizard.GetProject().mainJobAdapter.GetUrls());
				MainWindow.Field<SettingItem.DialogLayout>(wizard, "layout").OkButton.PerformClick(); // its Cancel button
			});
			Assert.Null(window.Form.GetContext());
		}

		// link tree context menu > Edit on the start address's node (an idle project has none: given its node and link
		// as a starting crawl gives them): the address changed in the job dialog reaches the project's start addresses and the node.
		[Fact]
		public void LinkTreeEditChangesTheStartAddress()
		{
			string path = OpenProject();
			try
			{
				const string address = "http://127.0.0.1:9/other.html";
				TreeView tree = MainWindow.Field<TreeView>(window.Form, "jobTree");
				JobType start = window.Form.GetContext().mainJobAdapter.FindJob("http://127.0.0.1:9/index.html");
				window.Form.Invoke(new Action(() =>
				{
					window.Form.GetStatistics()(start);
					string link = CrawlSession2.NormalizeUrl(start.url);
					window.Form.GetContext().mainJobAdapter.AddLinkFor(ref link, start);
					tree.SelectedNode = start.treeNode;
				}));
				window.Dialog<JobEditForm>(() => tree.ContextMenu.MenuItems[7].PerformClick(), edit =>
				{
					MainWindow.Field<TextBox>(edit, "urlTextBox").Text = address;
					MainWindow.Field<Button>(edit, "okButton").PerformClick();
				});
				Assert.Equal(new[] { address }, window.Form.GetContext().mainJobAdapter.GetUrls());
				Assert.Equal(address, (string)window.Form.Invoke(new Func<string>(() => start.treeNode.Text)));
			}
			finally
			{
				CloseProject(path);
			}
		}

		// an error in a window's message handler shows the error report with its message; Continue with "do not
		// show this message again" ticked keeps the later errors quiet.
		[Fact]
		public void ThreadErrorShowsTheErrorReportUntilItIsSilenced()
		{
			string message = null;
			Form failing = null;
			window.Dialog<ErrorDialog>(() =>
			{
				// a window whose painting fails, as a handler of the program's own would
				failing = new Form();
				failing.Paint += (sender, e) => { throw new InvalidOperationException("test failure"); };
				failing.Show();
			}, report =>
			{
				message = MainWindow.Field<Label>(report, "messageLabel").Text;
				report.P.Checked = true;
				report.k.PerformClick();
			});
			window.Form.Invoke(new Action(failing.Close));
			Assert.Equal("test failure", message);
			Assert.True(ErrorDialog.ShownOnce);
			ErrorDialog.ShownOnce = false;
		}

		// The project settings dialog's second page (link depth, same server, filter buttons), shown by its "Page 2" button.
		private static ProjectSettingsPanel LinkFilterPage(ProjectSettingsForm dialog)
		{
			object layout = MainWindow.Field<object>(dialog, "layout");
			((Button)MainWindow.Field<Panel>(layout, "ContentPanel").Controls[0].Controls[1]).PerformClick();
			return (ProjectSettingsPanel)MainWindow.Field<object[]>(layout, "Entries")[1];
		}

		// A project file as the program writes it, opened idle the way the command line opens one.
		private string OpenProject(ProjectContext project = null)
		{
			if (project == null)
			{
				project = new ProjectContext();
				project.mainJobAdapter.AddJob(new Job2(0, "http://127.0.0.1:9/index.html", null, null));
			}
			string path = Path.Combine(Path.GetTempPath(), "dialog-test-" + Guid.NewGuid().ToString("N") + ".wrc");
			PersistenceHelper.SaveBinary<ProjectContext>(path, project, MainForm.AppTitle, Application.ProductVersion, MainForm.CacheFolderName);
			window.Form.Invoke(new Action(() => window.Menu.GetProjectView().SaveWithPrompt(path, false, null, true)));
			Assert.NotNull(window.Form.GetContext());
			return path;
		}

		// File > Close Project, answering its "save changes?" box with No; the file and its recent-projects entry go.
		private void CloseProject(string path)
		{
			if (window.Form.GetContext() != null && window.Form.GetContext().isModified)
				window.Dialog<BaseForm>(() => window.Menu.projectCloseItem.PerformClick(), box => MainWindow.Field<Button>(box, "k").PerformClick());
			else
				window.Form.Invoke(new Action(() => window.Menu.projectCloseItem.PerformClick()));
			Assert.Null(window.Form.GetContext());
			MainWindow.Field<System.Collections.ArrayList>(window.Form.AppContext(), "recentProjectHistory").Remove(path);
			File.Delete(path);
		}
	}
}
