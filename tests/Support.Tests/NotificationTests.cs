using System.Diagnostics;
using System.Threading;
using Support;
using Xunit;

namespace Support.Tests
{
	public class NotificationTests
	{
		// The notification settings' test mail goes to the SMTP server they name: a local one (Python's smtpd
		// DebuggingServer, which prints what it receives) on the standard port, which Mono's System.Web.Mail uses.
		[Fact]
		public void TestMailReachesTheSmtpServer()
		{
			Process smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-W ignore -u -m smtpd -n -c DebuggingServer 127.0.0.1:25") { UseShellExecute = false, RedirectStandardOutput = true });
			bool sent = false;
			try
			{
				CrawlTests.WaitForPort(25);
				// a failure would show a message box: send from a thread that cannot hold the test run
				Thread sender = new Thread(() => sent = NotificationSettingsForm.SaveSettings(null, null, true, "127.0.0.1", 25, null, "owner@example.org", null)) { IsBackground = true };
				sender.Start();
				Assert.True(sender.Join(30000), "the test mail did not return");
				Thread.Sleep(500);
			}
			finally
			{
				smtp.Kill();
			}
			Assert.True(sent);
			Assert.Contains("owner@example.org", smtp.StandardOutput.ReadToEnd());
		}
	}
}
