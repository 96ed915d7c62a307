/*
 * Runs an FTP session over raw sockets behind the WebRequest interface, using one control
 * connection and a separate passive-mode data connection for each transfer. Every public operation
 * first calls Connect if the session is not yet logged in. It then issues commands through
 * SendCommand, which always reads the server's reply into the shared state, and then checks the
 * numeric reply code, throwing IOException on an unexpected value. Transfers open a data socket
 * with z, move bytes through the shared buffer in 512-byte chunks, close the data socket and read
 * the final completion reply. GetResponse stores its data socket in ActiveSocket for the response
 * object to use, and CloseConnection tears both connections down.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Velrinia.WebSpider;

namespace Support
{
    public partial class FtpWebRequest : WebRequest
    {
        /// <summary>
        /// Byte offset for a resumed GetResponse transfer; -1 means no resume, so 0 or more sends
        /// the offset command.
        /// </summary>
        protected long ResumeOffset;
        /// <summary>
        /// Data socket opened by GetResponse and exposed through GetSocket; CloseConnection closes
        /// it and sets it back to null.
        /// </summary>
        protected Socket ActiveSocket;
        /// <summary>
        /// Backing value for ContentLength; -1 means the length is unknown.
        /// </summary>
        protected long TotalLength;
        protected string MethodName;
        protected ICredentials CredentialsValue;
        protected bool PreAuthenticateValue;
        protected IWebProxy ProxyValue;
        protected Uri RequestTarget;
        protected int TimeoutValue;
        /// <summary>
        /// Holds a default set in the constructor; ChangeDirectory overwrites it with each
        /// directory the server accepts.
        /// </summary>
        private string savePath;
        private string userName;
        /// <summary>
        /// Reply text accumulator shared by ReadReply, ReadResponseLine and ReadResponseHeaders;
        /// ReadReply resets it before every read.
        /// </summary>
        private string responseText;
        private int port;
        /// <summary>
        /// Shared across methods, so a later receive or read overwrites the count from an earlier
        /// transfer.
        /// </summary>
        private int bytesRead;
        /// <summary>
        /// Set once in the static constructor, which runs before any instance constructor, so every
        /// request buffer has this size.
        /// </summary>
        private static int bufferSize;
        private Encoding encoding;
        /// <summary>
        /// Per-connection state: control socket (E), logged-in flag (B), host (M), password (q),
        /// I/O buffer (jh) and the last reply line (a) and code (i).
        /// </summary>
        private BindingLookup.TransferState state;

        public override long ContentLength
        {
            get { return TotalLength; }
            set { TotalLength = value; }
        }

        public override string Method
        {
            get { return MethodName; }
            set { MethodName = value; }
        }

        public override ICredentials Credentials
        {
            get { return CredentialsValue; }
            set { CredentialsValue = value; }
        }

        public override bool PreAuthenticate
        {
            get { return PreAuthenticateValue; }
            set { PreAuthenticateValue = value; }
        }

        public override IWebProxy Proxy
        {
            get { return ProxyValue; }
            set { ProxyValue = value; }
        }

        public override Uri RequestUri
        {
            get { return RequestTarget; }
        }

        public override int Timeout
        {
            get { return TimeoutValue; }
            set { TimeoutValue = value; }
        }

        public long ResumeFrom
        {
            get { return ResumeOffset; }
            set { ResumeOffset = value; }
        }

        /// <summary>
        /// Sets defaults only and opens no connection; the first operation that finds state.B false
        /// logs in.
        /// </summary>
        public FtpWebRequest(Uri requestUri)
        {
            state = new BindingLookup.TransferState();
            // -1 keeps GetResponse from sending the resume offset command until ResumeFrom is set
            // to 0 or more.
            ResumeOffset = -1L;
            TotalLength = -1L;
            MethodName = ByteArrayHelper.j(309487386, 6, null);
            PreAuthenticateValue = true;
            TimeoutValue = -1;
            // Allocates the shared buffer used for both control replies and data transfers.
            state.jh = new byte[bufferSize];
            encoding = PatternRegex.ResolveEncoding(680, 'ʑ');
            RequestTarget = requestUri;
            // Only the host part of the URI is kept for Connect to resolve; the full URI stays in
            // RequestTarget for GetResponse.
            SetUrl(PathUtilities.GetUriHost<Uri>(requestUri, 981, 946));
            savePath = BindingLookup.P('\u0014', 1284315811, typeof(RequestLog), 1);
            userName = RegistryAccess.DecodeString(605066030, 3, null);
            // Default password; Connect replaces it when NetworkCredential credentials are
            // supplied.
            state.q = SafeNativeHandle.DecodeString(994728820, null, 0);
            // Standard FTP control port; SetPort must be called before Connect to take effect.
            port = 21;
            state.B = false;
        }

        public void SetUrl(string url)
        {
            state.M = url;
        }

        public string GetUrl()
        {
            return state.M;
        }

        public void SetPort(int value)
        {
            port = value;
        }

        public int GetPort()
        {
            return port;
        }

        public void SetSavePath(string path)
        {
            savePath = path;
        }

        public string GetSavePath()
        {
            return savePath;
        }

        public void SetUserName(string name)
        {
            userName = name;
        }

        /// <summary>
        /// Writes the same field that Connect sends as the password, so this value is used at the
        /// next login.
        /// </summary>
        public void SetBody(string value)
        {
            state.q = value;
        }

        /// <summary>
        /// Reads a listing-style text reply for path over a new data connection and returns it
        /// split on newline characters.
        /// </summary>
        public string[] ReadResponseHeaders(string path)
        {
            if (!state.B)
            {
                Connect();
            }
            Socket dataSocket = z();
            SendCommand(PatternMatches.ConcatStrings<string, string>(FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.WebSpider.ScriptTagAttributeCollection), 1198581088, 8), path, 930, 'Ͽ'));
            // 150 or 125 means the server is opening, or already has open, the data connection;
            // anything else fails before any data is read.
            if (state.i != 150 && state.i != 125)
            {
                throw new IOException(ConnectionApi.GetSubstring<string>(state.a, 4, 204, 225));
            }
            responseText = PreferencesPanel3.LookupString(1421701379, 2, 0L);
            int count;
            do
            {
                // Keeps reading while each receive fills the whole buffer; a shorter read ends the
                // loop. For example, 512 then 200 bytes gives two passes.
                count = FrameHeader.ReceiveData<Socket>(dataSocket, state.jh, state.jh.Length, SocketFlags.None, 844, '͔');
                responseText = PatternMatches.ConcatStrings<string, string>(responseText, CookieEditForm.DecodeBytes<Encoding>(encoding, state.jh, 0, count, 635, 'ɼ'), 138, '×');
            }
            while (count >= state.jh.Length);
            string[] lines = TextProcessingException.SplitText<string>(responseText, new char[] { '\n' }, 374, 284);
            InteropHelpers2.CloseSocket<Socket>(dataSocket, 14, 't');
            // After the data socket closes the server sends a second reply on the control
            // connection, and 226 confirms the transfer completed.
            ReadReply();
            if (state.i != 226)
            {
                throw new IOException(state.a.Substring(4));
            }
            return lines;
        }

        /// <summary>
        /// Asks the server, not the local disk, for the size of path. 213 is the file status reply,
        /// and the number after the code is parsed and returned.
        /// </summary>
        public long GetLocalFileSize(string path)
        {
            if (!state.B)
            {
                Connect();
            }
            SendCommand(PatternMatches.ConcatStrings<string, string>(FeatureSettings.DecodeStringEntry('\u009F', 9, 334944537, 3), path, 708, 'ʙ'));
            if (state.i != 213)
            {
                throw new IOException(state.a.Substring(4));
            }
            return DialogHost2.Uw.W<string>(ConnectionApi.GetSubstring<string>(state.a, 4, 122, 87), 47, 100);
        }

        /// <summary>
        /// Opens the control connection and logs in; on success it sets state.B, which makes later
        /// calls skip this method.
        /// </summary>
        public void Connect()
        {
            state.E = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Resolves the host by DNS and uses the first address returned, with an IPv4 TCP
            // socket.
            IPEndPoint endPoint = new IPEndPoint(SafeNativeHandle.ResolveAddresses<IPHostEntry>(SettingsPanel5.ResolveHost<string>(state.M, 711, 722), 474, 'Ƥ')[0], port);
            try
            {
                ParsingPreferencesControl.ConnectSocket<EndPoint, Socket>(state.E, endPoint, 'ʲ', 'ʷ');
            }
            catch (Exception)
            {
                throw new IOException(FeatureSettings.DecodeStringEntry('f', 11, 334944516, 6));
            }
            // 220 is the server's ready greeting; any other code closes the socket and throws with
            // the text after the code.
            ReadReply();
            if (state.i != 220)
            {
                CloseConnection();
                throw new IOException(ConnectionApi.GetSubstring<string>(state.a, 4, 481, 460));
            }
            // NetworkCredential credentials replace both the default user name and the password in
            // state.q.
            if (LinkTagPanel.GetCredentials<WebRequest>(this, '\u00AD', 210) != null && LinkTagPanel.GetCredentials<WebRequest>(this, 'Ͽ', 896) is NetworkCredential)
            {
                NetworkCredential credential = (NetworkCredential)LinkTagPanel.GetCredentials<WebRequest>(this, 'Ř', 295);
                userName = CollectionUtil.GetUserName<NetworkCredential>(credential, 237, 'ô');
                state.q = UrlFilter.GetPassword<NetworkCredential>(credential, 12, 44);
            }
            // After the user name, 230 means logged in with no password and 331 means a password
            // is required; other codes reset the connection.
            SendCommand(PatternMatches.ConcatStrings<string, string>(FeatureSettings.DecodeStringEntry('"', 25, 334944749, 3), userName, 465, 'ƌ'));
            if (state.i != 331 && state.i != 230)
            {
                ResetConnection();
                throw new IOException(ConnectionApi.GetSubstring<string>(state.a, 4, 195, 238));
            }
            if (state.i != 230)
            {
                SendCommand(MessageReporter.y(1330111322, null, 8) + state.q);
                // 230 or 202 both count as a finished login, and any other reply drops the control
                // socket.
                if (state.i != 230 && state.i != 202)
                {
                    ResetConnection();
                    throw new IOException(state.a.Substring(4));
                }
            }
            state.B = true;
        }

        /// <summary>
        /// Sends one of two mode commands chosen by enabled and requires reply 200.
        /// </summary>
        public void SetPassiveMode(bool enabled)
        {
            if (enabled)
            {
                SendCommand(FlatStyleApplier.DecryptCachedString(null, typeof(FrameHeader), 1198581088, 0));
            }
            else
            {
                SendCommand(SettingsXml.DecodeString(4, '7', 86948104, null));
            }
            if (state.i != 200)
            {
                throw new IOException(ConnectionApi.GetSubstring<string>(state.a, 4, 681, 644));
            }
        }

        /// <summary>
        /// Downloads remotePath through TransferFile with resume off and a fixed local path value.
        /// </summary>
        public void Retrieve(string remotePath)
        {
            TransferFile(remotePath, PreferencesPanel3.LookupString(1421701381, 4, 2L), false);
        }

        public void Send(string remotePath, bool resume)
        {
            TransferFile(remotePath, PreferencesPanel3.LookupString(1421701380, 5, 9L), resume);
        }

        public void PutFile(string remotePath, string localPath)
        {
            TransferFile(remotePath, localPath, false);
        }

        /// <summary>
        /// Downloads remotePath into localPath over a passive data connection, optionally
        /// continuing from the current local file length.
        /// </summary>
        public void TransferFile(string remotePath, string localPath, bool resume)
        {
            if (!state.B)
            {
                Connect();
            }
            SetPassiveMode(true);
            // When localPath matches the decoded value, the remote path is reused as the local
            // file name.
            if (UpdateChecker.MatchString<string, string>(localPath, PreferencesPanel3.LookupString(1421701385, 8, 6L), 13, 110))
            {
                localPath = remotePath;
            }
            // Creates an empty file first, because the stream below opens with FileMode.Open and
            // would fail on a missing file.
            if (!UpdateChecker.FileExists<string>(localPath, 625, 609))
            {
                TextProcessingException.CloseStream<Stream>(ConsentForm.CreateFile<string>(localPath, 702, 687), 15, 107);
            }
            FileStream fileStream = new FileStream(localPath, FileMode.Open);
            Socket dataSocket = z();
            long offset = 0L;
            // Resume offset is the local file size. If the server accepts it with 350 the stream
            // seeks there, so 4096 existing bytes means writing starts at byte 4096; any other
            // reply drops back to 0.
            if (resume)
            {
                offset = ConnectionApi.GetStreamSize<Stream>(fileStream, 809, 881);
                if (offset > 0L)
                {
                    SendCommand(MapSettings.k<object, object>(SettingsXml.DecodeString(8, '\u001A', 86948111, null), offset, 198, 247));
                    if (state.i == 350)
                    {
                        MessageReporter.FD<Stream>(fileStream, offset, SeekOrigin.Begin, '˧', 766);
                    }
                    else
                    {
                        offset = 0L;
                    }
                }
            }
            // Without an accepted offset the local file is truncated and rewritten from the start.
            if (offset <= 0L)
            {
                fileStream.SetLength(0L);
            }
            SendCommand(PatternMatches.ConcatStrings<string, string>(SafeNativeHandle.DecodeString(994728813, localPath, 3), remotePath, 204, '\u0091'));
            if (state.i != 150 && state.i != 125)
            {
                throw new IOException(ConnectionApi.GetSubstring<string>(state.a, 4, 57, 20));
            }
            // Writes each chunk as received and stops only when a receive returns 0, meaning the
            // server closed the data connection.
            do
            {
                bytesRead = FrameHeader.ReceiveData<Socket>(dataSocket, state.jh, state.jh.Length, SocketFlags.None, 844, '͔');
                BuilderAppender.O<Stream>(fileStream, state.jh, 0, bytesRead, 854, '͞');
            }
            while (bytesRead > 0);
            fileStream.Close();
            if (dataSocket.Connected)
            {
                dataSocket.Close();
            }
            // 226 or 250 on the control connection confirms the server finished the transfer.
            ReadReply();
            if (state.i != 226 && state.i != 250)
            {
                throw new IOException(state.a.Substring(4));
            }
        }

        public void Open(string localPath)
        {
            OpenStream(localPath, false);
        }

        /// <summary>
        /// Uploads localPath over a passive data connection, optionally skipping the bytes the
        /// server already holds.
        /// </summary>
        public void OpenStream(string localPath, bool resume)
        {
            if (!state.B)
            {
                Connect();
            }
            Socket dataSocket = z();
            long offset = 0L;
            // Resume asks the server for the file's size. Any failure, including a non-213 reply,
            // leaves offset at 0 so the whole file is sent.
            if (resume)
            {
                try
                {
                    SetPassiveMode(true);
                    offset = GetLocalFileSize(localPath);
                }
                catch (Exception)
                {
                    offset = 0L;
                }
            }
            // The offset is kept only if the server answers 350; otherwise the upload restarts
            // from byte 0.
            if (offset > 0L)
            {
                SendCommand(MapSettings.k<object, object>(SettingsXml.DecodeString(5, 'Ë', 86948098, null), offset, 231, 214));
                if (state.i != 350)
                {
                    offset = 0L;
                }
            }
            SendCommand(PatternMatches.ConcatStrings<string, string>(FeatureSettings.DecodeStringEntry('Ø', 31, 334944720, 6), ExtendedSettings.D<string>(localPath, '+', 'A'), 582, 'ț'));
            if (state.i != 125 && state.i != 150)
            {
                throw new IOException(ConnectionApi.GetSubstring<string>(state.a, 4, 928, 909));
            }
            // Opened only after the server has accepted the transfer with 125 or 150.
            FileStream fileStream = new FileStream(localPath, FileMode.Open);
            if (offset != 0L)
            {
                MessageReporter.FD<Stream>(fileStream, offset, SeekOrigin.Begin, 'Ř', 321);
            }
            // Sends the file in buffer-sized chunks until a read returns 0. With 1024 bytes
            // already on the server and a 3000-byte file, it seeks to 1024 and sends 512, 512, 512
            // and 440 bytes.
            bytesRead = ImageResources.ReadChunk<Stream>(fileStream, state.jh, 0, state.jh.Length, 123, 'h');
            while (bytesRead > 0)
            {
                ControlLayout.A<Socket>(dataSocket, state.jh, bytesRead, SocketFlags.None, 29, 95);
                bytesRead = ImageResources.ReadChunk<Stream>(fileStream, state.jh, 0, state.jh.Length, 123, 'h');
            }
            TextProcessingException.CloseStream<Stream>(fileStream, 376, 284);
            if (AsyncHelpers.AsyncState.IsSocketConnected<Socket>(dataSocket, ' ', 123))
            {
                dataSocket.Close();
            }
            // Reads the completion reply only after the data socket is closed; 226 or 250 means
            // success.
            ReadReply();
            if (state.i != 226 && state.i != 250)
            {
                throw new IOException(state.a.Substring(4));
            }
        }

        /// <summary>
        /// Sends one command with path and requires reply 250.
        /// </summary>
        public void Delete(string path)
        {
            if (!state.B)
            {
                Connect();
            }
            SendCommand(PatternMatches.ConcatStrings<string, string>(PreferencesPanel3.LookupString(1421697359, 5, 1L), path, 29, '@'));
            if (state.i != 250)
            {
                throw new IOException(ConnectionApi.GetSubstring<string>(state.a, 4, 375, 346));
            }
        }

        /// <summary>
        /// Two-step command pair: the first, with oldName, must return 350 (pending further
        /// information), and the second, with newName, must return 250.
        /// </summary>
        public void Rename(string oldName, string newName)
        {
            if (!state.B)
            {
                Connect();
            }
            SendCommand(PatternMatches.ConcatStrings<string, string>(FeatureSettings.DecodeStringEntry('¼', 31, 334944734, 0), oldName, 316, 'š'));
            if (state.i != 350)
            {
                throw new IOException(ConnectionApi.GetSubstring<string>(state.a, 4, 971, 998));
            }
            SendCommand(PatternMatches.ConcatStrings<string, string>(PreferencesPanel3.LookupString(1421697398, 4, 5L), newName, 717, 'ʐ'));
            if (state.i != 250)
            {
                throw new IOException(state.a.Substring(4));
            }
        }

        /// <summary>
        /// Succeeds only on reply 250; any other code, success codes included, throws.
        /// </summary>
        public void MakeDirectory(string path)
        {
            if (!state.B)
            {
                Connect();
            }
            SendCommand(PatternMatches.ConcatStrings<string, string>(SettingsXml.DecodeString(5, 'L', 86948122, null), path, 763, 'ʦ'));
            if (state.i != 250)
            {
                throw new IOException(ConnectionApi.GetSubstring<string>(state.a, 4, 232, 197));
            }
        }

        public void RemoveDirectory(string path)
        {
            if (!state.B)
            {
                Connect();
            }
            SendCommand(PatternMatches.ConcatStrings<string, string>(FlatStyleApplier.DecryptCachedString(null, typeof(Jp), 1198581111, 0), path, 231, 'º'));
            if (state.i != 250)
            {
                throw new IOException(ConnectionApi.GetSubstring<string>(state.a, 4, 493, 448));
            }
        }

        /// <summary>
        /// Returns at once without connecting when path matches the decoded value.
        /// </summary>
        public void ChangeDirectory(string path)
        {
            if (UpdateChecker.MatchString<string, string>(path, BindingLookup.P('õ', 1284315813, typeof(LoadContext), 7), 982, 949))
            {
                return;
            }
            if (!state.B)
            {
                Connect();
            }
            SendCommand(PatternMatches.ConcatStrings<string, string>(MessageReporter.y(1330111324, null, 6), path, 466, 'Ə'));
            if (state.i != 250)
            {
                throw new IOException(ConnectionApi.GetSubstring<string>(state.a, 4, 515, 558));
            }
            // Only a directory the server accepted with 250 is stored, so GetSavePath reports the
            // last successful change.
            savePath = path;
        }

        /// <summary>
        /// Closes the GetResponse data socket, sends one last command if a control socket exists,
        /// then drops the control socket. All exceptions are swallowed, so it can run on a broken
        /// connection.
        /// </summary>
        public void CloseConnection()
        {
            try
            {
                if (ActiveSocket != null && AsyncHelpers.AsyncState.IsSocketConnected<Socket>(ActiveSocket, 'ș', 578))
                {
                    InteropHelpers2.CloseSocket<Socket>(ActiveSocket, 704, 'ʺ');
                    ActiveSocket = null;
                }
            }
            catch (Exception)
            {
            }
            // ResetConnection runs inside this try even when sending the final command fails, but
            // an exception from the send skips it.
            try
            {
                if (state.E != null)
                {
                    SendCommand(MessageReporter.y(1330111403, null, 8));
                }
                ResetConnection();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes the control socket and clears the logged-in flag, so the next operation calls
        /// Connect again.
        /// </summary>
        private void ResetConnection()
        {
            if (state.E != null)
            {
                InteropHelpers2.CloseSocket<Socket>(state.E, 312, 'ł');
                state.E = null;
            }
            state.B = false;
        }

        /// <summary>
        /// Every command reply passes through here: the full line goes to state.a and its first
        /// three characters, parsed as an integer, to state.i, which callers then test.
        /// </summary>
        private void ReadReply()
        {
            responseText = PreferencesPanel3.LookupString(1421701380, 5, 13L);
            state.a = ReadResponseLine();
            // For example, a reply starting "226" stores 226 in state.i.
            state.i = TimeoutElement.ParseInt<string>(ParsingThreadManager.SliceText<string>(state.a, 0, 3, '«', 'ç'), 554, 591);
        }

        /// <summary>
        /// Receives until a read is shorter than the buffer, then picks one line from the text
        /// gathered so far.
        /// </summary>
        private string ReadResponseLine()
        {
            do
            {
                bytesRead = FrameHeader.ReceiveData<Socket>(state.E, state.jh, state.jh.Length, SocketFlags.None, 232, 'ð');
                responseText = PatternMatches.ConcatStrings<string, string>(responseText, CookieEditForm.DecodeBytes<Encoding>(encoding, state.jh, 0, bytesRead, 760, '˿'), 335, 'Ē');
            }
            while (bytesRead >= state.jh.Length);
            string[] lines = TextProcessingException.SplitText<string>(responseText, new char[] { '\n' }, 535, 637);
            // When the count helper returns more than 2, the second-to-last element of the split
            // is taken. After a trailing newline that is the last complete line, which holds the
            // final code of a multi-line reply.
            if (LinkTagDialog.x<string>(responseText, 73, 'N') > 2)
            {
                responseText = lines[lines.Length - 2];
            }
            else
            {
                responseText = lines[0];
            }
            // The character after the three-digit code is compared with a decoded marker. On a
            // mismatch the method calls itself to receive more data, keeping the text gathered so
            // far.
            if (responseText.Substring(3, 1).Equals(SafeNativeHandle.DecodeString(994725520, null, 2)))
            {
                return responseText;
            }
            return ReadResponseLine();
        }

        /// <summary>
        /// Every command is followed by ReadReply, so state.i and state.a always hold this
        /// command's reply when the method returns.
        /// </summary>
        private void SendCommand(string command)
        {
            if (command != null)
            {
                // Removes carriage returns and line feeds, so a value passed in cannot split into
                // more than one command line.
                command = command.Replace("\r", string.Empty).Replace("\n", string.Empty);
            }
            command = ControlHelpers.ProcessText<string>(command, 871, '̉');
            // Appends a decoded suffix to the command and encodes it before it goes out on the
            // control socket.
            byte[] data = HostDialog.EncodeBytes<Encoding>(PatternRegex.ResolveEncoding(665, 'ʠ'), StringHelperA.j<string>(PatternMatches.ConcatStrings<string, string>(command, MessageReporter.y(1330114778, command, 1), 405, 'ǈ'), '¯', '¶'), 287, 353);
            state.E.Send(data, data.Length, SocketFlags.None);
            ReadReply();
        }

        public Socket GetSocket()
        {
            return ActiveSocket;
        }

        // Opens the data connection in passive mode: PASV answers "227 ... (h1,h2,h3,h4,p1,p2)".
        private Socket z()
        {
            SendCommand("PASV");
            if (state.i != 227)
            {
                throw new IOException(state.a.Substring(4));
            }
            // The six comma-separated numbers are searched for anywhere after the reply code, so
            // the surrounding wording and parentheses do not matter.
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(state.a.Substring(4), @"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)");
            if (!match.Success)
            {
                throw new IOException(state.a.Substring(4));
            }
            IPAddress address = IPAddress.Parse(string.Join(".", new string[] { match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Value, match.Groups[4].Value }));
            // Port is the high byte times 256 plus the low byte; for example p1=19 and p2=137 give
            // 19*256+137=5001.
            int dataPort = int.Parse(match.Groups[5].Value) * 256 + int.Parse(match.Groups[6].Value);
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                socket.Connect(new IPEndPoint(address, dataPort));
            }
            catch (Exception)
            {
                // The failed socket is closed before the IOException is thrown, so it is not left
                // open.
                socket.Close();
                throw new IOException(FeatureSettings.DecodeStringEntry('f', 11, 334944516, 6));
            }
            return socket;
        }

        public override void Abort()
        {
            CloseConnection();
        }

        /// <summary>
        /// Logs in if needed, opens a data socket kept in ActiveSocket, and starts a transfer of
        /// the request URI's local path, returning a response bound to this request.
        /// </summary>
        public override WebResponse GetResponse()
        {
            if (!state.B)
            {
                Connect();
            }
            SetPassiveMode(true);
            ActiveSocket = z();
            // With ResumeFrom at 0 or more, an accepted offset (350) lowers ContentLength by that
            // offset; for example 1000 with ResumeFrom 400 becomes 600.
            if (ResumeOffset > -1L)
            {
                SendCommand(MapSettings.k<object, object>(SettingsXml.DecodeString(8, 'P', 86948111, null), ResumeOffset, 777, 824));
                if (state.i == 350)
                {
                    PatternMatches.FilteredEnumerator.SetContentLength<WebRequest>(this, WindowController.GetContentLength<WebRequest>(this, 'ǆ', 'ǫ') - ResumeOffset, 426, 386);
                }
            }
            // 150 or 125 means the data transfer has started; any other code throws WebException
            // rather than IOException.
            SendCommand(PatternMatches.ConcatStrings<string, string>(SafeNativeHandle.DecodeString(994728811, null, 5), BrowserHelper.GetLocalPath<Uri>(RequestTarget, 887, 799), 867, '̾'));
            if (state.i != 150 && state.i != 125)
            {
                throw new WebException(state.a.Substring(4));
            }
            return new WebResponse2(this);
        }

        static FtpWebRequest()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
            // Runs before any instance constructor, so every instance buffer has 512 bytes.
            bufferSize = 512;
        }
    }
}
