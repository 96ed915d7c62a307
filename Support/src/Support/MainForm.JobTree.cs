/*
 * Ties the main window to its job tree and tray icon, keeping tree nodes, job queues and the
 * project's job adapter in step when jobs are added, renamed or removed. Each job and its TreeNode
 * point at each other through node.Tag and job.treeNode, and the removal helpers rely on that link
 * both ways. Removal goes through RemoveJobNode, MoveJob and RemoveJobFromQueue, or through
 * ProcessJobQueues, which sweeps every queue for the job's links. Edits set
 * projectContext.isModified, and StartJob2 wraps its edit in two Process calls when the project is
 * ready to run.
 */
namespace Support
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Velrinia.WebSpider;

    internal sealed partial class MainForm : Form, IWebSpiderView, ISpiderEngine, ISynchronizeInvoke, IProjectProcessor, IPausable
    {
        // Mono's Application.Exit closes the forms again from inside ShutdownApplication: that second pass only closes
        private bool closing;

        protected override void OnClosing(CancelEventArgs e)
        {
            // The flag makes a second close request during the same shutdown return at once, so
            // ShutdownApplication runs only once per close.
            if (closing)
            {
                return;
            }
            closing = true;
            bool canClose = MainForm6.ShutdownApplication(this);
            if (!canClose)
            {
                e.Cancel = true;
                // Resetting the flag on refusal lets a later close attempt run the shutdown check
                // again.
                closing = false;
            }
            else
            {
                e.Cancel = false;
                Application.ThreadException -= threadExceptionHandler;
            }
            base.OnClosing(e);
        }

        private void OnTrayMinimize(object sender, EventArgs e)
        {
            // Hiding only while the tray icon is shown keeps a plain minimize in the taskbar when
            // tray mode is off.
            if (trayIcon.Visible && WindowState == FormWindowState.Minimized)
            {
                Hide();
            }
        }

        public void RefreshView()
        {
            Show();
            ShowInTaskbar = true;
            // Show alone leaves a minimized window minimized, so the state is restored before the
            // window is activated.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
            BringToFront();
        }

        public void SetOptions(bool minimizeToTray, bool unused)
        {
            // In tray mode the window is hidden and the tray icon is left as its only visible
            // handle.
            if (minimizeToTray)
            {
                Hide();
                trayIcon.Visible = true;
                return;
            }
            RefreshView();
            trayIcon.Visible = false;
        }

        private void OnTrayIconDoubleClick(object sender, EventArgs e)
        {
            RefreshView();
        }

        public static int ComputeHash(string url)
        {
            return hashProvider.LookupOptionKey(url);
        }

        public int GetJobCount(JobType job)
        {
            // The value is ComputeHash applied to the relative path of the job's url, not a tally
            // of jobs.
            return ComputeHash(CrawlSession2.ExtractRelativePath(job.url));
        }

        private void RebuildJobTree(short kind, IList<PageDescriptor> pages, JobQueue queue, JobType parent)
        {
            // With no parent there is no tree node to hang children on, so neither the tree nor
            // the queue is touched.
            if (parent == null)
            {
                return;
            }
            int count = pages.Count;
            // BeginUpdate holds off redrawing until EndUpdate, so adding many pages repaints the
            // tree once.
            jobTree.BeginUpdate();
            for (int i = 0; i < count; i++)
            {
                PageDescriptor page = pages[i];
                // The key from the page slug serves as both the normal and the selected image
                // index.
                int imageIndex = ComputeHash(page.Slug);
                TreeNode node = new TreeNode(page.Title, imageIndex, imageIndex);
                Job2 job = new Job2(kind, page.Title, page.Url, node);
                node.Tag = job;
                // Each new job is queued and placed in the tree in the same step, so the two stay
                // in step.
                queue.Enqueue(job);
                parent.treeNode.Nodes.Add(node);
            }
            jobTree.EndUpdate();
        }

        private void AddJobNode(JobType job)
        {
            if (job == null)
            {
                return;
            }
            // Root jobs use image 0 and their url as text, unlike child pages, which get a hashed
            // image and their title.
            TreeNode node = new TreeNode(job.url, 0, 0);
            node.Tag = job;
            job.treeNode = node;
            jobTree.Nodes.Add(node);
        }

        private void StartJob2(JobType job)
        {
            if (job == null)
            {
                return;
            }
            bool resume = false;
            // Only when the project is ready to run is currentState set to 1 and Process run, and
            // resume records that the state must be set to 2 afterwards.
            if (projectContext.IsReadyToRun())
            {
                GetContext().currentState = 1;
                Process(GetContext(), GetProject(), GetScheduler());
                resume = true;
            }
            try
            {
                JobType owner = projectContext.mainJobAdapter.FindJobByLink(job, Session.isVisible);
                // If the adapter maps the job's link to the job itself, the job owns its links and
                // is removed outright; otherwise its url is dropped from the owning job.
                bool sameJob = ReferenceEquals(owner, job);
                // The subtree is detached first, with each descendant's link removed from the
                // owner.
                RemoveJobNode(job.treeNode, owner);
                if (sameJob)
                {
                    ProcessJobQueues(owner, false);
                }
                else
                {
                    MoveJob(job, owner);
                }
                projectContext.isModified = true;
                if (sameJob)
                {
                    // The adapter entry is removed last, after the queue sweep in ProcessJobQueues
                    // has read the job's link set.
                    projectContext.mainJobAdapter.RemoveJob(job.url);
                }
            }
            catch
            {
                // On failure the node is still taken out of the tree if it is attached, so the
                // view does not keep a half-removed job.
                if (job.treeNode != null && job.treeNode.TreeView != null)
                {
                    job.treeNode.Remove();
                }
            }
            if (resume)
            {
                GetContext().currentState = 2;
                Process(GetContext(), GetProject(), GetScheduler());
            }
        }

        private void UpdateJobUrl(JobType job, string url)
        {
            // The link moves from the old url to the new one only when the url really changes, so
            // an unchanged rename leaves the adapter as it was.
            if (job.url != url)
            {
                JobType owner = projectContext.mainJobAdapter.FindJobByLink(job, Session.isVisible);
                projectContext.mainJobAdapter.RemoveLinkFor(ref job.url, owner);
                projectContext.mainJobAdapter.AddLinkFor(ref url, owner);
            }
            job.url = url;
            if (job.treeNode != null)
            {
                job.treeNode.Text = job.url;
            }
            projectContext.isModified = true;
        }

        private void ProcessJob(JobType job)
        {
            if (job == null || job.treeNode == null)
            {
                return;
            }
            // A job the adapter no longer knows is ignored, so a stale tree node cannot trigger a
            // second removal.
            if (projectContext != null && !projectContext.mainJobAdapter.ContainsJob(job))
            {
                return;
            }
            try
            {
                if (projectContext == null)
                {
                    // With no project loaded there are no queues or adapter to update, so only the
                    // tree subtree is detached.
                    RemoveJobNode(job.treeNode, job);
                }
                else if (projectContext.IsKnownAddressMode())
                {
                    DownloadJobNodes(job);
                }
                else
                {
                    ProcessJobQueues(job, false);
                    projectContext.SuspendProject();
                }
            }
            catch
            {
                if (job.treeNode != null && job.treeNode.TreeView != null)
                {
                    job.treeNode.Remove();
                }
            }
        }

        private void DownloadJobNodes(JobType job)
        {
            foreach (TreeNode node in job.treeNode.Nodes)
            {
                if (node.Tag == null)
                {
                    continue;
                }
                Job2 child = node.Tag as Job2;
                if (child != null)
                {
                    // lastModified is cleared on each child page before it goes onto the pending
                    // download queue.
                    child.lastModified = null;
                }
                projectContext.pendingDownloadJobQueue.Enqueue(child);
            }
        }

        private void ProcessJobQueues(JobType job, bool removeJob)
        {
            // With fewer than two jobs every queued entry belongs to this job, so clearing all
            // queues does the work of the per-link sweep.
            if (projectContext.mainJobAdapter.JobCount() < 2)
            {
                if (job.treeNode != null)
                {
                    job.treeNode.Remove();
                }
                projectContext.ClearAllJobQueues();
            }
            else
            {
                HashSet<string> links = projectContext.mainJobAdapter.GetLinkSet(job);
                var queues = projectContext.GetAllQueues();
                List<JobType> matches = new List<JobType>();
                foreach (JobQueue queue in queues)
                {
                    matches.Clear();
                    queue.Reset();
                    // Matches are only collected while the adapter lock is held, and removal waits
                    // until the walk ends so no queue changes while it is being enumerated.
                    lock (projectContext.mainJobAdapter.syncRoot)
                    {
                        while (queue.MoveNext())
                        {
                            JobType queued = (JobType)queue.Current;
                            string url = CrawlSession2.NormalizeUrl(queued.url);
                            // A queued entry matches when its normalized url is one of the job's
                            // links, or when it is the job itself.
                            if (MainJobAdapter.ContainsLink(links, ref url) || queued == job)
                            {
                                matches.Add(queued);
                            }
                        }
                    }
                    foreach (JobType match in matches)
                    {
                        RemoveJobFromQueue(match);
                    }
                }
            }
            if (removeJob)
            {
                projectContext.mainJobAdapter.RemoveJob(job.url);
            }
        }

        private void RemoveJobFromQueue(JobType job)
        {
            // A job still in a queue is only dequeued; its tree node and links are cleared only
            // once it is in no queue.
            if (job.queue != null)
            {
                job.queue.Remove(job);
                return;
            }
            if (job.treeNode != null)
            {
                job.treeNode.Remove();
            }
            job.ClearLinks();
        }

        private void MoveJob(JobType job, JobType target)
        {
            RemoveJobFromQueue(job);
            // A local copy goes by reference, so job.url itself is not handed to RemoveLinkFor.
            string url = job.url;
            projectContext.mainJobAdapter.RemoveLinkFor(ref url, target);
        }

        private void RemoveJobNode(TreeNode node, JobType target)
        {
            if (node == null || node.Tag == null)
            {
                return;
            }
            JobType job = (JobType)node.Tag;
            node.Remove();
            MoveJob(job, target);
            // Each recursive call removes the first child from this node's collection, so taking
            // index 0 until the count reaches zero walks the whole subtree.
            while (node.Nodes.Count > 0)
            {
                RemoveJobNode(node.Nodes[0], target);
            }
        }
    }
}
