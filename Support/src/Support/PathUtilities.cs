using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Web;
using System.Web.Mail;
using Website_Ripper_Copier;
using RuntimeRSAExample;
using Velrinia.WebSpider;
namespace Support
{
    public static class PathUtilities
    {
        public static string ReplaceInvalidChars(string text, char replacement)
        {
            if(text==null)
                return null;
            char[] chars = text.ToCharArray();
            for(int i = 0; i < chars.Length; i++)
            {
                switch(chars[i])
                {
                    case '\\':
                    case '/':
                    case ':':
                    case '*':
                    case '?':
                    case '"':
                    case '<':
                    case '>':
                    case '|':
                        chars[i] = replacement;
                        break;
                }
            }
            return new string(chars);
        }

        public static string GetPathTail(string path)
        {
            int index = path.Trim().LastIndexOf(PathLimits.PathSeparator);
            if(index == -1)
            {
                if(path.Length == 0)
                {
                    return null;
                }
                return path;
            }
            if(index + 1 == path.Length)
            {
                return null;
            }
            return path.Substring(index + 1);
        }

        public static string ExtractFileName(string url)
        {
            int index = url.IndexOf(':');
            if(index != -1)
            {
                url = url.Substring(index + 3);
            }
            index = url.LastIndexOf('#');
            if(index != -1)
            {
                url = url.Substring(0, index);
            }
            index = url.LastIndexOf('?');
            if(index != -1)
            {
                url = url.Substring(0, index);
            }

            string name = url.Substring(url.LastIndexOf('/') + 1).Trim();

            if(name.Length > 0)
            {
                return name;
            }
            return null;
        }

        public static bool IsWellFormedPath(string url)
        {
            int colon = url.IndexOf(':');

            if(colon == -1)
            {
                return false;
            }

            if(colon >= 12)
            {
                return false;
            }

            int query = url.IndexOf('?');
            if(query == -1)
            {
                return true;
            }
            if(colon < query)
            {
                return true;
            }
            return false;
        }

        public static string StripLeadingSlash(ref string url)
        {
            string prefix = "./";
            if(url.StartsWith(prefix))
            {
                url = url.Substring(2);
                return url;
            }
            return url;
        }

        public static string ResolveRelativePath(string baseUrl, string fileName, string link)
        {
            if(link.Length == 0)
            {
                return baseUrl;
            }
            if(link.StartsWith("#"))
            {
                return baseUrl;
            }
            if(link.StartsWith("//"))
            {
                return baseUrl.Substring(0, baseUrl.IndexOf(':') + 1) + link;
            }
            int levels = 0;
            int hostStart = baseUrl.IndexOf(':') + 2;
            baseUrl = baseUrl.TrimEnd(new char[] { '/' });
            if(link.StartsWith("/"))
            {
                int hostEnd = baseUrl.IndexOf('/', hostStart + 1);
                if(hostEnd != -1)
                {
                    return baseUrl.Substring(0, hostEnd) + link;
                }
                return baseUrl + link;
            }
            while(StripLeadingSlash(ref link).StartsWith("../"))
            {
                link = link.Substring(3);
                levels++;
            }
            while(levels != 0)
            {
                int slash = baseUrl.LastIndexOf('/');
                if(slash == hostStart || slash == -1)
                {
                    break;
                }
                baseUrl = baseUrl.Substring(0, slash);
                levels--;
            }

            if(fileName != null && link.Length > 0 && link[0] == '?')
            {
                link = fileName + link;
            }

            return baseUrl + "/" + link;
        }

        public static string GetDirectoryUrl(string url, bool isDirectory)
        {
            int index = url.LastIndexOf('#');

            if(index != -1)
            {
                url = url.Substring(0, index);
            }
            index = url.LastIndexOf('?');

            if(index != -1)
            {
                url = url.Substring(0, index);
                return url.Substring(0, url.LastIndexOf('/') + 1);
            }

            if(url[url.Length - 1] == '/')
            {
                return url;
            }

            int dot = url.LastIndexOf('.');
            int slash = url.LastIndexOf('/');
            int colon = url.IndexOf(':');

            if(slash == colon + 2)
            {
                return url + "/";
            }

            if(isDirectory)
            {
                return url + "/";
            }

            if(slash < dot)
            {
                return url.Substring(0, slash + 1);
            }

            return url + "/";
        }

        public static string GetParentPath(string url)
        {
            char[] separators = { '/' };
            url = url.TrimEnd(separators);
            int start = url.IndexOf(':') + 3;
            int end = url.IndexOf('/', start);
            if(end != -1)
            {
                return url.Substring(0, end);
            }
            return url;
        }

        internal static string GetUriHost<T0>(T0 uri, int key, int check) where T0 : Uri
        {
            return uri.Host;
        }
    }
}
