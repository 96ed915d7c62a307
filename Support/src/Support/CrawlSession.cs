/*
 * Parses one tag from the page being crawled, working through the shared reader state:
 * ReadAttribute and ReadQuotedValue step through its attributes, and ByteBuffer, CurrentUrl and
 * CurrentDepth carry positions and context across calls. The tag name picks a branch. Some
 * branches only update session fields (current directory, referer, content type), others pick out
 * a link and an optional description. A found link is trimmed, HTML-decoded, resolved to an
 * absolute URL and handed to CurrentEntry.DispatchJob. In binary follow mode it is also passed to
 * ProcessLink with its byte offset so the buffered copy can be changed in place.
 */
using System.Collections.Generic;
using System.Text;
using System.Web;
using Velrinia.WebSpider;

namespace Support {

	public partial class CrawlSession : DownloadJob2, IEntryCollection {

		/// <summary>
		/// Takes token by ref and reassigns it with each ReadQuotedValue call, so the caller gets
		/// back the last value read. Every attribute loop stops once token.IsFollow is set or
		/// ReadAttribute returns null.
		/// </summary>
		protected void ParseLinks(ref LinkInfo token) {
			if (token.Url == null) {
				return;
			}
			// A tag name with no entry in Links takes the first branch; any other tag takes one of
			// the link-extracting branches below.
			string tagName = NullFrame.NormalizeDirectory<string>(token.Url, 178, 251);
			IList<LinkTag> tags = Links.T(tagName);
			string attribute;

			if (tags == null) {
				// This path runs only in binary mode while CurrentDepth is still -1, so it sets
				// the marker at most once.
				if (IsBinary && CurrentDepth == -1 &&
					UpdateChecker.MatchString<string, string>(tagName, FlatStyleApplier.DecryptCachedString(null, typeof(ElementCollection), 1198586097, 7), 694, 725)) {
					if (!token.IsFollow) {
						int character;
						// Consumes input up to the closing '>' or end of stream (-1), so the rest
						// of the tag is skipped.
						do {
							character = ReadResponseLoop();
						} while (character != -1 && character != '>');
					}
					// Records the buffer length at this point as the marker position.
					CurrentDepth = ByteBuffer.Count;
					return;
				}
				while (!token.IsFollow) {
					attribute = ReadAttribute();
					if (attribute == null) {
						return;
					}
					attribute = NullFrame.NormalizeDirectory<string>(attribute, 412, 469);
					token = ReadQuotedValue();
					if (UpdateChecker.MatchString<string, string>(attribute, PreferencesPanel3.LookupString(1421704693, 4, 12L), 652, 751)) {
						ParseTokens(token.Url, ParseStage.Begin);
						return;
					}
					// A Finished session sends the value of any attribute longer than two
					// characters that starts with "on" to ScanText.
					if (Finished &&
						LinkTagDialog.x<string>(attribute, 839, '\u0300') > 2 &&
						ElementCollection.ElementEnumerator.GetCharAt<string>(attribute, 0, 26, '\u0008') == 'o' &&
						ElementCollection.ElementEnumerator.GetCharAt<string>(attribute, 1, 89, 'K') == 'n') {
						ScanText(token.Url, ParseStage.Begin);
						return;
					}
				}
				return;
			}

			string link = null;
			string baseUrl = null;
			string description = null;
			int linkOffset = -1;

			// This branch only updates CurrentUrl and never yields a link, which is why it returns
			// directly.
			if (UpdateChecker.MatchString<string, string>(tagName, BrowserControl.FeatureSettings.DecodeStringEntry('\u009C', 21, 334939085, 8), 762, 665)) {
				while (!token.IsFollow) {
					attribute = ReadAttribute();
					if (attribute == null) {
						return;
					}
					if (UpdateChecker.MatchString<string, string>(NullFrame.NormalizeDirectory<string>(attribute, 850, 795), ResourceLookup.j(309485818, 5, null), 877, 782)) {
						if (IsBinary && FollowLinks) {
							// Starts at Count - 2 and walks back over trailing space, carriage
							// return, line feed and tab bytes. The byte is then inserted just
							// after the last byte that is not whitespace. If every byte is
							// whitespace, position ends at -1 and the insert goes at index 0.
							int position = ByteBuffer.Count - 2;
							while (position > -1) {
								byte value = ByteBuffer[position];
								if (value != 32 && value != 13 && value != 10 && value != 9) {
									break;
								}
								position--;
							}
							ByteBuffer.Insert(position + 1, (byte)120);
						}
						token = ReadQuotedValue();
						string decoded = SystemHelpers.ObjectHelpers.DecodeHtml<string>(token.Url, 496, 468);
						// Later relative links resolve against this value (see ResolveRelativePath
						// below).
						CurrentUrl = PathUtilities.GetDirectoryUrl(decoded, true);
					}
					else {
						token = ReadQuotedValue();
					}
				}
				return;
			}

			if (UpdateChecker.MatchString<string, string>(tagName, SafeNativeHandle.DecodeString(994729091, null, 1), 608, 515)) {
				while (!token.IsFollow) {
					attribute = ReadAttribute();
					if (attribute == null) {
						return;
					}
					token = ReadQuotedValue();
					if (token.Url == null) {
						continue;
					}
					attribute = NullFrame.NormalizeDirectory<string>(attribute, 84, 29);
					// Requires a length of exactly 7 as well as a string match before the value
					// becomes the referer.
					if (LinkTagDialog.x<string>(attribute, 964, 'σ') == 7 &&
						UpdateChecker.MatchString<string, string>(attribute, BrowserControl.FeatureSettings.DecodeStringEntry('F', 5, 334944821, 0), 220, 185)) {
						base.referer = token.Url;
						return;
					}
					if (UpdateChecker.MatchString<string, string>(attribute, FlatStyleApplier.DecryptCachedString(null, typeof(ControlHelpers), 1198580847, 6), 318, 347)) {
						// headerKind is 1 for a 12-character name with 't'/'T' at index 8 and
						// 'y'/'Y' at index 9. It is 2 for a 16-character name with 'l'/'L' at 8
						// and 'g'/'G' at 11. It stays 0 otherwise, and then the attribute is
						// skipped.
						int headerKind = 0;
						string header = token.Url;
						if (LinkTagDialog.x<string>(header, 56, '?') == 12) {
							if ((ElementCollection.ElementEnumerator.GetCharAt<string>(header, 8, 224, 'ò') == 't' ||
								ElementCollection.ElementEnumerator.GetCharAt<string>(header, 8, 67, 'Q') == 'T') &&
								(ElementCollection.ElementEnumerator.GetCharAt<string>(header, 9, 104, 'z') == 'y' ||
								ElementCollection.ElementEnumerator.GetCharAt<string>(header, 9, 411, 'Ɖ') == 'Y')) {
								headerKind = 1;
							}
						}
						else if (LinkTagDialog.x<string>(header, 8, '\u000F') == 16) {
							if ((ElementCollection.ElementEnumerator.GetCharAt<string>(header, 8, 213, 'Ç') == 'l' ||
								ElementCollection.ElementEnumerator.GetCharAt<string>(header, 8, 978, 'π') == 'L') &&
								(ElementCollection.ElementEnumerator.GetCharAt<string>(header, 11, 780, '\u031E') == 'g' ||
								ElementCollection.ElementEnumerator.GetCharAt<string>(header, 11, 996, '϶') == 'G')) {
								headerKind = 2;
							}
						}
						if (headerKind == 0) {
							continue;
						}
						// The value is used only when the very next attribute matches. Otherwise
						// the loop carries on.
						attribute = ReadAttribute();
						if (attribute == null) {
							return;
						}
						if (!UpdateChecker.MatchString<string, string>(NullFrame.NormalizeDirectory<string>(attribute, 443, 498), PreferencesPanel3.LookupString(1421697207, 8, 14L), 616, 525)) {
							continue;
						}
						token = ReadQuotedValue();
						if (token.Url == null) {
							return;
						}
						if (headerKind == 2) {
							base.contentType = token.Url;
							return;
						}
						if (headerKind == 1) {
							string lowered = NullFrame.NormalizeDirectory<string>(token.Url, 766, 695);
							int charsetIndex = PersistenceHelper.IndexOfSubstring<string, string>(lowered, SettingsXml.DecodeString(1, 'Û', 86947900, null), 'ǵ', 444);
							if (charsetIndex != -1) {
								// The search runs on the normalized copy, but the text is taken
								// from the original value, eight characters past the match.
								base.referer = ConnectionApi.GetSubstring<string>(token.Url, charsetIndex + 8, 870, 843);
							}
						}
						return;
					}
					if (UpdateChecker.MatchString<string, string>(attribute, BaseForm.LookupString(1330116654, null, 5), 826, 857)) {
						string content = token.Url;
						int separator = ConfigStore.Y<string>(content, '=', 850, 848);
						// Requiring separator > 2 keeps separator - 3 in range. The three
						// characters before '=' must be all upper or all lower case, so a
						// mixed-case form does not match.
						if (separator > 2 &&
							((ElementCollection.ElementEnumerator.GetCharAt<string>(content, separator - 3, 517, 'ȗ') == 'U' &&
							ElementCollection.ElementEnumerator.GetCharAt<string>(content, separator - 2, 249, 'ë') == 'R' &&
							ElementCollection.ElementEnumerator.GetCharAt<string>(content, separator - 1, 602, 'Ɉ') == 'L') ||
							(ElementCollection.ElementEnumerator.GetCharAt<string>(content, separator - 3, 448, 'ǒ') == 'u' &&
							ElementCollection.ElementEnumerator.GetCharAt<string>(content, separator - 2, 991, 'ύ') == 'r' &&
							ElementCollection.ElementEnumerator.GetCharAt<string>(content, separator - 1, 231, 'õ') == 'l'))) {
							link = ConnectionApi.GetSubstring<string>(content, separator + 1, 804, 777);
							if (ByteBuffer != null) {
								// Start of the value in the buffer, assuming one closing character
								// follows it. For example, Count 100 and a link of length 20 give
								// 100 - 20 - 1 = 79.
								linkOffset = ByteBuffer.Count - LinkTagDialog.x<string>(link, 73, 'N') - 1;
							}
							break;
						}
					}
				}
			}
			else if (UpdateChecker.MatchString<string, string>(tagName, SafeNativeHandle.DecodeString(994729117, null, 8), 380, 287)) {
				while (!token.IsFollow) {
					attribute = ReadAttribute();
					if (attribute == null) {
						break;
					}
					token = ReadQuotedValue();
					if (token.Url == null) {
						continue;
					}
					attribute = NullFrame.NormalizeDirectory<string>(attribute, 68, 13);
					if (UpdateChecker.MatchString<string, string>(attribute, ResourceLookup.j(309485819, 4, null), 711, 676)) {
						link = token.Url;
						if (ByteBuffer != null) {
							linkOffset = ByteBuffer.Count - LinkTagDialog.x<string>(link, 536, 'ȟ') - 1;
						}
					}
					else if (UpdateChecker.MatchString<string, string>(attribute, ParameterEncoder.P('\u0081', 1284316901, typeof(LC), 0), 307, 336) &&
						LinkTagDialog.x<string>(token.Url, 608, 'ɧ') > 4 &&
						ElementCollection.ElementEnumerator.GetCharAt<string>(token.Url, 0, 183, '¥') != 't' &&
						!UpdateChecker.MatchString<string, string>(token.Url, BrowserControl.FeatureSettings.DecodeStringEntry('¨', 8, 334944544, 5), 638, 538)) {
						tagName = PreferencesPanel3.LookupString(1421701377, 0, 5L);
					}
				}
			}
			else {
				while (!token.IsFollow) {
					attribute = ReadAttribute();
					if (attribute == null) {
						break;
					}
					attribute = NullFrame.NormalizeDirectory<string>(attribute, 764, 693);
					token = ReadQuotedValue();

					bool matched = false;
					// For each attribute, the first LinkTag whose uriAttName or baseAttName
					// matches wins. The attribute-name checks below are tried only when nothing
					// matched.
					foreach (LinkTag linkTag in tags) {
						if (UpdateChecker.MatchString<string, string>(attribute, linkTag.uriAttName, 728, 699)) {
							link = token.Url;
							// In a Finished session, a link longer than 10 characters with 'a' at
							// 1 and 3, 'i' at 7 and ':' at 10 goes to ScanText instead of being
							// kept as a link.
							if (Finished &&
								LinkTagDialog.x<string>(link, 918, 'Α') > 10 &&
								ElementCollection.ElementEnumerator.GetCharAt<string>(link, 10, 478, 'ǌ') == ':' &&
								ElementCollection.ElementEnumerator.GetCharAt<string>(link, 1, 429, 'ƿ') == 'a' &&
								ElementCollection.ElementEnumerator.GetCharAt<string>(link, 3, 547, 'ȱ') == 'a' &&
								ElementCollection.ElementEnumerator.GetCharAt<string>(link, 7, 225, 'ó') == 'i') {
								ScanText(link, ParseStage.Begin);
								link = null;
							}
							if (IsBinary && FollowLinks && link != null) {
								linkOffset = ByteBuffer.Count - LinkTagDialog.x<string>(link, 526, 'ȉ') - 1;
							}
							matched = true;
							break;
						}
						if (UpdateChecker.MatchString<string, string>(attribute, linkTag.baseAttName, 630, 533)) {
							baseUrl = token.Url;
							if (IsBinary && FollowLinks) {
								// The length is captured before decoding, so the offset matches
								// the raw bytes in ByteBuffer.
								int rawLength = LinkTagDialog.x<string>(baseUrl, 976, 'ϗ');
								baseUrl = SystemHelpers.ObjectHelpers.DecodeHtml<string>(baseUrl, 885, 849);
								if (CurrentEntry.IsSameHost(baseUrl)) {
									ProcessLink(baseUrl, rawLength, false, false, ByteBuffer.Count - rawLength - 1, JobState.Idle);
								}
							}
							matched = true;
							break;
						}
					}
					if (matched) {
						continue;
					}

					if (UpdateChecker.MatchString<string, string>(attribute, PreferencesPanel3.LookupString(1421704695, 6, 11L), 629, 534)) {
						ParseTokens(token.Url, ParseStage.Begin);
						continue;
					}
					if (Finished &&
						LinkTagDialog.x<string>(attribute, 573, 'Ⱥ') > 2 &&
						ElementCollection.ElementEnumerator.GetCharAt<string>(attribute, 0, 1011, 'ϡ') == 'o' &&
						ElementCollection.ElementEnumerator.GetCharAt<string>(attribute, 1, 332, 'Ş') == 'n') {
						ScanText(token.Url, ParseStage.Begin);
						if (link != null) {
							int colon = ConfigStore.Y<string>(link, ':', 960, 962);
							if (colon != -1 &&
								colon + 1 < LinkTagDialog.x<string>(link, 634, 'ɽ') &&
								ElementCollection.ElementEnumerator.GetCharAt<string>(link, colon + 1, 673, 'ʳ') != '/') {
								link = null;
							}
						}
					}
				}

				// Only the first LinkTag registered for the name decides whether a description is
				// read.
				if (tags[0].hasDescription) {
					if (tagName.Equals(PreferencesPanel3.LookupString(1421704693, 4, 5L))) {
						description = ReadRawTag(tagName);
						ParseTokens(description, ParseStage.Tail);
					}
					else if (Finished && tagName.Equals(ParameterEncoder.P('\u0081', 1284313229, typeof(ProxyWrapper), 1))) {
						description = ReadRawTag(tagName);
						ScanText(description, ParseStage.Body);
					}
					else {
						description = UnescapeHtml(tagName);
					}
				}
			}

			if (link == null) {
				return;
			}

			// leadingLength counts the whitespace removed from the front. For "  /a.html " it is
			// 10 - 8 = 2, and trimmedLength is 7. Both are taken before HtmlDecode, so they
			// describe the raw text in the buffer.
			int leadingLength = link.Length;
			link = link.TrimStart();
			leadingLength -= link.Length;
			link = link.TrimEnd();
			int trimmedLength = link.Length;
			link = HttpUtility.HtmlDecode(link);
			// IsValidLink can rewrite link through its ref parameter before it is used below.
			if (CurrentState == FetchMode.Post && !IsValidLink(ref link)) {
				return;
			}

			string absoluteUrl = link;
			if (baseUrl != null) {
				// With a base value, the URL is built as base + '/' + link. CurrentUrl is prefixed
				// first when the base is not a well-formed path.
				StringBuilder builder = ActivateTextBuffer();
				if (!PathUtilities.IsWellFormedPath(baseUrl)) {
					builder.Append(CurrentUrl);
				}
				builder.Append(baseUrl);
				builder.Append('/');
				builder.Append(link);
				absoluteUrl = builder.ToString();
			}
			else if (!PathUtilities.IsWellFormedPath(link)) {
				absoluteUrl = PathUtilities.ResolveRelativePath(CurrentUrl, base.address, link);
			}

			// A description that trims to empty becomes a null title.
			string title = description;
			if (title != null) {
				title = title.Trim();
				if (title.Length == 0) {
					title = null;
				}
			}

			// Kind is Idle whenever FollowLinks is off. Otherwise it is Running or Queued for the
			// listed tag names and Idle for the rest.
			PageDescriptor page = new PageDescriptor(absoluteUrl, title,
				FollowLinks
					? tagName.Equals(ConfigStore.StringResolver.S(401905073, 13, typeof(DownloadPreferenceView), 2))
						? JobState.Running
						: tagName.Equals(ParameterEncoder.P('-', 1284313231, typeof(CookieEditForm), 3)) || tagName.Equals(SafeNativeHandle.DecodeString(994729104, null, 5))
							? JobState.Queued
							: JobState.Idle
					: JobState.Idle);
			bool linkFlag = false;
			// DispatchJob reports through its return value and linkFlag. Both are forwarded to
			// ProcessLink.
			bool linkAdded = CurrentEntry.DispatchJob(ref page, ImportedSheets, ExcludeRules, ref linkFlag);

			if (IsBinary && FollowLinks) {
				// The offset adds leadingLength so it points past the trimmed leading whitespace,
				// at the start of the text that was kept.
				ProcessLink(link, trimmedLength, linkFlag, linkAdded, linkOffset + leadingLength, page.Kind);
			}
		}

		/// <summary>
		/// Applies the replacement pairs in KnownExtensions in order, mutating the caller's link,
		/// then checks that the result is a well-formed relative or absolute URI.
		/// </summary>
		private bool IsValidLink(ref string link) {
			// The pairs are read as even index = search text and odd index = replacement. If the
			// array has an odd length, its last element is ignored.
			for (int i = 0; i + 1 < KnownExtensions.Length; i += 2) {
				link = link.Replace(KnownExtensions[i], KnownExtensions[i + 1]);
			}
			return System.Uri.IsWellFormedUriString(link, System.UriKind.RelativeOrAbsolute);
		}
	}
}
