/*
 * Two static flags, both set true once the static constructor has registered the resolver;
 * MirroringPreference reads them as defaults.
 */
namespace Support
{
    internal sealed class FeatureFlags
    {
        public static readonly bool IsReady;
        public static readonly bool IsEnabled;
        public FeatureFlags()
        {
        }

        static FeatureFlags()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
            IsReady = true;
            IsEnabled = true;
        }
    }
}
