/*
 * Keeps the view menu's check marks, the host window's panels and the stored view options in step.
 * UpdateMenuState handles menu clicks: it flips the clicked item's check, then picks a setter by
 * sender, and that setter applies the new state to the host and writes it into the AppContext view
 * options. The grid and detail items are not flipped; they hide or show all three panels at once
 * and set those panels' check marks directly. Every menu, panel and option is reached through the
 * IWebSpiderView given to the constructor. The file also holds a generic string insert helper and
 * two nested classes that only hold fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Support
{
    public class MainMenuController : FormBase
    {
        /// <summary>
        /// The view that every method reads menus, panels and options from; it is set only in the
        /// constructor.
        /// </summary>
        protected IWebSpiderView Host;

        /// <summary>
        /// No null check is made here, so a null view makes each public method throw on first use.
        /// </summary>
        public MainMenuController(IWebSpiderView cForm)
        {
            Host = cForm;
        }

        #region Public Methods

        /// <summary>
        /// Every branch reads the active session as a ProjectMenu; if it is some other type,
        /// mainMenu is null and the first member access throws.
        /// </summary>
        public void UpdateMenuState(object sender, System.EventArgs e)
        {
            ProjectMenu mainMenu = Host.ActiveSession() as ProjectMenu;
            // The flip must come before dispatch, because the branches below pass the already
            // flipped Checked value on. For example, a checked tree item becomes unchecked and
            // then SetLinkTreeVisible(false) runs. Grid and detail are left alone because they act
            // as commands, not toggles. A MenuItem that matches no branch is still flipped.
            if (sender is MenuItem && sender != mainMenu.viewGridItem && sender != mainMenu.viewDetailItem)
            {
                ((MenuItem) sender).Checked = !((MenuItem) sender).Checked;
            }
            if (sender == mainMenu.viewFilterItem)
            {
                this.SetToolbarVisible(mainMenu.viewFilterItem.Checked);
                return;
            }
            if (sender == mainMenu.viewTreeItem)
            {
                this.SetLinkTreeVisible(mainMenu.viewTreeItem.Checked);
                return;
            }
            if (sender == mainMenu.viewLegendItem)
            {
                this.SetStatusBarVisible(mainMenu.viewLegendItem.Checked);
                return;
            }
            // Each branch returns, so at most one setter runs per click.
            if (sender == mainMenu.viewGridItem)
            {
                this.HideAllPanels();
                return;
            }
            if (sender == mainMenu.viewDetailItem)
            {
                this.ShowAllPanels();
                return;
            }
            if (sender == mainMenu.viewMinimizeItem)
            {
                this.SetMinimizeToTray(mainMenu.viewMinimizeItem.Checked);
                return;
            }
        }

        /// <summary>
        /// The check marks are set to false, not flipped, so the result is the same whatever state
        /// the items were in. The minimize item is not touched.
        /// </summary>
        public void HideAllPanels()
        {
            ProjectMenu mainMenu = Host.ActiveSession() as ProjectMenu;
            mainMenu.viewFilterItem.Checked = false;
            mainMenu.viewTreeItem.Checked = false;
            mainMenu.viewLegendItem.Checked = false;
            this.SetToolbarVisible(false);
            this.SetLinkTreeVisible(false);
            this.SetStatusBarVisible(false);
        }

        /// <summary>
        /// This mirrors HideAllPanels with true: all three check marks and all three panels end up
        /// on.
        /// </summary>
        public void ShowAllPanels()
        {
            ProjectMenu mainMenu = Host.ActiveSession() as ProjectMenu;
            mainMenu.viewFilterItem.Checked = true;
            mainMenu.viewTreeItem.Checked = true;
            mainMenu.viewLegendItem.Checked = true;
            this.SetToolbarVisible(true);
            this.SetLinkTreeVisible(true);
            this.SetStatusBarVisible(true);
        }

        /// <summary>
        /// Each setter pairs a change on the host with a write to viewOptions, so the stored
        /// options follow what was last applied.
        /// </summary>
        public void SetToolbarVisible(bool visible)
        {
            Host.ProjectTree().Visible = visible;
            Host.AppContext().viewOptions.toolbarVisible = visible;
        }

        /// <summary>
        /// The flag is passed to the host's SetReadOnly, and the stored option records
        /// linkStructureTreeVisible.
        /// </summary>
        public void SetLinkTreeVisible(bool visible)
        {
            Host.SetReadOnly(visible);
            Host.AppContext().viewOptions.linkStructureTreeVisible = visible;
        }

        public void SetStatusBarVisible(bool visible)
        {
            Host.StatusBar().Visible = visible;
            Host.AppContext().viewOptions.statusBarVisible = visible;
        }

        /// <summary>
        /// The flag goes to the host as the first argument of SetOptions. The second argument is
        /// always true.
        /// </summary>
        public void SetMinimizeToTray(bool minimyzedToSystemTray)
        {
            Host.SetOptions(minimyzedToSystemTray, true);
            Host.AppContext().viewOptions.minimizedToSystemTray = minimyzedToSystemTray;
        }

        #endregion

        /// <summary>
        /// Both generic arguments must be strings at run time, or the casts throw
        /// InvalidCastException. A null text throws NullReferenceException, and a null value makes
        /// Insert throw ArgumentNullException. The index must be from 0 to the text length. For
        /// example, text "abc", index 1 and value "X" give "aXbc".
        /// </summary>
        internal static string InsertString<T0, T1>(T0 text, int index, T1 value, int key1, int key2) where T0 : class where T1 : class
        {
            return ((string)(object)text).Insert(index, (string)(object)value);
        }

        /// <summary>
        /// This class only holds references to the controls of an options tab control, grouped by
        /// tab page. It has no behavior, so whatever creates it must fill the fields before use.
        /// </summary>
        internal sealed class OptionsTabControls
        {
            internal System.Windows.Forms.TabControl MainTabs;
            internal System.Windows.Forms.RadioButton RadioOptionOne;
            internal System.Windows.Forms.RadioButton RadioOptionTwo;
            internal System.Windows.Forms.RadioButton RadioOptionThree;
            internal System.Windows.Forms.RadioButton RadioOptionFour;
            internal System.Windows.Forms.RadioButton RadioOptionFive;
            internal System.Windows.Forms.Button ApplyButton;
            /// <summary>
            /// These are the general tab page and its two group boxes with three text boxes and
            /// their labels.
            /// </summary>
            internal System.Windows.Forms.TabPage GeneralTab;

            internal FlatGroupBox PrimaryPicker;
            internal FlatGroupBox SecondaryPicker;
            internal System.Windows.Forms.TextBox FirstNameBox;
            internal System.Windows.Forms.Label FirstNameLabel;
            internal System.Windows.Forms.TextBox SecondNameBox;
            internal System.Windows.Forms.Label SecondNameLabel;
            internal System.Windows.Forms.TextBox ThirdNameBox;
            internal System.Windows.Forms.Label ThirdNameLabel;

            /// <summary>
            /// These are the second tab page's single text box and six labels.
            /// </summary>
            internal System.Windows.Forms.TabPage SecondTab;
            internal System.Windows.Forms.TextBox SecondTabBox;
            internal System.Windows.Forms.Label SecondTabLabelOne;
            internal System.Windows.Forms.Label SecondTabLabelTwo;
            internal System.Windows.Forms.Label SecondTabLabelThree;
            internal System.Windows.Forms.Label SecondTabLabelFour;
            internal System.Windows.Forms.Label SecondTabLabelFive;
            internal System.Windows.Forms.Label SecondTabLabelSix;
            /// <summary>
            /// These are the third tab's four text boxes, labels, a group box, four picture boxes,
            /// a button and a radio button.
            /// </summary>
            internal System.Windows.Forms.TabPage ThirdTab;
            internal System.Windows.Forms.TextBox ThirdTabBox;
            internal System.Windows.Forms.TextBox ThirdTabSecondBox;
            internal System.Windows.Forms.Label ThirdTabLabelOne;
            internal System.Windows.Forms.Label ThirdTabLabelTwo;
            internal System.Windows.Forms.Label ThirdTabLabelThree;
            internal System.Windows.Forms.TextBox ThirdTabThirdBox;
            internal System.Windows.Forms.TextBox ThirdTabFourthBox;
            internal FlatGroupBox ThirdTabPicker;
            internal System.Windows.Forms.PictureBox ThirdTabImageOne;
            internal System.Windows.Forms.PictureBox ThirdTabImageTwo;
            internal System.Windows.Forms.PictureBox ThirdTabImageThree;
            internal System.Windows.Forms.PictureBox ThirdTabImageFour;
            internal System.Windows.Forms.Button ThirdTabButton;
            internal System.Windows.Forms.RadioButton ThirdTabRadio;

            /// <summary>
            /// The list tab's ListView uses three column headers for name, size and date.
            /// </summary>
            internal System.Windows.Forms.TabPage ListTab;
            internal System.Windows.Forms.Label ListTabLabel;
            internal System.Windows.Forms.ColumnHeader ListNameColumn;
            internal System.Windows.Forms.ColumnHeader ListSizeColumn;
            internal System.Windows.Forms.ColumnHeader ListDateColumn;
            internal System.Windows.Forms.ListView FileListView;
            internal System.Windows.Forms.CheckBox ListTabCheck;
            internal FlatGroupBox ListTabPicker;

            internal System.Windows.Forms.PictureBox ListTabImageOne;
            internal System.Windows.Forms.PictureBox ListTabImageTwo;
            internal System.Windows.Forms.PictureBox ListTabImageThree;
            /// <summary>
            /// The fourth tab holds five group boxes with radio buttons, images, a text box, a
            /// check box and four buttons.
            /// </summary>
            internal System.Windows.Forms.TabPage FourthTab;
            internal FlatGroupBox FourthTabPicker;
            internal FlatGroupBox FourthTabSecondPicker;
            internal System.Windows.Forms.RadioButton FourthTabRadioOne;
            internal System.Windows.Forms.RadioButton FourthTabRadioTwo;
            internal FlatGroupBox FourthTabThirdPicker;

            internal System.Windows.Forms.RadioButton FourthTabRadioThree;

            internal System.Windows.Forms.RadioButton FourthTabRadioFour;

            internal System.Windows.Forms.PictureBox FourthTabImage;
            internal System.Windows.Forms.TextBox FourthTabBox;
            internal FlatGroupBox FourthTabFourthPicker;

            internal System.Windows.Forms.PictureBox FourthTabSecondImage;

            internal System.Windows.Forms.Button FourthTabButtonOne;
            internal FlatGroupBox FourthTabFifthPicker;
            internal System.Windows.Forms.CheckBox FourthTabCheck;

            internal System.Windows.Forms.PictureBox FourthTabThirdImage;

            internal System.Windows.Forms.Button FourthTabButtonTwo;

            internal System.Windows.Forms.Button FourthTabButtonThree;

            internal System.Windows.Forms.Button FourthTabButtonFour;

            internal System.Windows.Forms.PictureBox FourthTabFourthImage;
        }

        /// <summary>
        /// Pairs a page size in floating-point units with the brush used to fill it; both fields
        /// start null or empty until they are assigned.
        /// </summary>
        internal sealed class PageStyle
        {
            internal SizeF PageSize;
            internal Brush FillBrush;
        }
    }
}
