using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using Velrinia.WebSpider;

namespace Support
{
	internal sealed partial class MainForm : Form, IWebSpiderView, ISpiderEngine, IProjectProcessor, IPausable
	{
		internal sealed class NavigationHandler { }

		internal sealed class PlaceholderState { }

		static MainForm()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
			threadExceptionHandler = null;

			LogFileName = RegistryAccess.DecodeString( 605064510, 4, null );

			AppTitle = RegistryAccess.DecodeString( 605064528, 2, null );
			DefaultFileName = string.Empty;

			TitleText = ConfigStore.StringResolver.S( 401907313, 9, typeof( LineButton ), 3 );
			ApplicationKey = FlatStyleApplier.DecryptCachedString( null, typeof( MainForm3.ColumnSorter ), 1198585677, 2 );
			CacheFolderName = TitleText;
			HelpText = RegistryAccess.DecodeString( 605064540, 0, null );
			MenuIconKey = RegistryAccess.DecodeString( 605064549, 3, null );
			ContactEmail = RegistryAccess.DecodeString( 605064617, 8, null );

			ErrorMessage = RegistryAccess.DecodeString( 605064322, 2, null ) + BuildPrefix() + RegistryAccess.DecodeString( 605064353, 3, null );

			ConfirmCaption
			=	FlatStyleApplier.DecryptCachedString( null, typeof( OptionsPanel ), 1198584399, 2 )
			+	BuildPrefix()
			+	FlatStyleApplier.DecryptCachedString( null, typeof( UiHelpers.HistoryRecord ), 1198584403, 2 )
			+	BuildPrefix()
			+	FlatStyleApplier.DecryptCachedString( null, typeof( Defaults.ItemKind ), 1198584534, 3 )
			+	ContactEmail
			+	SafeNativeHandle.DecodeString( 994724189, null, 3 )
			+	ErrorMessage
			;

			AppVersion = ResourceLookup.j( 309488857, 0, null );

			ErrorText = ResourceLookup.j( 309488877, 7, null );
			SavingText = ResourceLookup.j( 309488895, 3, null );
			CultureName = ResourceLookup.j( 309488771, 2, null );
			CancelText = ResourceLookup.j( 309488771, 8, null );

			LastOpenedPath = AppVersion;
			InstanceCount = 30;

			SeedMinimum = 83;
			SeedMaximum = 88;
			ApplicationDataSubfolder = ResourceLookup.j( 309488795, 1, null ) + AppTitle + CacheFolderName + FlatStyleApplier.DecryptCachedString( null, typeof( SecureHandle ), 1198584482, 7 );

			IsBusy2 = false;
			IsShuttingDown = false;

			RegistryRoot = Registry.CurrentUser;
			ProductRegistryKey = RegistryRoot.OpenSubKey( BuildCaption(), true );
		}

		#region	Methods

		private void OnTreeBeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (Session.isDirty) {
				e.Cancel = true;
			}
			Session.isDirty = false;
			lastClickTicks = 0;
		}
		private void OnShutdown(object sender, EventArgs e)
		{
			WindowController.RunStepOne();
		}
		private void OnTreeNodeSelected(object sender, EventArgs e)
		{
			object selected = SiteTree().SelectedNode;
			if (!(selected is TreeNode)) {
				return;
			}
			Session.isDirty = true;
			if (projectContext.IsKnownAddressMode() && (selected as TreeNode).Parent == null) {
				return;
			}
			StartJob((JobType)(selected as TreeNode).Tag);
		}
		private void OnJobRequested(object sender, EventArgs e)
		{
			if (this.jobTree.SelectedNode == null) {
				return;
			}
			if (DialogResult.Yes != BaseForm.J(this, null, Text, ItemRef.n, null, BaseForm.LookupString(1330115798, null, 7))) {
				return;
			}
			TrackerHandler((JobType)jobTree.SelectedNode.Tag);
			SetBusy(true);
		}
		private void OnTreeMouseDown(object sender, MouseEventArgs e)
		{
			TreeView tree = (TreeView)sender;
			tree.SelectedNode = tree.GetNodeAt(e.X, e.Y);
			if (DateTime.Now.Ticks - lastClickTicks > SystemInformation.DoubleClickTime * 10000L) {
				Session.isDirty = false;
			} else {
				Session.isDirty = true;
			}
			lastClickTicks = DateTime.Now.Ticks;
		}
		public ConfigStore CreateView(string text, string address)
		{
			TabPage tabPage = new TabPage(text);
			tabPage.BorderStyle = Session.firstTab.BorderStyle;
			tabPage.ImageIndex = 2;
			ConfigStore result = new ConfigStore(this, address, tabPage);
			result.Fn(Session.resources.Fo());
			tabPage.Controls.Add(result);
			Session.tabControl.TabPages.Add(tabPage);
			Session.tabControl.SelectedTab = tabPage;
			return result;
		}
		public void NotifyChanged(object page, string text)
		{
			((TabPage)page).Text = text.Length > 36 ? text.Substring( 0, 36 ) + SafeNativeHandle.DecodeString( 994725519, text, 0 ) : text;
		}
		private void OnTabMouseClick(object sender, MouseEventArgs e)
		{
			Session.secondTab = null;
			if (e.Button != MouseButtons.Right) {
				return;
			}
			Point location = new Point(e.X, e.Y);
			for (int index = 0; index < Session.tabControl.TabCount; index++) {
				Rectangle bounds = Session.tabControl.GetTabRect(index);
				if (bounds.Contains(location)) {
					Session.secondTab = Session.tabControl.TabPages[index];
				}
			}
		}
		private void InitializeLayout()
		{
			this.Activate();
			this.BringToFront();
			this.Invoke( new MethodInvoker( SplashForm.Shutdown ) );
			this.RunRandomDelayLoop();
			HasLoaded( this );
		}
		internal static bool HasLoaded(Form form)
		{
			return true;
		}
		private static void OnFormClosing( object sender, CancelEventArgs e )
		{
			e.Cancel = true;
		}

		private sealed class LoadException : Exception
		{
			public readonly string ErrorText;

			public LoadException()
			{
			}
			public LoadException(string text)
			{
				ErrorText = text;
			}
		}
		#endregion	Methods
	}
}
