using System;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using Velrinia.Application.DownloadAcceleratorManager;
using Xunit;

namespace DownloadAcceleratorManager.Tests
{
	// The program folder is this output folder: the block list and the download manager's stand-in are copied here,
	// and the uninstall key the installer writes points at it.
	public class LinkHandlerTests
	{
		public LinkHandlerTests()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{DA8BB9A8-6273-4C6C-9BDC-B21E51FBB5C5}_is1"))
			{
				key.SetValue("InstallLocation", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
			}
		}

		[Fact]
		public void BlockListFromTheProgramFolderDecidesWhichUrlsAreSensitive()
		{
			Assert.Equal(1, LinkHandler.isSensitiveUrlBasicStatic("http://blocked.example.org/private/a.zip"));
			Assert.Equal(0, LinkHandler.isSensitiveUrlBasicStatic("http://blocked.example.org/public/a.zip"));
			Assert.Equal(0, LinkHandler.isSensitiveUrlBasicStatic("http://127.0.0.1/private/a.zip"));
			// a media entry answers 2, and only for a request flag that includes its kind
			Assert.Equal(2, LinkHandler.isSensitiveUrlStatic("http://media.example.org/clip.mp4", 1));
			Assert.Equal(0, LinkHandler.isSensitiveUrlStatic("http://media.example.org/clip.mp4", 2));
			// a page entry holds on its host but not on the host's www or mobile site
			Assert.Equal(1, LinkHandler.isSensitiveUrlBasicStatic("http://video.example.org/watch?v=1"));
			Assert.Equal(0, LinkHandler.isSensitiveUrlBasicStatic("http://www.video.example.org/watch?v=1"));
			Assert.Equal(0, LinkHandler.isSensitiveUrlBasicStatic("http://m.video.example.org/watch?v=1"));
			// the built-in list holds beside the file's
			Assert.Equal(1, LinkHandler.isSensitiveUrlBasicStatic("https://www.facebook.com/share.php"));
		}

		[Fact]
		public void HandleLinkWritesTheLinkFileAndStartsTheDownloadManager()
		{
			Assert.True(LinkHandler.handleLinkStatic("http://127.0.0.1/files/a.zip", "a.zip", "http://127.0.0.1/", "id=1"));
			// the manager reads the link file and deletes it
			for (int wait = 0; wait < 100 && Directory.GetFiles(LinkHandler.OUTPUT_DIR_PATH, "linksToDownload*.txt").Length > 0; wait++)
			{
				Thread.Sleep(100);
			}
			Assert.Empty(Directory.GetFiles(LinkHandler.OUTPUT_DIR_PATH, "linksToDownload*.txt"));
		}
	}
}
