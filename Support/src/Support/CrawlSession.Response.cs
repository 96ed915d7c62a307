/*
 * Reads, classifies and stores HTTP responses for a crawl session. ReadResponseLoop pulls the
 * response body byte by byte out of buffer and refills it with timed asynchronous reads.
 * ProcessResponse uses the content type and the constraints' categories to save a response as a
 * page, turn it into a PageDescriptor for CurrentEntry, or reject it. When IsBinary is set,
 * consumed bytes and the strings from AddStringBytes accumulate in ByteBuffer and the file-writing
 * methods run; otherwise those methods return false. CloseStreams releases ResponseStream and
 * Response and clears both fields.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;

using Velrinia.WebSpider;

namespace Support
{
    public partial class CrawlSession : DownloadJob2, IEntryCollection
    {
        /// <summary>
        /// Returns the next non-zero byte of the response, or -1 when a read returns 0 bytes or
        /// CanRetry is set after a read. Zero bytes are skipped, but they are still counted in
        /// totalBytes and attempts and still copied to ByteBuffer.
        /// </summary>
        private int ReadResponseLoop()
        {
            byte value;
            do
            {
                // State.Timeout is the read position in buffer and LastStatus is the number of
                // bytes the last read stored there, so equal values mean buffer is used up and
                // must be refilled.
                if (State.Timeout == LastStatus)
                {
                    AsyncHelpers.AsyncState readState = null;
                    // A result of -1 is retried while retriesLeft lasts; with port = 2 the
                    // post-decrement test passes for 2 and 1, so at most three reads are made.
                    ushort retriesLeft = port;
                    bool retry;
                    do
                    {
                        IAsyncResult asyncResult = ResponseStream.BeginRead(buffer, 0, BufferSize, null, null);
                        readState = new AsyncHelpers.AsyncState(ResponseStream, asyncResult);
                        // The wait is registered once, with retryLimit as its timeout in
                        // milliseconds, and this thread blocks on DoneSignal until
                        // AsyncHelpers.CompleteAsyncRead has set Result.
                        ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, new WaitOrTimerCallback(AsyncHelpers.CompleteAsyncRead), readState, retryLimit, true);
                        readState.DoneSignal.WaitOne();
                        if (CanRetry)
                            return -1;
                        retry = readState.Result == -1 && retriesLeft-- > 0;
                        // The pause of State.Port milliseconds comes only before another attempt,
                        // never after the last one.
                        if (retry && State.Port > 0)
                            Thread.Sleep(State.Port);
                    } while (retry);

                    // A result of -1 after the retries are spent is raised as a HelperException,
                    // while 0 bytes ends the stream.
                    if (readState.Result == -1)
                        throw new AsyncHelpers.HelperException();
                    if (readState.Result == 0)
                        return -1;
                    LastStatus = readState.Result;
                    // Resetting the position to 0 makes the following lines read from the start of
                    // the fresh data.
                    State.Timeout = 0;
                }

                value = buffer[State.Timeout++];
                totalBytes++;
                attempts++;
                if (IsBinary)
                    ByteBuffer.Add(value);
            } while (value == 0);
            return value;
        }

        /// <summary>
        /// Copies the whole response body to path in 1024-byte chunks until Read returns 0, then
        /// closes both streams; returns false without writing when IsBinary is off.
        /// </summary>
        private bool SaveResponseToFile(WebResponse response, string path)
        {
            if (!IsBinary)
                return false;

            DialogHost2.ControlLayout.N(path);
            IntPtr handle = IntPtr.Zero;
            Stream file = DialogHost2.ControlLayout.N(ref path, ref handle, FileAccess.Write, FileMode.Create);
            Stream responseStream = response.GetResponseStream();
            int size = 1024;
            byte[] chunk = new byte[size];
            int count;
            while ((count = responseStream.Read(chunk, 0, size)) > 0)
                file.Write(chunk, 0, count);
            responseStream.Close();
            file.Close();
            DialogHost2.ControlLayout.C(ref handle);
            return true;
        }

        private bool TrySavePage(WebResponse response)
        {
            if (!IsBinary)
                return false;

            // The file is named after the job's URL with its fragment removed, with dashes
            // replaced when FollowLinks is set.
            string path = StripFragment(Kind.url);
            if (FollowLinks)
                ReplaceDashes(ref path);
            return SaveResponseToFile(response, path);
        }

        /// <summary>
        /// Returns true when the response was saved or dispatched as a page, and false when the
        /// constraints do not want its content type.
        /// </summary>
        protected bool ProcessResponse(WebResponse response)
        {
            string contentType = response.ContentType;
            if (constraints.ContainsCategory(DownloadConstrains.CategoryKeys.CategoryKeyTwo))
            {
                // With category two set, every content type reaches the page path below unless one
                // starting with 'i' was saved here.
                if (response.ContentType[0] == 'i' && TrySavePage(response))
                    return true;
            }
            else if (contentType[0] == 'i')
            {
                if (!constraints.ContainsCategory(DownloadConstrains.CategoryKeys.CategoryKeyThree))
                    return false;
                if (TrySavePage(response))
                    return true;
            }
            else if (contentType == BrowserControl.FeatureSettings.DecodeStringEntry('Á', 5, 334939818, 5))
            {
                if (!constraints.ContainsCategory(DownloadConstrains.CategoryKeys.CategoryKeyFive))
                    return false;
            }
            else if (contentType[0] == 'v')
            {
                if (!constraints.ContainsCategory(DownloadConstrains.CategoryKeys.CategoryKeyFour))
                    return false;
            }
            else if (!constraints.ContainsCategory(DownloadConstrains.CategoryKeys.CategoryKeyEight)
                && !constraints.ContainsCategory(DownloadConstrains.CategoryKeys.CategoryKeyTen)
                && !constraints.ContainsCategory(DownloadConstrains.CategoryKeys.CategoryKeySeven)
                && !constraints.ContainsCategory(DownloadConstrains.CategoryKeys.CategoryKeySix)
                && !constraints.ContainsCategory(DownloadConstrains.CategoryKeys.CategoryKeyNine))
            {
                // Reached only when none of categories six to ten is set for a type outside the
                // branches above.
                return false;
            }

            string extension;
            string fileName = WebFetcher.ExtractFileName(response);
            // The extension is the text after the last dot of the response's file name, or null
            // without a dot; with no file name, the URI's relative path is used as it stands.
            bool hasFileName = !string.IsNullOrEmpty(fileName);
            if (!hasFileName)
            {
                extension = CrawlSession2.ExtractRelativePath(response.ResponseUri.AbsoluteUri);
            }
            else
            {
                int dot = fileName.LastIndexOf('.');
                extension = dot == -1 ? null : fileName.Substring(dot + 1);
            }

            // For an allowed extension, the content type's subtype replaces it, so "text/css"
            // gives "css", while "image/svg+xml" keeps the earlier value.
            if (CurrentPage.IsAllowed(extension))
            {
                string original = extension;
                int slash = contentType.IndexOf('/');
                extension = slash == -1 ? null : contentType.Substring(slash + 1);
                if (extension == null || extension.IndexOf('-') != -1 || extension.IndexOf('+') != -1)
                    extension = original ?? string.Empty; // a file without extension: no page, and no null key for the size ranges
            }

            // A response whose final URI differs from Kind.url counts as redirected; the visited
            // URL is removed unless a redirect produced no file name, and the descriptor starts
            // Idle for redirects and Failed otherwise.
            bool redirected = response.ResponseUri.AbsoluteUri != Kind.url;
            string responseUrl = Response.ResponseUri.AbsoluteUri;
            string normalizedUrl = CrawlSession2.NormalizeUrl(responseUrl);
            if (!redirected || hasFileName)
                Project.RemoveVisitedUrl(normalizedUrl);

            PageDescriptor descriptor = new PageDescriptor(responseUrl, Kind.description, extension, redirected ? JobState.Idle : JobState.Failed);
            bool added = false;
            // handled is the negation of DispatchJob's result, and it is also what this method
            // returns.
            bool handled = !CurrentEntry.DispatchJob(ref descriptor, ImportedSheets, ExcludeRules, ref added);
            // the page's redirect to the saved file, unless the page is saved under the file's own name (stylesheets, scripts)
            if (handled && (hasFileName || BuildRelativePath(responseUrl, true) != BuildRelativePath(responseUrl, false)))
                AddStringBytes(hasFileName ? CurrentUrl + fileName : responseUrl);

            // A redirect that produced a file name also registers the normalized final URL with
            // CurrentEntry.
            if (redirected && hasFileName)
                CurrentEntry.TryAddUrl(normalizedUrl);
            return handled;
        }

        /// <summary>
        /// Appends prefix, the URL's relative path and suffix to ByteBuffer, one byte per char;
        /// each char is cut to its low byte, so 'é' (U+00E9) stays 0xE9 while '€' (U+20AC) becomes
        /// 0xAC.
        /// </summary>
        protected void AddStringBytes(string url)
        {
            if (!IsBinary)
                return;

            string prefix = ConfigStore.StringResolver.S(401902925, 0, typeof(MainForm3.ViewKind), 7);
            for (int i = 0; i < prefix.Length; i++)
                ByteBuffer.Add((byte)prefix[i]);

            string path = BuildRelativePath(url, false);
            for (int i = 0; i < path.Length; i++)
                ByteBuffer.Add((byte)path[i]);

            string suffix = ResourceLookup.j(309492013, 4, null);
            for (int i = 0; i < suffix.Length; i++)
                ByteBuffer.Add((byte)suffix[i]);
        }

        /// <summary>
        /// Writes a text file at url's resolved save path, holding target's relative path between
        /// two resolved strings; returns false and writes nothing without IsBinary.
        /// </summary>
        protected bool WriteTextFile(string url, string target)
        {
            if (!IsBinary)
                return false;

            string path = DownloadWorker.ResolveSavePath(url, SaveOption, true, DownloadWorker.PathSeparator, MirrorPolicy);
            string relativePath = BuildRelativePath(target, true);
            DialogHost2.ControlLayout.N(path);
            IntPtr handle = IntPtr.Zero;
            Stream file = DialogHost2.ControlLayout.N(ref path, ref handle, FileAccess.Write, FileMode.Create);
            StreamWriter writer = new StreamWriter(file);
            writer.Write(ConfigStore.StringResolver.S(401902925, 4, typeof(ProjectSettingsForm), 7) + relativePath + ResourceLookup.j(309492009, 0, url));
            writer.Close();
            file.Close();
            DialogHost2.ControlLayout.C(ref handle);
            return true;
        }

        /// <summary>
        /// Each close has its own try so a failure on one does not stop the other, and both fields
        /// are nulled so a repeated call does nothing.
        /// </summary>
        private void CloseStreams()
        {
            if (ResponseStream != null)
            {
                try
                {
                    ResponseStream.Close();
                }
                catch
                {
                }
                ResponseStream = null;
            }
            if (Response != null)
            {
                try
                {
                    Response.Close();
                }
                catch
                {
                }
                Response = null;
            }
        }
    }
}
