/*
 * Matches a stored tick value against a candidate by cutting both into seven bit fields, low bits
 * first, with widths taken from the static Entries list. A candidate passes only if at least four
 * fields are equal and the flagged-field rules then allow it.
 */
using System.Collections.Generic;
namespace Support
{
	internal sealed class BitMaskMatcher : FrameHeader
	{
		public BitMaskMatcher(long a)
		{
			this.timestamp.Ticks = a;
		}

		public override int GetKind()
		{
			return 0;
		}

		public override bool Accepts(long a)
		{
			if (FrameHeader.IsDifferentKind(this, a))
			{
				return false;
			}
			long num = this.timestamp.Ticks;
			int matched = 0;
			int flaggedMatches = 0;
			int flaggedMismatches = 0;
			bool kindMatched = false;
			foreach (MaskEntry current in BitMaskMatcher.Entries)
			{
				long segment = num & (long)current.Mask;
				if (segment == (a & (long)current.Mask))
				{
					if (current.IsFlagged)
					{
						// Tests the top bit of the field. For a 9-bit flagged entry, segment >> 8
						// equals 1 only when bit 8 of the stored value is set.
						if (1L == segment >> current.Shift - 1)
						{
							flaggedMatches++;
						}
					}
					else if (current.Kind == EntryKind.IS)
					{
						kindMatched = true;
					}
					matched++;
				}
				else if (current.IsFlagged && 1L == segment >> current.Shift - 1)
				{
					flaggedMismatches++;
				}
				// Both values shift by the same width so that the next entry's mask reads the next
				// field.
				num >>= current.Shift;
				a >>= current.Shift;
			}
			if (matched < 4)
			{
				return false;
			}
			if (flaggedMatches > 0)
			{
				return true;
			}
			if (kindMatched)
			{
				return true;
			}
			return flaggedMismatches == 0;
		}

		static BitMaskMatcher()
		{
			BitMaskMatcher.Entries = new List<MaskEntry>();
			BitMaskMatcher.Entries.Add(new MaskEntry(EntryKind.EE, 9, true));
			BitMaskMatcher.Entries.Add(new MaskEntry(EntryKind.Bi, 9, true));
			BitMaskMatcher.Entries.Add(new MaskEntry(EntryKind.bv, 9, true));
			BitMaskMatcher.Entries.Add(new MaskEntry(EntryKind.fN, 9, true));
			BitMaskMatcher.Entries.Add(new MaskEntry(EntryKind.IS, 10, false));
			BitMaskMatcher.Entries.Add(new MaskEntry(EntryKind.jA, 7, false));
			BitMaskMatcher.Entries.Add(new MaskEntry(EntryKind.rw, 7, false));
		}

		public static readonly List<MaskEntry> Entries;

		private SafeNativeHandle.Timestamp timestamp;
	}
}
