/*
 * Handles the events of a settings user control: folder pickers, enabling and disabling controls
 * as checkboxes and radio buttons change, a cookie list with add, edit and remove, and modal
 * dialogs that edit parts of the shared preferences object. Cookies live in the list view itself,
 * with each item carrying its Cookie in Tag. The column order set by AddCookieItem is therefore
 * the order OnEditCookieClick rewrites. SyncPreferencesFromForm asks for confirmation when a
 * checkbox no longer matches the stored flag, and reverts the checkbox on Cancel. The star marker
 * on one button is recomputed after the settings dialog closes.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support {
    public partial class SettingsPanel3 : UserControl, IWindowHost {
        /// <summary>
        /// Fills the static text fields once for the type from SettingsXml.DecodeString and lists
        /// the five thread priorities in ascending order, from Lowest at index 0 to Highest at
        /// index 4.
        /// </summary>
        static SettingsPanel3() {
            ErrorCaption = SettingsXml.DecodeString(5, 'N', 86945583, null);
            CookieStoragePath = SettingsXml.DecodeString(8, 'c', 86945616, null);
            DefaultFolderName = SettingsXml.DecodeString(1, 'u', 86945420, null);
            StatusText = SettingsXml.DecodeString(1, '\u0010', 86945491, null);
            ErrorText = SettingsXml.DecodeString(4, '+', 86945312, null);
            HeaderText = SettingsXml.DecodeString(2, '\u00e5', 86942092, null);
            PriorityLevels = new ThreadPriority[] {
                ThreadPriority.Lowest,
                ThreadPriority.BelowNormal,
                ThreadPriority.Normal,
                ThreadPriority.AboveNormal,
                ThreadPriority.Highest
            };
        }

        private void OnEditLinkTagsClick(object sender, EventArgs e) {
            (new HostDialog(new LinkTagPanel(preferences.parsingPreference.linkTagCollection))).ShowDialog(this);
        }

        private void OnBrowseFolderClick(object sender, EventArgs e) {
            // Declared as the base CommonDialog, so each FolderBrowserDialog member access below
            // needs a cast.
            CommonDialog dialog;
            dialog = new FolderBrowserDialog();
            ((FolderBrowserDialog)dialog).Description = FlatStyleApplier.DecryptCachedString(null, typeof(BrowserControl.IServiceLookup), 1198586971, 7);
            ((FolderBrowserDialog)dialog).SelectedPath = ControlRefs.ThirdTabFourthBox.Text;
            // Any result other than OK, such as Cancel, leaves the box text as it was.
            if (DialogResult.OK != dialog.ShowDialog(this)) {
                return;
            }
            ControlRefs.ThirdTabFourthBox.Text = ((FolderBrowserDialog)dialog).SelectedPath;
        }

        private void OnBrowseClick(object sender, EventArgs e) {
            // Same pattern for the save directory: the dialog opens on the current path, and the
            // path is written back only on OK.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = SaveDirectoryBox.Text;
            if (DialogResult.OK != dialog.ShowDialog(this)) {
                return;
            }
            SaveDirectoryBox.Text = dialog.SelectedPath;
        }

        private void OnConnectionCountChanged(object sender, EventArgs e) {
            // Mirrors the slider into its label on every change, so a value of 5 shows as "5".
            ControlRefs.SecondTabLabelFive.Text = ConnectionCountSlider.Value.ToString();
        }

        private void OnModeChanged(object sender, EventArgs e) {
            // When the temp-directory option is chosen, the custom folder box and its browse
            // button are disabled together; the other option re-enables both.
            if (UseTempDirRadio.Checked) {
                ControlRefs.ThirdTabFourthBox.Enabled = false;
                TempDirBrowseButton.Enabled = false;
            } else {
                ControlRefs.ThirdTabFourthBox.Enabled = true;
                TempDirBrowseButton.Enabled = true;
            }
        }

        /// <summary>
        /// Static and stateless: joins the default extension list from PageInfo into one string,
        /// which OnPreviewClick uses to refill the third box.
        /// </summary>
        public static string BuildPageInfoText() {
            return FileTypeSettingsPanel.JoinExtensions(PageInfo.DefaultExtensions());
        }

        private void OnPreviewClick(object sender, EventArgs e) {
            // Overwrites whatever the user typed in the box with the default list.
            ControlRefs.ThirdTabThirdBox.Text = BuildPageInfoText();
        }

        private void UpdateButtonStates(object sender, EventArgs e) {
            // Each of the four list controls is enabled only when both checkboxes are checked; if
            // either one is unchecked, all four are disabled.
            ControlRefs.FileListView.Enabled = CustomCookiesCheck.Checked & ControlRefs.ListTabCheck.Checked;
            addUrlButton.Enabled = CustomCookiesCheck.Checked & ControlRefs.ListTabCheck.Checked;
            previewButton.Enabled = CustomCookiesCheck.Checked & ControlRefs.ListTabCheck.Checked;
            clearUrlsButton.Enabled = CustomCookiesCheck.Checked & ControlRefs.ListTabCheck.Checked;
        }

        /// <summary>
        /// ListTabCheck gates the two cookie options directly and the list controls through
        /// UpdateButtonStates. Unchecking it therefore disables the list even while
        /// CustomCookiesCheck stays checked.
        /// </summary>
        private void OnHostCheckChanged(object sender, EventArgs e) {
            ImportIeCookiesCheck.Enabled = ControlRefs.ListTabCheck.Checked;
            CustomCookiesCheck.Enabled = ControlRefs.ListTabCheck.Checked;
            // Passes nulls because UpdateButtonStates ignores its event arguments.
            UpdateButtonStates(null, null);
        }

        private void AddCookieItem(Cookie cookie) {
            ListViewItem item;
            // The column order Name, Value, Domain, Path must match the SubItems indexes 0 to 3
            // rewritten in OnEditCookieClick.
            item = new ListViewItem(new string[] { cookie.Name, cookie.Value, cookie.Domain, cookie.Path });
            // Keeping the Cookie in Tag lets the edit handler get back the same object later.
            item.Tag = cookie;
            ControlRefs.FileListView.Items.Add(item);
        }

        private void OnAddCookieClick(object sender, EventArgs e) {
            CookieEditForm dialog;
            // A null cookie opens the form for a new entry; the result is read through GetCookie
            // only when the user confirms.
            dialog = new CookieEditForm(null);

            if (DialogResult.OK == dialog.ShowDialog(this)) {
                AddCookieItem(dialog.GetCookie());
            }
            // Hidden and disposed whether or not the user confirmed.
            dialog.Hide();
            dialog.Dispose();
        }

        private void OnEditCookieClick(object sender, EventArgs e) {
            ListViewItem item;
            Cookie cookie;
            // With no selection the click does nothing; with several rows selected, only the first
            // is edited.
            if (ControlRefs.FileListView.SelectedItems.Count == 0) {
                return;
            }
            item = ControlRefs.FileListView.SelectedItems[0];
            cookie = (Cookie)item.Tag;

            // The form receives the tagged Cookie object itself, and the row texts are refreshed
            // from it only after OK.
            if (DialogResult.OK != (new CookieEditForm(cookie)).ShowDialog(this)) {
                return;
            }
            item.SubItems[0].Text = cookie.Name;
            item.SubItems[1].Text = cookie.Value;
            item.SubItems[2].Text = cookie.Domain;
            item.SubItems[3].Text = cookie.Path;
        }

        private void OnRemoveCookieClick(object sender, EventArgs e) {
            // Removes only the first selected row; with nothing selected, nothing happens.
            if (ControlRefs.FileListView.SelectedItems.Count == 0) {
                return;
            }
            ControlRefs.FileListView.Items.Remove(ControlRefs.FileListView.SelectedItems[0]);
        }

        private void OnLimitChanged(object sender, EventArgs e) {
            // The picker is usable only while LocalizeLinksCheck is checked.
            ControlRefs.FourthTabSecondPicker.Enabled = LocalizeLinksCheck.Checked;
        }

        private void ShowPreferenceDialog(PreferencesPanel3.ViewMode mode) {
            // Full maps to PageKind.Default, and every other mode, such as Compact, maps to
            // PageKind.Basic. The control is given the shared parsingPreference object, not a copy
            // made here.
            Form dialog = new HostDialog(new ParsingPreferencesControl(preferences.parsingPreference, mode == PreferencesPanel3.ViewMode.Full ? ParsingPreferencesControl.PageKind.Default : ParsingPreferencesControl.PageKind.Basic));
            dialog.ShowDialog(this);
        }

        private void OnShowFirstSectionClick(object sender, EventArgs e) {
            ShowPreferenceDialog(PreferencesPanel3.ViewMode.Full);
        }

        private void OnShowSecondSectionClick(object sender, EventArgs e) {
            ShowPreferenceDialog(PreferencesPanel3.ViewMode.Compact);
        }

        private void SyncPreferencesFromForm(object sender, EventArgs e) {
            // No prompt is shown when the checkbox already agrees with the stored flag. This also
            // stops a second prompt if the revert at the end fires this handler again while
            // IsFlagSet() is unchanged.
            if (ControlRefs.FourthTabCheck.Checked == preferences.IsFlagSet()) {
                return;
            }
            if (projectContext != null) {
                projectContext.IsKnownAddressMode();
            }

            // Four candidate texts are looked up before the branch; only some of them end up in
            // the message.
            string checkedText = FlatStyleApplier.DecryptCachedString(null, typeof(MainMenuController), 1198586883, 3);
            string activeJobsPrefix = SettingsXml.DecodeString(2, '<', 86945692, null);
            string activeJobsNote = BrowserControl.FeatureSettings.DecodeStringEntry('5', 31, 334938583, 8);
            string exploreText = PreferencesPanel3.LookupString(1421703308, 4, 2L);
            string message = null;
            bool hasActiveJobs;
            // Without a project context, hasActiveJobs is false, so no job text is added.
            if (projectContext != null) {
                hasActiveJobs = projectContext.HasActiveJobs();
            } else {
                hasActiveJobs = false;
            }

            // When checked, the message is the active-jobs prefix, a separator and the checked
            // text, or the checked text alone. When unchecked, it is the explore text with a
            // suffix if the context is in explore mode, otherwise a looked-up default, with the
            // active-jobs note appended when jobs are running.
            if (ControlRefs.FourthTabCheck.Checked) {
                if (hasActiveJobs) {
                    message = activeJobsPrefix + SafeNativeHandle.DecodeString(994724191, null, 1) + checkedText;
                } else {
                    message = checkedText;
                }
            } else {
                if (projectContext != null && projectContext.IsExploreMode()) {
                    message = exploreText + SafeNativeHandle.DecodeString(994724188, null, 2);
                } else {
                    message = PreferencesPanel3.LookupString(1421701376, 1, 1L);
                }
                if (hasActiveJobs) {
                    message = message + activeJobsNote;
                }
            }

            if (message == null) {
                return;
            }
            // If the trimmed message matches the looked-up string, the change is accepted without
            // showing a dialog.
            if (UpdateChecker.MatchString(message.Trim(), PreferencesPanel3.LookupString(1421701385, 8, 2L), 706, 673)) {
                return;
            }

            DialogResult result = BaseForm.ShowMessage(this,
                WinFormsHelpers.GetWarningIcon('\u0232', 605),
                ProjectSettingsForm.GetRootControl(this).Text,
                message,
                null,
                BaseForm.LookupString(1330116327, null, 4));

            // Any result other than Cancel keeps the new checkbox state; Cancel flips it back to
            // its previous value.
            if (result != DialogResult.Cancel) {
                return;
            }
            ControlRefs.FourthTabCheck.Checked = !ControlRefs.FourthTabCheck.Checked;
        }

        /// <summary>
        /// Only FourthTabButtonTwo is accepted; any other control raises an exception whose message
        /// ends with that control's text.
        /// </summary>
        private void TrimWildcardSuffix(Control control) {
            bool hasUserAgent;
            hasUserAgent = false;
            if (control != ControlRefs.FourthTabButtonTwo) {
                throw new Exception(SafeNativeHandle.DecodeString(994722781, null, 5) + control.Text);
            }
            // The is-test is false for null, so the star is kept only when GetUserAgent returns an
            // actual string.
            if (preferences.GetUserAgent() is string) {
                hasUserAgent = true;
            }
            if (hasUserAgent) {
                // Appends one star unless MatchString reports that the text already matches, so
                // repeated calls do not pile up stars.
                if (!UpdateChecker.MatchString(control.Text, "*", 588, 552)) {
                    control.Text = control.Text + "*";
                }
                return;
            }
            // TrimEnd strips every trailing star, so "Agent**" becomes "Agent".
            if (control.Text.EndsWith("*")) {
                control.Text = control.Text.TrimEnd(new char[] { '*' });
            }
        }

        private void OnShowSettingsClick(object sender, EventArgs e) {
            Form dialog;
            dialog = new HostDialog(new PreferencesPanel(preferences));
            dialog.ShowDialog(this);
            // Runs after the modal dialog closes, so the star reflects any user-agent change made
            // in it.
            TrimWildcardSuffix(ControlRefs.FourthTabButtonTwo);
        }
    }
}
