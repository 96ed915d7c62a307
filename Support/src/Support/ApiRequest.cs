namespace Support
{
    using System;
    using System.Collections.Specialized;
    using System.Management;

    public class ApiRequest
    {
        public RequestContext Session;

        public string ClientId;

        public string ProductName;

        public string DeviceName;

        public string Locale;

        public string Token;

        public long Timestamp;

        public string Channel;

        public string Referrer;

        public string Nonce;

        internal string Payload;

        private static readonly char Separator = '\n';

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiRequest"/> class.
        /// </summary>
        public ApiRequest(RequestContext session, string clientId, string productName, string deviceName, string locale, string token, long timestamp, string channel, string referrer, string nonce)
        {
            this.Session = session;
            this.ClientId = clientId;
            this.ProductName = productName;
            this.DeviceName = deviceName;
            this.Locale = locale;
            this.Token = token;
            this.Timestamp = timestamp;
            this.Channel = channel;
            this.Referrer = referrer;
            this.Nonce = nonce;
            this.Payload = null;
        }

        public static string GetOsVersion()
        {
            return Environment.OSVersion.Version.Major + "." + Environment.OSVersion.Version.Minor;
        }

        public static long GetUnixTime()
        {
            return HardwareFingerprint.ComputeFingerprint();
        }

        public static string GetHardwareId()
        {
            try
            {
                object managementObjectSearcher = new ManagementObjectSearcher("Select ProcessorId From Win32_processor");
                foreach (var managementBaseObject in (ManagementObjectCollection)((ManagementObjectSearcher)managementObjectSearcher).Get())
                {
                    var managementObject = (ManagementObject)managementBaseObject;
                    return managementObject["ProcessorId"].ToString();
                }
            }
            catch
            {
            }

            return null;
        }

        public static string BuildUserAgent()
        {
            string agent;

            string hardwareId;
            try
            {
                agent = DialogHost2.BuilderAppender.GetOsName(340, '\u017E');
            }
            catch
            {
                agent = null;
            }

            try
            {
                hardwareId = GetHardwareId();
            }
            catch
            {
                hardwareId = null;
            }

            if (agent == null)
            {
                agent = hardwareId;
            }
            else
            {
                agent = agent + "; " + hardwareId;
            }

            if (agent == null)
            {
                return null;
            }

            agent = agent.Trim();
            if (agent.Length <= 127)
            {
                return agent;
            }

            return agent.Substring(0, 127);
        }

        private static void Scramble(ref string text)
        {
            char[] aChar = text.ToCharArray();
            Helpers.QuickSortRange(ref aChar, 0, aChar.Length - 1, true);
            Helpers.QuickSortRange(ref aChar, 0, (aChar.Length - 1) / 2, false);
            Helpers.QuickSortRange(ref aChar, (aChar.Length - 1) / 2, aChar.Length - 1, true);
            text = new String(aChar);
        }

        private string ComposeData()
        {
            string data;
            {
                var separator = Separator.ToString();
                data = string.Join(separator, this.Timestamp.ToString(), this.Token, this.Referrer, this.Locale, this.Channel, this.Nonce);
            }

            ApiRequest.Scramble(ref data);
            return data;
        }

        public NameValueCollection BuildParameters(RequestContext context)
        {
            var qscol = new NameValueCollection();

            qscol.Add("t", ((byte)context).ToString());
            qscol.Add("a", ClientId);
            qscol.Add("r", ProductName);
            qscol.Add("v", DeviceName);
            qscol.Add("d", ComposeData());

            if ((byte)context != 0
                && string.IsNullOrEmpty(this.Referrer) == false)
            {
                qscol["s"] = HelperMethods.HashToBase64(this.Referrer);
            }

            return qscol;
        }
    }
}
