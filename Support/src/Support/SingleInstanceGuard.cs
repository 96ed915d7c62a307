namespace Support {
    /// <summary>
    /// This class is used to determine whether this is the only running instance of the application.
    /// </summary>
    public class SingleInstanceGuard {
        /// <summary>
        /// This method is used to determine whether or not this application instance is the first one.
        /// </summary>
        /// <returns>
        /// The return value is true if no other instance of this application holds the instance lock.
        /// </returns>
        public static bool IsFirstInstance() {
            return MutexHelper.AcquireNamed(ref M, ItemList.ItemEnumerator.GetApplicationInfo(383, 'Ē') + PreferencesPanel3.LookupString(1421701406, 3, 9L));
        }

        private static System.Threading.Mutex M;

        static SingleInstanceGuard()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }
    }
}
