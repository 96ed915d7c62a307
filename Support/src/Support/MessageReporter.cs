using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Support
{
	public class MessageReporter : BaseForm
	{
		internal static long FD<T0>(T0 a, long b, SeekOrigin d, char e, int f) where T0 : Stream
		{
			return a.Seek(b, d);
		}

		internal static Icon ErrorKind(int a, char b)
		{
			return SystemIcons.Error;
		}

		public static void Report(IWin32Window owner, Icon icon, string title, string caption, string message)
		{
			PQ(owner, icon, title, caption, message);
		}

		public static void n(string title, string caption)
		{
			PQ(null, null, title, caption, null);
		}

		// The controls of ProjectModePanel that its designer code reaches through this holder.
		internal sealed class ControlSet
		{
			internal IContainer M;
			internal RadioButton l;
			internal PictureBox S;
			internal PictureBox P;
			internal PictureBox W;
		}

		internal sealed class SourceState
		{
			internal IItemCollection L;
		}
	}
}
