/*
 * A serializable, cloneable set of options for how mirrored pages treat links and file names. The
 * constructor takes its two boolean defaults from FeatureFlags, and Clone copies each field into a
 * fresh instance, cloning the tag as well.
 */
namespace Velrinia.WebSpider
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class MirroringPreference : ICloneable
    {
        public bool shouldLocalizeLinks;
        public bool shouldAppendDefaultPageFileExtension;
        public UnretrievedLinkPreference unretrievedLinkPreference;
        public FileNameConversionPreference fileNameConversionPreference;
        public FileNameConversionFormat fileNameConversionFormat;
        public string unretrievedLinkMessage;
        public object tag;

        static MirroringPreference()
        {
            Support.PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        /// <summary>
        /// Defaults: the two booleans follow FeatureFlags (true once its static constructor has
        /// run), unretrieved links point to an explanation message, no names are converted, and
        /// fileNameConversionFormat stays 0, which is HashCode.
        /// </summary>
        public MirroringPreference()
        {
            this.shouldLocalizeLinks = Support.FeatureFlags.IsReady;
            this.shouldAppendDefaultPageFileExtension = Support.FeatureFlags.IsEnabled;
            this.unretrievedLinkPreference = Velrinia.WebSpider.MirroringPreference.UnretrievedLinkPreference.LinkToMessageForExplanation;
            this.fileNameConversionPreference = Velrinia.WebSpider.MirroringPreference.FileNameConversionPreference.DoNotConvertAnyFileNames;
            this.unretrievedLinkMessage = null;
            this.tag = null;
        }

        public object Clone()
        {
            // Starting from new gives the defaults, which the following lines overwrite field by
            // field.
            MirroringPreference preference = new MirroringPreference();
            preference.shouldLocalizeLinks = this.shouldLocalizeLinks;
            preference.shouldAppendDefaultPageFileExtension = this.shouldAppendDefaultPageFileExtension;
            preference.unretrievedLinkPreference = this.unretrievedLinkPreference;
            preference.fileNameConversionPreference = this.fileNameConversionPreference;
            preference.fileNameConversionFormat = this.fileNameConversionFormat;
            // Sharing the string reference is enough because strings are immutable.
            preference.unretrievedLinkMessage = this.unretrievedLinkMessage;
            if (this.tag != null)
            {
                // The tag is cloned through ICloneable, so a non-null tag of another type throws
                // InvalidCastException; a null tag stays null as set by the constructor.
                preference.tag = ((ICloneable)this.tag).Clone();
            }
            return preference;
        }


        public enum FileNameConversionFormat : short
        {
            HashCode = 0,
            ISO_9660_8_3 = 1,
            Joliet = 2,
            LongFileNames = 3,
            MacintoshHFS = 4,
            UDF = 5
        }

        public enum FileNameConversionPreference : short
        {
            /// <summary>
            /// Values are plain codes, not bit flags; -1 turns conversion off.
            /// </summary>
            DoNotConvertAnyFileNames = -1,
            ConvertBothPageAndMediaFileNames = 2,
            ConvertOnlyMediaFileNames = 1,
            ConvertOnlyPageFileNames = 0
        }

        public enum UnretrievedLinkPreference : short
        {
            LinkToFileDirectory = 2,
            LinkToFileLocation = 3,
            LinkToInternetAddress = 1,
            LinkToMessageForExplanation = 0
        }
    }
}
