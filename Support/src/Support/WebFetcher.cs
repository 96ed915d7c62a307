/*
 * Builds web requests from a FetchRequest, sends them with retries, follows Location-style
 * redirects, and pulls a file name out of a response header. SendRequest drives everything. On
 * each pass it recreates fetch.request from fetch.url, configures it from the FetchRequest fields,
 * and calls ApplyRequestHeaders when entries exist. It then either hands off to OnWaitCompleted
 * through an AsyncRequestState or fetches synchronously. The FetchRequest is mutated along the
 * way: url is rewritten on redirect, request and asyncState are replaced each attempt, and cookies
 * accumulate when keepAlive is set. SetRangeHeader depends on headerAddMethod, which the static
 * constructor resolves once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;

namespace Support
{
	public class WebFetcher
	{
		/// <summary>
		/// Non-public instance method of WebHeaderCollection found by reflection, invoked by
		/// SetRangeHeader with a name and a value; it stays null if the lookup finds no match.
		/// </summary>
		private static MethodInfo headerAddMethod;

		static WebFetcher()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
			headerAddMethod = typeof(WebHeaderCollection).GetMethod(BrowserControl.FeatureSettings.DecodeStringEntry((char)194, 7, 334941215, 3), BindingFlags.NonPublic | BindingFlags.Instance);
		}

		/// <summary>
		/// Returns a file name from one header of an HTTP response, or null for a non-HTTP
		/// response, a missing header, or no usable segment. The header is split on ';' and each
		/// trimmed segment is tested against two prefixes. The first segment yielding a name wins.
		/// That name has quotes and whitespace trimmed and is passed to
		/// PathUtilities.ReplaceInvalidChars with '-' as the replacement.
		/// </summary>
		public static string ExtractFileName(WebResponse response)
		{
			HttpWebResponse httpResponse = response as HttpWebResponse;
			if (httpResponse == null)
			{
				return null;
			}
			string disposition = SafeNativeHandle.LookupValue<System.Collections.Specialized.NameValueCollection, string>(GeneralHelpers.GetResponseHeaders<WebResponse>(httpResponse, 630, (char)610), BrowserControl.FeatureSettings.DecodeStringEntry((char)248, 21, 334941281, 0), (char)875, 865) as string;
			if (disposition == null)
			{
				return null;
			}
			String[] parts = TextProcessingException.SplitText<string>(disposition, new Char[] { ';' }, 363, 257);
			for (Int32 num = 0; num < parts.Length; num++)
			{
				string part = parts[num];
				if (part == null)
				{
					continue;
				}
				part = ObjectHelpers.TrimText<string>(part, 202, 170);
				string fileName = null;
				if (UpdateChecker.MatchString<string, string>(part, PreferencesPanel3.LookupString(1421701946, 7, 3L), 949, 976))
				{
					// For the first prefix, text from index 9 is taken unless the character at
					// index 9 is '='; such a segment leaves fileName null and the loop moves on.
					if (LinkTagDialog.x<string>(part, 832, (char)839) > 9 && ElementCollection.ElementEnumerator.GetCharAt<string>(part, 9, 1011, (char)993) != '=')
					{
						fileName = ConnectionApi.GetSubstring<string>(part, 9, 751, 706);
					}
				}
				else if (UpdateChecker.MatchString<string, string>(part, BrowserControl.FeatureSettings.DecodeStringEntry((char)11, 20, 334941277, 2), 233, 140))
				{
					fileName = ConnectionApi.GetSubstring<string>(part, 10, 417, 396);
					Int32 quote = ConfigStore.Y<string>(fileName, '\'', 351, 349);
					// When the character after quote is also an apostrophe and at least one
					// character follows, only the text after that pair is kept; for example
					// "utf-8''a.txt" becomes "a.txt".
					if (quote != -1 && quote + 2 < LinkTagDialog.x<string>(fileName, 324, (char)323))
					{
						if (ElementCollection.ElementEnumerator.GetCharAt<string>(fileName, quote + 1, 18, '\0') == '\'')
						{
							fileName = ConnectionApi.GetSubstring<string>(fileName, quote + 2, 88, 117);
						}
					}
				}
				if (fileName == null)
				{
					continue;
				}
				fileName = fileName.Trim(new Char[] { '\"', ' ' });
				// A name equal to this looked-up string ends the search with null rather than
				// trying later segments.
				if (fileName.Equals(PreferencesPanel3.LookupString(1421701383, 6, 0L)))
				{
					return null;
				}
				Char[] chrArray1 = new Char[] { '\"', '\'', ' ', '\t', '\n', '\r' };
				return PathUtilities.ReplaceInvalidChars(fileName.Trim(chrArray1), '-');
			}
			return null;
		}

		/// <summary>
		/// Sets a non-public instance field on the object held in a non-public static field of
		/// HttpWebRequest. If that static field is still null, a non-public static method of
		/// HttpWebRequest is invoked first and the field is read again. Any exception, including a
		/// missing field or method, is swallowed, so the call then changes nothing.
		/// </summary>
		public static void SetRestrictedFlag(bool value)
		{
			try
			{
				Type requestType = typeof(HttpWebRequest);
				FieldInfo settingsField = SupportHelpers.GetFieldInfo<string, Type>(requestType, ParameterEncoder.P('D', 1284315480, typeof(IPackageBackend), 5), BindingFlags.Static | BindingFlags.NonPublic, (char)760, (char)704) as FieldInfo;
				object settings = UrlFilter.GetFieldValue<FieldInfo, object>(settingsField, requestType, (char)414, 397);
				if (settings == null)
				{
					ProjectMenu.InvokeMethod<MethodBase, object>(ItemCollection.FindMethod<string, Type>(requestType, BrowserControl.FeatureSettings.DecodeStringEntry((char)141, 24, 334941248, 2), BindingFlags.Static | BindingFlags.NonPublic, 720, (char)713), requestType, null, 595, 533);
					settings = UrlFilter.GetFieldValue<FieldInfo, object>(settingsField, requestType, (char)961, 978);
				}
				Type settingsType = (Type)PersistenceHelper.GetObjectType<object>(settings, 701, 643);
				FieldInfo flagField = settingsType.GetField(ConfigStore.StringResolver.S(401906670, 6, typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext), 1), BindingFlags.Instance | BindingFlags.NonPublic);
				flagField.SetValue(settings, value);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sends an open-ended range starting at start, by passing -1 as end to SetRangeHeader.
		/// </summary>
		public static void SetContentLength(HttpWebRequest request, long start)
		{
			WebFetcher.SetRangeHeader(request, start, (long)(-1));
		}

		/// <summary>
		/// Throws ArgumentNullException for a null request and ArgumentOutOfRangeException for a
		/// negative start. Otherwise it writes one header through headerAddMethod on the request's
		/// header collection. The value is formatted from start and either end.ToString() or, when
		/// end is -1, a looked-up string.
		/// </summary>
		public static void SetRangeHeader(HttpWebRequest request, long start, long end)
		{
			if (request != null)
			{
				if (start >= 0)
				{
					// An end before start is treated as open-ended: start 500, end 499 gives end
					// -1, so the looked-up form is used instead of "499".
					if (end < start)
					{
						end = -1L;
					}
					string name = SafeNativeHandle.DecodeString(994724132, null, 7);
					string value = DialogHost2.ControlLayout.R<object, string, object>(RegistryAccess.DecodeString(605062747, 6, null), (object)start, end == -1L ? PreferencesPanel3.LookupString(1421701377, 0, start) : end.ToString(), (char)474, 469);
					headerAddMethod.Invoke(CookieEditForm.GetHeaders<WebRequest>(request, (char)600, 613), new object[] { name, value });
					return;
				}
				else
				{
					throw new ArgumentOutOfRangeException(RegistryAccess.DecodeString(605062736, 5, null), PreferencesPanel3.LookupString(1421701931, 2, end));
				}
			}
			else
			{
				throw new ArgumentNullException(SafeNativeHandle.DecodeString(994724149, null, 3));
			}
		}

		/// <summary>
		/// Applies each AuthEntry in order. Normal entries with a matching or absent Pattern and
		/// non-null Data write Data as a request body. High entries whose Pattern occurs in
		/// fetch.url, or have no Pattern, assign fetch.request.Credentials, so the last matching
		/// High entry wins. Other kinds are ignored.
		/// </summary>
		internal static void ApplyRequestHeaders(WebFetcher.FetchRequest fetch, HttpWebRequest request)
		{
			foreach (AuthEntry entry in fetch.entries)
			{
				switch (entry.Kind)
				{
					case Priority.Normal:
					{
						if (entry.Pattern != null)
						{
							if (!UpdateChecker.MatchString<string, string>(fetch.url, entry.Pattern, 953, 986))
							{
								continue;
							}
						}
						if (request == null)
						{
							continue;
						}
						if (entry.Data == null)
						{
							continue;
						}
						// These properties and the length Data.Length are set before the request
						// stream is opened, because HttpWebRequest rejects header and length
						// changes once writing has started.
						DialogHost2.BuilderAppender.t<WebRequest, string>(request, RegistryAccess.DecodeString(605062766, 3, null), 459, 462);
						NotificationSettingsForm.SetContentType<string, WebRequest>(request, ParameterEncoder.P('m', 1284315465, typeof(SizeInfo), 6), 676, (char)754);
						PatternMatches.FilteredEnumerator.SetContentLength<WebRequest>(request, entry.Data.Length, 61, 21);
						Stream stream = null;
						try
						{
							stream = ProjectSettingsForm.GetRequestStream<WebRequest>(request, (char)187, 237) as Stream;
							DialogHost2.BuilderAppender.O<Stream>(stream, entry.Data, 0, entry.Data.Length, 579, (char)587);
						}
						finally
						{
							// The stream is closed in finally so a failed write still releases it;
							// the exception itself propagates to SendRequest's retry handling.
							if (stream != null)
							{
								TextProcessingException.CloseStream<Stream>(stream, 881, 789);
							}
						}
						continue;
					}
					case Priority.High:
					{
						if (entry.Pattern != null)
						{
							if (fetch.url.IndexOf(entry.Pattern) == -1)
							{
								continue;
							}
						}
						// This uses fetch.request rather than the request parameter, so
						// credentials are also set when the request is not HTTP and request is
						// null.
						fetch.request.Credentials = (ICredentials)entry.Credential;
						continue;
					}
					default:
					{
						continue;
					}
				}
			}
		}

		/// <summary>
		/// Returns the final response, or null when timeout is not positive, the request cannot be
		/// created, retries run out, or redirects run out.
		/// </summary>
		public static WebResponse SendRequest(WebFetcher.FetchRequest fetch)
		{
			fetch.url = SystemHelpers.ObjectHelpers.DecodeHtml<string>(fetch.url, 828, 792);
			// Each followed redirect decrements this; once 15 have been followed, the loop exits
			// and null is returned.
			byte redirectsLeft = 15;
			WebResponse response = null;
			// Failures consume retries: with retryCount 2 the counter goes 1, 0, then -1, so the
			// third failed attempt returns null. With retryCount 0 the first failure returns null.
			short retriesLeft = (short)fetch.retryCount;
			while (fetch.timeout > 0 && redirectsLeft > 0)
			{
				// Before a new attempt after a redirect, the previous request is aborted and its
				// response closed; errors there are ignored so cleanup cannot stop the next
				// attempt.
				if (response != null)
				{
					if (fetch.request != null)
					{
						try
						{
							RequestHelper.AbortRequest<WebRequest>(fetch.request, 365, (char)270);
						}
						catch
						{
						}
					}
					try
					{
						SystemHelpers.ObjectHelpers.CloseResponse<WebResponse>(response, (char)820, (char)838);
					}
					catch
					{
					}
				}
				try
				{
					fetch.request = PatternMatches.FilteredEnumerator.CreateWebRequest<string>(fetch.url, 49, 73);
				}
				catch
				{
					return null;
				}
				HttpWebRequest httpWebRequest = null;
				if (fetch.request is HttpWebRequest)
				{
					httpWebRequest = (HttpWebRequest)fetch.request;
					ControlAnchorer.X<HttpWebRequest>(httpWebRequest, false, '(', 89);
					WebResponse2.ApplyRequestOptions<HttpWebRequest>(httpWebRequest, true, 'w', 88);
					WebResponse2.ApplyRequestOptions<HttpWebRequest>(httpWebRequest, true, (char)257, 305);
					DialogHost2.ControlLayout.BuilderEditor.L<Version, HttpWebRequest>(httpWebRequest, new Version(1, 1), 275, (char)347);
					ControlHelpers2.SetUserAgent<string, HttpWebRequest>(httpWebRequest, fetch.Referer, 406, 433);
					FileEncoder.SetAcceptHeader<string, HttpWebRequest>(httpWebRequest, ParameterEncoder.P('k', 1284315852, typeof(CookieHelper), 7), 353, (char)265);
					// Cookies are attached only when keepAlive is set, matching the merge of
					// response cookies further down.
					if (fetch.keepAlive)
					{
						ElementCollection.AssignCookies<HttpWebRequest, CookieContainer>(httpWebRequest, fetch.cookies, 982, 948);
					}
				}
				// Resuming needs both values nonzero, yet only contentLength is used as the
				// offset, and a negative value is clamped to 0. For HTTP, offsets up to
				// int.MaxValue go through the Int32 helper. Larger ones, for example 3000000000,
				// use SetRangeHeader with an open end. For FTP or a matching request type, a
				// property is set by reflection with the offset.
				if (fetch.contentLength != 0 && fetch.rangeStart != 0)
				{
					if (fetch.contentLength < 0)
					{
						fetch.contentLength = 0;
					}
					if (httpWebRequest != null)
					{
						if (fetch.contentLength <= int.MaxValue)
						{
							CollectionUtil.AppendRange<HttpWebRequest>(httpWebRequest, (Int32)fetch.contentLength, 638, 614);
						}
						else
						{
							WebFetcher.SetRangeHeader(httpWebRequest, fetch.contentLength, -1L);
						}
					}
					else if (fetch.request is FtpWebRequest || UpdateChecker.MatchString<string, string>(ObjectConverter.Coerce<object>(PersistenceHelper.GetObjectType<object>(fetch.request, 913, 943), 364, 337), BrowserControl.FeatureSettings.DecodeStringEntry((char)153, 30, 334941238, 0), 568, 603))
					{
						Type requestType = (Type)PersistenceHelper.GetObjectType<object>(fetch.request, 6, 56);
						ToggleToolBar.InvokeByName<object, Type, Binder, string>(requestType, ResourceLookup.j(309488534, 2, null), BindingFlags.SetProperty, null, fetch.request, new Object[] { fetch.contentLength }, 'y', 7);
					}
				}
				if (fetch.proxy != null)
				{
					Helpers.SetProxy<IWebProxy, WebRequest>(fetch.request, fetch.proxy, 446, 470);
				}
				try
				{
					// A positive bufferSize is passed to SleepFor before every attempt, including
					// retries and redirects.
					if (fetch.bufferSize > 0)
					{
						WindowController.SleepFor(fetch.bufferSize, 266, 263);
					}
					if (fetch.entries != null)
					{
						WebFetcher.ApplyRequestHeaders(fetch, httpWebRequest);
					}
					// asyncState carries the request and async result to OnWaitCompleted, which
					// stores either a response or an error there and then sets waitHandle. A
					// stored error is rethrown so it takes the same retry path as a synchronous
					// failure.
					if (httpWebRequest != null && DirectoryItem.h<Version>(RoundedPanel.GetEnvironmentVersion(92, 84), 190, 192) != 1)
					{
						object asyncResult = SettingsForm.j<object, WebRequest, AsyncCallback>(fetch.request, null, null, 308, 350);
						fetch.asyncState = new WebFetcher.AsyncRequestState(fetch.request, asyncResult as IAsyncResult);
						TransparentTrackBar.T<object, WaitOrTimerCallback, WaitHandle>(((IAsyncResult)asyncResult).AsyncWaitHandle, new WaitOrTimerCallback(WebFetcher.OnWaitCompleted), fetch.asyncState, fetch.timeout, true, (char)461, 491);
						DialogHost2.ControlLayout.UT.b<WaitHandle>(fetch.asyncState.waitHandle, 190, 225);
						response = fetch.asyncState.response;
						if (fetch.asyncState.error != null)
						{
							throw fetch.asyncState.error;
						}
					}
					else
					{
						// Synchronous path, used for non-HTTP requests or when the version check
						// returns 1; fetch.timeout is passed along and the response is obtained on
						// this thread.
						ContentSource.v<WebRequest>(fetch.request, fetch.timeout, 840, 787);
						response = ToolbarActionHandler.GetWebResponse<WebRequest>(fetch.request, '5', '\u001D');
					}
				}
				catch (Exception)
				{
					if (fetch.request == null)
					{
						return null;
					}
					// A failure consumes one retry, and the loop then recreates the request from
					// the same url.
					retriesLeft--;
					if (fetch.retryCount <= 0 || retriesLeft <= -1)
					{
						return null;
					}
					continue;
				}
				// Non-HTTP responses are returned without redirect handling.
				if (httpWebRequest == null)
				{
					return response;
				}
				HttpWebResponse httpResponse = (HttpWebResponse)response;
				if (fetch.keepAlive)
				{
					try
					{
						fetch.cookies.Add(httpResponse.Cookies);
					}
					catch
					{
					}
				}
				// Only status codes up to 299 return at once. Any higher status, including 4xx and
				// 5xx, looks for a redirect header, and without one the response is returned, so
				// callers must check the status themselves.
				if ((int)httpResponse.StatusCode <= 299)
				{
					return response;
				}
				string location = response.Headers[BrowserControl.FeatureSettings.DecodeStringEntry((char)194, 0, 334941229, 6)];
				if (location == null)
				{
					return response;
				}
				// A well-formed location replaces url; anything else is resolved against the
				// current url's directory and file name.
				if (PathUtilities.IsWellFormedPath(location))
				{
					fetch.url = location;
				}
				else
				{
					fetch.url = PathUtilities.ResolveRelativePath(PathUtilities.GetDirectoryUrl(fetch.url, false), PathUtilities.ExtractFileName(fetch.url), location);
				}
				redirectsLeft--;
			}
			return null;
		}

		/// <summary>
		/// Runs when the request completes or fetch.timeout elapses. It stores the response, or an
		/// exception from ending the request or a timeout exception after aborting. waitHandle is
		/// set last in every branch, so the waiting thread sees the stored fields and never waits
		/// forever on this state.
		/// </summary>
		private static void OnWaitCompleted(object stateObject, bool timedOut)
		{
			WebFetcher.AsyncRequestState state = (WebFetcher.AsyncRequestState)stateObject;
			if (!timedOut)
			{
				try
				{
					state.response = PreferencesPanel3.EndResponse<WebRequest, IAsyncResult>(state.request, state.asyncResult, 961, 960);
				}
				catch (Exception ex)
				{
					state.response = null;
					state.error = ex;
				}
			}
			else
			{
				if (state.request != null)
				{
					RequestHelper.AbortRequest<WebRequest>(state.request, 537, (char)634);
					state.request = null;
				}
				state.response = null;
				state.error = new Exception(PreferencesPanel3.LookupString(1421701875, 2, 15L));
			}
			state.waitHandle.Set();
		}

		/// <summary>
		/// Settings plus per-attempt state for SendRequest; because SendRequest overwrites url,
		/// request and asyncState, concurrent calls sharing one instance would interfere.
		/// </summary>
		public class FetchRequest
		{
			private string referer;

			public WebRequest request;

			public WebFetcher.AsyncRequestState asyncState;

			public String url;

			public List<AuthEntry> entries;

			public WebProxy proxy;

			/// <summary>
			/// Resume offset, used only when rangeStart is also nonzero.
			/// </summary>
			public long contentLength;

			/// <summary>
			/// Only tested for being nonzero; its value is not sent.
			/// </summary>
			public Int64 rangeStart;

			/// <summary>
			/// Must be positive or SendRequest returns null without sending; it also bounds each
			/// request.
			/// </summary>
			public Int32 timeout;

			/// <summary>
			/// Number of extra attempts after the first failure.
			/// </summary>
			public UInt16 retryCount;

			/// <summary>
			/// Delay passed to SleepFor before each attempt when positive.
			/// </summary>
			public Int32 bufferSize;

			public Boolean keepAlive;

			/// <summary>
			/// Read and added to only when keepAlive is set.
			/// </summary>
			public System.Net.CookieContainer cookies;

			static FetchRequest()
			{
				PersistenceHelper.SerializationFailure.RegisterResolver();
			}

			/// <summary>
			/// Null is replaced with a looked-up default, a value matching a looked-up string is
			/// stored as null, and anything else is kept as given.
			/// </summary>
			public String Referer
			{
				get
				{
					return this.referer;
				}
				set
				{
					if (value != null)
					{
						if (!UpdateChecker.MatchString<string, string>(value, PreferencesPanel3.LookupString(1421701381, 4, 3L), 178, 209))
						{
							this.referer = value;
							return;
						}
						else
						{
							this.referer = null;
							return;
						}
					}
					else
					{
						this.referer = RegistryAccess.DecodeString(605062949, 8, null);
						return;
					}
				}
			}

			/// <summary>
			/// Parses newline-separated "name: value" lines into a new headers collection. It
			/// rewrites text to hold only the accepted lines, rebuilt and joined by a looked-up
			/// separator. Blank text returns null and leaves both arguments untouched. Otherwise it
			/// returns null or the accumulated error text, with lines numbered from 1.
			/// </summary>
			public static string ParseHeaders(ref string text, ref WebHeaderCollection headers)
			{
				if (WizardDialog.IsBlank<string>(text, 203, (char)218))
				{
					return null;
				}
				StringBuilder builder = new StringBuilder();
				headers = new WebHeaderCollection();
				Char[] chrArray = new Char[] { '\n' };
				String[] lines = TextProcessingException.SplitText<string>(text, chrArray, 718, 676);
				string errors = PreferencesPanel3.LookupString(1421701385, 8, 5L);
				for (Int32 num = 0; num < lines.Length; num++)
				{
					string line = ObjectHelpers.TrimText<string>(lines[num], 900, 996);
					if (UpdateChecker.MatchString<string, string>(line, string.Empty, 48, 83))
					{
						continue;
					}
					String[] pair = line.Split(new Char[] { ':' }, 2);
					// A line without a colon is reported and dropped from the rewritten text.
					if (pair.Length != 2)
					{
						errors = PatternMatches.ConcatStrings<string, string>(errors, DialogHost2.ControlLayout.R<object, string, object>(ParameterEncoder.P((char)145, 1284315853, typeof(EndpointListForm), 8), (object)(num + 1), line, (char)568, 567), 126, '#');
						continue;
					}
					string header = FlagTests.ConcatToString<string, string, string>(ObjectHelpers.TrimText<string>(pair[0], 638, 542), FlatStyleApplier.DecryptCachedString(null, typeof(LN), 1198585691, 2), ObjectHelpers.TrimText<string>(pair[1], 428, 460), 98, 57);
					// A header the collection rejects is reported with the exception message and
					// also left out of text.
					try
					{
						ElementCollection.AddHeader<string, WebHeaderCollection>(headers, header, (char)135, (char)152);
					}
					catch (Exception ex)
					{
						string message = ByteArrayHelper.PictureBoxHelper.t<string, string, string>(HelperMethods.GetExceptionMessage<Exception>(ex, 87, 69), BaseForm.LookupString(1330114778, null, 1), SafeNativeHandle.DecodeString(994725520, null, 2), (char)969, (char)929);
						errors = errors + AlternateWebRequestCreator.FormatText<object, string, object, object>(SettingsXml.DecodeString(5, '1', 86943984, null), (object)(num + 1), message, line, 825, (char)773);
						continue;
					}
					builder.Append(header);
					builder.Append(BaseForm.LookupString(1330114776, null, 3));
				}
				text = builder.ToString();
				// The accumulated text is compared with this looked-up string to choose between
				// returning null and returning errors.
				if (errors.Equals(PreferencesPanel3.LookupString(1421701376, 1, 13L)))
				{
					return null;
				}
				return errors;
			}
		}

		/// <summary>
		/// Hand-off between SendRequest and OnWaitCompleted: request and asyncResult go in,
		/// response or error come out, and waitHandle starts unsignaled until the callback
		/// finishes.
		/// </summary>
		public class AsyncRequestState
		{
			public WebRequest request;

			public WebResponse response;

			public System.Exception error;

			public IAsyncResult asyncResult;

			public ManualResetEvent waitHandle = new ManualResetEvent(false);

			static AsyncRequestState()
			{
				PersistenceHelper.SerializationFailure.RegisterResolver();
			}

			public AsyncRequestState(WebRequest request, IAsyncResult asyncResult)
			{
				this.request = request;
				this.asyncResult = asyncResult;
			}

			/// <summary>
			/// Passes the state's waitHandle to ConfigMap.SignalHandle, doing nothing for a null
			/// state or handle and swallowing any exception.
			/// </summary>
			public static void CloseWaitHandle(WebFetcher.AsyncRequestState state)
			{
				try
				{
					if (state != null)
					{
						if (state.waitHandle != null)
						{
							ConfigMap.SignalHandle<EventWaitHandle>(state.waitHandle, (char)673, (char)670);
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
