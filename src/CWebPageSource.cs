/*
 * Downloads one page over HTTP into the public Source field, using the address in URL and then
 * replacing URL with the address the response actually came from. A caller sets URL, calls
 * GetPageSource, and then reads Source and URL. A failure, or a body with no tag in it, leaves
 * Source empty instead of throwing.
 */
using System;

using System.Net;

using System.Text.RegularExpressions;

namespace Website_Emails_Extractor
{
    class CWebPageSource
    {
        HttpWebRequest request;
        HttpWebResponse response;
        internal string Source = "";
        internal string URL = "";
        internal int DiggLevel = 0;
        System.IO.StreamReader reader = null;
        System.IO.Stream stream = null;
        /// <summary>
        /// Sends a HEAD request and returns true only for status 200. Any exception, including an
        /// error status raised by GetResponse, returns false.
        /// </summary>
        private bool RemoteFileExists(string url)
        {
            try
            {
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.Method = "HEAD";
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                return response.StatusCode == HttpStatusCode.OK;
            }
            catch
            {
                return false;
            }
        }
        public void GetPageSource()
        {
            try
            {
                Source = "";
                request = (HttpWebRequest)WebRequest.Create(URL);
                request.Proxy = null;
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.3; rv:50.0) Gecko/20100101 Firefox/50.0";
                request.UseDefaultCredentials = false;
                CookieContainer cookies = new CookieContainer();
                request.CookieContainer = cookies;
                response = (HttpWebResponse)request.GetResponse();
                stream = response.GetResponseStream();
                reader = new System.IO.StreamReader(stream);
                Source = reader.ReadToEnd();
                // Records the final address after any redirect, so later reads of URL point to
                // where the body came from.
                URL = CheckURL(response.ResponseUri.OriginalString);
                // The body counts as markup only if some '<' is later followed by '>'. For
                // example, the plain text 'hello' fails this check and clears Source.
                if (!Regex.IsMatch(Source, "<[^>]*?>"))
                    Source = "";
            }
            catch
            {
                if (request != null)
                    request.Abort();
                Source = "";
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (stream != null)
                    stream.Close();
            }
        }
        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        private string CheckURL(string URL)
        {
            return URL;
        }
    }
}
