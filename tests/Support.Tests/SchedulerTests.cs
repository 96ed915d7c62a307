using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Support;
using Xunit;

namespace Support.Tests
{
	// The scheduler window opened from the Tools menu, a task made through its wizard and deleted again.
	[Collection("main window")]
	public class SchedulerTests
	{
		private readonly MainWindow window;

		public SchedulerTests(MainWindow window)
		{
			this.window = window;
		}

		// J22: Tools > Scheduler..., New Task: a project file, a start time (Once) and a name; Finish lists the task
		// in the scheduler window, whose Delete button removes it again.
		[Fact]
		public void SchedulerWizardCreatesATaskTheWindowLists()
		{
			string name = "J22 scheduled test";
			string project = Path.Combine(Path.GetTempPath(), "j22-" + Guid.NewGuid().ToString("N") + ".wsr");
			File.WriteAllText(project, string.Empty);
			DateTime start = DateTime.Today.AddDays(1).AddHours(3).AddMinutes(45);
			ListViewItem shown = null;
			bool listedAfterDelete = true;
			try
			{
				window.Dialog<MainForm3>(() => window.Menu.toolsSettingsItem.PerformClick(), scheduler =>
				{
					ToolbarForm toolbar = scheduler.ContentHost;
					window.Dialog<WizardDialog>(() => Press(toolbar, toolbar.Buttons[0]), wizard =>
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
						MainWindow.Field<TextBox>(controls, "firstTextBox").Text = name;
						next.PerformClick();
					});
					shown = scheduler.ItemList.Items.Cast<ListViewItem>().FirstOrDefault(item => item.Text == name);
					if (shown != null)
					{
						shown.Selected = true;
						window.Dialog<Form>(() => Press(toolbar, toolbar.Buttons[3]), confirm => MainWindow.Field<Button>(confirm, "s").PerformClick());
						listedAfterDelete = scheduler.ItemList.Items.Cast<ListViewItem>().Any(item => item.Text == name);
					}
					scheduler.Close();
				});
			}
			finally
			{
				File.Delete(project);
			}
			Assert.NotNull(shown);
			Assert.Contains("\"" + project + "\"", WizardDialog.h(((DurationConverter)shown.Tag).w));
			Assert.Contains(start.ToShortTimeString(), shown.SubItems[2].Text);
			Assert.False(listedAfterDelete);
		}

		// A click on a toolbar button, as the toolbar raises it.
		private static void Press(ToolBar toolbar, ToolBarButton button)
		{
			typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(toolbar, new object[] { new ToolBarButtonClickEventArgs(button) });
		}
	}
}
