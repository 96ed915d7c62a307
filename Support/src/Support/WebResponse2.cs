/*
 * Adapts a connection object to the System.Net.WebResponse contract. Length, URI and stream come
 * from the wrapped connection, while content type and headers are kept locally. Two static helpers
 * create a directory from a generically typed path and set one of two HttpWebRequest flags.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Support
{
    public class WebResponse2 : System.Net.WebResponse
    {
        protected Uri requestUri;
        protected FtpWebRequest connection;
        protected NetworkStream responseStream;

        protected long declaredLength = -1L;
        protected string contentTypeValue = "";
        protected WebHeaderCollection responseHeaders = new WebHeaderCollection();

        public WebResponse2(FtpWebRequest connection)
        {
            this.connection = connection;
        }

        public override long ContentLength
        {
            get { return connection.ContentLength; }
            set { declaredLength = value; }
        }

        public override string ContentType
        {
            get { return contentTypeValue; }
            set { contentTypeValue = value; }
        }

        public override Uri ResponseUri
        {
            get { return connection.RequestUri; }
        }

        public override WebHeaderCollection Headers
        {
            get { return responseHeaders; }
        }

        /// <summary>
        /// Closes the connection before the stream. Each step is skipped when its field is null, so
        /// calling Close before GetResponseStream only closes the connection.
        /// </summary>
        public override void Close()
        {
            if (connection != null)
                connection.CloseConnection();
            if (responseStream != null)
                responseStream.Close();
        }

        /// <summary>
        /// Each call wraps the connection's socket in a new NetworkStream and overwrites the stored
        /// one, so Close only reaches the latest stream.
        /// </summary>
        public override Stream GetResponseStream()
        {
            responseStream = new NetworkStream(connection.GetSocket());
            return responseStream;
        }

        internal static DirectoryInfo EnsureDirectory<T0>(T0 path, int key1, char key2) where T0 : class
        {
            // The double cast succeeds only for a string or null; any other reference type throws
            // InvalidCastException.
            return Directory.CreateDirectory((string)(object)path);
        }

        internal static void ApplyRequestOptions<T0>(T0 request, bool value, char key1, int key2) where T0 : HttpWebRequest
        {
            // Example: '0' (48) with 31 gives 48 ^ 31 = 47, so KeepAlive is set; any other pair
            // sets Pipelined instead.
            if ((key1 ^ key2) - 47 == 0)
            {
                request.KeepAlive = value;
            }
            else
            {
                request.Pipelined = value;
            }
        }

        internal struct LabelHolder
        {
            internal System.Windows.Forms.Label M;
        }
    }
}
