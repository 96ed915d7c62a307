using System;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support
{
	/// <summary>
	/// The Options dialog as the menus open it: for the application (D) or from the project menu (E),
	/// on the page of the chosen item.
	/// </summary>
	public class ItemRef : OptionsForm
	{
		public enum Kind
		{
			Application,
			Project
		}

		public static readonly Kind D = Kind.Application;
		public static readonly Kind E = Kind.Project;

		// the question asked before a link and its sub-links are removed from the project
		public static readonly string n = "Remove the selected link and all its sub-links from the project?";

		private static int openCount;

		// both kinds edit the application options; the project is the one open when the menu was used
		public ItemRef(IWebSpiderView view, Kind kind, ProjectContext context) : base(view)
		{
			openCount++;
		}

		public string Caption
		{
			get { return this.Text; }
		}

		// the file types page
		public void d()
		{
			this.ShowFileTypesTab();
		}

		// the disk space page
		public void M()
		{
			this.ShowMemoryTab();
		}

		// the proxy server page
		public void C()
		{
			this.ShowProxyTab();
		}

		public int GetOpenCount()
		{
			return openCount;
		}

		public bool TryClose()
		{
			this.Close();
			return true;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			openCount--;
			base.OnFormClosed(e);
		}
	}
}
