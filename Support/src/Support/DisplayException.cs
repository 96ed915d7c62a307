/*
 * Defines an exception derived from FaultException whose source text is built from its numeric
 * error code. It also holds small static helpers for regex escaping, file dialogs and image
 * formats, and a nested holder of dialog controls. Its static constructor registers a
 * serialization resolver before the type is first used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Support
{
    public class DisplayException : FaultException
    {
        internal DisplayException(SortOrder2 type) : base(type)
        {
        }

        /// <summary>
        /// Runs once, before the first instance or static member of this class is used, so the
        /// resolver is registered even when only the static helpers are called.
        /// </summary>
        static DisplayException()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        internal override string DescribeSource()
        {
            // The base constructor calls this after setting errorCode, so the value is ready; for
            // a code whose integer value is 5 the format receives 3 and 5.
            return String.Format(BaseForm.LookupString(1330116513, null, 6), (int)errorCode - 2, (int)errorCode);
        }

        internal static string EscapePattern<T0>(T0 text, char key1, short key2) where T0 : class
        {
            // Only a key1 XOR key2 of 43 escapes and 44 upper-cases; for example 40 and 3 give 43.
            // Any other pair returns null.
            switch ((key1 ^ key2) - 43)
            {
                case 0:
                    return Regex.Escape(text as string);
                case 1:
                    return (text as string).ToUpper();
                default:
                    return null;
            }
        }

        internal static void ApplyFileName<T0, T1>(T1 dialog, T0 fileName, int key1, char key2) where T0 : class where T1 : FileDialog
        {
            dialog.FileName = fileName as string;
        }

        internal static PixelFormat GetPixelFormat<T0>(T0 image, int key1, char key2) where T0 : Image
        {
            return image.PixelFormat;
        }

        internal sealed class EditorDialog
        {
            internal GroupBox OptionsGroup;
            internal Label NameLabel;
            internal Label ValueLabel;
            internal TextBox NameBox;
            internal TextBox ValueBox;
            internal Button SubmitButton;
            internal Container Components;
            internal Label TitleLabel;
            internal Label HintLabel;
            internal Label StatusLabel;
            internal TextBox NotesBox;
            internal IWebSpiderView Presenter;

            /// <summary>
            /// Every field starts null; this constructor assigns none of them.
            /// </summary>
            internal EditorDialog()
            {
            }
        }
    } 
}
