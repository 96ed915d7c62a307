/*
 * Holds a web spider's settings: four sub-preference objects kept as fields, plus a keyed pool in
 * tag. The pool stores cookie, mirroring, flag, user-agent and reserved values under the short
 * value of each PreferenceKey. The constructor fills the pool with defaults for Cookie, Mirroring
 * and Flag. Typed getters read through GetValue, and setters write through SetValue, where a null
 * value removes the key. SaveState and RestoreState copy the four pool entries into non-serialized
 * fields and back, so they carry values only within one instance's lifetime, not across
 * serialization.
 */
using System;
using System.Collections.Generic;
using Velrinia.Utility.Data;
using Support;

namespace Velrinia.WebSpider
{
	[Serializable]
	public class Preferences : ICloneable
	{
#region Preferences List
		public enum PreferenceKey : short
		{
			// 选项
			Cookie = 0,
			Mirroring = 1,
			// 设置
			Flag = 1000,
			UserAgent = 1001,
			Reserved = 1002
		}
#endregion
		
#region Sub Preference
		
		// Pub
		
		public SavePreference savePreference;
		
		public ParsingPreference parsingPreference;
		
		public DownloadPreference downloadPreference;
		
		public PrivacyPreference privacyPreference;
		
		// Pri

		[NonSerialized]
		private CookiePreference __cp;

		[NonSerialized]
		private MirroringPreference __mp;
		
		[NonSerialized]
		private bool __it;

		[NonSerialized]
		private string __ua;
		
#endregion
		
		public object tag;
		
		public Preferences()
		{
			// 初始化子项
			this.InitializePreferences();
		}
		
		public void SaveState()
		{
			// With no pool, nothing is captured and the snapshot keeps its earlier values.
			if(tag == null) return;
			
			this.__cp = GetCookiePreference();
			this.__mp = GetMirroringPreference();
			this.__it = IsFlagSet();
			this.__ua = GetUserAgent();
		}
		
		public void RestoreState()
		{
			// A snapshot field that is still null removes its key, so calling this before
			// SaveState clears Cookie, Mirroring and UserAgent and sets Flag to false.
			this.SetValue(Preferences.PreferenceKey.Cookie, this.__cp);
			this.SetValue(Preferences.PreferenceKey.Mirroring, this.__mp);
			this.SetValue(Preferences.PreferenceKey.Flag, this.__it);
			this.SetValue(Preferences.PreferenceKey.UserAgent, this.__ua);
		}
		
		public void InitializePreferences()
		{
			// 单项设置
			this.savePreference = new SavePreference();
			this.parsingPreference = new ParsingPreference();
			this.downloadPreference = new DownloadPreference();
			this.privacyPreference = new PrivacyPreference();

			// 容器设置
			this.InitializePool();
		}
		
		private void InitializePool()
		{
			// tag is cleared first so that SetDefault builds a new warehouse instead of writing
			// into the old one.
			this.tag = null;
			SetDefault(PreferenceKey.Cookie);
			SetDefault(PreferenceKey.Mirroring);
			SetDefault(PreferenceKey.Flag);
		}
		
		public object GetValue(PreferenceKey key)
		{
			if(this.tag == null) return null;
			// This throws InvalidCastException if tag holds anything other than an
			// ObjectWarehouse.
			return ((ObjectWarehouse)this.tag).Get((short)key);
		}
		
		public void SetValue(PreferenceKey key, object value)
		{
			ObjectWarehouse warehouse; if(this.tag == null) this.tag = new ObjectWarehouse();
			warehouse = (ObjectWarehouse)this.tag;
			
			if(value == null) warehouse.Remove((short)key); // 清除原值
			else warehouse.Put((short)key, value);
		}
		
		public void SetDefault(PreferenceKey key)
		{
			ObjectWarehouse warehouse; if(this.tag == null) this.tag = new ObjectWarehouse();
			warehouse = (ObjectWarehouse)this.tag;
			
			switch(key)
			{
				case Preferences.PreferenceKey.Flag:
					warehouse.Put((short)key, false);
					break;
				
				default:
					// Only Cookie and Mirroring get new objects as defaults; UserAgent or Reserved
					// reach the throw.
					if(key == PreferenceKey.Cookie)
						warehouse.Put((short)key, new CookiePreference());
					else if(key == PreferenceKey.Mirroring)
						warehouse.Put((short)key, new MirroringPreference());
					else throw new Exception(ParameterEncoder.P('\u00A0', 1284314029, typeof(MainMenuController), 4));
					break;
			}
		}
		
		public CookiePreference GetCookiePreference()
		{
			object o = GetValue(PreferenceKey.Cookie);
			if(o == null) return null;
			return (CookiePreference)o;
		}
		
		public MirroringPreference GetMirroringPreference()
		{
			object o = GetValue(PreferenceKey.Mirroring);
			if(o == null) return null;
			return (MirroringPreference)o;
		}
		
		public CookiePreference L()
		{
			return GetCookiePreference();
		}
		
		public MirroringPreference M()
		{
			return GetMirroringPreference();
		}
		
		public bool T()
		{
			// Reserved is never given a default, so this returns false until M(bool) stores a
			// value.
			object o = GetValue(PreferenceKey.Reserved);
			if(o == null) return false;
			return (bool)o;
		}
		
		public void M(bool value)
		{
			SetValue(Preferences.PreferenceKey.Reserved, value);
		}
		
		public bool IsFlagSet()
		{
			object o = GetValue(PreferenceKey.Flag);
			if(o == null) return false;
			return (bool)o;
		}
		
		public void SetFlag(bool value)
		{
			SetValue(Preferences.PreferenceKey.Flag, value);
		}
		
		public string n()
		{
			return GetUserAgent();
		}
		
		public string GetUserAgent()
		{
			object o = GetValue(PreferenceKey.UserAgent);
			if(o == null) return null;
			return (string)o;
		}
		
		public void SetUserAgent(string value)
		{
			SetValue(Preferences.PreferenceKey.UserAgent, value);
		}
		
		public object Clone()
		{
			Preferences copy = new Preferences();
			
			// Each sub-preference must be non-null, or this throws NullReferenceException.
			copy.savePreference = (SavePreference)this.savePreference.Clone();
			copy.parsingPreference = (ParsingPreference)this.parsingPreference.Clone();
			copy.downloadPreference = (DownloadPreference)this.downloadPreference.Clone();
			copy.privacyPreference = (PrivacyPreference)this.privacyPreference.Clone();
			
			// If the source has no pool, the copy keeps the default pool its constructor built
			// rather than having none.
			if(this.tag != null) copy.tag = ((ICloneable)this.tag).Clone();
			
			// __cp and __mp are not carried over, so RestoreState on the copy before its own
			// SaveState removes Cookie and Mirroring.
			copy.__it = this.__it;
			copy.__ua = this.__ua;
			
			return copy;
		}
	}
}
