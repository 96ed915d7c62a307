// Stand-in for the licence/activation server that DownloadJob posts to (the string table points its
// address at http://127.0.0.1/website-ripper-copier/activate). It always refuses: every request gets
// "status=-1" (DownloadStatus.Failed) and no licence. Start it for a try or a test, on 127.0.0.1 only.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Support
{
	internal sealed class ActivationServer : IDisposable
	{
		internal const string Refusal = "status=-1\ntitle=The activation was refused.\n";

		private readonly HttpListener listener = new HttpListener();
		private Thread worker;

		// prefix such as "http://127.0.0.1:8080/website-ripper-copier/"
		internal ActivationServer(string prefix)
		{
			if (!new Uri(prefix).IsLoopback)
				throw new ArgumentException("The activation stand-in listens on the loopback address only.", "prefix");
			listener.Prefixes.Add(prefix);
		}

		internal int Requests { get; private set; }

		internal void Start()
		{
			listener.Start();
			worker = new Thread(Serve);
			worker.IsBackground = true;
			worker.Start();
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (HttpListenerException)
				{
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				using (StreamReader reader = new StreamReader(context.Request.InputStream))
					reader.ReadToEnd();
				Requests++;
				byte[] body = Encoding.UTF8.GetBytes(Refusal);
				context.Response.ContentType = "text/plain; charset=utf-8";
				context.Response.ContentLength64 = body.Length;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		public void Dispose()
		{
			if (listener.IsListening)
				listener.Stop();
			listener.Close();
		}
	}
}
