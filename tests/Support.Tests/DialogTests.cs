using Support;
using Xunit;

namespace Support.Tests
{
	public class DialogTests
	{
		// The file-type page shows each category's extensions as one text and reads them back from it on OK.
		[Fact]
		public void FileTypeListTextReadsBackAsTheSameExtensions()
		{
			string[] extensions = { "jpg", "gif", "png" };
			string text = FileTypeSettingsPanel.JoinExtensions(extensions);
			Assert.Equal(extensions, FileTypeSettingsPanel.SplitExtensions(text));
		}
	}
}
