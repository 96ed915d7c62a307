/*
 * Generic one-line accessors over WinForms, data, IO and registry types, each forwarding to a
 * single property, indexer or call on its first argument. The trailing reserved arguments are
 * never read, and the static constructor registers the shared resolver first.
 */
using System;
using System.Windows.Forms;

namespace Support
{
    public class UiHelpers
    {
        // the callback the workers invoke when parsing and downloading have both finished
        public delegate void HistoryRecord();

        public UiHelpers()
        {
        }

        static UiHelpers()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        internal static ListViewItem.ListViewSubItemCollection GetSubItems<T0>(T0 item, char reserved1, char reserved2) where T0 : ListViewItem
        {
            return item.SubItems;
        }

        internal static TreeNode GetTreeNodeAt<T0>(T0 nodes, int index, char reserved1, int reserved2) where T0 : TreeNodeCollection
        {
            // The collection indexer throws ArgumentOutOfRangeException when index is negative or
            // not below the node count.
            return nodes[index];
        }

        internal static System.DateTime GetToday(int reserved1, int reserved2)
        {
            // Local date with the time part set to midnight.
            return DateTime.Today;
        }

        internal static void SetRowValue<T0, T1>(T1 row, int column, T0 value, short reserved1, int reserved2) where T1 : System.Data.DataRow
        {
            // Assigns by column position; value is boxed into the row's object indexer.
            row[column] = value;
        }

        internal static string ReadLineText<T0>(T0 reader, short reserved1, int reserved2) where T0 : System.IO.TextReader
        {
            // Returns null once the reader has no more lines.
            return reader.ReadLine();
        }

        internal static int GetImageWidth<T0>(T0 image, short reserved1, short reserved2) where T0 : System.Drawing.Image
        {
            return image.Width;
        }

        internal static void AddColumns<T0>(T0 columnStyles, System.Windows.Forms.DataGridColumnStyle[] styles, short reserved1, short reserved2) where T0 : System.Windows.Forms.GridColumnStylesCollection
        {
            columnStyles.AddRange(styles);
        }

        internal static System.Windows.Forms.Control GetActiveControl<T0>(T0 container, char reserved1, char reserved2) where T0 : System.Windows.Forms.ContainerControl
        {
            return container.ActiveControl;
        }

        /// <summary>
        /// Accepts any reference type but casts it to RegistryKey, so an argument of another type
        /// throws InvalidCastException.
        /// </summary>
        internal static void CloseKey<T0>(T0 key, int reserved1, int reserved2) where T0 : class
        {
            ((Microsoft.Win32.RegistryKey)(object)key).Close();
        }

        public class RequestEnvelope { }
    }
}
