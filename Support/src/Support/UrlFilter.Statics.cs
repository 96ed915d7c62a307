using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Web;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Management;
using System.Net;
using System.Net.Mail;
using System.Security.Principal;
using System.Runtime.InteropServices;
namespace Support
{
    public partial class UrlFilter : ICrawlQueue
    {
        /// <summary>
        /// Runs once, before the first use of UrlFilter, so the resolver is registered before any
        /// member is reached.
        /// </summary>
        static UrlFilter()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        internal static Font GetFont<T0>(T0 control, char first, char second) where T0 : Control
        {
            // Every helper here acts only when its two key arguments XOR to the expected constant.
            // Otherwise it returns null or does nothing.
            return ((first ^ second) == 111) ? control.Font : null;
        }
		
		internal static object GetFieldValue<T0, T1>(T0 field, T1 target, char first, int second) where T0 : FieldInfo
		{
			return ((first ^ second) == 19) ? field.GetValue((object)target) : null;
		}
		
		internal static MethodInfo BindGenericMethod<T0>(T0 method, Type[] typeArguments, short first, char second) where T0 : MethodInfo
		{
			if ((first ^ second) != 33)
				return null;
			return method.MakeGenericMethod(typeArguments);
		}
        
        internal static string FormatTimeSpan(TimeSpan value, short first, int second)
        {
            return ((first ^ second) == 83) ? XmlConvert.ToString(value) : null;
        }
		
		internal static string GetPassword<T0>(T0 credential, short first, short second) where T0 : NetworkCredential
		{
			return ((first ^ second) == 32) ? credential.Password : null;
		}
		
		internal static void CloseWriter<T0>(T0 writer, short first, char second) where T0 : TextWriter
		{
			if ((first ^ second) == 90)
				writer.Close();
		}
		
		internal static bool PathExists<T0>(T0 info, char first, int second) where T0 : FileSystemInfo
		{
			// A failed key check returns true, not false, so the path reads as existing.
			return ((first ^ second) == 67) ? info.Exists : true;
		}
		
		internal static void SetFormatProvider<T0, T1>(T0 column, T1 provider, int first, char second)
            where T0 : DataGridTextBoxColumn where T1 : IFormatProvider
		{
			if ((second ^ first) == 15)
				column.FormatInfo = (IFormatProvider)provider;
		}
		
		internal static TabPage GetSelectedTab<T0>(T0 tabs, short first, short second) where T0 : TabControl
		{
			return ((second ^ first) == 66) ? tabs.SelectedTab : null;
		}

        /// <summary>
        /// Auto layout lets the runtime reorder these fields, so the struct cannot be marshalled to
        /// native code.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct CacheSlot
        {
            internal bool Flag;
            internal VY Owner;
            internal int Index;
            internal int Size;
        }
    }
}
