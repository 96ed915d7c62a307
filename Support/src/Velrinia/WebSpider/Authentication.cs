namespace Velrinia.WebSpider {
    using System;

    using Support;

    /// <summary>
    /// Authentication is used to store an authentication username and password combination.
    /// </summary>
    [Serializable]
    public class Authentication : ICloneable {
        /// <summary>
        /// This constructor is used to create a new Authentication instance. You can optionally pass in
        /// the name, password, and hint values that will be preset by the constructor.
        /// </summary>
        /// <param name="a">
        /// This value is the default value for the name property.
        /// </param>
        /// <param name="b">
        /// This value is the default value for the password property.
        /// </param>
        /// <param name="c">
        /// This value is the default value for the hint property.
        /// </param>
        public Authentication(string a, string b, string c) {
            this.name = a;
            this.password = b;
            this.hint = c;
            this.isEncrypted = false;
        }

        /// <summary>
        /// This constructor is used to create an Authenticaiton instance.
        /// </summary>
        public Authentication() {
        }

        public string hint;

        /// <summary>
        /// This method is used to create a copy of the authentication information.
        /// </summary>
        /// <returns>
        /// The return value is a copy of the authentication object.
        /// </returns>
        public object Clone( )
        {
            Authentication cloned = new Authentication(name, password, this.hint);
            cloned.isEncrypted = isEncrypted;

            if (tag != null)
                cloned.tag = ((System.ICloneable)this.tag).Clone();

            return cloned;
        }

        /// <summary>
        /// This method is used to access the name. This is the username that is used to log in
        /// to a specific domain.
        /// </summary>
        public string GetName() {
            return name;
        }

        /// <summary>
        /// This method is used to access the password that is used to log in to a specific domain.
        /// </summary>
        public string GetPassword() {
            return password;
        }

        /// <summary>
        /// This method is used to determine whether or not the name and password fields are encrypted.
        /// You get back a true value if they are, and a false value if they are not.
        /// </summary>
        public bool IsEncrypted() {
            return isEncrypted;
        }

        public string Y() {
            return GetName();
        }

        public string n() {
            return GetPassword();
        }

        public bool HasChanges() {
            return IsEncrypted();
        }

        private string EncryptValue(string a, string b) {
            if (a == null)
                return a;

            if (UpdateChecker.StringEquals<string, string>(a, PreferencesPanel3.LookupString(1421701378, 3, 11L), 815, 844))
                return a;

            return new SymmetricCipher(CipherSettings.Provider).Encrypt(a, b);
        }

        private string DecryptValue(string a, string b) {
            if (a == null)
                return a;

            if (UpdateChecker.StringEquals<string, string>(a, PreferencesPanel3.LookupString(1421701379, 2, 1L), 351, 316))
                return a;

            SymmetricCipher crypt = new SymmetricCipher(CipherSettings.Provider);
            return crypt.Decrypt(a, b);
        }

        /// <summary>
        /// This method is used to encrypt the name and password information. Nothing is done if the
        /// name and password are already encrypted.
        /// </summary>
        public void Encrypt() {
            if (isEncrypted)
                return;

            name = EncryptValue(name, CipherSettings.Passphrase);
            password = EncryptValue(password, CipherSettings.Passphrase);
            isEncrypted = true;
        }

        /// <summary>
        /// This method is used to decrypt the name and password information. Nothing is done if the
        /// name and password are not encrypted.
        /// </summary>
        public void Decrypt() {
            if (!isEncrypted)
                return;

            name = this.DecryptValue(name, CipherSettings.Passphrase);
            password = this.DecryptValue(password, CipherSettings.Passphrase);
            isEncrypted = false;
        }

        public void Protect() {
            Encrypt();
        }

        public void Commit() {
            Decrypt();
        }

        public void K() {
            Decrypt();
        }

        internal sealed class lQ { }

        private sealed class CipherSettings {
            public static readonly SymmetricCipher.SymmetricCryptographyProviderEnum Provider;

            public static readonly string Passphrase;

            static CipherSettings()
            {
                PersistenceHelper.SerializationFailure.RegisterResolver();
                Provider = SymmetricCipher.SymmetricCryptographyProviderEnum.Rijndael;
                Passphrase = PreferencesPanel3.LookupString(1421702275, 1, 2L);
            }
        }

        private string name;
        private string password;
        private bool isEncrypted;
        public object tag;

        static Authentication()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }
    }
}
