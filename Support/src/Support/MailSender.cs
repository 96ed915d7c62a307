using System;
using System.Collections;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Text;
using System.Web;
using System.Web.Mail;
using Website_Ripper_Copier;
using RuntimeRSAExample;
using Velrinia.WebSpider;
namespace Support
{
    public class MailSender
    {
        public static int DefaultRetryCount
            = 25;
        public static int DefaultPriority
            = 465;

        public static void PopulateMailFields(System.Web.Mail.MailMessage message, string server, int port, bool useSsl, string userName, string password)
        {
            if(System.Environment.Version.Major == 1 && System.Environment.Version.MajorRevision == 0)
            {
                message.BodyEncoding = System.Text.Encoding.UTF8;
                return;
            }
            Hashtable fields = (Hashtable)message.GetType().InvokeMember("Fields", BindingFlags.GetProperty, null, message, null);
            fields["http://schemas.microsoft.com/cdo/configuration/smtpserver"] = server;
            fields["http://schemas.microsoft.com/cdo/configuration/smtpserverport"] = port;
            fields["http://schemas.microsoft.com/cdo/configuration/smtpusessl"] = useSsl ? true : false;
            if(userName != null)
            {
                fields["http://schemas.microsoft.com/cdo/configuration/smtpauthenticate"] = 1;
                fields["http://schemas.microsoft.com/cdo/configuration/sendusername"] = userName;
                fields["http://schemas.microsoft.com/cdo/configuration/sendpassword"] = password;
            }
            if(port == DefaultPriority)
            {
                fields["http://schemas.microsoft.com/cdo/configuration/smtpconnectiontimeout"] = 60;
            }
            else
            {
                fields["http://schemas.microsoft.com/cdo/configuration/smtpconnectiontimeout"] = DefaultRetryCount;
            }
        }

        public static string SendMail(bool configureServer, string server, int port, bool useSsl, string emailAddress, string subject, string userName, string password, string body)
        {
            System.Web.Mail.MailMessage message = new System.Web.Mail.MailMessage();
            message.From = emailAddress;
            message.To = emailAddress;
            message.From = userName;
            if(message.From == null || message.From.StartsWith("sentry") || message.From.IndexOf('@') == -1 || message.From.IndexOf('.') == -1)
            {
                message.From = emailAddress;
            }
            message.Subject = subject;
            message.Body = body;
            SmtpMail.SmtpServer = server;
            try
            {
                if(configureServer || port == DefaultPriority)
                {
                    PopulateMailFields(message, SmtpMail.SmtpServer, port, useSsl, configureServer ? userName : null, password);
                }
                SmtpMail.Send(message);
                return null;
            }
            catch(Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
