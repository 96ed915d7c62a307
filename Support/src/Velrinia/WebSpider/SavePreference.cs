/*
 * Holds where and how results are saved: a save directory, a temporary directory, method codes, an
 * optional tag and a file-name counter. The parameterless constructor points both directories at
 * the app data path joined with the decoded folder name. Clone copies every field and clones the
 * tag. The counter is read and changed only under a lock on the instance.
 */
using System;
using Support;

namespace Velrinia.WebSpider
{
	[Serializable]
	public class SavePreference : SettingsBase, ICloneable
	{
		public String saveDirectory;
		public String tmpDirectory;
		public int saveMethod;
		public int fileNamePollutionControlMethod;
		protected int fileNamePollutionCount;

		public object tag;

		public static class SAVE_ENUM
		{
			public const int SAVE_BY_PARSE_RESULTS_IN_DIRECTORY = 3;
		}
		#region Construction Methods
		public SavePreference()
		{
			this.saveDirectory = GetDefaultSaveDirectory();
			this.tmpDirectory = this.saveDirectory;
			this.saveMethod = 0;
			this.fileNamePollutionControlMethod = 0;
			this.fileNamePollutionCount = 0;
		}

		public static string GetDefaultSaveDirectory()
		{
			return string.Concat(MainForm.GetAppDataPath(), PathLimits.PathSeparator, StringConstants.DefaultFolderName);
		}
		#endregion
		#region [ICloneable Members]
		public object Clone()
		{
			// The default directory computed here is overwritten by the copies below.
			SavePreference t = new SavePreference();
			t.saveDirectory = saveDirectory;
			t.tmpDirectory = tmpDirectory;
			t.saveMethod = saveMethod;
			t.fileNamePollutionControlMethod = fileNamePollutionControlMethod;
			t.fileNamePollutionCount = fileNamePollutionCount;
			// A non-null tag must implement ICloneable, or the cast throws.
			t.tag = (this.tag == null) ? null : ((ICloneable)tag).Clone();
			return t;
		}
		#endregion

		/// <summary>
		/// Unlike the parameterless constructor, this one does not set tmpDirectory, so it stays
		/// null.
		/// </summary>
		public SavePreference(String saveDirectory, int saveMethod, int duplicationMethod)
		{
			this.saveDirectory = saveDirectory;
			this.saveMethod = saveMethod;
			this.fileNamePollutionControlMethod = duplicationMethod;
			this.fileNamePollutionCount = 0;
		}
		public String GetSaveDirectory() { return this.saveDirectory; }
		public String n() { return GetSaveDirectory(); }
		public int GetSaveMethod() { return this.saveMethod; }
		#region FileNamePollution Counter
		public void SetSaveDirectory(String saveDirectory)
		{
			this.saveDirectory = saveDirectory;
		}

		public void SetSaveMethod(int saveMethod)
		{
			this.saveMethod = saveMethod;
		}
		public int GetFileNamePollutionCount()
		{
			int ret;
			// Takes the same lock as the increment and reset, so no read overlaps a change.
			lock (this)
			{
				ret = fileNamePollutionCount;
			}
			return ret;
		}
		public void IncrementFileNamePollutionCount()
		{
			lock (this)
			{
				fileNamePollutionCount = fileNamePollutionCount + 1;
			}
		}
		public void ResetFileNamePollutionCount()
		{
			lock (this)
			{
				fileNamePollutionCount = 0;
			}
		}
		#endregion
	}
}
