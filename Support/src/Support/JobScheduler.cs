/*
 * Computes the minute past the hour at which a session auto-save is due, and tracks whether
 * auto-save applies to the current project mode. The constructor and UpdateContext use the same
 * formula: the start time's minutes component, plus a base delay, plus an offset taken from a date
 * fingerprint, wrapped to 0–59. After that value is set, both call UpdateAutoSaveSessionTimerState
 * to refresh the enabled flag. Passing a null context to UpdateContext stops the background
 * thread, if one exists, instead of rescheduling.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Drawing;

using Velrinia.WebSpider;

namespace Support
{
    internal sealed class JobScheduler
    {
        bool m_OriginalMasterCopyMode;
        ProjectContext r_CurrOptions;

        int o_AutoSaveSessionTimeInMins;
        int kf_AutoSaveSessionTimer;
        Thread w_AutoSaveSessionThread;
        int kh_AutoSaveSessionThreadFrequency;
        int i_AutoSaveSessionThreadSleepTimeInSecs;
        int a_AutoSaveSessionReserve;
        /// <summary>
        /// Holds the enabled Flag, the owner and Index. A nonzero Index is the modulus that limits
        /// the offset added to the scheduled minute.
        /// </summary>
        UrlFilter.CacheSlot h_AutoSaveSessionState;

        internal JobScheduler(SchedulerOwner owner, ProjectContext context)
        {
            m_OriginalMasterCopyMode = true;
            h_AutoSaveSessionState.Flag = true;
            o_AutoSaveSessionTimeInMins = 10;
            kf_AutoSaveSessionTimer = 10;
            kh_AutoSaveSessionThreadFrequency = 8211;
            i_AutoSaveSessionThreadSleepTimeInSecs = 7711;
            h_AutoSaveSessionState.Size = 3822;
            a_AutoSaveSessionReserve = 3322;
            r_CurrOptions = context;

            object obj = owner;
            h_AutoSaveSessionState.Owner = obj as SchedulerOwner;

            // These assignments replace the earlier values, so 13 is the base delay in minutes and
            // 11 is the offset modulus actually in effect.
            kf_AutoSaveSessionTimer = 13;
            h_AutoSaveSessionState.Index = 11;

            // Stores whether the persisted registry value exists; this is true when no product
            // registry key is open at all.
            m_OriginalMasterCopyMode = DisplayPersistOptions();
            TimeSpan ts = r_CurrOptions.mainJobAdapter.GetOriginalStartTime();
            int ts_mins = ts.Minutes;

            int offset = 0;
            // With an Index of 0 the offset stays 0, and the modulo, which would divide by zero,
            // is never reached.
            if (h_AutoSaveSessionState.Index != 0)
            {
                DateTime now = CrawlOptionsView.GetTimestamp(201, 'Ý');
                offset = ProjectMenu.GetDateFingerprint(ref now, 'ʘ', '˯') % h_AutoSaveSessionState.Index;
            }

            // For example, a start time with 50 minutes, a delay of 13 and an offset of 4 gives
            // 67, and the % 60 below turns that into minute 7.
            int originalStartInMins = ts_mins + kf_AutoSaveSessionTimer + offset;
            o_AutoSaveSessionTimeInMins = originalStartInMins;
            o_AutoSaveSessionTimeInMins %= 60;
            UpdateAutoSaveSessionTimerState();
        }

        /// <summary>
        /// Replaces the context and recomputes the scheduled minute with the same formula as the
        /// constructor. A null context stops the background thread, if one exists.
        /// </summary>
        internal void UpdateContext(ProjectContext p)
        {
            r_CurrOptions = p;
            if (r_CurrOptions == null)
            {
                if (w_AutoSaveSessionThread != null)
                {
                    TerminateAutoSaveSessionStatusThread();
                }
            }
            else
            {
                TimeSpan ts = r_CurrOptions.mainJobAdapter.GetOriginalStartTime();
                int ts_mins = ts.Minutes;

                int offset = 0;
                if (h_AutoSaveSessionState.Index != 0)
                {
                    DateTime now = CrawlOptionsView.GetTimestamp(759, 'ˣ');
                    offset = ProjectMenu.GetDateFingerprint(ref now, 'ʄ', '˳') % h_AutoSaveSessionState.Index;
                }

                o_AutoSaveSessionTimeInMins = ts_mins + kf_AutoSaveSessionTimer + offset;
                o_AutoSaveSessionTimeInMins %= 60;

                UpdateAutoSaveSessionTimerState();
            }
        }

        /// <summary>
        /// Shuts down the background thread in three separate steps. It interrupts the thread only
        /// if it is sleeping, waiting or joining, then aborts it, then clears the field. Each step
        /// swallows its own exceptions, so the later steps still run when an earlier one fails.
        /// </summary>
        void TerminateAutoSaveSessionStatusThread()
        {
            try
            {
                if ((BrowserHelper.GetThreadState<Thread>(w_AutoSaveSessionThread, '\u0300', 892) & System.Threading.ThreadState.WaitSleepJoin) != 0)
                {
                    ParameterEncoder.InterruptThread<Thread>(w_AutoSaveSessionThread, 999, 930);
                }
            }
            catch
            {
            }

            try
            {
                ColumnSorter.AbortThread<Thread>(w_AutoSaveSessionThread, 105, 'Y');
            }
            catch
            {
            }

            try
            {
                w_AutoSaveSessionThread = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns auto-save off for the two file-download modes and on for every other mode. If the
        /// context has no project-mode property, the flag keeps its previous value.
        /// </summary>
        void UpdateAutoSaveSessionTimerState()
        {
            if (r_CurrOptions == null)
                return;

            object objValue = r_CurrOptions.GetAdditionalProperty(ProjectContext.ADDITIONAL_PROPERTY_ID_ENUM.ProjectMode);
            if (objValue != null)
            {
                ProjectContext.PROJECT_MODE_ENUM projectMode = (ProjectContext.PROJECT_MODE_ENUM)objValue;
                switch (projectMode)
                {
                    case ProjectContext.PROJECT_MODE_ENUM.CRAWL_WEBSITE_FOR_FILES:
                    case ProjectContext.PROJECT_MODE_ENUM.DOWNLOAD_FILES_AT_KNOWN_ADDRESSES:
                        {
                            h_AutoSaveSessionState.Flag = false;
                        }
                        break;

                    default:
                        {
                            h_AutoSaveSessionState.Flag = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Returns false only when the product registry key exists but lacks the named value. A
        /// missing key or a present value both give true.
        /// </summary>
        bool DisplayPersistOptions()
        {
            if (MainForm.ProductRegistryKey == null)
                return true;

            if (MainForm.ProductRegistryKey.GetValue(FlatStyleApplier.DecryptCachedString(null, typeof(SizeRangeForm), 1198584705, 1)) == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
