/*
 * Reports program events to remote HTTP endpoints by building GET query strings in constructors,
 * so creating the object does the send. The parameterless, string and bool constructors share one
 * pattern. Each returns at once in dev builds, then appends version, freeware flag, registration
 * and OS values passed through cleanURL. It then sends the request, closes the response and
 * swallows every exception, so a failed report does not reach the caller.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace dalvorix
{
    public class UsageSender
    {
        /// <summary>
        /// Spaces become %20, and '.', '&amp;', '/' and apostrophes become '_', so a value cannot
        /// start a new query parameter; "v1.2 beta" becomes "v1_2%20beta". A null url throws, which
        /// the constructors' catch blocks absorb.
        /// </summary>
        public static string cleanURL(string url)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < url.Length; i++)
            {
                if (url[i] == ' ')
                {
                    sb.Append("%20");
                }
                else
                {
                    if (url[i] == '.' || url[i] == '&' || url[i] == '/' || url[i] == '\'' || url[i] == ' ')
                        sb.Append("_");
                    else
                        sb.Append(url[i]);
                }
            }
            return sb.ToString();
        }

        public UsageSender(string remtext, DateTime dt)
        {
            StringBuilder sb = new StringBuilder("http://usage.example/reminders.asp?reminder=");
            sb.Append(cleanURL(remtext));
            sb.Append("&email=");
        }
        /// <summary>
        /// Sends an error report to StaticUtils.ErrorURL with the text in the error parameter.
        /// Unlike the usage ping, it omits the email and uses DefaultCredentials.
        /// </summary>
        public UsageSender(string err)
        {
            try
            {
                if (StaticUtils.IsDev) return;

                StringBuilder sb = new StringBuilder(StaticUtils.ErrorURL);
                sb.Append("?version=");
                sb.Append(cleanURL(StaticUtils.VersionNumber));
                sb.Append("&freeware=");
                // A bool is appended as True or False.
                sb.Append(StaticUtils.IsFreeware);
                sb.Append("&os=");
                sb.Append(cleanURL(StaticUtils.getOS()));
                sb.Append("&regto=");
                sb.Append(cleanURL(AppGlobals.RegisteredTo));
                sb.Append("&error=");
                sb.Append(cleanURL(err));

                WebRequest wreq = WebRequest.Create(sb.ToString());
                wreq.Credentials = CredentialCache.DefaultCredentials;
                // GetResponse blocks until the server answers or the request fails; the response
                // is closed unread.
                HttpWebResponse response = (HttpWebResponse)wreq.GetResponse();
                response.Close();
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Sends a usage ping to StaticUtils.UsageURL carrying the registration name, email and OS.
        /// </summary>
        public UsageSender()
        {
            try
            {
                if (StaticUtils.IsDev) return;

                StringBuilder sb = new StringBuilder(StaticUtils.UsageURL);
                sb.Append("?version=");
                sb.Append(cleanURL(StaticUtils.VersionNumber));
                sb.Append("&freeware=");
                sb.Append(StaticUtils.IsFreeware);
                sb.Append("&regto=");
                sb.Append(cleanURL(AppGlobals.RegisteredTo));
                sb.Append("&email=");
                sb.Append(cleanURL(AppGlobals.RegToEmail));
                sb.Append("&os=");
                sb.Append(cleanURL(StaticUtils.getOS()));

                WebRequest wreq = WebRequest.Create(sb.ToString());
                wreq.Credentials = CredentialCache.DefaultNetworkCredentials;

                HttpWebResponse response = (HttpWebResponse)wreq.GetResponse();
                response.Close();
            }

            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sends the same ping as the parameterless constructor plus a quit flag, written as True
        /// or False.
        /// </summary>
        public UsageSender(bool quit)
        {

            try
            {
                if (StaticUtils.IsDev) return;

                StringBuilder sb = new StringBuilder(StaticUtils.UsageURL);
                sb.Append("?version=");
                sb.Append(cleanURL(StaticUtils.VersionNumber));
                sb.Append("&freeware=");
                sb.Append(StaticUtils.IsFreeware);
                sb.Append("&quit=");
                sb.Append(quit);
                sb.Append("&regto=");
                sb.Append(cleanURL(AppGlobals.RegisteredTo));
                sb.Append("&email=");
                sb.Append(cleanURL(AppGlobals.RegToEmail));
                sb.Append("&os=");
                sb.Append(cleanURL(StaticUtils.getOS()));

                WebRequest wreq = WebRequest.Create(sb.ToString());
                wreq.Credentials = CredentialCache.DefaultNetworkCredentials;
                HttpWebResponse response = (HttpWebResponse)wreq.GetResponse();
                response.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
