/*
 * Describes one bit field by its kind, its width in Shift, whether it is flagged, and a Mask of
 * the low Shift bits (a Shift of 9 gives 511).
 */
using System;
namespace Support
{
	internal struct MaskEntry
	{
		public MaskEntry(EntryKind a, byte b, bool d)
		{
			this.Kind = a;
			this.Shift = b;
			this.IsFlagged = d;
			this.Mask = (int)Math.Pow(2.0, (double)b) - 1;
		}

		public EntryKind Kind;

		public readonly byte Shift;

		public readonly int Mask;

		public bool IsFlagged;
	}
}
