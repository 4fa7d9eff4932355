/*
 * Builds SOAP 1.1 envelopes with LINQ to XML and posts them with WebClient to the site named in
 * the SiteUrl app setting. It hands back the method's result element, so tests can call the
 * services without generated proxies.
 */
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Tests
{
    /// <summary>Calls the started program over HTTP, as its SOAP clients do.</summary>
    static class Soap
    {
        public static readonly XNamespace Ns = "http://tempuri.org/";
        /// <summary>
        /// Paths are appended with no separator, so the setting has to end with a slash.
        /// </summary>
        public static string SiteUrl { get { return ConfigurationManager.AppSettings["SiteUrl"]; } }

        public static string Get(string path)
        {
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
                return wc.DownloadString(SiteUrl + path);
        }

        /// <summary>Posts one call and answers the method's result element.</summary>
        public static XElement Call(string service, string method, params object[] nameValues)
        {
            var call = new XElement(Ns + method);
            // Arguments come as name, value pairs; an odd count throws at nameValues[i + 1].
            for (int i = 0; i < nameValues.Length; i += 2)
                call.Add(new XElement(Ns + (string)nameValues[i], nameValues[i + 1]));
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            var envelope = new XElement(soap + "Envelope", new XElement(soap + "Body", call));
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                wc.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                // The action header is the namespace plus the method name, in double quotes.
                wc.Headers["SOAPAction"] = "\"http://tempuri.org/" + method + "\"";
                string answer = wc.UploadString(SiteUrl + service, envelope.ToString());
                // The answer is read from the element named method + "Result", and First throws if
                // it is absent; an error status makes UploadString throw WebException before this
                // point.
                return XDocument.Parse(answer).Descendants(Ns + method + "Result").First();
            }
        }
    }
}
