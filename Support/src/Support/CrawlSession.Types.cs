/*
 * Sets up shared statics for CrawlSession once, including a limit, two encodings, a '~' separator
 * set and a table of sixteen extension strings. NotifyListeners calls Callback up to twice for one
 * level: first for ImportedSheets only when that level is within the depth constraint, then for
 * ExcludeRules and Jobs in every case. Between the two calls it signals the owner's workAvailable
 * handle if imported sheets or pending parse jobs are waiting. ImportToken.ParseLine trims a
 * token's text and strips quotes or a fixed wrapper, moving Offset past what it removes.
 */
using System;
using System.Text;
using System.Threading;
using Velrinia.WebSpider;

namespace Support
{
    public partial class CrawlSession : DownloadJob2, IEntryCollection
    {
        // Support.CrawlSession
        static CrawlSession()
        {
            // Computed once from a decoded string and the '.' character, so every session shares
            // the same value.
            DefaultLimit = RequestHelper.LastIndexOfChar<string>(SafeNativeHandle.DecodeString(994727178, null, 3), '.', 277, 331);
            InitialLinkCapacity = 100;
            InitialPageCapacity = 100;
            // Both encodings are resolved once here and shared by all instances.
            DefaultEncoding = ByteArrayHelper.PictureBoxHelper.P<Encoding, string>(PatternRegex.ResolveEncoding(833, '\u0378'), SettingsXml.DecodeString(2, '¸', 86947924, null), 626, 522);
            AltEncoding = ByteArrayHelper.PictureBoxHelper.P<Encoding, string>(PatternRegex.ResolveEncoding(816, '̉'), SettingsXml.DecodeString(3, '}', 86948737, null), 323, 315);
            ByteType = typeof(byte);
            // ParseLine trims these characters from token text.
            SeparatorChars = new char[] { '~' };
            KnownExtensions = new string[]
            {
                SafeNativeHandle.DecodeString(994725522, null, 0),
                ByteArrayHelper.j(309491930, 3, null),
                FlatStyleApplier.DecryptCachedString(null, typeof(SymmetricCipher), 1198580787, 8),
                ByteArrayHelper.j(309491940, 6, null),
                FlatStyleApplier.DecryptCachedString(null, typeof(SavePreference), 1198580798, 8),
                ByteArrayHelper.j(309491948, 3, null),
                FlatStyleApplier.DecryptCachedString(null, typeof(NativeHelpers), 1198580787, 2),
                ByteArrayHelper.j(309491944, 0, null),
                FlatStyleApplier.DecryptCachedString(null, typeof(JN), 1198580938, 6),
                ByteArrayHelper.j(309491962, 8, null),
                FlatStyleApplier.DecryptCachedString(null, typeof(DownloadJob.DownloadResult), 1198580932, 3),
                ByteArrayHelper.j(309491966, 1, null),
                FlatStyleApplier.DecryptCachedString(null, typeof(AuthEntry), 1198580930, 0),
                ByteArrayHelper.j(309491952, 8, null),
                FlatStyleApplier.DecryptCachedString(null, typeof(FileItem), 1198580956, 1),
                ByteArrayHelper.j(309491846, 3, null)
            };
        }

        // Support.CrawlSession
        protected void NotifyListeners(short level)
        {
            // A depth of -1 means no limit; with depth 2, levels 0 to 2 pass and level 3 skips
            // this callback.
            if (State.Constraints.depth == -1 || level <= State.Constraints.depth)
            {
                // Arguments go in the order level, imported sheets, base queue, kind.
                Callback.Invoke(this.Cache, new object[] { level, ImportedSheets, base.queue, base.Kind });
            }
            // The worker is woken only if either source holds work; with both empty, no signal is
            // sent.
            if (ImportedSheets.Count > 0 || Project.pendingParsingJobQueue.GetCount() > 0)
            {
                ConfigMap.SignalHandle<EventWaitHandle>(Owner.workAvailable, '̫', '̔');
            }
            // Runs whatever the depth, so the rules and jobs callback happens even for levels the
            // first check skips.
            Callback.Invoke(this.Cache, new object[] { level, ExcludeRules, Jobs, base.Kind });
        }
        // Support.CrawlSession
        public bool HasItems()
        {
            // Reads the flag that EnableFlag sets; nothing shown here clears it.
            return this.State.IsActive;
        }
        // Support.CrawlSession
        internal void EnableFlag()
        {
            this.State.IsActive = true;
        }
        // Support.CrawlSession.QueueLimits
        internal sealed class QueueLimits
        {
            /// <summary>
            /// Fixed sizes shared by the class; SmallLimit and MediumLimit both hold 150000.
            /// </summary>
            public static readonly int MaxPages = 2000000;

