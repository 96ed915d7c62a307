/*
 * Defines ControlAccessor, a JobType subclass with three public text fields and a set of static
 * generic helpers, each doing a single Windows Forms member access on its argument. The helpers
 * set a control's name or a form's icon and top-most flags, read window state, parent, picture
 * image or a default-value attribute's value, collapse a tree view, and attach a BeforeExpand
 * handler. The static constructor registers a serialization resolver before the type is first
 * used.
 */
namespace Support {
    using Velrinia.WebSpider;
using System.Windows.Forms;

    public class ControlAccessor : JobType {
        public string Title;

        public string Caption;

        public string Description;

        public ControlAccessor() {
        }

        public override object Clone() {
            return null;
        }

        /// <summary>
        /// Runs once, before the first instance or static helper call, so the resolver is always
        /// registered by the time any ControlAccessor code executes.
        /// </summary>
        static ControlAccessor() {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        internal static void SetControlName<T0, T1>(T1 control, T0 value, char check1, short check2) where T0 : class where T1 : System.Windows.Forms.Control
        {
            // The cast goes through object because a generic T0 cannot convert to string directly;
            // a non-string value throws InvalidCastException here, while null passes through
            // unchanged.
            control.Name = (string)(object)value;
        }

        internal static void SetShowIcon<T0>(T0 form, bool value, char check1, char check2) where T0 : System.Windows.Forms.Form
        {
            form.ShowIcon = value;
        }

        internal static System.Windows.Forms.FormWindowState GetWindowState<T0>(T0 form, int check1, int check2) where T0 : System.Windows.Forms.Form
        {
            return form.WindowState;
        }

        internal static System.Windows.Forms.Control GetParentControl<T0>(T0 control, char check1, short check2) where T0 : System.Windows.Forms.Control
        {
            return control.Parent;
        }

        internal static System.Drawing.Image GetImage<T0>(T0 pictureBox, char check1, short check2) where T0 : System.Windows.Forms.PictureBox
        {
            return pictureBox.Image;
        }

        internal static object GetDefaultValue<T0>(T0 attribute, int check1, int check2) where T0 : System.ComponentModel.DefaultValueAttribute
        {
            return attribute.Value;
        }

        internal static void SetTopMost<T0>(T0 form, bool value, int check1, char check2) where T0 : System.Windows.Forms.Form
        {
            form.TopMost = value;
        }

        internal static void CollapseTree<T0>(T0 treeView, int check1, short check2) where T0 : System.Windows.Forms.TreeView
        {
            treeView.CollapseAll();
        }

        internal static void AttachCancelHandler(System.Windows.Forms.TreeView treeView, System.Windows.Forms.TreeViewCancelEventHandler handler, int check1, int check2)
        {
            // Handlers accumulate rather than replace, so attaching the same handler twice makes
            // it run twice per expansion; a handler can set Cancel on its event args to stop the
            // node from expanding.
            treeView.BeforeExpand += handler;
        }

        /// <summary>
        /// Groups three references with no behaviour; nothing shown here assigns them.
        /// </summary>
        internal sealed class ControlState {
            internal StateWrapper Primary;
            internal IPackageBackend Secondary;
            internal IToggleOptions Tertiary;
            internal ControlState() {
            }
        }
    }
}
