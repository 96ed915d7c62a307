/*
 * Holds the interface settings: window placement, option groups, preferences and a recent project
 * history, newest first. Construction fills defaults, and Clone deep-copies each option group.
 * SaveState copies placement and history into a non-serialized snapshot, which RestoreState later
 * writes back. GetTask returns the proxy server options as the session.
 */
using System;
using Microsoft.Win32;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Support;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	[Serializable]
	public class ApplicationContext : ICloneable, IComputeSource
	{
		protected ArrayList recentProjectHistory;
		public System.Drawing.Point windowPosition;
		public Size windowSize;
		public FormWindowState windowState;
		public ViewOptions viewOptions;
		public GeneralOptions generalOptions;
		public MyFavoritesOptions myFavoritesOptions;
		public ProxyServerOptions proxyServerOptions;
		public MemoryOptions memoryOptions;
		public Velrinia.WebSpider.Preferences preferences;
		/// <summary>
		/// This field is not serialized, so after deserialization it is null and RestoreState
		/// returns at once until SaveState runs again.
		/// </summary>
		[NonSerialized]
		private SavedWindowState __h;
		internal sealed class SavedWindowState
		{
			public int Left;
			public int Top;
			public int width;
			public int height;
			public int winState;
			public IList<String> History;
			public SavedWindowState()
			{
				Left = 0;
				Top = 0;
				width = 800;
				height = 600;
				winState = (int)FormWindowState.Maximized;
				History = new List<String>();
			}
		}
		public ApplicationContext()
		{
			InitializeDefaults();
		}
		public void SaveState()
		{
			__h = new SavedWindowState();
			__h.Left = windowPosition.X;
			__h.Top = windowPosition.Y;
			__h.width = windowSize.Width;
			__h.height = windowSize.Height;
			__h.winState = (int)windowState;
			foreach (String a in recentProjectHistory)
			{
				__h.History.Add(a);
			}
		}
		/// <summary>
		/// Saved entries are appended after any history already present rather than replacing it,
		/// and the four-entry cap is not applied here.
		/// </summary>
		public void RestoreState()
		{
			if (__h == null) { return; }
			windowPosition = new Point(__h.Left, __h.Top);
			windowSize = new Size(__h.width, __h.height);
			windowState = (FormWindowState)__h.winState;
			if (recentProjectHistory == null) { recentProjectHistory = new ArrayList(); }
			if (__h.History != null)
			{
				foreach (String a in __h.History)
				{
					recentProjectHistory.Add(a);
				}
			}
		}
		internal sealed class StartupDefaults
		{
			public static readonly String DefaultLabel;
			/// <summary>
			/// Used both as the history's starting capacity and as the cap enforced by
			/// AddRecentProject.
			/// </summary>
			public static readonly int HistoryLimit = 4;

			static StartupDefaults()
			{
				// Built once when the class is first used, from looked-up strings and a check on
				// MainForm.CacheFolderName.
				DefaultLabel = BaseForm.LookupString(1330111303, null, 5)
					+ (UpdateChecker.MatchString(MainForm.CacheFolderName, PreferencesPanel3.LookupString(1421701377, 0, 9L), 216, 187)
						? PreferencesPanel3.LookupString(1421701380, 5, 14L)
						: FlatStyleApplier.DecryptCachedString(null, typeof(SystemHelpers.ObjectHelpers), 1198584717, 4) + MainForm.CacheFolderName)
					+ ResourceLookup.j(309492112, 7, null);
			}
		}
		#region Construct Methods
		internal void InitializeDefaults()
		{
			recentProjectHistory = new ArrayList(StartupDefaults.HistoryLimit);
			windowPosition = new Point(0, 0);
			windowSize = new Size(800, 600);
			windowState = FormWindowState.Maximized;
			viewOptions = new ViewOptions();
			generalOptions = new GeneralOptions();
			myFavoritesOptions = new MyFavoritesOptions();
			proxyServerOptions = new ProxyServerOptions();
			memoryOptions = new MemoryOptions();
			preferences = new Velrinia.WebSpider.Preferences();
		}
		#endregion
		#region [Registry Members]
		public void LoadGeneralOptions(RegistryKey rootKey)
		{
			generalOptions.LoadFromRegistry(rootKey);
		}

		public void SaveGeneralOptions(RegistryKey rootKey)
		{
			generalOptions.SaveToRegistry(rootKey);
		}
		#endregion
		#region [Implement the ICloneable Member]
		public object Clone()
		{
			// The constructor has already filled defaults; each field is then replaced with a copy
			// of this instance's value.
			ApplicationContext obj = new ApplicationContext();
			obj.recentProjectHistory = (ArrayList)recentProjectHistory.Clone();
			obj.windowPosition = new Point(this.windowPosition.X, this.windowPosition.Y);
			obj.windowSize = new Size(this.windowSize.Width, this.windowSize.Height);
			obj.windowState = this.windowState;
			obj.viewOptions = (ViewOptions)viewOptions.Clone();
			obj.generalOptions = (GeneralOptions)generalOptions.Clone();
			obj.myFavoritesOptions = (MyFavoritesOptions)myFavoritesOptions.Clone();
			obj.proxyServerOptions = (ProxyServerOptions)proxyServerOptions.Clone();
			obj.memoryOptions = (MemoryOptions)memoryOptions.Clone();
			obj.preferences = (Velrinia.WebSpider.Preferences)preferences.Clone();
			return obj;
		}
		#endregion
		#region recent project history
		public void AddRecentProject(String xmlFilePath)
		{
			// While history is disabled, no path is recorded.
			if (generalOptions.recentProjectHistoryEnabled == false) { return; }
			// Only the newest entry is checked, so a path further down is added again. For
			// example, [a,b,c,d] plus b becomes [b,a,b,c,d], then trims to [b,a,b,c].
			if (recentProjectHistory.Count > 0 && object.Equals(xmlFilePath, recentProjectHistory[0]))
			{//duplicate so do nothing.
				return;
			}
			recentProjectHistory.Insert(0, xmlFilePath);
			// This is the number of entries beyond the cap; after one insert into a full list it
			// is 1, and only the oldest entry is dropped.
			int size = recentProjectHistory.Count - StartupDefaults.HistoryLimit;
			if (size > 0)
			{
				recentProjectHistory.RemoveRange(StartupDefaults.HistoryLimit, size);
			}
		}
		public String GetRecentProject(int i)
		{
			// An out-of-range index yields null instead of throwing.
			return (i < 0 || i >= GetRecentProjectCount()) ? null : (String)recentProjectHistory[i];
		}
		public int GetRecentProjectCount()
		{
			return recentProjectHistory.Count;
		}
		public void TrimRecentProjects()
		{
			ListTrimmer.V(recentProjectHistory, 6, 105);
		}
		#endregion
		#region [IComputeSource Members]
		public IUserSession GetTask()
		{
			return proxyServerOptions;
		}
		#endregion
	}
}
