namespace Support {
    using System;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// This class is used to ensure that there is only one instance of this application running at a time.
    /// </summary>
    public class MutexHelper {
        private static Mutex q;

        public static void ActivateForm(Form a) {
            a.FormClosed += new FormClosedEventHandler(OnFormClosed);
            NullFrame.ShowAndRefresh<Control>(a, 681, 'ˈ');

            a.Activate();
            a.BringToFront();
        }

        /// <summary>
        /// This event handler is used to make sure the instance is destroyed when this form closes.
        /// </summary>
        /// <param name="sender">
        /// This is the object that sent this event.
        /// </param>
        /// <param name="e">
        /// This is the event arguments.
        /// </param>
        private static void OnFormClosed(object sender, FormClosedEventArgs e) {
            ReleaseInstance();
        }

        /// <summary>
        /// This method is used to try to take the instance lock for this application.
        /// </summary>
        /// <returns>
        /// The return value is true if the instance lock was taken by this application instance.
        /// </returns>
        public static bool TryAcquire()
        {
            return AcquireNamed(ref q, ItemList.ItemEnumerator.GetApplicationInfo(522, 'ɧ'));
        }

        internal static bool AcquireNamed(ref Mutex mutexInstance, string a) {
            if (mutexInstance != null)
                return false;

            mutexInstance = new Mutex(false, a);

            bool createdNew = mutexInstance.WaitOne(TimeSpan.Zero, false);

            if (!createdNew) {
                mutexInstance.Close();
                mutexInstance = null;
            }

            return createdNew;
        }

        private static void ReleaseInstance() {
            ReleaseMutex(ref q);
        }

        internal static void ReleaseMutex(ref Mutex mutexInstance) {
            mutexInstance.ReleaseMutex();
            mutexInstance.Close();

            mutexInstance = null;
        }

        static MutexHelper()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }
    }
}
