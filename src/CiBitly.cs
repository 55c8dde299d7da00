/*
 * Sends a bit.ly v3 shorten request built from three appSettings values and the given URL, each
 * percent-escaped, and asks for a plain-text reply. It returns the trimmed reply body, or an empty
 * string when anything throws, including the WebException that WebClient raises for an HTTP error
 * status.
 */
using System;
using System.Configuration;
using System.Net;

namespace CiTwitP
{
    /// <summary>
    /// bit.lyによるURL短縮
    /// </summary>
    public static class CiBitly
    {
        /// <summary>
        /// URLを短縮する
        /// </summary>
        /// <param name="strUrl">短縮するURL</param>
        /// <returns>短縮URL(失敗時は"")</returns>
        public static string Shoten(string strUrl)
        {
            string strRequest = ConfigurationManager.AppSettings["BitlyApiUrl"] + "v3/shorten?login=" + Uri.EscapeDataString(ConfigurationManager.AppSettings["BitlyLogin"])
                + "&apiKey=" + Uri.EscapeDataString(ConfigurationManager.AppSettings["BitlyApiKey"])
                + "&longUrl=" + Uri.EscapeDataString(strUrl) + "&format=txt";
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // Trim strips surrounding whitespace, such as a line break after the short
                    // URL, so only the URL itself is returned.
                    return wc.DownloadString(strRequest).Trim();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
