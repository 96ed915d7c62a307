/*
 * Declares a five-field struct with sequential layout and 4-byte packing for native interop;
 * Handle's size follows process bitness.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SHDocVw;

namespace Support {
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Auto)]
	[ComConversionLoss]
	public struct PackedRecord
	{
		public uint Reserved1;

		[ComConversionLoss]
		public IntPtr Handle;

		public uint Size;

		public int Offset;

		public uint Reserved2;
	}
}
