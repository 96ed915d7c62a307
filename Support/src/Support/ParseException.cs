/*
 * Exception with the Ascending code whose source text comes from RegistryAccess.DecodeString; the
 * string constructor skips that lookup.
 */
namespace Support
{
    public class ParseException : FaultException
    {
        internal ParseException() : base(SortOrder2.Ascending)
        {
        }

        internal ParseException(string s) : base(s, SortOrder2.Ascending)
        {
        }

        internal override string DescribeSource()
        {
            return RegistryAccess.DecodeString(605065067, 0, null);
        }
    }
}
