/*
 * Hands link requests to the download program: each link-handling method writes a text file of
 * CRLF-separated records under the local application data folder and then starts the program's
 * executable with that file's path. A separate lookup classifies URLs against a table of host
 * fragments, built from entries in the code plus two optional files in the program folder, and
 * loads that table into a shared static array on first use. The program folder comes from the
 * installer's uninstall registry entry or, failing that, from this assembly's location. Failures
 * while writing the file or starting a process are shown in a message box and returned as false.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Platform.Helpers;

namespace Velrinia.Application.DownloadAcceleratorManager {
    /// <summary>
    /// Exposed to COM under a fixed GUID; the public parameterless constructor lets COM clients
    /// create it, and the instance methods forward to the static ones so those clients can reach
    /// them.
    /// </summary>
    [ComVisible(true)]
    [Guid("64B6EEAF-13A8-30F7-9AB9-E4AF54AC40BE")]
    public sealed class LinkHandler {
        /// <summary>
        /// Every link file is created in this folder under the local application data directory;
        /// preOutput creates it when it is missing.
        /// </summary>
        public static readonly String OUTPUT_DIR_PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DownloadCore.Cyrivio");

        /// <summary>
        /// The first two names are list files appended to the program folder path; the other four
        /// are markers used in URL matching and in the extra-info line. Each is produced by
        /// StringDecoder when the type initializes.
        /// </summary>
        private static readonly String SENSITIVE_URL_LIST_NAME = StringDecoder.DecodeString(1298600414, 6);
        private static readonly String SENSITIVE_REQ_URL_LIST_NAME = StringDecoder.DecodeString(1298600406, 1);
        private static readonly String PAGE_LINK_HOST_MARKER = StringDecoder.DecodeString(1298601216, 8);
        private static readonly String PAGE_LINK_HOST_PREFIX = StringDecoder.DecodeString(1298601218, 2);
        private static readonly String EXTRA_INFO_PREFIX = StringDecoder.DecodeString(1298601025, 2);
        private static readonly String POST_DATA_PREFIX = StringDecoder.DecodeString(1298601086, 4);

        /// <summary>
        /// Shared lookup table, filled once by loadSensitiveUrlEntryArray. While it stays null,
        /// every classification call tries to load it again.
        /// </summary>
        private static volatile DownloadLink[] s_sensitiveUrlEntryArray = null;

        public LinkHandler() { }

        /// <summary>
        /// Builds the table in a fixed order: the entries in the code first, then the first list
        /// file, then the second. A later entry with the same Url replaces the earlier one in its
        /// original slot, so file entries override the code's entries without reordering them.
        /// </summary>
        private static void loadSensitiveUrlEntryArray() {
            String programFolderPath = LinkHandler.getProgramFolderPath();

            ArrayList sensitiveUrlEntryArrayList = new ArrayList();
            LinkHandler.getSensitiveUrlList(sensitiveUrlEntryArrayList);

            // Lines from this file are passed through the character reordering in
            // DownloadLink.Parse (isResUrl true); lines from the next file are not.
            LinkHandler.getSensitiveUrlList(sensitiveUrlEntryArrayList, programFolderPath + LinkHandler.SENSITIVE_URL_LIST_NAME, true);

            LinkHandler.getSensitiveUrlList(sensitiveUrlEntryArrayList, programFolderPath + LinkHandler.SENSITIVE_REQ_URL_LIST_NAME, false);

            // With nothing collected, the static field stays null, and isSensitiveUrlBasic returns
            // 0 and retries the load on its next call.
            if (sensitiveUrlEntryArrayList.Count <= 0)
                return;

            s_sensitiveUrlEntryArray = new DownloadLink[sensitiveUrlEntryArrayList.Count];

            for (int idx = 0; idx < s_sensitiveUrlEntryArray.Length; ++idx) {
                s_sensitiveUrlEntryArray[idx] = (DownloadLink) sensitiveUrlEntryArrayList[idx];
            }
        }

        /// <summary>
        /// Adds the entries held in the code. Each one gets an empty FileName and Kind 0, so it
        /// matches on host text alone and classifies as 1.
        /// </summary>
        private static void getSensitiveUrlList(ArrayList sensitiveUrlEntryArrayList) {
            String[] basicUrls = new String[36];
basicUrls[0] = "acdeemeebgcnjbflnafehgoppagpcedb";
basicUrls[1] = "app.rapidget.org";
basicUrls[2] = "ikebjnbnbnlfbnnbomcljfknhblbfpjhil";
basicUrls[3] = "dnlino.com";
basicUrls[4] = "dnlino";
basicUrls[5] = "gigameganzbpubmfnglcklnebbinbhf";
basicUrls[6] = "mododfafpgplflapjgidghhlaadamafj";
basicUrls[7] = "mpehfkefalnkfgehcfadkllhpcdedmgh";
basicUrls[8] = "iopbkiacmdiibbnjpifhdmphdemgpake";
basicUrls[9] = "banner.phpnuke";
basicUrls[10] = "sproom";
basicUrls[11] = "portal/modules/mydownloads/singlefile";
basicUrls[12] = "wordpress";
basicUrls[13] = "viglink";
basicUrls[14] = "wordpress.com";
basicUrls[15] = "facebook.com";
basicUrls[16] = "vkontakte.ru";
basicUrls[17] = "vk.com";
basicUrls[18] = "odnoklassniki.ru";
basicUrls[19] = "google.com";
basicUrls[20] = "google.com.vn";
basicUrls[21] = "google.com.au";
basicUrls[22] = "twitter.com";
basicUrls[23] = "youtube.com";
basicUrls[24] = "dropbox.com";
basicUrls[25] = "adf.ly";
basicUrls[26] = "mp3.zing.vn/video-clip/*"; basicUrls[27] = "mp3.zing.vn/bai-hat/*"; basicUrls[28] = "mp3.zing.vn/video-clip/*"; basicUrls[29] = "mp3.zing.vn/bai-hat/*"; basicUrls[30] = "nhaccuatui.com/bai-hat/*"; basicUrls[31] = "nhaccuatui.com/mv/*"; basicUrls[32] = "baomoi.com/Video"; basicUrls[33] = "baomoi.com/Video"; basicUrls[34] = "kenh14.vn/video"; basicUrls[35] = "kenh14.vn/video";
            String[] urlList = basicUrls;
            // Repeated strings in the array are merged by addSensitiveUrlEntry, so each distinct
            // value appears once in the table.
            foreach (String url in urlList) {
                DownloadLink sensitiveUrlEntry = new DownloadLink(url, "", 0);
                addSensitiveUrlEntry(sensitiveUrlEntryArrayList, sensitiveUrlEntry);
            }
        }

        /// <summary>
        /// Reads one entry per line. A missing file is skipped silently. A parse exception, such as
        /// a non-numeric third token, propagates up to the classification caller after the finally
        /// block closes the reader.
        /// </summary>
        private static void getSensitiveUrlList(ArrayList sensitiveUrlEntryArrayList, String sensitiveUrlListFilePath, bool isResUrl) {
            StreamReader sr = null;
            try {
                if (!File.Exists(sensitiveUrlListFilePath))
                    return;

                sr = new StreamReader(sensitiveUrlListFilePath);

                String line = null;
                // Lines that Parse rejects come back as null and are dropped by
                // addSensitiveUrlEntry.
                while ((line = sr.ReadLine()) != null) {
                    DownloadLink sensitiveUrlEntry = DownloadLink.Parse(line, isResUrl);
                    addSensitiveUrlEntry(sensitiveUrlEntryArrayList, sensitiveUrlEntry);
                }
            } finally {
                if (sr != null)
                    sr.Close();
            }
        }

        /// <summary>
        /// Keeps Url values unique in the list. Entries are compared after the lowercasing done in
        /// the DownloadLink constructor.
        /// </summary>
        private static void addSensitiveUrlEntry(ArrayList sensitiveUrlEntryArrayList, DownloadLink sensitiveUrlEntry) {
            if (sensitiveUrlEntry == null)
                return;

            for (int idx = 0; idx < sensitiveUrlEntryArrayList.Count; ++idx) {
                DownloadLink existingEntry = (DownloadLink) sensitiveUrlEntryArrayList[idx];

                // Replacing the entry in place rather than appending keeps the first position but
                // uses the newest Kind and FileName.
                if (existingEntry.Url.Equals(sensitiveUrlEntry.Url)) {
                    sensitiveUrlEntryArrayList[idx] = sensitiveUrlEntry;
                    return;
                }
            }

            sensitiveUrlEntryArrayList.Add(sensitiveUrlEntry);
        }

        /// <summary>
        /// Returns 0 when nothing matches. Otherwise it returns a code for the first matching entry
        /// in table order: Kind 0 gives 1; a Kind with bit 1 set gives 2; a Kind with bit 2 set but
        /// not bit 1 gives 3; any other Kind gives 1. For example, Kind 5 gives 2, Kind 6 gives 3
        /// and Kind 4 gives 1.
        /// </summary>
        private static int isSensitiveUrlBasic(String url, int reqFlag, bool isRestrictedToReqFlag) {
            if (s_sensitiveUrlEntryArray == null)
                LinkHandler.loadSensitiveUrlEntryArray();

            if (s_sensitiveUrlEntryArray == null)
                return 0;

            // Lowercasing matches the lowercased table values. Url is then searched only in the
            // scheme-and-host part, while FileName is searched in the whole URL.
            url = url.ToLower();
            String temp = getUrlWithoutProtocol(url);

            foreach (DownloadLink sensitiveUrlEntry in s_sensitiveUrlEntryArray) {
                if (temp.IndexOf(sensitiveUrlEntry.Url) == -1)
                    continue;

                // An empty FileName is found at index 0 of any string, so entries without a file
                // name pass this test.
                if (url.IndexOf(sensitiveUrlEntry.FileName) == -1)
                    continue;

                // Page-link entries (Kind 4, 5 or 6) are skipped when the host text contains the
                // marker or when it is exactly the prefix followed by the entry's Url.
                if (sensitiveUrlEntry.IsPageLink) {
                    if (temp.IndexOf(LinkHandler.PAGE_LINK_HOST_MARKER) != -1)
                        continue;

                    if (temp.Equals(LinkHandler.PAGE_LINK_HOST_PREFIX + sensitiveUrlEntry.Url))
                        continue;
                }

                // Applies only to the isSensitiveUrl paths. For example, reqFlag 0 against a media
                // entry of Kind 1 gives 0 & 1 = 0, so the entry is skipped; reqFlag 2 against a
                // Kind 0 entry is also skipped.
                if (isRestrictedToReqFlag && (reqFlag != 0 || sensitiveUrlEntry.IsMediaLink)) {
                    if ((reqFlag & sensitiveUrlEntry.Kind) == 0)
                        continue;
                }

                if (sensitiveUrlEntry.Kind == 0) {
                    return 1;
                }

                if ((sensitiveUrlEntry.Kind & 1) != 0) {
                    return 2;
                }

                if ((sensitiveUrlEntry.Kind & 2) != 0) {
                    return 3;
                }

                return 1;
            }

            return 0;
        }

        /// <summary>
        /// The instance and static pairs below share one implementation; only the reqFlag filtering
        /// differs between the Basic and non-Basic forms.
        /// </summary>
        public int isSensitiveUrlBasic(String url) {
            return LinkHandler.isSensitiveUrlBasic(url, 0, false);
        }

        public int isSensitiveUrl(String url, int reqFlag) {
            return LinkHandler.isSensitiveUrlBasic(url, reqFlag, true);
        }

        public static int isSensitiveUrlBasicStatic(String url) {
            return LinkHandler.isSensitiveUrlBasic(url, 0, false);
        }

        public static int isSensitiveUrlStatic(String url, int reqFlag) {
            return LinkHandler.isSensitiveUrlBasic(url, reqFlag, true);
        }

        private static String getUrlWithoutProtocol(String url) {
            url = url.TrimEnd(new char[] { '/' });

            // The +3 steps past "://". With no colon at all, IndexOf gives -1 and the search
            // starts at index 2.
            int begIdx = url.IndexOf(':') + 3;
            int protocolEnd = url.IndexOf('/', begIdx);

            if (protocolEnd != -1) {
                url = url.Substring(0, protocolEnd);
            }

            // The search starts after the scheme's colon, so only a port colon is found here.
            int endIdx = url.IndexOf(':', begIdx);

            if (endIdx != -1) {
                return url.Substring(0, endIdx);
            }

            return url;
        }

        /// <summary>
        /// The returned path ends with a separator because callers append file names to it
        /// directly. Any exception gives null, and concatenating with null leaves just the appended
        /// file name.
        /// </summary>
        public static String getProgramFolderPath() {
            try {
                String appFolderPath = null;

                RegistryKey uninstRegKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{DA8BB9A8-6273-4C6C-9BDC-B21E51FBB5C5}_is1");

                if (uninstRegKey != null) {
                    appFolderPath = uninstRegKey.GetValue("InstallLocation", null) as String;
                    uninstRegKey.Close();
                }

                // An empty InstallLocation is treated the same as a missing one.
                if (appFolderPath != null && !appFolderPath.Equals(""))
                    return appFolderPath;

                // Fallback: derive the folder from the assembly's CodeBase URI, keeping everything
                // up to and including the last separator.
                String modelFilePath = typeof(LinkHandler).Assembly.CodeBase;

                int idx = modelFilePath.LastIndexOf('/');

                if (idx == -1)
                    idx = modelFilePath.LastIndexOf('\\');

                modelFilePath = modelFilePath.Substring(0, idx + 1);
                modelFilePath = modelFilePath.Substring(modelFilePath.IndexOf(':') + 1).TrimStart(new char[] { '/' });

                return modelFilePath.Replace('/', '\\');
            } catch {
                return null;
            }
        }

        public static String getProgramExecutablePath() {
            return LinkHandler.getProgramFolderPath() + "DownloadCore.exe";
        }

        /// <summary>
        /// Shows the exception's stack trace and message in a dialog on failure, so callers only
        /// need the bool.
        /// </summary>
        public static bool startProcess(String processPath, String args) {
            try {
                Process.Start(processPath, args);
                return true;
            } catch (Exception ex) {
                MessageBox.Show(null, ex.StackTrace + "Could not start the process because of the following reason:\r\n\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// The link file path is quoted so paths with spaces reach the program as one argument
        /// after the -fromjava switch.
        /// </summary>
        public static bool startDownload(String linksFile) { return LinkHandler.startProcess(LinkHandler.getProgramExecutablePath(), "-fromjava \"" + linksFile + "\""); }
        public static bool runMediaGrabberStatic() { return LinkHandler.startProcess(LinkHandler.getProgramFolderPath() + "streamgrabber.exe", null); }
        public bool runMediaGrabber() { return LinkHandler.runMediaGrabberStatic(); }

        /// <summary>
        /// Picks a random file name in the output folder. The name is not checked for existing
        /// files, which is why callers delete the path before opening it.
        /// </summary>
        public static String preOutput() {
            if (!Directory.Exists(LinkHandler.OUTPUT_DIR_PATH))
                Directory.CreateDirectory(LinkHandler.OUTPUT_DIR_PATH);

            Random random = new Random();

            int rand = random.Next(0, Int32.MaxValue);

            // For example, rand 12345 gives OUTPUT_DIR_PATH + "/linksToDownload12345.txt".
            return LinkHandler.OUTPUT_DIR_PATH + "/linksToDownload" + rand.ToString() + ".txt";
        }

        public static byte[] toByteArray(String str) {
            ASCIIEncoding encoding = new ASCIIEncoding();
            return encoding.GetBytes(str);
        }

        /// <summary>
        /// Writes the LinkType's numeric value as decimal text on its own line, such as "1\r\n" for
        /// MultipleFromWebPage. This is always the first line of a link file.
        /// </summary>
        private static void writeStringKey(FileStream fs, LinkType linkType) {
            String temp;

            temp = "" + ((byte) linkType) + "\r\n";
            byte[] byteStr = LinkHandler.toByteArray(temp);
            fs.Write(byteStr, 0, byteStr.Length);
        }

        private static void writeAll(FileStream fs,
                                     String numObjs,
                                     String url,
                                     String referer,
                                     String cookie) {
            LinkHandler.writeAll(fs, numObjs, url, referer, cookie, null, null);
        }

        /// <summary>
        /// Writes one record: each non-null, non-empty value on its own CRLF line in parameter
        /// order, then an empty line ending the record. Absent fields leave no line, so a record
        /// has between one and seven lines.
        /// </summary>
        private static void writeAll(FileStream fs,
                                     String numObjs,
                                     String url,
                                     String referer,
                                     String cookie,
                                     String fileName,
                                     String fileExt) {
            String temp = "\r\n";

            // Unlike the other fields, numObjs is written even when empty, as long as it is not
            // null.
            byte[] nObjsBytes = numObjs != null ? LinkHandler.toByteArray("" + LinkHandler.toSingleLine(numObjs) + temp) : null;
            byte[] urlBytes = url != null && !url.Equals("") ? LinkHandler.toByteArray("" + LinkHandler.toSingleLine(url) + temp) : null;
            byte[] refererBytes = referer != null && !referer.Equals("") ? LinkHandler.toByteArray("" + LinkHandler.toSingleLine(referer) + temp) : null;
            byte[] cookieBytes = cookie != null && !cookie.Equals("") ? LinkHandler.toByteArray("" + LinkHandler.toSingleLine(cookie) + temp) : null;
            byte[] fileNameBytes = fileName != null && !fileName.Equals("") ? LinkHandler.toByteArray("" + LinkHandler.toSingleLine(fileName) + temp) : null;
            byte[] fileExtBytes = fileExt != null && !fileExt.Equals("") ? LinkHandler.toByteArray("" + LinkHandler.toSingleLine(fileExt) + temp) : null;
            byte[] endBytes = LinkHandler.toByteArray(temp);

            if (nObjsBytes != null) {
                fs.Write(nObjsBytes, 0, nObjsBytes.Length);
            }

            if (urlBytes != null) {
                fs.Write(urlBytes, 0, urlBytes.Length);
            }

            if (refererBytes != null) {
                fs.Write(refererBytes, 0, refererBytes.Length);
            }

            if (cookieBytes != null) {
                fs.Write(cookieBytes, 0, cookieBytes.Length);
            }

            if (fileNameBytes != null) {
                fs.Write(fileNameBytes, 0, fileNameBytes.Length);
            }

            if (fileExtBytes != null) {
                fs.Write(fileExtBytes, 0, fileExtBytes.Length);
            }

            // The blank line lets the reader find where one record ends and the next begins.
            fs.Write(endBytes, 0, endBytes.Length);
        }

        /// <summary>
        /// Turns embedded CR and LF into spaces so that one value can never split into two lines of
        /// the record format.
        /// </summary>
        private static String toSingleLine(String value) {
            return value.Replace('\r', ' ').Replace('\n', ' ');
        }

        private static void deleteFile(String path) {
            try {
                File.Delete(path);
            } catch {
            }
        }

        /// <summary>
        /// ASCIIEncoding turns non-ASCII characters into '?', so post data is passed as its UTF-16
        /// little-endian bytes in decimal, separated by spaces. For example, "A" gives "65 0". The
        /// empty-array TrimEnd removes the trailing space.
        /// </summary>
        private static String encodeForUnicode(String possibleUrl) {
            UnicodeEncoding encoding = new UnicodeEncoding();

            byte[] unicodeBytes2 = encoding.GetBytes(possibleUrl);
            StringBuilder sb = new StringBuilder("");
            foreach (byte idx in unicodeBytes2) {
                sb.Append(idx);
                sb.Append(' ');
            }
            return sb.ToString().TrimEnd(new char[] { });
        }

        /// <summary>
        /// Single-link entry with no size and no extra line.
        /// </summary>
        public static bool handleLinkStatic(String url, String info, String referer, String cookie) {
            return LinkHandler.handleLink(url, info, referer, cookie, null, null);
        }

        /// <summary>
        /// Returns null for null or empty input, so writeAll leaves the line out instead of writing
        /// a bare prefix.
        /// </summary>
        private static String prefixExtraInfo(String extraInfo) {
            return (extraInfo != null && !extraInfo.Equals("")) ? LinkHandler.EXTRA_INFO_PREFIX + extraInfo : null;
        }

        public static bool handleLink2Static(String url, String info, String referer, String cookie, String userAgent) {
            String msrc = LinkHandler.prefixExtraInfo(userAgent);
            return LinkHandler.handleLink(url, info, referer, cookie, null, msrc);
        }

        /// <summary>
        /// The prefixed user agent and the encoded post data share the last field, joined by the
        /// literal "$nl$". With both present, the line is EXTRA_INFO_PREFIX + userAgent + "$nl$" +
        /// POST_DATA_PREFIX + bytes; with only post data, just the second part.
        /// </summary>
        public static bool handleLink3Static(String url, String info, String referer, String cookie, String userAgent, String postData) {
            String separator = "$nl$";
            userAgent = LinkHandler.prefixExtraInfo(userAgent);

            if (postData != null && !postData.Equals("")) {
                String encodedUrl = LinkHandler.POST_DATA_PREFIX + LinkHandler.encodeForUnicode(postData);
                userAgent = userAgent != null ? userAgent + separator + encodedUrl : encodedUrl;
            }

            return LinkHandler.handleLink(url, info, referer, cookie, null, userAgent);
        }

        public bool handleLink(String url, String info, String referer, String cookie) { return LinkHandler.handleLinkStatic(url, info, referer, cookie); }
        public bool handleLink2(String url, String info, String referer, String cookie, String userAgent) { return LinkHandler.handleLink2Static(url, info, referer, cookie, userAgent); }
        public bool handleLink3(String url, String info, String referer, String cookie, String userAgent, String postData) { return LinkHandler.handleLink3Static(url, info, referer, cookie, userAgent, postData); }

        /// <summary>
        /// Here size and fileExt fill the two optional trailing slots unchanged.
        /// </summary>
        public static bool handleLinkForMediaGrabber(String url, String info, String referer, String cookie, String size, String fileExt) {
            return LinkHandler.handleLink(url, info, referer, cookie, size, fileExt);
        }

        /// <summary>
        /// Produces a file with the Single key line followed by one record: url, info, referer,
        /// cookie, size and fileExt, in that order, each only when present. It then starts the
        /// downloader with that file.
        /// </summary>
        private static bool handleLink(String url, String info, String referer, String cookie, String size, String fileExt) {
            FileStream fs = null;

            try {
                String outputPath = LinkHandler.preOutput();

                // Opening in Append mode keeps any existing content, so deleting first ensures the
                // file holds only this request.
                LinkHandler.deleteFile(outputPath);

                fs = new FileStream(outputPath, FileMode.Append, FileAccess.Write, FileShare.None);

                LinkHandler.writeStringKey(fs, LinkHandler.LinkType.Single);

                LinkHandler.writeAll(fs, url, info, referer, cookie, size, fileExt);

                // Closing before startDownload flushes the data and releases the FileShare.None
                // lock so the new process can read the file. The second Close in finally has no
                // further effect.
                fs.Close();

                return LinkHandler.startDownload(outputPath);
            } catch (Exception e) {
                MessageBox.Show(null, e.StackTrace + "Could not download a link because of the following reason:\r\n\r\n" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            } finally {
                if (fs != null) {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Web-page layout: referer, cookie and an extra value first, then pairs of two strings.
        /// </summary>
        private static bool handleLinksStringArrayForSimpleGrabber(Object[] linkData) {
            return LinkHandler.handleLinkArray(linkData, LinkHandler.LinkType.MultipleFromWebPage);
        }

        /// <summary>
        /// Writes the key line and the records for multi-link data. If linkData has four or fewer
        /// elements, no file is written, yet the downloader is still started with the path.
        /// Elements that are not strings become null and are left out of their record.
        /// </summary>
        private static bool handleLinkArray(Object[] linkData, LinkType linkType) {
            FileStream fs = null;

            try {
                String outputPath = LinkHandler.preOutput();

                LinkHandler.deleteFile(outputPath);

                // More than four elements means the three header values plus at least one complete
                // pair.
                if (linkData != null && linkData.Length > 4) {
                    fs = new FileStream(outputPath, FileMode.Append, FileAccess.Write, FileShare.None);

                    LinkHandler.writeStringKey(fs, linkType);

                    int i;
                    if (linkType == LinkHandler.LinkType.MultipleFromWebPage) {
                        // The header record goes in the referer, cookie and last slots, so it
                        // comes out as lines [0], [1] and the prefixed [2].
                        String fileName = LinkHandler.prefixExtraInfo(linkData[2] as String);

                        LinkHandler.writeAll(fs, null, null, linkData[0] as String, linkData[1] as String, null, fileName);
                        i = 3;
                        // Pairs start at index 3, and a trailing unpaired element is ignored. For
                        // example, 8 elements write pairs (3,4) and (5,6) and drop element 7.
                        while (i + 1 < linkData.Length) {
                            LinkHandler.writeAll(fs, linkData[i] as String, linkData[i + 1] as String, null, null);
                            i = i + 2;
                        }
                    } else if (linkType == LinkHandler.LinkType.MultipleFromMediaGrabber) {
                        i = 0;
                        // Six strings per record, starting at index 0. For example, 12 elements
                        // give two records, and any leftover elements beyond a full group of six
                        // are not written.
                        while (i + 5 < linkData.Length) {
                            LinkHandler.writeAll(fs,
                                                 linkData[i] as String,
                                                 linkData[i + 1] as String,
                                                 linkData[i + 2] as String,
                                                 linkData[i + 3] as String,
                                                 linkData[i + 4] as String,
                                                 linkData[i + 5] as String);
                            i = i + 6;
                        }
                    } else {
                        // Single and Unknown end up here; the catch below reports the error and
                        // returns false.
                        throw new Exception("Invalid link type: " + linkType);
                    }

                    fs.Close();
                }

                // The web-page and media-grabber paths reach this call even when no records were
                // written.
                return LinkHandler.startDownload(outputPath);
            } catch (Exception e) {
                MessageBox.Show(null, e.StackTrace + "Could not download a link because of the following reason:\r\n\r\n" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            } finally {
                if (fs != null) {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Whatever array ReflectionUtil.GetMemberValues returns for the given member name is
        /// treated as web-page link data; any exception is shown in a dialog and returns false.
        /// </summary>
        public bool handleLinksEx(Object o, String numElementPropertyName) {
            try {
                Object[] linkData2 = ReflectionUtil.GetMemberValues(o, numElementPropertyName);
                return LinkHandler.handleLinksStringArrayForSimpleGrabber(linkData2);
            } catch (Exception e) {
                MessageBox.Show(e.StackTrace + e.Message);
                return false;
            }
        }

        public bool handleLinks(Object o) { return handleLinksEx(o, "length"); }

        /// <summary>
        /// Splitting only on '\n' leaves a '\r' at the end of CRLF-separated elements, which
        /// toSingleLine then turns into a trailing space.
        /// </summary>
        public bool handleLinksString(String links) {
            String[] linkData = links.Split('\n');
            return LinkHandler.handleLinkArray(linkData, LinkHandler.LinkType.MultipleFromWebPage);
        }

        public bool handleLinksStringArray(String[] links) { return LinkHandler.handleLinkArray(links, LinkHandler.LinkType.MultipleFromWebPage); }

        public static bool handleLinksStringArrayForMediaGrabber(String[] links) {
            return LinkHandler.handleLinkArray(links, LinkHandler.LinkType.MultipleFromMediaGrabber);
        }

        /// <summary>
        /// One lookup entry. Url and FileName are lowercased when created. Kind is the numeric
        /// value from the list line (0 when absent), and the two flags are derived from it.
        /// </summary>
        private sealed class DownloadLink {
            public String Url;
            public String FileName;
            public int Kind;
            public bool IsPageLink;
            public bool IsMediaLink;

            public DownloadLink(String url, String fileName, int kind) {
                Url = url.ToLower();
                FileName = fileName.ToLower();
                Kind = kind;
                // Kind 5 and 6 are both page and media links; Kind 3, 7 and higher set neither
                // flag.
                IsPageLink = kind == 4 || kind == 5 || kind == 6;
                IsMediaLink = kind == 1 || kind == 2 || kind == 5 || kind == 6;
            }

            /// <summary>
            /// Swaps positions from the start of the range with positions moving back from its end.
            /// With isAscending false, every position in the first half is swapped, which reverses
            /// the array. With true, only even positions are swapped, and the end moves back only
            /// after a swap.
            /// </summary>
            private static void quickSort(ref char[] array, int left, int right, bool isAscending) {
                int i = left + (right - left + 1) / 2;

                for (int j = left; j < i; ++j) {
                    if (isAscending && j % 2 != 0)
                        continue;

                    char temp = array[j];
                    array[j] = array[right];
                    array[right] = temp;
                    --right;
                }
            }

            /// <summary>
            /// Applies the reversing pass and then the even-position pass. For example, "abcd"
            /// becomes "dcba" and then "acbd".
            /// </summary>
            private static void sort(ref String str) {
                char[] chars = str.ToCharArray();

                quickSort(ref chars, 0, chars.Length - 1, false);
                quickSort(ref chars, 0, chars.Length - 1, true);

                str = new String(chars);
            }

            /// <summary>
            /// Turns one list line into an entry. It returns null for empty lines, for lines whose
            /// first character is '/', and for lines that do not split into two or three tokens.
            /// </summary>
            public static DownloadLink Parse(String str, bool isResUrl) {
                if (str.Equals(""))
                    return null;

                // This test runs before trimming, so it sees the first character of the raw line,
                // and a lone "/" is not skipped here.
                if (str.Length > 1 && str[0] == '/')
                    return null;

                str = str.Trim();

                // The reordering happens before splitting, so the tokens are read from the
                // reordered text, not from the line as written in the file.
                if (isResUrl)
                    sort(ref str);

                // Consecutive spaces produce empty tokens, which change the token count and so
                // whether the line is accepted.
                String[] tokens = str.Split(new char[] { ' ' });

                if (tokens.Length == 2) {
                    return new DownloadLink(tokens[0], tokens[1], 0);
                }

                // Int32.Parse throws on a non-numeric third token instead of returning null.
                if (tokens.Length == 3) {
                    return new DownloadLink(tokens[0], tokens[1], Int32.Parse(tokens[2]));
                }

return null;
            }
        }

        /// <summary>
        /// The byte value of each member is written as the first line of a link file and tells the
        /// reader which record layout follows.
        /// </summary>
        public enum LinkType : byte {
            Single = 0,
            MultipleFromWebPage = 1,
            MultipleFromMediaGrabber = 2,
            Unknown = 3
        }
    }
}
