/*
 * Runs one crawl worker and coordinates it with the other workers through Owner. Clear is the
 * worker's run method. It first crawls any suspended jobs, may then start the project's next
 * top-level job, and then loops over pending parsing jobs, calling Crawl until a stop is
 * requested, a limit is reached or work runs out. Shutdown and WaitForStop let another thread stop
 * it: Shutdown sets CanRetry and State.IsActive so Clear's loops exit, and WaitForStop polls until
 * Clear's finally sets State.IsEnabled. Workers share Owner's workAvailable handle and isBusy
 * flag. SaveResults writes a report of the main job's URLs, and TryAdvanceJob with ReportAllItems
 * handles a level-0 job.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Velrinia.WebSpider;

namespace Support
{
    public partial class CrawlSession : DownloadJob2, IEntryCollection
    {
        /// <summary>
        /// Returns true only for a level-0 job when done was false, fewer than 5 imported sheets
        /// exist and the callback succeeds. Any exception gives false.
        /// </summary>
        private bool TryAdvanceJob(ref bool done)
        {
            try
            {
                if (done)
                    return false;

                if (Kind.level == 0)
                {
                    // Five or more imported sheets refuse the advance without setting done, so a
                    // later call can try again.
                    if (ImportedSheets.Count >= 5)
                        return false;

                    // done is set before the callback, so a failed or throwing callback still
                    // prevents a second attempt.
                    done = true;
                    if (!InvokeCallback(Kind.url))
                        return false;

                    ReportAllItems();
                }
                else
                {
                    return false;
                }

                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Runs Callback.LoadCookies through Callback.Invoke with the URL and this session's
        /// Cookies. A null or non-bool result counts as false.
        /// </summary>
        private bool InvokeCallback(string url)
        {
            object loaded = Callback.Invoke(new Func<string, CookieContainer, bool>(Callback.LoadCookies), new object[] { url, Cookies });
            return loaded is bool && (bool)loaded;
        }

        /// <summary>
        /// Removes the normalized title of every imported sheet and every exclude rule from the
        /// project's visited URLs, so those pages can be visited again. It also clears lastModified
        /// when Kind is a Job2.
        /// </summary>
        protected void ReportAllItems()
        {
            foreach (PageDescriptor entry in ImportedSheets)
            {
                Project.RemoveVisitedUrl(CrawlSession2.NormalizeUrl(entry.Title));
            }
            foreach (PageDescriptor entry in ExcludeRules)
            {
                Project.RemoveVisitedUrl(CrawlSession2.NormalizeUrl(entry.Title));
            }

            Job2 parsingJob = Kind as Job2;
            if (parsingJob != null)
            {
                parsingJob.lastModified = null;
            }
        }

        /// <summary>
        /// Clears CanRetry and State.IsActive so Clear's loops can run. It also clears
        /// State.IsEnabled, so WaitForStop waits until this run's finally sets it again.
        /// </summary>
        protected void ResetState()
        {
            this.InitializeLists();
            CanRetry = false;
            State.IsEnabled = false;
            State.IsActive = false;
        }

        private void ResetState2()
        {
            State.Timeout = 0;
            LastStatus = 0;
            CurrentState = FetchMode.Unknown;
        }

        /// <summary>
        /// Requests a stop: CanRetry and State.IsActive both end Clear's loops. The wait handle is
        /// then closed, and the request and response stream are released, each in its own try so
        /// one failure does not skip the other.
        /// </summary>
        public void Shutdown()
        {
            CanRetry = true;
            State.IsActive = true;
            this.ResetTimeouts();
            WebFetcher.AsyncRequestState.CloseWaitHandle(Options);
            try
            {
                if (Request != null)
                    RequestHelper.AbortRequest<WebRequest>(Request, 970, 'Ω');
            }
            catch {}
            if (ResponseStream != null)
            {
                try
                {
                    ToggleToolBar.FlushStream<Stream>(ResponseStream, 812, 798);
                }
                catch {}
            }
        }

        /// <summary>
        /// Polls every 150 ms until Clear's finally sets State.IsEnabled. On each round, if the
        /// worker thread is in WaitSleepJoin, it signals workAvailable and interrupts the thread so
        /// a blocked worker gets to see CanRetry. Streams close only after the loop ends.
        /// </summary>
        public void WaitForStop()
        {
            while (!State.IsEnabled)
            {
                // Set again on every round so the worker's loops keep seeing the stop request.
                CanRetry = true;

                WindowController.SleepFor(150, 591, 578);
                try
                {
                    if ((BrowserHelper.GetThreadState<Thread>(WorkerThread, 'Ι', 933) & ThreadState.WaitSleepJoin) != 0)
                    {
                        try
                        {
                            ConfigMap.SignalHandle<EventWaitHandle>(Owner.workAvailable, '\u0083', '¼');
                        }
                        catch
                        {
                        }
                        ParameterEncoder.InterruptThread<Thread>(WorkerThread, 399, 458);
                    }
                }
                catch
                {
                }
            }

            this.CloseStreams();
        }

        /// <summary>
        /// Writes one report section: fixed text, the heading e, more fixed text, then the
        /// DefaultEncoding text, j, and the ASCII text of AltEncoding.
        /// </summary>
        private void WriteReportSection(StreamWriter b, string e, string j)
        {
            ElementCollection.WriteText<string, TextWriter>(b, ParameterEncoder.DecodeString('=', 1284311549, typeof(RequestSettings), 3), 455, 'Ɔ');
            ElementCollection.WriteText<string, TextWriter>(b, e, 249, '¸');
            ElementCollection.WriteText<string, TextWriter>(b, FlatStyleApplier.DecryptCachedString(null, typeof(FilterDialog), 1198580839, 3), 1003, 'Ϊ');

            // A null label is replaced by fixed fallback text so the section still gets a body.
            if (j == null)
            {
                j = SettingsXml.DecodeString(1, 'u', 86947895, null);
            }

            b.Write(PatternRegex.ResolveEncoding(109, 'T').GetString(DefaultEncoding));
            b.Write(j);

            b.Write(Encoding.ASCII.GetString(AltEncoding));
        }

        /// <summary>
        /// Returns null for a null project; otherwise it appends a fixed suffix to the project's
        /// save directory, and SaveResults uses the result as the report file path.
        /// </summary>
        public static string GetSaveDirectory(ProjectContext project)
        {
            if (project == null)
                return null;

            return PatternMatches.ConcatStrings<string, string>(project.preferences.savePreference.saveDirectory, SafeNativeHandle.DecodeString(994722703, null, 2), 514, 'ɟ');
        }

        /// <summary>
        /// Overwrites the report file, since append is false. Any failure is swallowed, and the
        /// finally flushes and closes the writer only if it was opened.
        /// </summary>
        private void SaveResults()
        {
            String[] v;
            StreamWriter b = null;

            try
            {
                // v[0] is read below, so an empty URL list throws into the catch after the file
                // has already been created empty.
                v = Project.mainJobAdapter.GetUrls();
                DialogHost2.ControlLayout.N(GetSaveDirectory(Project));
                b = new StreamWriter(GetSaveDirectory(Project), false);

                ElementCollection.WriteText<string, TextWriter>(b,
                    FlagTests.ConcatToString<string, string, string>(
                        FlatStyleApplier.DecryptCachedString(null, typeof(IProjectProcessor), 1198580849, 8),
                        DownloadWorker.BuildSavePath(v[0], SaveOption, true, DownloadWorker.PathSeparator, MirrorPolicy),
                        BrowserControl.FeatureSettings.DecodeStringEntry('¾', 23, 334944820, 4), 487, 444),
                    200, '\u0089');

                // one start page under the title, more under their heading; each linked to its saved page
                string heading = v.Length == 1 ? BaseForm.LookupString(1330111112, null, 3) : BrowserControl.FeatureSettings.DecodeStringEntry('%', 8, 334944792, 8);
                WriteReportSection(b, heading, State.Label);

                ElementCollection.WriteText<string, TextWriter>(b,
                    FlagTests.ConcatToString<string, string, string>(
                        ParameterEncoder.DecodeString('\u0095', 1284311530, typeof(RegistryAccess.LookupKind), 2),
                        heading,
                        RegistryAccess.DecodeString(605065728, 3, null), 528, 587),
                    991, 'Ξ');

                // Writes one entry per URL, joining its saved path from BuildSavePath with the URL
                // itself. For example, two URLs give two entries under the plural heading.
                for (int i = 0; i < v.Length; i++)
                {
                    string str = v[i];
                    string sw = DownloadWorker.BuildSavePath(str, SaveOption, true, DownloadWorker.PathSeparator, MirrorPolicy);

                    string[] parts = new string[5];
                    parts[0] = FlatStyleApplier.DecryptCachedString(null, typeof(ReportKindName), 1198580776, 3);
                    parts[1] = sw;
                    parts[2] = SettingsXml.DecodeString(7, '{', 86947924, null);
                    parts[3] = str;
                    parts[4] = BrowserControl.FeatureSettings.DecodeStringEntry('S', 20, 334944782, 3);

                    ElementCollection.WriteText<string, TextWriter>(b, InteropHelpers.JoinSegments(parts, 'ȍ', 604), 12, 'M');
                }

                b.Write(BaseForm.LookupString(1330111129, null, 2));
            }
            catch {}
            finally
            {
                if (b != null)
                {
                    b.Flush();
                    b.Close();
                }
            }
        }

        /// <summary>
        /// Pauses the owner and sets State.IsActive, which ends Clear's main loop. It refreshes
        /// owner and scheduler status, and runs the history callback only when the project has both
        /// parsingStatus and downloadStatus set.
        /// </summary>
        private void UpdateStatus()
        {
            Owner.SetPaused(true);
            State.IsActive = true;

            Owner.ReleaseFirst();
            Owner.UpdateParsingStatus();
            Callback.GetScheduler().Refresh();

            if ((Project != null) && (Project.parsingStatus) && (Project.downloadStatus))
            {
                Callback.Invoke((Delegate)Callback.GetHistory(), null);
            }
        }

        /// <summary>
        /// Order: return early, pausing the owner, if Project.parsingStatus is set; reset state and
        /// timeouts; drain suspended jobs; maybe start the next top-level job; run the main loop;
        /// save results. The finally runs even on the early return or after an exception. It sets
        /// State.IsEnabled and signals workAvailable so WaitForStop and waiting workers wake.
        /// </summary>
        public void Clear()
        {
            bool valid = false;

            try
            {
                if (Project.parsingStatus)
                {
                    Owner.SetPaused(true);
                    return;
                }

                ResetState();
                ApplyTimeouts();

                // valid is computed once and gates both report saves. The first save runs only
                // while no parsing job has completed.
                valid = ParsingThreadManager.IsWorkerThreadValid(this);
                if (valid && IsBinary && (Project.completedParsingJobs.Count() == 0))
                {
                    SaveResults();
                }

                // The lock on this session is held across each dequeue and crawl and released in
                // finally even if Crawl throws. A stop request ends the drain between jobs.
                while (!CanRetry && (Project.suspendedParsingJobs.Count() > 0))
                {
                    WinFormsHelpers.EnterLock<object>(this, '´', 237);
                    try
                    {
                        Kind = Project.suspendedParsingJobs.Dequeue();
                        Crawl();
                    }
                    finally
                    {
                        SerializableItem.ReleaseLock<object>(this, 'Ģ', 359);
                    }
                }

                // Only when no parsing job is pending and the worker thread is valid does it look
                // at the project's next top-level job.
                if (!CanRetry && (Project.pendingParsingJobQueue.Count() == 0) && valid)
                {
                    JobType next = Project.PeekNextJob() as JobType;
                    if ((next == null) || (next.queue == null))
                    {
                        // the current address while it is off the queues (taken again by Restart the Current Address, or first by Go On with the Next Address) runs; else the next one
                        StartJob(next != null ? next : (JobType)Project.DequeueJob());
                        // Other workers are suspended before this one crawls the new job, and
                        // workAvailable is signaled afterwards so they can continue.
                        Owner.SuspendAll();
                        Crawl();
                        ConfigMap.SignalHandle<EventWaitHandle>(Owner.workAvailable, 'ȡ', 'Ȟ');
                    }
                    // waits while another worker crawls; else (a project opened again with every page read) the main loop ends the address
                    else if (!CanRetry && !Owner.CanStart(this))
                    {
                        Owner.WaitForSignal();
                    }
                }

                // Runs until CanRetry or State.IsActive is set, by Shutdown or UpdateStatus.
                while (!CanRetry && !State.IsActive) /*Main Loop*/
                {
                    // Reaching MediumLimit completed jobs ends the loop through UpdateStatus.
                    if (Project.completedParsingJobs.Size() >= CrawlSession.QueueLimits.MediumLimit)
                    {
                        UpdateStatus();
                        break;
                    }

                    Kind = Project.pendingParsingJobQueue.Dequeue();
                    // When Crawl returns true, the loop goes straight to the next pending job; the
                    // branches below handle a false result.
                    bool flag = Crawl();
                    if (flag)
                    {
                        continue;
                    }

                    // Taken when the owner is not busy, not paused, allows this worker to start,
                    // and the pending queue is empty. isBusy is set at once so other workers see
                    // it.
                    if (!Owner.isBusy
                        && Owner.CanStart(this)
                        && !Owner.IsPaused()
                        && (Project.pendingParsingJobQueue.Count() == 0))
                    {
                        Owner.isBusy = true;
                        Owner.SetPaused(true);
                        WindowController.ResetEvent<EventWaitHandle>(Owner.workAvailable, 663, 736);

                        // Sleeps in 1-second steps until every worker is paused or a stop is
                        // requested. On a stop it releases isBusy, signals and returns, and the
                        // finally still runs.
                        do
                        {
                            WindowController.SleepFor(1000, 567, 570);
                        }
                        while (!CanRetry && !Callback.GetScheduler().AreAllWorkersPaused());

                        if (CanRetry)
                        {
                            State.IsEnabled = true;
                            ConfigMap.SignalHandle<EventWaitHandle>(Owner.workAvailable, 'ϋ', 'ϴ');
                            Owner.isBusy = false;
                            return;
                        }

                        // Under a lock on the main job adapter, the owner is unpaused and the next
                        // top-level job is dequeued. With a job, this worker starts it, resumes
                        // the others and crawls; with none, UpdateStatus ends the crawl.
                        MainJobAdapter mainJobAdapter = Project.mainJobAdapter;
                        WinFormsHelpers.EnterLock<object>(mainJobAdapter, '7', 110);
                        try
                        {
                            Owner.SetPaused(false);
                            Callback.GetScheduler().ApplyWorkerSetting(false);
                            JobType job = Project.DequeueJob() as JobType;
                            if (job != null)
                            {
                                this.StartJob(job);
                                Owner.ResumeOthers(this);
                                Crawl();
                            }
                            else
                            {
                                UpdateStatus();
                            }
                        }
                        finally
                        {
                            SerializableItem.ReleaseLock<object>(mainJobAdapter, 'ə', 540);
                        }

                        // Releases isBusy and signals workAvailable so other workers can continue.
                        Owner.isBusy = false;
                        ConfigMap.SignalHandle<EventWaitHandle>(Owner.workAvailable, 'U', 'j');
                    }
                    else if (Owner.HasWaitingWorker(this))
                    {
                        ConfigMap.SignalHandle<EventWaitHandle>(Owner.workAvailable, 'Ȥ', 'ț');
                    }
                    else if ((Project.pendingParsingJobQueue.Count() <= 0) && !CanRetry)
                    {
                        Owner.WaitForSignal();
                    }
                }

                // The report is written again when the loop ends, under the same valid and
                // IsBinary check.
                if (valid && IsBinary)
                {
                    SaveResults();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                State.IsEnabled = true;

                Owner.workAvailable.Set();
            }
        }

        /// <summary>
        /// Returns the live ImportedSheets list rather than a copy, so changes made through it
        /// affect TryAdvanceJob and ReportAllItems.
        /// </summary>
        public IList<PageDescriptor> GetItems()
        {
            return ImportedSheets;
        }

        /// <summary>
        /// Empties both lists that ReportAllItems walks, so its next call removes no visited URLs.
        /// </summary>
        public void ClearResults()
        {
            ImportedSheets.Clear();
            ExcludeRules.Clear();
        }
    }
}
