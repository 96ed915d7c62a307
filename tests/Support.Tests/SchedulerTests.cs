using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Support;
using Velrinia.WebSpider;
using Xunit;

namespace Support.Tests
{
	// The scheduler window opened from the Tools menu, a task made through its wizard, edited, run and deleted again.
	[Collection("main window")]
	public class SchedulerTests
	{
		private readonly MainWindow window;

		public SchedulerTests(MainWindow window)
		{
			this.window = window;
		}

		// Tools > Scheduler..., New Task: a project file of a local site, a start time (Once) and a name; Finish
		// lists the task in the scheduler window and stores it in the task folder; Edit shows its name and keeps its
		// file; the command line the task stores, started as the scheduler starts it, crawls the site; Delete removes it.
		[Fact]
		public void SchedulerWizardCreatesATaskTheWindowLists()
		{
			string name = "scheduled test";
			int port = CrawlTests.FreePort();
			HttpListener server = CrawlTests.Serve(port, new[] { new[] { "/index.html", "text/html", "<html><a href=\"page2.html\">Two</a></html>" }, new[] { "/page2.html", "text/html", "<html>Two</html>" } }, 0);
			string folder = Path.Combine(Path.GetTempPath(), "j22-" + port);
			string project = folder + ".wrc";
			PersistenceHelper.SaveBinary<ProjectContext>(project, CrawlTests.NewProject(folder, "http://127.0.0.1:" + port + "/index.html"), MainForm.AppTitle, Application.ProductVersion, MainForm.CacheFolderName);
			DateTime start = DateTime.Today.AddDays(1).AddHours(3).AddMinutes(45);
			ListViewItem shown = null;
			string defaultName = null, editedName = null, stored = null;
			bool listedAfterDelete = true, storedAfterEdit = false;
			try
			{
				window.Dialog<MainForm3>(() => window.Menu.toolsSettingsItem.PerformClick(), scheduler =>
				{
					ToolbarForm toolbar = scheduler.ContentHost;
					window.Dialog<WizardDialog>(() => MainWindow.Press(toolbar, toolbar.Buttons[0]), wizard =>
					{
						Button next = MainWindow.Field<Button>(wizard, "nextButton");
						MainWindow.Field<TextBox>(MainWindow.Field<OptionsPanel2>(wizard, "optionsPanel"), "projectBox").Text = project;
						next.PerformClick();
						next.PerformClick();
						object layout = MainWindow.Field<object>(wizard, "layout");
						CrawlOptionsView schedule = (CrawlOptionsView)MainWindow.Field<IToolItem[]>(layout, "Items")[2];
						MainWindow.Field<RadioButton>(schedule, "dateRangeRadio").Checked = true;
						DateRangePanel once = MainWindow.Field<DateRangePanel>(schedule, "dateRangePanel");
						once.datePicker.Value = start.Date;
						once.timePicker.Value = start;
						next.PerformClick();
						object controls = MainWindow.Field<object>(MainWindow.Field<SettingsPanel>(layout, "Session"), "controls");
						defaultName = MainWindow.Field<TextBox>(controls, "firstTextBox").Text;
						MainWindow.Field<TextBox>(controls, "firstTextBox").Text = name;
						next.PerformClick();
					});
					shown = scheduler.ItemList.Items.Cast<ListViewItem>().FirstOrDefault(item => item.Text == name);
					if (shown != null)
					{
						shown.Selected = true;
						window.Dialog<WizardDialog>(() => MainWindow.Press(toolbar, toolbar.Buttons[1]), wizard =>
						{
							Button next = MainWindow.Field<Button>(wizard, "nextButton");
							next.PerformClick();
							next.PerformClick();
							next.PerformClick();
							object controls = MainWindow.Field<object>(MainWindow.Field<SettingsPanel>(MainWindow.Field<object>(wizard, "layout"), "Session"), "controls");
							editedName = MainWindow.Field<TextBox>(controls, "firstTextBox").Text;
							next.PerformClick();
						});
						storedAfterEdit = File.Exists(TaskStore.PathOf(name));
						shown = scheduler.ItemList.Items.Cast<ListViewItem>().FirstOrDefault(item => item.Text == name);
					}
					if (shown != null)
					{
						stored = WizardDialog.h(((DurationConverter)shown.Tag).w);
						shown.Selected = true;
						window.Dialog<Form>(() => MainWindow.Press(toolbar, toolbar.Buttons[3]), confirm => MainWindow.Field<Button>(confirm, "s").PerformClick());
						listedAfterDelete = scheduler.ItemList.Items.Cast<ListViewItem>().Any(item => item.Text == name);
					}
					scheduler.Close();
				});
				// the task's run, as the scheduler starts it: the ripper with the arguments the task stores
				ProcessStartInfo run = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebsiteRipperCopier.exe") + "\" " + stored) { UseShellExecute = false };
				run.EnvironmentVariables["HOME"] = folder + "-home";
				Process ripper = Process.Start(run);
				MainWindow.WaitFor(() => File.Exists(Path.Combine(folder, "page2.html")));
				if (!ripper.WaitForExit(10000))
					ripper.Kill();
			}
			finally
			{
				File.Delete(project);
				server.Stop();
			}
			Assert.NotNull(shown);
			Assert.DoesNotContain("/", defaultName);
			Assert.Equal(name, editedName);
			Assert.True(storedAfterEdit);
			Assert.Contains("-project \"" + project + "\"", stored);
			Assert.Contains("/TN \"" + name + "\"", stored);
			Assert.Contains(start.ToShortTimeString(), shown.SubItems[2].Text);
			Assert.False(listedAfterDelete);
			Assert.True(File.Exists(Path.Combine(folder, "page2.html")));
		}
	}
}
