/*
 * Holds a crawler's cookie settings: three flags, an optional array of custom cookies and a
 * free-form tag. SaveState copies the custom cookies into plain string snapshots, and RestoreState
 * rebuilds Cookie objects from them, so the pair must be called in that order for a restore to
 * take effect. The snapshot is marked NonSerialized and does not survive serialization. Clone
 * copies the flags, the cookie array and the tag into a new instance.
 */
using System;
using System.Net;

namespace Velrinia.WebSpider
{
	[Serializable]
	public class CookiePreference : Support.SettingsBase, ICloneable
	{
		public CookiePreference()
		{
			this.shouldAcceptAndReturnCookies = true;
			this.shouldImportInternetExplorerCookies = true;
			this.shouldUseCustomCookies = false;
			this.customCookies = null;
		}

		public void SaveState()
		{
			this.__cc = CookiePreference.CookieSnapshot.FromCookies(this.customCookies);
		}

		public void ClearState()
		{
			this.__cc = null;
		}

		/// <summary>
		/// Does nothing without a snapshot, including after SaveState ran with a null array;
		/// rebuilt cookies carry only name, value, path and domain, so other cookie properties are
		/// not restored.
		/// </summary>
		public void RestoreState()
		{
			if (this.__cc == null)
			{
				return;
			}
			this.customCookies = new Cookie[this.__cc.Length];
			for (int i = 0; i < this.__cc.Length; i++)
			{
				CookiePreference.CookieSnapshot snapshot = this.__cc[i];
				this.customCookies[i] = new Cookie(snapshot.name, snapshot.value, snapshot.path, snapshot.domain);
			}
		}

		public object Clone()
		{
			CookiePreference product = new CookiePreference();
			product.shouldAcceptAndReturnCookies = this.shouldAcceptAndReturnCookies;
			product.shouldImportInternetExplorerCookies = this.shouldImportInternetExplorerCookies;
			product.shouldUseCustomCookies = this.shouldUseCustomCookies;
			if (this.customCookies != null)
			{
				product.customCookies = (Cookie[])Support.HostDialog.CloneValue<Array>(this.customCookies, 992, 963);
			}
			// The tag must implement ICloneable, or this cast throws InvalidCastException.
			if (this.tag != null)
			{
				product.tag = ((ICloneable)this.tag).Clone();
			}
			return product;
		}

		public bool shouldAcceptAndReturnCookies;

		public bool shouldImportInternetExplorerCookies;

		public bool shouldUseCustomCookies;

		public Cookie[] customCookies;

		[NonSerialized]
		private CookiePreference.CookieSnapshot[] __cc;

		public object tag;

		internal sealed class CookieSnapshot
		{
			public static CookiePreference.CookieSnapshot FromCookie(Cookie cookie)
			{
				CookiePreference.CookieSnapshot result = new CookiePreference.CookieSnapshot();
				result.name = Support.NativeHelpers.ReadCookieName<Cookie>(cookie, 281, 'ğ');
				result.value = Support.NativeHelpers.ReadCookieValue<Cookie>(cookie, 1015, 989);
				result.domain = Support.SystemHelpers.ObjectHelpers.ReadCookieDomain<Cookie>(cookie, 632, 595);
				result.path = cookie.Path;
				return result;
			}

			public static CookiePreference.CookieSnapshot[] FromCookies(Cookie[] cookies)
			{
				if (cookies == null)
				{
					return null;
				}
				CookiePreference.CookieSnapshot[] result = new CookiePreference.CookieSnapshot[cookies.Length];
				for (int i = 0; i < cookies.Length; i++)
				{
					result[i] = CookiePreference.CookieSnapshot.FromCookie(cookies[i]);
				}
				return result;
			}

			public string name;

			public string value;

			public string domain;

			public string path;
		}
	}
}
