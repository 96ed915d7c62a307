/*
 * Runs one server request for a download job and hands its outcome to callbacks supplied by the
 * caller. Execute calls Downloader.Fetch, which sends the parameters built from the ApiRequest
 * through a new ConfiguredWebClient, records progress markers in a uint flag word, and turns the
 * response text into a DownloadResult through Parse. AppendDiagnostics then attaches a details
 * string to the result's ErrorMessage. Execute branches on Status and invokes one of the LH
 * handlers with the ApiRequest.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Velrinia.WebSpider;

namespace Support
{
	public class DownloadJob
	{
		/// <summary>
		/// The numbers matter: Parse casts the parsed status number straight to this enum, so -1 is
		/// Failed, 0 Pending, 1 Completed and 2 Cancelled. Any other value still casts, but it
		/// matches no branch in Execute, which then returns without doing anything.
		/// </summary>
		internal enum DownloadStatus : short
		{
			Failed = -1,
			Pending,
			Completed,
			Cancelled
		}

		private sealed class Downloader
		{
			/// <summary>
			/// Set once in the static constructor. Fetch uses it both to build the request address
			/// and to rewrite exception messages.
			/// </summary>
			private static readonly string endpointKey;

			static Downloader()
			{
				PersistenceHelper.SerializationFailure.RegisterResolver();
				endpointKey = ConfigStore.StringResolver.S(401903967, 3, typeof(DownloadPreference), 4);
			}

			/// <summary>
			/// Joins one of two prefixes, two fixed pieces and endpointKey into the address that
			/// Fetch sends to. Fetch passes only false.
			/// </summary>
			protected static string ResolveAgent(bool alternate)
			{
				string prefix;
				if (alternate)
				{
					prefix = FlatStyleApplier.DecryptCachedString(null, typeof(OptionMapper.OptionKey), 1198585867, 2);
				}
				else
				{
					prefix = ParameterEncoder.P('\u0001', 1284314194, typeof(IDocumentItem), 2);
				}
				return AlternateWebRequestCreator.ConcatText<string, string, string, string>(prefix, ByteArrayHelper.j(309486766, 3, null), endpointKey, ByteArrayHelper.j(309486768, 7, null), 107, 61);
			}

			public static void SetFlag(ref uint flags, byte bit)
			{
				// A uint has no bit above 31, so such calls leave flags unchanged.
				if (bit > 31)
				{
					return;
				}
				flags |= (uint)CookieHelper.ComputePower(2d, bit, 'ĭ', 370);
			}

			/// <summary>
			/// The flags record how far the request got: bit 0 before sending, 1 after a successful
			/// send, 2 on an exception, 3 and 4 for a WebException and its HTTP response, 5 if
			/// collecting error details failed, and 6 to 9 for the later steps. Because client is
			/// passed by ref, the caller can still read its RequestLog if Fetch throws later.
			/// </summary>
			public static DownloadResult Fetch(RequestContext context, ApiRequest request, ref ConfiguredWebClient client, ref uint flags)
			{
				DateTime started = CrawlOptionsView.GetTimestamp(337, 'Ņ');
				string status = null;
				string statusCode = null;
				string error = null;
				byte[] data = null;
				// 300000 goes to the constructor. The new client replaces whatever the caller
				// passed in.
				client = new ConfiguredWebClient(300000);
				NameValueCollection parameters = request.BuildParameters(context);
				try
				{
					SetFlag(ref flags, 0);
					string url = ResolveAgent(false);
					data = LinkTagDialog.b<string, NameValueCollection, string, WebClient>(client, url, RegistryAccess.DecodeString(605062757, 8, null), parameters, 133, 146) as byte[];
					SetFlag(ref flags, 1);
				}
				catch (Exception ex)
				{
					SetFlag(ref flags, 2);
					try
					{
						if (ex is WebException)
						{
							SetFlag(ref flags, 3);
							WebException webException = ex as WebException;
							if (webException != null)
							{
								status = ObjectConverter.Coerce<object>(PersistenceHelper.ProjectContextSerializer.GetWebExceptionStatus<WebException>(webException, 159, 193), 51, 14);
								HttpWebResponse response = RequestSettings.GetResponse<WebException>(webException, 627, 607) as HttpWebResponse;
								if (response != null)
								{
									SetFlag(ref flags, 4);
									statusCode = ObjectConverter.Coerce<object>(RequestHelper.GetStatusCode<HttpWebResponse>(response, '̘', '͝'), 418, 415);
								}
							}
						}
						error = HelperMethods.GetExceptionMessage<Exception>(ex, 1005, 1023);
						// A non-null message is transformed again together with endpointKey. A
						// null message stays null.
						if (error != null)
						{
							error = ByteArrayHelper.PictureBoxHelper.t<string, string, string>(error, endpointKey, SafeNativeHandle.DecodeString(994725517, null, 2), '©', 'Á');
						}
					}
					catch
					{
						SetFlag(ref flags, 5);
					}
				}
				DateTime now = CrawlOptionsView.GetTimestamp(160, '´');
				TimeSpan elapsed = TimeoutSetting.GetElapsed(ref now, started, 384, 469);
				string id = null;
				// An empty body counts as a failure, the same as no body. The result is Failed
				// with null title, url and path. Only the id lookup is tried, and if it throws,
				// bit 7 is set.
				if (data == null || data.Length == 0)
				{
					try
					{
						SetFlag(ref flags, 6);
						id = ControlHelpers.ProcessText<string>(SafeNativeHandle.LookupValue<NameValueCollection, string>(parameters, SettingsXml.DecodeString(0, 'õ', 86942278, null), 'ϸ', 1010), 36, 'H');
					}
					catch
					{
						SetFlag(ref flags, 7);
					}
					DownloadResult failed = new DownloadResult(DownloadStatus.Failed, null, null, null);
					AppendDiagnostics(failed, id, error, status, statusCode, flags, elapsed, client);
					return failed;
				}
				SetFlag(ref flags, 8);
				// The body is decoded as UTF-8 before Parse splits it into lines.
				string text = Encoding.UTF8.GetString(data);
				SetFlag(ref flags, 9);
				DownloadResult result = DownloadResult.Parse(text);
				try
				{
					// If the id cannot be read or encoded, the error is ignored and id stays null
					// in the diagnostics.
					id = HttpUtility.UrlEncode(parameters[SettingsXml.DecodeString(1, 'Ü', 86942279, null)]);
				}
				catch
				{
				}
				AppendDiagnostics(result, id, error, status, statusCode, flags, elapsed, client);
				return result;
			}
		}

		/// <summary>
		/// Holds the fields parsed from the response. ErrorMessage is filled in afterwards by
		/// AppendDiagnostics and read by Execute and its handlers.
		/// </summary>
		internal class DownloadResult
		{
			public DownloadStatus Status;

			public string Title;

			public string Url;

			public string Path;

			internal string ErrorMessage;

			static DownloadResult()
			{
				PersistenceHelper.SerializationFailure.RegisterResolver();
			}

			internal DownloadResult(DownloadStatus status, string title, string url, string path)
			{
				Status = status;
				Title = title;
				Path = path;
				// A url that is not blank is stored after SortCharacters rearranges its
				// characters, so Url may differ from the text that was received.
				if (!WizardDialog.IsBlank<string>(url, 724, '˅'))
				{
					SortCharacters(ref url);
				}
				Url = url;
			}

			/// <summary>
			/// Turns the text into a char array, runs QuickSortRange over indexes 0 to Length-1,
			/// and builds the string again from the result.
			/// </summary>
			private static void SortCharacters(ref string text)
			{
				char[] array = ControlAnchorer.j<string>(text, 'Ȉ', 'ȑ');
				Helpers.QuickSortRange(ref array, 0, array.Length - 1, true);
				text = new string(array);
			}

			/// <summary>
			/// Returns the text after the index the helper finds for '='. For a line key=value,
			/// that is value.
			/// </summary>
			private static string ValueOf(string line)
			{
				int index = ConfigStore.Y<string>(line, '=', 379, 377);
				return line.Substring(index + 1);
			}

			/// <summary>
			/// Splits the text on '\n' and tests each line against four patterns, keeping the value
			/// after '=' for status, title, url and path. A later matching line overwrites an
			/// earlier one, and a line that matches no pattern is skipped. If status is missing or
			/// does not fit in a short, short.Parse throws and the result falls back to Failed with
			/// null fields, so the other parsed values are lost.
			/// </summary>
			public static DownloadResult Parse(string text)
			{
				string[] array = TextProcessingException.SplitText<string>(text, new char[] { '\n' }, 314, 336) as string[];
				string status = null;
				string title = null;
				string url = null;
				string path = null;
				foreach (string line in array)
				{
					if (UpdateChecker.MatchString<string, string>(line, ByteArrayHelper.j(309487318, 7, null), 169, 204))
					{
						status = ValueOf(line);
					}
					else if (UpdateChecker.MatchString<string, string>(line, SettingsXml.DecodeString(8, '<', 86943727, null), 513, 612))
					{
						title = ValueOf(line);
						if (title != null)
						{
							title = ByteArrayHelper.PictureBoxHelper.t<string, string, string>(title, ParameterEncoder.P('Á', 1284314368, typeof(ToolbarActionHandler), 2), RegistryAccess.DecodeString(605062667, 0, null), 'ʅ', '˭');
						}
					}
					else if (UpdateChecker.MatchString<string, string>(line, ParameterEncoder.P('\u0095', 1284314427, typeof(SystemHelpers.ObjectHelpers), 6), 475, 446))
					{
						url = ValueOf(line);
					}
					else if (UpdateChecker.MatchString<string, string>(line, PreferencesPanel3.LookupString(1421704850, 6, 9L), 356, 257))
					{
						path = ValueOf(line);
					}
				}
				try
				{
					return new DownloadResult((DownloadStatus)short.Parse(status), title, url, path);
				}
				catch
				{
					return new DownloadResult(DownloadStatus.Failed, null, null, null);
				}
			}
		}

		/// <summary>
		/// Runs for a Failed result, but not when Execute shows the connection message and stops.
		/// </summary>
		private LH failureHandler;

		private SettingsPanel4.FlagSet state;

		/// <summary>
		/// c runs on Completed, d on Pending, e on Failed and f on Cancelled. Any of them may be
		/// null, and then that outcome ends with no callback.
		/// </summary>
		public DownloadJob(RequestContext a, ApiRequest b, LH c, LH d, LH e, LH f)
		{
			state.Primary = a;
			state.Secondary = b;
			state.Scope = c;
			state.Extra = d;
			failureHandler = e;
			state.Mode = f;
		}

		/// <summary>
		/// silent turns off the clipboard copy and dialogs for Pending and the connection message
		/// for Failed. The callbacks still run.
		/// </summary>
		public void Execute(bool silent)
		{
			DownloadResult result = null;
			ConfiguredWebClient client = null;
			uint flags = 0u;
			try
			{
				result = Downloader.Fetch(state.Primary, state.Secondary, ref client, ref flags);
			}
			catch (Exception ex)
			{
				string title = SafeNativeHandle.DecodeString(994728437, null, 4);
				string message;
				if (result != null && result.ErrorMessage != null)
				{
					message = DialogHost2.ControlLayout.R<object, string, object>(SafeNativeHandle.DecodeString(994722302, null, 7), HelperMethods.GetExceptionMessage<Exception>(ex, 603, 585), result.ErrorMessage, 'μ', 947);
				}
				else
				{
					// The message holds the exception text, the flag word showing how far Fetch
					// got, and the client's RequestLog when a client exists.
					message = AlternateWebRequestCreator.FormatText<object, string, object, object>(BrowserControl.FeatureSettings.DecodeStringEntry('²', 19, 334940050, 0), HelperMethods.GetExceptionMessage<Exception>(ex, 375, 357), flags, (client == null || client.RequestLog == null) ? BrowserControl.FeatureSettings.DecodeStringEntry('¯', 11, 334940041, 0) : client.RequestLog, 694, 'ʊ');
				}
				MessageReporter.n(title, message);
				return;
			}
			if (result.Status == DownloadStatus.Completed)
			{
				if (state.Scope == null)
				{
					return;
				}
				// Referrer is overwritten with the returned Url only when the context converts to
				// 0.
				if ((byte)state.Primary == 0)
				{
					state.Secondary.Referrer = result.Url;
				}
				PropertySerializer.InvokeDelegate<Delegate>(state.Scope, new object[] { state.Secondary }, 763, '˼');
				return;
			}
			if (result.Status == DownloadStatus.Cancelled)
			{
				if (state.Mode == null)
				{
					return;
				}
				state.Secondary.Referrer = result.Url;
				PropertySerializer.InvokeDelegate<Delegate>(state.Mode, new object[] { state.Secondary }, 74, 'M');
				return;
			}
			if (result.Status == DownloadStatus.Pending)
			{
				if (!silent)
				{
					try
					{
						// Clipboard errors are swallowed, so the dialog and callback that follow
						// still run.
						PageDescriptor.SetClipboard<object>(DialogHost2.ControlLayout.R<object, string, object>(SafeNativeHandle.DecodeString(994722299, null, 2), result.Title, result.ErrorMessage, 'ͺ', 885), false, 740, 'ʤ');
					}
					catch
					{
					}
					// Without a path, only the title is shown. With a path, a question dialog
					// appears, and answering Yes passes the path to TryReportError.
					if (WizardDialog.IsBlank<string>(result.Path, 837, '͔'))
					{
						PersistenceHelper.ProjectContextSerializer.ShowMessage<string>(result.Title, 948, 1023);
					}
					else if (MessageReporter.J(null, null, MainForm.BuildPrefix(), result.Title, null, RegistryAccess.DecodeString(605065723, 2, null)) == DialogResult.Yes)
					{
						InteropHelpers2.TryReportError(result.Path);
					}
				}
				// This callback runs whether or not silent is set.
				if (state.Extra == null)
				{
					return;
				}
				PropertySerializer.InvokeDelegate<Delegate>(state.Extra, new object[] { state.Secondary }, 520, 'ȏ');
				return;
			}
			if (result.Status != DownloadStatus.Failed)
			{
				return;
			}
			// Both start at -1, so the message shows -1 for any value that CheckConnection leaves
			// unset.
			int connectionFlags = -1;
			int connectionState = -1;
			// If the connection check fails and silent is off, the values are shown and the method
			// returns without running failureHandler. If silent is on, the handler runs even when
			// the check fails.
			if (!ConnectionApi.CheckConnection(ref connectionFlags, ref connectionState) && !silent)
			{
				object[] parts = new object[4]
				{
					ByteArrayHelper.j(309487254, 4, null),
					connectionFlags,
					SettingsXml.DecodeString(6, 'x', 86943256, null),
					connectionState
				};
				MessageBox.Show(string.Concat(parts));
				return;
			}
			if (failureHandler == null)
			{
				return;
			}
			// The diagnostics text from AppendDiagnostics reaches the handler through Payload.
			state.Secondary.Payload = result.ErrorMessage;
			PropertySerializer.InvokeDelegate<Delegate>(failureHandler, new object[] { state.Secondary }, 961, 'φ');
		}

		/// <summary>
		/// Formats id, error, status, statusCode, flags and elapsed (converted to an int) into a
		/// details string. It then combines that string with the client's RequestLog, or a fixed
		/// text if the log is blank, and adds it after any existing ErrorMessage with a separator.
		/// If any step throws, ErrorMessage is replaced by a fixed prefix plus the exception
		/// message, and earlier content is lost.
		/// </summary>
		private static void AppendDiagnostics(DownloadResult result, string id, string error, string status, string statusCode, uint flags, TimeSpan elapsed, ConfiguredWebClient client)
		{
			try
			{
				string details = ConfiguredWebClient.FormatString<string>(RegistryAccess.DecodeString(605065229, 5, null), new object[6] { id, error, status, statusCode, flags, (int)ByteArrayHelper.m(ref elapsed, 'Œ', 350) }, 198, 216);
				string log = client.RequestLog;
				details = DialogHost2.ControlLayout.R<object, string, object>(SafeNativeHandle.DecodeString(994722300, id, 5), details, WizardDialog.IsBlank<string>(log, 701, 'ʬ') ? BrowserControl.FeatureSettings.DecodeStringEntry('·', 15, 334940040, 1) : log, '̯', 800);
				result.ErrorMessage = (result.ErrorMessage == null) ? details : FlagTests.ConcatToString<string, string, string>(result.ErrorMessage, SafeNativeHandle.DecodeString(994724185, null, 7), details, 295, 380);
			}
			catch (Exception ex)
			{
				result.ErrorMessage = MessageReporter.y(1330110948, statusCode, 2) + ex.Message;
			}
		}

		/// <summary>
		/// Registers the same resolver that the nested classes register in their own static
		/// constructors.
		/// </summary>
		static DownloadJob()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		internal static GroupCollection GetGroups<T0>(T0 match, int b, int c) where T0 : Match
		{
			return match.Groups;
		}

		/// <summary>
		/// name and value are cast with as, so an argument that is not a string is passed on as
		/// null.
		/// </summary>
		internal static void WriteElement<T0, T1, T2>(T2 writer, T0 name, T1 value, char d, int e) where T0 : class where T1 : class where T2 : XmlWriter
		{
			writer.WriteElementString(name as string, value as string);
		}

		internal static void SetControlSize<T0>(T0 control, Size size, short c, int d) where T0 : Control
		{
			control.Size = size;
		}

		/// <summary>
		/// Forces a garbage collection of all generations.
		/// </summary>
		internal static void ForceCollect(char a, short b)
		{
			GC.Collect();
		}

		/// <summary>
		/// Remove throws if startIndex plus count goes past the end of the text.
		/// </summary>
		internal static string TrimSegment<T0>(T0 text, int startIndex, int count, int d, short e) where T0 : class
		{
			return (text as string).Remove(startIndex, count);
		}
	}
}
