/*
 * Stores values by short key in an ObjectWarehouse made on first write, and gates WinForms
 * property reads and writes on selector XOR code minus a constant equalling the case chosen; other
 * values change nothing.
 */
using System.Windows.Forms;

using Velrinia.Utility.Data;

namespace Support {
    public class WarehouseLookup {
        /// <summary>
        /// Runs once, before any static member here is first used.
        /// </summary>
        static WarehouseLookup() { PersistenceHelper.SerializationFailure.RegisterResolver(); }

        public static object FindWarehouseValue(object warehouse, object key) {
            if (warehouse == null) {
                return null;
            }
            // Unboxing needs key to be a boxed short; a boxed int throws InvalidCastException.
            return ((ObjectWarehouse) warehouse).Get((short) key);
        }

        /// <summary>
        /// A null caller variable is replaced with a new store, so later calls share it.
        /// </summary>
        public static void SetWarehouseEntry(ref object warehouse, object key, object value) {
            if (warehouse == null) {
                warehouse = new ObjectWarehouse();
            }
            ((ObjectWarehouse) warehouse).Remove((short) key);
            ((ObjectWarehouse) warehouse).Put((short) key, value);
        }

        internal static void ApplyMenuItemState<T0>(T0 item, bool state, int selector, short code) where T0 : MenuItem {
            // Selector ^ code of 82 sets Enabled, 83 sets Visible.
            switch ((selector ^ code) - 82) {
            case 0:
                item.Enabled = state;
                break;
            case 1:
                item.Visible = state;
                break;
            }
        }

        internal static bool GetToolBarButtonVisible<T0>(T0 button, int selector, char code) where T0 : ToolBarButton {
            bool visible = false;
            // Stays false unless selector ^ code is 10.
            if ((selector ^ code) - 10 == 0) {
                visible = button.Visible;
            }
            return visible;
        }

        internal static void ApplyFormAutoScale<T0>(T0 form, bool autoScale, char code, short selector) where T0 : Form {
            if ((selector ^ code) - 112 == 0) {
                form.AutoScale = autoScale;
            }
        }

        internal static void ApplyTextBoxWordWrap<T0>(T0 textBox, bool wordWrap, char code, int selector) where T0 : TextBoxBase {
            if ((selector ^ code) - 22 == 0) {
                textBox.WordWrap = wordWrap;
            }
        }

        /// <summary>
        /// Ignores code and selector; the cast throws unless thread is a Thread.
        /// </summary>
        internal static System.Globalization.CultureInfo k<T0>(T0 thread, char code, int selector) where T0 : class {
            return ((System.Threading.Thread)(object)thread).CurrentUICulture;
        }
    }
}
