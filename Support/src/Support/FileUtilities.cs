/*
 * Thin static accessors that each return one property or factory result, delegate types for job
 * callbacks, and a holder for the options form controls. The extra short, char or int arguments on
 * the accessors are never read.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support
{
    public class FileUtilities
    {
        public FileUtilities()
        {
        }

        static FileUtilities()
        {
            // Runs the shared resolver registration before any member of this class is first used.
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        internal static DateTime GetLastWriteTime<T0>(T0 info, short reserved1, short reserved2) where T0 : System.IO.FileSystemInfo
        {
            return info.LastWriteTime;
        }

        internal static SHA1 CreateSha1(char reserved1, short reserved2)
        {
            // SHA1.Create returns a new instance on every call, so each caller owns and disposes
            // its own.
            return SHA1.Create();
        }

        internal static System.Drawing.Color GetMouseOverColor<T0>(T0 appearance, int reserved1, short reserved2) where T0 : System.Windows.Forms.FlatButtonAppearance
        {
            return appearance.MouseOverBackColor;
        }

        public delegate void ContentStore(short level, System.Collections.Generic.IList<PageDescriptor> pages, JobQueue queue, JobType parent);

        public delegate void CompletionDelegate(JobType job);

        public delegate void TertiaryOptions(JobType job);

        public delegate void CounterRecord(JobType job, string url);

        /// <summary>
        /// Groups the options form controls; every field starts null because the constructor
        /// assigns none.
        /// </summary>
        internal sealed class OptionsControls
        {
            internal TextBox UrlBox;

            internal TextBox FolderBox;

            internal Label StatusLabel;

            internal TextBox PatternBox;

            internal ComboBox FormatCombo;

            internal System.Windows.Forms.ComboBox EncodingCombo;

            internal Button BrowseButton;

            internal SizeRange SizeLimit;

            internal OptionsControls()
            {
            }
        }
    }
}
