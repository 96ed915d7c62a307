/*
 * Records which job queue a job sits in and where: queueId holds a JobQueueState as a byte and
 * qPos the job's sort order. ResolveQueueState derives that state from the job's queue type and
 * status. ObjectHelpers keeps a list of saved link tree objects and has static generic helpers,
 * each forwarding to one framework member and ignoring its extra number and char arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support
{
    internal sealed class JobLocation
    {
        public byte queueId;
        public uint qPos;
        public JobLocation(JobQueueState a, uint b) { queueId = (byte)a; qPos = b; }
        /// <summary>
        /// A null job leaves both fields at zero.
        /// </summary>
        public JobLocation(JobType o) { if (o != null) { queueId = (byte)ResolveQueueState(o); qPos = o.SortOrder; } }
        public void ShowDebugMessage() { MessageBox.Show(BaseForm.LookupString(1330111330, null, 3) + queueId + ParameterEncoder.P('Ú', 1284311951, typeof(SingleInstanceGuard), 1) + qPos); }
        /// <summary>
        /// Returns NONE when the job has no queue; otherwise type 0 maps to the parsing states and
        /// type 1 to the download states, by status 10 to 13. For example, type 1 with status 12
        /// gives DOWNLOAD_FAILED. Any other type or status throws.
        /// </summary>
        public static JobQueueState ResolveQueueState(JobType a)
        {
            if (a.queue == null) { return JobQueueState.NONE; }
            switch (a.queue.jobType)
            {
                case 0:
                    switch (a.queue.jobStatus)
                {
                    case 13: return JobQueueState.PARSING_SUSPENDED;
                    case 12: return JobQueueState.PARSING_FAILED;
                    case 11: return JobQueueState.PARSING_COMPLETED;
                    case 10: return JobQueueState.PARSING_PENDING;
                    default: throw new Exception(BaseForm.LookupString(1330111341, null, 4) + a.queue.jobStatus);
                }
                case 1:
                    switch (a.queue.jobStatus)
                {
                    case 13: return JobQueueState.DOWNLOAD_SUSPENDED;
                    case 12: return JobQueueState.DOWNLOAD_FAILED;
                    case 11: return JobQueueState.DOWNLOAD_COMPLETED;
                    case 10: return JobQueueState.DOWNLOAD_PENDING;
                    default: throw new Exception(BaseForm.LookupString(1330111329, null, 8) + a.queue.jobStatus);
                }
                default: throw new Exception(RegistryAccess.DecodeString(605066003, 3, null) + a.queue.jobType);
            }
        }
    }

    public class ObjectHelpers
    {
        public IList<LinkStructureTreeSavedObject> LinkItems;

        public ObjectHelpers() { LinkItems = new List<LinkStructureTreeSavedObject>(); }
        /// <summary>
        /// Keeps the caller's list itself, so later changes through either reference show in both.
        /// </summary>
        public ObjectHelpers(IList<LinkStructureTreeSavedObject> t) { LinkItems = t; }

        internal static WebHeaderCollection GetHeaders<T0>(T0 client, int b, short c) where T0 : WebClient
        {
            return client.Headers;
        }

        /// <summary>
        /// The cast throws if text is not a string, and a null text makes Trim throw.
        /// </summary>
        internal static string TrimText<T0>(T0 text, short b, short c) where T0 : class
        {
            return ((string)(object)text).Trim();
        }

        internal static void SetFilter<T0, T1>(T1 dialog, T0 filter, int c, short e) where T0 : class where T1 : FileDialog
        {
            dialog.Filter = (string)(object)filter;
        }

        internal static IEnumerator GetEnumeratorOf<T0>(T0 list, short b, short c) where T0 : ArrayList
        {
            return list.GetEnumerator();
        }

        internal static Uri GetRequestUri<T0>(T0 request, short b, char c) where T0 : WebRequest
        {
            return request.RequestUri;
        }

        internal static object CloneItems<T0>(T0 list, short b, char c) where T0 : ArrayList
        {
            return list.Clone();
        }

        internal static void SetActiveControl<T0, T1>(T1 container, T0 control, int c, char e) where T0 : Control where T1 : ContainerControl
        {
            container.ActiveControl = control;
        }
    }
}
