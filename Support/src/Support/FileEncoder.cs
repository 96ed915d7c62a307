/*
 * Small conversion helpers for rounding, Base64 in both directions and an HTTP Accept header. A
 * nested loader loads the protobuf-net assembly on demand, caches it, and resolves types from it
 * by name.
 */
using System.Web;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Support
{
    public partial class FileEncoder
    {
        internal static double RoundValue(double value, int key1, int key2)
        {
            // Math.Round rounds halves to even: 2.5 gives 2 and 3.5 gives 4.
            return System.Math.Round(value);
        }

        internal static void SetAcceptHeader<T0, T1>(T1 request, T0 value, int key1, char key2) where T0 : class where T1 : System.Net.HttpWebRequest
        {
            // The cast throws InvalidCastException if value is not a string; null passes through.
            request.Accept = (string)(object)value;
        }

        internal static string EncodeToBase64(string text)
        {
            // Text is UTF-8 encoded first, so "é" becomes two bytes before Base64.
            return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text));
        }

        internal static byte[] LoadBytes(string text)
        {
            // Returns raw bytes, not text; "AQI=" yields {1, 2}, and malformed input throws
            // FormatException.
            return System.Convert.FromBase64String(text);
        }

        // loads the serializer assembly by name and hands out its types
        internal static partial class PayloadLoader
        {
            private const string AssemblyName = "protobuf-net";

            internal static bool IsInitialized;
            private static System.Reflection.Assembly payload;

            static PayloadLoader()
            {
                PersistenceHelper.SerializationFailure.RegisterResolver();
                IsInitialized = false;
            }

            internal static System.Type ResolveType(string name)
            {
                // Loads the assembly if needed; GetType with true throws when the name is not
                // found instead of returning null.
                return Load().GetType(name, true);
            }

            internal static bool IsLoaded()
            {
                return payload != null;
            }

            /// <summary>
            /// Only this method sets IsInitialized, so ResolveType can load the assembly while the
            /// flag stays false; IsLoaded checks the cache instead.
            /// </summary>
            internal static void Initialize<T>()
            {
                if (IsInitialized)
                {
                    return;
                }
                Load();
                // Set after Load, so a failed load leaves the flag false and a later call retries.
                IsInitialized = true;
            }

            private static System.Reflection.Assembly Load()
            {
                if (payload == null)
                {
                    payload = System.Reflection.Assembly.Load(AssemblyName);
                }
                return payload;
            }
        }
    }
}
