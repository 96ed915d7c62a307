/*
 * Wraps WinINet connectivity functions through P/Invoke and adds a check that first asks the
 * system to attempt a connection and then reads the connected state. CheckConnection reports
 * through its two ref parameters: the first receives the state flags from
 * InternetGetConnectedState, and the second stays -1 on success or takes a code from
 * SpiderSetting.GetLastError when the query fails. The other static helpers forward directly to
 * Stream, Form and TreeView members. A nested class holds references to a dialog's controls.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Support
{
	public class ConnectionApi
	{
		[DllImport("wininet.dll", EntryPoint="InternetGetConnectedState", SetLastError=true)] 
		private static extern bool InternetGetConnectedState(out int p0, int p1);

		[DllImport("wininet.dll", EntryPoint = "InternetAttemptConnect", SetLastError = true)]
		public static extern int InternetAttemptConnect(uint p0);

		[DllImport("wininet.dll", EntryPoint = "InternetHangUp", CharSet = CharSet.Auto)]
		public static extern int InternetHangUp(
			[MarshalAs(UnmanagedType.U4)]int rasHandle,
			[MarshalAs(UnmanagedType.U4)] int reserved);

		[DllImport("wininet.dll", EntryPoint = "InternetAutodialHangup", CharSet = CharSet.Auto)]
		public static extern bool InternetAutodialHangup(
			[MarshalAs(UnmanagedType.U4)]int reserved);

		[DllImport("wininet.dll", EntryPoint = "InternetDial", CharSet = CharSet.Auto)]
		public static extern int InternetDial(IntPtr windowsHandle,
			[In]string connectionName,UInt32 flags,
			ref int connectionHandle,UInt32 reserved);

		public static bool CheckConnection(ref int a, ref int b)
		{
			bool CheckLineReturn; 
			// The result of the connection attempt is discarded, so the connected-state query runs
			// whatever it returns.
			InternetAttemptConnect(0);
			// Reset before the query so that a successful call leaves -1 here even if the caller
			// passed another value.
			b = -1;

			CheckLineReturn = InternetGetConnectedState(out a, 0);
			{
				if (CheckLineReturn == false)
				{
					b = SpiderSetting.GetLastError(505, 414);
				}
			}

			return CheckLineReturn;
		}

		#region - Methods -

		/// <summary>
		/// The cast throws InvalidCastException when text is not a string, and Substring throws
		/// ArgumentOutOfRangeException when startIndex is past the end.
		/// </summary>
		internal static string GetSubstring<T0>(T0 text, int startIndex, int key1, int key2) where T0 : class
		{
			return ((string)(object)text).Substring(startIndex);
		}

		internal static long GetStreamSize<T0>(T0 stream, short key1, int key2) where T0 : Stream
		{
			// For example, key1 = 80 and key2 = 9 give 80 ^ 9 = 89, so the current position is
			// returned; any other pair returns the total length.
			if ((key1 ^ key2) - 89 == 0)
			{
				return stream.Position;
			}
			return stream.Length;
		}

		internal static void SetAcceptButton<T0, T1>(T0 form, T1 button, int key1, short key2) where T0 : Form where T1 : IButtonControl
		{
			form.AcceptButton = button;
		}

		internal static TreeNode GetSelectedNode<T0>(T0 treeView, char key1, int key2) where T0 : TreeView
		{
			return treeView.SelectedNode;
		}

		/// <summary>
		/// Each call adds another subscription, so attaching the same handler twice makes it run
		/// twice per double-click.
		/// </summary>
		internal static void AttachHandler(TreeView treeView, EventHandler handler, char key1, char key2)
		{
			treeView.DoubleClick += handler;
		}

		#endregion

		#region - Designs -

		internal sealed class DialogControls
		{
			internal System.ComponentModel.IContainer Components;
			internal FlatGroupBox Owner;
			internal PictureBox Logo;
			internal Label StatusLabel;
			internal TransparentTrackBar Settings;
			internal Label CaptionLabel;

			internal DialogControls()
			{
			}
		}

		#endregion
	}
}
