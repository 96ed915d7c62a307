/*
 * Converts strings to and from bytes with an encoding resolved at runtime, passing null through as
 * null, and reverses a string after TrimText.
 */
using System.Text;

namespace Support
{
	public sealed class StringUtils
	{
		public static byte[] ToBytes(string a)
		{
			if (a == null)
			{
				return null;
			}
			return ByteArrayHelper.PictureBoxHelper.GetBytes<Encoding, string>(InteropHelpers.ResolveEncoding(513, '\u0202'), a, 722, 682);
		}

		public static string ToText(byte[] a)
		{
			if (a == null)
			{
				return null;
			}
			return TimeoutElement.DecodeBytes<Encoding>(InteropHelpers.ResolveEncoding(950, '\u03B5'), a, 178, '\u00ED');
		}

		public static string Reverse(string a)
		{
			a = ObjectHelpers.TrimText<string>(a, 286, 382);
			int half = LinkTagDialog.GetLength<string>(a, 245, '\u00F2') / 2;
			char[] chars = (char[])ControlAnchorer.ToCharArray<string>(a, '\u019D', '\u0184');
			// Swaps mirrored pairs up to half the length: for 5 characters half is 2, so 0↔4 and
			// 1↔3 swap and the middle one stays.
			for (int i = 0; i < half; i++)
			{
				int j = chars.Length - i - 1;
				char swap = chars[i];
				chars[i] = chars[j];
				chars[j] = swap;
			}
			return new string(chars);
		}
	}
}
