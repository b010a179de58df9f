/*
 * Fetches page bodies over HTTP and returns the text instead of storing it. The by-ref overload
 * follows redirects, passes the final address back through URL after normalizing it with CheckURL,
 * and returns an empty string for a body with no tag. The other overload does not follow redirects
 * and returns the body as it is. Both return null on any failure, which callers can tell apart
 * from the empty string returned for a tagless page.
 */
using System;

using System.Net;

using System.Text.RegularExpressions;

namespace Website_Emails_Extractor
{
    class WebPageSource
    {
        HttpWebRequest request;
        WebResponse response;
        string Source = "";
        System.IO.StreamReader reader = null;
        System.IO.Stream stream = null;
        /// <summary>
        /// The caller's URL is replaced before the body is read. So if reading then fails and null
        /// is returned, URL still holds the normalized final address.
        /// </summary>
        internal string GetPageSource(ref string URL)
        {
            try
            {
                Source = "";
                request = (HttpWebRequest)WebRequest.Create(URL);
                request.Proxy = null;
                request.UserAgent = "Mozilla/5.0 (X11; U; Linux i686; en-US; rv:1.9.2.1) Gecko/20100122 firefox/3.6.1";
                request.UseDefaultCredentials = false;
                CookieContainer cookies = new CookieContainer();
                request.CookieContainer = cookies;
                response = request.GetResponse();
                URL = CheckURL(response.ResponseUri.OriginalString);
                stream = response.GetResponseStream();
                reader = new System.IO.StreamReader(stream);
                Source = reader.ReadToEnd();
                if (!Regex.IsMatch(Source, "<[^>]*?>"))
                    Source = "";
            }
            catch
            {
                if (request != null)
                    request.Abort();
                Source = null;
                return Source;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (stream != null)
                    stream.Close();
            }
            return Source;
        }
        internal string GetPageSource(string URL, bool IsHtml)
        {
            try
            {
                Source = "";
                request = (HttpWebRequest)WebRequest.Create(URL);
                request.Proxy = null;
                request.UserAgent = "Mozilla/5.0 (X11; U; Linux i686; en-US; rv:1.9.2.1) Gecko/20100122 firefox/3.6.1";
                request.UseDefaultCredentials = false;
                CookieContainer cookies = new CookieContainer();
                request.CookieContainer = cookies;
                // Redirects are not followed, and this overload applies no tag check to the body.
                request.AllowAutoRedirect = false;
                response = request.GetResponse();
                stream = response.GetResponseStream();
                reader = new System.IO.StreamReader(stream);
                Source = reader.ReadToEnd();
            }
            catch
            {
                if (request != null)
                    request.Abort();
                Source = null;
                return Source;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (stream != null)
                    stream.Close();
            }
            return Source;
        }
        private string CheckURL(string URL)
        {
            if (URL.IndexOf("http") >= 0)
                URL = URL.Replace("www.", "");
            else if (URL.IndexOf("www.") >= 0)
                URL = URL.Replace("www.", "http://");
            return URL;
        }
    }
}
