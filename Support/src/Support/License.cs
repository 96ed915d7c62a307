using System;

namespace Support
{
    /// <summary>
    /// A license token as read from one tab-separated line.
    /// </summary>
    internal struct TokenRecord
    {
        public long Stamp;
        public string Digest;
        public string Origin;
        public FileTypeInfo Category;
        public string Source;
        public ExceptionKey Severity;
        public long Number;
        public string Signature;

        internal TokenRecord(ExceptionKey severity, FileTypeInfo category, long number, string origin, string source, long stamp, string digest, string signature)
        {
            Severity = severity;
            Origin = origin;
            Source = source;
            Digest = digest;
            Stamp = stamp;
            Category = category;
            Number = number;
            Signature = signature;
        }

        /// <summary>
        /// Parses a token line whose fields are separated by tabs.
        /// </summary>
        /// <param name="digest">Digest stored with the token.</param>
        /// <param name="stamp">The expected time stamp.</param>
        /// <param name="line">The line holding the token fields.</param>
        /// <returns>The parsed token.</returns>
        public static TokenRecord Parse(string digest, long stamp, string line)
        {
            // Field order on the line is severity, category, number, origin, source, base64 stamp,
            // signature.
            string[] fields = line.Split(new char[] { '\t' });

            if (fields.Length < 2)
                throw new Exception();

            ExceptionKey severity = (ExceptionKey)byte.Parse(fields[0]);
            // Only severity zero is accepted; any other value rejects the whole line.
            if ((byte)severity != 0)
                throw new Exception();

            // The stamp field must decode to at least eight bytes, read in the machine's byte
            // order.
            long tokenStamp = BitConverter.ToInt64(Convert.FromBase64String(fields[5]), 0);

            // An exact stamp match passes without consulting FrameHeader.
            if (tokenStamp != stamp && !FrameHeader.Create(stamp).Accepts(tokenStamp))
                throw new SystemHelpers.ObjectHelpers();

            // The digest comes from the caller, not from the line.
            return new TokenRecord(severity, (FileTypeInfo)byte.Parse(fields[1]), long.Parse(fields[2]), fields[3], fields[4], tokenStamp, digest, fields[6]);
        }
    }
}
