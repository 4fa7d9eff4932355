/*
 * Receives webhook calls by saving each raw request body as a JSON file under the application's
 * whatsapp folder; nothing is parsed or answered.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.IO;
using System.Text;
using System.Web.Script.Serialization;

namespace ZaldaRia
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class WhatsappHook : System.Web.Services.WebService
    {
        [WebMethod]
        public void WebHookDataRecieve()
        {
            string response = "";
            using (MemoryStream ms = new MemoryStream())
            {
                HttpRequest httpRequest = HttpContext.Current.Request;
                // StreamToString rewinds the input stream first, so the whole body is read even if
                // it was consumed earlier.
                response = StreamToString(httpRequest.InputStream);

                string dir_ = HttpContext.Current.Server.MapPath("whatsapp/");
                if (!Directory.Exists(dir_))
                    Directory.CreateDirectory(dir_);
                // The GUID suffix keeps file names unique when several calls arrive within the
                // same second.
                File.WriteAllText(dir_ + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Guid.NewGuid().ToString("N") + ".json", response);

            }

        }

        public string StreamToString(Stream stream)
        {
            // Setting Position needs a seekable stream, and it makes the read always start from
            // the beginning.
            stream.Position = 0;
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

    }
}
