/*
 * Holds a scope object that swaps the current thread's UI and formatting cultures and puts saved
 * values back on Dispose, plus a small header hierarchy that picks a matcher from the top four
 * bits of a 64-bit value. Every other static method forwards to one framework member. Their
 * trailing key and salt parameters are ignored unless they pick a branch. Each class's static
 * constructor calls RegisterResolver before the type is first used.
 */
namespace Support
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    internal sealed class CultureScope : IDisposable
    {
        private PatternRegex.CultureSet saved;

        static CultureScope()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        /// <summary>
        /// Two CultureInfo values are read through helpers and stored before the thread's cultures
        /// are overwritten, so Dispose has values to restore; a using block makes that restore run
        /// on every exit path.
        /// </summary>
        public CultureScope(CultureInfo ci)
        {
            this.saved = new PatternRegex.CultureSet();
            this.saved.Primary = (CultureInfo) DialogHost2.ControlLayout.m<Thread>(Strings.F(230, 'ö'), 'υ', 0x3eb);
            this.saved.Secondary = (CultureInfo) WarehouseLookup.k<Thread>(Strings.F(413, 'ƍ'), 'K', 0x56);
            Thread.CurrentThread.CurrentUICulture = ci;
            Thread.CurrentThread.CurrentCulture = ci;
        }

        public void Dispose()
        {
            PreferencesPanel3.e<Thread, CultureInfo>(Strings.F(805, '\u0335'), this.saved.Primary, 342, 'ď');
            Strings.F(628, 'ɤ').CurrentUICulture = this.saved.Secondary;
        }

        /// <summary>
        /// The branch comes from (selector ^ key) - 10; for example selector 3 and key 9 give 10 -
        /// 10 = 0, so Month is returned, a result of 1 gives Minute, and anything else gives 0.
        /// </summary>
        internal static int ReadDateField(ref DateTime value, int selector, int key)
        {
            switch ((selector ^ key) - 10)
            {
                case 0:
                    return value.Month;

                case 1:
                    return value.Minute;

                default:
                    return 0;
            }
        }

        internal static Control.ControlCollection GetControls<T>(T control, short key, int salt) where T : Control
        {
            return control.Controls;
        }

        internal static Color MakeColor(int red, int green, int blue, int key, char salt)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetBorderSize<T>(T appearance, int size, short key, int salt) where T : FlatButtonAppearance
        {
            appearance.BorderSize = size;
        }

        /// <summary>
        /// DefaultConnectionLimit is process-wide, so this changes every later connection, and a
        /// limit of zero or less makes the framework throw.
        /// </summary>
        internal static void SetConnectionLimit(int limit, int key, short salt)
        {
            System.Net.ServicePointManager.DefaultConnectionLimit = limit;
        }

        /// <summary>
        /// The double cast throws InvalidCastException when text is a non-null object that is not a
        /// string.
        /// </summary>
        internal static void SetHeaderText<T, U>(T header, U text, char key, char salt) where T : ColumnHeader where U : class
        {
            header.Text = (string) (object) text;
        }

        internal static int GetPaddingBottom(ref Padding padding, char key, char salt)
        {
            return padding.Bottom;
        }

        internal static void SetRowHeadersVisible<T>(T style, bool visible, int key, short salt) where T : DataGridTableStyle
        {
            style.RowHeadersVisible = visible;
        }
    }

    internal abstract class FrameHeader
    {
        static FrameHeader()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        protected FrameHeader()
        {
        }

        public abstract bool Accepts(long value);

        public abstract int GetKind();

        /// <summary>
        /// The arithmetic shift keeps the sign, so the tag is in the range -8 to 7;
        /// 0x1000000000000000 gives 1, and any negative value gives a negative tag.
        /// </summary>
        public static int ExtractTag(long value)
        {
            return (int) (value >> 60);
        }

        public static bool IsDifferentKind(FrameHeader header, long value)
        {
            return (header.GetKind() != FrameHeader.ExtractTag(value));
        }

        /// <summary>
        /// Only tag 0 yields a BitMaskMatcher; every other tag, negative ones included, yields a
        /// NullFrame.
        /// </summary>
        public static FrameHeader Create(long value)
        {
            if (FrameHeader.ExtractTag(value) == 0)
            {
                return new BitMaskMatcher(value);
            }
            return new NullFrame();
        }

        internal static int GetRectangleX(ref Rectangle rectangle, char key, char salt)
        {
            return rectangle.X;
        }

        internal static Assembly GetCurrentAssembly(int key, int salt)
        {
            return Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// Socket.Receive blocks until data arrives and returns the byte count, which is 0 once the
        /// remote side has shut down; size must not exceed the buffer length.
        /// </summary>
        internal static int ReceiveData<T>(T socket, byte[] buffer, int size, SocketFlags flags, int key, char salt) where T : Socket
        {
            return socket.Receive(buffer, size, flags);
        }

        internal static bool IsWhitespaceChar(char value, char key, char salt)
        {
            return char.IsWhiteSpace(value);
        }
    }

    internal sealed class NullFrame : FrameHeader
    {
        static NullFrame()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        public NullFrame()
        {
        }

        /// <summary>
        /// Rejects every value, so a NullFrame never matches.
        /// </summary>
        public override bool Accepts(long value)
        {
            return false;
        }

        /// <summary>
        /// Always throws, so IsDifferentKind also throws when given a NullFrame.
        /// </summary>
        public override int GetKind()
        {
            throw new Exception(BaseForm.LookupString(1330110753, null, 7));
        }

        /// <summary>
        /// The branch comes from (selector ^ key) - 73: selector 0 with key 73 lowercases the path,
        /// key 74 returns its directory name, and other pairs return null.
        /// </summary>
        internal static string NormalizeDirectory<T>(T path, short selector, int key) where T : class
        {
            switch ((selector ^ key) - 73)
            {
                case 0:
                    return ((string) (object) path).ToLower();

                case 1:
                    return Path.GetDirectoryName((string) (object) path);

                default:
                    return null;
            }
        }

        internal static void SetDropDownStyle<T>(T comboBox, ComboBoxStyle style, char key, char salt) where T : ComboBox
        {
            comboBox.DropDownStyle = style;
        }

        /// <summary>
        /// Show runs only when (key ^ selector) is 97, for example key 'a' with selector 0, and
        /// Refresh only when it is 98; any other pair does nothing.
        /// </summary>
        internal static void ShowAndRefresh<T>(T control, int selector, char key) where T : Control
        {
            switch ((key ^ selector) - 97)
            {
                case 0:
                    control.Show();
                    break;

                case 1:
                    control.Refresh();
                    break;
            }
        }

        internal static string[] SplitString<T>(T text, string[] separators, StringSplitOptions options, short key, char salt) where T : class
        {
            return ((string) (object) text).Split(separators, options);
        }

        internal sealed class EnumeratorState
        {
            internal IEnumerator o;

            internal EnumeratorState()
            {
            }
        }
    }
}
