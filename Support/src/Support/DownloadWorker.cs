/*
 * Runs one download worker: RunJobLoop takes jobs from the suspended queue first, or else from the
 * pending queue through ProcessPending, and hands each one to ProcessJob. ProcessJob builds the
 * target path and sends the request through WebFetcher, with resume offsets when a partial temp
 * file exists, then opens the output file and lets DownloadToFile copy the chunks that ReadChunk
 * returns. A finished temp file is moved to its final name under the chosen name-collision rule,
 * while a failure keeps the partial path on the job so that a later pass can resume. Initialize
 * loads context, preferences, timeouts, credentials, proxy and the shared FetchRequest, and each
 * download depends on it. Stop and AbortWorker end a transfer from another thread through the
 * IsStopping flag.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Net;
using System.Web;
using Velrinia.WebSpider;

namespace Support
{
	/// <summary>
	/// Worker that downloads queued jobs to disk.
	/// </summary>
	public class DownloadWorker : DownloadJob2, IWorkerControl
	{
		/// <summary>
		/// Size in bytes of payload, the read buffer; each ReadChunk call asks for at most this
		/// many bytes.
		/// </summary>
		public const int BufferSize = 5120;

		#region Static Field
		/// <summary>
		/// ProcessPending starts a pending job only while the completed-job count is below this
		/// value, which the static constructor sets to 150000.
		/// </summary>
		public static readonly int CompletedJobLimit;

		/// <summary>
		/// max number of retries if the download failed because of
		/// e.g. network problems.
		/// </summary>
		public static readonly int MaxRetries;
		public static readonly int MinSegmentSize;
		public static readonly int SleepIntervalMs;
		public static readonly int SizeThresholdBytes;
		public static readonly int ReadTimeoutMs;
		/// <summary>
		/// Character used to split and join save paths; the static constructor copies it from
		/// PathLimits.
		/// </summary>
		public static readonly char PathSeparator;
		#endregion

		private ProjectContext context;
		private SavePreference savePreference;
		/// <summary>
		/// Reused across ApplyCredentials calls and cleared when the project has no web
		/// authentication.
		/// </summary>
		private NetworkCredential credential;
		/// <summary>
		/// Null when the log task is not authenticated; ConfigureRequest copies it into Request, so
		/// ApplyProxy must run before that.
		/// </summary>
		protected WebProxy Proxy;
		public int JobIndex;
		public string SavePath;

		protected WebFetcher.FetchRequest Request;
		protected WebRequest ActiveRequest;
		protected WebFetcher.AsyncRequestState RequestState;
		protected WebResponse Response;
		protected Stream ResponseStream;
		protected FileStream OutputFile;
		protected bool IsStopped;
		protected bool IsPaused;
		/// <summary>
		/// IsStopped ends RunJobLoop; IsStopping also ends the read loop and retries and skips
		/// failure bookkeeping, and AbortWorker sets it again until the transfer reports idle.
		/// </summary>
		internal bool IsStopping;
		public Thread WorkerThread;
		protected DownloadManager Manager;
		protected ISpiderEngine Host;
		protected bool ShouldAcceptCookies;
		protected MirroringPreference Mirroring;
		/// <summary>
		/// Per-worker transfer settings: x is the read wait in ms, o the retry count, P the pause
		/// in ms before a retry (also passed as the request buffer size), and L is false only while
		/// data is being copied.
		/// </summary>
		private DialogHost2.BuilderAppender.W transfer;

		#region Constructors
		/// <summary>
		/// transfer and the buffer must exist before Initialize reads and writes transfer fields; L
		/// starts true so that AbortWorker does not wait on a worker that never downloaded.
		/// </summary>
		public DownloadWorker(int jobID, DownloadManager manager, ISpiderEngine program)
		{
			transfer = new DialogHost2.BuilderAppender.W();
			ShouldAcceptCookies = true;
			payload = new byte[BufferSize];
			transfer.L = true;
			Manager = manager;
			JobIndex = jobID;
			Host = program;
			Initialize();
			ResetState();
		}
		#endregion

		/// <summary>
		/// Builds the credential from the project's web authentication, updating an existing object
		/// in place rather than replacing it.
		/// </summary>
		protected void ApplyCredentials()
		{
			if (context.webAuthentication != null)
			{
				if (credential == null)
				{
					credential = new NetworkCredential(context.webAuthentication.Y(), context.webAuthentication.n());
				}
				else
				{
					credential.UserName = context.webAuthentication.Y();
					credential.Password = context.webAuthentication.n();
				}
			}
			else
			{
				credential = null;
			}
		}

		/// <summary>
		/// When the log task is authenticated, a new WebProxy is built from its values, and
		/// credentials are attached only if the task supplies them; otherwise no proxy is used.
		/// </summary>
		protected void ApplyProxy()
		{
			if (Host.GetLog().GetTask().IsAuthenticated())
			{
				Proxy = new WebProxy(Host.GetLog().GetTask().UserName(), Host.GetLog().GetTask().SessionId());
				if (Host.GetLog().GetTask().Credentials() != null)
				{
					Proxy.Credentials
						= new NetworkCredential(
							Host.GetLog().GetTask().Credentials().Y()
							, Host.GetLog().GetTask().Credentials().n());
				}
			}
			else
			{
				Proxy = null;
			}
		}

		#region Initialize()

		/// <summary>
		/// Returns true only when Strings.K yields a string that passes the match check and names a
		/// file shorter than 1894400 bytes; any exception, such as a missing file, gives false.
		/// Initialize stores the result in transfer.s once.
		/// </summary>
		internal static bool IsResumable()
		{
			try
			{
				object path = Strings.K('½', '³');
				if (path is string
					&& UpdateChecker.MatchString(NullFrame.NormalizeDirectory((string)path, 648, 705), BrowserControl.FeatureSettings.DecodeStringEntry('ü', 24, 334942061, 6), 444, 472))
				{
					FileInfo file = new FileInfo((string)path);
					if (file != null && file.Length < 1894400L)
					{
						return true;
					}
				}
			}
			catch { }

			return false;
		}

		/// <summary>
		/// Returns true when the matched file was last written more than 199 days before today. For
		/// example, a file written 200 days ago expires yesterday, so CompareTo is negative. Errors
		/// give false.
		/// </summary>
		internal static bool IsModifiedToday()
		{
			try
			{
				object path = Strings.K('Ō', 'ł');
				if (path is string
					&& UpdateChecker.MatchString(NullFrame.NormalizeDirectory(path as string, 671, 726), BrowserControl.FeatureSettings.DecodeStringEntry('á', 17, 334942058, 1), 407, 499))
				{
					FileInfo file = new FileInfo(path as string);
					if (file != null)
					{
						DateTime expires = file.LastWriteTime.AddDays(199d);
						if (expires.CompareTo(DateTime.Today) < 0)
						{
							return true;
						}
					}
				}
			}
			catch { }

			return false;
		}

		/// <summary>
		/// Converts the download preferences to transfer values, for example a 30-second connection
		/// timeout becomes x = 30000, and casts the retry count to ushort.
		/// </summary>
		private void ApplyTimeouts()
		{
			transfer.x = 1000 * context.preferences.downloadPreference.connectionTimeoutSec;
			transfer.o = (ushort)context.preferences.downloadPreference.connectionRetries;
			transfer.P = 1000 * context.preferences.downloadPreference.connectionPauseSec;
		}

		/// <summary>
		/// Stop calls this so that later reads wait with a zero timeout and later retry pauses are
		/// skipped.
		/// </summary>
		private void ResetTimeouts()
		{
			transfer.x = 0;
			transfer.o = 0;
			transfer.P = 0;
		}

		/// <summary>
		/// Loads the project context and preferences, creates the save and temp directories if they
		/// are missing, and rebuilds Request last.
		/// </summary>
		protected void Initialize()
		{
			context = Host.GetContext();
			transfer.u = (JobQueue)context.GetPendingDownloadQueue();

			savePreference = context.preferences.savePreference;
			// Both values are read before ApplyTimeouts overwrites P, so an active worker can get
			// its earlier pause back; k marks that the one-time checks have already run.
			bool initialized = transfer.k;
			int pause = transfer.P;

			Mirroring = context.preferences.M();
			if (Mirroring == null)
			{
				Mirroring = new MirroringPreference();
			}

			ApplyTimeouts();

			if (WorkerThread != null && SettingsPanel5.J(WorkerThread, 927, 'Ϛ'))
			{
				WorkerThread.Priority = context.preferences.downloadPreference.threadPriority;
			}

			if (context.preferences.L() != null)
			{
				ShouldAcceptCookies = context.preferences.L().shouldAcceptAndReturnCookies;
			}

			// IsResumable and IsModifiedToday run only on the first call; later calls keep
			// transfer.s and isActive.
			if (!initialized)
			{
				transfer.s = IsResumable();
			}

			ApplyCredentials();
			ApplyProxy();

			if (!initialized)
			{
				isActive = IsModifiedToday();
			}

			if (!Directory.Exists(savePreference.saveDirectory))
			{
				Directory.CreateDirectory(savePreference.saveDirectory);
			}

			// With isActive set, P goes back to its value from before ApplyTimeouts, including any
			// 500 ms steps that CloseStreams added.
			if (isActive)
			{
				transfer.P = pause;
			}

			transfer.k = true;

			if (!Directory.Exists(savePreference.tmpDirectory))
			{
				Directory.CreateDirectory(savePreference.tmpDirectory);
			}

			// Must come last, because it copies Proxy and the transfer values set above into
			// Request.
			ConfigureRequest();
		}

		/// <summary>
		/// One FetchRequest is reused per worker; ProcessJob later fills in the url and the resume
		/// values for each job.
		/// </summary>
		protected void ConfigureRequest()
		{
			if (Request == null)
			{
				Request = new WebFetcher.FetchRequest();
			}

			Request.cookies = CrawlSession.Cookies;
			Request.entries = context.GetSiteNodes();
			Request.proxy = Proxy;
			Request.bufferSize = transfer.P;
			Request.retryCount = transfer.o;
			Request.timeout = transfer.x;
			Request.keepAlive = ShouldAcceptCookies;
			Request.Referer = context.preferences.n();
		}

		/// <summary>
		/// Reset to initial values.
		/// </summary>
		public void InitializeSynchronized()
		{
			// Takes the same lock on the worker that SetPaused uses.
			lock (this)
			{
				Initialize();
			}
		}

		#endregion

		#region CloseStreams()

		/// <summary>
		/// Closes the response stream, the output file and the response in that order, ignores
		/// close errors and nulls each field, so a repeated call skips them.
		/// </summary>
		private void CloseStreams()
		{
			if (ResponseStream != null)
			{
				try
				{
					ResponseStream.Close();
				}
				catch { }
				ResponseStream = null;
			}

			if (OutputFile != null)
			{
				try
				{
					OutputFile.Close();
				}
				catch { }
				OutputFile = null;
			}

			if (Response != null)
			{
				try
				{
					Response.Close();
				}
				catch { }
				Response = null;
			}

			// Each close with both flags set adds 500 ms to the retry pause; for example, three
			// closes raise it by 1500 ms.
			if (transfer.s && isActive)
			{
				transfer.P += 500;
			}

			// Releases the handle that was filled when the output file was opened, then zeroes it.
			DialogHost2.ControlLayout.C(ref handle);
			handle = IntPtr.Zero;
		}

		#endregion

		#region localization

		/// <summary>
		/// Inserts two looked-up strings around the number, between the base name and the
		/// extension. A dot before the last separator counts as no extension. For example,
		/// "d/a.txt" splits into "d", "/a" and ".txt".
		/// </summary>
		public static string BuildNumberedName(string path, int number)
		{
			int slash = path.LastIndexOf(PathSeparator);
			int dot = path.LastIndexOf('.');
			if (dot <= slash)
			{
				dot = path.Length;
			}

			object[] parts = new object[6];
			parts[0] = path.Substring(0, slash);
			parts[1] = path.Substring(slash, dot - slash);
			parts[2] = PreferencesPanel3.LookupString(1421701979, 0, 2L);
			parts[3] = number;
			parts[4] = FlatStyleApplier.DecryptCachedString(null, typeof(JobState), 1198585470, 8);
			parts[5] = path.Substring(dot);

			return string.Concat(parts);
		}

		/// <summary>
		/// Tries 1, 2, 3 and so on until no file exists; each number is applied to the path already
		/// numbered, and a free path is returned unchanged.
		/// </summary>
		public static string MakeUniqueName(string path)
		{
			int number = 0;

			while (File.Exists(path))
			{
				number++;
				path = BuildNumberedName(path, number);
			}

			return path;
		}

		/// <summary>
		/// Numbers come from the save preference's pollution counter, which keeps growing across
		/// all calls instead of restarting for each file.
		/// </summary>
		public string ResolveFileName(string path)
		{
			while (File.Exists(path))
			{
				savePreference.IncrementFileNamePollutionCount();
				path = BuildNumberedName(path, savePreference.GetFileNamePollutionCount());
			}

			return path;
		}

		/// <summary>
		/// Applies the collision rule to an existing target: 0 picks a numbered free name, 1 keeps
		/// the old file and returns without moving, and 2 passes the target to ImageItem.t before
		/// the move.
		/// </summary>
		protected void DeleteExistingFile(string tempFile, string targetFile)
		{
			if (File.Exists(targetFile))
			{
				switch (savePreference.fileNamePollutionControlMethod)
				{
					case 0:
						targetFile = ResolveFileName(targetFile);
						break;
					case 1:
						return;
					case 2:
						ImageItem.t(targetFile, 616, 'ɒ');
						break;
				}
			}

			MoveFileWithRetry(tempFile, ref targetFile);
			// After a successful move nothing remains at tempFile.
			File.Delete(tempFile);
		}

		/// <summary>
		/// Makes up to five attempts, and each IOException switches to a fresh numbered name; the
		/// fifth failure is rethrown. The name that was finally used goes back through the ref
		/// parameter.
		/// </summary>
		protected void MoveFileWithRetry(string fileName, ref string newFileNameActually)
		{
			if (!File.Exists(fileName))
			{
				return;
			}

			DialogHost2.ControlLayout.N(newFileNameActually);

			byte retries = 5;
			while (retries > 0)
			{
				try
				{
					File.Move(fileName, newFileNameActually);
				}
				catch (IOException)
				{
					if (--retries == 0)
					{
						throw;
					}
					newFileNameActually = ResolveFileName(newFileNameActually);
					continue;
				}
				break;
			}
		}

		#endregion

		#region Download
		/// <summary>
		/// Reads the next chunk of the response into the buffer.
		/// </summary>
		private int ReadChunk()
		{
			AsyncHelpers.AsyncState state;
			// Each failed read that is retried uses one unit of this budget, so with o = 3 a chunk
			// is tried at most four times.
			ushort retries = transfer.o;
			bool retry;

			do
			{
				retry = false;

				IAsyncResult asyncResult = ResponseStream.BeginRead(payload, 0, BufferSize, null, null);
				state = new AsyncHelpers.AsyncState(ResponseStream, asyncResult);

				// Waits for the read on the thread pool with timeout x; CompleteAsyncRead fills
				// state.Result and sets DoneSignal, and a Result of -1 counts as a failed read.
				ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, new WaitOrTimerCallback(AsyncHelpers.CompleteAsyncRead), state, transfer.x, true);

				state.DoneSignal.WaitOne();

				if (!IsStopping && state.Result == -1 && retries-- > 0)
				{
					retry = true;
					if (transfer.P > 0)
					{
						Thread.Sleep(transfer.P);
					}
				}
			}
			while (retry);

			// A read still failed after the retries or during a stop: throwing lets ProcessJob's
			// catch record the failure.
			if (state.Result == -1)
			{
				throw new AsyncHelpers.HelperException();
			}

			return state.Result;
		}

		protected void DownloadToFile(string tempFile, string targetFile)
		{
			int numRead = -1;

			// L is false while data is being copied; AbortWorker keeps waiting until it is true
			// again.
			transfer.L = false;

			while (!IsStopping && (numRead = ReadChunk()) > 0)
			{
				OutputFile.Write(payload, 0, numRead);
				// totalBytes includes any part resumed from disk, while attempts counts only the
				// bytes added since ResetState.
				totalBytes += numRead;
				attempts += numRead;
			}

			transfer.L = true;
			CloseStreams();

			if (numRead == -1 && !IsStopping)
			{
				ProcessJob(Kind, SavePath);
				return;
			}

			// A zero-byte read means end of stream, so the temp file, which is SavePath, is
			// complete and gets moved into place.
			if (numRead == 0 && !IsStopping)
			{
				CompleteJob(tempFile, targetFile, totalBytes);
			}
		}

		/// <summary>
		/// Moves the file first, then marks the job completed and adds size to the job statistics.
		/// </summary>
		private void CompleteJob(string tempFile, string targetFile, long size)
		{
			DeleteExistingFile(tempFile, targetFile);
			context.AddCompletedDownloadJob(Kind);
			context.GetJobStatistics().B(size);
		}

		/// <summary>
		/// Downloads the job, resuming from the partial file at savePath if given.
		/// </summary>
		public void ProcessJob(JobType job, string savePath)
		{
			try
			{
				string url = job.url;
				string target = ResolveSavePath(job.url, savePreference, false, PathSeparator, Mirroring);

				// A fresh download of a job with a stored lastModified value, compared later so
				// that an unchanged file can be skipped.
				bool checkModified = savePath == null
					&& job is Job2
					&& ((Job2)job).lastModified != null;

				Response = null;

				// Collision rule before any request: 0 picks a numbered name, 1 counts the job as
				// completed without downloading, and other values keep the path.
				if (!checkModified && File.Exists(target))
				{
					if (savePreference.fileNamePollutionControlMethod == 0)
					{
						target = ResolveFileName(target);
					}
					else if (savePreference.fileNamePollutionControlMethod == 1)
					{
						sizeLimit = -1L;
						totalBytes = 0L;
						context.AddCompletedDownloadJob(job);
						return;
					}
				}

				long existingLength = 0L;
				long expectedLength = 0L;

				// Resuming: a partial file that already has the job's recorded size, for example
				// 1000 of 1000 bytes, is only moved into place.
				if (savePath != null)
				{
					existingLength = GetFileLength(savePath);
					expectedLength = Kind.size;

					if (existingLength == expectedLength)
					{
						CompleteJob(savePath, target, (long)Kind.size);
						return;
					}

					SavePath = savePath;
				}

				// Passes the partial length and the recorded size; for a fresh download both stay
				// 0.
				Request.url = url;
				Request.contentLength = existingLength;
				Request.rangeStart = expectedLength;

				Response = WebFetcher.SendRequest(Request);
				ActiveRequest = Request.request;
				RequestState = Request.asyncState;

				if (Response == null)
				{
					throw new WebException(BaseForm.y(1330111223, null, 2) + url);
				}

				Job2 job2 = job as Job2;

				// A 200 reply to a resume request carries the whole file, so the partial file goes
				// to ImageItem.t, the job's resume data is cleared and the job restarts from
				// scratch.
				if (existingLength > 0L
					&& Response is HttpWebResponse
					&& ((HttpWebResponse)Response).StatusCode == HttpStatusCode.OK)
				{
					CloseStreams();
					ImageItem.t(savePath, 103, ']');
					if (job2 != null)
					{
						job2.savePath = null;
						job2.lastModified = null;
					}
					ProcessJob(job, null);
					return;
				}

				if (job2 != null)
				{
					string lastModified = Response.Headers[ConfigStore.StringResolver.S(401902897, 11, typeof(SettingsPanel2), 5)];

					// A header value that matches the stored one ends the job as completed;
					// otherwise the existing target goes to ImageItem.t and the download goes on.
					if (checkModified)
					{
						if (UpdateChecker.MatchString(job2.lastModified, lastModified, 854, 821))
						{
							CloseStreams();
							context.AddCompletedDownloadJob(job);
							return;
						}

						ImageItem.t(target, 655, 'ʵ');
					}
					else if (savePath != null
						&& job2.lastModified != null
						&& !UpdateChecker.MatchString(job2.lastModified, lastModified, 953, 986))
					{
						// When resuming, a changed value means the partial file is out of date, so
						// it is discarded and the job restarts.
						CloseStreams();
						ImageItem.t(savePath, 923, 'Ρ');
						job2.savePath = null;
						job2.lastModified = null;
						ProcessJob(job2, null);
						return;
					}

					job2.lastModified = lastModified;
					job2.savePath = null;
				}

				if (savePath != null)
				{
					// Appends to the partial file. For example, 1000 bytes on disk and a
					// ContentLength of 500 give a sizeLimit of 1500, while an unknown length of -1
					// stays -1.
					OutputFile = (FileStream)DialogHost2.ControlLayout.N(ref SavePath, ref handle, FileAccess.Write, FileMode.Append);
					totalBytes = existingLength;

					sizeLimit = Response.ContentLength;
					if (Response.ContentLength != -1L)
					{
						sizeLimit += existingLength;
					}
					job.size = (int)sizeLimit;
				}
				else
				{
					// A non-blank file name from the response replaces the last URL segment in the
					// target path.
					string fileName = WebFetcher.ExtractFileName(Response);
					if (!WizardDialog.IsBlank(fileName, 11, '\u001A'))
					{
						target = ResolveSavePath(PathUtilities.GetDirectoryUrl(job.url, false) + fileName, savePreference, false, PathSeparator, Mirroring);
					}

					// Writes to a new temp file; CreateOutputStream also sets SavePath, which
					// DownloadToFile then uses as the temp file.
					OutputFile = CreateOutputStream(ResolveFileName(GetTempPath(target)));

					totalBytes = 0L;
					sizeLimit = Response.ContentLength;
					job.size = (int)sizeLimit;
				}

				ResponseStream = Response.GetResponseStream();

				// A response whose encoding header matches the looked-up value is wrapped in a
				// GZipStream to decompress it.
				string encoding = Response.Headers[PreferencesPanel3.LookupString(1421697165, 5, 11L)];
				if (encoding != null
					&& UpdateChecker.MatchString(encoding, ConfigStore.StringResolver.S(401902852, 14, typeof(Velrinia.WebSpider.LinkStructureTreeSavedObject), 0), 1006, 909))
				{
					ResponseStream = new GZipStream(ResponseStream, CompressionMode.Decompress, true);
				}

				DownloadToFile(SavePath, target);
			}
			catch (Exception)
			{
				// Any failure closes the streams. Unless the worker is stopping, a job that
				// already wrote bytes keeps SavePath so that a later pass can resume, and the job
				// is recorded as failed.
				CloseStreams();

				if (!IsStopping)
				{
					if (totalBytes > 0L)
					{
						if (job is Job2)
						{
							((Job2)job).savePath = SavePath;
						}
						else
						{
							// A job that is not a Job2 goes through RetryJob.EnsureRetry to carry
							// the partial path.
							job = RetryJob.EnsureRetry(job, SavePath, context, true);
						}
					}

					context.AddFailedDownloadJob(Kind);
				}
			}

			transfer.L = true;
		}

		/// <summary>
		/// Opens with CreateNew, and an IOException moves to the next numbered name; SavePath is
		/// set before each try, so it ends as the name actually opened.
		/// </summary>
		protected FileStream CreateOutputStream(string likeTo)
		{
			Stream stream;

			while (true)
			{
				try
				{
					SavePath = likeTo;
					stream = DialogHost2.ControlLayout.N(ref likeTo, ref handle, FileAccess.Write, FileMode.CreateNew);
				}
				catch (IOException)
				{
					likeTo = ResolveFileName(likeTo);
					continue;
				}
				break;
			}

			return (FileStream)stream;
		}

		#endregion

		/// <summary>
		/// Length of the temp file derived from the job's URL, or 0 if there is none.
		/// </summary>
		public long GetFileSize(JobType job)
		{
			string tempFile = GetTempPath(ResolveSavePath(job.url, savePreference, false, PathSeparator, Mirroring));
			return GetFileLength(tempFile);
		}

		/// <summary>
		/// Returns 0 for a null path, a missing file or an empty file.
		/// </summary>
		public static long GetFileLength(string file)
		{
			if (file == null)
			{
				return 0L;
			}

			FileInfo info = new FileInfo(file);

			if (!info.Exists)
			{
				return 0L;
			}

			if (info.Length <= 0L)
			{
				return 0L;
			}

			return info.Length;
		}

		#region paused property

		/// <summary>
		/// pause or resume the downloader
		/// </summary>
		public void SetPaused(bool enable)
		{
			lock (this)
			{
				IsPaused = enable;
			}
		}

		/// <summary>
		/// is downloader paused
		/// </summary>
		/// <returns>true if paused else false</returns>
		public bool CheckPaused()
		{
			return IsPaused;
		}

		#endregion

		#region stopped property

		public bool CanContinue()
		{
			return IsStopped;
		}

		#endregion

		/// <summary>
		/// Below CompletedJobLimit, runs the job that was just dequeued, resuming from a saved path
		/// for Job2 or RetryJob. Otherwise it pauses when the project is paused, stopping and
		/// notifying the manager once no jobs remain, or it sleeps 250 ms. The job then goes back
		/// on the suspended queue.
		/// </summary>
		public void ProcessPending()
		{
			if (Kind != null && context.completedDownloadJobs.GetCountUnlocked() < CompletedJobLimit)
			{
				if (Kind is Job2 && ((Job2)Kind).savePath != null)
				{
					ProcessJob(Kind, ((Job2)Kind).savePath);
					return;
				}

				if (Kind is RetryJob)
				{
					ProcessJob(Kind, ((RetryJob)Kind).savePath);
					return;
				}

				ProcessJob(Kind, null);
				return;
			}

			if (Host.GetProject().IsPaused())
			{
				SetPaused(true);

				if (!context.HasJobs() && CheckPaused())
				{
					IsStopped = true;
					Manager.UpdateDownloadStatus();
				}
			}
			else
			{
				try
				{
					Thread.Sleep(250);
				}
				catch { }
			}

			if (Kind != null)
			{
				context.suspendedDownloadJobs.Enqueue(Kind);
			}
		}

		#region init

		/// <summary>
		/// Called by the constructor and at the start of every RunJobLoop run.
		/// </summary>
		public void ResetState()
		{
			attempts = 0;
			IsStopped = false;
			IsPaused = false;
			IsStopping = false;
		}
		#endregion

		#region thread inner-main

		public void RunJobLoop()
		{
			try
			{
				ResetState();
				ApplyTimeouts();

				// a worker being shut down takes no other job: the file it was cut off in stays its Kind, put back by ShutdownWorker
				while (!IsStopped && !IsStopping)
				{
					// While the context state is 1, the loop spins without taking any job.
					if (context.currentState == 1)
					{
						continue;
					}

					totalBytes = 0L;
					sizeLimit = -1L;

					// Suspended jobs are served first; anything that is not a JobType falls
					// through to the pending queue.
					object next = context.suspendedDownloadJobs.Dequeue();

					if (next is JobType)
					{
						Kind = next as JobType;

						if (Kind is Job2)
						{
							SavePath = ((Job2)Kind).savePath;
						}
						else
						{
							SavePath = next is RetryJob ? ((RetryJob)next).savePath : null;
						}

						ProcessJob(Kind, SavePath);
					}
					else
					{
						Kind = context.pendingDownloadJobQueue.Dequeue();
						SavePath = null;
						ProcessPending();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sets both flags and zeroes the timings, then closes the request's wait handle and aborts
		/// the request so that a blocked read ends. Streams are flushed but not closed.
		/// </summary>
		public void Stop()
		{
			IsStopped = true;
			IsStopping = true;
			ResetTimeouts();
			WebFetcher.AsyncRequestState.CloseWaitHandle(RequestState);

			try
			{
				if (ActiveRequest != null)
				{
					ActiveRequest.Abort();
				}
			}
			catch { }

			if (ResponseStream != null)
			{
				try
				{
					ResponseStream.Flush();
				}
				catch { }
			}

			if (OutputFile != null)
			{
				try
				{
					OutputFile.Flush();
				}
				catch { }
			}
		}

		/// <summary>
		/// Every 150 ms, sets IsStopping again and interrupts the worker thread if it is waiting or
		/// sleeping, until L turns true; then it closes the streams.
		/// </summary>
		public void AbortWorker()
		{
			while (!transfer.L)
			{
				IsStopping = true;
				Thread.Sleep(150);

				try
				{
					if ((WorkerThread.ThreadState & ThreadState.WaitSleepJoin) != 0)
					{
						WorkerThread.Interrupt();
					}
				}
				catch { }
			}

			CloseStreams();
		}

		#endregion

		#region save path

		/// <summary>
		/// Builds the relative save path according to saveMethod: 0 gives the file name only, 1 the
		/// host then the file name, 2 the lowercased extension then the file name, and any other
		/// value the whole URL, decoded unless links are localized.
		/// </summary>
		public static string BuildSavePath(string url, SavePreference savePreference, bool allowToSave, char joiner, MirroringPreference mp)
		{
			string path;
			bool isFile = false;

			// With allowToSave, a trailing slash is trimmed when a query is present; otherwise a
			// looked-up name is appended.
			if (allowToSave && url[url.Length - 1] == '/')
			{
				if (url.IndexOf('?') != -1)
				{
					url = url.TrimEnd('/');
				}
				else
				{
					url = url + SafeNativeHandle.DecodeString(994727180, url, 5);
				}
				isFile = true;
			}

			if (savePreference.saveMethod == 0)
			{
				path = ExtractFileName(ref url, mp.shouldLocalizeLinks);
				isFile = true;
			}
			else if (savePreference.saveMethod == 1)
			{
				path = ExtractHost(url) + joiner + ExtractFileName(ref url, mp.shouldLocalizeLinks);
				isFile = true;
			}
			else if (savePreference.saveMethod == 2)
			{
				string fileName = ExtractFileName(ref url, mp.shouldLocalizeLinks);
				path = GetFileNameFromUrl(fileName) + joiner + fileName;
				isFile = true;
			}
			else
			{
				path = mp.shouldLocalizeLinks ? url : HttpUtility.UrlDecode(url);
			}

			return CrawlSession.BuildMirrorFileName(path, url, allowToSave, isFile, joiner, mp);
		}

		public static string ResolveSavePath(string url, SavePreference savePreference, bool allowToSave, char joiner, MirroringPreference mp)
		{
			return EnsureInsideFolder(savePreference.saveDirectory, savePreference.saveDirectory + BuildSavePath(url, savePreference, allowToSave, joiner, mp));
		}

		/// <summary>
		/// Resolves both paths and throws IOException unless the full path starts with the folder
		/// plus a separator, compared case-insensitively; an empty folder means the current
		/// directory. For example, folder C:\dl with path C:\dl\..\x.txt gives C:\x.txt, which is
		/// rejected.
		/// </summary>
		private static string EnsureInsideFolder(string folder, string path)
		{
			string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
			if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				root += Path.DirectorySeparatorChar;
			}

			string full = Path.GetFullPath(path);
			if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
			{
				throw new IOException("Path lies outside the target folder: " + path);
			}

			return path;
		}

		public static string ExtractHost(string url)
		{
			url = url.TrimEnd('/');

			int start = url.IndexOf(':') + 3;
			if (start >= url.Length)
			{
				return PreferencesPanel3.LookupString(1421701377, 0, 9L);
			}

			int end = url.IndexOf('/', start);
			if (end == -1)
			{
				return url.Substring(start);
			}

			return url.Substring(start, end - start);
		}

		public static string ExtractFileName(ref string url, bool keepEscaped)
		{
			if (url[url.Length - 1] == '/')
			{
				url = url + SafeNativeHandle.DecodeString(994727183, null, 6);
				return SafeNativeHandle.DecodeString(994727180, null, 5);
			}

			int query = url.LastIndexOf('?');
			int i = (query != -1) ? query - 1 : url.Length - 1;

			while (i > -1 && url[i] != '/')
			{
				i--;
			}

			if (i > -1 && i - 2 > -1 && url[i - 2] == ':')
			{
				url = url + '/' + SafeNativeHandle.DecodeString(994727176, null, 1);
				return SafeNativeHandle.DecodeString(994727178, null, 3);
			}

			string fileName = url.Substring(i + 1);

			if (keepEscaped)
			{
				return fileName;
			}

			return HttpUtility.UrlDecode(fileName);
		}

		/// <summary>
		/// Returns the lowercased text after the last dot before any query, so page.HTML?x gives
		/// html; a trailing slash or a missing dot gives looked-up strings.
		/// </summary>
		public static string GetFileNameFromUrl(string url)
		{
			if (url[url.Length - 1] == '/')
			{
				return SafeNativeHandle.DecodeString(994727230, url, 3);
			}

			int query = url.LastIndexOf('?');
			int dot = (query != -1) ? url.LastIndexOf('.', query) : url.LastIndexOf('.');

			if (dot++ == -1)
			{
				return SafeNativeHandle.DecodeString(994727540, null, 3);
			}

			string extension;
			if (query != -1)
			{
				extension = url.Substring(dot, query - dot);
			}
			else
			{
				extension = url.Substring(dot);
			}

			return extension.ToLower();
		}

		/// <summary>
		/// The temp name is the last path segment plus a looked-up suffix, placed in tmpDirectory
		/// and checked with EnsureInsideFolder.
		/// </summary>
		public string GetTempPath(string path)
		{
			int i = path.LastIndexOf(PathSeparator);
			return EnsureInsideFolder(savePreference.tmpDirectory, savePreference.tmpDirectory + path.Substring(i + 1) + PreferencesPanel3.LookupString(1421697094, 1, 14L));
		}

		#endregion

		/// <summary>
		/// Sets the shared limits once, before the type is first used, after registering the
		/// serialization resolver.
		/// </summary>
		static DownloadWorker()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
			CompletedJobLimit = 150000;
			MaxRetries = 3;
			MinSegmentSize = 50;
			SleepIntervalMs = 150000;
			SizeThresholdBytes = 2000000;
			ReadTimeoutMs = 300000;
			PathSeparator = PathLimits.PathSeparator;
		}
	}
}
