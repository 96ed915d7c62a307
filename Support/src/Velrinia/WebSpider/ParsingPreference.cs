/*
 * Holds a project's parsing preferences: thread priority, connection timing, page info, link tags
 * and script settings. The constructor and ResetToDefaults take their defaults from
 * PreferenceDefaults. Clone copies every field and clones the collections. A non-serialized state
 * value is copied by Clone but reset to InvalidState after deserialization, and GetPriorityLevel
 * reads it within bounds taken from Limits.
 */
using System;
using Velrinia.Utility.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Threading;

namespace Velrinia.WebSpider {
	/// <summary>
	/// Parsing preferences for a project.
	/// This class is Serializable.
	/// </summary>
	[Serializable()]
	public class ParsingPreference : Support.SettingsBase, ICloneable, IDeserializationCallback {
		/// <summary>
		/// Starts at InvalidState, -1, until SetState is called.
		/// </summary>
		[NonSerialized] private int currentState = ParsingPreference.PreferenceDefaults.InvalidState;
		public ParsingPreference() {
			ResetToDefaults();
		}
		
		/// <summary>
		/// Collections are replaced with new instances, not cleared, so code still holding the old
		/// collections keeps the old contents; scriptTagAttributeCollection is left as it is.
		/// </summary>
		public void ResetToDefaults() {
			threadPriority = ParsingPreference.PreferenceDefaults.DefaultPriority;
			connectionTimeoutSec = ParsingPreference.PreferenceDefaults.DefaultTimeoutSec;
			connectionRetries = ParsingPreference.PreferenceDefaults.DefaultRetries;
			connectionPauseSec = ParsingPreference.PreferenceDefaults.DefaultPauseSec;
			shouldParseScripts = true;
			pageInfo = new PageInfo();
			linkTagCollection = new LinkTagCollection();
			tag = new ObjectWarehouse();
			currentState = ParsingPreference.PreferenceDefaults.InvalidState;
		}

		public int GetPriorityLevel() {
            // Returns the stored state only when it has been set and is at most
            // Limits.ReadTimeoutMs; otherwise returns DisabledValue. For example, 5000 gives 5000,
            // 200000 gives 0, and an unset state gives 0.
            if (currentState != ParsingPreference.PreferenceDefaults.InvalidState) {
                if (currentState <= Support.Limits.ReadTimeoutMs) {
                    return currentState;
                }
                return Support.Limits.DisabledValue;
            } else {
                return Support.Limits.DisabledValue;
            }
		}

		/// <summary>
		/// Returns the same result as GetPriorityLevel.
		/// </summary>
		public int L() {
			return GetPriorityLevel();
		}

		public void SetState(int value) {
			currentState = value;
		}

		public object Clone() {
			ParsingPreference copy;
			// Built through the constructor, so a source with a null tag still yields a copy whose
			// tag is a new ObjectWarehouse, while a null scriptTagAttributeCollection stays null.
			copy = new ParsingPreference();

			copy.threadPriority = threadPriority;
			copy.connectionTimeoutSec = connectionTimeoutSec;
			copy.connectionRetries = connectionRetries;
			copy.connectionPauseSec = connectionPauseSec;
			// Expects pageInfo and linkTagCollection to be non-null, as ResetToDefaults leaves
			// them.
			copy.pageInfo = (PageInfo)pageInfo.Clone();
			copy.linkTagCollection = (LinkTagCollection)linkTagCollection.Clone();
			copy.shouldParseScripts = shouldParseScripts;

			if(scriptTagAttributeCollection != null){
				copy.scriptTagAttributeCollection = (ScriptTagAttributeCollection)scriptTagAttributeCollection.Clone();
			}
			if(tag != null) {
				copy.tag = ((ICloneable)tag).Clone();
			}
			// Unlike deserialization, cloning keeps the state value.
			copy.currentState = currentState;
			return copy;
		}

		#region Member Variables
		public ThreadPriority threadPriority;
		public int connectionTimeoutSec;
		public int connectionRetries;
		public int connectionPauseSec;
		public PageInfo pageInfo;
		public LinkTagCollection linkTagCollection;
		public bool shouldParseScripts;
		public ScriptTagAttributeCollection scriptTagAttributeCollection;
		public object tag;
		#endregion

        #region Serializable Implementation

		/// <summary>
		/// Field initializers and constructors do not run when a formatter deserializes an object,
		/// so without this the non-serialized state would be 0 rather than InvalidState.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender) {
			currentState = ParsingPreference.PreferenceDefaults.InvalidState;
		}
		#endregion

		/// <summary>
		/// DefaultPriority is Highest; NoneValue and InvalidState share the value -1.
		/// </summary>
		internal sealed class PreferenceDefaults {
			public static readonly ThreadPriority DefaultPriority = ThreadPriority.Highest;
			public static readonly int DefaultTimeoutSec = 30;
			public static readonly int DefaultRetries = 1;
			public static readonly int DefaultPauseSec = 0;
			public static readonly int NoneValue = -1;
			public static readonly int InvalidState = -1;
		}
    }
}
