using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Support;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace Support.Tests
{
	// The ripper itself, started on a project file with the auto action that starts the crawl, against a local web
	// site and a local FTP server (Debian's python3-pyftpdlib) that one of its pages links to; with the e-mail
	// notification on, the summary mail at the end goes to a local SMTP server (Python's smtpd DebuggingServer); with
	// the shutdown on completion on, the power stand-in gets the request. The site's host name is one that only the
	// local server serves, as a proxy that asks for the login stored in the options (Mono sends no 127.0.0.1 through a proxy).
	public class CrawlTests
	{
		private static readonly string[][] Site =
		{
			new[] { "/index.html", "text/html", "<html><head><link rel=\"stylesheet\" href=\"style.css\"><style>@import \"extra.css\"; p { background: url(inline.png) }</style><script src=\"app.js\"></script></head><body><a href=\"docs/page2.html\">Two</a> <a href=\"file.zip\">File</a> <img src=\"logo.png\"> <a href=\"logout.html\">Log out</a> <a href=\"ftp://127.0.0.1:{ftp}/data.bin\">Data</a> <a href=\"frames.html\">Frames</a> <a href=\"files/README\">Read me</a></body></html>" },
			new[] { "/frames.html", "text/html", "<html><frameset cols=\"100%\"><frame src=\"frame.html\"></frameset></html>" },
			new[] { "/frame.html", "text/html", "<html><body><iframe src=\"inner.html\"></iframe></body></html>" },
			new[] { "/inner.html", "text/html", "<html><body>Inner</body></html>" },
			new[] { "/extra.css", "text/css", "p { color: red }" },
			new[] { "/inline.png", "image/png", "IN" },
			new[] { "/app.js", "application/javascript", "var a = 1;" },
			new[] { "/files/README", "application/octet-stream", "README" },
			new[] { "/docs/page2.html", "text/html", "<html><body><a href=\"../index.html\">Home</a></body></html>" },
			new[] { "/style.css", "text/css", "body { background: url(\"bg.png\"); }" },
			new[] { "/logo.png", "image/png", "PNG" },
			new[] { "/bg.png", "image/png", "BG" },
			new[] { "/file.zip", "application/zip", "ZIP" },
			new[] { "/logout.html", "text/html", "<html>bye</html>" },
		};

		[Fact]
		public void CrawlSavesThePagesAndFilesAndKeepsOutWhatTheFilterNames()
		{
			int port = FreePort();
			int ftpPort = FreePort();
			HttpListener server = Serve(port, Site, ftpPort);
			string folder = Path.Combine(Path.GetTempPath(), "crawl-test-" + port);
			string ftpFolder = folder + "-ftp";
			Directory.CreateDirectory(ftpFolder);
			File.WriteAllText(Path.Combine(ftpFolder, "data.bin"), "FTP");
			// a README from an earlier crawl: the new one is saved beside it under a numbered name
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "README"), "OLD");
			Process ftpServer = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + ftpPort + " -d \"" + ftpFolder + "\"") { UseShellExecute = false });
			string projectPath = folder + ".wrc";
			ProjectContext project = NewProject(folder, "http://site.test:" + port + "/index.html");
			project.parsingConstrains.SetFilters(Defaults.LoadState.Idle, new[] { "logout" });
			project.parsingConstrains.SetUrlExclusionEnabled(true);
			PersistenceHelper.SaveBinary<ProjectContext>(projectPath, project, MainForm.AppTitle, Application.ProductVersion, MainForm.CacheFolderName);

			// notification on, as the program stores its options on exit: the settings file, and the general options
			// (the notification's among them) under the product key, which Mono keeps in ~/.mono/registry; the
			// program's own writer fills a scratch key in this process's registry, copied into the ripper's home
			string home = folder + "-home";
			ApplicationContext options = new ApplicationContext();
			options.generalOptions.autoNotificationSettings.Enabled = true;
			// and the computer shut down after the crawl, once the 25 seconds of the confirmation have passed
			options.generalOptions.autoShutdownSystemOnCompletion = true;
			options.generalOptions.autoNotificationSettings.Details.sendEmail = true;
			options.generalOptions.autoNotificationSettings.Details.smtpServer = "127.0.0.1";
			options.generalOptions.autoNotificationSettings.Details.smtpPort = 25;
			options.generalOptions.autoNotificationSettings.Details.emailAddress = "crawl@example.org";
			// the proxy and its login, protected as the program stores them; the crawl starts once they are read back
			options.proxyServerOptions.proxyServerEnabled = true;
			options.proxyServerOptions.address = "127.0.0.1";
			options.proxyServerOptions.port = port;
			options.proxyServerOptions.authentication = new Authentication("bob", "pp", null);
			options.proxyServerOptions.authentication.Protect();
			Directory.CreateDirectory(Path.Combine(home, MainForm.LogFileName));
			PersistenceHelper.SaveBinary<ApplicationContext>(Path.Combine(home, MainForm.LogFileName, ApplicationContext.StartupDefaults.DefaultLabel), options, MainForm.AppTitle, Application.ProductVersion, MainForm.CacheFolderName);
			string scratch = "Software\\CrawlTest" + port;
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(scratch))
			{
				options.SaveGeneralOptions(key);
				key.Flush();
			}
			string productKey = Path.Combine(home, ".mono/registry/CurrentUser", MainForm.BuildCaption().Replace('\\', '/').Trim('/').ToLower());
			Directory.CreateDirectory(productKey);
			File.Copy(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono/registry/CurrentUser", scratch.Replace('\\', '/').ToLower(), "values.xml"), Path.Combine(productKey, "values.xml"));
			Registry.CurrentUser.DeleteSubKeyTree(scratch);
			Process smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-W ignore -u -m smtpd -n -c DebuggingServer 127.0.0.1:25") { UseShellExecute = false, RedirectStandardOutput = true });
			string mail = "";
			smtp.OutputDataReceived += (sender, line) => mail += line.Data + "\n";
			smtp.BeginOutputReadLine();

			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebsiteRipperCopier.exe");
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" -project \"" + projectPath + "\" /EA start") { UseShellExecute = false };
			// a home of its own: the options the dialog tests leave (such as a proxy) stay out of this crawl
			start.EnvironmentVariables["HOME"] = home;
			start.EnvironmentVariables["TMPDIR"] = home;
			string powerLog = Path.Combine(home, "power-actions.log");
			WaitForPort(ftpPort);
			WaitForPort(25);
			Process ripper = Process.Start(start);
			string[] expected = { "index.html", "page2.html", "style.css", "logo.png", "bg.png", "file.zip", "data.bin", "frames.html", "frame.html", "inner.html", "extra.css", "inline.png", "app.js", "README", "_index.html" };
			try
			{
				for (int wait = 0; wait < 600 && !(Array.TrueForAll(expected, name => File.Exists(Path.Combine(folder, name))) && mail.Contains("END MESSAGE") && File.Exists(powerLog)); wait++)
				{
					Thread.Sleep(100);
				}
				Thread.Sleep(1000);
			}
			finally
			{
				foreach (Process process in new[] { ripper, ftpServer, smtp })
				{
					if (!process.HasExited)
						process.Kill();
				}
				server.Stop();
			}

			foreach (string name in expected)
			{
				Assert.True(File.Exists(Path.Combine(folder, name)), name);
			}
			Assert.Equal("ZIP", File.ReadAllText(Path.Combine(folder, "file.zip")));
			Assert.Equal("FTP", File.ReadAllText(Path.Combine(folder, "data.bin")));
			Assert.Equal("var a = 1;", File.ReadAllText(Path.Combine(folder, "app.js")));
			Assert.False(File.Exists(Path.Combine(folder, "logout.html")));
			// links to what was saved point at the local copies; the filtered page is marked as not retrieved
			string index = File.ReadAllText(Path.Combine(folder, "index.html"));
			Assert.Contains("href=\"page2.html\"", index);
			Assert.Contains("href=\"file.zip\"", index);
			Assert.Contains("javascript:", index);
			// a script keeps its name; a file without extension is linked through a page that opens it
			Assert.Contains("<script src=\"app.js\">", index);
			Assert.Contains("href=\"README.htm\"", index);
			Assert.Contains("url=README\"", File.ReadAllText(Path.Combine(folder, "README.htm")));
			Assert.Contains("README", Array.ConvertAll(Directory.GetFiles(folder, "README?*"), File.ReadAllText));
			// the start page opens from _index.html
			Assert.Contains("<body>", File.ReadAllText(Path.Combine(folder, "_index.html")));
			Assert.Contains("<a href=\"index.html\">", File.ReadAllText(Path.Combine(folder, "_index.html")));
			// the project's summary went by mail to the SMTP server and recipient the options name
			Assert.Contains("To: <crawl@example.org>", mail);
			Assert.Contains("Subject: Website Ripper Copier - completed: " + Path.GetFileName(projectPath), mail);
			// the power stand-in got the shutdown request
			Assert.Contains("\tshutdown", File.ReadAllText(powerLog));
		}

		// a project of the start addresses that saves into folder, with the favourite file types
		internal static ProjectContext NewProject(string folder, params string[] addresses)
		{
			ProjectContext project = new ProjectContext();
			foreach (string address in addresses)
				project.mainJobAdapter.AddJob(new Job2(0, address, null, null));
			project.preferences.savePreference.saveDirectory = folder;
			foreach (DownloadConstrains.FileTypeSizeInfo type in MyFavoritesOptions.BuildFileTypeSizes())
				project.downloadConstrains.AddFileTypeSizeInfo(type.category, type.extensions, type.sizeRange);
			return project;
		}

		// until a server started in the background accepts connections
		internal static void WaitForPort(int port)
		{
			for (int wait = 0; wait < 100; wait++)
			{
				try
				{
					using (new TcpClient("127.0.0.1", port))
						return;
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
		}

		internal static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		// a local web site: each page is its path, content type and text ("{ftp}" stands for the FTP server's port), each
		// answer after the delay in milliseconds; as a proxy for site.test, only with the login bob:pp; a page with a fourth
		// entry comes with a date of last change, and the second half of it that many milliseconds after the first, once
		internal static HttpListener Serve(int port, string[][] site, int ftpPort, int delay = 0)
		{
			HttpListener server = new HttpListener();
			server.Prefixes.Add("http://*:" + port + "/");
			server.Start();
			new Thread(() =>
			{
				while (server.IsListening)
				{
					HttpListenerContext context;
					try
					{
						context = server.GetContext();
					}
					catch (Exception)
					{
						return;
					}
					Thread.Sleep(delay);
					string[] page = Array.Find(site, p => p[0] == context.Request.Url.AbsolutePath);
					if (context.Request.Url.Host == "site.test" && context.Request.Headers["Proxy-Authorization"] != "Basic Ym9iOnBw")
					{
						context.Response.StatusCode = 407;
						context.Response.AddHeader("Proxy-Authenticate", "Basic realm=\"proxy\"");
						context.Response.Close();
						continue;
					}
					byte[] body = Encoding.ASCII.GetBytes(page == null ? "" : page[2].Replace("{ftp}", ftpPort.ToString()));
					context.Response.StatusCode = page == null ? 404 : 200;
					context.Response.ContentType = page == null ? "text/html" : page[1];
					int first = page != null && page.Length > 3 ? body.Length / 2 : 0;
					if (first > 0)
					{
						context.Response.AddHeader("Last-Modified", "Thu, 10 Dec 2026 00:00:00 GMT");
						context.Response.OutputStream.Write(body, 0, first);
						int late = int.Parse(page[3]);
						page[3] = "0";
						Thread.Sleep(late);
					}
					try
					{
						context.Response.OutputStream.Write(body, first, body.Length - first);
						context.Response.Close();
					}
					catch (Exception)
					{
						// the crawler stopped reading (Stop while the page came in)
					}
				}
			}) { IsBackground = true }.Start();
			return server;
		}
	}
}
