/*
 * Filters key presses so that only backspace, delete and numeric characters reach a control. Every
 * other key is marked as handled, and SetControlText is called with SecondaryToken.
 * AttachKeyFilter subscribes OnKeyPress to a control. The static constructor calls
 * RegisterResolver and then assigns both tokens.
 */
namespace Support
{
    using System.Windows.Forms;

    public static class KeyFilter
    {
        public static readonly string PrimaryToken;
        public static readonly string SecondaryToken;

        public static void SetControlText(Control control, string text)
        {
        }

        private static void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            Control control = sender as Control;
            // A sender that is not a Control is ignored, and its key passes through.
            if (control == null)
            {
                return;
            }
            // '\b' is backspace and '\x007f' is delete. char.IsNumber also accepts non-ASCII
            // numerics such as '½' or Arabic-Indic digits, not only 0–9.
            if (DownloadManager.GetKeyChar<KeyPressEventArgs>(e, 'Ƒ', 397) == '\b'
                || DownloadManager.GetKeyChar<KeyPressEventArgs>(e, 'ɇ', 603) == '\x007f'
                || char.IsNumber(DownloadManager.GetKeyChar<KeyPressEventArgs>(e, 'Â', 222)))
            {
                return;
            }
            // Handled set to true keeps the character out of the control's text.
            e.Handled = true;
            SetControlText(control, SecondaryToken);
        }

        public static void AttachKeyFilter(Control control)
        {
            SpiderSetting.f<KeyPressEventHandler, Control>(control, new KeyPressEventHandler(OnKeyPress), 420, 495);
        }

        static KeyFilter()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
            // Both tokens are assigned after RegisterResolver, inside the static constructor.
            PrimaryToken = ParameterEncoder.P('Ö', 1284316377, typeof(RequestContext), 5);
            SecondaryToken = ParameterEncoder.P('®', 1284316357, typeof(Velrinia.WebSpider.MainJobAdapter.LinkHistoryEntry), 3);
        }
    }
}
