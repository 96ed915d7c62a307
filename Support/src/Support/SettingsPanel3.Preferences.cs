/*
 * Copies project settings between a preferences object and the controls of this settings panel, in
 * both directions. ApplyAllPreferences fills the controls from the stored save, parsing, download,
 * privacy, cookie and mirroring values. SavePreferences reads them back section by section. Each
 * reader that validates input handles bad input the same way: it selects the relevant tab, shows a
 * message, focuses the offending control and throws. IsVisible and IsActive turn that exception
 * into a false result, and SaveSettingsState then reconciles a stored flag with the project's
 * active jobs.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using Velrinia.WebSpider;
namespace Support {
	public partial class SettingsPanel3 : UserControl, IWindowHost {
		/// <summary>
		/// The save section is read before the try, and the remaining sections are read in order
		/// inside it. The first failure therefore stops the later sections, while sections already
		/// written stay written in the preferences object. Every failure reaches the caller, which
		/// IsVisible depends on.
		/// </summary>
		public void SavePreferences() {
			Preferences q = this.preferences;
			ReadSavePreferences(q.savePreference);
			try {
				ApplyParsingPreference(q.parsingPreference);
				ApplyDownloadPreference(q.downloadPreference);
				ApplyPrivacyPreference(q.privacyPreference);
				ApplyCookiePreference(q.GetCookiePreference());
				ApplyMirroringPreference(q.GetMirroringPreference());
				// This runs only after every section has been read without an exception.
				this.SaveSettingsState();
			} catch (Exception z) {
				_Exception X = z;
				throw X as Exception;
			}
		}
		/// <summary>
		/// Trimmed empty text counts as missing, and whitespace-only input is rejected the same
		/// way. When the custom radio is unchecked, the temporary directory is simply the save
		/// directory. This is what lets ApplyAllPreferences detect the shared case later.
		/// </summary>
		protected void ReadSavePreferences(SavePreference save) {
			string saveDirectory = this.SaveDirectoryBox.Text.Trim();
			if (saveDirectory == string.Empty) {
				this.ControlRefs.MainTabs.SelectedTab = this.SaveTabPage;
				MessageBox.Show(this, ErrorCaption, ProjectSettingsForm.GetRootControl(this).Text, MessageBoxButtons.OK);
				this.ActiveControl = this.SaveDirectoryBox;
				throw new Exception(ErrorCaption);
			}
			string tmpDirectory = saveDirectory;
			if (this.CustomTempDirRadio.Checked) {
				tmpDirectory = this.ControlRefs.ThirdTabFourthBox.Text.Trim();
				if (tmpDirectory == string.Empty) {
					this.ControlRefs.MainTabs.SelectedTab = this.SaveTabPage;
					MessageBox.Show(this, CookieStoragePath, ProjectSettingsForm.GetRootControl(this).Text, MessageBoxButtons.OK);
					this.ActiveControl = this.ControlRefs.ThirdTabFourthBox;
					throw new Exception(CookieStoragePath);
				}
			}
			// A path that does not end with DownloadWorker.PathSeparator gets one appended, and a
			// path that already ends with it is kept unchanged. Saving the same value repeatedly
			// therefore never doubles the separator.
			save.saveDirectory = EnsureTrailingSeparator(saveDirectory);
			save.tmpDirectory = EnsureTrailingSeparator(tmpDirectory);
			// The radios are tested in order, and the fall-through value 3 stands for
			// RadioOptionThree. ApplyAllPreferences maps 3, and any other value, back to that
			// radio, so the choice round-trips.
			if (this.ControlRefs.RadioOptionOne.Checked) {
				save.saveMethod = 0;
			} else if (this.ControlRefs.RadioOptionTwo.Checked) {
				save.saveMethod = 1;
			} else if (this.ConnectionModeRadio.Checked) {
				save.saveMethod = 2;
			} else {
				save.saveMethod = 3;
			}
			// The fall-through value 2 pairs with ThirdTabRadio in ApplyAllPreferences' default
			// case.
			if (this.ControlRefs.RadioOptionFour.Checked) {
				save.fileNamePollutionControlMethod = 0;
			} else if (this.ControlRefs.RadioOptionFive.Checked) {
				save.fileNamePollutionControlMethod = 1;
			} else {
				save.fileNamePollutionControlMethod = 2;
			}
		}
		/// <summary>
		/// This is the inverse of SavePreferences: it only writes controls and never validates.
		/// </summary>
		public void ApplyAllPreferences() {
			SavePreference save = this.preferences.savePreference;
			this.SaveDirectoryBox.Text = save.saveDirectory;
			this.ControlRefs.ThirdTabFourthBox.Text = save.tmpDirectory;
			// The shared-directory radio is chosen when no temporary directory is stored, or when
			// it equals the save directory. For example, after saving with the shared option both
			// fields hold the same path, so reopening restores the shared option.
			this.UseTempDirRadio.Checked = save.tmpDirectory == null || save.tmpDirectory == save.saveDirectory;
			this.CustomTempDirRadio.Checked = !this.UseTempDirRadio.Checked;
			// The handler is called directly with null sender and args, so it reacts to the radio
			// state just set rather than to a user click.
			this.OnModeChanged(null, null);
			switch (save.saveMethod) {
			case 0:
				this.ControlRefs.RadioOptionOne.Checked = true;
				break;
			case 1:
				this.ControlRefs.RadioOptionTwo.Checked = true;
				break;
			case 2:
				this.ConnectionModeRadio.Checked = true;
				break;
			default:
				this.ControlRefs.RadioOptionThree.Checked = true;
				break;
			}
			switch (save.fileNamePollutionControlMethod) {
			case 0:
				this.ControlRefs.RadioOptionFour.Checked = true;
				break;
			case 1:
				this.ControlRefs.RadioOptionFive.Checked = true;
				break;
			default:
				this.ControlRefs.ThirdTabRadio.Checked = true;
				break;
			}
			ParsingPreference parsing = this.preferences.parsingPreference;
			this.ControlRefs.ThirdNameBox.Text = parsing.connectionTimeoutSec.ToString();
			this.ControlRefs.SecondNameBox.Text = parsing.connectionRetries.ToString();
			this.ControlRefs.FirstNameBox.Text = parsing.connectionPauseSec.ToString();
			this.ParsingMethodBox.Text = parsing.GetPriorityLevel().ToString();
			this.ControlRefs.ThirdTabThirdBox.Text = FormatPageInfo(parsing);
			DownloadPreference download = this.preferences.downloadPreference;
			// TrackBar.Value throws ArgumentOutOfRangeException for a value outside the slider's
			// Minimum..Maximum range.
			this.ConnectionCountSlider.Value = download.connectionNumber;
			this.ControlRefs.SecondTabLabelFive.Text = download.connectionNumber.ToString();
			// Array.IndexOf returns -1 when the stored priority is not in PriorityLevels, which
			// leaves the combo with no selection. ApplyDownloadPreference then keeps the stored
			// priority unchanged.
			this.PriorityCombo.SelectedIndex = Array.IndexOf(PriorityLevels, download.threadPriority);
			this.TimeoutBox.Text = download.connectionTimeoutSec.ToString();
			this.RetriesBox.Text = download.connectionRetries.ToString();
			this.ControlRefs.SecondTabBox.Text = download.connectionPauseSec.ToString();
			this.ControlRefs.FourthTabBox.Text = download.GetCurrentState().ToString();
			Authentication authentication = this.preferences.privacyPreference.projectAuthentication;
			// With no authentication stored, all three boxes are emptied so stale text from an
			// earlier load does not remain.
			if (authentication == null) {
				this.ControlRefs.ThirdTabSecondBox.Text = string.Empty;
				this.ControlRefs.ThirdTabBox.Text = string.Empty;
				this.AuthHintBox.Text = string.Empty;
			} else {
				this.ControlRefs.ThirdTabSecondBox.Text = authentication.GetPassword();
				this.ControlRefs.ThirdTabBox.Text = authentication.GetPassword();
				this.AuthHintBox.Text = authentication.hint;
			}
			CookiePreference cookies = this.preferences.GetCookiePreference();
			this.ControlRefs.ListTabCheck.Checked = cookies.shouldAcceptAndReturnCookies;
			this.ImportIeCookiesCheck.Checked = cookies.shouldImportInternetExplorerCookies;
			this.CustomCookiesCheck.Checked = cookies.shouldUseCustomCookies;
			// The list is cleared before refilling so repeated loads do not duplicate items. A
			// null cookie array leaves the list empty, and ApplyCookiePreference then saves a
			// zero-length array.
			this.ControlRefs.FileListView.Items.Clear();
			if (cookies.customCookies != null) {
				foreach (Cookie cookie in cookies.customCookies) {
					this.AddCookieItem(cookie);
				}
			}
			this.OnHostCheckChanged(null, null);
			MirroringPreference mirroring = this.preferences.GetMirroringPreference();
			this.LocalizeLinksCheck.Checked = mirroring.shouldLocalizeLinks;
			this.AppendFileExtCheck.Checked = mirroring.shouldAppendDefaultPageFileExtension;
			// The default branch selects PageFileNameRadio, which ApplyMirroringPreference reads
			// back as LinkToFileLocation.
			switch (mirroring.unretrievedLinkPreference) {
			case MirroringPreference.UnretrievedLinkPreference.LinkToMessageForExplanation:
				this.UnretrievedMessageRadio.Checked = true;
				break;
			case MirroringPreference.UnretrievedLinkPreference.LinkToInternetAddress:
				this.ControlRefs.FourthTabRadioOne.Checked = true;
				break;
			case MirroringPreference.UnretrievedLinkPreference.LinkToFileDirectory:
				this.ControlRefs.FourthTabRadioTwo.Checked = true;
				break;
			default:
				this.PageFileNameRadio.Checked = true;
				break;
			}
			// The default branch selects FourthTabRadioThree, which ApplyMirroringPreference reads
			// back as ConvertBothPageAndMediaFileNames.
			switch (mirroring.fileNameConversionPreference) {
			case MirroringPreference.FileNameConversionPreference.DoNotConvertAnyFileNames:
				this.DoNotConvertNamesRadio.Checked = true;
				break;
			case MirroringPreference.FileNameConversionPreference.ConvertOnlyPageFileNames:
				this.ConvertPageNamesRadio.Checked = true;
				break;
			case MirroringPreference.FileNameConversionPreference.ConvertOnlyMediaFileNames:
				this.ControlRefs.FourthTabRadioFour.Checked = true;
				break;
			default:
				this.ControlRefs.FourthTabRadioThree.Checked = true;
				break;
			}
			this.OnLimitChanged(null, null);
			// Checkbox and stored flag start out equal, so SaveSettingsState sees a change only if
			// the user toggles the box.
			this.ControlRefs.FourthTabCheck.Checked = this.preferences.IsFlagSet();
			this.TrimWildcardSuffix(this.ControlRefs.FourthTabButtonTwo);
		}
		protected void ShowDefaultSaveDirectory() {
			this.SaveDirectoryBox.Text = SavePreference.GetDefaultSaveDirectory();
		}
		public Control Surface() {
			return this.SaveDirectoryBox;
		}
		/// <summary>
		/// The stored page entries are joined into one text value. ValidateStartUrl reverses this
		/// with SplitExtensions when saving.
		/// </summary>
		public static string FormatPageInfo(ParsingPreference preference) {
			return FileTypeSettingsPanel.JoinExtensions(preference.pageInfo.ToArray());
		}
		public static string EnsureTrailingSeparator(string path) {
			if (path.EndsWith(DownloadWorker.PathSeparator.ToString())) {
				return path;
			}
			return path + DownloadWorker.PathSeparator;
		}
		/// <summary>
		/// The changed flag must be computed before SetFlag overwrites the stored value; afterwards
		/// the comparison would always be equal. The outcomes are as follows. Unchecked with active
		/// jobs calls ApplyJobQueues. Unchecked without active jobs does nothing. Checked, changed
		/// and active marks the state failed. Any other checked case does nothing. A null project
		/// context counts as having no active jobs.
		/// </summary>
		public void SaveSettingsState() {
			bool changed = !(this.ControlRefs.FourthTabCheck.Checked == this.preferences.IsFlagSet());
			bool active;
			if (this.projectContext != null) {
				active = this.projectContext.HasActiveJobs();
			} else {
				active = false;
			}
			this.preferences.SetFlag(this.ControlRefs.FourthTabCheck.Checked);
			if (!this.ControlRefs.FourthTabCheck.Checked) {
				if (active) {
					ApplyJobQueues(this.jobTreeHost, this.projectContext);
				}
				return;
			}
			if (!changed || !active) {
				return;
			}
			StateDispatcher.SetStateFailed(this.jobTreeHost);
		}
		public string Path() {
			return FlatStyleApplier.DecryptCachedString(null, typeof(MemoryOptions), 1198586982, 5);
		}
		public string Heading() {
			string y = BaseForm.LookupString(1330116276, null, 7);
			return y;
		}
		/// <summary>
		/// Declared with new, this hides Control.Show, so a call made through a Control or
		/// UserControl reference still runs the base method. This version only initializes the
		/// preferences and does not display anything.
		/// </summary>
		public new void Show() {
			this.preferences.InitializePreferences();
		}
		/// <summary>
		/// Also declared with new: this repopulates the controls from the preferences instead of
		/// hiding the panel.
		/// </summary>
		public new void Hide() {
			ApplyAllPreferences();
		}
		public bool IsActive() {
			bool S = IsVisible();
			return S;
		}
		/// <summary>
		/// A false result comes from any exception during the full save. Side effects such as
		/// message boxes, tab switches and sections already written still happen before the false
		/// is returned.
		/// </summary>
		public bool IsVisible() {
			try {
				SavePreferences();
			} catch {
				return false;
			}
			return true;
		}
		/// <summary>
		/// A null context makes this a no-op. When the project is ready, the view is set ready
		/// before the tree changes and advanced afterwards. A project that was not ready gets no
		/// state change at all.
		/// </summary>
		internal static void ApplyJobQueues(IWebSpiderView view, ProjectContext context) {
			if (context == null) {
				return;
			}
			bool wasReady = false;
			if (context.IsReadyToRun()) {
				StateDispatcher.SetStateReady(view);
				wasReady = true;
			}
			object allQueues = context.GetAllQueues();
			// BeginUpdate and EndUpdate bracket the removals so the site tree redraws once rather
			// than once per removed node.
			view.SiteTree().BeginUpdate();
			// GetAllQueues must return a JobQueue array; the cast throws InvalidCastException
			// otherwise.
			JobQueue[] queues = (JobQueue[])allQueues;
			for (int index = 0; index < queues.Length; index++) {
				JobQueue queue = queues[index];
				queue.Reset();
				while (queue.MoveNext()) {
					JobType job = queue.Current as JobType;
					// Level 0 jobs keep their tree nodes, and only deeper jobs are detached.
					if (job.level == 0) {
						continue;
					}
					if (job.treeNode != null) {
						job.treeNode.Remove();
						// The node reference is nulled after removal so a later pass skips this
						// job instead of removing it again.
						job.treeNode = null;
					}
				}
			}
			view.SiteTree().EndUpdate();
			if (!wasReady) {
				return;
			}
			StateDispatcher.AdvanceProjectState(view);
		}
		/// <summary>
		/// An index of -1 means nothing is selected, and the stored priority is left as it was.
		/// </summary>
		public static void ApplyParsingThreadPriority(ParsingPreference preference, int index) {
			if (index == -1) {
				return;
			}
			preference.threadPriority = PriorityLevels[index];
		}
		public static void SetShouldParseScripts(ParsingPreference preference, bool value) {
			preference.shouldParseScripts = value;
		}
		protected void ApplyParsingPreference(ParsingPreference preference) {
			// field always names the control currently being parsed, so the catch block can focus
			// the box that failed. int.Parse throws FormatException for empty or non-numeric text
			// and OverflowException for values outside the int range.
			object field = this.ControlRefs.ThirdNameBox;
			try {
				int value = int.Parse(this.ControlRefs.ThirdNameBox.Text);
				preference.connectionTimeoutSec = value;
				field = this.ControlRefs.SecondNameBox;
				value = int.Parse(this.ControlRefs.SecondNameBox.Text);
				preference.connectionRetries = value;
				field = this.ControlRefs.FirstNameBox;
				value = int.Parse(this.ControlRefs.FirstNameBox.Text);
				preference.connectionPauseSec = value;
				int limit;
				// TryParse never throws here. It yields 0 for unparsable text, so for example
				// "abc" is treated exactly like "0".
				int.TryParse(this.ParsingMethodBox.Text, out limit);
				// Any value other than the disabled marker that exceeds Limits.ReadTimeoutMs is
				// replaced by the disabled marker. Smaller values pass through unchanged.
				if (limit != Limits.DisabledValue && limit > Limits.ReadTimeoutMs) {
					limit = Limits.DisabledValue;
				}
				// field moves to this box only after TryParse, so a failure in SetState focuses
				// the parsing box.
				field = this.ParsingMethodBox;
				preference.SetState(limit);
			} catch (Exception error) {
				Exception caught;
				caught = error;
				this.ControlRefs.MainTabs.SelectedTab = this.ControlRefs.GeneralTab;
				MessageBox.Show(this, StatusText, ProjectSettingsForm.GetRootControl(this).Text, MessageBoxButtons.OK);
				this.ActiveControl = field as Control;
				if (this.ActiveControl is TextBox) {
					(this.ActiveControl as TextBox).SelectAll();
				}
				throw caught as Exception;
			}
			// URL validation runs only after all numeric fields parsed, and it throws on failure
			// because shouldThrow is true.
			ValidateStartUrl(preference, this.ControlRefs.ThirdTabThirdBox, this, this.ControlRefs.MainTabs, this.ControlRefs.GeneralTab, true);
		}
		/// <summary>
		/// When the trimmed text differs from the looked-up value, the text is split and stored in
		/// pageInfo and the method returns true. Otherwise it reports the error and either throws
		/// or returns false, depending on shouldThrow. The caption falls back to the owner's own
		/// text when no root control is found.
		/// </summary>
		internal static bool ValidateStartUrl(ParsingPreference preference, TextBox urlBox, UserControl owner, TabControl tabs, TabPage page, bool shouldThrow) {
			if (urlBox.Text.Trim() != PreferencesPanel3.LookupString(1421701385, 8, 9L)) {
				preference.pageInfo.E(FileTypeSettingsPanel.SplitExtensions(urlBox.Text));
				return true;
			}
			tabs.SelectedTab = page;
			Control root = ProjectSettingsForm.GetRootControl(owner);
			MessageBox.Show(null, ErrorText, root == null ? owner.Text : root.Text, MessageBoxButtons.OK);
			owner.ActiveControl = urlBox;
			if (owner.ActiveControl is TextBox) {
				(owner.ActiveControl as TextBox).SelectAll();
			}
			if (shouldThrow) {
				throw new Exception(PreferencesPanel3.LookupString(1421703402, 8, 14L));
			}
			return false;
		}
		/// <summary>
		/// Each call replaces customCookies with a new array in list order, and an empty list
		/// yields a zero-length array rather than null. Every item's Tag must hold a Cookie,
		/// because the cast throws otherwise.
		/// </summary>
		public void ApplyCookiePreference(CookiePreference q) {
			q.shouldAcceptAndReturnCookies = this.ControlRefs.ListTabCheck.Checked;
			q.shouldImportInternetExplorerCookies = this.ImportIeCookiesCheck.Checked;
			q.shouldUseCustomCookies = this.CustomCookiesCheck.Checked;
			if (this.ControlRefs.FileListView.Items.Count == 0) {
				q.customCookies = new Cookie[0];
				return;
			}
			q.customCookies = new Cookie[this.ControlRefs.FileListView.Items.Count];
			for (int B = 0; B < this.ControlRefs.FileListView.Items.Count; B++) {
				q.customCookies[B] = (Cookie)this.ControlRefs.FileListView.Items[B].Tag;
			}
		}
		/// <summary>
		/// Each radio group is tested in order, and a group with nothing checked throws. The link
		/// preference is written before the file-name preference, so a failure in the second group
		/// leaves the first already updated.
		/// </summary>
		public void ApplyMirroringPreference(MirroringPreference mirroring) {
			mirroring.shouldLocalizeLinks = this.LocalizeLinksCheck.Checked;
			mirroring.shouldAppendDefaultPageFileExtension = this.AppendFileExtCheck.Checked;
			if (this.UnretrievedMessageRadio.Checked) {
				mirroring.unretrievedLinkPreference = MirroringPreference.UnretrievedLinkPreference.LinkToMessageForExplanation;
			} else {
				if (this.ControlRefs.FourthTabRadioOne.Checked) {
					mirroring.unretrievedLinkPreference = MirroringPreference.UnretrievedLinkPreference.LinkToInternetAddress;
				} else {
					if (this.ControlRefs.FourthTabRadioTwo.Checked) {
						mirroring.unretrievedLinkPreference = MirroringPreference.UnretrievedLinkPreference.LinkToFileDirectory;
					} else {
						if (this.PageFileNameRadio.Checked) {
							mirroring.unretrievedLinkPreference = MirroringPreference.UnretrievedLinkPreference.LinkToFileLocation;
						} else {
							throw new Exception(RegistryAccess.DecodeString(605064863, 0, null));
						}
					}
				}
			}
			if (this.DoNotConvertNamesRadio.Checked) {
				mirroring.fileNameConversionPreference = MirroringPreference.FileNameConversionPreference.DoNotConvertAnyFileNames;
				return;
			}
			if (this.ConvertPageNamesRadio.Checked) {
				mirroring.fileNameConversionPreference = MirroringPreference.FileNameConversionPreference.ConvertOnlyPageFileNames;
				return;
			}
			if (this.ControlRefs.FourthTabRadioFour.Checked) {
				mirroring.fileNameConversionPreference = MirroringPreference.FileNameConversionPreference.ConvertOnlyMediaFileNames;
				return;
			}
			if (this.ControlRefs.FourthTabRadioThree.Checked) {
				mirroring.fileNameConversionPreference = MirroringPreference.FileNameConversionPreference.ConvertBothPageAndMediaFileNames;
				return;
			}
			throw new Exception(ParameterEncoder.P('²', 1284314054, typeof(HardwareFingerprint), 2));
		}
		/// <summary>
		/// Three outcomes are possible. Both boxes matching the looked-up values clears the
		/// authentication. Two boxes with equal trimmed text create a new Authentication that
		/// includes the trimmed hint. Anything else resets both boxes, focuses the first one and
		/// throws.
		/// </summary>
		protected void ApplyPrivacyPreference(PrivacyPreference k) {
			string account = this.ControlRefs.ThirdTabSecondBox.Text.Trim();
			if (account == PreferencesPanel3.LookupString(1421701379, 2, 12L) && this.ControlRefs.ThirdTabBox.Text.Trim() == PreferencesPanel3.LookupString(1421701382, 7, 10L)) {
				k.projectAuthentication = null;
				return;
			}
			if (account == this.ControlRefs.ThirdTabBox.Text.Trim()) {
				k.projectAuthentication = new Authentication(PreferencesPanel3.LookupString(1421701377, 0, 0L), account, this.AuthHintBox.Text.Trim());
				return;
			}
			this.ControlRefs.MainTabs.SelectedTab = this.ControlRefs.ThirdTab;
			MessageBox.Show(this, HeaderText, ProjectSettingsForm.GetRootControl(this).Text, MessageBoxButtons.OK);
			this.ControlRefs.ThirdTabSecondBox.Text = PreferencesPanel3.LookupString(1421701380, 5, 11L);
			this.ControlRefs.ThirdTabBox.Text = PreferencesPanel3.LookupString(1421701377, 0, 7L);
			this.ActiveControl = this.ControlRefs.ThirdTabSecondBox;
			if (this.ActiveControl is TextBox) {
				(this.ActiveControl as TextBox).SelectAll();
			}
			throw new Exception(ParameterEncoder.P('\u007F', 1284314086, typeof(RN), 5));
		}
		/// <summary>
		/// The slider and combo are read before the try, so their values are saved even when a text
		/// box later fails to parse. A combo index of -1 leaves the stored priority unchanged.
		/// </summary>
		protected void ApplyDownloadPreference(DownloadPreference a) {
			a.connectionNumber = this.ConnectionCountSlider.Value;
			if (this.PriorityCombo.SelectedIndex != -1) {
				a.threadPriority = PriorityLevels[this.PriorityCombo.SelectedIndex];
			}
			object field = this.TimeoutBox;
			try {
				int value = int.Parse(this.TimeoutBox.Text);
				a.connectionTimeoutSec = value;
				field = this.RetriesBox;
				value = int.Parse(this.RetriesBox.Text);
				a.connectionRetries = value;
				field = this.ControlRefs.SecondTabBox;
				value = int.Parse(this.ControlRefs.SecondTabBox.Text);
				a.connectionPauseSec = value;
				field = this.ControlRefs.FourthTabBox;
				int limit;
				// Unlike the parsing tab, field already points at this box before TryParse. A
				// failure in SetCurrentState therefore also focuses this box.
				int.TryParse(this.ControlRefs.FourthTabBox.Text, out limit);
				// The clamp works the same way as on the parsing tab: values above
				// TransferLimits.ReadTimeoutMs that are not the default marker are replaced by
				// that marker.
				if (limit != TransferLimits.DefaultResult && limit > TransferLimits.ReadTimeoutMs) {
					limit = TransferLimits.DefaultResult;
				}
				a.SetCurrentState(limit);
			} catch (Exception n) {
				Exception Q;
				Q = n;
				this.ControlRefs.MainTabs.SelectedTab = this.ControlRefs.SecondTab;
				MessageBox.Show(this, DefaultFolderName, ProjectSettingsForm.GetRootControl(this).Text, MessageBoxButtons.OK);
				this.ActiveControl = field as Control;
				if (field is TextBox) {
					(field as TextBox).SelectAll();
				}
				throw Q as Exception;
			}
		}
	}
}
