/*
 * Exposes a source object as a generic list of LT values. Reading goes through the source's P
 * method and counting through its j method, and each raw value is converted to LT by
 * SettingItem.ParseEnumValue. Only Add writes back, passing the item through
 * ObjectConverter.Coerce to the source's t method, while Insert, RemoveAt, Clear, Remove and the
 * indexer setter throw NotSupportedException. The nested ItemEnumerator walks the same source with
 * a counter kept in a state object, so the indexer and the enumerator both map list position 0 to
 * P(1). Small static helpers act only when a key XORed with a check value hits a fixed constant.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

using Velrinia;
using Velrinia.WebSpider;
using Velrinia.WebSpider.urlexception;

namespace Support
{
    public sealed class ItemList : IList<LT>
    {
        /// <summary>
        /// Holds the source page that every list member reads through pageRef.ownerPage. A null
        /// owner makes Count and enumeration see an empty list, but makes the indexer and Add
        /// throw.
        /// </summary>
        private OptionsPanel.PageRefHolder pageRef = new OptionsPanel.PageRefHolder();

        /// <summary>
        /// Registers the resolver once, before the type is first used.
        /// </summary>
        static ItemList()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        internal ItemList(Ji source)
        {
            pageRef.ownerPage = source;
        }

        public int IndexOf(LT item)
        {
            var index = 0;
            
                // Linear scan that rereads Count and reparses this[index] on each step, so every
                // compared element costs one conversion; returns -1 when nothing matches or the
                // list is empty.
                while (index < Count)
                {
                    if (item == this[index])
                        return index;
                    else
                        index++;
                }
            return -1;
        }

        public void Insert(int index, LT item)
        {
            throw new NotSupportedException();
        }

        public void RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        public LT this[int index]
        {
            get
            {
                if (pageRef.ownerPage == null)
                {
                    throw new IndexOutOfRangeException();
                }
                // Shifts to a 1-based position, so index 0 reads P(1), matching the positions the
                // enumerator reads.
                return (LT)SettingItem.ParseEnumValue<string, Type>(typeof(LT), pageRef.ownerPage.P(index + 1), 'ɠ', 569);
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public void Add(LT item)
        {
            if (pageRef.ownerPage == null)
            {
                throw new DisplayException(SortOrder2.Natural);
            }
            // The item is coerced to object before it is handed to the source's t method.
            pageRef.ownerPage.t(ObjectConverter.Coerce<object>((object)item, 780, 817));
        }

        public void Clear()
        {
            throw new NotSupportedException();
        }

        public bool Contains(LT item)
        {
            return IndexOf(item) != -1;
        }

        public void CopyTo(LT[] array, int arrayIndex)
        {
            var enumerator = GetEnumerator();
            var index = arrayIndex;
            // Copies until the array is full or the enumerator runs out. For example, with array
            // length 4, arrayIndex 2 and five items, only the first two items are copied.
            while (index < array.Length && enumerator.MoveNext())
            {
                array[index] = enumerator.Current;
                index++;
            }
        }

        public int Count
        {
            get
            {
                if (pageRef.ownerPage == null)
                {
                    // A missing owner counts as empty rather than throwing, which also makes
                    // IndexOf return -1 at once and CopyTo copy nothing.
                    return 0;
                }
                else
                {
                    return pageRef.ownerPage.j();
                }
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(LT item)
        {
            throw new NotSupportedException();
        }

        public IEnumerator<LT> GetEnumerator()
        {
            // Each call creates a fresh enumerator over the current owner, which may be null.
            return new ItemEnumerator(pageRef.ownerPage);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        internal static void ApplyImageIndex<T0>(T0 button, int imageIndex, short key, short check) where T0 : ToolBarButton
        {
            // Acts only when check XOR key equals 23. For example, key 20 and check 3 give 23 and
            // set the index, while any other pair does nothing.
            if ((check ^ key) - 23 == 0)
            {
                button.ImageIndex = imageIndex;
            }
        }

        internal static object GetPropertyValue<T0>(T0 property, short key, char check) where T0 : PropertyData
        {
            // Returns null unless check XOR key equals 2.
            if ((check ^ key) - 2 != 0)
            {
                return null;
            }
            return property.Value;
        }

        internal static void FlushWriter<T0>(T0 writer, int key, char check) where T0 : XmlWriter
        {
            // Flushes only when key XOR check equals 63.
            if ((key ^ check) - 63 == 0)
            {
                writer.Flush();
            }
        }

        public sealed class ItemEnumerator : System.Collections.Generic.IEnumerator<LT>
        {
            private Ji source;
            private LT current;
            /// <summary>
            /// Holds the 1-based position of the last item returned; 0 means before the first item.
            /// </summary>
            private SettingsPanel5.State state = new SettingsPanel5.State();

            static ItemEnumerator()
            {
                PersistenceHelper.SerializationFailure.RegisterResolver();
            }

            internal ItemEnumerator(Ji source)
            {
                this.source = source;
                // Reset sets the counter to 0, so the first MoveNext reads P(1).
                Reset();
            }

            public LT Current
            {
                get { return this.current; }
            }

            public void Dispose()
            {
            }

            object System.Collections.IEnumerator.Current
            {
                get { return this.Current; }
            }

            public bool MoveNext()
            {
                if (source == null)
                {
                    this.current = default(LT);
                    return false;
                }
                // Compares with j() on every call, so a change in the source's count during
                // enumeration is picked up. With j() returning 3, three calls yield P(1), P(2) and
                // P(3), and the fourth returns false and clears Current.
                if (state.Value < source.j())
                {
                    this.state.Value++;

                    current = (LT)SettingItem.ParseEnumValue<string, Type>(typeof(LT), source.P(this.state.Value), 'n', 55);
                    return true;
                }
                this.current = default(LT);
                return false;
            }

            public void Reset()
            {
                this.state.Value = 0;
                this.current = default(LT);
            }

            internal static string GetApplicationInfo(int key, char check)
            {
                // A result of 0 gives the product name, 1 gives the startup path, and anything
                // else gives null.
                switch ((key ^ check) - 109)
                {
                    case 0:
                        return Application.ProductName;
                    case 1:
                        return Application.StartupPath;
                    default:
                        return null;
                }
            }

            internal static Size GetButtonSize<T0>(T0 toolBar, char key, char check) where T0 : ToolBar
            {
                // Returns an empty Size unless key XOR check equals 103.
                if ((key ^ check) - 103 != 0)
                {
                    return default(Size);
                }
                return toolBar.ButtonSize;
            }

            internal static Color GetBackgroundColor<T0>(T0 grid, char key, int check) where T0 : DataGrid
            {
                if ((check ^ key) - 13 != 0)
                {
                    return default(Color);
                }
                return grid.BackgroundColor;
            }

            internal static void PumpMessages(char key, int check)
            {
                if ((key ^ check) - 126 == 0)
                {
                    // Processes pending window messages only when key XOR check equals 126.
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Auto layout lets the runtime order these fields, so the struct cannot be marshalled with
        /// a fixed field order.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct ParseOptions
        {
            internal ParsingConstrains Constraints;
            internal NetworkCredential Credentials;

            internal bool IsEnabled;
            internal bool IsActive;
            internal string Label;
            internal int Port;
            internal bool IsRetry;
            internal bool IsCached;
            internal bool IsSilent;
            internal int Timeout;
        }
    }
}
