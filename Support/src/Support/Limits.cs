/*
 * Holds shared integer limits as static read-only fields; ParsingPreference.GetPriorityLevel uses
 * ReadTimeoutMs as its upper bound and DisabledValue as its fallback.
 */
namespace Support {
    internal sealed class Limits {
        public static readonly int MaxRetries = 3;
        public static readonly int MaxConcurrentRequests = 10;
        public static readonly int ConnectionTimeoutMs = 150000;
        public static readonly int ReadTimeoutMs = 150000;
        public static readonly int DisabledValue = 0;
        public static readonly int MaxResponseBytes = 2000000;
        public static readonly int MinimumValue = 0;
    }
}
