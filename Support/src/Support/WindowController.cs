/*
 * Routes clicks from the host's menu and tree to actions that either start a process or open a
 * modal dialog. The class also holds static one-call wrappers over framework members. The host
 * passed to the constructor is stored and used by every later instance call. HandleClick compares
 * the sender with controls reached through the host's current session and tree, and acts on the
 * first match. Each RunStep method joins a resolved string with MainForm.BuildSummary() and passes
 * the result to NativeHelpers.StartProcess.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Support
{
    public class WindowController : FormBase
	{
        /// <summary>
        /// The host is read on every click, so HandleClick always sees the host's current session
        /// rather than a cached one.
        /// </summary>
        protected IWebSpiderView host;

        public WindowController(IWebSpiderView view)
        {
            host = view;
        }

 
        public void HandleClick(object sender, System.EventArgs e)
        {
            IProjectProcessor session = default(IProjectProcessor);
            // The session must be a ProjectMenu. Otherwise each as-cast yields null, and reading a
            // menu item from null throws NullReferenceException.
            session = host.ActiveSession();
            if (sender == (session as ProjectMenu).helpAboutItem)
            {
                RunStepOne();
            }
            else if (sender == host.ProjectTree().B)
            {
                // A click on the tree's B control takes the same path as the about item.
                RunStepOne();
            }
            else if (sender == (session as ProjectMenu).helpUpdateItem)
            {
                // The update item, not the about item, is the one that opens the modal dialog.
                ShowAboutDialog();
            }
            else if (sender == (session as ProjectMenu).helpLogItem)
            {
                RunStepTwo();
            }
            else if (sender == (session as ProjectMenu).helpFeedbackItem)
            {
                RunStepThree();
            }
        }

        public static void RunStepOne()
        {
            // The empty catch swallows any failure from building the string or starting the
            // process, so a failed launch leaves the UI unchanged.
            try
            {
                NativeHelpers.StartProcess<string>(PatternMatches.ConcatStrings<string, string>(RegistryAccess.DecodeString(605066331, 7, null), MainForm.BuildSummary(), 518, 'ɛ'), 752, '˲');
            }
            catch
            {
            }
        }

        public static void RunStepTwo()
        {
            try
            {
                NativeHelpers.StartProcess<string>(PatternMatches.ConcatStrings<string, string>(ParameterEncoder.P('\u001C', 1284313377, typeof(GroupData), 6), MainForm.BuildSummary(), 670, '˃'), 14, '\u000C');
            }
            catch
            {
            }
        }

        public static void RunStepThree()
        {
            try
            {
                NativeHelpers.StartProcess<string>(PatternMatches.ConcatStrings<string, string>(ConfigStore.StringResolver.S(401904269, 14, typeof(SecureHandle), 1), MainForm.BuildSummary(), 593, 'Ȍ'), 689, 'ʳ');
            }
            catch
            {
            }
        }

        internal static string ReadUnicodeString(IntPtr pointer, char unusedA, char unusedB)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringUni(pointer);
        }

        internal static void SleepFor(int milliseconds, int unusedA, int unusedB)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        internal static bool ResetEvent<T0>(T0 waitHandle, int unusedA, int unusedB) where T0 : System.Threading.EventWaitHandle
        {
            // Returns the result of EventWaitHandle.Reset, which is true once the event is set to
            // non-signaled.
            return waitHandle.Reset();
        }

        internal static void ClearNodes<T0>(T0 nodes, short unusedA, int unusedB) where T0 : System.Windows.Forms.TreeNodeCollection
        {
            nodes.Clear();
        }

        internal static int GetImageIndex<T0>(T0 button, short unusedA, char unusedB) where T0 : System.Windows.Forms.ToolBarButton
        {
            return button.ImageIndex;
        }

        internal static long GetContentLength<T0>(T0 request, char unusedA, char unusedB) where T0 : System.Net.WebRequest
        {
            return request.ContentLength;
        }

        internal static void SetMultiline<T0>(T0 textBox, bool multiline, int unusedA, int unusedB) where T0 : System.Windows.Forms.TextBoxBase
        {
            textBox.Multiline = multiline;
        }

        internal static void UndoImpersonation<T0>(T0 context, char unusedA, int unusedB) where T0 : System.Security.Principal.WindowsImpersonationContext
        {
            context.Undo();
        }

        /// <summary>
        /// Both arguments are cast through object, so an argument that is not a Cookie or not a
        /// string throws InvalidCastException.
        /// </summary>
        internal static void g<T0, T1>(T1 cookie, T0 name, int unusedA, char unusedB) where T0 : class where T1 : class
        {
            ((System.Net.Cookie)(object)cookie).Name = (string)(object)name;
        }

        public void ShowAboutDialog()
        {
            System.Windows.Forms.Form dialog = default(System.Windows.Forms.Form);
            // If the host is not a Form, this as-cast gives the dialog a null owner, and the
            // explicit cast on the next line throws InvalidCastException.
            dialog = new MainForm2(host as System.Windows.Forms.Form);
            AsyncHelpers.E<System.Windows.Forms.Form, System.Drawing.Icon>(dialog as MainForm2, BrowserControl.FeatureSettings.GetFormIcon<System.Windows.Forms.Form>((System.Windows.Forms.Form)host, 'ȏ', 'ɬ'), 482, 438);
            (dialog as MainForm2).ShowDialog(System.Windows.Forms.Form.ActiveForm);
        }

        static WindowController()
        {
            // Runs once, before the first instance is created or any static member is used, so
            // registration happens before any RunStep call.
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }
    }
}
