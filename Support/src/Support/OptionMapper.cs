/*
 * Builds a lookup from strings to OptionKey categories, using the name groups that
 * MyFavoritesOptions supplies, and adds a few static WinForms helpers. The constructor fills
 * OptionTable by calling AddOptions once per group in a fixed order. AddOptions never overwrites
 * an entry, so a string that appears in several groups keeps the key of the group registered
 * first. LookupOptionKey reads that table and returns fixed values for null or unregistered input.
 */
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Resources;

namespace Support
{
    public class OptionMapper
    {
        /// <summary>
        /// Keys are stored in OptionTable as plain ints. InitializeOptionMap never assigns Denary
        /// (9), and LookupOptionKey returns 9 for any string that is not registered.
        /// </summary>
        public enum OptionKey
        {
            Primary = 0,
            Secondary,
            Tertiary,
            Quaternary,
            Quinary,
            Senary,
            Septenary,
            Octonary,
            Nonary,
            Denary
        }
        /// <summary>
        /// Holds each registered string mapped to its boxed OptionKey int.
        /// </summary>
        protected Hashtable OptionTable;
        public OptionMapper()
        {
            InitializeOptionMap();
        }
        protected void InitializeOptionMap()
        {
            // Creating a new table discards any earlier entries, so calling this again resets the
            // map instead of merging into it.
            OptionTable = new Hashtable(199);
            // Registration order decides duplicates: a name that is in both GroupFive and
            // GroupFour ends up Tertiary, because GroupFive is added first.
            AddOptions(MyFavoritesOptions.GetPageInfoNames(), OptionKey.Primary);
            AddOptions(MyFavoritesOptions.GetGroupOne(), OptionKey.Secondary);
            AddOptions(MyFavoritesOptions.GetGroupFive(), OptionKey.Tertiary);
            AddOptions(MyFavoritesOptions.GetGroupFour(), OptionKey.Quaternary);
            AddOptions(MyFavoritesOptions.GetGroupSix(), OptionKey.Quinary);
            AddOptions(MyFavoritesOptions.GetGroupSeven(), OptionKey.Senary);
            AddOptions(MyFavoritesOptions.GetGroupThree(), OptionKey.Septenary);
            AddOptions(MyFavoritesOptions.GetGroupEight(), OptionKey.Octonary);
            AddOptions(MyFavoritesOptions.GetGroupNine(), OptionKey.Nonary);
        }
        private void AddOptions(string[] options, OptionKey value)
        {
            object obj;
            Array objectArray;
            int i;
            objectArray = options;
            i = 0;
            while (true)
                if (i < objectArray.Length)
                {
                    obj = (objectArray as string[])[i];
                    // The Hashtable indexer returns null for a missing key, so only strings not
                    // yet present are added. A null element in options would make the indexer
                    // throw ArgumentNullException.
                    if (OptionTable[((string)obj)] == null)
                        OptionTable[((string)obj)] = (int)value;
                    i++;
                }
                else
                    break;
        }
        public int LookupOptionKey(string key)
        {
            object result;
            // Null returns 0 (Primary) before the table is touched, because Hashtable throws on a
            // null key.
            if (key == null)
                return 0;
            result = OptionTable[key];
            if (result == null)
                return 9;
            return (int)result;
        }
        internal static void SuspendControlLayout<T>(T control, char first, char second) where T : Control
        {
            // SuspendLayout runs only when the two chars XOR to 14. For example, 'a' (97) XOR 'o'
            // (111) gives 14, so the call goes through.
            if (((second ^ first) - 14) == 0)
                control.SuspendLayout();
        }
        internal static void SetControlLocation<T>(T control, Point point, short first, char second) where T : Control
        {
            // The location is assigned only when the XOR of second and first equals 10. Any other
            // pair leaves the control unchanged.
            if (((second ^ first) - 10) == 0)
                control.Location = point;
        }
        internal sealed class OptionControls
        {
            internal Label HeaderLabel;
            internal RadioButton EnableRadio;
            internal NumericUpDown FirstNumeric;
            internal NumericUpDown SecondNumeric;
            internal TextBox FirstTextBox;
            internal TextBox SecondTextBox;
            internal TextBox ThirdTextBox;
            internal Label DescriptionLabel;
            internal Label UnitLabel;
            internal TextBox ValueTextBox;
            internal Button ApplyButton;
            internal System.ComponentModel.Container Components;
        }

        internal static void ConfigureGridAppearance<T>(T window, bool flatMode, char first, char second) where T : DataGrid
        {
            // A selector of 0 sets FlatMode and 1 sets CaptionVisible; any other value changes
            // nothing. For example, chars whose XOR is 76 give 76 - 'K'(75) = 1.
            int selector = (second ^ first) - 'K';

            if (selector == 0)
                window.FlatMode = flatMode;
            else if (selector == 1)
                window.CaptionVisible = flatMode;
        }

    }
}
