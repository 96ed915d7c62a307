/*
 * Runs a set of crawl workers, each a CrawlSession kept in the jobs list and driven by its own
 * thread, and reacts to WorkState changes passed to HandleState. AddWorker puts a worker in the
 * list, StartThread gives it a fresh thread, and TerminateWorker stops that thread and clears it.
 * ClearJobs empties the list and sets it to null, so the next InitializeJobs builds a new list
 * with one worker; the other methods treat a null list as having no workers. The workers share
 * workAvailable, runningCount, isBusy and paused with the manager, and these are reset each time
 * work restarts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support {
	public class ParsingThreadManager : IFolderContainer {
		/// <summary>
		/// Entries are always cast back to CrawlSession. The list is null from ClearJobs until the
		/// next InitializeJobs.
		/// </summary>
		private List<DownloadJob2> jobs;

		private ISpiderEngine engine;

		/// <summary>
		/// Created unsignaled. StopFirstWorker and TerminateFirstWorker pass it to
		/// ConfigMap.SignalHandle before acting on the first worker.
		/// </summary>
		internal ManualResetEvent workAvailable;

		private volatile bool paused;

		internal LinkTagCollection linkTags;

		/// <summary>
		/// Reset to zero whenever work restarts. CanStart allows a start only while this is below
		/// one.
		/// </summary>
		internal volatile int runningCount;

		internal volatile bool isBusy;

		private AsyncHelpers.AsyncState.StateHolder sessionHolder;

		public ParsingThreadManager(ISpiderEngine engine)
		{
			sessionHolder = new AsyncHelpers.AsyncState.StateHolder();
			workAvailable = new ManualResetEvent(false);
			RegisterWebRequestPrefix();
			this.engine = engine;
		}

		public CrawlSession2 GetCurrentWorker()
		{
			return sessionHolder.Handler;
		}

		/// <summary>
		/// Keeps one CrawlSession2 for the manager's lifetime: it is created on the first call and
		/// re-initialized with the current context after that.
		/// </summary>
		private void PrepareSession()
		{
			if (sessionHolder.Handler == null)
			{
				sessionHolder.Handler = new CrawlSession2(engine.GetContext());
				return;
			}
			sessionHolder.Handler.Initialize(engine.GetContext());
		}

		/// <summary>
		/// The creator is registered only when the condition holds. WebRequest.Create then sends
		/// URIs with that prefix to AlternateWebRequestCreator.
		/// </summary>
		public static void RegisterWebRequestPrefix()
		{
			if (DirectoryItem.h<Version>(RoundedPanel.GetEnvironmentVersion(245, 253), 896, 1022) == 1)
			{
				WebRequest.RegisterPrefix(ParameterEncoder.P('\u0012', 1284314033, typeof(ISpiderEngine), 3), (IWebRequestCreate)new AlternateWebRequestCreator());
			}
		}

		public static void InitializeContext(ProjectContext context)
		{
			if (context == null)
				return;
			CrawlSession.InitializeCookies(context);
		}

		/// <summary>
		/// If the context is not a ProjectContext, linkTags keeps its earlier value, which may be
		/// null.
		/// </summary>
		protected void InitializeLinkTags()
		{
			object context = engine.GetContext();
			if (!(context is ProjectContext))
				return;
			linkTags = new LinkTagCollection();
			LinkTagCollection.PopulateDefaultTags(linkTags);
		}

		/// <summary>
		/// Resets the pause flag, counters, tags and session before running the first worker, so
		/// that worker starts from a clean shared state.
		/// </summary>
		protected void ProcessNextJob()
		{
			InitializeContext(engine.GetContext());
			paused = false;
			WindowController.ResetEvent<EventWaitHandle>(workAvailable, 807, 848);
			runningCount = 0;
			isBusy = false;
			InitializeLinkTags();
			PrepareSession();
			if (jobs != null)
			{
				if (jobs.Count > 0)
				{
					DownloadJob2 job = jobs[0];
					((CrawlSession)job).RunLocked();
				}
			}
		}

		/// <summary>
		/// Finished is handled before the known-address check, so ProcessNextJob runs even when
		/// that mode then pauses the manager and skips the switch.
		/// </summary>
		public void HandleState(WorkState state)
		{
			WinFormsHelpers.EnterLock<object>(this, 'Ȉ', 593);
			try
			{
				if (state == WorkState.Finished)
					ProcessNextJob();
				if (engine.GetContext().IsKnownAddressMode())
				{
					SetPaused(true);
					engine.GetContext().SetParsingStatus(true);
					return;
				}
				switch (state)
				{
				case WorkState.Created:
					InitializeJobs();
					break;
				case WorkState.Starting:
					TerminateFirstWorker();
					break;
				case WorkState.Running:
					StartPendingJobs();
					break;
				case WorkState.Suspending:
					ClearJobs();
					break;
				case WorkState.Suspended:
					ResetAndRestart();
					break;
				case WorkState.Waiting:
					ResetAndRun();
					break;
				case WorkState.Finished:
					break;
				case WorkState.Pausing:
					RemoveLastJob();
					break;
				case WorkState.Aborted:
					WaitForWorkerThread();
					break;
				case WorkState.Failed:
					StopFirstWorker();
					break;
				}
			}
			finally
			{
				// Sits in finally, so an exception thrown by a handler still releases the monitor
				// on this.
				Monitor.Exit(this);
			}
		}

		public List<DownloadJob2> ListFolders()
		{
			return jobs;
		}

		public void Open()
		{
			WaitForWorkerThread();
		}

		public void Close()
		{
			RemoveLastJob();
		}

		/// <summary>
		/// Always adds a worker, but hands its thread to AsyncHelpers.V only when the context is
		/// ready to run.
		/// </summary>
		protected void WaitForWorkerThread()
		{
			CrawlSession worker = AddWorker();
			if (engine.GetContext().IsReadyToRun())
			{
				AsyncHelpers.V<Thread>(worker.WorkerThread, 278, 'ż');
			}
		}

		/// <summary>
		/// The last worker's thread is torn down before the worker leaves the list. A null or empty
		/// list does nothing.
		/// </summary>
		protected void RemoveLastJob()
		{
			if (jobs == null || jobs.Count == 0)
				return;
			int index = jobs.Count - 1;
			DownloadJob2 job = jobs[index];
			TerminateWorker((CrawlSession)job);
			jobs.Remove(job);
		}

		/// <summary>
		/// Needs jobs to be non-null. The thread is built here but not started.
		/// </summary>
		protected CrawlSession AddWorker()
		{
			CrawlSession worker = new CrawlSession(this, engine);
			jobs.Add(worker);
			StartThread(worker);
			return worker;
		}

		/// <summary>
		/// Any existing thread is torn down first, so a worker never owns two threads. The suffix
		/// counts the other workers with threads: if two others hold threads, the name ends in 2.
		/// </summary>
		protected void StartThread(CrawlSession worker)
		{
			if (worker == null)
				return;
			if (worker.WorkerThread != null)
				DetachWorker(worker);
			Thread thread = new Thread(new ThreadStart(worker.Clear));
			OptionsForm.w<Thread>(thread, true, 219, '\u0086');
			TimeoutElement.G<Thread>(thread, ApartmentState.MTA, 966, 'Ϸ');
			SettingsXml.s<Thread>(thread, engine.GetContext().preferences.parsingPreference.threadPriority, 214, '\u009E');
			thread.Name = string.Concat((object)ResourceLookup.j(309489211, 4, null), (object)CountLiveWorkers());
			worker.WorkerThread = thread;
		}

		/// <summary>
		/// Locks the list object itself while counting and skips null entries.
		/// </summary>
		protected int CountLiveWorkers()
		{
			List<DownloadJob2> lockedJobs = jobs;
			WinFormsHelpers.EnterLock<object>(lockedJobs, '¬', 245);
			try
			{
				int num = 0;
				foreach (DownloadJob2 item in jobs)
				{
					CrawlSession worker = (CrawlSession)item;
					if (worker != null)
					{
						if (worker.WorkerThread != null)
							num++;
					}
				}
				return num;
			}
			finally
			{
				SerializableItem.ReleaseLock<object>(lockedJobs, 'α', 1012);
			}
		}

		/// <summary>
		/// The worker must be non-null. A worker with no thread counts as valid.
		/// </summary>
		public static bool IsWorkerThreadValid(CrawlSession worker)
		{
			if (worker.WorkerThread != null)
			{
				if (UpdateChecker.StringEquals<string, string>(DateRangePanel.i<Thread>(worker.WorkerThread, 924, 'Ϟ'), ConfigStore.StringResolver.S(401904773, 15, typeof(BrowserControl.FeatureSettings), 8), 195, 167))
					return false;
			}
			return true;
		}

		/// <summary>
		/// True when every other worker is in WaitSleepJoin. Example: three entries including this
		/// worker, two others waiting, gives 2 &gt;= 2, so true. A list holding only this worker
		/// gives 0 &gt;= 0, also true. Any exception during the scan gives false.
		/// </summary>
		internal bool HasWaitingWorker(CrawlSession worker)
		{
			try
			{
				if (jobs == null)
					return false;
				int num = 0;
				foreach (DownloadJob2 item in jobs)
				{
					CrawlSession other = (CrawlSession)item;
					if (other == worker)
						continue;
					if ((BrowserHelper.y<Thread>(other.WorkerThread, '̀', 828) & ThreadState.WaitSleepJoin) == 0)
						continue;
					num++;
				}
				return num >= jobs.Count - 1;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// The worker argument is not used, so at most one start is allowed until runningCount
		/// drops again.
		/// </summary>
		internal bool CanStart(CrawlSession worker)
		{
			return runningCount < 1;
		}

		internal void WaitForSignal()
		{
			DialogHost2.ControlLayout.UT.b<WaitHandle>(workAvailable, 759, 680);
		}

		/// <summary>
		/// Both restart paths stop every worker and leave jobs null, so InitializeJobs builds a new
		/// list with one worker. They differ only in calling SuspendProject here and CloseProject
		/// in ResetAndRun.
		/// </summary>
		protected void ResetAndRestart()
		{
			ClearJobs();
			engine.GetContext().SuspendProject();
			InitializeJobs();
		}

		protected void ResetAndRun()
		{
			ClearJobs();
			engine.GetContext().CloseProject();
			InitializeJobs();
		}

		internal void ReleaseFirst()
		{
			if (jobs == null)
				return;
			if (jobs.Count <= 0)
				return;
			DownloadJob2 job = jobs[0];
			((CrawlSession)job).EnableFlag();
		}

		/// <summary>
		/// Restart(true) goes to every worker. ResumeOthers sends Restart(false) to all but the
		/// given one.
		/// </summary>
		internal void SuspendAll()
		{
			if (jobs == null)
				return;
			foreach (DownloadJob2 item in jobs)
			{
				CrawlSession worker = (CrawlSession)item;
				worker.Restart(true);
			}
		}

		internal void ResumeOthers(CrawlSession worker)
		{
			if (jobs == null)
				return;
			foreach (DownloadJob2 item in jobs)
			{
				CrawlSession other = (CrawlSession)item;
				if (other == worker)
					continue;
				other.Restart(false);
			}
		}

		/// <summary>
		/// Stops at the first worker without items. An empty list gives true. A null list leaves
		/// parsingStatus unchanged.
		/// </summary>
		public void UpdateParsingStatus()
		{
			if (jobs == null)
				return;
			bool value = true;
			foreach (DownloadJob2 item in jobs)
			{
				CrawlSession worker = (CrawlSession)item;
				if (worker.HasItems())
					continue;
				value = false;
				break;
			}
			engine.GetContext().parsingStatus = value;
		}

		public bool IsPaused()
		{
			return paused;
		}

		public void SetPaused(bool value)
		{
			paused = value;
		}

		protected void DetachWorker(CrawlSession worker)
		{
			TerminateWorker(worker);
		}

		/// <summary>
		/// An existing list only gets its first worker restarted. Otherwise one worker is added,
		/// and its thread is started only while its state has the Unstarted flag.
		/// </summary>
		protected void InitializeJobs()
		{
			if (jobs != null)
			{
				StartPendingJobs();
				return;
			}
			jobs = new List<DownloadJob2>();
			WindowController.ResetEvent<EventWaitHandle>(workAvailable, 598, 545);
			runningCount = 0;
			isBusy = false;
			paused = false;
			CrawlSession worker = AddWorker();
			if ((BrowserHelper.y<Thread>(worker.WorkerThread, 'ʕ', 681) & ThreadState.Unstarted) != 0)
				worker.WorkerThread.Start();
		}

		/// <summary>
		/// Calls Shutdown on the first worker but leaves its thread in place. TerminateFirstWorker
		/// removes the thread.
		/// </summary>
		private void StopFirstWorker()
		{
			ConfigMap.SignalHandle<EventWaitHandle>(workAvailable, '˵', 'ˊ');
			if (jobs == null)
				return;
			if (jobs.Count >= 1)
			{
				DownloadJob2 job = jobs[0];
				((CrawlSession)job).Shutdown();
			}
		}

		private void TerminateFirstWorker()
		{
			ConfigMap.SignalHandle<EventWaitHandle>(workAvailable, '\u0344', 'ͻ');
			if (jobs == null)
				return;
			if (jobs.Count >= 1)
			{
				DownloadJob2 job = jobs[0];
				TerminateWorker((CrawlSession)job);
			}
		}

		/// <summary>
		/// Each step has its own try, so one failure does not skip the rest. The order is: stop the
		/// worker, pass its Kind to suspendedParsingJobs.T, deal with a waiting thread, join for up
		/// to two seconds. The thread reference is cleared on every path.
		/// </summary>
		protected void TerminateWorker(CrawlSession worker)
		{
			if (worker == null)
				return;
			try
			{
				worker.WaitForStop();
			}
			catch
			{
			}
			try
			{
				engine.GetContext().suspendedParsingJobs.T(((DownloadJob2)worker).Kind);
			}
			catch
			{
			}
			try
			{
				try
				{
					if ((BrowserHelper.y<Thread>(worker.WorkerThread, '\u0003', 63) & ThreadState.WaitSleepJoin) != 0)
						ParameterEncoder.t<Thread>(worker.WorkerThread, 317, 376);
				}
				catch
				{
				}
				try
				{
					ColumnSorter.x<Thread>(worker.WorkerThread, 436, 'Ƅ');
					// let the aborted thread end before it is dropped: Mono's finalizer aborts the process on a live one
					worker.WorkerThread.Join(2000);
				}
				catch
				{
				}
				worker.WorkerThread = null;
			}
			catch
			{
			}
			worker.WorkerThread = null;
		}

		/// <summary>
		/// The first worker goes through TerminateFirstWorker, which also signals workAvailable, so
		/// the loop starts at index 1. The first job's Kind is cleared before the list is dropped.
		/// </summary>
		protected void ClearJobs()
		{
			if (jobs == null)
				return;
			TerminateFirstWorker();
			for (int i = 1; i < jobs.Count; i++)
				TerminateWorker((CrawlSession)jobs[i]);
			DownloadJob2 job = jobs[0];
			job.Kind = null;
			jobs.Clear();
			jobs = null;
		}

		/// <summary>
		/// The explicit cast requires the context to be a ProjectContext or null. parsingStatus is
		/// true only when both queues report K() below one. Only the first worker is restarted,
		/// with a newly built thread.
		/// </summary>
		protected void StartPendingJobs()
		{
			ProjectContext projectContext = (ProjectContext)engine.GetContext();
			if (projectContext != null)
			{
				projectContext.parsingStatus = (projectContext.pendingParsingJobQueue.K() < 1 && projectContext.suspendedParsingJobs.K() < 1);
			}
			if (jobs == null)
				return;
			if (jobs.Count == 0)
				return;
			WindowController.ResetEvent<EventWaitHandle>(workAvailable, 48, 71);
			runningCount = 0;
			isBusy = false;
			CrawlSession worker = (CrawlSession)jobs[0];
			StartThread(worker);
			worker.WorkerThread.Start();
		}

		public CrawlSession GetFirstJob()
		{
			if (jobs == null)
				return null;
			if (jobs.Count <= 0)
				return null;
			return (CrawlSession)jobs[0];
		}

		/// <summary>
		/// Runs once, before the type is first used.
		/// </summary>
		static ParsingThreadManager()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		/// <summary>
		/// The trailing parameters of these helpers are ignored. Each casts its argument and makes
		/// a single framework call.
		/// </summary>
		internal static string SliceText<T0>(T0 text, int start, int length, char unused1, char unused2) where T0 : class
		{
			return ((string)(object)text).Substring(start, length);
		}

		internal static void SetTickStyle<T0>(T0 trackBar, TickStyle style, int unused1, short unused2) where T0 : TrackBar
		{
			trackBar.TickStyle = style;
		}

		internal static Menu.MenuItemCollection GetMenuItems<T0>(T0 menu, char unused1, char unused2) where T0 : Menu
		{
			return menu.MenuItems;
		}

		internal static DateTime GetFileWriteTime<T0>(T0 path, char unused1, int unused2) where T0 : class
		{
			return File.GetLastWriteTime((string)(object)path);
		}

		internal static void SetMappingName<T0, T1>(T0 column, T1 name, short unused1, char unused2) where T0 : DataGridColumnStyle where T1 : class
		{
			column.MappingName = (string)(object)name;
		}

		/// <summary>
		/// On failure int.TryParse sets value to 0 and returns false.
		/// </summary>
		internal static bool TryParseValue<T0>(T0 text, ref int value, short unused1, char unused2) where T0 : class
		{
			return int.TryParse((string)(object)text, out value);
		}

		/// <summary>
		/// Finished is acted on before the switch in HandleState, so its case there is empty.
		/// </summary>
		public enum WorkState : int {
			Created = 0,
			Starting = 1,
			Running = 2,
			Suspending = 3,
			Suspended = 4,
			Waiting = 5,
			Finished = 6,
			Pausing = 7,
			Aborted = 8,
			Failed = 9,
		}
	}
}
