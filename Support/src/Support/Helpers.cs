/*
 * Collects small static helpers: a routine that reverses part of a character array, plus thin
 * wrappers that set a check box state, assign a web request proxy and compute a hash. The static
 * constructor registers the serialization-failure resolver once, before any helper runs.
 */
namespace Support
{
    using System.Net;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    
    internal static class Helpers
    {
        static Helpers()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        /// <summary>
        /// Swaps the front half of chars[start..end] (end inclusive) with the back half, moving end
        /// down after each swap. For example, start 0 and end 3 give middle 2, so "abcd" becomes
        /// "dcba". With alternate set, even indexes are skipped and end does not move for them, so
        /// "abcd" becomes "adcb".
        /// </summary>
        internal static void QuickSortRange(ref char[] chars, int start, int end, bool alternate)
        {
            int middle = start + (end - start + 1) / 2;
            for (int index = start; index < middle; index++)
            {
                if (alternate && index % 2 == 0)
                {
                    continue;
                }
                char swap = chars[index];
                chars[index] = chars[end];
                chars[end] = swap;
                end--;
            }
        }
        
        internal static void SetChecked<T0>(T0 checkBox, bool value, short c, int d)
            where T0 : System.Windows.Forms.CheckBox
        {
            checkBox.Checked = value;
        }
        
        internal static void SetProxy<T0,
                    T1>(T1 request, T0 proxy, short c, int d)
            where T0 : System.Net.IWebProxy
            where T1 : System.Net.WebRequest
        {
            request.Proxy = proxy;
        }
        
        internal static byte[] ComputeDigest<T0>(T0 algorithm, byte[] data, int c, char d)
            where T0 : System.Security.Cryptography.HashAlgorithm
        {
            return algorithm.ComputeHash(data);
        }
    }
}
