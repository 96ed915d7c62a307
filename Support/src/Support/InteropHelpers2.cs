using System;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Support
{
    public class InteropHelpers2
    {
        public static void TryReportError(string target)
        {
            try
            {
                NativeHelpers.StartProcess<string>(target, 968, 'ϊ');
            }
            catch
            {
            }
        }

        public InteropHelpers2()
        {
        }

        static InteropHelpers2()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        internal static string ReadCaptureValue<T0>(T0 capture, int key, int salt) where T0 : Capture
        {
            return capture.Value;
        }

        internal static void ApplyPathCheck<T0>(T0 dialog, bool checkPath, int key, short salt) where T0 : FileDialog
        {
            dialog.CheckPathExists = checkPath;
        }

        internal static void SetEnabledState<T0>(T0 control, bool enabled, short key, int salt) where T0 : Control
        {
            control.Enabled = enabled;
        }

        internal static Type GetDeclaringType<T0>(T0 member, short key, short salt) where T0 : MemberInfo
        {
            return member.DeclaringType;
        }

        internal static void CloseSocket<T0>(T0 socket, int key, char salt) where T0 : Socket
        {
            socket.Close();
        }

        internal static void SetTabStop<T0>(T0 splitter, bool tabStop, short key, char salt) where T0 : Splitter
        {
            splitter.TabStop = tabStop;
        }

        internal sealed class LayoutControls
        {
            internal Button ActionButton;

            internal GroupBox OptionsGroup;

            internal GroupBox FilterGroup;

            internal Label StatusLabel;

            internal Panel ContentPanel;

            internal DurationConverter Presenter;

            internal IToolItem[] Items;

            internal SettingsPanel Session;

            internal LayoutControls()
            {
            }
        }
    }
}
