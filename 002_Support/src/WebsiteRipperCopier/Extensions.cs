using System.Web;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Support
{
    public partial class FileEncoder
    {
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
