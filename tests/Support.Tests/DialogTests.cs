using System.Windows.Forms;
using Support;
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
	}
}
