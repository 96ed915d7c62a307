/*
 * Static wrappers that each forward to one Windows Forms, HttpWebRequest or DateTimeFormatInfo
 * member. The trailing key and seed parameters of the generic wrappers are never read by their
 * bodies.
 */
namespace Support
{
    using System.Net;
    using System.Windows.Forms;

    public static class ControlHelpers2
    {
        public static void SelectParentTab(Control control)
        {
            TabPage page = control as TabPage;
            // A null control or any non-TabPage fails the as-cast, so nothing changes. A TabPage
            // whose parent is not a TabControl is also left alone. The parent is fetched a second
            // time for the assignment.
            if (page != null && ControlAccessor.GetParentControl<Control>(page, 'Ĕ', 353) is TabControl)
            {
                ((TabControl) ControlAccessor.GetParentControl<Control>(page, 'ˤ', 657)).SelectedTab = page;
            }
        }

        internal static bool IsBrowserBusy<TBrowser>(TBrowser browser, short key, int seed) where TBrowser : WebBrowser
        {
            return browser.IsBusy;
        }

        internal static void SetVisible<TControl>(TControl control, bool visible, short key, char seed) where TControl : Control
        {
            control.Visible = visible;
        }

        internal static ListView.SelectedIndexCollection GetSelectedIndices<TList>(TList listView, int seed, short key) where TList : ListView
        {
            return listView.SelectedIndices;
        }

        internal static void SetUserAgent<TValue, TRequest>(TRequest request, TValue userAgent, short key, int seed) where TValue : class where TRequest : HttpWebRequest
        {
            // The cast succeeds only when userAgent is a string or null. Any other class type
            // throws InvalidCastException.
            request.UserAgent = (string) (object) userAgent;
        }

        internal static string D<TInfo>(TInfo formatInfo, int month, char key, char seed) where TInfo : class
        {
            // GetMonthName accepts months 1 through 13 and throws ArgumentOutOfRangeException
            // outside that range.
            return ((System.Globalization.DateTimeFormatInfo) (object) formatInfo).GetMonthName(month);
        }

        static ControlHelpers2()
        {
            // Runs once, before the first static member is used.
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }
    }
}
