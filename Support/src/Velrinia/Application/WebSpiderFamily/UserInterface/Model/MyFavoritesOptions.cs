/*
 * Holds the user's favourite URLs and favourite file-type groups, and supplies the default groups
 * a new instance starts with. Each GetGroup method builds a fresh array of strings resolved at run
 * time, so callers may change the result without affecting later calls. BuildFileTypeSizes wraps
 * those lists into ten FileTypeSizeInfo entries, each tagged with a category key and given its own
 * new SizeRange. Clone copies both arrays so that a copy and its source can be resized or
 * reassigned independently.
 */
using System;
using System.Text;

using Velrinia.WebSpider;
using Support;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
    /// <summary>
    /// Marked serializable, so both public fields take part in serialization.
    /// </summary>
    [Serializable]
    public class MyFavoritesOptions : ICloneable
    {
        /// <summary>
        /// Null when no favourite URLs have been set; a new instance starts with null here.
        /// </summary>
        public string[] myFavoriteURLs;
        /// <summary>
        /// Filled by the constructor with the ten default groups from BuildFileTypeSizes.
        /// </summary>
        public DownloadConstrains.FileTypeSizeInfo[] myFavoriteFileTypes;

        public MyFavoritesOptions()
        {
            this.myFavoriteURLs = null;
            this.myFavoriteFileTypes = BuildFileTypeSizes();
        }

        /// <summary>
        /// Runs once before the first instance is created or a static member is used, so the
        /// resolver is registered before any serialization of this type.
        /// </summary>
        static MyFavoritesOptions()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        /// <summary>
        /// Builds and returns a new 18-entry array on every call; the position of each entry in the
        /// array is fixed.
        /// </summary>
        public static string[] GetGroupOne()
        {
            return new string[]
            {
                BaseForm.ResolveString(1330118384, null, 6),
                SettingsXml.DecodeString(8, '¿', 86943642, null),
                PreferencesPanel3.LookupString(1421704912, 6, 9L),
                ResourceLookup.GetString(309487405, 0, null),
                ParameterEncoder.Decode('ü', 1284314475, typeof(SortOrder2), 7),
                BaseForm.ResolveString(1330118384, null, 0),
                SettingsXml.DecodeString(4, 'Á', 86943660, null),
                PreferencesPanel3.LookupString(1421704912, 8, 14L),
                ResourceLookup.GetString(309487410, 6, null),
                ConfigStore.StringResolver.Resolve(401904085, 9, typeof(OptionsBinding), 1),
                ParameterEncoder.Decode('y', 1284314464, typeof(GeneralOptions.ShutdownActionOption), 6),
                RegistryAccess.DecodeString(605065551, 7, null),
                BaseForm.ResolveString(1330118392, null, 2),
                FlatStyleApplier.DecryptCachedString(null, typeof(BrowserHelper), 1198586010, 8),
                SettingsXml.DecodeString(7, '\u0016', 86943657, null),
                BrowserControl.FeatureSettings.DecodeStringEntry('7', 26, 334939838, 7),
                PreferencesPanel3.LookupString(1421704900, 6, 7L),
                SafeNativeHandle.DecodeString(994728278, null, 0)
            };
        }

        /// <summary>
        /// Returns whatever PageInfo.DefaultExtensions gives, without building a list here.
        /// </summary>
        public static string[] GetPageInfoNames()
        {
            return PageInfo.DefaultExtensions();
        }

        public static string[] GetGroupThree()
        {
            return new string[]
            {
                RegistryAccess.DecodeString(605065559, 5, null),
                FlatStyleApplier.DecryptCachedString(null, typeof(GeneralOptions.ShutdownActionOption), 1198586030, 2),
                SettingsXml.DecodeString(6, '\u0095', 86944102, null),
                SafeNativeHandle.DecodeString(994728283, null, 7),
                ConfigStore.StringResolver.Resolve(401904046, 7, typeof(OptionsPanel2), 4),
                RegistryAccess.DecodeString(605065560, 4, null),
                FlatStyleApplier.DecryptCachedString(null, typeof(AsyncHelpers.HelperException), 1198586023, 1),
                BrowserControl.FeatureSettings.DecodeStringEntry('A', 6, 334939812, 3)
            };
        }

        public static string[] GetGroupFour()
        {
            return new string[]
            {
                ConfigStore.StringResolver.Resolve(401904032, 7, typeof(SettingsPanel), 0),
                RegistryAccess.DecodeString(605065572, 2, null),
                FlatStyleApplier.DecryptCachedString(null, typeof(ImageData), 1198586019, 3),
                BrowserControl.FeatureSettings.DecodeStringEntry('ñ', 22, 334939819, 4),
                SafeNativeHandle.DecodeString(994728285, null, 7),
                ConfigStore.StringResolver.Resolve(401904046, 12, typeof(DownloadWorker), 8),
                RegistryAccess.DecodeString(605065576, 8, null),
                FlatStyleApplier.DecryptCachedString(null, typeof(IItemSink), 1198586044, 6),
                BrowserControl.FeatureSettings.DecodeStringEntry('ø', 21, 334939817, 3),
                PreferencesPanel3.LookupString(1421704903, 3, 10L)
            };
        }

        public static string[] GetGroupFive()
        {
            return new string[]
            {
                ResourceLookup.GetString(309487423, 1, null),
                ParameterEncoder.Decode('ü', 1284314468, typeof(EndpointListForm.HelpLinkHandler), 4),
                BaseForm.ResolveString(1330118342, null, 2),
                SettingsXml.DecodeString(8, 'ï', 86943663, null),
                PreferencesPanel3.LookupString(1421704907, 2, 1L),
                ResourceLookup.GetString(309487423, 7, null),
                ParameterEncoder.Decode('\u008A', 1284314392, typeof(JobQueueState), 2),
                BaseForm.ResolveString(1330118344, null, 6),
                SettingsXml.DecodeString(6, '\u007F', 86943674, null),
                BrowserControl.FeatureSettings.DecodeStringEntry('\u000E', 10, 334939796, 4),
                PreferencesPanel3.LookupString(1421704947, 0, 4L),
                SafeNativeHandle.DecodeString(994728263, null, 7),
                ResourceLookup.GetString(309487306, 8, null),
                ConfigStore.StringResolver.Resolve(401904058, 0, typeof(NativeHelpers), 5),
                ParameterEncoder.Decode('Ï', 1284314384, typeof(ItemBase), 4),
                RegistryAccess.DecodeString(605065581, 7, null),
                BaseForm.ResolveString(1330118344, null, 1),
                FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.WebSpider.ProjectContext.PROJECT_MODE_ENUM), 1198586034, 6),
                SettingsXml.DecodeString(4, 'ß', 86943670, null),
                BrowserControl.FeatureSettings.DecodeStringEntry('W', 1, 334939798, 8),
                PreferencesPanel3.LookupString(1421704948, 1, 12L)
            };
        }

        public static string[] GetGroupSix()
        {
            return new string[]
            {
                SafeNativeHandle.DecodeString(994728267, null, 5),
                ConfigStore.StringResolver.Resolve(401904051, 9, typeof(InteropHelpers.FixedRecordSixteen), 6),
                RegistryAccess.DecodeString(605065586, 6, null),
                FlatStyleApplier.DecryptCachedString(null, typeof(OptionsBinding), 1198586700, 2),
                BaseForm.ResolveString(1330114607, null, 1),
                SafeNativeHandle.DecodeString(994728308, null, 0),
                ConfigStore.StringResolver.Resolve(401904009, 13, typeof(PageInfo.KnownKeys), 2),
                RegistryAccess.DecodeString(605065597, 3, null),
                FlatStyleApplier.DecryptCachedString(null, typeof(BaseForm), 1198586698, 3),
                SettingsXml.DecodeString(3, '\u009F', 86943688, null),
                BrowserControl.FeatureSettings.DecodeStringEntry('<', 24, 334939782, 3),
                PreferencesPanel3.LookupString(1421704952, 4, 1L),
                SafeNativeHandle.DecodeString(994728310, null, 4)
            };
        }

        public static string[] GetGroupSeven()
        {
            return new string[]
            {
                PreferencesPanel3.LookupString(1421704932, 2, 10L),
                ConfigStore.StringResolver.Resolve(401906743, 10, typeof(IEntryStream), 5),
                ResourceLookup.GetString(309487380, 8, null),
                BaseForm.ResolveString(1330118357, null, 6),
                SettingsXml.DecodeString(1, 's', 86943680, null),
                PreferencesPanel3.LookupString(1421704943, 7, 9L),
                ResourceLookup.GetString(309487311, 3, null),
                ParameterEncoder.Decode('/', 1284314379, typeof(ControlHelpers), 5),
                BaseForm.ResolveString(1330118357, null, 8)
            };
        }

        public static string[] GetGroupEight()
        {
            return new string[]
            {
                PreferencesPanel3.LookupString(1421704852, 6, 6L),
                ResourceLookup.GetString(309487316, 3, null),
                ParameterEncoder.Decode('u', 1284314382, typeof(CrawlSession.QueueLimits), 6)
            };
        }

        public static string[] GetGroupNine()
        {
            return new string[]
            {
                RegistryAccess.DecodeString(605065552, 2, null),
                SafeNativeHandle.DecodeString(994728315, null, 3)
            };
        }

        public static string[] GetGroupTen()
        {
            return new string[]
            {
                SettingsXml.DecodeString(4, '%', 86943682, null)
            };
        }

        /// <summary>
        /// Builds the default groups. The group method names do not match the category keys: group
        /// one maps to CategoryKeyThree, group five to Four, group four to Five, group three to
        /// Eight and group ten to Two.
        /// </summary>
        public static DownloadConstrains.FileTypeSizeInfo[] BuildFileTypeSizes()
        {
            string[] groupOneList = GetGroupOne();
            string[] groupFourList = GetGroupFour();
            string[] groupFiveList = GetGroupFive();
            string[] groupSixList = GetGroupSix();
            string[] groupSevenList = GetGroupSeven();
            string[] groupThreeList = GetGroupThree();
            string[] groupEightList = GetGroupEight();
            string[] groupNineList = GetGroupNine();
            // Only list built inline; it holds one string and becomes the CategoryKeyOne entry.
            string[] singleList = new string[]
            {
                ConfigStore.StringResolver.Resolve(401904005, 5, typeof(CrawlSession.ParseStage), 4)
            };
            string[] groupTenList = GetGroupTen();
            // Every entry gets a separate new SizeRange, so changing the size limits of one group
            // does not affect another.
            DownloadConstrains.FileTypeSizeInfo groupOne = new DownloadConstrains.FileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeyThree, groupOneList, new SizeRange());
            DownloadConstrains.FileTypeSizeInfo groupFour = new DownloadConstrains.FileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeyFive, groupFourList, new SizeRange());
            DownloadConstrains.FileTypeSizeInfo groupFive = new DownloadConstrains.FileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeyFour, groupFiveList, new SizeRange());
            DownloadConstrains.FileTypeSizeInfo groupSix = new DownloadConstrains.FileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeySix, groupSixList, new SizeRange());
            DownloadConstrains.FileTypeSizeInfo groupSeven = new DownloadConstrains.FileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeySeven, groupSevenList, new SizeRange());
            DownloadConstrains.FileTypeSizeInfo groupThree = new DownloadConstrains.FileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeyEight, groupThreeList, new SizeRange());
            DownloadConstrains.FileTypeSizeInfo groupEight = new DownloadConstrains.FileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeyNine, groupEightList, new SizeRange());
            DownloadConstrains.FileTypeSizeInfo groupNine = new DownloadConstrains.FileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeyTen, groupNineList, new SizeRange());
            DownloadConstrains.FileTypeSizeInfo single = new DownloadConstrains.FileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeyOne, singleList, new SizeRange());
            DownloadConstrains.FileTypeSizeInfo groupTen = new DownloadConstrains.FileTypeSizeInfo(DownloadConstrains.CategoryKeys.CategoryKeyTwo, groupTenList, new SizeRange());
            // Fixed order of the result: groups one, five, four, six, seven, three, eight, nine,
            // then the single list and group ten. This is the array order, not the order of the
            // category keys.
            DownloadConstrains.FileTypeSizeInfo[] defaultTypes = new DownloadConstrains.FileTypeSizeInfo[10];
            defaultTypes[0] = groupOne;
            defaultTypes[1] = groupFive;
            defaultTypes[2] = groupFour;
            defaultTypes[3] = groupSix;
            defaultTypes[4] = groupSeven;
            defaultTypes[5] = groupThree;
            defaultTypes[6] = groupEight;
            defaultTypes[7] = groupNine;
            defaultTypes[8] = single;
            defaultTypes[9] = groupTen;
            return defaultTypes;
        }

        /// <summary>
        /// Returns a new instance that holds copies of both arrays, made with Array.Clone. That
        /// call copies only the array, so the elements are not cloned any further.
        /// </summary>
        public object Clone()
        {
            MyFavoritesOptions copy = null;
            string[] urls = null;
            DownloadConstrains.FileTypeSizeInfo[] fileTypes = null;

            // A null array stays null in the copy rather than being replaced by defaults.
            if (myFavoriteURLs != null)
            {
                urls = (string[])myFavoriteURLs.Clone();
            }

            if (myFavoriteFileTypes != null)
            {
                fileTypes = (DownloadConstrains.FileTypeSizeInfo[])myFavoriteFileTypes.Clone();
            }

            // The constructor fills in the default file types, but the next two lines overwrite
            // them with the copied arrays, which may be null.
            copy = new MyFavoritesOptions();
            copy.myFavoriteURLs = urls;
            copy.myFavoriteFileTypes = fileTypes;
            return copy;
        }
    }
}
