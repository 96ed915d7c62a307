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

        public override void Close()
        {
            if (connection != null)
                connection.CloseConnection();
            if (responseStream != null)
                responseStream.Close();
        }

        public override Stream GetResponseStream()
        {
            responseStream = new NetworkStream(connection.GetSocket());
            return responseStream;
        }
    }
}
