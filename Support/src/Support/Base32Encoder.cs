/*
 * Encodes bytes as text by cutting their bits into 5-bit groups, low bits of each byte first. Each
 * group picks a character from the alphabet that the static constructor sets. Five bytes give
 * eight characters, with no padding.
 */
using System.Text;

namespace Support
{
	public sealed class Base32Encoder
	{
		private static string alphabet;

		public static string ToBase32(byte[] a)
		{
			StringBuilder builder = new StringBuilder();
			// bits minus 5 is where the next group starts in the current byte. Above 8 the group
			// spans two bytes: at 10 it takes the top 3 bits of a[index] and the low 2 bits of the
			// next byte.
			int bits = 5;
			int index = 0;
			while (index < a.Length)
			{
				byte value;
				if (bits > 8)
				{
					value = (byte)(a[index++] >> bits - 5);
					// At the last byte the leftover high bits form a short final group, so a
					// single byte yields two characters.
					if (index != a.Length)
					{
						value = (byte)((byte)(a[index] << 16 - bits) >> 3 | value);
					}
					bits -= 3;
				}
				else if (bits == 8)
				{
					value = (byte)(a[index++] >> 3);
					bits -= 3;
				}
				else
				{
					value = (byte)((byte)(a[index] << 8 - bits) >> 3);
					bits += 5;
				}
				ConfigStore.Append<StringBuilder>(builder, ElementCollection.ElementEnumerator.GetCharAt<string>(alphabet, value, 754, '\u02E0'), 234, 246);
			}
			return builder.ToString();
		}

		static Base32Encoder()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
			alphabet = RegistryAccess.DecodeString(605066976, 7, null);
		}
	}
}
