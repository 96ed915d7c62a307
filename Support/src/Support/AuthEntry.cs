using System;
using System.Net;
using System.Text;

namespace Support {
    public class AuthEntry {
        public Priority Kind;
        public string Pattern, UserName, Password;
        public byte[] Data;
        public NetworkCredential Credential;
        public string ProtectedPattern, ProtectedData, ProtectedUserName, ProtectedPassword;

        static AuthEntry() {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        public AuthEntry() {
        }

        public AuthEntry(Priority kind, string pattern, byte[] data, string userName, string password) {
            this.Kind = kind;
            this.Pattern = pattern;
            switch (kind) {
                case Priority.Normal:
                    this.Data = data;
                    break;
                case Priority.High:
                    this.UserName = userName;
                    this.Password = password;
                    break;
            }
        }

        internal bool BuildCredential() {
            if (Kind == Priority.High) {
                Credential = new NetworkCredential(UserName, Password);
            }
            return true;
        }

        internal static string ProtectText(string text) {
            if (text != null) {
                return FileEncoder.EncodeToBase64(text);
            }
            return null;
        }
        internal static string ProtectBytes(byte[] bytes) {
            if (bytes != null) {
                return Convert.ToBase64String(bytes);
            }
            return null;
        }
        internal static string UnprotectText(string text) {
            if (text != null) {
                return Encoding.UTF8.GetString(Convert.FromBase64String(text));
            }
            return null;
        }
        internal static byte[] UnprotectBytes(string text) {
            if (text != null) {
                return FileEncoder.LoadBytes(text);
            }
            return null;
        }

        private void ProtectFields(EntryBatch.ProtectionMode mode) {
            if (!EntryBatch.IsUnprotected(mode)) {
                return;
            }
            ProtectedPattern = ProtectText(Pattern);
            ProtectedData = ProtectBytes(Data);
            ProtectedUserName = ProtectText(UserName);
            ProtectedPassword = ProtectText(Password);
        }

        private void UnprotectFields(EntryBatch.ProtectionMode mode) {
            if (!EntryBatch.IsUnprotected(mode)) {
                return;
            }
            Pattern = UnprotectText(ProtectedPattern);
            Data = UnprotectBytes(ProtectedData);
            UserName = UnprotectText(ProtectedUserName);
            Password = UnprotectText(ProtectedPassword);
        }
        public void ProtectEntry(EntryBatch.ProtectionMode mode) {
            this.ProtectFields(mode);
        }
        public void RestoreEntry(EntryBatch.ProtectionMode mode) {
            this.UnprotectFields(mode);
            this.BuildCredential();
        }
        public static string GetKindLabel(AuthEntry entry) {
            switch (entry.Kind) {
                case Priority.Normal:
                    return SafeNativeHandle.DecodeString(994729565, null, 7);
                case Priority.High:
                    return RegistryAccess.DecodeString(605066449, 0, null);
                default:
                    return ConfigStore.StringResolver.S(401906504, 4, typeof(UiHelpers.HistoryRecord), 1);
            }
        }
        public static string GetDataText(AuthEntry entry) {
            if (entry.Data == null || entry.Data.Length == 0) {
                return null;
            }
            return Encoding.ASCII.GetString(entry.Data);
        }
        public static byte[] ToAsciiBytes(string text) {
            if (string.IsNullOrEmpty(text)) {
                return null;
            }
            return Encoding.ASCII.GetBytes(text);
        }
        public static string GetDisplayName(AuthEntry entry) {
            switch (entry.Kind) {
                case Priority.Normal:
                    return GetDataText(entry);
                case Priority.High:
                    return entry.UserName + RegistryAccess.DecodeString(605066472, 6, null);
                default:
                    return ConfigStore.StringResolver.S(401906506, 1, typeof(MainForm5), 3);
            }
        }
        public static bool MatchesPattern(string text, AuthEntry entry) {
            switch (entry.Kind) {
                case Priority.Normal:
                    return text.Equals(entry.Pattern);
                case Priority.High:
                    return text.IndexOf(entry.Pattern) != -1;
                default:
                    throw new Exception(RegistryAccess.DecodeString(605063725, 7, null));
            }
        }
    }
}
