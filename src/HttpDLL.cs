/*
 * Performs a blocking HTTP GET and returns the response body as text; all three public methods end
 * in SendUrlTo, so their results are the same.
 */
using System;
using System.Net;
using System.IO;
namespace HttpDLL
{
    public class HttpSend
    {
        public string SendUrl(string Url)
        {
            return SendUrlTo(Url);
        }

        public string SendUrlTo(string Url)
        {
            string body = "";
            // Create runs outside the try, so a null or malformed URL throws to the caller instead
            // of returning an empty string.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(Url);
            webRequest.Method = "GET";
            HttpWebResponse webResponse = null;
            Stream responseStream = null;
            StreamReader streamReader = null;
            try
            {
                // GetResponse throws WebException on error status codes, which the empty catch
                // turns into an empty result.
                webResponse = (HttpWebResponse)webRequest.GetResponse();
                responseStream = webResponse.GetResponseStream();
                streamReader = new StreamReader(responseStream);
                body = streamReader.ReadToEnd();
            }
            catch{}
            finally
            {
                if (webResponse != null) { webResponse.Close(); }
                if (responseStream != null) { responseStream.Close(); }
                if (streamReader != null) { streamReader.Close(); }
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
            // Holds "" unless ReadToEnd completed.
            return body;
        }

        public string TheTo(string Url)
        {
            return SendUrlTo(Url);
        }
    }
}