            public static readonly int SmallLimit = 150000;

            public static readonly int MaxBytes = 4000000;

            public static readonly int ChunkSize = 250000;

            public static readonly int MediumLimit = 150000;

            public static readonly int LargeLimit = 300000;
        }
        // Support.CrawlSession
        public struct ImportToken
        {
            // Support.CrawlSession.ImportToken
            public string Text;

            // Support.CrawlSession.ImportToken
            public int Offset;

            // Support.CrawlSession.ImportToken
            public int Length;

            // Support.CrawlSession.ImportToken
            public ImportToken(string text, int offset)
            {
                // ParseLine later overwrites Length from the final Text.
                this.Length = LinkTagDialog.x<string>(text, 317, 'ĺ');
                this.Text = text;
                this.Offset = offset;
            }
            // Support.CrawlSession.ImportToken
            public static void ParseLine(ref CrawlSession.ImportToken token)
            {
                // Works on a local copy, leaving token.Text unchanged until a strip succeeds, so
                // offset lookups below use the untrimmed text.
                string text = token.Text;
                text = ObjectHelpers.TrimText<string>(text, 568, 600);
                // The '~' separators are removed between two other trims.
                text = OptionsPanel.TrimText<string>(text, CrawlSession.SeparatorChars, 479, 'Ɩ');
                text = ObjectHelpers.TrimText<string>(text, 499, 403);
                // If trimming leaves nothing, the method returns with Text, Offset and Length
                // exactly as they were.
                if (LinkTagDialog.x<string>(text, 563, 'ȴ') < 1)
                {
                    return;
                }
                // Only a leading single or double quote triggers quote stripping.
                char quote = ElementCollection.ElementEnumerator.GetCharAt<string>(text, 0, 131, '\u0091');
                if (quote == '\'' || quote == '"')
                {
                    text = OptionsPanel.TrimText<string>(text, new char[]
                    {
                        quote
                    }, 863, '̕');
                    // Offset is advanced using the old Text before it is replaced, so it keeps
                    // pointing into the source string.
                    token.Offset += ConfigStore.Y<string>(token.Text, quote, 35, 33) + 1;
                    token.Text = text;
                }
                if (UpdateChecker.MatchString<string, string>(text, BrowserControl.FeatureSettings.DecodeStringEntry('á', 2, 334944685, 4), 718, 683)
                    && UpdateChecker.MatchString<string, string>(text, BrowserControl.FeatureSettings.DecodeStringEntry('S', 31, 334944673, 8), 540, 632))
                {
                    // Starts at index 6 and drops twelve from the helper's count, cutting six
                    // characters from each end.
                    text = text.Substring(6, LinkTagDialog.x<string>(text, 2, '\u0005') - 12);
                    // Offset grows by the marker's index in the old Text plus six; if IndexOf
                    // returns -1, it grows by only five.
                    token.Offset = token.Offset + (token.Text.IndexOf(BrowserControl.FeatureSettings.DecodeStringEntry(']', 0, 334944680, 1)) + 6);
                    token.Text = text;
                }
                // On every non-empty path, Length is resynced to the final Text.
                token.Length = token.Text.Length;
            }
        }
        // Support.CrawlSession
        protected internal struct LinkInfo
        {
            // Support.CrawlSession.LinkInfo
            public string Url;

            // Support.CrawlSession.LinkInfo
            public bool IsFollow;

            // Support.CrawlSession.LinkInfo
            public LinkInfo(string url, bool isFollow)
            {
                // Pairs a URL with whether the link is to be followed.
                this.Url = url;
                this.IsFollow = isFollow;
            }
        }
        // Support.CrawlSession
        protected internal enum ParseStage : int
        {

            // Support.CrawlSession.ParseStage
            Begin = 1,

            // Support.CrawlSession.ParseStage
            Body = 9,

            // Support.CrawlSession.ParseStage
            Head = 0,

            // Support.CrawlSession.ParseStage
            Tail = 8,

            // Support.CrawlSession.ParseStage
            Idle = 0,

            // Support.CrawlSession.ParseStage
            Ready = 1,
        }
        // Support.CrawlSession
        protected enum FetchMode : byte
        {

            // Support.CrawlSession.FetchMode
            Unknown = 0,

            // Support.CrawlSession.FetchMode
            Get = 1,

            // Support.CrawlSession.FetchMode
            Post = 2,

            // Support.CrawlSession.FetchMode
            HeadOnly = 3,
        }
    }
}
