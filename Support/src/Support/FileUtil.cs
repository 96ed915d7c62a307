/*
 * Builds save-file dialogs and starts an external process to open a path, with the static BasePath
 * value set once before any member is first used.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace Support {
    public static class FileUtil {
        
        public static readonly string BasePath;
        
        public static SaveFileDialog CreateSaveDialog(string title, string path, string filter) {
            FileDialog dialog = new SaveFileDialog();
            ProxyWrapper.ConfigureDialog<string, FileDialog>(dialog, title, 'Ȇ', 'ȑ');
            if (!WizardDialog.IsBlank<string>(path, 246, 'ç')) {
                DisplayException.ApplyFileName<string, FileDialog>(dialog, path, 826, '̭');
            }
            // A null or empty filter leaves the dialog's default filter in place.
            if (!string.IsNullOrEmpty(filter)) {
                dialog.Filter = filter;
            }
            return dialog as SaveFileDialog;
        }
        
        public static void OpenFileExternally(string arguments, string path) {
            // The catch below swallows every exception from starting the process, so a failed
            // launch gives the caller no signal.
            try {
                Process.Start(BaseForm.LookupString(1330115158, null, 4), PatternMatches.ConcatStrings<string, string>(arguments, WizardDialog.IsBlank<string>(path, 733, 'ˌ') ? PreferencesPanel3.LookupString(1421701383, 6, 3L) : PatternMatches.ConcatStrings<string, string>(ResourceLookup.LookupString(309488546, 6, path), path, 691, 'ˮ'), 569, 'ɤ'));
            }
            catch {
            }
        }
        /// <summary>
        /// The static constructor runs once, before first use of the class; the resolver
        /// registration comes before BasePath is read.
        /// </summary>
        static FileUtil() {
            PersistenceHelper.SerializationFailure.RegisterResolver();
            BasePath = RegistryAccess.DecodeString(605062772, 0, null);
        }
    }
}
