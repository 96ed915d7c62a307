using Support;
using System;
using System.Threading;

namespace Velrinia.WebSpider
{
    [Serializable]
    public class DownloadPreference : SettingsBase, ICloneable, System.Runtime.Serialization.IDeserializationCallback
    {
        // priority of the threads must be sufficiently low 
        // because Spider runs simultaneously to object building and its parsing. 
        // We don't wan't it to influence of downloading process;
        internal sealed class Defaults {
            public static readonly ThreadPriority DefaultThreadPriority;
            public static readonly int DefaultConnectionNumber, DefaultTimeoutSec, DefaultRetries, DefaultPauseSec, UnsetState;
            static Defaults() {
                PersistenceHelper.SerializationFailure.RegisterResolver();
                DefaultThreadPriority = ThreadPriority.Lowest;
                DefaultConnectionNumber = 3;
                DefaultTimeoutSec = 30;
                DefaultRetries = 1;
                DefaultPauseSec = 0;
                UnsetState = -1;
            }
        }

        public ThreadPriority threadPriority;
        public int connectionNumber;
        public int connectionTimeoutSec;
        public int connectionRetries;
        public int connectionPauseSec;
        public object tag;
        [NonSerialized]
        private int currentState = Defaults.UnsetState;

        static DownloadPreference() {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        public DownloadPreference() {
            ApplyDefaults();
        }
        
        public void ApplyDefaults() {
            threadPriority = Defaults.DefaultThreadPriority;

            connectionTimeoutSec = Defaults.DefaultTimeoutSec;

            connectionRetries = Defaults.DefaultRetries;

            connectionPauseSec = Defaults.DefaultPauseSec;

            connectionNumber = Defaults.DefaultConnectionNumber;

            currentState = Defaults.UnsetState;
        }

        #region System.Runtime.Serialization.IDeserializationCallback Members
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            currentState = Defaults.UnsetState;
        }
        #endregion
        
        #region ICloneable Members
        public Object Clone() { DownloadPreference that;
            that = new DownloadPreference();
            that.threadPriority = this.threadPriority;
            that.connectionTimeoutSec = this.connectionTimeoutSec;
            that.connectionRetries = this.connectionRetries;
            that.connectionPauseSec = this.connectionPauseSec;
            that.connectionNumber = this.connectionNumber;
            if (this.tag != null)
                that.tag = ((ICloneable)this.tag).Clone();
            that.currentState = this.currentState;
            return that;
        }
        #endregion

        public int GetCurrentState() {
            if (currentState == Defaults.UnsetState) {
                return TransferLimits.DefaultResult;
            }
            if (currentState <= TransferLimits.ReadTimeoutMs) {
                return currentState;
            }
            return TransferLimits.DefaultResult;
        }

        public int O() {
            return GetCurrentState();
        }

        public void SetCurrentState(int state) {
            currentState = state;
        }
    }
}
