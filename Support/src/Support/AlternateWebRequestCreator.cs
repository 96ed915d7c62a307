/*
 * Supplies a WebRequest factory that turns every URI into an FtpWebRequest, plus small generic
 * wrappers that cast their arguments or forward to one framework call each: formatting,
 * concatenation, collection enumerators, and reads of control or TimeSpan properties. A static
 * constructor runs a resolver registration once before the type is first used. A struct groups
 * colour, font, border, size and alignment settings.
 */
namespace Support
{
    using System;
    using System.Drawing;

    public class AlternateWebRequestCreator : System.Net.IWebRequestCreate
    {
        /// <summary>
        /// Runs once, before the first instance is created or a static member is used, so the
        /// registration always comes before any Create call.
        /// </summary>
        static AlternateWebRequestCreator()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        public AlternateWebRequestCreator()
        {
        }

        /// <summary>
        /// The URI scheme is not checked, so every URI routed to this creator becomes an
        /// FtpWebRequest.
        /// </summary>
        public System.Net.WebRequest Create
        (
            Uri a
        )
        {
            return new FtpWebRequest(a);
        }

        internal static string FormatText<T0, T1, T2, T3>
        (
            T1 format,
            T0 first,
            T2 second,
            T3 third,
            short key,
            char marker
        ) where T1 : class
        {
            // The double cast requires format to be a string or null at run time, and a null
            // format makes string.Format throw; for example, "{0}/{1}/{2}" with 1, 2 and 3 gives
            // "1/2/3".
            return string.Format((string)(object)format, (object)first, (object)second, (object)third);
        }

        internal static string ConcatText<T0, T1, T2, T3>
        (
            T2 first,
            T3 second,
            T0 third,
            T1 fourth,
            short key,
            int marker
        ) where T0 : class where T1 : class where T2 : class where T3 : class
        {
            // Each argument must be a string or null, and Concat treats null as empty, so "a",
            // "b", null, "d" gives "abd".
            return string.Concat((string)(object)first, (string)(object)second, (string)(object)third, (string)(object)fourth);
        }

        internal static System.Collections.IEnumerator GetElementEnumerator<T0>
        (
            T0 elements,
            short key,
            char marker
        ) where T0 : System.Windows.Forms.Layout.ArrangedElementCollection
        {
            return elements.GetEnumerator();
        }

        internal static System.Collections.IEnumerator GetTreeNodeEnumerator<T0>
        (
            T0 nodes,
            char marker,
            short key
        ) where T0 : System.Windows.Forms.TreeNodeCollection
        {
            return nodes.GetEnumerator();
        }

        internal static decimal GetNumericValue<T0>
        (
            T0 control,
            int marker,
            short key
        ) where T0 : System.Windows.Forms.NumericUpDown
        {
            return control.Value;
        }

        internal static int GetMinutesComponent
        (
            ref TimeSpan span,
            char marker,
            char key
        )
        {
            // Minutes is the component, not the total: 1 h 30 min gives 30, and a negative span
            // gives a value from -59 to 0.
            return span.Minutes;
        }

        internal static string GetButtonText<T0>
        (
            T0 button,
            int marker,
            short key
        ) where T0 : System.Windows.Forms.ToolBarButton
        {
            return button.Text;
        }

        /// <summary>
        /// Auto layout lets the runtime reorder the fields, so the struct has no fixed layout for
        /// native marshaling.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct VisualStyle
        {
            internal Color BackColor;
            internal Color ForeColor;
            internal ViewState TextFont;
            internal System.Windows.Forms.BorderStyle BorderStyle;
            internal Color BorderColor;
            internal int Width;
            internal int Height;
            internal RequestKind Alignment;
        }
    }
}
