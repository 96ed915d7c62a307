/*
 * Exposes a sequence of SecureHandle items that comes either from a fixed array or, when a
 * controller object is stored in the shared SourceState, from that controller. Count, CopyTo and
 * enumeration each check the controller first and fall back to the array. Enumeration takes a
 * snapshot: it sizes an array from Count, fills it through CopyTo, then walks that copy. The
 * static helpers perform a single member access only when key XOR check equals a fixed constant;
 * otherwise they return a default value or do nothing.
 */
namespace Support
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    public sealed partial class ItemCollection : IEnumerable<SecureHandle>, IEnumerable
    {
        private SecureHandle parent;
        private SecureHandle[] items;
        /// <summary>
        /// The L slot of this state holds the controller; when it is non-null it overrides the
        /// items array in every member below.
        /// </summary>
        private MessageReporter.SourceState state = new MessageReporter.SourceState();

        /// <summary>
        /// Array-backed form: starts as an empty array, so Count is 0 and enumeration yields
        /// nothing.
        /// </summary>
        internal ItemCollection()
        {
            this.items = new SecureHandle[0];
        }

        /// <summary>
        /// Controller-backed form: items stays unassigned, so the members below rely on L being
        /// non-null.
        /// </summary>
        internal ItemCollection(SecureHandle parent, IItemCollection ctlr)
        {
            this.parent = parent;
            this.state.L = ctlr;
        }

        public int Count
        {
            get
            {
                if (this.state.L != null)
                {
                    return this.state.L.Count();
                }
                return this.items.Length;
            }
        }

        /// <summary>
        /// Disposes and clears only the first array slot; later slots are left as they are.
        /// </summary>
        public void ReleaseItems()
        {
            if (this.items != null && this.items.Length > 0)
            {
                this.items[0].Dispose();
                this.items[0] = null;
            }
            if (this.state.L != null)
            {
                // Called only when a controller is present, after any array cleanup.
                BrowserControl.FeatureSettings.GetComObjectSize<object>(this.state.L, 504, 481);
            }
        }

        /// <summary>
        /// Gives size.Width when key XOR check is 119; for any other pair it returns a fixed
        /// constant, not a measured width.
        /// </summary>
        internal static float ReadWidth(ref SizeF size, char key, int check)
        {
            if (((key ^ check) - 119) == 0)
            {
                return size.Width;
            }
            return 0.18257059f;
        }

        /// <summary>
        /// When the guard fails the result is null. When it passes, name is cast to string through
        /// object, so a T0 that is not a string throws InvalidCastException.
        /// </summary>
        internal static MethodInfo FindMethod<T0, T1>(T1 type, T0 name, BindingFlags flags, int key, char check) where T0 : class where T1 : Type
        {
            MethodInfo info = null;
            if (((key ^ check) - 25) == 0)
            {
                info = type.GetMethod((string) (object) name, flags);
            }
            return info;
        }

        /// <summary>
        /// A failed guard returns Point.Empty (0, 0), which can't be told apart from a control
        /// really placed at the origin.
        /// </summary>
        internal static Point GetLocation<T0>(T0 control, int key, short check) where T0 : Control
        {
            Point location = new Point();
            if (((key ^ check) - 33) == 0)
            {
                location = control.Location;
            }
            return location;
        }

        /// <summary>
        /// The selection changes only when key XOR check is 44; otherwise the call does nothing.
        /// </summary>
        internal static void SetSelectedIndex<T0>(T0 tabControl, int index, short key, char check) where T0 : TabControl
        {
            if (((key ^ check) - 44) == 0)
            {
                tabControl.SelectedIndex = index;
            }
        }

        /// <summary>
        /// A failed guard casts null to ToolBarButton, which gives null.
        /// </summary>
        internal static ToolBarButton GetButton<T0>(T0 args, short key, int check) where T0 : ToolBarButtonClickEventArgs
        {
            object button = null;
            if (((key ^ check) - 77) == 0)
            {
                button = args.Button;
            }
            return (ToolBarButton) button;
        }

        internal static void SetControlName<T0, T1>(T1 control, T0 name, int key, char check) where T0 : class where T1 : Control
        {
            if (((key ^ check) - 49) == 0)
            {
                control.Name = (string) (object) name;
            }
        }

        /// <summary>
        /// The hash is computed only when the guard passes; otherwise the as-cast gives null rather
        /// than an empty array.
        /// </summary>
        internal static byte[] HashBytes<T0>(T0 algorithm, byte[] data, short key, short check) where T0 : HashAlgorithm
        {
            object hash = null;
            if (((key ^ check) - 15) == 0)
            {
                hash = algorithm.ComputeHash(data);
            }
            return (hash as byte[]);
        }

        /// <summary>
        /// The caller must supply an array with room for Count items starting at arrayIndex. In
        /// controller mode each ItemRefValue is wrapped in a new SecureHandle bound to the parent's
        /// Service.
        /// </summary>
        public void CopyTo(SecureHandle[] array, int arrayIndex)
        {
            if (this.state.L != null)
            {
                foreach (ItemRefValue folder in this.state.L)
                {
                    array[arrayIndex++] = new SecureHandle(this.parent.Service, folder);
                }
                return;
            }
            // Array mode copies the stored handles themselves, so the caller shares those
            // instances.
            Array.Copy(this.items, 0, array, arrayIndex, this.items.Length);
        }

        public IEnumerator<SecureHandle> GetEnumerator()
        {
            // Count is read before copying; a controller whose contents grow between the two calls
            // would overrun this array.
            SecureHandle[] array = new SecureHandle[this.Count];
            this.CopyTo(array, 0);
            return new ItemEnumerator(array);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Walks the snapshot array through an inner enumerator kept in the w state slot.
        /// </summary>
        private sealed class ItemEnumerator : IEnumerator<SecureHandle>, IDisposable, IEnumerator
        {
            private SecureHandle[] items;
            private NullFrame.EnumeratorState w = new NullFrame.EnumeratorState();

            internal ItemEnumerator(SecureHandle[] array)
            {
                this.items = array;
                // The snapshot array is handed to the helper and the result is cast to a
                // non-generic IEnumerator.
                this.w.o = (IEnumerator) PatternRegex.EnumerateItems<Array>(array, 800, 794);
            }

            public void Dispose()
            {
            }

            public SecureHandle Current
            {
                get
                {
                    // The as-cast makes any element that is not a SecureHandle come back as null.
                    return (this.w.o.Current as SecureHandle);
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return this.Current;
                }
            }

            public bool MoveNext()
            {
                return this.w.o.MoveNext();
            }

            public void Reset()
            {
                this.w.o.Reset();
            }
        }
    }
}
