/*
 * Defines a record type whose heading comes from a string resource, together with static one-line
 * helpers that forward to regex, string, web, reflection, console and cancel-event calls. It also
 * nests a plain holder of Windows Forms controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Text.RegularExpressions;

namespace Support
{
	public sealed class RequestHelper : RecordBase
	{
		public RequestHelper() : base(ItemKind.Shared)
		{
		}
		
		internal RequestHelper(IPackageHandle d) : base(d, (ElementKind)5)
		{
		}
		
		internal RequestHelper(IItemBase d) : base(d)
		{
		}
		
		protected override string Heading()
		{
			return StringResources.LookupText23();
		}
		/// <summary>
		/// Runs once, before the first instance or static member of this class is used, so the
		/// resolver is registered before any helper runs.
		/// </summary>
		static RequestHelper()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		internal static bool GroupSucceeded<T0>(T0 d, short e, char f) where T0 : System.Text.RegularExpressions.Group
		{
			return d.Success;
		}

		/// <summary>
		/// d must really be a string, or the cast throws InvalidCastException; it returns -1 when
		/// the character is absent.
		/// </summary>
		internal static int LastIndexOfChar<T0>(T0 d, char e, short f, int g) where T0 : class
		{
			return ((string)(object)d).LastIndexOf(e);
		}

		internal static void AbortRequest<T0>(T0 d, short e, char f) where T0 : System.Net.WebRequest
		{
			d.Abort();
		}

		/// <summary>
		/// e is the target instance and f the index arguments, which are null or empty for a
		/// property without indexers.
		/// </summary>
		internal static object GetPropertyValue<T0, T1>(T1 d, T0 e, object[] f, short g, char h) where T1 : System.Reflection.PropertyInfo
		{
			return d.GetValue((object)e, f);
		}

		internal static void PrintText<T0>(T0 d, int e, int f) where T0 : class
		{
			System.Console.WriteLine((string)(object)d);
		}

		internal static System.Net.IWebProxy GetDefaultProxy(short d, char e)
		{
			return System.Net.WebRequest.DefaultWebProxy;
		}

		internal static System.Net.HttpStatusCode GetStatusCode<T0>(T0 d, char e, char f) where T0 : System.Net.HttpWebResponse
		{
			return d.StatusCode;
		}

		/// <summary>
		/// Passing true asks whoever raised the event to stop the pending operation.
		/// </summary>
		internal static void SetCancel<T0>(T0 d, bool e, int f, int g) where T0 : System.ComponentModel.CancelEventArgs
		{
			d.Cancel = e;
		}

		/// <summary>
		/// Only declares the control fields; the constructor neither creates nor lays them out, so
		/// each field is null until assigned elsewhere.
		/// </summary>
		internal sealed class SettingsForm
		{
			internal System.Windows.Forms.Label TitleLabel;
			internal System.Windows.Forms.Label StatusLabel;
			internal System.Windows.Forms.Label PathLabel;
			internal System.Windows.Forms.Label CountLabel;
			internal System.Windows.Forms.TextBox SearchBox;
			internal System.Windows.Forms.TextBox NameBox;
			internal System.Windows.Forms.TextBox PathBox;
			internal System.ComponentModel.Container Components;
			internal SettingsForm()
			{
			}
		}
	}
}
