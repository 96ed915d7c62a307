namespace Support
{
    using System;
    using System.Text;

    public class EncodingResolver
    {
        public static readonly Encoding DefaultEncoding = InteropHelpers.ResolveEncoding(988, '\u03DF');

        public static bool IsDefaultEncoding(Encoding encoding)
        {
            return encoding == EncodingResolver.DefaultEncoding;
        }

        public static Encoding ResolveEncoding(string name, string alternate)
        {
            if (name == null)
            {
                name = "*";
            }

            if (alternate == null)
            {
                alternate = "*";
            }

            if (name.Equals("*"))
            {
                if (alternate.Equals("*"))
                {
                    return EncodingResolver.DefaultEncoding;
                }
            }
            else
            {
                try
                {
                    return Encoding.GetEncoding(name);
                }
                catch
                {
                }

                try
                {
                    return Encoding.GetEncoding(name);
                }
                catch
                {
                }

                try
                {
                    return Encoding.GetEncoding(name);
                }
                catch
                {
                }
            }

            try
            {
                string normalized;

                normalized = name.ToLower().Trim();

                if (normalized == "x-user-defined")
                {
                    name = "utf-8";
                }
                else if (normalized == "euc-kr"
                    || normalized == "ks_c_5601"
                    || normalized == "ks_c_5061-1987"
                    || normalized == "ks_c_5061-1989"
                    || normalized == "ksc5601")
                {
                    name = "ks_c_5601-1987";
                }
                else if (normalized == "gb2312"
                    || normalized == "iso-ir-58")
                {
                    name = "gb2312";
                }
                else if (normalized == "iso-8859-8"
                   || normalized == "iso-8859-8-i")
                {
                    name = "utf-8";
                }
                else if (normalized == "windows-949"
                    || normalized == "ks_c_5601-1987")
                {
                    name = "ks_c_5601-1987";
                }
                else if (normalized == "x-mac-roman")
                {
                    name = "macintosh";
                }
                else if (normalized == "ks_c_5861-1992")
                {
                    name = "utf-8";
                }
                else if (normalized == "5601")
                {
                    name = "utf-8";
                }
                else if (normalized == "euckr"
                    || normalized == "euc_kr")
                {
                    name = "ks_c_5601-1987";
                }
                else if (normalized.EndsWith("shift"))
                {
                    name = "shift_jis";
                }
                else if (normalized.EndsWith("utf-8"))
                {
                    name = "utf-8";
                }
                else if (normalized.Equals("shift-jis"))
                {
                    name = "shift_jis";
                }
                else if (normalized.EndsWith("sjis"))
                {
                    name = "shift_jis";
                }
                else if (normalized.EndsWith("utf8"))
                {
                    name = "utf-8";
                }
                else if (normalized.Equals("shift_jis"))
                {
                    name = "shift_jis";
                }
                else if (normalized.EndsWith("utf-n"))
                {
                    name = "utf-8";
                }
                else if (normalized.EndsWith("utf-s"))
                {
                    name = "utf-8";
                }
                else if (normalized.EndsWith("windows-8"))
                {
                    name = "utf-8";
                }
                else if (normalized.EndsWith("windows-6"))
                {
                    name = "utf-8";
                }
                else if (normalized.EndsWith("windows-7"))
                {
                    name = "utf-8";
                }
                else if (normalized.EndsWith("windows-3"))
                {
                    name = "utf-8";
                }
                else if (normalized.EndsWith("windows-5"))
                {
                    name = "utf-8";
                }
                else if (normalized.EndsWith("windows-2"))
                {
                    name = "utf-8";
                }
                else if (normalized.EndsWith("utf-g"))
                {
                    name = "utf-8";
                }
                else if (normalized.EndsWith("utf-c"))
                {
                    name = "utf-8";
                }
                else if (normalized.EndsWith("korean"))
                {
                    name = "ks_c_5601-1987";
                }
                else if (normalized.Equals("big5"))
                {
                    name = "utf-8";
                }
                else if (normalized.Equals("utf7"))
                {
                    name = "utf-8";
                }
                else
                {
                    name = "*";
                }

                return Encoding.GetEncoding(name);
            }
            catch
            {
            }

            return EncodingResolver.DefaultEncoding;
        }
    }
}
