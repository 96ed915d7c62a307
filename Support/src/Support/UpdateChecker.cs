/*
 * Checks for a newer release on a worker thread and lets the user act on the answer through
 * message boxes. StartWorker checks connectivity and starts CheckForUpdates on a background STA
 * thread. That thread builds a query URL from the stored fields, downloads the reply, parses it
 * with ControlSizer.M and picks a dialog by the value of its c member. Accepting a prompt goes
 * through Handle to Report, which opens an http or https link in the browser. Static string
 * helpers at the end pick their comparison from two integer keys.
 */
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Support
{
	public class UpdateChecker
	{
		/// <summary>
		/// The base ends in "?", so CheckForUpdates appends its first parameter with no leading
		/// "&amp;".
		/// </summary>
		protected const string UpdateUrl = @"https://update.example/?";
		
		public enum UpdateMode : byte
		{
			Default = 0,
		}

		/// <summary>
		/// Handle throws for any value other than Default, so only Default can open a download
		/// page.
		/// </summary>
		public UpdateMode Mode;
        public string ProductName;
        public string Version;
        public string Channel;
        public string Source;
        /// <summary>
        /// When true, it hides error messages, the no-update message and the last prompt branch,
        /// but the first two prompt branches still ask.
        /// </summary>
        public bool Silent;
        /// <summary>
        /// Stores the arguments as given; a null or empty source only drops the client parameter
        /// from the query.
        /// </summary>
        public UpdateChecker(UpdateMode mode, string productName, string version, string channel, string source, bool silent)
        {
        	Mode = mode;
            ProductName = productName;
            Version = version;
            Channel = channel;
            Source = source;
            this.Silent = silent;
	    }
        
        public void StartWorker() {
            try
            {
            	int flags = -1;
            	int reserved = -1;
            	// When the connection check fails, the method returns without any message,
            	// whatever Silent is.
            	if (!ConnectionApi.CheckConnection(ref flags, ref reserved))
            		return;
            	// start a dedicated thread for this operation
            	System.Threading.Thread worker = new System.Threading.Thread(this.CheckForUpdates);
            	// The thread shows Windows Forms message boxes, so it is set to a single-threaded
            	// apartment before it starts.
            	worker.SetApartmentState(System.Threading.ApartmentState.STA);
            	// A background thread does not keep the process alive if the application exits
            	// while the check is still running.
            	worker.IsBackground = true;
            	// This catch covers only the connection check and the thread start; errors on the
            	// worker are caught inside CheckForUpdates.
            	worker.Start(); } catch (Exception _Ex) {
                Exception error = _Ex;
                if (!this.Silent)
                    this.ShowError(error.Message);
            }
        }

        protected void CheckForUpdates() {
            string url = UpdateChecker.UpdateUrl + "app=Velrinia.WebSpider" + "&version="+ this.ProductName + "&platform=" + this.Version
            				+ "&language=" + this.Channel + (string.IsNullOrEmpty(this.Source) ? "" : "&client=" + this.Source);
            try
            {
                WebClient webClient = new WebClient();
                // Sends the current Windows user's credentials if the server or a proxy asks for
                // authentication.
                webClient.UseDefaultCredentials = true;
                byte[] data = webClient.DownloadData(url);
                string xml = Encoding.UTF8.GetString(data);
                ControlSizer res = ControlSizer.M(xml);
                
                // A null parse result becomes an exception, so the catch below reports it like a
                // download failure.
                if (res == null)
                    throw new Exception("Update check failed: no response");
                
                // A code of 0 leads to the no-update dialog, and only when not silent.
                if (res.c == 0)
                {
                    if (!this.Silent)
                        this.ShowUpdateDialog(res);
                }
                else if (res.c == ControlSizer.Fg.h)
                {
                    // Shown whatever Silent is; answering Yes passes the result to Handle.
                    if (MessageBox.Show(null, "Upgrade to " + res.W + "?\n" + res.W + " " + res.lk + "\n" + res.x, res.W + " " + Version, MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        this.Handle(res);
                    }
                }
                else if (res.c == ControlSizer.Fg.v)
                {
                    if (MessageBox.Show(null, res.W + " " + res.O + "\n" + res.x + "\nUpdate to " + res.O + "?", res.O + " available", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        this.Handle(res);
                    }
                }
                else if (res.c == ControlSizer.Fg.t)
                {
                    // Only this prompt branch checks Silent.
                    if (!this.Silent)
                    {
                        string release = res.W + " " + res.O;
                        if (MessageBox.Show(null, release + "\n" + res.x + "\nUpgrade to " + release + "?", "New version available: " + release, MessageBoxButtons.YesNo) == DialogResult.Yes) {
                            this.Handle(res);
                        }
                    }
                }
                else
                {
                    // Any other code is reported with its value, for example "Update check failed:
                    // 7".
                    throw new Exception("Update check failed: " + res.c);
                }
            }
            catch (Exception _Ex) {
            	// This catch also receives the exception Handle throws for a non-Default mode.
            	Exception error = _Ex;
                if (!this.Silent)
                    this.ShowError(error.Message);
            }
		}

		protected void Handle(ControlSizer info)
        {
        	if (this.Mode != UpdateMode.Default)
        		throw new Exception("Update status too low!");
        	
        	// open the download page in the browser
        	UpdateChecker.Report(info);
		}

		public static void Report(ControlSizer info)
		{
			Uri target;
			// Only absolute http or https links are opened; a relative or file link is skipped
			// silently.
			if (Uri.TryCreate(info.v, UriKind.Absolute, out target)
			    && (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps))
				System.Diagnostics.Process.Start(target.AbsoluteUri);
		}

        public void ShowUpdateDialog(ControlSizer info)
        {
            MessageBox.Show(null, "No update available.", info.W + " " + Channel + " [" + Version + "]", MessageBoxButtons.OK);
        }

        public void ShowError(string message)
        {
            MessageBox.Show(null, "Update failed: " + message + ".", "Update Check", MessageBoxButtons.OK);
        }

        /// <summary>
        /// The comparison comes from (key1 ^ key2) - 99: keys 100 and 0 give 1 and EndsWith, 101
        /// and 0 give 2 and StartsWith, any other pair gives plain equality. Both arguments must be
        /// strings or the cast throws.
        /// </summary>
        internal static bool MatchString<T0, T1>(T0 first, T1 second, int key1, int key2) where T0 : class where T1 : class
        {
            switch ((key1 ^ key2) - 99)
            {
                case 1:
                    return ((string)(object)first).EndsWith((string)(object)second);
                case 2:
                    return ((string)(object)first).StartsWith((string)(object)second);
                default:
                    return (string)(object)first == (string)(object)second;
            }
        }

        internal static bool StringEquals<T0, T1>(T0 first, T1 second, int key1, int key2) where T0 : class where T1 : class
        {
            // Keys 96 and 4 XOR to 100 and select EndsWith; any other pair uses string.Equals,
            // which also accepts nulls.
            if ((key1 ^ key2) - 100 == 0)
            {
                return ((string)(object)first).EndsWith((string)(object)second);
            }
            return string.Equals((string)(object)first, (string)(object)second);
        }

        internal static bool FileExists<T0>(T0 path, int key1, int key2) where T0 : class
        {
            return System.IO.File.Exists((string)(object)path);
        }

        /// <summary>
        /// Removes any run of the given characters from the end of the text.
        /// </summary>
        internal static string TrimTrailing<T0>(T0 text, char[] trimChars, char key1, int key2) where T0 : class
        {
            return ((string)(object)text).TrimEnd(trimChars);
        }
    }
}
