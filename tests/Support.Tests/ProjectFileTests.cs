using System.IO;
using Application = System.Windows.Forms.Application;
using Support;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;
using Xunit;

// The program reads and writes its files from one thread at a time; so do these tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Support.Tests
{
	// A project as the wizard builds it, written by the program's save path (PersistenceHelper.SaveBinary with the
	// main window's header values, as MainForm6 saves) and read back by its open path.
	public class ProjectFileTests
	{
		[Fact]
		public void SavedProjectReadsBackWithItsAddressesFiltersAndPreferences()
		{
			ProjectContext project = new ProjectContext();
			project.mainJobAdapter.AddJob(new Job2(0, "http://127.0.0.1:8000/index.html", null, null));
			project.mainJobAdapter.AddJob(new Job2(0, "http://127.0.0.1:8000/docs/", null, null));
			project.parsingConstrains.depth = 3;
			project.parsingConstrains.SetFilters(Defaults.LoadState.Idle, new[] { "*logout*" });
			project.parsingConstrains.SetUrlExclusionEnabled(true);
			project.preferences.savePreference.saveDirectory = "/tmp/ripped";
			project.preferences.downloadPreference.connectionNumber = 3;
			project.pendingParsingJobQueue.Enqueue(new Job2(1, "http://127.0.0.1:8000/a.html", null, null));

			string path = Path.Combine(Path.GetTempPath(), "project-file-test.wrc");
			PersistenceHelper.SaveBinary<ProjectContext>(path, project, MainForm.AppTitle, Application.ProductVersion, MainForm.CacheFolderName);
			ProjectContext back = (ProjectContext)PersistenceHelper.LoadBinary<ProjectContext>(path, MainForm.AppTitle, Application.ProductVersion, MainForm.CacheFolderName, true, true, null);

			Assert.Equal(project.mainJobAdapter.GetUrls(), back.mainJobAdapter.GetUrls());
			Assert.Equal(3, back.parsingConstrains.depth);
			Assert.Equal(new[] { "*logout*" }, back.parsingConstrains.GetFilters(Defaults.LoadState.Idle));
			Assert.True(back.parsingConstrains.IsUrlExclusionEnabled());
			Assert.Equal("/tmp/ripped", back.preferences.savePreference.saveDirectory);
			Assert.Equal(3, back.preferences.downloadPreference.connectionNumber);
			Assert.Equal(1, back.pendingParsingJobQueue.GetCount());
		}

		// The options, as the main window writes them to the settings file on exit and reads them at start.
		[Fact]
		public void SettingsFileKeepsTheOptionsAcrossARestart()
		{
			ApplicationContext options = new ApplicationContext();
			options.windowSize = new System.Drawing.Size(900, 600);
			options.generalOptions.autoSaveProject = true;
			options.proxyServerOptions.proxyServerEnabled = true;
			options.proxyServerOptions.address = "127.0.0.1";
			options.proxyServerOptions.port = 3128;
			options.AddRecentProject("/tmp/site.wrc");

			string path = Path.Combine(Path.GetTempPath(), "settings-file-test.dat");
			PersistenceHelper.SaveBinary<ApplicationContext>(path, options, MainForm.AppTitle, Application.ProductVersion, MainForm.CacheFolderName);
			ApplicationContext back = (ApplicationContext)PersistenceHelper.LoadBinary<ApplicationContext>(path, MainForm.AppTitle, Application.ProductVersion, MainForm.CacheFolderName, true, true, null);

			Assert.Equal(new System.Drawing.Size(900, 600), back.windowSize);
			Assert.True(back.generalOptions.autoSaveProject);
			Assert.True(back.proxyServerOptions.proxyServerEnabled);
			Assert.Equal("127.0.0.1", back.proxyServerOptions.address);
			Assert.Equal(3128, back.proxyServerOptions.port);
			Assert.Equal("/tmp/site.wrc", back.GetRecentProject(0));
		}

		// Files in the earlier format (the header and the object as the formatter writes them) still open; one that
		// holds something else than the program's data is refused, not built.
		[Fact]
		public void EarlierFormatOpensTheProgramsDataOnly()
		{
			ApplicationContext options = new ApplicationContext();
			options.windowSize = new System.Drawing.Size(900, 600);
			options.AddRecentProject("/tmp/site.wrc");
			string path = Path.Combine(Path.GetTempPath(), "settings-file-test.dat");
			PersistenceHelper.SerializeBinary<ApplicationContext>(PersistenceHelper.FileOperation.Load, path, options, MainForm.AppTitle, Application.ProductVersion, MainForm.CacheFolderName);
			ApplicationContext back = (ApplicationContext)PersistenceHelper.LoadBinary<ApplicationContext>(path, MainForm.AppTitle, Application.ProductVersion, MainForm.CacheFolderName, true, true, null);
			Assert.Equal(new System.Drawing.Size(900, 600), back.windowSize);
			Assert.Equal("/tmp/site.wrc", back.GetRecentProject(0));

			PersistenceHelper.SerializeBinary<System.Uri>(PersistenceHelper.FileOperation.Load, path, new System.Uri("http://127.0.0.1/"), MainForm.AppTitle, Application.ProductVersion, MainForm.CacheFolderName);
			Assert.Throws<System.Runtime.Serialization.SerializationException>(() => PersistenceHelper.LoadBinary<ApplicationContext>(path, MainForm.AppTitle, Application.ProductVersion, MainForm.CacheFolderName, true, true, null));
		}
	}
}
