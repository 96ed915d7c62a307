using System;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using SHDocVw;

namespace Support
{
	// The built-in browser: a toolbar, an address box with the addresses visited, and the WebBrowser.
	public partial class ConfigStore : UserControl
	{
		// A form the page posted (a login form): the address it was sent to and the data sent.
		public sealed class PostedForm
		{
			public readonly string Name;

			public readonly byte[] Value;

			public PostedForm(string name, byte[] value)
			{
				Name = name;
				Value = value;
			}
		}

		// Forwards the control's BeforeNavigate2 event, the only one that carries the posted data.
		[ClassInterface(ClassInterfaceType.None)]
		public sealed class BrowserEvents : StandardOleMarshalObject, DWebBrowserEvents2
		{
			private readonly ConfigStore owner;

			internal BrowserEvents(ConfigStore owner)
			{
				this.owner = owner;
			}

			public void BeforeNavigate2(object pDisp, ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers, ref bool Cancel)
			{
				owner.OnBeforeNavigate(URL as string, PostData as byte[]);
			}
		}

		private sealed class BrowserView : WebBrowser
		{
			private readonly ConfigStore owner;

			private AxHost.ConnectionPointCookie sinkCookie;

			internal BrowserView(ConfigStore owner)
			{
				this.owner = owner;
			}

			protected override void CreateSink()
			{
				base.CreateSink();
				sinkCookie = new AxHost.ConnectionPointCookie(ActiveXInstance, new BrowserEvents(owner), typeof(DWebBrowserEvents2));
			}

			protected override void DetachSink()
			{
				if (sinkCookie != null)
				{
					sinkCookie.Disconnect();
					sinkCookie = null;
				}
				base.DetachSink();
			}
		}

		private readonly IWebSpiderView view;

		private readonly TabPage page;

		private string address;

		private PostedForm cookie;

		private BrowserView browser;

		private ToolBar toolBar;

		private ToolBarButton backButton;

		private ToolBarButton forwardButton;

		private ToolBarButton stopButton;

		private ToolBarButton refreshButton;

		private ComboBox addressBox;

		// Raised when the page posts a form; Cookie holds it.
		public event EventHandler CookieAvailable;

		public ConfigStore(string address)
		{
			this.address = address;
		}

		public ConfigStore(IWebSpiderView view, string address, TabPage page) : this(address)
		{
			this.view = view;
			this.page = page;
			Initialize();
		}

		public PostedForm Cookie
		{
			get { return cookie; }
		}

		public void Initialize()
		{
			SuspendLayout();
			Dock = DockStyle.Fill;

			browser = new BrowserView(this);
			browser.Dock = DockStyle.Fill;
			browser.ScriptErrorsSuppressed = true;
			browser.Navigated += new WebBrowserNavigatedEventHandler(OnNavigated);
			browser.DocumentTitleChanged += new EventHandler(OnDocumentTitleChanged);
			browser.CanGoBackChanged += new EventHandler(OnHistoryChanged);
			browser.CanGoForwardChanged += new EventHandler(OnHistoryChanged);

			addressBox = new ComboBox();
			addressBox.Dock = DockStyle.Top;
			addressBox.DropDownStyle = ComboBoxStyle.DropDown;
			addressBox.KeyDown += new KeyEventHandler(OnAddressKeyDown);
			addressBox.SelectionChangeCommitted += new EventHandler(OnAddressChosen);

			backButton = new ToolBarButton("Back");
			forwardButton = new ToolBarButton("Forward");
			stopButton = new ToolBarButton("Stop");
			refreshButton = new ToolBarButton("Refresh");
			backButton.Enabled = false;
			forwardButton.Enabled = false;
			toolBar = new ToolBar();
			toolBar.Dock = DockStyle.Top;
			toolBar.Appearance = ToolBarAppearance.Flat;
			toolBar.TextAlign = ToolBarTextAlign.Right;
			toolBar.Wrappable = false;
			toolBar.Buttons.AddRange(new ToolBarButton[] { backButton, forwardButton, stopButton, refreshButton });
			toolBar.ButtonClick += new ToolBarButtonClickEventHandler(OnToolBarButtonClick);

			// Docked in the reverse order of adding: the toolbar on top, the address box below it, the page filling the rest.
			Controls.Add(browser);
			Controls.Add(addressBox);
			Controls.Add(toolBar);
			ResumeLayout(false);

			if (!string.IsNullOrEmpty(address))
			{
				Navigate(address);
			}
		}

