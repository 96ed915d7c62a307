/*
 * Wraps common Windows Forms, file, regex, mail and threading operations as static helpers, most
 * of them a single framework call on an argument cast to string or passed straight through.
 * WinFormsHelpers, PatternRegex and PathLimits each call
 * PersistenceHelper.SerializationFailure.RegisterResolver from their static constructors, so it
 * runs before the first use of any member of those classes. BrowseAndReadText is the one
 * multi-step path: it shows an open-file dialog and then reads the chosen file line by line into a
 * StringBuilder. PatternRegex rewrites its pattern in several steps before the Regex base class
 * sees it, and PathLimits holds fixed path-length figures set once at type initialization.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.Web;
using System.Web.Mail;
using System.Linq;
using System.Management;
using SHDocVw;

namespace Support
{
	public static class WinFormsHelpers
	{
		static WinFormsHelpers()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		/// <summary>
		/// Returns null when the dialog is not closed with OK; otherwise returns the file text with
		/// each line followed by a separator from BaseForm.LookupString. A null fileName or
		/// directory falls back to a looked-up default. FilterIndex 2 preselects the second pair in
		/// filter.
		/// </summary>
		public static System.Text.StringBuilder BrowseAndReadText(string filter, string fileName, string directory)
		{
			System.Windows.Forms.FileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
			((System.Windows.Forms.OpenFileDialog)fileDialog).CheckFileExists = true;
			((System.Windows.Forms.OpenFileDialog)fileDialog).CheckPathExists = true;
			if (fileName == null)
				((System.Windows.Forms.OpenFileDialog)fileDialog).FileName = BaseForm.LookupString(1330115424, null, 8);
			else
				((System.Windows.Forms.OpenFileDialog)fileDialog).FileName = fileName;
			if (directory == null)
				((System.Windows.Forms.OpenFileDialog)fileDialog).InitialDirectory = ConfigStore.StringResolver.S(401906746, 8, typeof(Ag), 8);
			else
				((System.Windows.Forms.OpenFileDialog)fileDialog).InitialDirectory = directory;
			((System.Windows.Forms.OpenFileDialog)fileDialog).FilterIndex = 2;
			((System.Windows.Forms.OpenFileDialog)fileDialog).Filter = filter;
			System.Windows.Forms.DialogResult dlgres = ((System.Windows.Forms.OpenFileDialog)fileDialog).ShowDialog();
			if (!(dlgres == System.Windows.Forms.DialogResult.OK))
				return null;
			var sr = new System.IO.StreamReader(((System.Windows.Forms.OpenFileDialog)fileDialog).OpenFile());
			var strFile = new System.Text.StringBuilder();
			// Appending comes before the EndOfStream test, so an empty file still yields one
			// separator and no text, because appending the null from ReadLine adds nothing. A
			// three-line file yields three line-plus-separator pairs.
			while (true)
			{
				strFile.Append(sr.ReadLine());
				// This passes the original fileName argument, which may be null, not the name
				// chosen in the dialog.
				strFile.Append(BaseForm.LookupString(1330114781, fileName, 6));
				if ((sr.EndOfStream))
					break;
			}
			sr.Close();
			return strFile;
		}

		/// <summary>
		/// The cast succeeds only when path is a string, so any other T fails with
		/// InvalidCastException.
		/// </summary>
		internal static System.Reflection.Assembly LoadAssembly<T>(T path, short x, int y) where T : class
		{
			return System.Reflection.Assembly.LoadFrom((string)(object)path);
		}

		internal static System.Drawing.Icon GetWarningIcon(char x, short y)
		{
			return System.Drawing.SystemIcons.Warning;
		}

		/// <summary>
		/// Acquires the monitor on target and leaves it held; the same thread must later call
		/// Monitor.Exit on the same object.
		/// </summary>
		internal static void EnterLock<T>(T target, char x, short y)
		{
			System.Threading.Monitor.Enter((object)target);
		}

		internal static System.Drawing.Graphics GetPaintGraphics<T>(T args, int x, char y) where T : System.Windows.Forms.PaintEventArgs
		{
			return args.Graphics;
		}

		internal static void SetMenuItemText<T, V>(T menuItem, V text, int x, char y) where T : System.Windows.Forms.MenuItem where V : class
		{
			menuItem.Text = (string)(object)text;
		}

		/// <summary>
		/// Returns null when no child lies at point, which is taken in the control's client
		/// coordinates.
		/// </summary>
		internal static System.Windows.Forms.Control FindControlAt<T>(T webBrowser, System.Drawing.Point point, int x, int y) where T : System.Windows.Forms.Control
		{
			System.Windows.Forms.Control control = null;
			control = webBrowser.GetChildAtPoint(point);
			return control;
		}

		/// <summary>
		/// Each constructor sends the caller's pattern through BuildPattern first, so the Pattern
		/// the Regex holds differs from the argument.
		/// </summary>
		public class PatternRegex : System.Text.RegularExpressions.Regex
		{
			public PatternRegex(string pattern) : base(BuildPattern(pattern))
			{
			}

			public PatternRegex(string pattern, System.Text.RegularExpressions.RegexOptions options) : base(BuildPattern(pattern), options)
			{
			}

			static PatternRegex()
			{
				PersistenceHelper.SerializationFailure.RegisterResolver();
			}

			/// <summary>
			/// Escaping runs first, so both PictureBoxHelper.t passes see the escaped text, and the
			/// second pass works on the output of the first. The result is then wrapped with a
			/// looked-up prefix and suffix.
			/// </summary>
			public static string BuildPattern(string pattern)
			{
				string escaped = DisplayException.EscapePattern<string>(pattern, 'Π', 907);
				string firstPass = global::ByteArrayHelper.PictureBoxHelper.t<string, string, string>(escaped, ParameterEncoder.P('â', 1284315809, typeof(WindowController), 6), BrowserControl.FeatureSettings.DecodeStringEntry('Æ', 1, 334940793, 2), 'µ', 'Ý');
				string secondPass = global::ByteArrayHelper.PictureBoxHelper.t<string, string, string>(firstPass, BrowserControl.FeatureSettings.DecodeStringEntry('\u009E', 10, 334940771, 5), ParameterEncoder.P('7', 1284315808, typeof(IComputeSource), 2), 'Å', '\u00AD');
				return RegistryAccess.DecodeString(605063031, 8, null) + secondPass + ParameterEncoder.P('#', 1284315998, typeof(SettingsXml.WriteHandler), 0);
			}

			internal static int IndexOfChar<T>(T text, char value, int startIndex, short x, short y) where T : class
			{
				return ((string)(object)text).IndexOf(value, startIndex);
			}

			internal static void SetMailRecipients<T, V>(V message, T address, short x, char y) where T : class where V : System.Web.Mail.MailMessage
			{
				// To and From are both set to the same address.
				message.To = (string)(object)address;
				message.From = (string)(object)address;
			}

			internal static System.Linq.Expressions.ParameterExpression CreateParameter<T, V>(V type, T name, char x, char y) where T : class where V : System.Type
			{
				return System.Linq.Expressions.Expression.Parameter(type, (string)(object)name);
			}

			internal static void MoveFile<T, V>(V source, T destination, short x, int y) where T : class where V : class
			{
				System.IO.File.Move((string)(object)source, (string)(object)destination);
			}

			internal static System.Drawing.Brush GetTextBrush(int x, short y)
			{
				return System.Drawing.SystemBrushes.ControlText;
			}

			internal static void SetProgressValue<T>(T progressBar, int value, short x, int y) where T : System.Windows.Forms.ProgressBar
			{
				// ProgressBar throws ArgumentOutOfRangeException when value lies outside Minimum
				// to Maximum.
				progressBar.Value = value;
			}

			internal static void ResetBrowser<T>(T browser, int x, short y) where T : System.Windows.Forms.WebBrowser
			{
				// GoHome navigates to the home page rather than clearing the current document.
				browser.GoHome();
			}
		}
	}

	public static class PathLimits
	{
		public static readonly char PathSeparator;
		public static readonly int MaxPathLength;
		public static readonly int MaxFileNameLength;
		public static readonly int MaxSegmentLength;

		/// <summary>
		/// Assigning the fields here, after RegisterResolver, keeps that call first, because field
		/// initializers would run before the constructor body.
		/// </summary>
		static PathLimits()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
			PathSeparator = System.IO.Path.DirectorySeparatorChar;
			// 260 and 248 match the classic Windows limits for a full file path and a directory
			// path, and 255 matches the limit for one file name.
			MaxPathLength = 260;
			MaxFileNameLength = 255;
			MaxSegmentLength = 248;
		}
	}
}
