/*
 * Builds and runs the right-click menus for the form's tab strip and job tree. BuildTabMenu and
 * BuildTreeMenu each create a fixed array of menu items wired to handlers in this file. Each also
 * attaches a Popup handler that enables or disables items by array index just before the menu
 * appears, so the array order and the indices in UpdateTabMenuState and UpdateTreeMenuState must
 * change together. The tab handlers work on Session.tabControl and Session.secondTab and treat the
 * first TabLimit pages as ones the bulk close leaves alone. The tree handlers read the JobType
 * stored in the selected node's Tag and pass it on to job, queue or dialog code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Support
{
    internal sealed partial class MainForm : Form, IWebSpiderView, ISpiderEngine, ISynchronizeInvoke, IProjectProcessor, IWin32Window, IPausable
    {
        /// <summary>
        /// Item indices matter to UpdateTabMenuState: 0 calls AddPage, 1 has no handler, 2 calls
        /// CloseTab and 3 calls CloseAllTabs.
        /// </summary>
        private void BuildTabMenu()
        {
            this.Session.tabControl.ContextMenu = new System.Windows.Forms.ContextMenu(new System.Windows.Forms.MenuItem[]
            {
                new System.Windows.Forms.MenuItem(ConfigStore.StringResolver.S(401905270, 3, typeof(MainForm3.ColumnSorter), 6), new System.EventHandler(this.AddPage)),
                new System.Windows.Forms.MenuItem(FlatStyleApplier.DecryptCachedString(null, typeof(SystemHelpers), 1198584714, 3)),
                new System.Windows.Forms.MenuItem(ParameterEncoder.P('\u008E', 1284316175, typeof(ConfigStore), 5), new System.EventHandler(this.CloseTab)),
                new System.Windows.Forms.MenuItem(RegistryAccess.DecodeString(605064477, 1, null), new System.EventHandler(this.CloseAllTabs))
            });
            // Popup fires each time the menu opens, so item states match the tabs as they are at
            // that moment.
            this.Session.tabControl.ContextMenu.Popup += new System.EventHandler(this.UpdateTabMenuState);
        }

        private void UpdateTabMenuState(object sender, EventArgs e)
        {
            // CloseTab (item 2) is enabled only when secondTab differs from firstTab and is not
            // secondTabPage, so neither of those pages can be closed from this menu.
            if (this.Session.secondTab != this.Session.firstTab)
            {
                if (this.Session.secondTab == this.secondTabPage)
                {
                    this.Session.tabControl.ContextMenu.MenuItems[2].Enabled = false;
                }
                else
                {
                    this.Session.tabControl.ContextMenu.MenuItems[2].Enabled = true;
                }
            }
            else
            {
                this.Session.tabControl.ContextMenu.MenuItems[2].Enabled = false;
            }
            // CloseAllTabs (item 3) is enabled only when there are more pages than TabLimit. For
            // example, with TabLimit 2, three tabs enable it and two tabs leave it off.
            if (this.Session.tabControl.TabCount <= this.TabLimit)
            {
                this.Session.tabControl.ContextMenu.MenuItems[3].Enabled = false;
                return;
            }
            this.Session.tabControl.ContextMenu.MenuItems[3].Enabled = true;
        }

        private void AddPage(object sender, EventArgs e)
        {
            this.CreateView(FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.WebSpider.PageInfo), 1198584737, 3), PreferencesPanel3.LookupString(1421701382, 7, 3L));
        }

        private void CloseTab(object sender, EventArgs e)
        {
            // Acts on Session.secondTab, not on the tab under the mouse, and does nothing when it
            // is null.
            if (this.Session.secondTab != null)
            {
                // Suspending layout lets the hide, remove and dispose steps cause a single
                // relayout at ResumeLayout.
                this.Session.tabControl.SuspendLayout();
                this.Session.secondTab.Hide();
                this.Session.tabControl.TabPages.Remove(this.Session.secondTab);
                this.Session.secondTab.Dispose();
                this.Session.tabControl.ResumeLayout();
            }
        }

        private void CloseAllTabs(object sender, EventArgs e)
        {
            this.Session.tabControl.SuspendLayout();
            // Pages are collected before any removal because removing from TabPages shifts later
            // pages down, and an index loop would then skip every other page. For example, with
            // TabLimit 2 and five tabs, pages 2, 3 and 4 are collected first.
            var list = new List<TabPage>();
            for (var i = this.TabLimit; i < this.Session.tabControl.TabCount; i++)
            {
                list.Add(this.Session.tabControl.TabPages[i]);
            }
            for (var count = 0; count < list.Count; count++)
            {
                var tabPage = list[count];
                // Session.secondTab is kept even when it lies past TabLimit. In the example, if it
                // is page 3, only pages 2 and 4 go and three tabs remain.
                if (tabPage == this.Session.secondTab) continue;
                tabPage.Hide();
                this.Session.tabControl.TabPages.Remove(tabPage);
                tabPage.Dispose();
            }
            // Once the extra pages are gone, the surviving secondTab is reselected. If there is
            // none, the crawl is stopped.
            if (this.Session.secondTab != null)
            {
                this.Session.tabControl.SelectedTab = this.Session.secondTab;
            }
            else
            {
                this.StopCrawl();
            }
            this.Session.tabControl.ResumeLayout();
        }

        /// <summary>
        /// UpdateTreeMenuState relies on these positions: 0 details, 2 copy, 4 StopJob, 5 StartJob,
        /// 7 edit, 8 OnJobRequested, 9 retry, 11 expand, 12 collapse and 14 ConfigureJob. Items 1,
        /// 3, 6, 10 and 13 have no handler and are never toggled.
        /// </summary>
        private void BuildTreeMenu()
        {
            this.jobTree.ContextMenu = new ContextMenu(new MenuItem[]
            {
                new MenuItem(SettingsXml.DecodeString(8, '\u0016', 86945086, null), new EventHandler(this.ShowJobDetails)),
                new MenuItem(FlatStyleApplier.DecryptCachedString(null, typeof(JobLocation), 1198584717, 4)),
                new MenuItem(BrowserControl.FeatureSettings.DecodeStringEntry('\u0097', 1, 334941958, 6), new EventHandler(this.CopyNodeText)),
                new MenuItem(FlatStyleApplier.DecryptCachedString(null, typeof(AB), 1198584705, 8)),
                new MenuItem(SettingsXml.DecodeString(8, 'K', 86944190, null), new EventHandler(this.StopJob)),
                new MenuItem(SafeNativeHandle.DecodeString(994721853, null, 5), new EventHandler(this.StartJob)),
                new MenuItem(FlatStyleApplier.DecryptCachedString(null, typeof(PersistenceHelper), 1198584718, 7)),
                new MenuItem(ResourceLookup.j(309488861, 3, null), new EventHandler(this.EditJob)),
                new MenuItem(BaseForm.y(1330115799, null, 6), new EventHandler(this.OnJobRequested)),
                new MenuItem(FlatStyleApplier.DecryptCachedString(null, typeof(oM), 1198584759, 2), new EventHandler(this.RetryJob)),
                new MenuItem(FlatStyleApplier.DecryptCachedString(null, typeof(xi), 1198584705, 8)),
                new MenuItem(ParameterEncoder.P('\u000C', 1284316220, typeof(CrawlSession2.RegexRuleTable.RuleMode), 2), new EventHandler(this.ExpandAll)),
                new MenuItem(RegistryAccess.DecodeString(605064495, 4, null), new EventHandler(this.CollapseAll)),
                new MenuItem(FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.WebSpider.SizeRange), 1198584705, 8)),
                new MenuItem(ConfigStore.StringResolver.S(401905229, 13, typeof(SettingsXml.ReadHandler), 7), new EventHandler(this.ConfigureJob))
            });
            this.jobTree.ContextMenu.Popup += new EventHandler(this.UpdateTreeMenuState);
        }

        private void UpdateTreeMenuState(object sender, EventArgs e)
        {
            var items = this.jobTree.ContextMenu.MenuItems;
            // An empty tree disables every item that has a handler.
            if (this.jobTree.Nodes.Count <= 0)
            {
                items[0].Enabled = false;
                items[2].Enabled = false;
                items[4].Enabled = false;
                items[5].Enabled = false;
                items[7].Enabled = false;
                items[8].Enabled = false;
                items[9].Enabled = false;
                items[11].Enabled = false;
                items[12].Enabled = false;
                items[14].Enabled = false;
                return;
            }
            // Expand and collapse only need nodes to exist, so they stay on even when nothing is
            // selected.
            items[11].Enabled = true;
            items[12].Enabled = true;
            if (this.jobTree.SelectedNode == null)
            {
                items[0].Enabled = false;
                items[2].Enabled = false;
                items[4].Enabled = false;
                items[5].Enabled = false;
                items[7].Enabled = false;
                items[8].Enabled = false;
                items[9].Enabled = false;
                items[14].Enabled = false;
                return;
            }
            // The node's Tag must hold a JobType; any other object makes this cast throw
            // InvalidCastException.
            var jobType = (Velrinia.WebSpider.JobType) this.jobTree.SelectedNode.Tag;
            // A top-level node counts as a root only in known-address mode. For a root, the
            // details, copy, edit, OnJobRequested and ConfigureJob items are turned off.
            var isRoot = this.projectContext.IsKnownAddressMode() && this.jobTree.SelectedNode.Parent == null;
            items[0].Enabled = !isRoot;
            items[2].Enabled = !isRoot;
            if (jobType.IsActiveInQueue())
            {
                items[4].Enabled = true;
                // StopJob needs the job to be active in a queue. StartJob additionally needs the
                // node to have child nodes.
                items[5].Enabled = jobType.treeNode.Nodes.Count > 0;
            }
            else
            {
                items[4].Enabled = false;
                items[5].Enabled = false;
            }
            items[7].Enabled = !isRoot;
            items[8].Enabled = !isRoot;
            items[9].Enabled = jobType.IsRunnable();
            items[14].Enabled = !isRoot;
        }

        private void StopJob(object sender, EventArgs e)
        {
            // There is no null check here. Safety depends on UpdateTreeMenuState disabling items 4
            // and 5 whenever no node is selected.
            this.SetJobState((Velrinia.WebSpider.JobType) this.jobTree.SelectedNode.Tag, false);
        }

        private void StartJob(object sender, EventArgs e)
        {
            this.SetJobState((Velrinia.WebSpider.JobType) this.jobTree.SelectedNode.Tag, true);
        }

        private void RetryJob(object sender, EventArgs e)
        {
            if (this.jobTree.SelectedNode == null)
            {
                return;
            }
            var jobType = (Velrinia.WebSpider.JobType) this.jobTree.SelectedNode.Tag;
            // A Job2 is cancelled instead of retried. This test comes before the null check
            // because `is` is false for null.
            if (jobType is Velrinia.WebSpider.Job2)
            {
                this.CancelJob(jobType);
                return;
            }
            if (jobType == null)
            {
                return;
            }
            Velrinia.WebSpider.JobQueue queue = null;
            if (jobType.queue != null)
            {
                // The retry target follows the job's current queue: jobType 0 maps to the pending
                // parsing queue and any other value to the pending download queue. A job with no
                // queue passes null.
                if (jobType.queue.jobType == 0)
                {
                    queue = this.projectContext.pendingParsingJobQueue;
                }
                else
                {
                    queue = this.projectContext.pendingDownloadJobQueue;
                }
            }
            Velrinia.WebSpider.RetryJob.TryRetry(jobType, null, queue, this.projectContext);
        }

        private void CopyNodeText(object sender, EventArgs e)
        {
            if (this.jobTree.SelectedNode == null)
            {
                return;
            }
            // Passing true keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(this.jobTree.SelectedNode.Text, true);
        }

        private void ShowJobDetails(object sender, EventArgs e)
        {
            if (this.jobTree.SelectedNode == null)
            {
                return;
            }
            // Calls the single-argument StartJob overload with the node's job, not the StartJob
            // menu handler above.
            this.StartJob((Velrinia.WebSpider.JobType) this.jobTree.SelectedNode.Tag);
        }

        private void EditJob(object sender, EventArgs e)
        {
            if (this.jobTree.SelectedNode == null || this.projectContext == null)
            {
                return;
            }
            var jobType = (Velrinia.WebSpider.JobType) this.jobTree.SelectedNode.Tag;
            // The dialog is modal, and a form shown with ShowDialog is not disposed when it
            // closes, so it is disposed here explicitly.
            var table = new JobEditForm(JobEditForm.ModeEdit, jobType, this);
            table.ShowDialog(this);
            table.Dispose();
        }

        private void ConfigureJob(object sender, EventArgs e)
        {
            if (this.jobTree.SelectedNode == null || this.projectContext == null)
            {
                return;
            }
            // Same flow as EditJob, but the dialog opens in JobEditForm.ModeView.
            var table = new JobEditForm(JobEditForm.ModeView, (Velrinia.WebSpider.JobType) this.jobTree.SelectedNode.Tag, this);
            table.ShowDialog(this);
            table.Dispose();
        }

        private void ExpandAll(object sender, EventArgs e)
        {
            // Items 11 and 12 are enabled whenever the tree has any nodes, with or without a
            // selection.
            this.jobTree.ExpandAll();
        }

        private void CollapseAll(object sender, EventArgs e)
        {
            this.jobTree.CollapseAll();
        }
    }
}
