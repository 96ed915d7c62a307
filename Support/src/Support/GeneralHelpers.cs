/*
 * Hashes a file or a string with MD5 or SHA-1 and returns the digest as text, one formatted piece
 * per byte. The small helpers below do their work only when their two trailing arguments XOR to a
 * fixed constant. Otherwise they return null or false, or do nothing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Support
{
	internal static partial class GeneralHelpers
	{
		public enum Option
		{
			Md5,
			Sha1
		}

		public enum InputKind
		{
			File,
			Text
		}

		public static string DescribeOption(Option a)
		{
			switch (a)
			{
			case Option.Md5:
				return BrowserControl.FeatureSettings.DecodeStringEntry('q', 15, 334939631, 1);
			case Option.Sha1:
				return ConfigStore.StringResolver.Resolve(401903882, 12, typeof(UiHelpers.HistoryRecord), 7);
			default:
				return ConfigStore.StringResolver.Resolve(401906509, 2, typeof(SymmetricCipher.SymmetricCryptographyProviderEnum), 4);
			}
		}

		/// <summary>
		/// For File, c is a path opened read-only with shared reads; for Text, c is the string
		/// itself, encoded to bytes first. An option or input kind not handled here throws.
		/// </summary>
		public static string ComputeFileHash(Option a, InputKind b, string c)
		{
			object algorithm = null;
			if (a == Option.Md5)
			{
				algorithm = CreateMd5(462, '\u01FF');
			}
			else if (a == Option.Sha1)
			{
				algorithm = FileUtilities.CreateSha1(']', 83);
			}
			else
			{
				throw new Exception(PatternMatches.ConcatStrings<string, string>(SafeNativeHandle.DecodeString(994729899, null, 5), DescribeOption(a), 347, '\u0106'));
			}

			Array hash = null;
			if (b == InputKind.File)
			{
				Stream stream = new FileStream(c, FileMode.Open, FileAccess.Read, FileShare.Read);
				hash = FlagTests.ComputeStreamHash<HashAlgorithm, Stream>((HashAlgorithm)algorithm, stream, '\u00FC', '\u0094');
				TextProcessingException.CloseStream<Stream>(stream, 43, 79);
			}
			else if (b == InputKind.Text)
			{
				byte[] data = ByteArrayHelper.PictureBoxHelper.GetBytes<Encoding, string>(InteropHelpers.ResolveEncoding(611, '\u0260'), c, 29, 101);
				hash = Helpers.ComputeDigest<HashAlgorithm>(algorithm as HashAlgorithm, data, 788, '\u0319');
			}
			else
			{
				throw new Exception(ResourceLookup.GetString(309486671, 1, null));
			}

			byte[] bytes = (byte[])hash;
			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < bytes.Length; i++)
			{
				// Each byte is formatted with the same format string, decoded at runtime, and the
				// pieces are appended with no separator.
				builder.Append(bytes[i].ToString(BrowserControl.FeatureSettings.DecodeStringEntry('?', 24, 334939612, 8)));
			}
			return builder.ToString();
		}

		internal static WebHeaderCollection GetResponseHeaders<T0>(T0 response, int check, char tag) where T0 : WebResponse
		{
			// Returns null instead of the headers unless tag XOR check is 20.
			if ((tag ^ check) - 20 != 0)
			{
				return null;
			}
			return response.Headers;
		}

		internal static MD5 CreateMd5(int check, char tag)
		{
			if ((tag ^ check) - 49 != 0)
			{
				return null;
			}
			return MD5.Create();
		}

		internal static bool IsNotBefore(DateTime a, DateTime b, int check, short tag)
		{
			// A failed gate returns false, which a caller cannot tell apart from a being earlier
			// than b.
			if ((tag ^ check) - 64 != 0)
			{
				return false;
			}
			return a >= b;
		}

		internal static Encoding GetEncoding(short check, short tag)
		{
			if ((check ^ tag) - 97 != 0)
			{
				return null;
			}
			return Encoding.Unicode;
		}

		internal static void ApplyGridColors<T0>(T0 style, Color color, char check, short tag) where T0 : DataGridTableStyle
		{
			// tag XOR check minus 102 selects the property: 0 sets GridLineColor, 1 sets
			// AlternatingBackColor, and any other value changes nothing.
			switch ((tag ^ check) - 102)
			{
			case 0:
				style.GridLineColor = color;
				break;
			case 1:
				style.AlternatingBackColor = color;
				break;
			}
		}

		static GeneralHelpers()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}
	}
}
