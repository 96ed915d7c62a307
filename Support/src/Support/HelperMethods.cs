/*
 * Hashes a string with MD5 and returns the digest as Base64. The other members are small wrappers
 * that each read or set one framework property, and none of them uses its two extra key arguments.
 * The static constructor runs a resolver registration before any member of the class is first
 * used.
 */
using System;
using System.Drawing;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Support
{
	public static class HelperMethods
	{
		/// <summary>
		/// Returns null for null input. Otherwise it encodes the text to bytes with the resolved
		/// encoding, hashes those bytes with the MD5 instance and Base64-encodes the digest.
		/// </summary>
		public static string HashToBase64(string text)
		{
			if (text == null)
			{
				return null;
			}
			// The using block disposes the hash instance once the digest has been taken.
			using (MD5 md5 = (MD5)GeneralHelpers.CreateMd5(997, 'ϔ'))
			{
				byte[] bytes = (byte[])ByteArrayHelper.PictureBoxHelper.P<Encoding, string>(InteropHelpers.ResolveEncoding(258, 'ā'), text, 974, 950);
				byte[] hash = (byte[])Helpers.ComputeDigest<HashAlgorithm>(md5, bytes, 683, 'ʦ');
				return Convert.ToBase64String(hash);
			}
		}

		static HelperMethods()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		internal static int GetDayOfMonth(ref DateTime date, int key1, char key2)
		{
			return date.Day;
		}

		internal static string GetExceptionMessage<T0>(T0 exception, int key1, int key2) where T0 : Exception
		{
			return exception.Message;
		}

		internal static void SetMouseOverColor<T0>(T0 appearance, Color color, char key1, int key2) where T0 : FlatButtonAppearance
		{
			appearance.MouseOverBackColor = color;
		}

		internal static ICredentials GetDefaultCredentials(char key1, short key2)
		{
			return CredentialCache.DefaultCredentials;
		}

		internal static bool IsFormModal<T0>(T0 form, int key1, int key2) where T0 : Form
		{
			return form.Modal;
		}
	}
}
