/*
 * Builds a modal error dialog for exceptions and wires its three buttons to undo, ignore and
 * restart handlers. OnUnhandledException and OnThreadException have the signatures of
 * AppDomain.UnhandledException and Application.ThreadException handlers. Each one formats the
 * message and stack text and shows a new dialog modally. The static ShownOnce flag links them:
 * clicking Ignore stores the result of IsChecked in ShownOnce, and while it is true
 * OnThreadException shows nothing. OnUnhandledException never consults ShownOnce.
 */
namespace Support
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class ErrorDialog : BaseForm
    {
        /// <summary>
        /// Static, so once set it holds for the rest of the process unless something assigns it
        /// again.
        /// </summary>
        public static bool ShownOnce;

        public ErrorDialog(string title, string message, string details, bool isUnhandled)
        {
            string caption = null;
            string note = null;
            string buttonText = null;
            // For unhandled errors only the caption is filled. The note and button text stay null
            // when passed to r below.
            if (isUnhandled)
            {
                caption = SafeNativeHandle.DecodeString(994722277, null, 7);
            }
            else
            {
                caption = (string) ConfigStore.StringResolver.S(401905153, 12, typeof(JobState), 1);
                note = (string) FlatStyleApplier.DecryptCachedString(null, typeof(PatternRegex), 1198587258, 8);
                buttonText = ParameterEncoder.P('ü', 1284315952, typeof(CultureScope), 4) as string;
            }
            // The handlers are passed in a fixed order: undo, ignore, then the static restart
            // handler.
            this.r(title, DialogHost2.ControlLayout.G<Icon>(BaseForm.G(83, '_'), 998, 'α'), caption, message, note, details, BrowserControl.FeatureSettings.DecodeStringEntry('}', 24, 334938218, 4), buttonText, (string) ConfigStore.StringResolver.S(401905492, 2, typeof(SplashForm), 0), new EventHandler(this.OnUndoClick), new EventHandler(this.OnIgnoreClick), new EventHandler(ErrorDialog.OnRestartClick));
        }

        public void OnUndoClick(object sender, EventArgs e)
        {
            // The selection is made before the copy helper runs, and Undo is called last.
            SpiderSetting.SelectAllText<TextBoxBase>(this.F, '͚', 881);
            ParameterlessCopy();
            this.F.Undo();
        }

        private void ParameterlessCopy()
        {
            SoapMessage.CopyTextBoxText<TextBoxBase>(this.F, 708, 676);
        }

        public void OnIgnoreClick(object sender, EventArgs e)
        {
            // This is read before the dialog closes, so it captures the checkbox state at the
            // moment Ignore is clicked.
            ShownOnce = SettingsXml.IsChecked<CheckBox>(this.P, 958, 'Ͻ');
            DialogHost2.ControlLayout.b<Form>(this, DialogResult.Ignore, 883, '\u0344');
            this.Close();
        }

        public static void OnRestartClick(object sender, EventArgs e)
        {
            ConsentForm.ExitApplication(377, 284);
        }

        public static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string prefix;
            // The as-cast yields null for a non-Exception payload or a null one. Either case takes
            // the else branch, which derives the prefix from the object's type instead of a
            // message.
            object exception = RegistryAccess.GetExceptionObject<UnhandledExceptionEventArgs>(e, 852, '͑') as Exception;
            if (exception is Exception)
            {
                prefix = HelperMethods.GetExceptionMessage<Exception>((Exception) exception, 625, 611);
            }
            else
            {
                prefix = (string) ObjectConverter.Coerce<object>(PersistenceHelper.GetObjectType<object>(RegistryAccess.GetExceptionObject<UnhandledExceptionEventArgs>(e, 472, 'ǝ'), 199, 249), 681, 660);
            }
            string details = string.Format(SafeNativeHandle.DecodeString(994722431, null, 1), prefix, RegistryAccess.GetExceptionObject<UnhandledExceptionEventArgs>(e, 294, 'ģ').ToString(), Environment.NewLine);
            // isUnhandled is true here, so the constructor uses the caption-only branch. This
            // dialog is shown even after ShownOnce is set.
            new ErrorDialog((string) ConfigStore.StringResolver.S(401905454, 7, typeof(UiHelpers.RequestEnvelope), 3) + MainForm.BuildPrefix(), prefix, details, true).ShowDialog();
        }

        public static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Once Ignore has been clicked with the box checked, later thread exceptions produce
            // no dialog.
            if (!ShownOnce)
            {
                new ErrorDialog(MainForm.BuildPrefix(), HelperMethods.GetExceptionMessage<Exception>(ConsentForm.ExtractException<ThreadExceptionEventArgs>(e, 394, 471), 620, 638), ConsentForm.ExtractException<ThreadExceptionEventArgs>(e, 507, 422).ToString(), false).ShowDialog();
            }
        }

        static ErrorDialog()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }
    }
}
