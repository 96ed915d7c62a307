/*
 * Static one-line helpers, each forwarding to a single framework member: reading a member name
 * from a lambda, joining three values, testing a Hashtable key, listing properties or resource
 * names, showing a toolbar button, and reading a clicked column.
 */
using System;
using System.Collections;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Linq.Expressions;
using System.Management;
using System.Reflection;
using System.Web;
using System.Windows.Forms;
using SHDocVw;

namespace Support
{
    public static class MemberHelpers
    {
        public static string GetMemberName<TSource, TValue>(Expression<Func<TSource, TValue>> expression)
        {
            // The body must be a member access, or the cast throws; for x => x.Address.City the
            // result is "City", the last member only.
            return ((MemberExpression) expression.Body).Member.Name;
        }

        internal static string JoinThree<T0, T1, T2>(T1 first, T2 second, T0 third, short seed, int key)
        {
            // The parts are joined in argument order first, second, third, so the value passed
            // last appears last; null parts become empty text.
            return string.Concat(first, second, third);
        }

        internal static bool HashtableContains<T0, T1>(T1 table, T0 key, short seed, short salt) where T1 : Hashtable
        {
            return table.Contains(key);
        }

        internal static PropertyInfo[] GetPropertiesByFlags<T0>(T0 type, BindingFlags flags, int seed, char salt) where T0 : Type
        {
            return type.GetProperties(flags);
        }

        internal static void SetButtonVisible<T0>(T0 button, bool visible, short seed, short salt) where T0 : ToolBarButton
        {
            button.Visible = visible;
        }

        internal static string[] GetResourceNames<T0>(T0 assembly, int seed, short salt) where T0 : Assembly
        {
            return assembly.GetManifestResourceNames();
        }

        internal static int GetColumnIndex<T0>(T0 args, char seed, char salt) where T0 : ColumnClickEventArgs
        {
            return args.Column;
        }
    }
}
