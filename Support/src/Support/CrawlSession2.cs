/*
 * Decides which links found during a crawl become parsing jobs and which become download jobs, and
 * records the accepted URLs in the main job's link set. Initialize copies host, filter and limit
 * settings from a ProjectContext, counts the jobs already queued, and compiles the pattern lists
 * into two RegexRuleTable grids. DispatchJob then routes each PageDescriptor through host, rule,
 * size, duplicate and count checks, using MatchesRules, IsWithinSizeRange and the shared counters.
 * Static helpers normalize URLs, reduce hosts to domains and probe remote content length.
 * Initialize must succeed before DispatchJob is used, because until then the settings fields are
 * null and the limits are -1.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support
{
    public class CrawlSession2 {
        /// <summary>
        /// Lowercased domain taken from the next job's URL through GetDomainName. It is kept across
        /// Initialize calls unless the next job's host falls outside it.
        /// </summary>
        protected string HostName;
        protected ProjectContext Context;
        protected PageInfo CurrentPage;
        protected ParsingConstrains ParsingConstraints;
        protected DownloadConstrains DownloadLimits;
        protected MainJobAdapter MainJob;
        /// <summary>
        /// Link set returned by the main job adapter. Each URL accepted by DispatchJob or TryAddUrl
        /// is added to it through MainJob.AddLink.
        /// </summary>
        protected HashSet<string> VisitedUrls;

        /// <summary>
        /// True when the download constraints contain CategoryKeyTwo. In DispatchJob it makes
        /// SizeFilter the fallback range and turns off the rejection of items that have no size
        /// range.
        /// </summary>
        protected bool SkipDuplicates;
        /// <summary>
        /// True when the download constraints contain CategoryKeyThree. It lets Running items skip
        /// the size check on the download path.
        /// </summary>
        protected bool AllowRedirects;

        protected SizeRange SizeFilter;

        /// <summary>
        /// Cap compared with ParsingJobCount. It is -1 until Initialize replaces it.
        /// </summary>
        private int maxParsingJobs;
        /// <summary>
        /// Both counters start as the number of jobs already known to the context. Each new URL
        /// that reaches a limit check raises its counter by one.
        /// </summary>
        internal volatile int ParsingJobCount;
        internal volatile int DownloadJobCount;

        private RegexRuleTable parsingRules;
        private RegexRuleTable downloadRules;

        /// <summary>
        /// The download cap is held in a SettingsPanel5.State object, so it is read and written
        /// through Value.
        /// </summary>
        private SettingsPanel5.State downloadJobLimit;
   
		public CrawlSession2(ProjectContext context)
		{
            // The defaults are set before Initialize runs. If the context is null, the caps stay
            // at -1 and the rule tables stay empty. Because a count is never below 0, every new
            // item then fails the limit check (0 >= -1).
            this.downloadJobLimit = new SettingsPanel5.State();
            this.maxParsingJobs = -1;
            this.downloadJobLimit.Value = -1;
            this.parsingRules = new RegexRuleTable();
            this.downloadRules = new RegexRuleTable();
            this.Initialize(context);
		}
        /// <summary>
        /// Drops the references to the context and its settings when the object is finalized.
        /// </summary>
        ~CrawlSession2()
        {
            this.Context = null;
            this.CurrentPage = null;
            this.ParsingConstraints = null;
            this.DownloadLimits = null;
        }
        public void Initialize(ProjectContext context)
        {
            // A null context returns at once and leaves every field as it was.
            if (context == null)
            {
                return;
            }
            this.Context = context;
            this.CurrentPage = context.preferences.parsingPreference.pageInfo;
            this.ParsingConstraints = context.parsingConstrains;
            this.DownloadLimits = context.downloadConstrains;
            this.SkipDuplicates = DownloadLimits.ContainsCategory(DownloadConstrains.CategoryKeys.CategoryKeyTwo);
            this.AllowRedirects = DownloadLimits.ContainsCategory(DownloadConstrains.CategoryKeys.CategoryKeyThree);
            this.SizeFilter = DownloadLimits.FindSizeRange();
            // HostChanged reads this.Context, so it must run after the assignment above. HostName
            // is refreshed only when it is unset or the next job lies outside it.
            if (this.HostChanged())
            {
                this.HostName = CrawlSession2.GetDomainName(context.PeekNextJob().url, true);
            }
            this.MainJob = context.mainJobAdapter;
            this.VisitedUrls = context.mainJobAdapter.GetCurrentLinkSet();
            this.maxParsingJobs = this.Context.preferences.parsingPreference.L();
            this.downloadJobLimit.Value = this.Context.preferences.downloadPreference.O();
            // Pending, completed, failed and suspended parsing jobs are summed with the main
            // adapter's job count, so the cap also covers work from earlier runs.
            this.ParsingJobCount = this.Context.pendingParsingJobQueue.J()
                + this.Context.completedParsingJobs.J()
                + this.Context.failedParsingJobs.J()
                + this.Context.suspendedParsingJobs.J()
                + this.Context.mainJobAdapter.JobCount();
            // A sentinel value is replaced by Limits.ReadTimeoutMs before any comparison is made.
            if (this.maxParsingJobs == Limits.DisabledValue)
            {
                this.maxParsingJobs = Limits.ReadTimeoutMs;
            }
            // Download jobs are counted the same way, without the main adapter's count.
            this.DownloadJobCount = this.Context.pendingDownloadJobQueue.J()
                + this.Context.completedDownloadJobs.J()
                + this.Context.failedDownloadJobs.J()
                + this.Context.suspendedDownloadJobs.J();
            if (this.downloadJobLimit.Value == TransferLimits.DefaultResult)
            {
                this.downloadJobLimit.Value = TransferLimits.ReadTimeoutMs;
            }
            // The patterns are compiled last, after both constraint objects are assigned. An
            // invalid pattern makes the Regex constructor throw out of Initialize.
            this.parsingRules.LoadRules(this.ParsingConstraints);
            this.downloadRules.LoadRules(this.DownloadLimits);
        }
        /// <summary>
        /// Returns false when there is no context or no next job. Returns true when HostName is
        /// still null. Otherwise returns true when the next job's host is outside the HostName
        /// domain.
        /// </summary>
        private bool HostChanged()
        {
            if (this.Context == null || this.Context.PeekNextJob() == null)
            {
                return false;
            }
            string host = CrawlSession2.ExtractHost(this.Context.PeekNextJob().url);
            if (this.HostName == null)
            {
                return true;
            }
            return !this.IsInHostDomain(host);
        }
        // the host is the start address's domain, or one of its subdomains
        private bool IsInHostDomain(string host)
        {
            // The host is compared as produced by ExtractHost, which lowercases it, against
            // HostName, which GetDomainName also lowercases.
            return host.Equals(this.HostName) || host.EndsWith(ParameterEncoder.P('\u00A4', 1284315810, typeof(RetryJob), 0) + this.HostName);
        }
        /// <summary>
        /// Returns true when a filter rejects the item. Returns false when the item is added,
        /// already known, or over its cap. isParsing reports which path was taken, and it is set
        /// before any result on that path.
        /// </summary>
        public bool DispatchJob(ref PageDescriptor item, IList<PageDescriptor> parsingList, IList<PageDescriptor> downloadList, ref bool isParsing)
        {
            // item.Title holds the link URL here. It is normalized so that variants differing only
            // in the fragment or in a trailing '/', '\' or '?' count as one URL.
            string url = NormalizeUrl(item.Title);
            bool isNew = !MainJob.AnyLinkSetContains(ref url);
            // An item takes the parsing path if it is not Failed and is either Queued or allowed
            // by the current page's rules for its Slug. Every other item takes the download path.
            if (item.Kind != JobState.Failed
                && (item.Kind == JobState.Queued || this.CurrentPage.IsAllowed(item.Slug)))
            {
                isParsing = true;
                // Only items that are neither Queued nor Running are held to the main-server host
                // rule.
                if (item.Kind != JobState.Queued && item.Kind != JobState.Running && !this.IsSameHost(item.Title))
                {
                    return true;
                }
                if (!this.MatchesRules(this.ParsingConstraints, item, this.parsingRules))
                {
                    return true;
                }
                // Known URLs return before the counter is touched, so duplicates never use up the
                // cap.
                if (!isNew)
                {
                    return false;
                }
                // The counter is raised before the comparison. With a cap of 3 and a count of 3,
                // parsingCount is 3, the counter becomes 4, and since 3 >= 3 the item is not
                // added.
                int parsingCount = this.ParsingJobCount++;
                if (parsingCount >= this.maxParsingJobs)
                {
                    return false;
                }
                parsingList.Add(item);
                MainJob.AddLink(VisitedUrls, ref url);
                return false;
            }
            isParsing = false;
            // A size range configured for the item's Slug comes first. When SkipDuplicates is set,
            // SizeFilter is used if there is none.
            SizeRange sizeRange = this.DownloadLimits.GetSizeRange(item.Slug);
            if (this.SkipDuplicates && sizeRange == null)
            {
                sizeRange = this.SizeFilter;
            }
            // Completed items, and Running items when AllowRedirects is set, skip both the
            // missing-range rejection and the size probe.
            bool ignoreSize = item.Kind == JobState.Completed
                || (item.Kind == JobState.Running && this.AllowRedirects);
            // An item that has no range and no exemption is rejected before any rule is evaluated.
            if (!ignoreSize && !this.SkipDuplicates && sizeRange == null)
            {
                return true;
            }
            if (!this.MatchesRules(this.DownloadLimits, item, this.downloadRules))
            {
                return true;
            }
            // This check runs only when a range applies. It makes a network request for the item's
            // URL, so it comes after the cheaper rule checks.
            if (!ignoreSize && sizeRange != null && !IsWithinSizeRange(item.Title, sizeRange))
            {
                return true;
            }
            if (!isNew)
            {
                return false;
            }
            // Same counting as on the parsing path, measured against the download cap.
            int downloadCount = this.DownloadJobCount++;
            if (downloadCount >= this.downloadJobLimit.Value)
            {
                return false;
            }
            downloadList.Add(item);
            MainJob.AddLink(VisitedUrls, ref url);
            return false;
        }
        public static string NormalizeUrl(string url)
        {
            if (url == null)
            {
                return null;
            }
            int hashIndex = url.LastIndexOf('#');
            if (hashIndex != -1)
            {
                url = url.Substring(0, hashIndex);
            }
            return url.TrimEnd(new char[]
			{
				'/',
				'\\',
				'?'
			});
        }
        /// <summary>
        /// Returns true only when the normalized URL was not in any link set and has now been added
        /// to VisitedUrls.
        /// </summary>
        public bool TryAddUrl(string uri)
        {
            uri = CrawlSession2.NormalizeUrl(uri);
            if (uri == null)
            {
                return false;
            }
            if (this.MainJob.AnyLinkSetContains(ref uri))
            {
                return false;
            }
            this.MainJob.AddLink(this.VisitedUrls, ref uri);
            return true;
        }
        /// <summary>
        /// Drops the port and lowercases the host returned by DownloadWorker.ExtractHost. For
        /// example, "Example.COM:8080" becomes "example.com".
        /// </summary>
        internal static string ExtractHost(string domain_or_url)
        {
            string host = DownloadWorker.ExtractHost(domain_or_url);
            int colonIndex = host.IndexOf(':');
            if (colonIndex != -1)
            {
                host = host.Substring(0, colonIndex);
            }
            return host.ToLower();
        }
        /// <summary>
        /// Only hosts with more than two labels whose last label passes the ObjectConverter.B test
        /// and is at most two characters long get special handling. Every other host goes to
        /// GetBaseDomain.
        /// </summary>
        internal static string GetDomainName(string uri, bool getDomain)
        {
            string host = ExtractHost(uri);
            string[] labels = host.Split(new char[]
			{
				'.'
			});
            if (labels.Length > 2)
            {
                string topLevel = labels[labels.Length - 1];
                if (topLevel.Length > 0 && ObjectConverter.B(topLevel[0], 94, 's') && topLevel.Length <= 2)
                {
                    // When a two-letter last label follows one of a fixed set of second-level
                    // labels, the last three labels are joined with separator strings and
                    // returned.
                    if (topLevel.Length == 2)
                    {
                        string secondLevel = labels[labels.Length - 2];
                        if (secondLevel.Equals(ParameterEncoder.P('\u00DB', 1284314376, typeof(PersistenceHelper.ProjectContextSerializer.lD), 0))
                            || secondLevel.Equals(SettingsXml.DecodeString(4, '[', 86943484, null))
                            || secondLevel.Equals(BrowserControl.FeatureSettings.DecodeStringEntry('\u00DE', 27, 334939940, 5))
                            || secondLevel.Equals(PreferencesPanel3.LookupString(1421704725, 4, 1L))
                            || secondLevel.Equals(SafeNativeHandle.DecodeString(994728394, null, 2))
                            || secondLevel.Equals(ResourceLookup.j(309487232, 8, null))
                            || secondLevel.Equals(ConfigStore.StringResolver.S(401903117, 0, typeof(AttributeTypeAw), 3))
                            || secondLevel.Equals(ParameterEncoder.P('\u0093', 1284316883, typeof(SettingsPanel3), 0)))
                        {
                            return string.Concat(new string[]
                            {
                                labels[labels.Length - 3],
                                ParameterEncoder.P('\u00E3', 1284315813, typeof(SizeRangeForm), 7),
                                secondLevel,
                                ParameterEncoder.P('\u00C8', 1284315811, typeof(ParseOptions), 1),
                                topLevel
                            });
                        }
                    }
                    // Builds suffixes from the right. For a.b.c.xy it tries "xy", "c.xy", "b.c.xy"
                    // and then "a.b.c.xy", and returns the first one for which Dns.Resolve returns
                    // an entry. Lookup errors are swallowed so the loop moves on to the next
                    // suffix.
                    if (getDomain)
                    {
                        string candidate = null;
                        for (int i = labels.Length - 1; i > -1; i--)
                        {
                            if (candidate != null)
                            {
                                candidate = labels[i] + '.' + candidate;
                            }
                            else
                            {
                                candidate = labels[i];
                            }
                            try
                            {
                                if (Dns.Resolve(candidate) is IPHostEntry)
                                {
                                    return candidate;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            return CrawlSession2.GetBaseDomain(uri);
        }
        private static string GetBaseDomain(string domain_or_url)
        {
            domain_or_url = DownloadWorker.ExtractHost(domain_or_url);
            bool dotFound = false;
            int colonIndex = -1;
            for (int i = domain_or_url.Length - 1; i > -1; i--)
            {
                if (domain_or_url[i] == '.')
                {
                    if (dotFound)
                    {
                        if (colonIndex == -1)
                        {
                            return domain_or_url.Substring(i + 1).ToLower();
                        }
                        return domain_or_url.Substring(i + 1, colonIndex - i - 1).ToLower();
                    }
                    dotFound = true;
                }
                else if (domain_or_url[i] == ':')
                {
                    colonIndex = i;
                }
            }
            return domain_or_url.ToLower();
        }
        /// <summary>
        /// When the main-server-only setting is off, every URL counts as the same host.
        /// </summary>
        public bool IsSameHost(string url)
        {
            if (!this.ParsingConstraints.isMainServerOnly)
            {
                return true;
            }
            return this.IsInHostDomain(CrawlSession2.ExtractHost(url));
        }
        /// <summary>
        /// Checks item.Url, then item.Title, then the file name taken from the Title. An inclusion
        /// check fails only if neither its plain substring list nor its include patterns match. An
        /// exclusion check fails if either one matches. Each plain list is read with LoadState.Idle
        /// and compared with the patterns that LoadRules built from the same reader with
        /// LoadState.Loading.
        /// </summary>
        protected bool MatchesRules(IDocumentExporter constraints, PageDescriptor item, RegexRuleTable rules)
        {
            string text = item.Url;
            if (constraints.IsDescriptionInclusionEnabled()
                && !ContainsAny(text, constraints.ReadFields(Defaults.LoadState.Idle))
                && !rules.Matches(RegexRuleTable.RuleMode.Include, RegexRuleTable.RuleCategory.Domains, text))
            {
                return false;
            }
            if (constraints.IsDescriptionExclusionEnabled()
                && (ContainsAny(text, constraints.ReadValues(Defaults.LoadState.Idle))
                    || rules.Matches(RegexRuleTable.RuleMode.Include, RegexRuleTable.RuleCategory.Urls, text)))
            {
                return false;
            }
            text = item.Title;
            if (constraints.IsUrlInclusionEnabled()
                && !ContainsAny(text, constraints.ReadNames(Defaults.LoadState.Idle))
                && !rules.Matches(RegexRuleTable.RuleMode.Include, RegexRuleTable.RuleCategory.Texts, text))
            {
                return false;
            }
            if (constraints.IsUrlExclusionEnabled()
                && (ContainsAny(text, constraints.ReadLinks(Defaults.LoadState.Idle))
                    || rules.Matches(RegexRuleTable.RuleMode.Include, RegexRuleTable.RuleCategory.Patterns, text)))
            {
                return false;
            }
            // The file name is extracted at most once and shared by the inclusion and exclusion
            // checks that follow.
            string fileName = null;
            if (constraints.IsFileNameInclusionEnabled())
            {
                fileName = DownloadWorker.ExtractFileName(ref item.Title, true);
                if (!ContainsAny(fileName, constraints.ReadAliases(Defaults.LoadState.Idle))
                    && !rules.Matches(RegexRuleTable.RuleMode.Include, RegexRuleTable.RuleCategory.Sources, fileName))
                {
                    return false;
                }
            }
            if (constraints.IsFileNameExclusionEnabled())
            {
                if (fileName == null)
                {
                    fileName = DownloadWorker.ExtractFileName(ref item.Title, true);
                }
                if (ContainsAny(fileName, constraints.ReadHistory(Defaults.LoadState.Idle))
                    || rules.Matches(RegexRuleTable.RuleMode.Include, RegexRuleTable.RuleCategory.Keywords, fileName))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// A bound of -1 means that side is open. With both sides open, the method returns true
        /// without a request. Otherwise it compares the response's ContentLength with GetFromBytes
        /// and GetToBytes, and any exception gives false.
        /// </summary>
        public static bool IsWithinSizeRange(string url, SizeRange range)
        {
            bool noLowerBound = -1.0 == range.from;
            bool noUpperBound = -1.0 == range.to;
            if (noLowerBound && noUpperBound)
            {
                return true;
            }
            bool result;
            try
            {
                WebResponse response = WebRequest.Create(url).GetResponse();
                long length = response.ContentLength;
                response.Close();
                bool aboveLower = noLowerBound || length >= range.GetFromBytes();
                if (!aboveLower)
                {
                    result = false;
                }
                else
                {
                    result = noUpperBound || length <= range.GetToBytes();
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }
        public static string ExtractRelativePath(string url)
        {
            int hashIndex = url.LastIndexOf('#');
            if (hashIndex != -1)
            {
                url = url.Substring(0, hashIndex);
            }
            if (url[url.Length - 1] == '/')
            {
                return null;
            }
            int slashIndex = url.LastIndexOf('/');
            if (slashIndex == -1)
            {
                return PreferencesPanel3.LookupString(1421701377, 0, 11L);
            }
            if (slashIndex == url.IndexOf(':') + 2)
            {
                return null;
            }
            int dotIndex = url.LastIndexOf('.');
            // A dot before the last slash belongs to the host or a folder, not to the file name,
            // so the result is null.
            if (slashIndex >= dotIndex)
            {
                return null;
            }
            int queryIndex = url.LastIndexOf('?');
            if (queryIndex == -1)
            {
                return url.Substring(dotIndex + 1).ToLower();
            }
            if (queryIndex >= dotIndex)
            {
                return url.Substring(dotIndex + 1, queryIndex - dotIndex - 1).ToLower();
            }
            return null;
        }
        /// <summary>
        /// Lowercases the text but not the entries, so an entry matches only in the form it is
        /// stored in. A null text or null list returns false.
        /// </summary>
        public static bool ContainsAny(string uri, string[] found)
        {
            if (uri == null || found == null)
            {
                return false;
            }
            uri = uri.ToLower();
            for (int i = 0; i < found.Length; i++)
            {
                if (uri.IndexOf(found[i]) != -1)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Forwards to ShowDialog. The key and seed arguments are not read.
        /// </summary>
        internal static DialogResult ShowDialogResult<T>(T dialog, char key, short seed) where T : CommonDialog
        {
            return dialog.ShowDialog();
        }
        /// <summary>
        /// Returns the current ServicePointManager.SecurityProtocol. The key and seed arguments are
        /// not read.
        /// </summary>
        internal static SecurityProtocolType GetSecurityProtocol(int key, short seed)
        {
            return ServicePointManager.SecurityProtocol;
        }

        /// <summary>
        /// Casts text to string through object, so an argument of any other class type throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetToolTip<E, I>(E button, I text, short key, short seed) where E : ToolBarButton where I : class
        {
            button.ToolTipText = (string)(object)text;
        }

        /// <summary>
        /// Sets the credential's user name with the same cast rule as SetToolTip.
        /// </summary>
        internal static void SetCredentialUser<h0, h1>(h0 credential, h1 userName, short key, short seed) where h0 : NetworkCredential where h1 : class
        {
            credential.UserName = (string)(object)userName;
        }
        /// <summary>
        /// Holds a 2×6 grid of pattern lists indexed by RuleMode and RuleCategory. A null cell
        /// means no patterns.
        /// </summary>
        protected internal class RegexRuleTable
        {
            private List<Regex>[,] patterns;
            public RegexRuleTable() {
                this.patterns = new List<Regex>[2, 6];
            }
            /// <summary>
            /// A null or empty input sets the cell to null, so Matches returns false for it.
            /// Otherwise the existing list is cleared and reused. Include patterns become
            /// WinFormsHelpers.PatternRegex and Exclude patterns become plain Regex, both
            /// case-insensitive.
            /// </summary>
            private void SetPatterns(RuleMode mode, RuleCategory category, string[] values) {
                if (values == null || values.Length == 0)
                {
                    this.patterns[(int)mode, (int)category] = null;
                    return;
                }
                if (this.patterns[(int)mode, (int)category] == null)
                {
                    this.patterns[(int)mode, (int)category] = new List<Regex>();
                }
                else
                {
                    this.patterns[(int)mode, (int)category].Clear();
                }
                List<Regex> validator = this.patterns[(int)mode, (int)category];
                for (int i = 0; i < values.Length; i++)
                {
                    string pattern = values[i];
                    if (mode == RuleMode.Include)
                    {
                        validator.Add(new WinFormsHelpers.PatternRegex(pattern, RegexOptions.IgnoreCase));
                    }
                    else if (mode == RuleMode.Exclude)
                    {
                        validator.Add(new Regex(pattern, RegexOptions.IgnoreCase));
                    }
                    else
                    {
                        throw new Exception(SettingsXml.DecodeString(0, 'n', 86943467, null));
                    }
                }
            }
            /// <summary>
            /// Readers called with LoadState.Loading fill the Include row, and the same readers
            /// called with LoadState.Loaded fill the Exclude row. Each reader maps to one category.
            /// </summary>
            public void LoadRules(IDocumentExporter constrains) {
                this.SetPatterns(RuleMode.Include, RuleCategory.Domains, constrains.ReadFields(Defaults.LoadState.Loading));
                this.SetPatterns(RuleMode.Include, RuleCategory.Urls, constrains.ReadValues(Defaults.LoadState.Loading));
                this.SetPatterns(RuleMode.Include, RuleCategory.Texts, constrains.ReadNames(Defaults.LoadState.Loading));
                this.SetPatterns(RuleMode.Include, RuleCategory.Patterns, constrains.ReadLinks(Defaults.LoadState.Loading));
                this.SetPatterns(RuleMode.Include, RuleCategory.Sources, constrains.ReadAliases(Defaults.LoadState.Loading));
                this.SetPatterns(RuleMode.Include, RuleCategory.Keywords, constrains.ReadHistory(Defaults.LoadState.Loading));
                this.SetPatterns(RuleMode.Exclude, RuleCategory.Domains, constrains.ReadFields(Defaults.LoadState.Loaded));
                this.SetPatterns(RuleMode.Exclude, RuleCategory.Urls, constrains.ReadValues(Defaults.LoadState.Loaded));
                this.SetPatterns(RuleMode.Exclude, RuleCategory.Texts, constrains.ReadNames(Defaults.LoadState.Loaded));
                this.SetPatterns(RuleMode.Exclude, RuleCategory.Patterns, constrains.ReadLinks(Defaults.LoadState.Loaded));
                this.SetPatterns(RuleMode.Exclude, RuleCategory.Sources, constrains.ReadAliases(Defaults.LoadState.Loaded));
                this.SetPatterns(RuleMode.Exclude, RuleCategory.Keywords, constrains.ReadHistory(Defaults.LoadState.Loaded));
            }
            /// <summary>
            /// Returns true as soon as any pattern in the cell matches. Null data or an empty cell
            /// gives false.
            /// </summary>
            public bool Matches(RuleMode mode, RuleCategory category, string data) {
                if (data == null)
                {
                    return false;
                }
                List<Regex> validator = this.patterns[(int)mode, (int)category];
                if (validator == null)
                {
                    return false;
                }
                foreach (Regex pattern in validator)
                {
                    if (pattern.IsMatch(data))
                    {
                        return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// These values index the second dimension of the grid, so they must stay within 0 to
            /// 5.
            /// </summary>
            public enum RuleCategory : int {
                Domains = 0,
                Urls = 1,
                Texts = 2,
                Patterns = 3,
                Sources = 4,
                Keywords = 5,
            }
            /// <summary>
            /// These values index the first dimension of the grid, so they must stay within 0 to 1.
            /// </summary>
            public enum RuleMode : int {
                Include = 0,
                Exclude = 1,
            }
        }

        /// <summary>
        /// Holds only fields. The constructor assigns none of them, so the controls and strings
        /// start as null and IsConfirmed starts as false.
        /// </summary>
        internal sealed class PreviewForm {
            internal System.ComponentModel.Container components;
            internal string Title;
            internal string Message;
            internal System.Windows.Forms.Panel ContentPanel;
            internal System.Windows.Forms.PictureBox LogoBox;
            internal System.Windows.Forms.Label TitleLabel;
            internal System.Windows.Forms.Label DetailLabel;
            internal System.Windows.Forms.TextBox InputBox;
            internal System.Windows.Forms.Label StatusLabel;
            internal System.Windows.Forms.Label HintLabel;
            internal bool IsConfirmed;
            internal PreviewForm() {
            }
        }
    }
}
