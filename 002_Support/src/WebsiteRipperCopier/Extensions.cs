using System.Web;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Support
{
    public partial class FileEncoder
    {
        internal static double RoundValue(double value, int key1, int key2)
        {
            return System.Math.Round(value);
        }

        internal static void SetAcceptHeader<T0, T1>(T1 request, T0 value, int key1, char key2) where T0 : class where T1 : System.Net.HttpWebRequest
        {
            request.Accept = (string)(object)value;
        }

        internal static partial class PayloadLoader
        {
            static PayloadLoader()
            {
                PersistenceHelper.SerializationFailure.RegisterResolver();
                IsInitialized = false;
            }
        }
    }
}
