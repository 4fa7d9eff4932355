// Stand-in for the CollectApi WhatsApp HTTP API that WhatsApp.asmx calls at CollectApi.WhatsApp.Url
// (here /stubs/whatsapp/), each call with "Authorization: apikey <token>" (CollectApi.Token here;
// any other: HTTP 401, success false). It keeps its phones, webhook, messages and a log of the
// calls in memory, and answers:
//   POST addPhone {number}         {success, message, id, pid, number, status}
//   POST setWebhook {webhook}      {success, message, webhook}
//   GET  listPhones                [{id, number, status, multi_device}]
//   GET  logs                      [{id, number, status, type (the call), name (its subject), time}]
//   POST {id}/sendMessage {to_number, type text|location, message | latitude, longitude, text}
//                                  {success, message, data:{chatId, msgId}}
//   GET  {id}/contacts             {success, data:[{id, name, type}]}: the phone's chats
//   GET  {id}/qrCode               a PNG of the phone's login code (drawn here, not a scannable code)
//   GET  {id}/status               {success, status:{loggedIn, isQr, loading, connRetry, message,
//                                  version, update, number, multidevice}, number}
//   GET  {id}/purgeQueue, {id}/redeploy, {id}/screen, {id}/factoryreset   {success, message}
// Nobody scans a login code here, so a phone never logs in and its messages wait in its queue.
// An unknown phone id answers success false.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace Stubs
{
    /// <summary>
    /// Keeps every phone, message, the webhook and the call log in static in-memory lists, so they
    /// last only as long as the application domain. ProcessRequest takes the path segments after
    /// /whatsapp/ and checks the apikey header before it reads the body. An empty body gives no
    /// arguments and JSON it cannot parse gives a 400. Then, under one lock, one segment goes to
    /// AccountCall, two go to PhoneCall or to the qrCode image, and any other count gets a 404.
    /// Fields, Ok and Fail build the replies as dictionaries, and Answer writes them as JSON.
    /// </summary>
    public class WhatsApp : IHttpHandler
    {
        class Phone { public string Id, Pid, Number, Status, LoginCode; public int Deploys; public DateTime Deployed; }
        class Message { public string PhoneId, ChatId, MsgId, Type, Body; public bool Queued; }

        static readonly object Sync = new object();
        static readonly List<Phone> Phones = new List<Phone>();
        static readonly List<Message> Messages = new List<Message>();
        static readonly List<Dictionary<string, object>> Log = new List<Dictionary<string, object>>();
        static readonly Random Rng = new Random();
        static string Webhook;
        static int LastId = 1000;

        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            string path = context.Request.Path;
            string[] parts = path.Substring(path.IndexOf("/whatsapp/", StringComparison.OrdinalIgnoreCase) + 10).Split('/');
            if (context.Request.Headers["Authorization"] != "apikey " + ConfigurationManager.AppSettings["CollectApi.Token"])
            {
                Answer(context, 401, Fail("invalid apikey"));
                return;
            }
            Dictionary<string, object> args;
            try
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                args = body.Trim().Length == 0 ? new Dictionary<string, object>() : new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(body);
            }
            catch (Exception e) when (e is ArgumentException || e is InvalidOperationException)
            {
                Answer(context, 400, Fail("invalid JSON: " + e.Message));
                return;
            }
            lock (Sync)
            {
                if (parts.Length == 1) Answer(context, 200, AccountCall(parts[0], args));
                else if (parts.Length != 2) Answer(context, 404, Fail("unknown path"));
                else
                {
                    Phone p = Phones.FirstOrDefault(x => x.Id == parts[0]);
                    if (p == null) Answer(context, 200, Fail("phone " + parts[0] + " not found"));
                    else if (parts[1] == "qrCode")
                    {
                        Note(p, "qrCode", p.LoginCode);
                        context.Response.ContentType = "image/png";
                        context.Response.BinaryWrite(LoginImage(p.LoginCode));
                    }
                    else Answer(context, 200, PhoneCall(p, parts[1], args));
                }
            }
        }

        static object AccountCall(string call, Dictionary<string, object> args)
        {
            switch (call)
            {
                case "addPhone":
                    string number = (Arg(args, "number") ?? "").TrimStart('+');
                    if (number.Length < 10 || !number.All(char.IsDigit)) return Fail("number must be digits with the country code");
                    if (Phones.Any(x => x.Number == number)) return Fail("number " + number + " is already added");
                    var p = new Phone { Id = (++LastId).ToString(), Pid = NewPid(), Number = number, Status = "idle", LoginCode = NewCode(), Deployed = DateTime.Now };
                    Phones.Add(p);
                    Note(p, "addPhone", number);
                    return Ok("phone added", "id", p.Id, "pid", p.Pid, "number", p.Number, "status", p.Status);
                case "setWebhook":
                    Uri uri;
                    if (!Uri.TryCreate(Arg(args, "webhook"), UriKind.Absolute, out uri) || !uri.Scheme.StartsWith("http")) return Fail("webhook must be an http(s) address");
                    Webhook = uri.ToString();
                    Note(null, "setWebhook", Webhook);
                    return Ok("webhook set", "webhook", Webhook);
                case "listPhones":
                    return Phones.Select(x => Fields("id", x.Id, "number", x.Number, "status", x.Status, "multi_device", true)).ToArray();
                case "logs":
                    return Log.ToArray();
            }
            return Fail("unknown call " + call);
        }

        static object PhoneCall(Phone p, string call, Dictionary<string, object> args)
        {
            var queue = Messages.Where(m => m.PhoneId == p.Id && m.Queued).ToList();
            switch (call)
            {
                case "sendMessage":
                    string to = Arg(args, "to_number") ?? "", type = (Arg(args, "type") ?? "").ToLowerInvariant(), body;
                    if (to.Length == 0 || !to.Contains("@") && !to.All(char.IsDigit)) return Fail("to_number must be a number or a chat id");
                    double lat, lon;
                    if (type == "text") body = Arg(args, "message");
                    else if (type == "location" && double.TryParse(Arg(args, "latitude"), NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                             && double.TryParse(Arg(args, "longitude"), NumberStyles.Float, CultureInfo.InvariantCulture, out lon))
                        body = lat.ToString(CultureInfo.InvariantCulture) + "," + lon.ToString(CultureInfo.InvariantCulture) + " " + Arg(args, "text");
                    else return Fail("type must be text with a message, or location with latitude and longitude");
                    if (string.IsNullOrEmpty(body)) return Fail("message is empty");
                    var msg = new Message { PhoneId = p.Id, ChatId = to.Contains("@") ? to : to + "@c.us", MsgId = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpperInvariant(), Type = type, Body = body, Queued = true };
                    Messages.Add(msg);
                    Note(p, "sendMessage", msg.ChatId + " " + type);
                    return Ok("message queued", "data", Fields("chatId", msg.ChatId, "msgId", msg.MsgId));
                case "contacts":
                    return Ok(null, "data", Messages.Where(m => m.PhoneId == p.Id).Select(m => m.ChatId).Distinct()
                        .Select(c => Fields("id", c, "name", c.Split('@')[0], "type", c.EndsWith("@g.us") ? "group" : "private")).ToArray());
                case "status":
                    return Ok(null, "number", p.Number, "status", Fields("loggedIn", false, "isQr", true, "loading", false, "connRetry", false,
                        "message", StatusText(p, queue.Count), "version", "1." + p.Deploys, "update", p.Deployed.ToString("s"), "number", p.Number, "multidevice", true));
                case "purgeQueue":
                    queue.ForEach(m => m.Queued = false);
                    Note(p, "purgeQueue", queue.Count + " messages");
                    return Ok(queue.Count + " messages purged");
                case "redeploy":
                    p.Pid = NewPid();
                    p.Deploys++;
                    p.Deployed = DateTime.Now;
                    Note(p, "redeploy", "pid " + p.Pid);
                    return Ok("redeployed, pid " + p.Pid);
                case "screen":
                    Note(p, "screen", p.LoginCode);
                    return Ok("login screen: " + StatusText(p, queue.Count));
                case "factoryreset":
                    Messages.RemoveAll(m => m.PhoneId == p.Id);
                    p.LoginCode = NewCode();
                    p.Pid = NewPid();
                    p.Status = "idle";
                    Note(p, "factoryreset", p.LoginCode);
                    return Ok("phone reset, new login code");
            }
            return Fail("unknown call " + call);
        }

        static string StatusText(Phone p, int queued)
        {
            return "waiting for login code " + p.LoginCode + " to be scanned; " + queued + " messages in queue";
        }

        static void Note(Phone p, string call, string subject)
        {
            Log.Add(Fields("id", p == null ? null : p.Id, "number", p == null ? null : p.Number, "status", p == null ? null : p.Status,
                "type", call, "name", subject, "time", DateTime.Now.ToString("s")));
        }

        static string NewPid() { return Rng.Next(10000, 99999).ToString(); }

        static string NewCode() { return Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant(); }

        /// <summary>The login code as a square of 33 by 33 modules (three corner marks, the rest from
        /// the code's hash), 8 pixels each.</summary>
        static byte[] LoginImage(string code)
        {
            const int n = 33, s = 8, margin = 4 * s;
            var bits = new List<byte>();
            using (var sha = SHA256.Create())
                for (int i = 0; bits.Count * 8 < n * n; i++) bits.AddRange(sha.ComputeHash(Encoding.ASCII.GetBytes(code + i)));
            using (var bmp = new Bitmap(n * s + 2 * margin, n * s + 2 * margin))
            using (var g = Graphics.FromImage(bmp))
            using (var png = new MemoryStream())
            {
                g.Clear(Color.White);
                for (int y = 0; y < n; y++)
                    for (int x = 0; x < n; x++)
                    {
                        int fx = x < 7 ? x : x >= n - 7 ? x - (n - 7) : -1, fy = y < 7 ? y : y >= n - 7 ? y - (n - 7) : -1;
                        bool dark;
                        if (fx >= 0 && fy >= 0 && !(x >= n - 7 && y >= n - 7)) dark = Math.Max(Math.Abs(fx - 3), Math.Abs(fy - 3)) != 2;
                        else if (x < 8 && (y < 8 || y >= n - 8) || x >= n - 8 && y < 8) dark = false;
                        else { int k = y * n + x; dark = (bits[k / 8] >> (k % 8) & 1) == 1; }
                        if (dark) g.FillRectangle(Brushes.Black, margin + x * s, margin + y * s, s, s);
                    }
                bmp.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        static string Arg(Dictionary<string, object> args, string name)
        {
            object v;
            return args.TryGetValue(name, out v) && v != null ? Convert.ToString(v, CultureInfo.InvariantCulture) : null;
        }

        static Dictionary<string, object> Fields(params object[] nameValues)
        {
            var d = new Dictionary<string, object>();
            for (int i = 0; i < nameValues.Length; i += 2) d[(string)nameValues[i]] = nameValues[i + 1];
            return d;
        }

        static Dictionary<string, object> Ok(string message, params object[] nameValues)
        {
            var d = Fields(nameValues);
            d["success"] = true;
            if (message != null) d["message"] = message;
            return d;
        }

        static Dictionary<string, object> Fail(string message) { return Fields("success", false, "message", message); }

        static void Answer(HttpContext context, int status, object answer)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.Write(new JavaScriptSerializer().Serialize(answer));
        }
    }
}
