/*
 * Groups static helpers that assign or read a single property, or make a single call, on Windows
 * Forms controls, sockets, streams and crypto objects, plus the state used to finish an
 * asynchronous stream read. The read path has a caller store a stream and its IAsyncResult in an
 * AsyncState, after which CompleteAsyncRead fills in Result and sets DoneSignal so any thread
 * waiting on that event can resume. ArrayValidator is independent of the rest.
 */
namespace Support {
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using System.Management;
    using System.Net.Sockets;
    using System.Net.NetworkInformation;
    
    public class AsyncHelpers {
        
        /// <summary>
        /// The (object, bool) signature lets this serve as a timed-wait callback; state must be an
        /// AsyncState, otherwise d is null and the first member access throws.
        /// </summary>
        public static void CompleteAsyncRead(object state, bool timedOut) {
            AsyncHelpers.AsyncState d = state as AsyncHelpers.AsyncState;
            if (!timedOut) {
                try {
                    // If EndRead throws, the exception is discarded and Result keeps whatever
                    // value it already held, which is 0 for a fresh AsyncState.
                    d.Result = d.InputStream.EndRead(d.AsyncResult);
                } catch {
                }
            } else {
                // -1 tells the waiter the read timed out, distinct from any byte count EndRead can
                // return.
                d.Result = -1;
            }
            // Signalled on every path, timed out or not, so a thread blocked on DoneSignal is
            // always released.
            d.DoneSignal.Set();
        }

        internal static TimeSpan ToTimeSpan(double value, short unit, int key) {
            // The unit code is XORed with key and shifted by 8; for example unit 10 with key 2
            // gives 10^2 = 8, then 0, so minutes; a result of 1 selects days.
            switch ((unit ^ key) - 8) {
                case 0:
                    return TimeSpan.FromMinutes(value);
                case 1:
                    return TimeSpan.FromDays(value);
                // Any other combination yields a zero-length TimeSpan rather than an exception.
                default:
                    return default(TimeSpan);
            }
        }

        internal static void SetTextLines<T0>(T0 textBox, string[] lines, short keyA, short keyB) where T0 : TextBoxBase {
            textBox.Lines = lines;
        }

        internal static void SetTabIndex<T0>(T0 page, int index, short keyA, short keyB) where T0 : TabPage {
            page.TabIndex = index;
        }

        internal static bool IsItemChecked<T0>(T0 list, int index, int keyA, int keyB) where T0 : CheckedListBox {
            return list.GetItemChecked(index);
        }

        internal static void SetSizeMode<T0>(T0 pictureBox, PictureBoxSizeMode mode, char keyA, short keyB) where T0 : PictureBox {
            pictureBox.SizeMode = mode;
        }

        internal static void RemoveNode<T0>(T0 node, char keyA, short keyB) where T0 : TreeNode {
            node.Remove();
        }

        internal static void SetMaximum<T0>(T0 trackBar, int maximum, char keyA, short keyB) where T0 : TrackBar {
            trackBar.Maximum = maximum;
        }

        internal static void E<T0, T1>(T0 form, T1 icon, int keyA, int keyB) where T0 : Form where T1 : class {
            // The icon argument is cast through object, so anything other than an Icon or null
            // throws InvalidCastException at runtime.
            form.Icon = (System.Drawing.Icon)(object)icon;
        }

        /// <summary>
        /// Same cast pattern: thread must actually be a Thread, and Start throws if it was already
        /// started.
        /// </summary>
        internal static void V<T0>(T0 thread, int keyA, char keyB) where T0 : class {
            ((Thread)(object)thread).Start();
        }
       
        /// <summary>
        /// Carries one pending read from the caller that begins it to CompleteAsyncRead.
        /// </summary>
        public class AsyncState { 
            
            public System.IO.Stream InputStream;
            
            public int Result;
            
            public System.IAsyncResult AsyncResult;
            
            /// <summary>
            /// Created unsignalled, so a wait blocks until CompleteAsyncRead calls Set.
            /// </summary>
            public System.Threading.ManualResetEvent DoneSignal = new System.Threading.ManualResetEvent(false);

            public AsyncState(System.IO.Stream stream, System.IAsyncResult asyncResult) {
                this.InputStream = stream;
                this.AsyncResult = asyncResult;
            }

            internal static ushort ConvertToUShort<T0>(T0 value, int keyA, int keyB) {
                // Convert.ToUInt16 throws OverflowException for values outside 0 to 65535.
                return System.Convert.ToUInt16((object)value);
            }

            internal static void SetBorderColor<T0>(T0 appearance, System.Drawing.Color color, int keyA, char keyB) where T0 : System.Windows.Forms.FlatButtonAppearance {
                appearance.BorderColor = color;
            }

            internal static System.Security.Cryptography.ICryptoTransform CreateDecryptorFrom<T0>(T0 algorithm, short keyA, char keyB) where T0 : System.Security.Cryptography.SymmetricAlgorithm {
                return algorithm.CreateDecryptor();
            }

            internal static void SetFlatStyle<T0>(T0 groupBox, System.Windows.Forms.FlatStyle style, char keyA, short keyB) where T0 : System.Windows.Forms.GroupBox {
                groupBox.FlatStyle = style;
            }

            internal static bool IsSocketConnected<T0>(T0 socket, char keyA, short keyB) where T0 : System.Net.Sockets.Socket {
                return socket.Connected;
            }

            /// <summary>
            /// formatter must be a BinaryFormatter; the object graph is read from stream's current
            /// position.
            /// </summary>
            internal static object V<T0, T1>(T0 formatter, T1 stream, int keyA, int keyB) where T0 : class where T1 : System.IO.Stream {
                return ((System.Runtime.Serialization.Formatters.Binary.BinaryFormatter)(object)formatter).Deserialize(stream);
            }

            internal sealed class StateHolder {
                internal CrawlSession2 Handler;
            }
        }

        public class HelperException : System.Exception {}

        /// <summary>
        /// Auto layout lets the runtime order these fields freely.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct ProductInfo {
            
            internal bool IsValid;
            
            internal System.Version AppVersion;
            
            internal bool HasError;
            
            internal string Message;
            
            internal bool IsEnabled;
            
            internal bool IsDirty;

            internal Strings Details;
        }
    }

    public static class ArrayValidator {
        public static bool IsEmptyArray(ref string[] values) {
            string[] r = values;
            // A null reference counts as empty, so callers get true instead of a
            // NullReferenceException from Length.
            if (r == null) {
                return true;
            }
            return (values.Length == 0);
        }
    }
   }
