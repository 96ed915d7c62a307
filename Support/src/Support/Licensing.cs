/*
 * Checks a license token's RSA signature: SignatureVerifier rebuilds the signed text from a
 * TokenRecord's fields in a fixed order, loads a public key from XML and verifies the Base64
 * signature over that text with SHA1. The same class also holds static wrappers that run one
 * framework member only when the XOR of two arguments equals a fixed constant, and otherwise
 * return a default or do nothing.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Support
{
    /// <summary>
    /// Base for the checks run on a license token.
    /// </summary>
    internal abstract class VerifierBase
    {
        internal static bool IsReady;
        internal TokenRecord Record;

        public abstract bool Verify();
    }

    /// <summary>
    /// Verifies the RSA signature of a license token.
    /// </summary>
    internal sealed class SignatureVerifier : VerifierBase
    {
        public SignatureVerifier(TokenRecord record)
        {
            Record = record;
        }

        public override bool Verify()
        {
            // The order, separator and formatting of these seven fields must give exactly the
            // bytes that were signed, or a genuine token fails verification.
            object[] fields = new object[7];
            fields[0] = ((byte)Record.Severity).ToString();
            fields[1] = ((byte)Record.Category).ToString();
            fields[2] = Record.Number.ToString();
            fields[3] = Record.Origin;
            fields[4] = Record.Source;
            fields[5] = Record.Stamp;
            fields[6] = Record.Digest;
            string text = (string)CommandLineOptions.JoinArguments(fields, '˭', 698);

            string publicKey = (string)FlatStyleApplier.DecryptCachedString(null, typeof(RecordBase), 1198585725, 0);
            // FromXmlString replaces the key this instance would otherwise hold with the imported
            // public key.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(512);
            rsa.FromXmlString(publicKey);

            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            byte[] data = InteropHelpers.ResolveEncoding(65, 'B').GetBytes(text);

            // A malformed Signature makes FromBase64String throw FormatException, so Verify throws
            // instead of returning false.
            byte[] signature = Convert.FromBase64String(Record.Signature);
            // VerifyData hashes data with SHA1 and checks a PKCS#1 v1.5 signature, returning false
            // on any mismatch.
            return rsa.VerifyData(data, sha1, signature);
        }

        internal static Guid CreateGuid(short key, short check)
        {
            // For example, key 20 and check 40 give 60, so a new Guid is returned; any other pair
            // gives Guid.Empty.
            return (key ^ check) == 60 ? Guid.NewGuid() : default(Guid);
        }

        internal static IntPtr ToIntPtr(long value, short check, int key)
        {
            return (key ^ check) == 82 ? (IntPtr)value : default(IntPtr);
        }

        internal static void SetChecked<T0>(T0 radioButton, bool value, short check, int key) where T0 : RadioButton
        {
            if ((key ^ check) == 13)
                radioButton.Checked = value;
        }

        internal static int GetImageHeight<T0>(T0 image, char check, char key) where T0 : Image
        {
            // A mismatch returns the fixed value 15, not the image's real height.
            return (key ^ check) == 107 ? image.Height : 15;
        }

        internal static void SetBackgroundImage<T0, T1>(T0 control, T1 image, int key, char check) where T0 : Control where T1 : Image
        {
            if ((key ^ check) == 27)
                control.BackgroundImage = image;
        }

        internal static Microsoft.Win32.RegistryKey N<T0, T1>(T1 key, T0 name, char key1, int key2) where T0 : class where T1 : class
        {
            return ((Microsoft.Win32.RegistryKey)(object)key).OpenSubKey((string)(object)name);
        }

        internal static Microsoft.Win32.RegistryKey OpenSubKey<T0, T1>(T1 key, T0 name, char key1, int key2) where T0 : class where T1 : class
        {
            // key1 and key2 are ignored; the casts throw InvalidCastException unless key is a
            // RegistryKey and name a string.
            return ((Microsoft.Win32.RegistryKey)(object)key).OpenSubKey((string)(object)name);
        }
    }
}
