/*
 * Shows one web-spider job in a fixed dialog and, in edit mode, writes the edited values back into
 * that same job object. The constructor stores the job and mode, builds the controls, sets the
 * title from the job's queue, fills the fields with LoadJob and then applies edit-mode colours
 * with ApplyFieldStates. Many controls and the presenter view sit on the shared editor object
 * rather than on the form itself. Pressing OK in edit mode runs SaveJob, which first passes the
 * job and the new URL to the presenter's counter handler and then copies the url, description and
 * any Job2 fields into the job.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support {
    public class JobEditForm : System.Windows.Forms.Form {
        /// <summary>
        /// Set to 0 and 1 by the static constructor. Mode is only ever compared with ModeEdit, so
        /// any other value behaves like view mode.
        /// </summary>
        public static readonly short ModeView;
        public static readonly short ModeEdit;
        private System.Windows.Forms.Label levelLabel;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label parentLabel;
        private System.Windows.Forms.TextBox statusTextBox;
        private System.Windows.Forms.TextBox urlTextBox;
        private System.Windows.Forms.TextBox levelTextBox;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Button okButton;
        /// <summary>
        /// The job is changed in place by SaveJob, so the caller sees the edits as soon as OK is
        /// pressed in edit mode.
        /// </summary>
        protected Velrinia.WebSpider.JobType CurrentJob;
        private System.Windows.Forms.TextBox typeTextBox;
        private System.Windows.Forms.TextBox infoTextBox;
        protected short Mode;
        /// <summary>
        /// Created when the form is constructed, so Presenter can be set before InitializeComponent
        /// fills in the editor's controls.
        /// </summary>
        private DisplayException.EditorDialog editor = new DisplayException.EditorDialog();

        /// <summary>
        /// The job must not be null, because its queue is read right away. InitializeComponent has
        /// to run before LoadJob, since it creates the text boxes that LoadJob fills. The title has
        /// three cases: no queue, a queue whose jobType is 0, or any other queue.
        /// </summary>
        public JobEditForm(short mode, Velrinia.WebSpider.JobType job, IWebSpiderView view) {
            CurrentJob = job;
            Mode = mode;
            this.editor.Presenter = view;
            InitializeComponent();
            if (job.queue == null) {
                HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this, ConfigStore.StringResolver.S(401905228, 10, typeof(BrowserHelper), 6), '̣', 'ͣ');
            } else if (job.queue.jobType == 0) {
                HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this, PreferencesPanel3.LookupString(1421697191, 1, 3L), '̈', '͈');
            } else {
                HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this, SafeNativeHandle.DecodeString(994727336, null, 8), 'X', '\u0018');
            }
            // SaveJob writes the type back only when IsControlVisible reports this box as visible,
            // so what is set here decides whether the type is saved.
            SettingItem.SetVisible<System.Windows.Forms.Control>(typeTextBox, false, 'Ű', 294);
            this.editor.TitleLabel.Visible = false;
            LoadJob();
            ApplyFieldStates();
            FlatStyleApplier.ApplyFlatStyleToCollection(this.Controls);
        }

        /// <summary>
        /// In view mode this returns at once and keeps the colours set in InitializeComponent. In
        /// edit mode it sets the url, description, type and notes backgrounds; type and notes get
        /// SystemColors.Window.
        /// </summary>
        protected void ApplyFieldStates() {
            if (Mode != ModeEdit) {
                return;
            }
            NamedReference.SetControlBackColor<System.Windows.Forms.Control>(urlTextBox, RoundedPanel.GetSystemColor(260, 'Ŷ'), 544, 567);
            NamedReference.SetControlBackColor<System.Windows.Forms.Control>(descriptionTextBox, RoundedPanel.GetSystemColor(834, '̰'), 852, 835);
            typeTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.editor.NotesBox.BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// A size of -1 shows a fixed string instead of a number. The status text has a separate
        /// branch for a null queue and for each jobStatus from 10 to 13, and one shared text for
        /// every other status.
        /// </summary>
        protected void LoadJob() {
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(urlTextBox, CurrentJob.url, 'ǟ', 'Ɵ');
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(levelTextBox, CurrentJob.level.ToString(), 'ɋ', 'ȋ');
            if (CurrentJob.size == -1) {
                HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.editor.NameBox, RegistryAccess.DecodeString(605062657, 0, null), 'v', '6');
            } else {
                HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.editor.NameBox, CurrentJob.size.ToString(), 'Ķ', 'Ŷ');
            }
            if (CurrentJob.queue == null) {
                HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(statusTextBox, ConfigStore.StringResolver.S(401902876, 3, typeof(BrowserControl.FeatureFlags), 1), 'V', '\u0016');
            } else if (CurrentJob.queue.jobStatus == 10) {
                HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(statusTextBox, PreferencesPanel3.LookupString(1421697107, 7, 15L), 'Ä', '\u0084');
            } else if (CurrentJob.queue.jobStatus == 11) {
                HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(statusTextBox, FlatStyleApplier.DecryptCachedString(null, typeof(DialogHost2), 1198580955, 3), 'Ö', '\u0096');
            } else if (CurrentJob.queue.jobStatus == 12) {
                HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(statusTextBox, ParameterEncoder.P('µ', 1284312659, typeof(EndpointListForm.HelpLinkHandler), 5), 'Ό', 'ό');
            } else if (CurrentJob.queue.jobStatus == 13) {
                HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(statusTextBox, SafeNativeHandle.DecodeString(994727510, null, 8), 'ƙ', 'Ǚ');
            } else {
                HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(statusTextBox, RegistryAccess.DecodeString(605062661, 4, null), 'Ǹ', 'Ƹ');
            }
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(descriptionTextBox, CurrentJob.description, '\u0004', 'D');
            // When the job has no tree node or the node has no parent, ValueBox keeps the text it
            // was given in InitializeComponent.
            if (CurrentJob.treeNode != null && CurrentJob.treeNode.Parent != null) {
                this.editor.ValueBox.Text = CurrentJob.treeNode.Parent.Text;
            }
            // Only Job2 instances have a type and a last-modified value. For other jobs those two
            // boxes keep their initial text.
            if ((object)CurrentJob is Velrinia.WebSpider.Job2) {
                Velrinia.WebSpider.Job2 page = (Velrinia.WebSpider.Job2)(object)CurrentJob;
                typeTextBox.Text = page.type;
                this.editor.NotesBox.Text = page.lastModified;
            }
        }

        /// <summary>
        /// The handler is called before CurrentJob.url is changed. For example, a job at "a" edited
        /// to "b" reaches the handler still holding "a", with "b" as the second argument. When
        /// there is no presenter, that call is skipped and the fields are still copied.
        /// </summary>
        protected void SaveJob() {
            if (this.editor.Presenter != null) {
                IWebSpiderView view = this.editor.Presenter;
                FileUtilities.CounterRecord handler = this.editor.Presenter.GetCounters();
                object[] args = new object[2];
                args[0] = CurrentJob;
                args[1] = MainForm5.GetControlText<System.Windows.Forms.Control>(urlTextBox, 309, 'ĭ');
                view.Invoke((System.Delegate)handler, args);
            }
            CurrentJob.url = MainForm5.GetControlText<System.Windows.Forms.Control>(urlTextBox, 487, 'ǿ');
            if ((object)CurrentJob is Velrinia.WebSpider.Job2) {
                if (SpiderSetting.IsControlVisible<System.Windows.Forms.Control>(typeTextBox, 870, 784)) {
                    ((Velrinia.WebSpider.Job2)(object)CurrentJob).type = MainForm5.GetControlText<System.Windows.Forms.Control>(typeTextBox, 600, 'ɀ');
                }
                ((Velrinia.WebSpider.Job2)(object)CurrentJob).lastModified = this.editor.NotesBox.Text;
            }
            // The description is always saved, whatever the job's type.
            CurrentJob.description = descriptionTextBox.Text;
        }

        /// <summary>
        /// The editor's components are disposed only when disposing is true and the container
        /// exists.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.editor.Components != null) {
                    SettingsXml.DisposeComponent<System.ComponentModel.Container>(this.editor.Components, 382, 293);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All controls are created first, then layout is suspended while each one is positioned.
        /// The group box holds 18 controls, and the form adds only the two buttons and the group.
        /// Enter triggers okButton and Escape triggers the editor's SubmitButton, which closes the
        /// dialog with Cancel.
        /// </summary>
        private void InitializeComponent() {
            this.editor.OptionsGroup = new System.Windows.Forms.GroupBox();
            this.infoTextBox = new System.Windows.Forms.TextBox();
            this.editor.NotesBox = new System.Windows.Forms.TextBox();
            this.typeTextBox = new System.Windows.Forms.TextBox();
            this.editor.StatusLabel = new System.Windows.Forms.Label();
            this.editor.HintLabel = new System.Windows.Forms.Label();
            this.editor.TitleLabel = new System.Windows.Forms.Label();
            this.editor.ValueBox = new System.Windows.Forms.TextBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.statusTextBox = new System.Windows.Forms.TextBox();
            this.editor.NameBox = new System.Windows.Forms.TextBox();
            this.levelTextBox = new System.Windows.Forms.TextBox();
            this.urlTextBox = new System.Windows.Forms.TextBox();
            this.parentLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.editor.ValueLabel = new System.Windows.Forms.Label();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.levelLabel = new System.Windows.Forms.Label();
            this.editor.NameLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.editor.SubmitButton = new System.Windows.Forms.Button();
            ControlSizer.X<System.Windows.Forms.Control>(this.editor.OptionsGroup, 'ʉ', 674);
            OptionMapper.SuspendControlLayout<System.Windows.Forms.Control>(this, 'ʇ', 'ʉ');
            // 
            // group box
            // 
            System.Windows.Forms.Control.ControlCollection groupControls = CultureScope.GetControls<System.Windows.Forms.Control>(this.editor.OptionsGroup, 88, 57);
            groupControls.AddRange(new System.Windows.Forms.Control[] {
                this.infoTextBox,
                this.editor.NotesBox,
                this.typeTextBox,
                this.editor.StatusLabel,
                this.editor.HintLabel,
                this.editor.TitleLabel,
                this.editor.ValueBox,
                this.descriptionTextBox,
                this.statusTextBox,
                this.editor.NameBox,
                this.levelTextBox,
                this.urlTextBox,
                this.parentLabel,
                this.descriptionLabel,
                this.editor.ValueLabel,
                this.sizeLabel,
                this.levelLabel,
                this.editor.NameLabel});
            LoginForm.SetGroupFlatStyle<System.Windows.Forms.GroupBox>(this.editor.OptionsGroup, System.Windows.Forms.FlatStyle.System, 238, 164);
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.editor.OptionsGroup, new System.Drawing.Point(10, 10), 84, '^');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.editor.OptionsGroup, FlatStyleApplier.DecryptCachedString(null, typeof(InteropHelpers.FixedRecordSix), 1198584801, 7), 'S', 102);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.editor.OptionsGroup, new System.Drawing.Size(454, 193), 762, 676);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.editor.OptionsGroup, 0, 414, 462);
            SettingsPanel4.ConfigureGroup<System.Windows.Forms.GroupBox>(this.editor.OptionsGroup, false, 'ϳ', 'ϛ');
            // 
            // info text box
            // 
            NamedReference.SetControlBackColor<System.Windows.Forms.Control>(this.infoTextBox, RoundedPanel.GetSystemColor(255, '\u008E'), 630, 609);
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.infoTextBox, new System.Drawing.Point(112, 132), 562, 'ȸ');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.infoTextBox, PreferencesPanel3.LookupString(1421701419, 2, 10L), 'ƴ', 385);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.infoTextBox, new System.Drawing.Size(328, 20), 197, 155);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.infoTextBox, 16, 190, 238);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.infoTextBox, PreferencesPanel3.LookupString(1421701383, 6, 10L), 'ς', '\u0382');
            // 
            // last modified text box
            // 
            NamedReference.SetControlBackColor<System.Windows.Forms.Control>(this.editor.NotesBox, RoundedPanel.GetSystemColor(646, '˷'), 803, 820);
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.editor.NotesBox, new System.Drawing.Point(272, 74), 319, 'ĵ');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.editor.NotesBox, BaseForm.LookupString(1330115365, null, 3), 'ʸ', 653);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.editor.NotesBox, new System.Drawing.Size(168, 20), 13, 83);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.editor.NotesBox, 14, 130, 210);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.editor.NotesBox, PreferencesPanel3.LookupString(1421701382, 7, 7L), 'ï', '¯');
            // 
            // type text box
            // 
            NamedReference.SetControlBackColor<System.Windows.Forms.Control>(this.typeTextBox, RoundedPanel.GetSystemColor(622, 'ȟ'), 725, 706);
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.typeTextBox, new System.Drawing.Point(88, 74), 411, 'Ƒ');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.typeTextBox, SafeNativeHandle.DecodeString(994725027, null, 3), '̼', 777);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.typeTextBox, 13, 617, 569);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.typeTextBox, PreferencesPanel3.LookupString(1421701378, 3, 12L), '7', 'w');
            // 
            // info label
            // 
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.editor.StatusLabel, new System.Drawing.Point(48, 132), 270, 'Ą');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.editor.StatusLabel, RegistryAccess.DecodeString(605062925, 0, null), '¶', 131);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.editor.StatusLabel, new System.Drawing.Size(56, 23), 931, 1021);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.editor.StatusLabel, 7, 240, 160);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.editor.StatusLabel, ResourceLookup.j(309491852, 2, null), '˚', 'ʚ');
            // 
            // last modified label
            // 
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.editor.HintLabel, new System.Drawing.Point(204, 76), 743, '˭');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.editor.HintLabel, RegistryAccess.DecodeString(605062474, 3, null), 'ˮ', 731);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.editor.HintLabel, new System.Drawing.Size(76, 23), 409, 455);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.editor.HintLabel, 5, 651, 731);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.editor.HintLabel, FlatStyleApplier.DecryptCachedString(null, typeof(EndpointListForm.HelpLinkHandler), 1198580970, 6), '̀', '̀');
            // 
            // type label
            // 
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.editor.TitleLabel, new System.Drawing.Point(48, 76), 331, 'Ł');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.editor.TitleLabel, ResourceLookup.j(309487747, 0, null), 'ͧ', 850);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.editor.TitleLabel, new System.Drawing.Size(32, 23), 905, 983);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.editor.TitleLabel, 4, 90, 10);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.editor.TitleLabel, RegistryAccess.DecodeString(605061420, 5, null), 'ψ', 'Έ');
            // 
            // parent text box
            // 
            NamedReference.SetControlBackColor<System.Windows.Forms.Control>(this.editor.ValueBox, RoundedPanel.GetSystemColor(639, 'Ȏ'), 611, 628);
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.editor.ValueBox, new System.Drawing.Point(112, 161), 536, 'Ȓ');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.editor.ValueBox, ResourceLookup.j(309487748, 3, null), 'Ľ', 264);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.editor.ValueBox, new System.Drawing.Size(328, 20), 164, 250);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.editor.ValueBox, 17, 194, 146);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.editor.ValueBox, PreferencesPanel3.LookupString(1421701383, 6, 6L), 'ɽ', 'Ƚ');
            // 
            // description text box
            // 
            NamedReference.SetControlBackColor<System.Windows.Forms.Control>(this.descriptionTextBox, RoundedPanel.GetSystemColor(693, '˄'), 550, 561);
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.descriptionTextBox, new System.Drawing.Point(112, 103), 928, 'Ϊ');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.descriptionTextBox, ResourceLookup.j(309489562, 5, null), 'Ī', 287);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.descriptionTextBox, new System.Drawing.Size(328, 20), 601, 519);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.descriptionTextBox, 15, 472, 392);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.descriptionTextBox, PreferencesPanel3.LookupString(1421701382, 7, 2L), 'ɹ', 'ȹ');
            // 
            // status text box
            // 
            NamedReference.SetControlBackColor<System.Windows.Forms.Control>(this.statusTextBox, RoundedPanel.GetSystemColor(446, 'Ǐ'), 697, 686);
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.statusTextBox, new System.Drawing.Point(368, 45), 278, 'Ĝ');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.statusTextBox, BrowserControl.FeatureSettings.DecodeStringEntry('G', 26, 334940305, 1), ';', 14);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.statusTextBox, new System.Drawing.Size(72, 20), 377, 295);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.statusTextBox, 12, 716, 668);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.statusTextBox, PreferencesPanel3.LookupString(1421701379, 2, 12L), 'Θ', 'Ϙ');
            // 
            // size text box
            // 
            NamedReference.SetControlBackColor<System.Windows.Forms.Control>(this.editor.NameBox, RoundedPanel.GetSystemColor(521, 'ɸ'), 322, 341);
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.editor.NameBox, new System.Drawing.Point(192, 45), 794, '̐');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.editor.NameBox, FlatStyleApplier.DecryptCachedString(null, typeof(UrlFilter), 1198585283, 1), 'ƴ', 385);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.editor.NameBox, new System.Drawing.Size(120, 20), 401, 463);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.editor.NameBox, 11, 442, 490);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.editor.NameBox, PreferencesPanel3.LookupString(1421701380, 5, 13L), '+', 'k');
            // 
            // level text box
            // 
            NamedReference.SetControlBackColor<System.Windows.Forms.Control>(this.levelTextBox, RoundedPanel.GetSystemColor(82, '#'), 1011, 996);
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.levelTextBox, new System.Drawing.Point(88, 45), 848, '͚');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.levelTextBox, FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.ShutdownActionOption), 1198585202, 5), '{', 78);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.levelTextBox, new System.Drawing.Size(32, 20), 121, 39);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.levelTextBox, 10, 294, 374);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.levelTextBox, PreferencesPanel3.LookupString(1421701378, 3, 15L), 'P', '\u0010');
            // 
            // url text box
            // 
            NamedReference.SetControlBackColor<System.Windows.Forms.Control>(this.urlTextBox, RoundedPanel.GetSystemColor(3, 'r'), 899, 916);
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.urlTextBox, new System.Drawing.Point(88, 16), 511, 'ǵ');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.urlTextBox, SafeNativeHandle.DecodeString(994725391, null, 8), 'Ů', 347);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.urlTextBox, new System.Drawing.Size(352, 20), 1002, 948);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.urlTextBox, 9, 720, 640);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.urlTextBox, PreferencesPanel3.LookupString(1421701381, 4, 13L), 'Ʊ', 'Ǳ');
            // 
            // parent label
            // 
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.parentLabel, new System.Drawing.Point(48, 160), 470, 'ǜ');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.parentLabel, PreferencesPanel3.LookupString(1421701333, 0, 9L), 'Ő', 357);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.parentLabel, new System.Drawing.Size(48, 16), 305, 367);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.parentLabel, 8, 223, 143);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.parentLabel, SafeNativeHandle.DecodeString(994727493, null, 7), 'Ŗ', 'Ė');
            // 
            // description label
            // 
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.descriptionLabel, new System.Drawing.Point(48, 104), 910, '΄');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.descriptionLabel, SafeNativeHandle.DecodeString(994725480, null, 7), '¼', 137);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.descriptionLabel, new System.Drawing.Size(64, 20), 24, 70);
            StateDispatcher.PlaceControl<System.Windows.Forms.Control>(this.descriptionLabel, 6, 52, 100);
            HardwareFingerprint.SetControlText<string, System.Windows.Forms.Control>(this.descriptionLabel, BaseForm.LookupString(1330116897, null, 7), 'ͬ', '̬');
            // 
            // status label
            // 
            OptionMapper.SetControlLocation<System.Windows.Forms.Control>(this.editor.ValueLabel, new System.Drawing.Point(328, 48), 688, 'ʺ');
            ControlAccessor.SetControlName<string, System.Windows.Forms.Control>(this.editor.ValueLabel, SettingsXml.DecodeString(7, '¿', 86944919, null), 'Ǝ', 443);
            DownloadJob.SetControlSize<System.Windows.Forms.Control>(this.editor.ValueLabel, new System.Drawing.Size(40, 16), 1006, 944);
            this.editor.ValueLabel.TabIndex = 3;
            this.editor.ValueLabel.Text = ConfigStore.StringResolver.S(401906481, 6, typeof(PageDescriptor), 0);
            // 
            // size label
            // 
            this.sizeLabel.Location = new System.Drawing.Point(136, 48);
            this.sizeLabel.Name = SettingsXml.DecodeString(6, '\u0096', 86944199, null);
            this.sizeLabel.Size = new System.Drawing.Size(64, 14);
            this.sizeLabel.TabIndex = 2;
            this.sizeLabel.Text = PreferencesPanel3.LookupString(1421704142, 4, 12L);
            // 
            // level label
            // 
            this.levelLabel.Location = new System.Drawing.Point(48, 48);
            this.levelLabel.Name = ParameterEncoder.P('^', 1284315868, typeof(Strings), 4);
            this.levelLabel.Size = new System.Drawing.Size(40, 16);
            this.levelLabel.TabIndex = 1;
            this.levelLabel.Text = ParameterEncoder.P('\u008D', 1284313097, typeof(ImageItem), 4);
            // 
            // url label
            // 
            this.editor.NameLabel.Location = new System.Drawing.Point(48, 20);
            this.editor.NameLabel.Name = PreferencesPanel3.LookupString(1421701333, 4, 9L);
            this.editor.NameLabel.Size = new System.Drawing.Size(40, 12);
            this.editor.NameLabel.TabIndex = 0;
            this.editor.NameLabel.Text = PreferencesPanel3.LookupString(1421701271, 6, 3L);
            // 
            // ok button
            // 
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.okButton.Location = new System.Drawing.Point(160, 211);
            this.okButton.Name = BaseForm.LookupString(1330114993, null, 4);
            this.okButton.TabIndex = 18;
            this.okButton.Text = ConfigStore.StringResolver.S(401907471, 3, typeof(ItemList.ItemEnumerator), 1);
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancel button
            // 
            this.editor.SubmitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.editor.SubmitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.editor.SubmitButton.Location = new System.Drawing.Point(255, 211);
            this.editor.SubmitButton.Name = ConfigStore.StringResolver.S(401907413, 5, typeof(PersistenceHelper.ProjectContextSerializer), 7);
            this.editor.SubmitButton.TabIndex = 19;
            this.editor.SubmitButton.Text = PreferencesPanel3.LookupString(1421701347, 0, 2L);
            this.editor.SubmitButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // form
            // 
            this.AcceptButton = (System.Windows.Forms.IButtonControl)this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = (System.Windows.Forms.IButtonControl)this.editor.SubmitButton;
            this.ClientSize = new System.Drawing.Size(474, 242);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.editor.SubmitButton,
                this.okButton,
                this.editor.OptionsGroup});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = PreferencesPanel3.LookupString(1421697095, 5, 10L);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.editor.OptionsGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// In edit mode the job is saved and the presenter is marked busy before the dialog closes
        /// with OK. In view mode it closes with OK and the job is left unchanged.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e) {
            if (Mode == ModeEdit) {
                SaveJob();
                this.editor.Presenter.SetBusy(true);
            }
            DialogHost2.ControlLayout.b<System.Windows.Forms.Form>(this, System.Windows.Forms.DialogResult.OK, 917, '\u03A2');
        }

        /// <summary>
        /// Closes with Cancel and never calls SaveJob, so the job keeps its values.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e) {
            DialogHost2.ControlLayout.b<System.Windows.Forms.Form>(this, System.Windows.Forms.DialogResult.Cancel, 288, 'ė');
        }

        static JobEditForm() {
            // The resolver is registered before the mode constants are assigned.
            PersistenceHelper.SerializationFailure.RegisterResolver();
            ModeView = 0;
            ModeEdit = 1;
        }
    }
}
