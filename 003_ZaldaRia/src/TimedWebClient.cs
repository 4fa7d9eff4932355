/*
 * Makes a WebClient whose requests use a configurable timeout and, optionally, an HTTP proxy read
 * from the application settings. The constructor sets the default timeout and the proxy once.
 * GetWebRequest then copies the current Timeout onto each request as it is created, so changing
 * Timeout later still affects later requests.
 */
using System;
using System.Net;
using System.Configuration;

namespace ZaldaRia
{

    public class TimedWebClient : WebClient
    {
        private int _Timeout;
        public int Timeout
        {
            get { return _Timeout; }
            set { _Timeout = value; }
        }

        public TimedWebClient()
        {
            // WebRequest.Timeout is in milliseconds, so the default is 5 seconds.
            Timeout = 5000;

            if (ConfigurationSettings.AppSettings["RM.HttpProxy.IP"] != null)
            {
                if (ConfigurationSettings.AppSettings["RM.HttpProxy.IP"] != "")
                {

                    // A missing port converts to 0; non-numeric text throws here.
                    WebProxy MyProxy = new WebProxy(ConfigurationSettings.AppSettings["RM.HttpProxy.IP"], Convert.ToInt32(ConfigurationSettings.AppSettings["RM.HttpProxy.Port"]));
                    if (ConfigurationSettings.AppSettings["RM.HttpProxy.UserName"] != null)
                    {
                        if (ConfigurationSettings.AppSettings["RM.HttpProxy.UserName"] != "")
                        {
                            // Password and domain are passed as read, even if those settings are
                            // absent.
                            MyProxy.Credentials = new NetworkCredential(ConfigurationSettings.AppSettings["RM.HttpProxy.UserName"], ConfigurationSettings.AppSettings["RM.HttpProxy.Password"], ConfigurationSettings.AppSettings["RM.HttpProxy.Domain"]);
                        }
                    }

                    Proxy = MyProxy;

                }
            }
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest objWebRequest = base.GetWebRequest(address);
            // The value is read at request time rather than cached at construction.
            objWebRequest.Timeout = Timeout;
            return objWebRequest;
        }

    }
}
