/*
 * Holds a fixed set of attribute names as keys of a Hashtable, filled for each instance from
 * GetAttributeNames, so callers can test membership with ContainsAttribute. Values are stored as
 * null; only the keys are consulted.
 */
using System;
using System.Collections;
using Support;

namespace Velrinia.WebSpider
{
	[Serializable()]
	public class ScriptTagAttributeCollection : ICloneable
	{	
		public Hashtable scriptTagAttributeTable;
		
		public object tag;
		
		static ScriptTagAttributeCollection()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}
		
		public ScriptTagAttributeCollection()
		{
			// Initial capacity 37; PopulateTable then adds the nineteen names.
			scriptTagAttributeTable = new Hashtable(37);
			
			PopulateTable();
		}
		
		/// <summary>
		/// Builds a new array of nineteen names on every call, so changing the returned array
		/// affects no table.
		/// </summary>
		public static string[] GetAttributeNames()
		{
			string[] rval = { BaseForm.LookupString(1330116983, null, 5), SettingsXml.DecodeString(0, '\u0017', 86941727, null), PreferencesPanel3.LookupString(1421703763, 4, 8L),
			                    ResourceLookup.j(309485790, 7, null), ParameterEncoder.P('\u0094', 1284313330, typeof(TransferLimits), 2), BaseForm.LookupString(1330116977, null, 8), 
							  SettingsXml.DecodeString(6, 'M', 86941758, null), PreferencesPanel3.LookupString(1421703775, 2, 2L), ResourceLookup.j(309485805, 7, null), 
							  ConfigStore.StringResolver.S(401905086, 9, typeof(ik), 7), ParameterEncoder.P('2', 1284313319, typeof(DateRangePanel), 5), RegistryAccess.DecodeString(605063759, 2, null),
							  BaseForm.LookupString(1330116938, null, 7), FlatStyleApplier.DecryptCachedString(null, typeof(RequestSettings), 1198587833, 5), SettingsXml.DecodeString(2, 'Ø', 86941748, null), 
							  BrowserControl.FeatureSettings.DecodeStringEntry('â', 2, 334939094, 5), PreferencesPanel3.LookupString(1421703755, 4, 10L), SafeNativeHandle.DecodeString(994729187, null, 3),
							  ResourceLookup.j(309485816, 7, null) };

			return rval;
		}
		
		protected void PopulateTable()
		{
			String[] _w = GetAttributeNames();
			
			foreach(String s in _w)
			{
				// Hashtable.Add throws ArgumentException on a repeated key, so the names must be
				// distinct.
				scriptTagAttributeTable.Add(s, null);
			}
		}
		
		public bool ContainsAttribute(String attKey)
		{
			// Matches the key with the string's own Equals and hash code, so the comparison is
			// case-sensitive.
			return scriptTagAttributeTable.ContainsKey(attKey);
		}
		
		#region ICloneable members
		
		public object Clone()
		{
			ScriptTagAttributeCollection stAttCol = new ScriptTagAttributeCollection();
			
			// The constructor's freshly filled table is discarded and replaced by a shallow copy
			// of this one, so keys added to the source after construction carry over.
			stAttCol.scriptTagAttributeTable.Clear();
			stAttCol.scriptTagAttributeTable = (Hashtable)(scriptTagAttributeTable.Clone());
			
			if (tag != null)
			throw new Exception(BaseForm.LookupString(1330116953, null, 8));
			
			return stAttCol;
		}
		
		#endregion ICloneable members
	}
}
