/*
 * Sorts a list of link strings into a pending list and a completed list by checking each link's
 * local path against a list of patterns. Clear and FilterLinks both walk the links in order and
 * append to the same two lists, which GetPending and GetCompleted hand back as live references.
 * Neither method empties those lists first, so a second call appends every classified link again.
 * The static helpers at the end are thin wrappers that cast their generic argument and make one
 * framework call.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Support {
	public class LinkExtractor : ICrawlQueue
	{
		/// <summary>
		/// Keeps the caller's links and patterns lists by reference, so later changes to them show
		/// up in the next pass; pending and completed start empty.
		/// </summary>
		public LinkExtractor(ArrayList links, ArrayList patterns)
		{
			object list = links;
			this.links = list as ArrayList;
			this.patterns = patterns;
			this.pending = new ArrayList();
			this.completed = new ArrayList();
		}

		/// <summary>
		/// Each link that parses as a Uri has its local path normalized and tested against the
		/// patterns in order; the first match adds it to pending, and no match adds it to
		/// completed.
		/// </summary>
		public void Clear()
		{
			int num = SystemHelpers.ObjectHelpers.GetCount<ArrayList>(this.links, 'ƹ', 497);
			int num2 = SystemHelpers.ObjectHelpers.GetCount<ArrayList>(this.patterns, 'ǣ', 427);
			for (int i = 0; i < num; i++)
			{
				bool flag = false;
				Uri uri;
				try
				{
					uri = new Uri(ObjectConverter.Coerce<object>(PreferencesPanel2.GetListItem<ArrayList>(this.links, i, 823, 870), 553, 532));
				}
				catch
				{
					// A link that is not a valid absolute URI lands in neither list, so pending
					// plus completed can be shorter than links.
					continue;
				}
				string path = NullFrame.NormalizeDirectory<string>(BrowserHelper.GetLocalPath<Uri>(uri, 419, 459), 823, 894);
				for (int j = 0; j < num2; j++)
				{
					if (UpdateChecker.MatchString<string, string>(path, ObjectConverter.Coerce<object>(PreferencesPanel2.GetListItem<ArrayList>(this.patterns, j, 432, 481), 175, 146), 527, 619))
					{
						CookieEditForm.AddItem<object, ArrayList>(this.pending, PreferencesPanel2.GetListItem<ArrayList>(this.links, i, 534, 583), 176, 128);
						flag = true;
						break;
					}
				}
				if (!flag)
				{
					this.completed.Add(this.links[i]);
				}
			}
		}

		/// <summary>
		/// Classifies links by a fixed looked-up string first, then by a file-extension check, then
		/// by plain suffix comparison against each pattern.
		/// </summary>
		public void FilterLinks()
		{
			int num = SystemHelpers.ObjectHelpers.GetCount<ArrayList>(this.links, 's', 59);
			int num2 = SystemHelpers.ObjectHelpers.GetCount<ArrayList>(this.patterns, 'ʥ', 749);
			for (int i = 0; i < num; i++)
			{
				bool flag = false;
				Uri uri;
				try
				{
					uri = new Uri(ObjectConverter.Coerce<object>(PreferencesPanel2.GetListItem<ArrayList>(this.links, i, 97, 48), 416, 413));
				}
				catch
				{
					continue;
				}
				object link = ObjectConverter.Coerce<object>(PreferencesPanel2.GetListItem<ArrayList>(this.links, i, 823, 870), 929, 924);
				string text = NullFrame.NormalizeDirectory<string>(BrowserHelper.GetLocalPath<Uri>(uri, 390, 494), 397, 452);
				// A path matching the looked-up string goes to pending at once and skips the
				// suffix checks.
				if (UpdateChecker.MatchString<string, string>(text, BaseForm.LookupString(1330115374, null, 4), 440, 476))
				{
					CookieEditForm.AddItem<object, ArrayList>(this.pending, link as string, 524, 572);
					continue;
				}
				// When the '.' position is lower than the '/' position, the dot is not in the
				// final path segment, so the link is dropped from both lists.
				if (RequestHelper.LastIndexOfChar<string>(text, '.', 575, 609) < RequestHelper.LastIndexOfChar<string>(text as string, '/', 376, 294))
				{
					continue;
				}
				for (int j = 0; j < num2; j++)
				{
					// Ordinal-insensitive rules aside, this uses string.EndsWith directly rather
					// than the matching helper used elsewhere.
					if (text.EndsWith(this.patterns[j].ToString()))
					{
						this.pending.Add(link as string);
						flag = true;
						break;
					}
				}
				if (!flag)
				{
					this.completed.Add(link as string);
				}
			}
		}

		public ArrayList GetPending()
		{
			return this.pending;
		}

		public ArrayList GetCompleted()
		{
			return this.completed;
		}

		/// <summary>
		/// Returns true at the first suffix that matches the normalized value; an empty suffix list
		/// gives false.
		/// </summary>
		public static bool MatchesAnySuffix(string value, ArrayList suffixes)
		{
			int num = SystemHelpers.ObjectHelpers.GetCount<ArrayList>(suffixes, 'Ù', 145);
			string text = NullFrame.NormalizeDirectory<string>(value, 995, 938);
			for (int i = 0; i < num; i++)
			{
				if (UpdateChecker.MatchString<string, string>(text, ObjectConverter.Coerce<object>(PreferencesPanel2.GetListItem<ArrayList>(suffixes, i, 957, 1004), 15, 50), 555, 591))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Throws InvalidCastException when the value is not a string, and FormatException when the
		/// text is not a date DateTime.Parse accepts.
		/// </summary>
		internal static DateTime ParseDate<T0>(T0 value, int check1, int check2) where T0 : class
		{
			return DateTime.Parse((string)(object)value);
		}

		internal static Image GetButtonImage<T0>(T0 button, char check1, char check2) where T0 : ButtonBase
		{
			return button.Image;
		}

		/// <summary>
		/// Returns the index GridTableStylesCollection.Add assigns to the new style.
		/// </summary>
		internal static int AddTableStyle<T0, T1>(T1 styles, T0 style, char check1, short check2) where T0 : DataGridTableStyle where T1 : GridTableStylesCollection
		{
			return styles.Add(style);
		}

		/// <summary>
		/// Casts the key to RegistryKey and the name to string before writing, so any other
		/// argument types throw InvalidCastException.
		/// </summary>
		internal static void H<T0, T1, T2>(T2 key, T1 name, T0 value, Microsoft.Win32.RegistryValueKind kind, int check1, int check2) where T0 : class where T1 : class where T2 : class
		{
			((Microsoft.Win32.RegistryKey)(object)key).SetValue((string)(object)name, value, kind);
		}

		private ArrayList patterns;

		private ArrayList pending;

		private ArrayList completed;

		private ArrayList links;
	}
}
