/*
 * Encrypts and decrypts strings with a symmetric algorithm kept in a key holder, and carries
 * ciphertext as Base64. Encrypt and Decrypt both turn the key string into bytes through
 * GetKeyBytes and pass those bytes to the key call and the IV call before they create a transform.
 * The same key string must therefore be used in both directions. The provider constructor sets an
 * algorithm only for Rijndael and leaves the holder untouched for any other value.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Support
{
    public class SymmetricCipher
    {
        private ConfiguredWebClient.SymmetricKeyHolder keyHolder;

        public SymmetricCipher(SymmetricCipher.SymmetricCryptographyProviderEnum provider)
        {
            if (provider != SymmetricCipher.SymmetricCryptographyProviderEnum.Rijndael)
            {
                return;
            }
            this.keyHolder.Algorithm = new RijndaelManaged();
        }

        public SymmetricCipher(SymmetricAlgorithm algorithm)
        {
            this.keyHolder.Algorithm = algorithm;
        }

        /// <summary>
        /// Pads the key string with spaces to a length taken from the algorithm's first legal
        /// key-size entry. If the algorithm reports no legal sizes, the key is encoded as it is.
        /// </summary>
        private byte[] GetKeyBytes(string key)
        {
            string paddedKey = key;
            if (PatternMatches.FilteredEnumerator.GetLegalKeySizes<SymmetricAlgorithm>(this.keyHolder.Algorithm, '°', 160).Length > 0)
            {
                // The loop starts from U's value for the first entry and adds R's value until the
                // bit count is at least x's value times 8. With a start of 128, a step of 64 and a
                // value of 20 from x (160 bits), keySize goes 128 then 192, and the key is padded
                // to 24 characters.
                int keySize = ElementCollection.FilteredElementEnumerator.U<KeySizes>(PatternMatches.FilteredEnumerator.GetLegalKeySizes<SymmetricAlgorithm>(this.keyHolder.Algorithm, 'ˉ', 729)[0], 633, 'Ȁ');
                while (LinkTagDialog.x<string>(key, 832, '͇') * 8 > keySize)
                {
                    keySize += ConfigStore.StringResolver.R<KeySizes>(PatternMatches.FilteredEnumerator.GetLegalKeySizes<SymmetricAlgorithm>(this.keyHolder.Algorithm, '΅', 917)[0], 776, 'Ͳ');
                }
                // PadRight never shortens a string. The padding counts characters, not the UTF-8
                // bytes produced on the next line.
                paddedKey = key.PadRight(keySize / 8, ' ');
            }
            return Encoding.UTF8.GetBytes(paddedKey);
        }

        /// <summary>
        /// Encodes the text, writes it through an encrypting CryptoStream into a MemoryStream and
        /// returns the result as Base64.
        /// </summary>
        public string Encrypt(string text, string key)
        {
            byte[] data = (byte[])ByteArrayHelper.PictureBoxHelper.P<Encoding, string>(InteropHelpers.ResolveEncoding(160, '£'), text, 892, 772);
            MemoryStream output = new MemoryStream();
            byte[] keyBytes = this.GetKeyBytes(key);
            // The key and the IV are both set from the same bytes before the encryptor is created.
            // Decrypt repeats these steps, which is what lets it reverse the output.
            ByteArrayHelper.PictureBoxHelper.f<SymmetricAlgorithm>(this.keyHolder.Algorithm, keyBytes, 325, 'Ŕ');
            PersistenceHelper.SerializationFailure.SetCipherIV<SymmetricAlgorithm>(this.keyHolder.Algorithm, keyBytes, 'Ͳ', 884);
            ICryptoTransform encryptor = (ICryptoTransform)TimeoutElement.CreateEncryptor<SymmetricAlgorithm>(this.keyHolder.Algorithm, 137, 240);
            CryptoStream cryptoStream = new CryptoStream(output, encryptor, CryptoStreamMode.Write);
            cryptoStream.Write(data, 0, data.Length);
            // FlushFinalBlock writes the last padded block. Without it the output would be cut
            // short.
            cryptoStream.FlushFinalBlock();
            // GetBuffer returns the whole internal array, which can be longer than the data
            // written, so the length is passed explicitly.
            return Convert.ToBase64String(output.GetBuffer(), 0, (int)output.Length);
        }

        /// <summary>
        /// Reverses Encrypt: it decodes the Base64 text, reads it through a decrypting CryptoStream
        /// and returns all of the plaintext.
        /// </summary>
        public string Decrypt(string text, string key)
        {
            byte[] data = (byte[])StateDispatcher.DecodeBase64<string>(text, 434, 440);
            MemoryStream input = new MemoryStream(data, 0, data.Length);
            byte[] keyBytes = this.GetKeyBytes(key);
            ByteArrayHelper.PictureBoxHelper.f<SymmetricAlgorithm>(this.keyHolder.Algorithm, keyBytes, 270, 'ğ');
            PersistenceHelper.SerializationFailure.SetCipherIV<SymmetricAlgorithm>(this.keyHolder.Algorithm, keyBytes, '\u0013', 21);
            ICryptoTransform decryptor = (ICryptoTransform)AsyncHelpers.AsyncState.CreateDecryptorFrom<SymmetricAlgorithm>(this.keyHolder.Algorithm, 1016, 'θ');
            CryptoStream cryptoStream = new CryptoStream(input, decryptor, CryptoStreamMode.Read);
            // StreamReader without an explicit encoding defaults to UTF-8 and detects byte order
            // marks.
            return new StreamReader(cryptoStream).ReadToEnd();
        }

        static SymmetricCipher()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        internal static Size GetClientSize<T0>(T0 control, char key1, short key2) where T0 : Control
        {
            return control.ClientSize;
        }

        internal static bool TryGoBack<T0>(T0 browser, short key1, short key2) where T0 : WebBrowser
        {
            // GoBack returns false when the browser has no earlier page in its history.
            return browser.GoBack();
        }

        [Serializable]
        public enum SymmetricCryptographyProviderEnum
        {
            Rijndael = 0,
        }

        /// <summary>
        /// LayoutKind.Auto lets the runtime reorder these fields, so the struct has no fixed memory
        /// layout.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct FormFields
        {
            internal string statusText;

            internal Label userLabel;

            internal TextBox usernameBox;

            internal TextBox passwordBox;

            internal Button submitButton;
        }
    }
}
