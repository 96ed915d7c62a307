/*
 * Wraps framework members behind a gate: each method checks whether the XOR of two integer or char
 * arguments equals its own constant, and only then reads or calls the member. When the gate fails
 * it returns a fixed fallback such as null, a default, 2, 6 or true, or skips the call, so callers
 * must pass matching pairs. The nested ObjectHelpers is also an Exception type, the one
 * TokenRecord.Parse throws when a token's stamp is not accepted.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Web;
using System.Windows.Forms;

namespace Support
{
    /// <summary>
    /// Small wrappers around framework members.
    /// </summary>
    internal sealed class SystemHelpers
    {
        internal static OperatingSystem GetOperatingSystem(int key, short check)
        {
            return (key ^ check) == 52 ? Environment.OSVersion : null;
        }

        internal static Color GetBackColor<T0>(T0 control, short check, short key) where T0 : Control
        {
            return (key ^ check) == 23 ? control.BackColor : default(Color);
        }

        internal static int ReadStream<T0>(T0 stream, byte[] buffer, int offset, int count, int key, int check) where T0 : Stream
        {
            // On a failed gate the stream is not read and 6 is returned, which a caller cannot
            // tell apart from a real six-byte read.
            return (key ^ check) == 120 ? stream.Read(buffer, offset, count) : 6;
        }

        internal static Assembly GetAssembly<T0>(T0 type, short check, char key) where T0 : Type
        {
            return (key ^ check) == 76 ? type.Assembly : null;
        }

        internal static string GetUriText<T0>(T0 uri, char check, int key) where T0 : Uri
        {
            // Subtracting 46 maps an XOR of 46 to the Host and 47 to AbsoluteUri; any other value
            // returns null.
            switch ((key ^ check) - 46)
            {
                case 0:
                    return uri.Host;
                case 1:
                    return uri.AbsoluteUri;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Serves both as the exception thrown for a rejected token stamp and as a holder for more
        /// gated wrappers.
        /// </summary>
        public sealed class ObjectHelpers : Exception
        {
            internal static int GetCount<T0>(T0 list, char key, int check) where T0 : ArrayList
            {
                return (key ^ check) == 72 ? list.Count : 2;
            }

            internal static string DecodeHtml<T0>(T0 value, int key, int check) where T0 : class
            {
                return (key ^ check) == 36 ? HttpUtility.HtmlDecode((string)(object)value) : null;
            }

            internal static void CloseResponse<T0>(T0 response, char key, char check) where T0 : WebResponse
            {
                if ((key ^ check) == 114)
                    response.Close();
            }

            internal static ComboBox.ObjectCollection GetItems<T0>(T0 comboBox, char check, int key) where T0 : ComboBox
            {
                return (key ^ check) == 40 ? comboBox.Items : null;
            }

            internal static bool IsChecked<T0>(T0 radioButton, int check, int key) where T0 : RadioButton
            {
                // A failed gate reports the button as checked.
                return (key ^ check) == 82 ? radioButton.Checked : true;
            }

            internal static void DisposeComponent<T0>(T0 component, int key, int check) where T0 : Component
            {
                if ((key ^ check) == 11)
                    component.Dispose();
            }

            internal static string ReadCookieDomain<T0>(T0 cookie, int key, int check) where T0 : class
            {
                // This method has no gate; the cast throws InvalidCastException unless cookie is a
                // Cookie.
                return ((Cookie)(object)cookie).Domain;
            }
        }
    }
}
