/*
 * Builds a toolbar that acts on the task items listed by a MainForm3 session. The constructor
 * stores the session, creates and orders the buttons, then assigns their images from the session's
 * icon list. OnButtonClick routes each click to create, edit, apply J to, delete, enable or
 * disable the selected items, and most actions then reload the session's list. UpdateButtonStates
 * then enables buttons from the item count and the selected item's paused state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Support
{
	public partial class ToolbarForm : ToggleToolBar
	{
		private static readonly string resolvedText;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton firstButton;
		private System.Windows.Forms.ToolBarButton secondButton;
		private System.Windows.Forms.ToolBarButton stateButton;
		private MainForm3 session;
		private SoapMessage.ToolbarButtons buttons;
		/// <summary>
		/// session must be set before InitializeImages, which reads its IconList.
		/// InitializeComponent must run first because the images go onto the buttons it creates.
		/// </summary>
		public ToolbarForm(MainForm3 session)
		{
			this.session = session;
			this.InitializeComponent();
			this.InitializeImages();
		}
		/// <summary>
		/// Image indexes 0 to 6 follow the buttons' order on the bar and skip the two separators.
		/// </summary>
		private void InitializeImages()
		{
			PatternMatches.ConfigureToolBar<System.Windows.Forms.ToolBar>(this, false, 469, 'Ƈ');
			this.ImageList = this.session.IconList;
			this.LoadImages();
			ItemList.ApplyImageIndex<System.Windows.Forms.ToolBarButton>(this.firstButton, 0, 5, 18);
			ItemList.ApplyImageIndex<System.Windows.Forms.ToolBarButton>(this.secondButton, 1, 866, 885);
			ItemList.ApplyImageIndex<System.Windows.Forms.ToolBarButton>(this.buttons.OpenButton, 2, 646, 657);
			ItemList.ApplyImageIndex<System.Windows.Forms.ToolBarButton>(this.buttons.SaveButton, 3, 181, 162);
			this.stateButton.ImageIndex = 4;
			this.ToggleStyleButton.ImageIndex = 5;
			this.buttons.PasteButton.ImageIndex = 6;
		}
		/// <summary>
		/// Disposes the components container held in buttons before the base toolbar releases its
		/// own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				System.ComponentModel.Container components = this.buttons.Components;
				if (components != null)
				{
					SettingsXml.DisposeComponent<System.ComponentModel.Container>(this.buttons.Components, 268, 343);
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// toolBar is this control itself. The AddRange order fixes each button's position, and
		/// CutButton and SeparatorBarButton are drawn as separators. Layout stays suspended while
		/// the size, name, tooltips and ButtonClick handler are set.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolBar = this;
			this.firstButton = new System.Windows.Forms.ToolBarButton();
			this.secondButton = new System.Windows.Forms.ToolBarButton();
			this.buttons.OpenButton = new System.Windows.Forms.ToolBarButton();
			this.buttons.SaveButton = new System.Windows.Forms.ToolBarButton();
			this.buttons.CutButton = new System.Windows.Forms.ToolBarButton();
			this.stateButton = new System.Windows.Forms.ToolBarButton();
			this.ToggleStyleButton = new System.Windows.Forms.ToolBarButton();
			this.SeparatorBarButton = new System.Windows.Forms.ToolBarButton();
			this.buttons.PasteButton = new System.Windows.Forms.ToolBarButton();
			this.SuspendLayout();
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[]
			{
				this.firstButton,
				this.secondButton,
				this.buttons.OpenButton,
				this.buttons.SaveButton,
				this.buttons.CutButton,
				this.stateButton,
				this.ToggleStyleButton,
				this.SeparatorBarButton,
				this.buttons.PasteButton
			});
			this.toolBar.ButtonSize = new System.Drawing.Size(32, 32);
			PatternMatches.ConfigureToolBar<System.Windows.Forms.ToolBar>(this.toolBar, true, 606, 'ȍ');
			this.toolBar.Name = FlatStyleApplier.DecryptCachedString(null, typeof(StringUtils), 1198584768, 6);
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(692, 45);
			StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.toolBar, 0, 43, 123);
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.OnButtonClick);
			this.firstButton.ToolTipText = BaseForm.LookupString(1330111009, null, 0);
			this.secondButton.ToolTipText = FlatStyleApplier.DecryptCachedString(null, typeof(ModuleAnchor), 1198581206, 1);
			this.buttons.OpenButton.ToolTipText = ResourceLookup.Lookup(309492132, 0, null);
			this.buttons.SaveButton.ToolTipText = FlatStyleApplier.DecryptCachedString(null, typeof(TokenRecord), 1198581245, 8);
			this.buttons.CutButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.stateButton.ToolTipText = ConfigStore.StringResolver.Resolve(401902809, 8, typeof(FileUtilities), 7);
			this.ToggleStyleButton.ToolTipText = ParameterEncoder.Decode('d', 1284311272, typeof(Velrinia.WebSpider.PageInfo.KnownKeys), 6);
			this.SeparatorBarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.buttons.PasteButton.ToolTipText = PreferencesPanel3.LookupString(1421697230, 0, 5L);
			this.Name = BaseForm.LookupString(1330110981, null, 3);
			this.ResumeLayout(false);
		}
		private DurationConverter[] GetSelectedData()
		{
			return this.session.GetSelectedItemData();
		}
		private void ReloadItems()
		{
			this.session.ReloadItems();
		}
		/// <summary>
		/// Edit, J and delete need at least one item. With no selected item both state buttons are
		/// disabled. Otherwise stateButton is enabled only for an item that is not Paused and
		/// ToggleStyleButton only for a Paused one, so exactly one of them is usable.
		/// </summary>
		internal void UpdateButtonStates()
		{
			bool flag = this.session.GetItemCount() > 0;
			this.secondButton.Enabled = flag;
			this.buttons.OpenButton.Enabled = flag;
			this.buttons.SaveButton.Enabled = flag;
			DurationConverter item = this.session.GetSelectedItem() as DurationConverter;
			if (item == null)
			{
				this.stateButton.Enabled = false;
				this.ToggleStyleButton.Enabled = false;
				return;
			}
			this.stateButton.Enabled = item.State != ItemState.Paused;
			this.ToggleStyleButton.Enabled = item.State == ItemState.Paused;
		}
		private void OnButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button == this.firstButton)
			{
				// A null item makes the wizard start empty.
				this.EditTask(null);
			}
			else if (e.Button == this.secondButton)
			{
				DurationConverter item = this.session.GetSelectedItem() as DurationConverter;
				if (item != null)
				{
					this.EditTask(item);
				}
			}
			else if (e.Button == this.buttons.OpenButton)
			{
				DurationConverter[] items = this.GetSelectedData();
				if (items != null)
				{
					foreach (DurationConverter item in items)
					{
						item.J(null);
					}
				}
				this.ReloadItems();
			}
			else if (e.Button == this.buttons.SaveButton)
			{
				DurationConverter[] items = this.GetSelectedData();
				// Deletion asks for confirmation first. Each item's backing file is its Name plus
				// ".job" in the store's Jar, and the list reloads only when the user answers Yes.
				if (items != null && BaseForm.J(this.session, System.Drawing.SystemIcons.Warning, this.session.Text, ToolbarForm.resolvedText, null, "&Delete") == DialogResult.Yes)
				{
					foreach (DurationConverter item in items)
					{
						this.session.GetStore().Jar.Delete(item.Name + ".job");
					}
					this.ReloadItems();
				}
			}
			else if (e.Button == this.stateButton || e.Button == this.ToggleStyleButton)
			{
				DurationConverter[] items = this.GetSelectedData();
				if (items != null)
				{
					foreach (DurationConverter item in items)
					{
						// stateButton passes false and ToggleStyleButton passes true, matching
						// which of the two UpdateButtonStates enables for the selected item's
						// state.
						ToolbarForm.SetTaskEnabled(item, e.Button == this.ToggleStyleButton);
					}
				}
				this.ReloadItems();
			}
			else if (e.Button == this.buttons.PasteButton)
			{
				this.ReloadItems();
			}
			// Runs after every click, including one on an unmatched button, so the button states
			// follow the reloaded list.
			this.UpdateButtonStates();
		}

		/// <summary>
		/// The using block disposes the wizard after it closes, and the list reloads only when the
		/// dialog returns OK.
		/// </summary>
		private void EditTask(DurationConverter item)
		{
			using (WizardDialog wizard = new WizardDialog(this.session, item))
			{
				if (item != null)
				{
					wizard.AttachModel(item);
				}
				if (wizard.ShowDialog(this.session) == DialogResult.OK)
				{
					this.ReloadItems();
				}
			}
		}

		// A 2.0 task through its Enabled property; a 1.0 work item through its TASK_FLAG_DISABLED flag, saved
		// to its .job file.
		private static void SetTaskEnabled(DurationConverter item, bool enabled)
		{
			if (item.Registered != null)
			{
				item.Registered.SetOpen(enabled);
				return;
			}
			// Flag value 4 is cleared to enable and set to disable, and other bits stay as they
			// are. Example: flags 5 become 1 when enabling, and 1 becomes 5 when disabling.
			DataRange flags = item.Job.GetSpan();
			item.Job.SetSpan(enabled ? flags & ~(DataRange)4 : flags | (DataRange)4);
			((System.Runtime.InteropServices.ComTypes.IPersistFile)item.Job).Save(null, true);
		}

		/// <summary>
		/// The resolver is registered before resolvedText is set. That text is the message of the
		/// delete confirmation.
		/// </summary>
		static ToolbarForm()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
			ToolbarForm.resolvedText = ParameterEncoder.Decode('"', 1284311218, typeof(BrowserHelper), 1);
		}
	}
}
