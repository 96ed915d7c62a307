/*
 * Writes a crawled page's byte buffer to a file, works out save folders and mirror file names, and
 * rewrites links inside that buffer. ProcessLink replaces a link's bytes in ByteBuffer with a path
 * from BuildRelativePath, which goes through DownloadWorker.BuildSavePath. BuildMirrorFileName
 * cleans each path segment and passes the last one to ConvertFileName, which uses ToIsoName for
 * 8.3 names. ByteBuffer is shared state: ProcessLink edits it in place, SavePage writes it out,
 * and SetPaused can replace it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Velrinia.WebSpider;

namespace Support
{
	public partial class CrawlSession : DownloadJob2, IEntryCollection
	{
		/// <summary>
		/// Writes the buffer one byte at a time to a file created at the host's save path, so an
		/// empty buffer creates no file.
		/// </summary>
		private void SavePage()
		{
			if (ByteBuffer.Count == 0)
				return;
			string fileName = StripFragment(host);
			DialogHost2.ControlLayout.N(fileName);
			IntPtr fileHandle = IntPtr.Zero;
			BinaryWriter writer = new BinaryWriter((Stream)DialogHost2.ControlLayout.N(ref fileName, ref fileHandle, FileAccess.Write, FileMode.Create));
			// Each insert starts where the previous one ended. With CurrentDepth 10, a 4-byte
			// DefaultEncoding and a 6-byte label, DefaultEncoding fills 10..13, the label 14..19,
			// and AltEncoding starts at 20.
			if (referer == null && CurrentDepth != -1 && State.Label != null)
			{
				int position = CurrentDepth;
				ByteBuffer.InsertRange(position, DefaultEncoding);
				byte[] label = PatternRegex.ResolveEncoding(557, '\u0214').GetBytes(State.Label);
				ByteBuffer.InsertRange(position += DefaultEncoding.Length, label);
				ByteBuffer.InsertRange(position + label.Length, AltEncoding);
			}
			foreach (byte value in ByteBuffer)
				writer.Write(value);
			writer.Close();
			// The handle is released only after the writer has closed the stream.
			DialogHost2.ControlLayout.C(ref fileHandle);
		}

		/// <summary>
		/// Cuts the address from the last '#' onward, so "a/b.html#top" becomes "a/b.html", then
		/// resolves the rest to a save path.
		/// </summary>
		private string StripFragment(string url)
		{
			int index = url.LastIndexOf('#');
			string path = index != -1 ? url.Substring(0, index) : url;
			return DownloadWorker.ResolveSavePath(path, SaveOption, true, DownloadWorker.PathSeparator, MirrorPolicy);
		}

		/// <summary>
		/// The flag goes into IsBinary. True also swaps in a new empty list with capacity
		/// BufferSize, dropping any buffered bytes; false keeps them.
		/// </summary>
		public void SetPaused(bool paused)
		{
			IsBinary = paused;
			if (paused)
				ByteBuffer = new List<byte>(BufferSize);
		}

		/// <summary>
		/// Save method 0 gives null, 1 the host plus '/', 2 the file name plus '/', 3 the
		/// containing folder, and any other value throws.
		/// </summary>
		public static string ResolveSavePath(string url, SavePreference preference)
		{
			switch (preference.saveMethod)
			{
				case 0:
					return null;
				case 1:
					return DownloadWorker.ExtractHost(url) + '/';
				case 2:
					return DownloadWorker.GetFileNameFromUrl(url) + '/';
				case 3:
					// the folder BuildSavePath saves the page in: a last part without a dot (files/README) is the page, no folder
					string folder = PathUtilities.GetDirectoryUrl(url, false);
					return folder == url + '/' && url.LastIndexOf('/') != url.IndexOf(':') + 2 ? url.Substring(0, url.LastIndexOf('/') + 1) : folder;
				default:
					throw new Exception(BrowserControl.FeatureSettings.DecodeStringEntry('\u0015', 16, 334944656, 0));
			}
		}

		// Turns a save path (a bare file name, "folder/file", or a whole address when mirroring) into a relative
		// file path joined with the joiner: no scheme, no characters that file names cannot hold, the query kept
		// in the file name, a default file name for folders, the default page extension and the file name
		// conversion of the mirroring preference.
		public static string BuildMirrorFileName(string path, string url, bool isPage, bool isFile, char joiner, MirroringPreference mp)
		{
			if (path == null)
				return null;
			int scheme = path.IndexOf("://");
			if (scheme != -1 && scheme < path.IndexOfAny(new char[] { '/', '?' }))
				path = path.Substring(scheme + 3);
			string query = null;
			// The query is split off before splitting on '/', so slashes in it never create
			// folders; it is added back to the last segment after its invalid characters are
			// replaced.
			int index = path.IndexOf('?');
			if (index != -1)
			{
				query = path.Substring(index);
				path = path.Substring(0, index);
			}
			if (joiner != '/')
				path = path.Replace(joiner, '/');
			// A folder-like path gets a default file name unless it is marked as a file. A bare
			// "host" becomes "host/" plus that name.
			if (!isFile && (path.IndexOf('/') == -1 || path[path.Length - 1] == '/'))
			{
				if (path.IndexOf('/') == -1)
					path += '/';
				path += SafeNativeHandle.DecodeString(994727180, null, 5);
			}
			string[] parts = path.Split(new char[] { '/' });
			for (int i = 0; i < parts.Length; i++)
				parts[i] = PathUtilities.ReplaceInvalidChars(parts[i], PathSeparator);
			string name = parts[parts.Length - 1];
			if (query != null)
				name += PathUtilities.ReplaceInvalidChars(query, PathSeparator);
			if (name.Length > 0)
			{
				// The extension is not added to names that already end in the page extension or
				// that extension plus "l".
				if (isPage && mp.shouldAppendDefaultPageFileExtension
					&& !name.EndsWith(HtmlExtension, StringComparison.OrdinalIgnoreCase)
					&& !name.EndsWith(HtmlExtension + "l", StringComparison.OrdinalIgnoreCase)
					&& !name.EndsWith(".css", StringComparison.OrdinalIgnoreCase) // stylesheets and scripts are parsed too, but are no pages
					&& !name.EndsWith(".js", StringComparison.OrdinalIgnoreCase))
					name += HtmlExtension;
				MirroringPreference.FileNameConversionPreference conversion = mp.fileNameConversionPreference;
				// The address is used as the input for the hash format; the name is used when no
				// address is given.
				if (conversion == MirroringPreference.FileNameConversionPreference.ConvertBothPageAndMediaFileNames
					|| (isPage && conversion == MirroringPreference.FileNameConversionPreference.ConvertOnlyPageFileNames)
					|| (!isPage && conversion == MirroringPreference.FileNameConversionPreference.ConvertOnlyMediaFileNames))
					name = ConvertFileName(name, string.IsNullOrEmpty(url) ? name : url, mp.fileNameConversionFormat);
			}
			parts[parts.Length - 1] = name;
			return string.Join(joiner.ToString(), parts);
		}

		private static string ConvertFileName(string name, string url, MirroringPreference.FileNameConversionFormat format)
		{
			// Because the test is dot > 0, a name starting with its only dot, such as ".htaccess",
			// is treated as all stem with no extension.
			int dot = name.LastIndexOf('.');
			string stem = dot > 0 ? name.Substring(0, dot) : name;
			string extension = dot > 0 ? name.Substring(dot) : string.Empty;
			int limit;
			switch (format)
			{
				case MirroringPreference.FileNameConversionFormat.HashCode:
					return ((uint)url.GetHashCode()).ToString("x8") + extension;
				case MirroringPreference.FileNameConversionFormat.ISO_9660_8_3:
					// "readme.markdown" becomes "README.MAR", and an empty stem becomes "_".
					stem = ToIsoName(stem, 8);
					extension = extension.Length > 1 ? '.' + ToIsoName(extension.Substring(1), 3) : string.Empty;
					return (stem.Length == 0 ? "_" : stem) + extension;
				case MirroringPreference.FileNameConversionFormat.Joliet:
					limit = 64;
					break;
				case MirroringPreference.FileNameConversionFormat.MacintoshHFS:
					limit = 31;
					break;
				default:
					limit = PathLimits.MaxFileNameLength;
					break;
			}
			// Truncation keeps the extension. With limit 31, a 40-character name ending in ".html"
			// keeps 26 stem characters plus ".html". An extension of limit length or longer just
			// cuts the whole name.
			if (name.Length <= limit)
				return name;
			if (extension.Length >= limit)
				return name.Substring(0, limit);
			return stem.Substring(0, limit - extension.Length) + extension;
		}

		private static string ToIsoName(string text, int length)
		{
			StringBuilder builder = new StringBuilder(length);
			// Reads characters until `length` have been written, uppercasing each one and turning
			// anything but A-Z and 0-9 into '_'.
			for (int i = 0; i < text.Length && builder.Length < length; i++)
			{
				char c = char.ToUpperInvariant(text[i]);
				builder.Append((c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') ? c : '_');
			}
			return builder.ToString();
		}

		public static byte[] ParseHexBytes(string text)
		{
			// Keeps only the low 8 bits of each character, one byte per character. ProcessLink
			// relies on this to compute its length change from replacement.Length.
			byte[] bytes = new byte[text.Length];
			for (int i = 0; i < text.Length; i++)
				bytes[i] = (byte)text[i];
			return bytes;
		}

		protected string BuildRelativePath(string url, bool isPage)
		{
			// Relative links are resolved against CurrentUrl and address before the save path is
			// built.
			string target = PathUtilities.IsWellFormedPath(url) ? url : PathUtilities.ResolveRelativePath(CurrentUrl, address, url);
			string path = DownloadWorker.BuildSavePath(target, SaveOption, isPage, '/', MirrorPolicy);
			if (ExcludedPatterns == null)
				return path;
			string[] current = ExcludedPatterns;
			string[] parts = path.Split(new char[] { '/' });
			int index = 0;
			// Counts leading segments shared with ExcludedPatterns. For ["a","b","p.html"] against
			// ["a","c","q.html"], index is 1 and levels is 1, so one prefix string is added.
			while (index < current.Length && index < parts.Length && string.Equals(current[index], parts[index]))
				index++;
			int levels = current.Length - index - 1;
			StringBuilder builder = ActivateTextBuffer();
			for (; levels > 0; levels--)
				builder.Append(RegistryAccess.DecodeString(605063033, 2, null));
			if (index == 0)
			{
				// Passed as a file, the first segment gets no default name. Only its invalid
				// characters are replaced, and its trailing '/' stays.
				builder.Append(BuildMirrorFileName(parts[0] + '/', PreferencesPanel3.LookupString(1421701385, 8, 3L), false, true, '/', MirrorPolicy));
				index++;
			}
			for (; index < parts.Length - 1; index++)
			{
				builder.Append(parts[index]);
				builder.Append('/');
			}
			if (index < parts.Length)
				builder.Append(parts[index]);
			return builder.ToString();
		}

		private static void ReplaceDashes(ref string text)
		{
			// Appends a single '-' to the text.
			text += '-';
		}

		/// <summary>
		/// Returns the change in buffer length so the caller can shift later offsets. A return of 0
		/// means the link was left alone, or replaced by text of the same length.
		/// </summary>
		protected int ProcessLink(string link, int length, bool isPage, bool unretrieved, int offset, JobState state)
		{
			if (unretrieved)
			{
				// Unretrieved links are left alone for POST and HEAD-only fetches and for paused
				// jobs.
				if (CurrentState == FetchMode.Post)
					return 0;
				if (state == JobState.Paused)
					return 0;
				if (CurrentState == FetchMode.HeadOnly)
					return 0;
			}
			bool absolute = false;
			link = link.Trim();
			if (PathUtilities.IsWellFormedPath(link))
			{
				char scheme = char.ToLower(link[0]);
				// Only absolute links starting with 'h' or 'f' are rewritten; "mailto:x" returns
				// 0.
				if (scheme != 'h' && scheme != 'f')
					return 0;
				absolute = true;
			}
			string replacement;
			if (unretrieved)
			{
				switch (MirrorPolicy.unretrievedLinkPreference)
				{
					case MirroringPreference.UnretrievedLinkPreference.LinkToMessageForExplanation:
						{
							string url = absolute ? link : PathUtilities.ResolveRelativePath(CurrentUrl, address, link);
							// Reads the byte before the link, so offset must be at least 1. The
							// inner quote is chosen opposite to the enclosing one. An unquoted
							// link is wrapped in double quotes and uses single quotes inside.
							byte previous = ByteBuffer[offset - 1];
							char quote = previous == '\'' ? '"' : (previous == '"' ? '\'' : '?');
							bool unquoted = quote == '?';
							StringBuilder builder = ActivateTextBuffer();
							if (unquoted)
							{
								quote = '\'';
								builder.Append('"');
							}
							builder.Append(ParameterEncoder.P('>', 1284311513, typeof(DownloadJob.DownloadResult), 5));
							builder.Append(quote);
							builder.Append(url);
							builder.Append(SafeNativeHandle.DecodeString(994727224, null, 2));
							builder.Append(quote);
							builder.Append(ResourceLookup.j(309491981, 3, null));
							builder.Append(quote);
							builder.Append(url);
							builder.Append(quote);
							if (unquoted)
								builder.Append('"');
							replacement = builder.ToString();
							break;
						}
					case MirroringPreference.UnretrievedLinkPreference.LinkToInternetAddress:
						return 0;
					case MirroringPreference.UnretrievedLinkPreference.LinkToFileDirectory:
						replacement = BuildRelativePath(link, isPage);
						// Keeps everything up to and including the last '/', so the link points at
						// the folder.
						replacement = replacement.Substring(0, replacement.LastIndexOf('/') + 1);
						break;
					case MirroringPreference.UnretrievedLinkPreference.LinkToFileLocation:
						replacement = BuildRelativePath(link, isPage);
						break;
					default:
						return 0;
				}
			}
			else
			{
				replacement = BuildRelativePath(link, isPage);
			}
			if (state == JobState.Running && isPage)
				ReplaceDashes(ref replacement);
			try
			{
				// Removing first and then inserting keeps offset valid. A 20-byte link replaced by
				// 14 characters returns -6. Any exception returns 0.
				ByteBuffer.RemoveRange(offset, length);
				ByteBuffer.InsertRange(offset, ParseHexBytes(replacement));
			}
			catch (Exception)
			{
				return 0;
			}
			return replacement.Length - length;
		}
	}
}
