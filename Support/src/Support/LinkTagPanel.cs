/*
 * A Windows Forms page for a dialog host that shows the link tags of a LinkTagCollection in a list
 * view and lets the user add, edit, delete and reset them. The constructor clones the collection
 * into formControls.Links before building any controls, and RevertChanges later copies that clone
 * back. Add, delete and reset work directly on the shared source collection and then update the
 * list to match. The edit handler itself writes only to the selected list item. CanClose blocks
 * closing while the list is empty.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support
{
	public class LinkTagPanel : UserControl, HostDialog.IDialogHost
	{
        /// <summary>
        /// Resolved once in the constructor and shown as the message text when CanClose refuses to
        /// close.
        /// </summary>
        public readonly string Caption;
        private System.Windows.Forms.ListView lv_api;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.Button btn_cancel;
        private System.ComponentModel.Container components;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The caller's collection, edited in place by the add, delete and reset handlers.
        /// </summary>
        private Velrinia.WebSpider.LinkTagCollection source;
        /// <summary>
        /// Holds the extra headers, buttons and status label, plus the Links snapshot that
        /// RevertChanges restores.
        /// </summary>
        private SpiderSetting.SpiderFormControls formControls;

        /// <summary>
        /// Runs once per type, before the first panel is built.
        /// </summary>
        static LinkTagPanel()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        /// <summary>
        /// Order matters here. The snapshot is taken before any edit can happen.
        /// InitializeComponent must run before AddHintLabel, which reads groupBox1.Width and moves
        /// existing controls, and before LoadLinks fills lv_api. The links argument must not be
        /// null, because Clone is called on it before LoadLinks' null check is reached.
        /// </summary>
        public LinkTagPanel(LinkTagCollection links)
        {
            this.formControls = new SpiderSetting.SpiderFormControls();
            this.Caption = ConfigStore.StringResolver.S(401902645, 0, typeof(WarehouseLookup), 5);
            this.source = links;
            this.formControls.Links = this.source.Clone() as LinkTagCollection;
            this.InitializeComponent();
            this.AddHintLabel();
            this.LoadLinks();
            this.lv_api.ListViewItemSorter = new ColumnSorter(this.lv_api);
            FlatStyleApplier.ApplyFlatStyleToCollection(this.Controls);
        }

        /// <summary>
        /// Every existing control is moved down by the label's height and the panel grows by the
        /// same amount, which frees a band at the top for the label at (48, 20). The label is added
        /// after the loop, so it is not moved itself. For example, with a label height of 23,
        /// lv_api moves from y=20 to y=43 and groupBox1 from y=151 to y=174.
        /// </summary>
        private void AddHintLabel()
        {
            var hint = new Label();
            hint.Text = ConfigStore.StringResolver.S(401905590, 2, typeof(SettingsBase), 4);
            hint.Width = this.groupBox1.Width;
            hint.TabIndex = hint.Height + 15;
            hint.Location = new Point(48, 20);
            var offset = hint.Height;
            this.Height = this.Height + offset;

            foreach (Control control in this.Controls)
            {
                control.Location = new Point(control.Location.X, control.Location.Y + offset);
            }

            this.Controls.Add(hint);
        }

        private void InitializeComponent()
        {
            this.lv_api = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.formControls.HeaderFirst = new ColumnHeader();
            this.formControls.HeaderSecond = new ColumnHeader();
            this.formControls.HeaderThird = new ColumnHeader();
            this.button1 = new System.Windows.Forms.Button();
            this.formControls.ButtonAdd = new Button();
            this.btn_delete = new System.Windows.Forms.Button();
            this.formControls.ButtonRemove = new Button();
            this.btn_cancel = new Button();
            this.formControls.ButtonBrowse = new Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.formControls.StatusLabel = new Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            // lv_api
            this.lv_api.Columns.AddRange(new ColumnHeader[]
            {
                this.columnHeader1,
                this.formControls.HeaderFirst,
                this.formControls.HeaderSecond,
                this.formControls.HeaderThird
            });
            this.lv_api.FullRowSelect = true;
            this.lv_api.GridLines = true;
            this.lv_api.HideSelection = false;
            this.lv_api.Location = new System.Drawing.Point(48, 20);
            this.lv_api.MultiSelect = false;
            this.lv_api.Name = ResourceLookup.j(309487749, 2, null);
            this.lv_api.Size = new System.Drawing.Size(336, 125);
            this.lv_api.TabIndex = 0;
            this.lv_api.UseCompatibleStateImageBehavior = false;
            this.lv_api.View = View.Details;
            this.lv_api.SelectedIndexChanged += new EventHandler(this.lv_api_SelectedIndexChanged);

            // columnHeader1
            this.columnHeader1.Text = PreferencesPanel3.LookupString(1421697346, 2, 11L);
            this.columnHeader1.Width = 88;

            // HeaderFirst
            this.formControls.HeaderFirst.Text = BaseForm.y(1330111266, null, 8);
            this.formControls.HeaderFirst.Width = 80;

            // HeaderSecond
            this.formControls.HeaderSecond.Text = BaseForm.y(1330111295, null, 6);
            this.formControls.HeaderSecond.Width = 80;

            // HeaderThird
            this.formControls.HeaderThird.Text = BaseForm.y(1330116910, null, 8);
            this.formControls.HeaderThird.Width = 65;

            // button1
            this.button1.AutoSize = true;
            this.button1.FlatStyle = FlatStyle.System;
            this.button1.Location = new System.Drawing.Point(392, 20);
            this.button1.Name = BaseForm.y(1330114615, null, 1);
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = FlatStyleApplier.DecryptCachedString(null, typeof(Helpers), 1198585227, 3);
            this.button1.Click += new EventHandler(this.button1_Click);

            // ButtonAdd
            this.formControls.ButtonAdd.AutoSize = true;
            this.formControls.ButtonAdd.FlatStyle = FlatStyle.System;
            this.formControls.ButtonAdd.Location = new System.Drawing.Point(392, 46);
            this.formControls.ButtonAdd.Name = ParameterEncoder.P('z', 1284315758, typeof(CookieEditForm), 6);
            this.formControls.ButtonAdd.Size = new System.Drawing.Size(75, 23);
            this.formControls.ButtonAdd.TabIndex = 2;
            this.formControls.ButtonAdd.Text = SafeNativeHandle.DecodeString(994725209, null, 4);
            this.formControls.ButtonAdd.Click += new EventHandler(this.btn_edit_Click);

            // btn_delete
            this.btn_delete.AutoSize = true;
            this.btn_delete.FlatStyle = FlatStyle.System;
            this.btn_delete.Location = new System.Drawing.Point(392, 72);
            this.btn_delete.Name = BaseForm.y(1330114603, null, 1);
            this.btn_delete.Size = new System.Drawing.Size(75, 23);
            this.btn_delete.TabIndex = 3;
            this.btn_delete.Text = RegistryAccess.DecodeString(605062194, 6, null);
            this.btn_delete.Click += new EventHandler(this.btn_delete_Click);

            // ButtonRemove
            this.formControls.ButtonRemove.FlatStyle = FlatStyle.System;
            this.formControls.ButtonRemove.Location = new System.Drawing.Point(392, 218);
            this.formControls.ButtonRemove.Name = ResourceLookup.j(309488623, 8, null);
            this.formControls.ButtonRemove.Size = new System.Drawing.Size(75, 23);
            this.formControls.ButtonRemove.TabIndex = 5;
            this.formControls.ButtonRemove.Text = ConfigStore.StringResolver.S(401907468, 0, typeof(JH), 2);
            this.formControls.ButtonRemove.Visible = false;

            // btn_cancel
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.FlatStyle = FlatStyle.System;
            this.btn_cancel.Location = new System.Drawing.Point(392, 176);
            this.btn_cancel.Name = BaseForm.y(1330114998, null, 3);
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.Text = PreferencesPanel3.LookupString(1421701355, 8, 4L);
            this.btn_cancel.Visible = false;

            // ButtonBrowse
            this.formControls.ButtonBrowse.AutoSize = true;
            this.formControls.ButtonBrowse.FlatStyle = FlatStyle.System;
            this.formControls.ButtonBrowse.Location = new System.Drawing.Point(392, 122);
            this.formControls.ButtonBrowse.Name = FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.SavedWindowState), 1198585681, 5);
            this.formControls.ButtonBrowse.Size = new System.Drawing.Size(75, 23);
            this.formControls.ButtonBrowse.TabIndex = 4;
            this.formControls.ButtonBrowse.Text = RegistryAccess.DecodeString(605062187, 5, null);
            this.formControls.ButtonBrowse.Click += new EventHandler(this.btn_redefine_Click);

            // groupBox1
            this.groupBox1.Controls.Add(this.formControls.StatusLabel);
            this.groupBox1.FlatStyle = FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(48, 151);
            this.groupBox1.Name = PreferencesPanel3.LookupString(1421701331, 6, 2L);
            this.groupBox1.Size = new System.Drawing.Size(419, 56);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = RegistryAccess.DecodeString(605065280, 3, null);

            // StatusLabel
            this.formControls.StatusLabel.Location = new System.Drawing.Point(16, 16);
            this.formControls.StatusLabel.Name = SettingsXml.DecodeString(5, 'Ô', 86943970, null);
            this.formControls.StatusLabel.Size = new System.Drawing.Size(397, 32);
            this.formControls.StatusLabel.TabIndex = 0;

            this.AutoSize = true;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.formControls.ButtonBrowse);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.formControls.ButtonRemove);
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.formControls.ButtonAdd);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lv_api);
            this.Name = ConfigStore.StringResolver.S(401902829, 13, typeof(Defaults.LoadState), 2);
            this.Size = new System.Drawing.Size(474, 244);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The cells follow the column order: name, URI attribute, base attribute, then a
        /// description flag text. The tag is stored in Tag so the selection handlers can get it
        /// back. A null tag adds nothing.
        /// </summary>
        protected void AddLinkItem(LinkTag tag)
        {
            if (tag == null)
            {
                return;
            }

            var result = new List<string>();
            result.Add(tag.name);
            result.Add(tag.uriAttName);
            result.Add(tag.baseAttName);
            result.Add(tag.hasDescription ? PreferencesPanel3.LookupString(1421704735, 3, 10L) : PreferencesPanel3.LookupString(1421704732, 7, 15L));

            var listViewItem = new ListViewItem(result.ToArray()) { Tag = tag };

            lv_api.Items.Add(listViewItem);
        }

        /// <summary>
        /// Appends without clearing the list, so callers that reload must clear it first. Entries
        /// with a null key or a null list are skipped. BeginUpdate and EndUpdate hold back redraws
        /// until all items are added.
        /// </summary>
        protected void LoadLinks()
        {
            if (source == null)
            {
                return;
            }

            IEnumerator<KeyValuePair<string, IList<LinkTag>>> entries = this.source.GetEntries();
            lv_api.BeginUpdate();
            entries.Reset();

            while (entries.MoveNext())
            {
                var keyValuePair = entries.Current;
                if (keyValuePair.Key != null && keyValuePair.Value != null)
                {
                    foreach (Velrinia.WebSpider.LinkTag tag in keyValuePair.Value)
                    {
                        AddLinkItem(tag);
                    }
                }
            }

            lv_api.EndUpdate();
        }

        /// <summary>
        /// MultiSelect is off, so at most one item is selected. An empty selection leaves the
        /// previous status text in place.
        /// </summary>
        private void lv_api_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_api.SelectedItems.Count == 0)
            {
                return;
            }

            this.formControls.StatusLabel.Text = LinkTagDialog.h((LinkTag)lv_api.SelectedItems[0].Tag);
        }

        /// <summary>
        /// Passing null opens the dialog for a new tag. On OK the result goes into the source and
        /// into the list.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var form = new LinkTagDialog(null, this.source);

            if (System.Windows.Forms.DialogResult.OK == form.ShowDialog(this))
            {
                source.AddLinkTag(form.d());
                AddLinkItem(form.d());
            }
        }

        /// <summary>
        /// On OK, the item's Tag and all four cells are replaced in the same column order that
        /// AddLinkItem uses.
        /// </summary>
        private void btn_edit_Click(object sender, EventArgs e)
        {
            if (lv_api.SelectedItems.Count == 0)
            {
                return;
            }

            var linkTag = (LinkTag)lv_api.SelectedItems[0].Tag;
            var form = new LinkTagDialog(linkTag, this.source);

            if (form.ShowDialog(this) == DialogResult.OK)
            {
                lv_api.SelectedItems[0].Tag = form.s;
                lv_api.SelectedItems[0].SubItems[0].Text = form.s.name;
                lv_api.SelectedItems[0].SubItems[1].Text = form.s.uriAttName;
                lv_api.SelectedItems[0].SubItems[2].Text = form.s.baseAttName;
                lv_api.SelectedItems[0].SubItems[3].Text = (form.s.hasDescription
                    ? PreferencesPanel3.LookupString(1421704729, 5, 0L)
                    : PreferencesPanel3.LookupString(1421704730, 1, 12L));
            }
        }

        /// <summary>
        /// Removes the tag from the source first, then removes its row.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (lv_api.SelectedItems.Count == 0)
            {
                return;
            }
            var selectedItem = lv_api.SelectedItems[0];
            var linkTag = selectedItem.Tag as LinkTag;
            this.source.RemoveLinkTag(linkTag);
            this.lv_api.Items.Remove(selectedItem);
        }

        /// <summary>
        /// The list is cleared first because LoadLinks only appends; otherwise the rows would be
        /// duplicated.
        /// </summary>
        private void btn_redefine_Click(object sender, EventArgs e)
        {
            this.lv_api.Items.Clear();
            this.source.Reset();
            this.LoadLinks();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public System.Windows.Forms.Control GetContent()
        {
            return this;
        }

        public string GetTitle()
        {
            return RegistryAccess.DecodeString(605065988, 2, null);
        }

        /// <summary>
        /// An empty list shows a message using the title and Caption, and the host stays open.
        /// </summary>
        public bool CanClose()
        {
            if (this.lv_api.Items.Count < 1)
            {
                BaseForm.PQ(null, null, this.GetTitle(), this.Caption, null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The snapshot is taken only in the constructor, so this restores the collection to its
        /// state when the panel was built.
        /// </summary>
        public void RevertChanges()
        {
            this.source.CopyFrom(this.formControls.Links);
        }

        /// <summary>
        /// The key arguments are not used; only the current culture's format info is returned.
        /// </summary>
        internal static System.Globalization.DateTimeFormatInfo ResolveFormatInfo(int key1, char key2)
        {
            return System.Globalization.DateTimeFormatInfo.CurrentInfo;
        }

        internal static System.Net.ICredentials GetCredentials<T0>(T0 request, char key1, int key2) where T0 : System.Net.WebRequest
        {
            return request.Credentials;
        }

        internal static bool IsReadable<T0>(T0 property, int key1, char key2) where T0 : System.Reflection.PropertyInfo
        {
            return property.CanRead;
        }
    }
}
