/*
 * Provides a WebClient subclass that gives every request it creates the same headers, UTF-8
 * encoding, default credentials and a caller-chosen timeout, then tries to record that request's
 * headers. Alongside it sit two groups of static one-line wrappers over framework calls for
 * certificate checks, reflection, delegates, WinForms controls, formatting and parsing. The
 * wrappers share no state. Each one forwards its arguments to a single framework member.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security; //для SslPolicyErrors
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Specialized; //для NameValueCollection
using System.Reflection;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using System.Web;

namespace Support
{
      public class SupportHelpers
      {
            /// <summary>
            /// Matches the RemoteCertificateValidationCallback signature and returns true only when
            /// SslPolicyErrors is None, so a name mismatch or chain error rejects the connection.
            /// </summary>
            public static bool AcceptAllCertificates(System.Object obj, System.Security.Cryptography.X509Certificates.X509Certificate cert, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors error)
            {
                return error == System.Net.Security.SslPolicyErrors.None;
            }

            /// <summary>
            /// The name is cast through object to string, so a non-string argument throws
            /// InvalidCastException. GetField returns null when no field matches both the name and
            /// the flags.
            /// </summary>
            internal static FieldInfo GetFieldInfo<T0, T1>(T1 type, T0 name, BindingFlags flags, char key1, char key2) where T0 : class where T1 : System.Type
            {
                return type.GetField((string)(object)name, flags);
            }

            internal static int GetControlWidth<T0>(T0 control, short key1, char key2) where T0 : Control
            {
                return control.Width;
            }

            internal static Control GetParentControl<T0>(T0 control, char key1, short key2) where T0 : Control
            {
                return control.Parent;
            }

            /// <summary>
            /// Delegate.Combine returns the other delegate when one is null and invokes first
            /// before second. It throws ArgumentException when the two runtime delegate types
            /// differ.
            /// </summary>
            internal static System.Delegate CombineDelegates<T0, T1>(T1 first, T0 second, char key1, int key2) where T0 : System.Delegate where T1 : System.Delegate
            {
                return System.Delegate.Combine(first, second);
            }

            /// <summary>
            /// Returns true when the GUIDs differ and false when they are equal.
            /// </summary>
            internal static bool CompareGuids(Guid first, Guid second, int key1, short key2)
            {
                return first != second;
            }

            internal static void SetDropDownMenu<T0, T1>(T0 button, T1 menu, short key1, int key2) where T0 : ToolBarButton where T1 : Menu
            {
                button.DropDownMenu = menu;
            }

            /// <summary>
            /// Returns null instead of throwing when the assembly has no manifest resource with
            /// that exact, case-sensitive name.
            /// </summary>
            internal static Stream OpenManifestStream<T0, T1>(T0 assembly, T1 name, short key1, short key2) where T0 : Assembly where T1 : class
            {
                return assembly.GetManifestResourceStream((string)(object)name);
            }

            internal static decimal ParseDecimal<T0>(T0 text, int key1, int key2) where T0 : class
            {
                // Parses with the current culture, so "12.50" gives 12.50 under en-US. Null throws
                // ArgumentNullException and non-numeric text throws FormatException.
                return decimal.Parse((string)(object)text);
            }
      }

            #region " ConfiguredWebClient - WebClient Intialisation"
            internal sealed class ConfiguredWebClient : System.Net.WebClient
            {
                /// <summary>
                /// Holds the header text of the most recently created request. It stays null until
                /// a request is created and keeps its old value if reading the headers throws.
                /// </summary>
                internal string RequestLog;

                // Timeout added as a field because the 
                // WebClient class does not provide a Timeout property natively
                private int m_timeout = 100;

                /// <summary>
                /// The value goes straight to WebRequest.Timeout, so it is in milliseconds, and it
                /// replaces the field's initial 100.
                /// </summary>
                internal ConfiguredWebClient(int timeout)
                {
                    this.m_timeout = timeout;

                    // Initialise the header with MySetting.
                    this.Headers["User-Agent"] = MySetting.UserAgent;
                    this.Headers["Accept-Language"] = "en-US";
                    // Add is used here where the indexer sets the other headers; on a fresh
                    // collection both leave a single value.
                    this.Headers.Add("Translate", "f");

                    // default encoding.
                    Encoding = System.Text.Encoding.UTF8;

                    // default credentials.
                    this.UseDefaultCredentials = true;
                }

                protected override System.Net.WebRequest GetWebRequest(System.Uri address)
                {
                    object oReq = base.GetWebRequest(address);

                    //set the timeout
                    ((System.Net.WebRequest)oReq).Timeout = this.m_timeout;

                    // Any exception while reading the headers is swallowed, so logging cannot stop
                    // the request from being returned.
                    try
                    {
                        this.RequestLog = System.Convert.ToString(((System.Net.WebRequest)oReq).Headers);
                    }
                    catch (Exception)
                    {
                    }
                    return ((System.Net.WebRequest)oReq);
                }

                internal static string FormatString<T0>(T0 format, object[] args, short key1, short key2) where T0 : class
                {
                    // Throws FormatException when a placeholder index lies beyond the array, for
                    // example "{1}" with one argument.
                    return string.Format((string)(object)format, args);
                }

                internal static DialogResult ShowModal<T0, T1>(T1 form, T0 owner, int key1, int key2) where T0 : IWin32Window where T1 : Form
                {
                    // Blocks until the form closes and returns the DialogResult it closed with.
                    return form.ShowDialog(owner);
                }

                internal static int ReadControlWidth<T0>(T0 control, char key1, int key2) where T0 : Control
                {
                    return control.Width;
                }

                internal static Assembly FindExecutingAssembly(short key1, short key2)
                {
                    return Assembly.GetExecutingAssembly();
                }

                internal static void WriteMessage<T0, T1>(T0 format, T1 arg, int key1, char key2) where T0 : class
                {
                    // The argument is boxed to object so that the single-argument
                    // Console.WriteLine overload is chosen.
                    Console.WriteLine((string)(object)format, (object)arg);
                }

                internal static void SetToolBarButtonSize<T0>(T0 toolBar, Size size, char key1, int key2) where T0 : ToolBar
                {
                    toolBar.ButtonSize = size;
                }

                internal static void SetCausesValidation<T0>(T0 control, bool value, short key1, short key2) where T0 : Control
                {
                    control.CausesValidation = value;
                }

                internal static void SelectTreeNode<T0, T1>(T1 treeView, T0 node, short key1, short key2) where T0 : TreeNode where T1 : TreeView
                {
                    treeView.SelectedNode = node;
                }

                /// <summary>
                /// LayoutKind.Auto lets the runtime order the fields. Copies of the struct refer to
                /// the same SymmetricAlgorithm instance.
                /// </summary>
                [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
                internal struct SymmetricKeyHolder
                {
                    internal SymmetricAlgorithm Algorithm;
                }
            }

            #endregion // ConfiguredWebClient - WebClient Intialisation
}
