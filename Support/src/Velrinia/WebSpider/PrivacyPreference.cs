/*
 * Holds a project's privacy settings: an Authentication, an encrypt flag and a free tag object.
 * Clone builds a new instance and calls Clone on the Authentication and the tag instead of
 * assigning them.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Support;

namespace Velrinia.WebSpider

{
	[Serializable]
	public class PrivacyPreference : SettingsBase, ICloneable
	{
		public Authentication projectAuthentication = null;
		public bool shouldEncryptProject = false;
		public object tag = null;
		public PrivacyPreference()
		{
		}

		public object Clone()
		{
			PrivacyPreference privacyPreference = new PrivacyPreference();
			privacyPreference.shouldEncryptProject = shouldEncryptProject;
			if (projectAuthentication != null)
			{
				privacyPreference.projectAuthentication = (Authentication)projectAuthentication.Clone();
			}
			else
			{
				privacyPreference.projectAuthentication = null;
			}
			if (tag != null)
			{
				// tag is cast to ICloneable, so a tag of any other type makes Clone throw
				// InvalidCastException; a null tag stays null in the copy.
				privacyPreference.tag = ((ICloneable)tag).Clone();
			}
			return privacyPreference;
		}

		static PrivacyPreference()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}
	}
}
