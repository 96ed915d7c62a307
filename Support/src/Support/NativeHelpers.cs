/*
 * Static helpers that wrap single reads or calls on WinForms controls, LINQ method-call
 * expressions, processes and cookies. Five of them first compare key XOR check with a fixed
 * number. They do the real work only on a match, and otherwise return a fallback. Two nested
 * classes hold read-only strings that their static constructors fill once, on first use, through
 * RegistryAccess.DecodeString. Those strings are the only shared state, and no call order is
 * needed beyond what the runtime's type initialisation already guarantees.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Support {
    public class NativeHelpers {
        public class LookupKey {
            public static readonly string KeyValue;
            static LookupKey() {
                // The resolver is registered before the decode call, because statements in a
                // static constructor run in order.
                PersistenceHelper.SerializationFailure.RegisterResolver();
                KeyValue = RegistryAccess.DecodeString(605063162, 3, null);
            }
        }
        public class ResourceStrings {
            public static readonly string MessageKey01;
            public static readonly string MessageKey02;
            public static readonly string MessageKey03;
            public static readonly string MessageKey04;
            public static readonly string MessageKey05;
            public static readonly string MessageKey06;
            public static readonly string MessageKey07;
            public static readonly string MessageKey08;
            public static readonly string MessageKey09;
            public static readonly string MessageKey10;
            public static readonly string MessageKey11;
            public static readonly string MessageKey12;
            public static readonly string MessageKey13;
            public static readonly string MessageKey14;
            static ResourceStrings() {
                // This runs before any of the fourteen decode calls below.
                PersistenceHelper.SerializationFailure.RegisterResolver();
                MessageKey01 = RegistryAccess.DecodeString(605063889, 1, null);
                MessageKey02 = RegistryAccess.DecodeString(605063907, 2, null);
                MessageKey03 = RegistryAccess.DecodeString(605063935, 4, null);
                MessageKey04 = RegistryAccess.DecodeString(605066511, 6, null);
                MessageKey05 = RegistryAccess.DecodeString(605066530, 6, null);
                MessageKey06 = RegistryAccess.DecodeString(605066555, 5, null);
                MessageKey07 = RegistryAccess.DecodeString(605066575, 4, null);
                MessageKey08 = RegistryAccess.DecodeString(605066596, 4, null);
                MessageKey09 = RegistryAccess.DecodeString(605066625, 3, null);
                MessageKey10 = RegistryAccess.DecodeString(605066671, 0, null);
                MessageKey11 = RegistryAccess.DecodeString(605066701, 0, null);
                MessageKey12 = RegistryAccess.DecodeString(605066730, 0, null);
                MessageKey13 = RegistryAccess.DecodeString(605066252, 4, null);
                MessageKey14 = RegistryAccess.DecodeString(605066288, 3, null);
            }
            /// <summary>
            /// Joins three parts: a string from DecryptCachedString, the given name, and a string
            /// that SafeNativeHandle.DecodeString derives from that name. The result is produced
            /// through ConcatToString.
            /// </summary>
            public static string ResolveName(string name) {
                return FlagTests.ConcatToString<string, string, string>(FlatStyleApplier.DecryptCachedString(null, typeof (EffectFlags), 1198587399, 2), name, SafeNativeHandle.DecodeString(994729222, name, 0), 729, 642);
            }
        }
        static NativeHelpers() {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }
        /// <summary>
        /// Reads Checked only when key XOR check equals 81, for example key 0 with check 'Q' (81).
        /// Any other pair returns true without touching the item.
        /// </summary>
        internal static bool ReadMenuItemChecked<T0>(T0 menuItem, int key, char check) where T0 : MenuItem {
            if ((key ^ check) != 81) {
                return true;
            }
            return menuItem.Checked;
        }
        /// <summary>
        /// Converts to local time only when check XOR key is 89. Otherwise it returns
        /// default(DateTime), which is DateTime.MinValue. The value is passed by reference but is
        /// not changed.
        /// </summary>
        internal static DateTime ToLocalDateTime(ref DateTime value, char key, char check) {
            if ((check ^ key) != 89) {
                return default(DateTime);
            }
            return value.ToLocalTime();
        }

        /// <summary>
        /// Returns the expression's MethodInfo when check XOR key is 68, and null for any other
        /// pair.
        /// </summary>
        internal static MethodInfo GetCallMethod<T0>(T0 call, short key, int check) where T0 : MethodCallExpression {
            if ((check ^ key) != 68) {
                return null;
            }
            return call.Method;
        }

        /// <summary>
        /// On a key XOR check of 2, fileName is cast with "as". A non-string argument is therefore
        /// passed to Process.Start as null. A mismatched pair returns null.
        /// </summary>
        internal static Process StartProcess<T0>(T0 fileName, int key, char check) where T0 : class {
            if ((key ^ check) != 2) {
                return null;
            }
            return Process.Start(fileName as string);
        }
        /// <summary>
        /// A mismatched pair returns the enum's zero value, not the button's style.
        /// </summary>
        internal static ToolBarButtonStyle GetToolBarButtonStyle<T0>(T0 button, char key, short check) where T0 : ToolBarButton {
            if ((key ^ check) != 76) {
                return default(ToolBarButtonStyle);
            }
            return button.Style;
        }
        /// <summary>
        /// There is no key check here. A non-Cookie argument makes the cast throw
        /// InvalidCastException.
        /// </summary>
        internal static string ReadCookieName<T0>(T0 cookie, int key, char check) where T0 : class {
            return ((System.Net.Cookie)(object)cookie).Name;
        }
        /// <summary>
        /// This also ignores key and check, and it casts the same way as ReadCookieName.
        /// </summary>
        internal static string ReadCookieValue<T0>(T0 cookie, int key, int check) where T0 : class {
            return ((System.Net.Cookie)(object)cookie).Value;
        }
        /// <summary>
        /// Subscribes handler to the control's Click event. The handler must be an EventHandler or
        /// the cast throws.
        /// </summary>
        internal static void p<T0, T1>(T1 control, T0 handler, int key, char check) where T0 : class where T1 : Control {
            control.Click += (EventHandler)(object)handler;
        }
        /// <summary>
        /// Plain holder for a stream wrapper, an identifier and a regex. It has no logic of its
        /// own.
        /// </summary>
        internal sealed class SessionInfo {
            internal IStreamWrapper Operation;
            internal Guid Identifier;
            internal Regex Matcher;
        }
    }
}