		public void Navigate(string address)
		{
			this.address = address;
			addressBox.Text = address;
			browser.Navigate(address);
		}

		public string GetUrl()
		{
			if (browser.Url != null)
			{
				return browser.Url.AbsoluteUri;
			}
			return address;
		}

		// Shows a page or a file: an address, or the path of a local copy or a folder.
		public void SetText(string text)
		{
			Navigate(text);
		}

		// Shows a message in place of a page.
		public void FQ(string message)
		{
			address = null;
			addressBox.Text = string.Empty;
			browser.DocumentText = "<html><body><p>" + HttpUtility.HtmlEncode(message) + "</p></body></html>";
		}

		// Empties the browser and its addresses (a project was closed).
		public void FD()
		{
			address = null;
			addressBox.Items.Clear();
			addressBox.Text = string.Empty;
			browser.Navigate("about:blank");
		}

		// The addresses visited, for a new tab to start with.
		public string[] Fo()
		{
			string[] addresses = new string[addressBox.Items.Count];
			addressBox.Items.CopyTo(addresses, 0);
			return addresses;
		}

		public void Fn(string[] addresses)
		{
			addressBox.Items.AddRange(addresses);
		}

		internal void OnBeforeNavigate(string url, byte[] postData)
		{
			if (postData == null || postData.Length == 0)
			{
				return;
			}
			cookie = new PostedForm(url, postData);
			if (CookieAvailable != null)
			{
				CookieAvailable(this, EventArgs.Empty);
			}
		}

		private static string DisplayAddress(Uri url)
		{
			return url.IsFile ? url.LocalPath : url.AbsoluteUri;
		}

		private void OnNavigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			if (e.Url == null || e.Url.Scheme == "about")
			{
				return;
			}
			address = DisplayAddress(e.Url);
			addressBox.Text = address;
			if (!addressBox.Items.Contains(address))
			{
				addressBox.Items.Insert(0, address);
			}
		}

		private void OnDocumentTitleChanged(object sender, EventArgs e)
		{
			if (view == null || page == null)
			{
				return;
			}
			string title = browser.DocumentTitle;
			if (string.IsNullOrEmpty(title) && browser.Url != null && browser.Url.Scheme != "about")
			{
				title = DisplayAddress(browser.Url);
			}
			if (!string.IsNullOrEmpty(title))
			{
				view.NotifyChanged(page, title);
			}
		}

		private void OnHistoryChanged(object sender, EventArgs e)
		{
			backButton.Enabled = browser.CanGoBack;
			forwardButton.Enabled = browser.CanGoForward;
		}

		private void OnAddressKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter || addressBox.Text.Trim().Length == 0)
			{
				return;
			}
			e.Handled = true;
			e.SuppressKeyPress = true;
			Navigate(addressBox.Text.Trim());
		}

		private void OnAddressChosen(object sender, EventArgs e)
		{
			if (addressBox.SelectedItem != null)
			{
				Navigate((string)addressBox.SelectedItem);
			}
		}

		private void OnToolBarButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button == backButton)
			{
				browser.GoBack();
			}
			else if (e.Button == forwardButton)
			{
				browser.GoForward();
			}
			else if (e.Button == stopButton)
			{
				browser.Stop();
			}
			else if (e.Button == refreshButton)
			{
				browser.Refresh();
			}
		}
	}
}
