/*
 * A user control that serves as a tool item built around one text box, whose text is both its
 * primary value and the test for whether it is enabled. All state lives in the shared controls
 * object: the document entry passed to the constructor and the controls that InitializeComponent
 * creates. Activate fills the box from the entry's name, and each text change that leaves the item
 * enabled turns the entry on.
 */
using System;
using System.Windows.Forms;

namespace Support {
    public partial class SettingsPanel : UserControl, IToolItem {
        /// <summary>
        /// Holds the entry and every designer-created control, so all members read and write
        /// through this one object.
        /// </summary>
        private PageDescriptor.PanelControls controls = new PageDescriptor.PanelControls();

        public SettingsPanel(IDocumentEntry entry) {
            controls.entry = entry;
            InitializeComponent();
        }

        public string GetPrimaryText()
        {
            return controls.firstTextBox.Text;
        }

        public bool IsEnabled() {
            return !(controls.firstTextBox.Text == PreferencesPanel3.LookupString(1421701378, 3, 15L));
        }

        public string GetLabel() {
            return SafeNativeHandle.DecodeString(994723285, null, 4);
        }

        public string GetTooltip() {
            return PreferencesPanel3.LookupString(1421702329, 7, 6L);
        }

        public bool IsChecked()
        {
            return true;
        }

        public Control GetHostControl()
        {
            return controls.firstTextBox;
        }

        public bool IsVisible()
        {
            return IsEnabled();
        }

        public void Activate()
        {
            if (!IsEnabled()) {
                // The entry's name, without its extension, goes through the entry filter's
                // BuildIndexedLabel. Setting Text raises TextChanged, so OnPathTextChanged runs
                // next and may enable the entry.
                controls.firstTextBox.Text = controls.entry.Filter().BuildIndexedLabel(System.IO.Path.GetFileNameWithoutExtension(controls.entry.Name()));
            }
        }

        internal void f(DurationConverter model)
        {
            // Shows the model's name and locks the box, so the user can no longer edit it.
            controls.firstTextBox.Text = model.Name;
            controls.firstTextBox.ReadOnly = true;
        }

        private void OnPathTextChanged(object sender, EventArgs e) {
            if (IsEnabled()) {
                // The entry is only ever switched on here. Text that makes IsEnabled false leaves
                // the entry's state unchanged.
                controls.entry.Enabled(true);
            }

        }

        internal static void ConfigureFileDialog<T0>(T0 dialog, bool value, int key1, int key2) where T0 : FileDialog
        {
            // The two keys choose the property by their XOR. For example, 64 ^ 11 = 75 sets
            // AddExtension; any other XOR sets CheckFileExists.
            if ((key1 ^ key2) - 75 == 0)
            {
                dialog.AddExtension = value;
            }
            else
            {
                dialog.CheckFileExists = value;
            }
        }

        internal sealed class ControlFields {
            internal RecordBase helper;
            internal IItemReference options;

            internal ControlFields() {
            }
        }
    }
}
