/*
 * Holds a web spider's download constraints: six string lists (inclusion and exclusion lists for
 * descriptions, URLs and file names), each kept in three tiers, plus per-category size ranges
 * indexed by file extension. The size ranges are kept twice. fileTypeSizeList records every
 * category entry in the order it was added. extensionTable maps each extension to the range of its
 * most recent non-special category. Before serialization SaveState copies the list into a
 * non-serialized snapshot. RestoreState, run after deserialization, rebuilds the table and list
 * from that snapshot through AddFileTypeSizeInfo and then drops it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Support;



namespace Velrinia.WebSpider
{
	/// <summary>
	/// Binary serialization stores only the fields without [NonSerialized]. After a round trip, the
	/// default and fallback tiers and the FileTypeSizeInfos snapshot are therefore null.
	/// </summary>
	[Serializable]
	public class DownloadConstrains : IDocumentExporter
	{
		/// <summary>
		/// Six lists, each kept in three tiers. The Idle tier uses these protected fields, the
		/// Loading tier the default* fields and the Loaded tier the fallback* fields.
		/// </summary>
		protected string[] descriptionInclusionConstrain;
		protected string[] descriptionExclusionConstrain;
		/// <summary>
		/// The enable flags are plain stored values. Nothing else in this class, including
		/// IsAllowed, reads them.
		/// </summary>
		protected bool isDescriptionInclusionConstrainEnabled;
		protected bool isDescriptionExclusionConstrainEnabled;
		protected string[] urlInclusionConstrain;
		protected string[] urlExclusionConstrain;
		protected bool isUrlInclusionConstrainEnabled;
		protected bool isUrlExclusionConstrainEnabled;
		protected string[] fileNameInclusionConstrain;
		protected string[] fileNameExclusionConstrain;
		protected bool isFileNameInclusionConstrainEnabled;
		protected bool isFileNameExclusionConstrainEnabled;
		/// <summary>
		/// Maps each normalized extension to a SizeRange. Categories matching CategoryKeyOne or
		/// CategoryKeyTwo never get entries here.
		/// </summary>
		protected Hashtable extensionTable;
		/// <summary>
		/// Holds FileTypeSizeInfo objects in the order they were added, including the two special
		/// categories that extensionTable skips.
		/// </summary>
		protected ArrayList fileTypeSizeList;
		[NonSerialized]
		internal IList<FileTypeSizeInfo> FileTypeSizeInfos;
		protected Hashtable extensionCategoryTable;
		public object tag;
		[NonSerialized]
		internal string[] defaultDescriptionInclusions;
		[NonSerialized]
		internal string[] defaultDescriptionExclusions;
		[NonSerialized]
		internal string[] defaultUrlInclusions;
		[NonSerialized]
		internal string[] defaultUrlExclusions;
		[NonSerialized]
		internal string[] defaultFileNameInclusions;
		[NonSerialized]
		internal string[] defaultFileNameExclusions;
		[NonSerialized]
		internal string[] fallbackDescriptionInclusions;
		[NonSerialized]
		internal string[] fallbackDescriptionExclusions;
		[NonSerialized]
		internal string[] fallbackUrlInclusions;
		[NonSerialized]
		internal string[] fallbackUrlExclusions;
		[NonSerialized]
		internal string[] fallbackFileNameInclusions;
		[NonSerialized]
		internal string[] fallbackFileNameExclusions;

		public DownloadConstrains()
		{
			InitializeFields();
		}

		/// <summary>
		/// Only replaces the snapshot when the list has entries. If the list is empty, an earlier
		/// snapshot, if any, is left as it was. The snapshot holds the same FileTypeSizeInfo
		/// objects, not clones.
		/// </summary>
		public void SaveState()
		{
			if (fileTypeSizeList != null && fileTypeSizeList.Count > 0)
			{
				FileTypeSizeInfos= new List<FileTypeSizeInfo>();
				foreach (FileTypeSizeInfo fInfo in fileTypeSizeList)
				{
					FileTypeSizeInfos.Add(fInfo);
				}
			}
		}

		public void ClearState()
		{
			ClearFileTypeSizeInfos();
		}

		/// <summary>
		/// Empties the list before dropping the reference, so any other holder of that list also
		/// sees it empty.
		/// </summary>
		private void ClearFileTypeSizeInfos()
		{
			if (FileTypeSizeInfos != null)
			{
				FileTypeSizeInfos.Clear();
			}
			FileTypeSizeInfos = null;
		}


		/// <summary>
		/// The entries are appended to whatever fileTypeSizeList already holds; it is not cleared
		/// first. Calling this twice with the same snapshot would add the entries twice, but the
		/// snapshot is always dropped at the end.
		/// </summary>
		public void RestoreState()
		{
			IEnumerator enumerator1;
			FileTypeSizeInfo fileTypeSizeInfo1;
			// the serializer makes this object without its constructor
			if (extensionTable == null)
			{
				extensionTable = new Hashtable(80);
			}
			if (fileTypeSizeList == null)
			{
				fileTypeSizeList = new ArrayList(10);
			}
			// Replaying through AddFileTypeSizeInfo rebuilds the extensionTable entries as well as
			// the list. The extensions pass through NormalizeExtensions again on the way.
			if (FileTypeSizeInfos != null && FileTypeSizeInfos.Count > 0)
			{
				enumerator1 = FileTypeSizeInfos.GetEnumerator();
				while (enumerator1.MoveNext())
				{
					fileTypeSizeInfo1 = (FileTypeSizeInfo) enumerator1.Current;
					AddFileTypeSizeInfo(fileTypeSizeInfo1.category, fileTypeSizeInfo1.extensions, fileTypeSizeInfo1.sizeRange);
				}
			}
			ClearFileTypeSizeInfos();
		}

		/// <summary>
		/// Resets every constraint list in every tier to null, turns every enable flag off, and
		/// replaces both size structures with new empty ones. The constructor calls it.
		/// Deserialization does not, which is why RestoreState creates the tables when they are
		/// null.
		/// </summary>
		public void InitializeFields()
		{
			extensionTable = new Hashtable(80);
			fileTypeSizeList = new ArrayList(10);

			descriptionInclusionConstrain= null;
			descriptionExclusionConstrain= null;
			isDescriptionInclusionConstrainEnabled= false;
			isDescriptionExclusionConstrainEnabled= false;
			urlInclusionConstrain= null;
			urlExclusionConstrain= null;
			isUrlInclusionConstrainEnabled= false;
			isUrlExclusionConstrainEnabled= false;
			fileNameInclusionConstrain= null;
			fileNameExclusionConstrain= null;
			isFileNameInclusionConstrainEnabled= false;
			isFileNameExclusionConstrainEnabled= false;

			defaultDescriptionInclusions= null;
			defaultDescriptionExclusions= null;
			defaultUrlInclusions= null;
			defaultUrlExclusions= null;
			defaultFileNameInclusions= null;
			defaultFileNameExclusions= null;
			fallbackDescriptionInclusions= null;
			fallbackDescriptionExclusions= null;
			fallbackUrlInclusions= null;
			fallbackUrlExclusions= null;
			fallbackFileNameInclusions= null;
			fallbackFileNameExclusions= null;
		}

		/// <summary>
		/// Rewrites the array elements in place, so the caller's array itself is changed, not a
		/// copy. A null or empty array is left untouched.
		/// </summary>
		public static void NormalizeExtensions(ref string[] stringArray)
		{
			int i;

			if (stringArray != null && stringArray.Length > 0)
			{
				for (i= 0; i < stringArray.Length; i++)
				{
					stringArray[i]= NullFrame.NormalizeDirectory(stringArray[i], 66, 11);
				}
			}
		}


		/// <summary>
		/// Normalizes the caller's extensions array in place, then records a new list entry in
		/// every case. For example, a category matching neither key, with extensions {x, y} and
		/// range R, sets extensionTable[x] and extensionTable[y] to R. A later call that covers y
		/// with R2 overwrites y's mapping but keeps both list entries.
		/// </summary>
		public void AddFileTypeSizeInfo(string fileCategory, string[] extensions, SizeRange range)
		{
			string aExtension;
			string[] arr;

			NormalizeExtensions(ref extensions);

			// The two special categories return early, so their extensions are never indexed.
			// extensions may be null only for these; any other category reads arr.Length.
			if (UpdateChecker.MatchString(ObjectHelpers.TrimText(fileCategory, 391, 487), CategoryKeys.CategoryKeyOne, 523, 616))
			{
				fileTypeSizeList.Add(new FileTypeSizeInfo(fileCategory, extensions, range));
				return;
			}
			if (UpdateChecker.MatchString(ObjectHelpers.TrimText(fileCategory, 994, 898), CategoryKeys.CategoryKeyTwo, 1011, 912))
			{
				fileTypeSizeList.Add(new FileTypeSizeInfo(fileCategory, extensions, range));
				return;
			}

			arr= extensions;
			for (int j= 0; j < arr.Length; j++)
			{
				aExtension= arr[j];
				// Indexer assignment on Hashtable adds or overwrites, so the last category to
				// claim an extension wins.
				extensionTable[aExtension]= range;
			}
			fileTypeSizeList.Add(new FileTypeSizeInfo(fileCategory, extensions, range));
		}

		/// <summary>
		/// Only the size data is cleared. The constraint lists and enable flags keep their values.
		/// </summary>
		public void ClearAll()
		{
			extensionTable.Clear();
			fileTypeSizeList.Clear();
		}


		/// <summary>
		/// Returns null for an extension that has no table entry, including extensions that only
		/// appear under the two special categories. A null key makes Hashtable throw
		/// ArgumentNullException.
		/// </summary>
		public SizeRange GetSizeRange(string extension)
		{
			object anObj;

			anObj= extensionTable[extension];
			if (anObj == null)
			{
				return null;
			}
			return (SizeRange) anObj;
		}

		/// <summary>
		/// Returns the live list, so changes made by the caller affect this object directly.
		/// </summary>
		public ArrayList GetFileTypeSizeList()
		{
			return fileTypeSizeList;
		}

		/// <summary>
		/// Scans the list in insertion order and returns the size range of the first entry whose
		/// category matches CategoryKeyTwo, or null if none does.
		/// </summary>
		public SizeRange FindSizeRange()
		{
			IEnumerator enumerator;
			FileTypeSizeInfo fileTypeSizeInfo;

			enumerator= fileTypeSizeList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				fileTypeSizeInfo= (FileTypeSizeInfo) enumerator.Current;
				if (UpdateChecker.MatchString(fileTypeSizeInfo.category, CategoryKeys.CategoryKeyTwo, 885, 790))
				{
					return fileTypeSizeInfo.sizeRange;
				}
			}
			return null;
		}

		/// <summary>
		/// Linear scan of the list. Its result matches whatever UpdateChecker.MatchString reports
		/// for each stored category.
		/// </summary>
		public bool ContainsCategory(string category)
		{
			IEnumerator enumerator;
			FileTypeSizeInfo fileTypeSizeInfo;

			enumerator= fileTypeSizeList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				fileTypeSizeInfo= (FileTypeSizeInfo) enumerator.Current;
				if (UpdateChecker.MatchString(fileTypeSizeInfo.category, category, 170, 201))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Appends every key of extensionTable to a fixed prefix. Hashtable key order is not
		/// defined, so the order can differ between runs or after rehashing.
		/// </summary>
		override public string ToString()
		{
			string aString;
			string anExtn;
			IEnumerator enumerator;

			aString= "GeneralOptions";
			enumerator= extensionTable.Keys.GetEnumerator();
			while (enumerator.MoveNext())
			{
				anExtn= (string) enumerator.Current;
				aString= FlagTests.ConcatToString(aString, anExtn, "_", 130, 217);
			}
			return aString;
		}

		public bool IsDescriptionInclusionEnabled()
		{
			return isDescriptionInclusionConstrainEnabled;
		}

		public bool IsDescriptionExclusionEnabled()
		{
			return isDescriptionExclusionConstrainEnabled;
		}

		public bool IsUrlInclusionEnabled()
		{
			return isUrlInclusionConstrainEnabled;
		}

		public bool IsUrlExclusionEnabled()
		{
			return isUrlExclusionConstrainEnabled;
		}

		public bool IsFileNameInclusionEnabled()
		{
			return isFileNameInclusionConstrainEnabled;
		}

		public bool IsFileNameExclusionEnabled()
		{
			return isFileNameExclusionConstrainEnabled;
		}

		public void SetDescriptionInclusionEnabled(bool value)
		{
			isDescriptionInclusionConstrainEnabled= value;
		}

		public void SetDescriptionExclusionEnabled(bool value)
		{
			isDescriptionExclusionConstrainEnabled= value;
		}

		public void SetUrlInclusionEnabled(bool value)
		{
			isUrlInclusionConstrainEnabled = value;
		}

		public void SetUrlExclusionEnabled(bool value)
		{
			isUrlExclusionConstrainEnabled = value;
		}

		public void SetFileNameInclusionEnabled(bool value)
		{
			isFileNameInclusionConstrainEnabled = value;
		}

		public void SetFileNameExclusionEnabled(bool value)
		{
			isFileNameExclusionConstrainEnabled = value;
		}

		/// <summary>
		/// The six Read* methods share one pattern: Idle returns the current list, Loading the
		/// default list and Loaded the fallback list. Any other state gives null. This one reads
		/// the description inclusion lists.
		/// </summary>
		public string[] ReadFields(Defaults.LoadState state)
		{
			switch (state)
			{
				case(Defaults.LoadState.Idle):
					return descriptionInclusionConstrain;
				case(Defaults.LoadState.Loading):
					return defaultDescriptionInclusions;
				case(Defaults.LoadState.Loaded):
					return fallbackDescriptionInclusions;
			}
			return null;
		}

		/// <summary>
		/// Reads the description exclusion lists by tier.
		/// </summary>
		public string[] ReadValues(Defaults.LoadState state)
		{
			switch (state)
			{
				case(Defaults.LoadState.Idle):
					return descriptionExclusionConstrain;
				case(Defaults.LoadState.Loading):
					return defaultDescriptionExclusions;
				case(Defaults.LoadState.Loaded):
					return fallbackDescriptionExclusions;
			}
			return null;
		}

		/// <summary>
		/// Reads the URL inclusion lists by tier.
		/// </summary>
		public string[] ReadNames(Defaults.LoadState state)
		{
			switch (state)
			{
				case(Defaults.LoadState.Idle):
					return urlInclusionConstrain;
				case(Defaults.LoadState.Loading):
					return defaultUrlInclusions;
				case(Defaults.LoadState.Loaded):
					return fallbackUrlInclusions;
			}
			return null;
		}

		/// <summary>
		/// Reads the URL exclusion lists by tier.
		/// </summary>
		public string[] ReadLinks(Defaults.LoadState state)
		{
			switch (state)
			{
				case(Defaults.LoadState.Idle):
					return urlExclusionConstrain;
				case(Defaults.LoadState.Loading):
					return defaultUrlExclusions;
				case(Defaults.LoadState.Loaded):
					return fallbackUrlExclusions;
			}
			return null;
		}

		/// <summary>
		/// Reads the file-name inclusion lists by tier.
		/// </summary>
		public string[] ReadAliases(Defaults.LoadState state)
		{
			switch (state)
			{
				case(Defaults.LoadState.Idle):
					return fileNameInclusionConstrain;
				case(Defaults.LoadState.Loading):
					return defaultFileNameInclusions;
				case(Defaults.LoadState.Loaded):
					return fallbackFileNameInclusions;
			}
			return null;
		}

		/// <summary>
		/// Reads the file-name exclusion lists by tier.
		/// </summary>
		public string[] ReadHistory(Defaults.LoadState state)
		{
			switch (state)
			{
				case(Defaults.LoadState.Idle):
					return fileNameExclusionConstrain;
				case(Defaults.LoadState.Loading):
					return defaultFileNameExclusions;
				case(Defaults.LoadState.Loaded):
					return fallbackFileNameExclusions;
			}
			return null;
		}

		/// <summary>
		/// Shared setter for the Write* methods. ItemKind chooses the list (Unknown: description
		/// inclusions, File: description exclusions, Folder: URL inclusions, Link: URL exclusions,
		/// Archive: file-name inclusions, Root: file-name exclusions), and LoadState chooses the
		/// tier. The array reference is stored without copying. Any other kind or state changes
		/// nothing.
		/// </summary>
		private void SetConstraint(Defaults.ItemKind kind, Defaults.LoadState state, ref string[] constrain)
		{
			switch (kind)
			{
				case(Defaults.ItemKind.Unknown):
					switch (state)
					{
						case(Defaults.LoadState.Idle):
							descriptionInclusionConstrain= constrain;
							return;
						case(Defaults.LoadState.Loading):
							defaultDescriptionInclusions= constrain;
							return;
						case(Defaults.LoadState.Loaded):
							fallbackDescriptionInclusions= constrain;
							return;
					}
					return;
				case(Defaults.ItemKind.File):
					switch (state)
					{
						case(Defaults.LoadState.Idle):
							descriptionExclusionConstrain= constrain;
							return;
						case(Defaults.LoadState.Loading):
							defaultDescriptionExclusions= constrain;
							return;
						case(Defaults.LoadState.Loaded):
							fallbackDescriptionExclusions= constrain;
							return;
					}
					return;
				case(Defaults.ItemKind.Folder):
					switch (state)
					{
						case(Defaults.LoadState.Idle):
							urlInclusionConstrain= constrain;
							return;
						case(Defaults.LoadState.Loading):
							defaultUrlInclusions= constrain;
							return;
						case(Defaults.LoadState.Loaded):
							fallbackUrlInclusions= constrain;
							return;
					}
					return;
				case(Defaults.ItemKind.Link):
					switch (state)
					{
						case(Defaults.LoadState.Idle):
							urlExclusionConstrain= constrain;
							return;
						case(Defaults.LoadState.Loading):
							defaultUrlExclusions= constrain;
							return;
						case(Defaults.LoadState.Loaded):
							fallbackUrlExclusions= constrain;
							return;
					}
					return;
				case(Defaults.ItemKind.Archive):
					switch (state)
					{
						case(Defaults.LoadState.Idle):
							fileNameInclusionConstrain= constrain;
							return;
						case(Defaults.LoadState.Loading):
							defaultFileNameInclusions= constrain;
							return;
						case(Defaults.LoadState.Loaded):
							fallbackFileNameInclusions= constrain;
							return;
					}
					return;
				case(Defaults.ItemKind.Root):
					switch (state)
					{
						case(Defaults.LoadState.Idle):
							fileNameExclusionConstrain= constrain;
							return;
						case(Defaults.LoadState.Loading):
							defaultFileNameExclusions= constrain;
							return;
						case(Defaults.LoadState.Loaded):
							fallbackFileNameExclusions= constrain;
							return;
					}
					return;
			}
		}

		/// <summary>
		/// The &amp;&amp; chain short-circuits. For Folder with an empty Idle list and a non-empty
		/// Loading list, the second check returns false and the Loaded list is never examined.
		/// </summary>
		public bool IsAllowed(Defaults.ItemKind kind)
		{
			return IsAllowedFor(kind, Defaults.LoadState.Idle)
				&& IsAllowedFor(kind, Defaults.LoadState.Loading)
				&& IsAllowedFor(kind, Defaults.LoadState.Loaded);
		}

		/// <summary>
		/// Uses the same kind-to-list mapping as SetConstraint. It returns
		/// ArrayValidator.IsEmptyArray's verdict on the chosen tier's list. Any kind or state
		/// outside the handled cases returns true.
		/// </summary>
		public bool IsAllowedFor(Defaults.ItemKind kind, Defaults.LoadState state)
		{
			switch (kind)
			{
				case(Defaults.ItemKind.Unknown):
					switch (state)
					{
						case(Defaults.LoadState.Idle):
							return ArrayValidator.IsEmptyArray(ref descriptionInclusionConstrain);
						case(Defaults.LoadState.Loading):
							return ArrayValidator.IsEmptyArray(ref defaultDescriptionInclusions);
						case(Defaults.LoadState.Loaded):
							return ArrayValidator.IsEmptyArray(ref fallbackDescriptionInclusions);
					}
					return true;
				case(Defaults.ItemKind.File):
					switch (state)
					{
						case(Defaults.LoadState.Idle):
							return ArrayValidator.IsEmptyArray(ref descriptionExclusionConstrain);
						case(Defaults.LoadState.Loading):
							return ArrayValidator.IsEmptyArray(ref defaultDescriptionExclusions);
						case(Defaults.LoadState.Loaded):
							return ArrayValidator.IsEmptyArray(ref fallbackDescriptionExclusions);
					}
					return true;
				case(Defaults.ItemKind.Folder):
					switch (state)
					{
						case(Defaults.LoadState.Idle):
							return ArrayValidator.IsEmptyArray(ref urlInclusionConstrain);
						case(Defaults.LoadState.Loading):
							return ArrayValidator.IsEmptyArray(ref defaultUrlInclusions);
						case(Defaults.LoadState.Loaded):
							return ArrayValidator.IsEmptyArray(ref fallbackUrlInclusions);
					}
					return true;
				case(Defaults.ItemKind.Link):
					switch (state)
					{
						case(Defaults.LoadState.Idle):
							return ArrayValidator.IsEmptyArray(ref urlExclusionConstrain);
						case(Defaults.LoadState.Loading):
							return ArrayValidator.IsEmptyArray(ref defaultUrlExclusions);
						case(Defaults.LoadState.Loaded):
							return ArrayValidator.IsEmptyArray(ref fallbackUrlExclusions);
					}
					return true;
				case(Defaults.ItemKind.Archive):
					switch (state)
					{
						case(Defaults.LoadState.Idle):
							return ArrayValidator.IsEmptyArray(ref fileNameInclusionConstrain);
						case(Defaults.LoadState.Loading):
							return ArrayValidator.IsEmptyArray(ref defaultFileNameInclusions);
						case(Defaults.LoadState.Loaded):
							return ArrayValidator.IsEmptyArray(ref fallbackFileNameInclusions);
					}
					return true;
				case(Defaults.ItemKind.Root):
					switch (state)
					{
						case(Defaults.LoadState.Idle):
							return ArrayValidator.IsEmptyArray(ref fileNameExclusionConstrain);
						case(Defaults.LoadState.Loading):
							return ArrayValidator.IsEmptyArray(ref defaultFileNameExclusions);
						case(Defaults.LoadState.Loaded):
							return ArrayValidator.IsEmptyArray(ref fallbackFileNameExclusions);
					}
					return true;
			}
			return true;
		}

		/// <summary>
		/// The Write* methods mirror the Read* methods one to one. For example, WriteFields stores
		/// into the list that ReadFields returns for the same state.
		/// </summary>
		public void WriteFields(Defaults.LoadState state, string[] values)
		{
			SetConstraint(Defaults.ItemKind.Unknown, state, ref values);
		}

		public void WriteValues(Defaults.LoadState state, string[] values)
		{
			SetConstraint(Defaults.ItemKind.File, state, ref values);
		}

		public void WriteNames(Defaults.LoadState state, string[] values)
		{
			SetConstraint(Defaults.ItemKind.Folder, state, ref values);
		}

		public void WriteLinks(Defaults.LoadState state, string[] values)
		{
			SetConstraint(Defaults.ItemKind.Link, state, ref values);
		}

		public void WriteAliases(Defaults.LoadState state, string[] values)
		{
			SetConstraint(Defaults.ItemKind.Archive, state, ref values);
		}

		public void WriteHistory(Defaults.LoadState state, string[] values)
		{
			SetConstraint(Defaults.ItemKind.Root, state, ref values);
		}

		/// <summary>
		/// CategoryKeyOne and CategoryKeyTwo take their values from FileTypes at type
		/// initialization. In this class they select the entries that AddFileTypeSizeInfo does not
		/// index and the entry that FindSizeRange returns.
		/// </summary>
		internal sealed class CategoryKeys
		{
			public static readonly string CategoryKeyOne = FileTypes.anyFileType;
			public static readonly string CategoryKeyTwo = FileTypes.otherFileType;
			public static readonly string CategoryKeyThree = "Images";
			public static readonly string CategoryKeyFour = "Video";
			public static readonly string CategoryKeyFive = "Audio";
			public static readonly string CategoryKeySix = "Docs";
			public static readonly string CategoryKeySeven = "Archives";
			public static readonly string CategoryKeyEight = "Pages";
			public static readonly string CategoryKeyNine = "Programs";
			public static readonly string CategoryKeyTen = "Flash";

			public CategoryKeys()
			{
			}
		}

		/// <summary>
		/// One category's extensions and size range. Serializable, so it can be stored inside
		/// fileTypeSizeList.
		/// </summary>
		[Serializable]
		public class FileTypeSizeInfo : ICloneable
		{
			public string category;
			public string[] extensions;
			public SizeRange sizeRange;

			public FileTypeSizeInfo(string category, string[] extensions, SizeRange sizeRange)
			{
				this.category = category;
				this.extensions = extensions;
				this.sizeRange = sizeRange;
			}

			/// <summary>
			/// The parameterless constructor leaves all three fields null.
			/// </summary>
			public FileTypeSizeInfo()
			{
			}

			/// <summary>
			/// The category string is shared. The extensions array is copied, but its strings are
			/// shared, which is harmless because strings are immutable. The size range is copied
			/// through SizeRange.Clone. Null members stay null.
			/// </summary>
			public object Clone()
			{
				string[] extensionsCopy;
				SizeRange sizeRangeCopy;

				extensionsCopy = null;
				sizeRangeCopy = null;
				if (extensions != null)
				{
					extensionsCopy = (string[]) extensions.Clone();
				}
				if (sizeRange != null)
				{
					sizeRangeCopy = (SizeRange) sizeRange.Clone();
				}
				return new FileTypeSizeInfo(category, extensionsCopy, sizeRangeCopy);
			}
		}
	}
}
