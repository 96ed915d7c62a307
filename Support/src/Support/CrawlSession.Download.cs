/*
 * Downloads one URL, follows the response's links and stores what it fetched. Download sends the
 * request, recording size, Last-Modified and the response's host and file name. It then picks a
 * path by content type: images are saved to a file, CSS is scanned, other non-text types go to
 * ProcessResponse, and text, empty or missing types are read character by character for tags.
 * SetPathSegments refreshes ExcludedPatterns from the mirror file name whenever a path is set.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using Velrinia.WebSpider;

namespace Support
{
    public partial class CrawlSession : DownloadJob2, IEntryCollection
    {
        protected void Download(string url)
        {
            // Each pass resets the counters and job fields before sending. When no response comes
            // back and the URL ends in '/' while the adapter holds this job, one trailing slash is
            // dropped and the request is retried, so "a/b//" becomes "a/b/" and then "a/b".
            // Otherwise a WebException is thrown.
            while (true)
            {
                base.totalBytes = 0L;
                base.sizeLimit = -1L;
                this.Job.url = url;
                this.Job.contentLength = 0L;
                this.Job.rangeStart = 0L;
                this.Response = WebFetcher.SendRequest(this.Job);
                this.Request = this.Job.request;
                this.Options = this.Job.asyncState;
                if (this.Response != null)
                {
                    break;
                }
                if (url[url.Length - 1] != '/' || !this.Project.mainJobAdapter.ContainsJob(base.Kind))
                {
                    throw new WebException("Job Not Found: " + url);
                }
                url = url.Substring(0, url.Length - 1);
            }

            base.sizeLimit = this.Response.ContentLength;
            base.Kind.size = (int)base.sizeLimit;

            // Only Job2 kinds keep Last-Modified. The first fetch stores the header. Later fetches
            // compare against it, and when MatchString returns true the streams are closed and
            // nothing else is done.
            Job2 job = base.Kind as Job2;
            if (job != null)
            {
                if (job.lastModified == null)
                {
                    job.lastModified = this.Response.Headers["Last-Modified"];
                }
                else
                {
                    object obj = this.Response.Headers["Last-Modified"];
                    if (UpdateChecker.MatchString<string, string>(job.lastModified, obj as string, 882, 785))
                    {
                        this.CloseStreams();
                        return;
                    }
                    job.lastModified = (obj as string);
                }
            }

            // CurrentUrl gets the directory part of host and address gets its file name.
            base.host = SystemHelpers.GetUriText<Uri>(this.Response.ResponseUri, 'ι', 918);
            this.CurrentUrl = PathUtilities.GetDirectoryUrl(base.host, false);
            base.address = PathUtilities.ExtractFileName(base.host);
            this.SetPathSegments(url);
            this.ResponseStream = this.Response.GetResponseStream();

            string contentEncoding = this.Response.Headers["Content-Encoding"];
            if (contentEncoding != null && UpdateChecker.MatchString<string, string>(contentEncoding, "gzip", 823, 852))
            {
                // Passing true as leaveOpen means disposing the GZipStream does not close the
                // wrapped stream.
                this.ResponseStream = new GZipStream(this.ResponseStream, CompressionMode.Decompress, true);
            }

            // With a null ContentType no branch runs and the body goes straight to the tag loop.
            if (this.Response.ContentType != null)
            {
                // These are substring tests checked in order, so a type such as "text/css" takes
                // the css branch and never the text one.
                if (this.Response.ContentType.IndexOf("image") != -1)
                {
                    this.CurrentState = FetchMode.Post;
                    if (!this.Finished)
                    {
                        this.SaveResponseToFile(this.Response, this.StripFragment(base.Kind.url));
                        this.CloseStreams();
                        return;
                    }
                    // Finished images are not saved. Attempts are reset and the body falls through
                    // to the tag loop.
                    this.ResetAttempts();
                }
                else if (this.Response.ContentType.IndexOf("css") != -1)
                {
                    this.CurrentState = FetchMode.HeadOnly;
                    this.ScanDefault();
                    this.CloseStreams();
                    return;
                }
                else if (this.Response.ContentType.Length == 0 || this.Response.ContentType.StartsWith("text"))
                {
                    this.CurrentState = FetchMode.Unknown;
                    this.State.Label = (this.Response.ContentType as string);
                    // When IsBinary is set and the request URL differs from host, the text is
                    // written under both names. Path segments are then rebuilt from host, and host
                    // is added as a link only if no link set holds it yet.
                    if (this.IsBinary && !url.Equals(base.host))
                    {
                        this.WriteTextFile(url, base.host);
                        this.SetPathSegments(base.host);
                        if (!this.JobAdapter.AnyLinkSetContains(ref base.host))
                        {
                            this.JobAdapter.AddCurrentLink(ref base.host);
                        }
                    }
                }
                else
                {
                    this.CurrentState = FetchMode.Get;
                    this.ProcessResponse(this.Response);
                    this.CloseStreams();
                    return;
                }
            }

            int character;
            // The loop runs until the reader returns -1. Character 60 is '<', so each tag start is
            // read and its links are parsed.
            while ((character = this.ReadResponseLoop()) != -1)
            {
                if (character == 60)
                {
                    LinkInfo tag = this.ReadTag();
                    this.ParseLinks(ref tag);
                }
            }
            this.CloseStreams();
        }

        private void SetPathSegments(string response)
        {
            if (!this.FollowLinks)
            {
                return;
            }
            // ExcludedPatterns is replaced only when a mirror name is built. A null result leaves
            // the earlier segments in place.
            object obj = BuildMirrorFileName(ResolveSavePath(response, this.SaveOption), "", false, true, '/', this.MirrorPolicy);
            bool flag = obj != null;
            if (flag)
            {
                this.ExcludedPatterns = ((string)obj).Split(new char[]
                {
                    '/'
                });
            }
        }
    }
}
