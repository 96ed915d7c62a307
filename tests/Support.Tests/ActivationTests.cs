using Support;
using Xunit;

namespace Support.Tests
{
	public class ActivationTests
	{
		// An activation request goes to the licence server the program names (on this machine, its stand-in, which
		// refuses every request): the refusal reaches the request's failure handler and nothing else.
		[Fact]
		public void RefusedActivationReachesTheFailureHandler()
		{
			string outcome = null;
			using (ActivationServer server = new ActivationServer("http://127.0.0.1:80/website-ripper-copier/"))
			{
				server.Start();
				ApiRequest request = new ApiRequest(0, "client", MainForm.BuildPrefix(), "device", "en-US", "token", ApiRequest.GetUnixTime(), "web", null, "nonce");
				new DownloadJob(0, request, r => outcome = "completed", r => outcome = "pending", r => outcome = "failed", r => outcome = "cancelled").Execute(true);
				Assert.Equal(1, server.Requests);
			}
			Assert.Equal("failed", outcome);
		}
	}
}
