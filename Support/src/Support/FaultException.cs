/*
 * Base class for the program's exceptions: each carries a SortOrder2 code and a message. The
 * message is either given directly or built from the calling method's names and the subclass's
 * DescribeSource text. A few static pass-through helpers set or read Windows Forms control
 * properties.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Support
{
    public abstract class FaultException : Exception
    {
        protected SortOrder2 errorCode;
        string message;

        internal FaultException(SortOrder2 type)
        {
            // errorCode must be set before DescribeSource runs below, because DisplayException's
            // override reads it.
            errorCode = type;
            var e = new StackTrace();
            // Frame 0 is this constructor and frame 1 the subclass constructor, so frame 2 is the
            // method that created the exception; an extra constructor layer would shift this.
            var f = e.GetFrame(2);
            message = String.Format(ResourceLookup.j(309488808, 0, null), f.GetMethod().DeclaringType.Name, f.GetMethod().Name, 
                              DescribeSource());
        }

        /// <summary>
        /// Uses the given text as is, with no stack walk and no DescribeSource call.
        /// </summary>
        internal FaultException(string m, SortOrder2 type)
        {
            message = m;
            errorCode = type;
        }

        internal abstract string DescribeSource();

        /// <summary>
        /// Overrides Exception.Message, since no message is passed to the base Exception
        /// constructor.
        /// </summary>
        public override string Message
        {
            get
            {
                return message;
            }
        }

        public SortOrder2 ErrorCode
        {
            get
            {
                return errorCode;
            }
        }

        internal static void ApplyControlWidth<T0>(T0 control, int width, short key1, short key2) where T0 : Control
        {
            control.Width = width;
        }

        internal static void ApplyCheckState<T0>(T0 checkBox, CheckState state, int key1, int key2) where T0 : CheckBox
        {
            checkBox.CheckState = state;
        }

        internal static Color DefaultTextColor(int key1, short key2)
        {
            return SystemColors.ControlText;
        }

        internal static string GetMenuItemText<T0>(T0 item, short key1, char key2) where T0 : MenuItem
        {
            return item.Text;
        }

        internal static GridColumnStylesCollection GetColumnStyles<T0>(T0 tableStyle, short key1, short key2) where T0 : DataGridTableStyle
        {
            return tableStyle.GridColumnStyles;
        }
    }
}
