/*
 * Exposes SOAP web methods that each log the caller in through UGDB.OracleLogin, call one endpoint
 * of a remote messaging API whose base URL, apikey token, timeout, pause and file path come from
 * AppSettings, and write the raw request and reply to COLLECT_API_LOG. Every method returns a
 * LorrimexReturn (QRCode returns a QRReturn) whose Sucsess, ErrorNo, Error and ErrorMessage come
 * from the login result, the API's success flag or a caught exception; nothing is thrown to the
 * caller. The database work follows one order: login, BeginTransaction, HTTP call, log insert,
 * table writes, then Commit, ConnectionClose and Dispose. MesajGonder creates and sends one
 * message, and TopluMesajGonder drains pending MESAJ_GONDER_TABLE rows in throttled batches. The
 * other methods copy phones, contacts and status into local tables or pass control commands
 * through for a PhoneID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Web;
using System.Web.Services;
using LorsaLin;
using System.Net;
using System.IO;
using System.Configuration;
using System.Threading;
using DisaridanMuhasebe;
using System.Text;
using Lorrimex.Main;




namespace ZaldaRia
{
    /// <summary>
    /// Each method opens its own Database, creates its own TimedWebClient and reads every setting
    /// from ConfigurationSettings.AppSettings on each call. The class keeps no fields, so calls
    /// share nothing but the database tables and the remote account. CompanyCode is accepted by
    /// every method but never read.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class WhatsApp : System.Web.Services.WebService
    {
        
        /// <summary>
        /// Registers Phone with the addPhone endpoint. When the reply counts as success, the id,
        /// pid and number the API returns are stored in WHATSAPP_TELEFON_TABLE under SirketKod. The
        /// reply is read as CollectApiReturn.AddPhoneReturn, and a status of "idle" overrides a
        /// false success flag.
        /// </summary>
        [WebMethod]
        public LorrimexReturn TelefonNumarasiEkle(String CompanyCode, int SirketKod,String UserName, String Password,string Phone)
        {
            // sonuc is what every exit path returns, and each path sets Sucsess itself. Callers
            // must read Sucsess and ErrorNo, because failures never surface as exceptions.
            LorrimexReturn sonuc = new LorrimexReturn();
            Database formDb = new Database();
            string liste;
            string RetStr;

            // Şirket Bağlantı Açılıyor.
            try
            {
                formDb = new Database();
                // OracleLogin fills formDb through ref and reports a failure by returning text.
                // Any non-empty RetStr is treated as the login error and returned in sonuc.Error.
                RetStr = UGDB.OracleLogin(ref formDb, UserName, Password);
                if (RetStr.Length > 0)
                {
                    // Rollback runs before the early return so nothing from the failed login
                    // attempt is kept.
                    formDb.Rollback();
                    sonuc.ErrorNo = "SNK_DAT_1000";
                    sonuc.Sucsess = false;
                    sonuc.Error = RetStr;
                    return sonuc;
                }
                // The transaction is opened only after the login check has passed; a failed login
                // returns above without reaching it.
                formDb.BeginTransaction();
            }
            catch (System.Exception err)
            {
                // An exception while constructing the Database or logging in gets the same
                // SNK_DAT_1000 code as a rejected login, so callers cannot tell the two apart by
                // ErrorNo.
                sonuc.ErrorNo = "SNK_DAT_1000";
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                return sonuc;
            }



            
            

            try
            {
                // The using block disposes the client even when the call throws and control jumps
                // to one of the catch branches below.
                using (TimedWebClient client = new TimedWebClient())
                {
                    formDb.BeginTransaction();

                    client.Headers.Clear();
                    var token = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Token"];
                    // The endpoint name is appended to the configured base by plain concatenation,
                    // so the base must end with a slash: a base of ".../api/" gives
                    // ".../api/addPhone".
                    var url = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Url"] + "addPhone" ;
                    
                                                            
                    // Appending "000" to the configured text multiplies it by 1000 as a string, so
                    // "30" becomes 30000. A missing setting gives "000", which converts to 0.
                    client.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"]+"000");
                    // The JSON body is built by hand around Phone as given, so 5321234567 produces
                    // {"number":"5321234567"}.
                    liste = "{\"number\":\"" + Phone + "\"}";
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    // Every request in this class authenticates with an Authorization header of
                    // the form "apikey " followed by the configured token.
                    client.Headers.Add("Authorization", "apikey " + token);
                    // A non-success HTTP status makes UploadString throw WebException. That
                    // exception goes to the WebException branch, where the server's error body is
                    // read from err.Response.
                    var response = client.UploadString(new Uri(url), "POST", liste);
                    if (response == null) response = "";
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    // Deserializing happens before the log insert, so a reply that is not valid
                    // JSON ends in the general catch and never reaches COLLECT_API_LOG.
                    var RetPhoneNumber = serializer.Deserialize<CollectApiReturn.AddPhoneReturn>(response);
                    // ErrorMessage holds the raw reply on success; on failure the branch below
                    // replaces it with the API's message text.
                    sonuc.ErrorMessage = response;

                    // A log row holds the time, UserName, a label naming this method and endpoint,
                    // the request body in LOG_RESPONS and the reply in LOG_RESULT. Values are
                    // passed in the same order as the placeholders.
                    formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )" , DateTime.Now, UserName, "TelefonNumarasıEkle-addPhone", liste, response);
                    // A reply with status "idle" is promoted to success before the check below, so
                    // it is stored like a fully successful registration.
                    if(RetPhoneNumber.status == "idle") RetPhoneNumber.success = true;
                    // On failure no phone row is written, but the log row stays in the transaction
                    // and is committed at the end.
                    if (RetPhoneNumber.success == false)
                    {
                        sonuc.Sucsess = false;
                        sonuc.ErrorNo = "WHATS-TLFEKLE-0001";
                        sonuc.ErrorMessage   = RetPhoneNumber.message ;
                    }
                    else
                    {
                        sonuc.Sucsess = true;
                        // The stored values come from the API reply, not from the Phone argument,
                        // so the local row mirrors the remote record's id, pid and number.
                        formDb.ExecuteQuery("INSERT INTO WHATSAPP_TELEFON_TABLE (SIRKET_KOD,ID,PID,PHONE) VALUES ( :SIRKET_KOD , :ID , :PID , :PHONE )", SirketKod, RetPhoneNumber.id, RetPhoneNumber.pid, RetPhoneNumber.number);
                    }
                    
                }
            }
            catch (WebException err)
            {
                // x stays empty when the request failed without any HTTP answer, such as a
                // timeout; otherwise it receives the error body the server sent.
                string x = "";
                if (err.Response != null)
                {
                    StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                    x = str1.ReadToEnd();
                }

                // This branch does not roll back, but the request failed at the upload, before any
                // log or table statement ran.
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = x + " " + err.StackTrace;

            }
            catch (Exception err)
            {
                // Rollback discards the log row and any phone row written so far in this
                // transaction.
                formDb.Rollback();
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = err.StackTrace;
            }

            // Commit, close and dispose run after both catch branches as well as the normal path,
            // so the connection is released however the try block ended.
            formDb.Commit();
            formDb.ConnectionClose();
            formDb.Dispose();

            return sonuc;
        }




        /// <summary>
        /// Posts apiurl to the setWebhook endpoint in a {"webhook": ...} body and reads the reply
        /// as an AddPhoneReturn. Login, logging, error codes and cleanup follow the same steps as
        /// TelefonNumarasiEkle, but there is no "idle" override.
        /// </summary>
        [WebMethod]
        public LorrimexReturn WebhookEkle(String CompanyCode, int SirketKod, String UserName, String Password, string apiurl)
        {
            LorrimexReturn sonuc = new LorrimexReturn();
            Database formDb = new Database();
            string liste;
            string RetStr;

            // Şirket Bağlantı Açılıyor.
            try
            {
                formDb = new Database();
                // A non-empty string from OracleLogin means the login was refused; its text is
                // passed back in sonuc.Error.
                RetStr = UGDB.OracleLogin(ref formDb, UserName, Password);
                if (RetStr.Length > 0)
                {
                    formDb.Rollback();
                    sonuc.ErrorNo = "SNK_DAT_1000";
                    sonuc.Sucsess = false;
                    sonuc.Error = RetStr;
                    return sonuc;
                }
                formDb.BeginTransaction();
            }
            catch (System.Exception err)
            {
                // Failures while opening the connection are folded into SNK_DAT_1000, the same
                // code a refused login returns.
                sonuc.ErrorNo = "SNK_DAT_1000";
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                return sonuc;
            }


            try
            {
                using (TimedWebClient client = new TimedWebClient())
                {
                    formDb.BeginTransaction();
                    client.Headers.Clear();
                    var token = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Token"];
                    // setWebhook is called on the account-level URL with no PhoneID in the path,
                    // unlike the per-phone endpoints further down.
                    var url = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Url"] + "setWebhook";


                    // The configured timeout text gets "000" appended, so a setting of "15"
                    // becomes 15000.
                    client.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"] + "000");
                    liste = "{\"webhook\":\"" + apiurl + "\"}";
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    client.Headers.Add("Authorization", "apikey " + token);
                    // UploadString throws WebException on a non-success HTTP status, which sends
                    // control to the WebException branch below.
                    var response = client.UploadString(new Uri(url), "POST", liste);
                    if (response == null) response = "";
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    // A reply that cannot be parsed throws here, before the log insert, and is
                    // reported through the general catch.
                    var RetPhoneNumber = serializer.Deserialize<CollectApiReturn.AddPhoneReturn>(response);
                    sonuc.ErrorMessage = response;

                    // The log label "WebhookEkle-setWebhook" tells these rows apart from addPhone
                    // calls, which use the same table.
                    formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "WebhookEkle-setWebhook", liste, response);
                    // Only the reply's success flag decides the result here; there is no status
                    // check like the one used for addPhone.
                    if (RetPhoneNumber.success == false)
                    {
                        sonuc.Sucsess = false;
                        sonuc.ErrorNo = "WHATS-TLFEKLE-0001";
                        sonuc.ErrorMessage = RetPhoneNumber.message;
                    }
                    else
                    {
                        sonuc.Sucsess = true;
                        formDb.ExecuteQuery("INSERT INTO WHATSAPP_TELEFON_TABLE (SIRKET_KOD,ID,PID,PHONE) VALUES ( :SIRKET_KOD , :ID , :PID , :PHONE )", SirketKod, RetPhoneNumber.id, RetPhoneNumber.pid, RetPhoneNumber.number);
                    }

                }
            }
            catch (WebException err)
            {
                // When the server returned an error status, its body is read so it can be placed
                // in front of the stack trace in ErrorMessage.
                string x = "";
                if (err.Response != null)
                {
                    StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                    x = str1.ReadToEnd();
                }

                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = x + " " + err.StackTrace;

            }
            catch (Exception err)
            {
                // Any non-HTTP exception, including a parse failure, rolls back the log and table
                // rows of this call.
                formDb.Rollback();
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = err.StackTrace;
            }

            // Cleanup is shared by all paths that did not return early, so the connection is
            // closed even after an exception.
            formDb.Commit();
            formDb.ConnectionClose();
            formDb.Dispose();

            return sonuc;
        }




        /// <summary>
        /// Sends every pending message for one mesaj_konu (MESAJ_TIPI "WHT", TESLIM_TARIH null,
        /// ALICI set) through PhoneID's sendMessage endpoint. Each sent row is stamped with a batch
        /// time. bekle_adet and bekle_sn throttle the work: at most bekle_adet rows share one
        /// stamp, and a full batch blocks new sends until bekle_sn seconds have passed. A
        /// bekle_adet of zero or less means no limit. Each row commits on its own, so a run that
        /// stops part way keeps what it already sent.
        /// </summary>
        [WebMethod]
        public LorrimexReturn TopluMesajGonder(String CompanyCode, int SirketKod, String UserName, String Password, string PhoneID, string mesaj_konu,int bekle_adet,int bekle_sn)
        {
            LorrimexReturn sonuc = new LorrimexReturn();
            Database formDb = new Database();
            string liste = "";
            string liste2 = "";
            string RetStr;
            // MesajNo holds the row being processed so the result insert and the stamp update
            // target the same message.
            double MesajNo;
            // dongu counts successful sends in this call only; it is compared with son_dongu to
            // stop a batch.
            int dongu = 0;
            // son_dongu is the number of sends allowed in this call: the full bekle_adet, or the
            // room left in the latest batch.
            int son_dongu;
            // bSaat is the single stamp written to TESLIM_TARIH for every row sent in this call,
            // so that later calls can count those rows as one batch.
            DateTime bSaat;
            // Şirket Bağlantı Açılıyor.
            try
            {
                formDb = new Database();
                // The login result decides whether anything is sent; a non-empty return ends the
                // call before any query runs.
                RetStr = UGDB.OracleLogin(ref formDb, UserName, Password);
                if (RetStr.Length > 0)
                {
                    formDb.Rollback();
                    sonuc.ErrorNo = "SNK_DAT_1000";
                    sonuc.Sucsess = false;
                    sonuc.Error = RetStr;
                    return sonuc;
                }
                formDb.BeginTransaction();
            }
            catch (System.Exception err)
            {
                // Exceptions from the Database constructor or the login are reported with the same
                // code as a refused login.
                sonuc.ErrorNo = "SNK_DAT_1000";
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                return sonuc;
            }

         
            try
            {
                using (TimedWebClient client = new TimedWebClient())
                {

                    MesajNo = 0;
                    // son_dongu starts at the full batch size, and the check below may reduce it
                    // to the room left in the latest batch.
                    son_dongu = bekle_adet;
                    // bSaat defaults to now, so when a new batch starts all its rows share the
                    // moment this call began.
                    bSaat = DateTime.Now;

                    if (bekle_adet > 0)
                    {
                        int sayi = 0;
                        // Finds the newest TESLIM_TARIH among delivered rows for this company and
                        // subject, and counts the rows that carry exactly that value, which is the
                        // size of the latest batch. The three values appear twice because the
                        // subquery repeats the placeholders.
                        formDb.Dr1 = formDb.SetQuery(@"select count(*),teslim_tarih from MESAJ_GONDER_TABLE a  where a.sirket_kod= :sirket_kod and MESAJ_TIPI= :MESAJ_TIPI and mesaj_konu= :mesaj_konu  and teslim_tarih=( select max(teslim_tarih) from  MESAJ_GONDER_TABLE a where a.sirket_kod= :sirket_kod and MESAJ_TIPI= :MESAJ_TIPI and mesaj_konu= :mesaj_konu AND TESLIM_TARIH IS NOT NULL AND ALICI IS NOT NULL )  group by teslim_tarih", SirketKod, "WHT", mesaj_konu, SirketKod, "WHT", mesaj_konu);
                        if (formDb.Dr1.HasRows)
                        {
                            formDb.Dr1.Read();
                            // Convert.ToInt16 caps the usable count at 32767; a larger count
                            // throws and ends the run in the general catch.
                            if (formDb.Dr1[0] != DBNull.Value) { sayi = Convert.ToInt16(formDb.Dr1[0]); }
                            if (sayi > 0)
                            {
                                // Case: the latest batch is full. With bekle_adet 10 and sayi 10,
                                // a batch stamped 40 seconds ago and bekle_sn 60 means waiting;
                                // after 70 seconds a fresh batch of 10 starts with bSaat left at
                                // now.
                                if (sayi >= son_dongu)
                                {
                                    DateTime sonTeslimTarih = Convert.ToDateTime(formDb.Dr1["teslim_tarih"]);
                                    TimeSpan tm = DateTime.Now - sonTeslimTarih;
                                    if (tm.TotalSeconds < bekle_sn)
                                    {
                                        // Returning early reports success with nothing sent. The
                                        // reader is closed and the connection committed and
                                        // released first, because the normal cleanup at the end is
                                        // skipped.
                                        formDb.Dr1.Close();
                                        sonuc.Sucsess = true;
                                        formDb.Commit();
                                        formDb.ConnectionClose();
                                        formDb.Dispose();
                                       
                                        return sonuc;
                                    }
                                }
                                else
                                {
                                    // Case: the latest batch still has room. With bekle_adet 10
                                    // and sayi 4, up to 6 more rows are sent and stamped with that
                                    // batch's own time, so they join it.
                                    son_dongu = bekle_adet - sayi;
                                    bSaat = Convert.ToDateTime(formDb.Dr1["teslim_tarih"]);
                                }
                            }
                        }
                        // The reader must be closed before Dr1 is reassigned to the pending-rows
                        // query below.
                        formDb.Dr1.Close();

                    }


                    // Pending rows are those never stamped with TESLIM_TARIH. There is no ORDER
                    // BY, so the send order is whatever the database returns.
                    formDb.Dr1 = formDb.SetQuery("select MESAJ_NO,ALICI,MESAJ,MESAJ_DOSYA,TUR from  MESAJ_GONDER_TABLE a where a.sirket_kod= :sirket_kod and MESAJ_TIPI= :MESAJ_TIPI and mesaj_konu= :mesaj_konu AND TESLIM_TARIH IS NULL AND ALICI IS NOT NULL", SirketKod, "WHT", mesaj_konu);
                    // Dr1 stays open across the whole loop while other statements run on formDb;
                    // it is not reassigned inside the loop, which keeps this reader intact.
                    while (formDb.Dr1.Read())
                    { 
                        // The inner try makes an HTTP failure affect only the current row: it is
                        // logged and the loop moves on. Any other exception escapes to the outer
                        // catch and ends the run.
                        try
                        { 
                        MesajNo = Convert.ToDouble(formDb.Dr1["mesaj_no"]);
                            string tel;

                            // A recipient containing "é" is sent as an identifier: spaces are
                            // removed and each "é" becomes "@". This reverses the swap
                            // KontaklariGetir makes when it stores contact ids.
                            if (formDb.Dr1["ALICI"].ToString().IndexOf("é") > -1) {
                                tel = formDb.Dr1["ALICI"].ToString().Replace(" ", "").Replace("é","@");
                            }
                            else
                                tel = formDb.Dr1["ALICI"].ToString().Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");

                        // Numbers are padded to 12 characters: 5321234567 (10 digits) becomes
                        // 905321234567 and 05321234567 (11) becomes 905321234567. Any other length
                        // is sent unchanged.
                        if (tel.Length == 10) tel = "90" + tel;
                        if (tel.Length == 11) tel = "9" + tel;
                            // TUR chooses the request shape below: TEXT sends a plain message,
                            // LOCATION a position plus an optional caption.
                            string type = formDb.Dr1["TUR"].ToString();
                             // "é" in the stored text is turned back into "@" before sending, the
                             // same swap applied to identifier recipients.
                             string msg = formDb.Dr1["MESAJ"].ToString().Replace("é", "@");

                        // One client serves every row, so the headers are cleared and added again
                        // on each pass; otherwise Content-Type and Authorization would pile up.
                        client.Headers.Clear();
                        var token = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Token"];
                        // The send URL is the configured base, then PhoneID, then "/sendMessage",
                        // and it is rebuilt from configuration on every row.
                        var url = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Url"] + PhoneID + "/sendMessage";


                        // The timeout is set again for each row from the same setting, turned into
                        // a number by appending "000".
                        client.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"] + "000");
                        client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                        client.Headers.Add("Authorization", "apikey " + token);

                            // liste is reset on every row; a TUR that is neither TEXT nor LOCATION
                            // leaves it empty and that empty body is still posted below.
                            liste = "";
                            if (type.ToUpper() == "TEXT")
                            {
                            // JavaScriptStringEncode escapes quotes, backslashes and control
                            // characters in the message so the hand-built JSON stays well formed;
                            // type is sent with its stored casing.
                            liste = "{\"to_number\":\"" + tel + "\",\"type\":\"" + type + "\",\"message\":\"" + HttpUtility.JavaScriptStringEncode(msg) + "\"}";
                        }
                        liste2 = "";
                            // ToUpper follows the current culture, and under Turkish rules
                            // "location" becomes "LOCATİON" with a dotted capital. Mapping "İ" to
                            // "I" lets the comparison match either way.
                            if (type.ToUpper().Replace("İ","I") == "LOCATION")
                            {
                               // A location MESAJ has the form "lat-lon^caption". For
                               // "41.01-28.97^Depot" the latitude is 41.01 and the longitude
                               // 28.97, and "Depot" becomes a separate text message. Text missing
                               // '^' or '-' throws on the index and ends the run in the outer
                               // catch.
                               var Konum =  msg.Split('^');
                                var ktm = Konum[0].Split('-');
                            // Only the location body appends "@c.us" to the number; the caption
                            // message below uses the plain number.
                            liste = "{\"to_number\":\"" + tel + "@c.us\",\"type\":\"" + type + "\",\"text\":\"Yukleme Noktası \",\"latitude\":\"" + ktm[0].Replace("\n", "") + "\",\"longitude\":\"" + ktm[1].Replace("\n", "") + "\"}";
                                // The caption is sent only when text follows the '^'; an empty
                                // caption leaves liste2 empty and skips the extra request.
                                if (Konum[1].Length > 0) liste2 = "{\"to_number\":\"" + tel + "\",\"type\":\"text\",\"message\":\"" + HttpUtility.JavaScriptStringEncode(Konum[1]) + "\"}";
                            }


                            // The caption goes out first, on its own TimedWebClient, before the
                            // location request on the shared client.
                            if (liste2.Length > 0)
                            {

                                TimedWebClient client1 = new TimedWebClient();
                                    client1.Headers.Clear();
                                    // The extra client gets the same timeout, content type and
                                    // apikey header as the shared one, because it starts with none
                                    // of them.
                                    client1.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"] + "000");
                                    client1.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                                    client1.Headers.Add("Authorization", "apikey " + token);
                                    var dat = client1.UploadData(new Uri(url), "POST", Encoding.UTF8.GetBytes(liste2));
                                    // The reply bytes are decoded as UTF-8 to match the UTF-8
                                    // request body.
                                    String ret2 = Encoding.UTF8.GetString(dat);
                                    var serializer2 = new System.Web.Script.Serialization.JavaScriptSerializer();
                                    // The parsed caption reply is not kept: its success flag is
                                    // never checked, and only the main message below decides
                                    // whether the row is stamped.
                                    serializer2.Deserialize<CollectApiReturn.SendMessageReturn>(ret2);
                                    sonuc.ErrorMessage = ret2;

                                    // Each API call gets its own short transaction, so its log row
                                    // survives even if a later row in this run fails.
                                    formDb.BeginTransaction();
                                    formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "TopluMesajGonder-" + PhoneID + "/sendMessage", liste2, ret2);
                                    formDb.Commit();
                                    client1.Dispose();
                                    // The pause is the Sleep setting in seconds times 1000, so 2
                                    // gives a 2000 ms wait. A missing setting converts to 0 and no
                                    // pause is made.
                                    Thread.Sleep(1000 * Convert.ToInt16(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Sleep"]));

                                }

                                    // The main request is posted as UTF-8 bytes so Turkish and
                                    // other non-ASCII characters reach the API intact.
                                    var data = client.UploadData(new Uri(url), "POST", Encoding.UTF8.GetBytes(liste)); 
                        String ret = Encoding.UTF8.GetString(data);
                        var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                        // Parsing comes before the log insert, so a reply that is not JSON escapes
                        // to the outer catch without a log row for this request.
                        var RetSendMessage = serializer.Deserialize<CollectApiReturn.SendMessageReturn>(ret);
                        sonuc.ErrorMessage = ret;

                        // The log row for the main request is committed straight away, before the
                        // reply is judged.
                        formDb.BeginTransaction();
                        formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "TopluMesajGonder-" + PhoneID + "/sendMessage", liste, ret);
                        formDb.Commit();
                        // On failure the row keeps an empty TESLIM_TARIH, so the next run picks it
                        // up again. The loop continues, and a later success sets Sucsess back to
                        // true, so the final value reflects the last row handled.
                        if (RetSendMessage.success == false)
                        {
                            sonuc.Sucsess = false;
                            sonuc.ErrorNo = "WHATS-MESAJGONDER-0001";
                            sonuc.ErrorMessage = RetSendMessage.message;
                        }
                        else
                        {
                            formDb.BeginTransaction();
                            // The result row records PhoneID in the ID column with the chatId and
                            // msgId the API returned, tied to this MESAJ_NO.
                            formDb.ExecuteQuery("INSERT INTO WHATSAPP_MESAJ_SONUC_TABLE(SIRKET_KOD,ID,MESAJ_NO,GONDERME_TARIHI,CHATID,MSGID) VALUES ( :SIRKET_KOD , :ID , :MESAJ_NO , :GONDERME_TARIHI , :CHATID , :MSGID )", SirketKod, PhoneID, MesajNo, DateTime.Now, RetSendMessage.data.chatId, RetSendMessage.data.msgId);
                            // TESLIM_TARIH gets bSaat, the batch stamp, rather than the moment of
                            // sending. This shared value is what the count query at the top of the
                            // method groups by.
                            formDb.ExecuteQuery("UPDATE MESAJ_GONDER_TABLE a set a.teslim_tarih= :TESLIM_TARIH ,A.TESLIM_OPID= :TESLIM_OP_ID WHERE SIRKET_KOD= :SIRKET_KOD  AND MESAJ_NO= :MESAJ_NO", bSaat, UserName, SirketKod, MesajNo);
                            formDb.Commit();
                            // Pacing happens only after a successful send; a failed reply moves
                            // straight on to the next row.
                            Thread.Sleep(1000 * Convert.ToInt16(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Sleep"]));
                            sonuc.Sucsess = true;
                                // Only successful sends count toward the batch, so failed rows do
                                // not use up the bekle_adet allowance.
                                dongu++;

                            // A son_dongu of zero or less means no limit and the loop runs until
                            // the rows are exhausted. With 6 slots left, the method returns after
                            // the 6th success.
                            if (son_dongu > 0 && dongu >= son_dongu)
                            {
                                    // The early return does its own commit, close and dispose,
                                    // because the cleanup at the end of the method is skipped.
                                    formDb.Commit();
                                    formDb.ConnectionClose();
                                    formDb.Dispose();

                                    return sonuc;
                            }
                        }

                        }
                        catch (WebException err)
                        {
                            // x holds the server's error body when an HTTP answer came back, and
                            // stays empty for failures with no response.
                            string x = "";
                            if (err.Response != null)
                            {
                                StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                                x = str1.ReadToEnd();
                            }
                            // The failure is logged with "Error-" in front of the body and stack
                            // trace; the request column gets liste, the main body built for this
                            // row.
                            formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "TopluMesajGonder-" + PhoneID + "/sendMessage", liste, "Error-" + x + " " + err.StackTrace);

                        }


                    }


                }
            }
            catch (WebException err)
            {
                // Only a WebException raised outside the per-row try reaches this branch, since
                // the inner catch handles those thrown inside the loop.
                string x = "";
                if (err.Response != null)
                {
                    StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                    x = str1.ReadToEnd();
                }
  
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = x + " " + err.StackTrace;
       
            }
            catch (Exception err)
            {
                // Rollback covers only the transaction currently open; rows sent and committed
                // earlier in the loop stay stamped.
                formDb.Rollback();
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = err.StackTrace;
            }

            // No final Commit is needed here: every step in the loop already committed its own
            // work, so only closing and disposing remain.
            formDb.ConnectionClose();
            formDb.Dispose();

            return sonuc;
        }

        /// <summary>
        /// Sends one message to Phone through PhoneID's sendMessage endpoint and records it. A
        /// MESAJ_NO is drawn from the company's counter, a MESAJ_GONDER_TABLE row is inserted, and
        /// on API success a result row is written and the message row is stamped with the delivery
        /// time and UserName. type is passed to the API as given.
        /// </summary>
        [WebMethod]
        public LorrimexReturn MesajGonder(String CompanyCode, int SirketKod, String UserName, String Password, string PhoneID,string Phone,string message, string type)
        {
            LorrimexReturn sonuc = new LorrimexReturn();
            Database formDb = new Database();
            string liste;
            string tel = "";
            string RetStr;
            double SayacNo;
            double MesajNo;

            // Şirket Bağlantı Açılıyor.
            try
            {
                formDb = new Database();
                // Only an empty return from OracleLogin lets the call continue to the counter and
                // send steps.
                RetStr = UGDB.OracleLogin(ref formDb, UserName, Password);
                if (RetStr.Length > 0)
                {
                    formDb.Rollback();
                    sonuc.ErrorNo = "SNK_DAT_1000";
                    sonuc.Sucsess = false;
                    sonuc.Error = RetStr;
                    return sonuc;
                }
                formDb.BeginTransaction();
            }
            catch (System.Exception err)
            {
                // Connection or login exceptions end the call with SNK_DAT_1000, the code a
                // refused login also gets.
                sonuc.ErrorNo = "SNK_DAT_1000";
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                return sonuc;
            }

            try
            {
                using (TimedWebClient client = new TimedWebClient())
                {
                    formDb.BeginTransaction();
                    SayacNo = 0;
                    MesajNo = 0;
                    // The counter to use is read from sirket_tanim_table. When the company has no
                    // row, this whole block is skipped, MesajNo stays 0 and no message row is
                    // inserted.
                    formDb.Dr1 = formDb.SetQuery("select mesaj_sayac_no from sirket_tanim_table a where a.sirket_kod= :sirket_kod", new object[] { SirketKod });
                    if (formDb.Dr1.HasRows)
                    {
                        formDb.Dr1.Read();
                        SayacNo = Convert.ToDouble(formDb.Dr1[0]);
                        // FOR UPDATE locks the counter row until the commit below, so two
                        // concurrent calls cannot read the same MAX_NO. MAX_NO 41 gives MesajNo 42
                        // and raises the row to 42.
                        formDb.Dr1 = formDb.SetQuery(" select SAYAC_TIPI,MAX_NO  FROM SAYAC_TABLE  WHERE SIRKET_KOD= :SIRKET_KOD AND SAYAC_NO= :SAYAC_NO FOR UPDATE", SirketKod, SayacNo);
                        if (formDb.Dr1.HasRows)
                        {
                            formDb.Dr1.Read();
                            MesajNo = Convert.ToDouble(formDb.Dr1["MAX_NO"]) + 1;
                            formDb.Dr1.Close();
                            formDb.ExecuteQuery(" UPDATE SAYAC_TABLE SET MAX_NO=MAX_NO+1 WHERE SIRKET_KOD= :SIRKET_KOD AND SAYAC_NO= :SAYAC_NO", SirketKod, SayacNo);
                            // Committing right after the increment releases the lock early; the
                            // number stays used even if the send later fails.
                            formDb.Commit();
                        }


                        // Brackets, dashes and spaces are removed first, so "(532) 123-45 67"
                        // becomes 5321234567 and is then padded to 905321234567.
                        tel = Phone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
                        if (tel.Length == 10) tel = "90" + tel;
                        if (tel.Length == 11) tel = "9" + tel;


                        formDb.BeginTransaction();
                        // ALICI stores Phone as typed, not the padded tel. The creation date is
                        // DateTime.Today and the time is a short time string in the server's
                        // culture.
                        formDb.ExecuteQuery("INSERT INTO MESAJ_GONDER_TABLE (SIRKET_KOD,MESAJ_NO,GONDERENCI,ALICI,MESAJ,MESAJ_TIPI,OLUSTURMA_TARIH,OLUSTURMA_SAAT) values  ( :SIRKET_KOD , :MESAJ_NO , :GONDERENCI , :ALICI , :MESAJ , :MESAJ_TIPI , :OLUSTURMA_TARIH , :OLUSTURMA_SAAT )"
                            , SirketKod, MesajNo, UserName, Phone, message, "WHT",DateTime.Today,DateTime.Now.ToShortTimeString());
                    }

                    client.Headers.Clear();
                        var token = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Token"];
                    // The send URL joins the configured base, PhoneID and "/sendMessage"; the base
                    // needs a trailing slash for this to form a path.
                    var url = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Url"] + PhoneID + "/sendMessage";
                    

                    client.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"] + "000");
                    // Every field in this body passes through JavaScriptStringEncode, so quotes or
                    // newlines in the message cannot break the JSON.
                    liste = "{\"to_number\":\"" + HttpUtility.JavaScriptStringEncode(tel) + "\",\"type\":\"" + HttpUtility.JavaScriptStringEncode(type) + "\",\"message\":\"" + HttpUtility.JavaScriptStringEncode(message) + "\"}";
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    client.Headers.Add("Authorization", "apikey " + token);
                    // The body is posted as UTF-8 bytes and the reply decoded as UTF-8, so the
                    // client's default Encoding never comes into play.
                    var data = client.UploadData(new Uri(url), "POST", Encoding.UTF8.GetBytes(liste));
                    String ret = Encoding.UTF8.GetString(data);
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    var RetSendMessage = serializer.Deserialize<CollectApiReturn.SendMessageReturn>(ret);
                    sonuc.ErrorMessage = ret;
                    // The log row is written in the transaction opened with the message insert, so
                    // a later exception in the general catch rolls both back.
                    formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "MesajGonder-" + PhoneID + "/sendMessage", liste, ret);
                    // On failure the message row stays with an empty TESLIM_TARIH, and
                    // ErrorMessage carries the API's own message.
                    if (RetSendMessage.success == false)
                    {
                        sonuc.Sucsess = false;
                        sonuc.ErrorNo = "WHATS-MESAJGONDER-0001";
                        sonuc.ErrorMessage = RetSendMessage.message ;
                    }
                    else
                    {
                        sonuc.Sucsess = true;
                        

                        formDb.ExecuteQuery("INSERT INTO WHATSAPP_MESAJ_SONUC_TABLE(SIRKET_KOD,ID,MESAJ_NO,GONDERME_TARIHI,CHATID,MSGID) VALUES ( :SIRKET_KOD , :ID , :MESAJ_NO , :GONDERME_TARIHI , :CHATID , :MSGID )", SirketKod, PhoneID, MesajNo, DateTime.Now, RetSendMessage.data.chatId ,RetSendMessage.data.msgId);
                        // Unlike the bulk sender, this stamp is the actual time of sending, and
                        // TESLIM_OPID records UserName.
                        formDb.ExecuteQuery("UPDATE MESAJ_GONDER_TABLE a set a.teslim_tarih= :TESLIM_TARIH ,A.TESLIM_OPID= :TESLIM_OP_ID WHERE SIRKET_KOD= :SIRKET_KOD  AND MESAJ_NO= :MESAJ_NO", DateTime.Now, UserName, SirketKod, MesajNo);
                    }

                }
            }
            catch (WebException err)
            {
                string x = "";
                if (err.Response != null)
                {
                    StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                    x = str1.ReadToEnd();
                }

                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                // The server's error body comes first, then the stack trace, so the API's
                // explanation is at the start of ErrorMessage.
                sonuc.ErrorMessage = x + " " + err.StackTrace;

            }
            catch (Exception err)
            {
                formDb.Rollback();
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = err.StackTrace;
            }

            formDb.Commit();
            formDb.ConnectionClose();
            formDb.Dispose();

            return sonuc;
        }





        /// <summary>
        /// Downloads PhoneID's contact list and inserts into WHATSAPP_KONTAK_TABLE every contact
        /// whose id is not yet stored for that company and phone; existing rows are left as they
        /// are. Ids are stored with each "@" replaced by "é", and TopluMesajGonder reverses this
        /// when such an id appears as a recipient.
        /// </summary>
        [WebMethod]
        public LorrimexReturn KontaklariGetir(String CompanyCode, int SirketKod, String UserName, String Password, string PhoneID)
        {
            LorrimexReturn sonuc = new LorrimexReturn();
            Database formDb = new Database();
            string response = "";
            string liste = "";
            string RetStr;


            // Şirket Bağlantı Açılıyor.
            try
            {
                formDb = new Database();
                // A non-empty string back from the login stops the sync before any request is
                // made.
                RetStr = UGDB.OracleLogin(ref formDb, UserName, Password);
                if (RetStr.Length > 0)
                {
                    formDb.Rollback();
                    sonuc.ErrorNo = "SNK_DAT_1000";
                    sonuc.Sucsess = false;
                    sonuc.Error = RetStr;
                    return sonuc;
                }
                formDb.BeginTransaction();
            }
            catch (System.Exception err)
            {
                sonuc.ErrorNo = "SNK_DAT_1000";
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                return sonuc;
            }



            try
            {
                using (TimedWebClient client = new TimedWebClient())
                {
                    formDb.BeginTransaction();

                    client.Headers.Clear();
                    var token = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Token"];
                    // Contacts are fetched per phone: base URL, then PhoneID, then "/contacts".
                    var url = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Url"] + PhoneID + "/contacts" ;


                    client.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"] + "000");
                    liste = "";
                    // Setting Encoding to UTF8 makes DownloadString decode the reply as UTF-8, so
                    // contact names with non-ASCII letters come through correctly.
                    client.Encoding = Encoding.UTF8;
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    client.Headers.Add("Authorization", "apikey " + token);
                    // DownloadString issues a GET; the Content-Type header is sent even though
                    // there is no body.
                    response = client.DownloadString(new Uri(url));

                    // MaxJsonLength is raised to int.MaxValue because the serializer's default
                    // limit would reject a long contact list.
                    var serializer1 = new System.Web.Script.Serialization.JavaScriptSerializer()
                    {
                        MaxJsonLength = int.MaxValue
                    };
                    CollectApiReturn.ContactReturn Ret = serializer1.Deserialize<CollectApiReturn.ContactReturn>(response);
                    // Sucsess is set as soon as the reply parses, without reading any success
                    // field from it.
                    sonuc.Sucsess = true;

                    // The request column gets liste, which is empty for this GET, and the full
                    // contact JSON goes into LOG_RESULT.
                    formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "TelefonNumarasiGetir-"+ PhoneID + "/contacts", liste, response);
                    // A reply without data becomes an empty array, so the loop runs zero times
                    // instead of throwing.
                    if (Ret.data == null) Ret.data = new CollectApiReturn.Contact[0];
                    for (int i = 0; i < Ret.data.Length; i++)
                    {
                            // Contacts without an id cannot be matched or stored, so they are
                            // skipped.
                            if (Ret.data[i].id == null) continue;
                            // The lookup uses the "é" form of the id, matching what the insert
                            // below stores; the second value binds to the PhoneID placeholder.
                            formDb.Dr1 = formDb.SetQuery("select 1 from WHATSAPP_KONTAK_TABLE WHERE SIRKET_KOD= :SIRKET_KOD AND PHONE_ID= :PROHE_ID AND ID= :ID ", SirketKod, PhoneID, Ret.data[i].id.Replace("@", "é"));

                            if (formDb.Dr1.HasRows == false)
                            {
                                formDb.Dr1.Close();
                                // The first-seen date is the earliest message timestamp for this
                                // conversation, looked up with the "@" form of the id. MIN over no
                                // rows still returns one NULL row, so Read is safe and tarih stays
                                // DateTime.Now.
                                formDb.Dr1 = formDb.SetQuery("select min(timestamp) from whatsapp_mesaj_table a where a.CONVERSATION= :CONVERSATION ", Ret.data[i].id);
                                formDb.Dr1.Read();
                                DateTime tarih = DateTime.Now;
                                if (formDb.Dr1[0] != DBNull.Value)
                                {
                                    tarih = Convert.ToDateTime(formDb.Dr1[0]);
                                }
                                formDb.Dr1.Close();

                                // A null name becomes empty and a longer one is cut to 150
                                // characters; a 180-character name keeps its first 150.
                                if (Ret.data[i].name == null) Ret.data[i].name = "";
                                if (Ret.data[i].name.Length > 150)
                                    Ret.data[i].name = Ret.data[i].name.Substring(0, 150);
                                // The SQL replace does the "@" to "é" swap at insert time, so the
                                // raw id is what gets passed in.
                                formDb.ExecuteQuery("INSERT INTO WHATSAPP_KONTAK_TABLE (SIRKET_KOD,PHONE_ID,ID,NAME,TYPE,TARIH) VALUES ( :SIRKET_KOD , :PHONE_ID , replace( :ID ,'@','é'), :NAME , :TYPE , :TARIH )"
                                                   , SirketKod, PhoneID, Ret.data[i].id,Ret.data[i].name, Ret.data[i].type, tarih); 
                                
                            }
                            else formDb.Dr1.Close();
                }


                }
            }
            catch (WebException err)
            {
                string x = "";
                if (err.Response != null)
                {
                    StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                    x = str1.ReadToEnd();
                }

                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                // The error text puts the server's body first, then the sent body, the downloaded
                // reply if any, and the stack trace.
                sonuc.ErrorMessage = x + "  RESPONSE: " + liste + " RESULT:" + response + err.StackTrace;
            }
            catch (Exception err)
            {
                // Rolling back drops the log row and any contacts inserted so far in this run.
                formDb.Rollback();
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = err.StackTrace;
            }

            formDb.Commit();
            formDb.ConnectionClose();
            formDb.Dispose();

            return sonuc;
        }

        /// <summary>
        /// Replaces the company's WHATSAPP_TELEFON_TABLE rows with the listPhones result. All rows
        /// for SirketKod are deleted and one row per returned phone is inserted, in the same
        /// transaction as the log row.
        /// </summary>
        [WebMethod]
        public LorrimexReturn TelefonNumarasiGetir(String CompanyCode, int SirketKod, String UserName, String Password)
        {
            LorrimexReturn sonuc = new LorrimexReturn();
            Database formDb = new Database();
            string response = "";
            string liste = "";
            string RetStr;


            // Şirket Bağlantı Açılıyor.
            try
            {
                formDb = new Database();
                // The sync runs only after OracleLogin returns empty; its text is otherwise passed
                // back in sonuc.Error.
                RetStr = UGDB.OracleLogin(ref formDb, UserName, Password);
                if (RetStr.Length > 0)
                {
                    formDb.Rollback();
                    sonuc.ErrorNo = "SNK_DAT_1000";
                    sonuc.Sucsess = false;
                    sonuc.Error = RetStr;
                    return sonuc;
                }
                formDb.BeginTransaction();
            }
            catch (System.Exception err)
            {
                sonuc.ErrorNo = "SNK_DAT_1000";
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                return sonuc;
            }



            try
            {
                using (TimedWebClient client = new TimedWebClient())
                {
                    formDb.BeginTransaction();

                    client.Headers.Clear();
                    var token = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Token"];
                    // listPhones lives at the account level, so no PhoneID is part of this URL.
                    var url = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Url"] + "listPhones" ;


                    client.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"] + "000");
                    liste = "";
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    client.Headers.Add("Authorization", "apikey " + token);
                    response = client.DownloadString(new Uri(url));
                    // The endpoint returns a bare JSON array, which is wrapped so it can fill
                    // PhoneListReturn's data field: [{"id":"7"}] becomes {"data":[{"id":"7"}]}.
                    response = "{\"data\":" + response + "}";
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    var RetPhoneNumbers = serializer.Deserialize<CollectApiReturn.PhoneListReturn>(response);
                    sonuc.Sucsess = true;

                    // The logged reply is the wrapped form, not the exact text the API sent.
                    formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "TelefonNumarasiGetir-listPhones", liste, response);
                    // A null data list becomes empty, so the delete below still runs and the table
                    // is left with no rows for this company.
                    if (RetPhoneNumbers.data == null) RetPhoneNumbers.data = new CollectApiReturn.PhoneList[0];
                    // The delete and the inserts share one transaction, so if an insert throws,
                    // the general catch rolls back and the previous rows are kept.
                    formDb.ExecuteQuery(" DELETE WHATSAPP_TELEFON_TABLE WHERE SIRKET_KOD= :SIRKET_KOD", SirketKod);
                    for (int i =0; i < RetPhoneNumbers.data.Length; i++)
                    {
                        // PID is written as null in this refresh, and multi_device is stored as
                        // "E" when true and "H" when false.
                        formDb.ExecuteQuery("insert into WHATSAPP_TELEFON_TABLE(SIRKET_KOD,ID,PID,PHONE,STATUS,TYPE,NAME,MULTI_DEVICE) values  ( :SIRKET_KOD , :ID , :PID , :PHONE , :STATUS , :TYPE , :NAME , :MULTI_DEVICE )"
                                          , SirketKod,RetPhoneNumbers.data[i].id, null, RetPhoneNumbers.data[i].number,RetPhoneNumbers.data[i].status,RetPhoneNumbers.data[i].type,RetPhoneNumbers.data[i].name, RetPhoneNumbers.data[i].multi_device?"E":"H");
                    }


                }
            }
            catch (WebException err)
            {
                string x = "";
                if (err.Response != null)
                {
                    StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                    x = str1.ReadToEnd();
                }

                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                // The message also carries liste and response so the failed exchange can be read
                // from sonuc without checking the log table.
                sonuc.ErrorMessage = x + "  RESPONSE: " + liste + " RESULT:" + response + err.StackTrace;
            }
            catch (Exception err)
            {
                formDb.Rollback();
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = err.StackTrace;
            }

            formDb.Commit();
            formDb.ConnectionClose();
            formDb.Dispose();

            return sonuc;
        }


        /// <summary>
        /// Fetches the logs endpoint and records the reply in COLLECT_API_LOG under the label
        /// "LoglariGetir-logs". The wrapping, parsing and WHATSAPP_TELEFON_TABLE handling after
        /// that follow the same steps as TelefonNumarasiGetir.
        /// </summary>
        [WebMethod]
        public LorrimexReturn LoglariGetir(String CompanyCode, int SirketKod, String UserName, String Password)
        {
            LorrimexReturn sonuc = new LorrimexReturn();
            Database formDb = new Database();
            string response = "";
            string liste = "";
            string RetStr;


            // Şirket Bağlantı Açılıyor.
            try
            {
                formDb = new Database();
                // OracleLogin's returned text is the only login check; any content ends the call
                // with SNK_DAT_1000.
                RetStr = UGDB.OracleLogin(ref formDb, UserName, Password);
                if (RetStr.Length > 0)
                {
                    formDb.Rollback();
                    sonuc.ErrorNo = "SNK_DAT_1000";
                    sonuc.Sucsess = false;
                    sonuc.Error = RetStr;
                    return sonuc;
                }
                formDb.BeginTransaction();
            }
            catch (System.Exception err)
            {
                sonuc.ErrorNo = "SNK_DAT_1000";
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                return sonuc;
            }



            try
            {
                using (TimedWebClient client = new TimedWebClient())
                {
                    formDb.BeginTransaction();

                    client.Headers.Clear();
                    var token = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Token"];
                    var url = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Url"] + "logs" ;


                    client.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"] + "000");
                    liste = "";
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    client.Headers.Add("Authorization", "apikey " + token);
                    response = client.DownloadString(new Uri(url));
                    // The array reply is wrapped as {"data": ...} in the same way listPhones is
                    // handled.
                    response = "{\"data\":" + response + "}";
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    var RetPhoneNumbers = serializer.Deserialize<CollectApiReturn.PhoneListReturn>(response);
                    sonuc.Sucsess = true;

                    // Here the request column gets the fixed text "logs" rather than liste.
                    formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "LoglariGetir-logs", "logs", response);
                    if (RetPhoneNumbers.data == null) RetPhoneNumbers.data = new CollectApiReturn.PhoneList[0];
                    formDb.ExecuteQuery(" DELETE WHATSAPP_TELEFON_TABLE WHERE SIRKET_KOD= :SIRKET_KOD", SirketKod);
                    for (int i = 0; i < RetPhoneNumbers.data.Length; i++)
                    {
                        formDb.ExecuteQuery("insert into WHATSAPP_TELEFON_TABLE(SIRKET_KOD,ID,PID,PHONE,STATUS,TYPE,NAME,MULTI_DEVICE) values  ( :SIRKET_KOD , :ID , :PID , :PHONE , :STATUS , :TYPE , :NAME , :MULTI_DEVICE )"
                                          , SirketKod, RetPhoneNumbers.data[i].id, null, RetPhoneNumbers.data[i].number, RetPhoneNumbers.data[i].status, RetPhoneNumbers.data[i].type, RetPhoneNumbers.data[i].name, RetPhoneNumbers.data[i].multi_device ? "E" : "H");
                    }


                }
            }
            catch (WebException err)
            {
                string x = "";
                if (err.Response != null)
                {
                    StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                    x = str1.ReadToEnd();
                }

                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = x + "  RESPONSE: " + liste + " RESULT:" + response + err.StackTrace;
            }
            catch (Exception err)
            {
                formDb.Rollback();
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = err.StackTrace;
            }

            formDb.Commit();
            formDb.ConnectionClose();
            formDb.Dispose();

            return sonuc;
        }

        /// <summary>
        /// Downloads PhoneID's QR image to the qrcode folder under the CollectApi.WhatsApp.Path
        /// setting, as "&lt;PhoneID&gt;.png", and returns that file path in ImageUrl. A downloaded
        /// file under 1000 bytes is read back as text instead. When that text contains "success",
        /// its success flag and message decide the result.
        /// </summary>
        [WebMethod]
        public QRReturn QRCode(String CompanyCode, int SirketKod, String UserName, String Password,string PhoneID)
        {
            QRReturn sonuc = new QRReturn();
            Database formDb = new Database();
            string response = "";
            string liste = "";
            string RetStr;
            // Şirket Bağlantı Açılıyor.
            try
            {
                formDb = new Database();
                // A refused login returns at once with RetStr in sonuc.Error and no file is
                // touched.
                RetStr = UGDB.OracleLogin(ref formDb, UserName, Password);
                if (RetStr.Length > 0)
                {
                    formDb.Rollback();
                    sonuc.ErrorNo = "SNK_DAT_1000";
                    sonuc.Sucsess = false;
                    sonuc.Error = RetStr;
                    return sonuc;
                }
                formDb.BeginTransaction();
            }
            catch (System.Exception err)
            {
                sonuc.ErrorNo = "SNK_DAT_1000";
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                return sonuc;
            }

            try
            {
                using (TimedWebClient client = new TimedWebClient())
                {
                    formDb.BeginTransaction();

                    client.Headers.Clear();
                    var token = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Token"];
                    var url = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Url"] + PhoneID + "/qrCode";


                    client.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"] + "000");
                    liste = "";
                    response = "";
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    client.Headers.Add("Authorization", "apikey " + token);
                    // The folder is created only when missing, so the first call on a new server
                    // sets it up.
                    var qrpath = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Path"] + @"\qrcode\";
                    if (!Directory.Exists(qrpath)){
                        Directory.CreateDirectory(qrpath);
                    }
                    // PhoneID becomes part of a file name, so the resolved full path must still
                    // start with the qrcode folder. A PhoneID such as "..\..\x" resolves outside
                    // it and is refused with WHATS-QRCODE-0001 before anything is written.
                    var qrdir = Path.GetFullPath(qrpath);
                    qrpath = qrpath + PhoneID + ".png";
                    if (!Path.GetFullPath(qrpath).StartsWith(qrdir, StringComparison.OrdinalIgnoreCase))
                    {
                        sonuc.Sucsess = false;
                        sonuc.ErrorNo = "WHATS-QRCODE-0001";
                        sonuc.ErrorMessage = "Geçersiz PhoneID";
                        // This early return does its own commit and cleanup, because the shared
                        // cleanup at the end of the method is skipped.
                        formDb.Commit();
                        formDb.ConnectionClose();
                        formDb.Dispose();

                        return sonuc;
                    }
                    // Any earlier image for the same PhoneID is removed before the new download.
                    if (File.Exists(qrpath))
                    {
                        File.Delete(qrpath);
                    }
                    // DownloadFile writes the reply body straight to disk, whether it is an image
                    // or a JSON message.
                    client.DownloadFile(new Uri(url), qrpath);
                    FileInfo fi = new FileInfo(qrpath);
                    // 1000 bytes is the cut-off between an image and a short text reply. Smaller
                    // content is read as text and ImageUrl is cleared, so callers get no path to a
                    // file that is not an image.
                    if (fi.Length < 1000)
                    {
                        response = File.ReadAllText(qrpath);
                        qrpath = "";
                    }
                    sonuc.ImageUrl = qrpath;

                    sonuc.Sucsess = true;

                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    // The log row stores either the image path or the short text reply, whichever
                    // of the two is non-empty.
                    formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "QRCode-qrCode", PhoneID + "/qrCode", qrpath + response);
                    // Committing before the parse below keeps the log row even if the text fails
                    // to deserialize.
                    formDb.Commit();
                    // A plain substring test: an image download leaves response empty and skips
                    // this, and only text containing "success" is parsed as QRCodeReturn.
                    if (response.IndexOf("success") > -1)
                    {
                        CollectApiReturn.QRCodeReturn Ret = serializer.Deserialize<CollectApiReturn.QRCodeReturn>(response);

                        if (Ret.success)
                        {
                            sonuc.Sucsess = true;
                            sonuc.ErrorMessage = qrpath;
                        }
                        else
                        {
                            sonuc.Sucsess = false;
                            sonuc.ErrorNo = "WHATS-QRCODE-0001";
                            sonuc.ErrorMessage = Ret.message;
                        }
                    }

                }
            }
            catch (WebException err)
            {
                string x = "";
                if (err.Response != null)
                {
                    StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                    x = str1.ReadToEnd();
                }

                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                // The error text includes the server's body and any reply already read, then the
                // stack trace.
                sonuc.ErrorMessage = x + "  RESPONSE: " + liste + " RESULT:" + response + err.StackTrace;
            }
            catch (Exception err)
            {
                // A failed write or parse rolls back whatever was not yet committed; the image
                // file stays on disk.
                formDb.Rollback();
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = err.StackTrace;
            }

            formDb.Commit();
            formDb.ConnectionClose();
            formDb.Dispose();

            return sonuc;
        }




        /// <summary>
        /// Sends a GET to PhoneID's purgeQueue endpoint and maps the StatusReturn success flag onto
        /// Sucsess. On failure it uses WHATS-STATUS-0001 and the API's message; apart from the log
        /// row, no table is changed.
        /// </summary>
        [WebMethod]
        public LorrimexReturn purgeQueue(String CompanyCode, int SirketKod, String UserName, String Password, string PhoneID)
        {
            LorrimexReturn sonuc = new LorrimexReturn();
            Database formDb = new Database();
            string response = "";
            string liste = "";
            string RetStr;


            // Şirket Bağlantı Açılıyor.
            try
            {
                formDb = new Database();
                // The purge is sent only after OracleLogin returns empty.
                RetStr = UGDB.OracleLogin(ref formDb, UserName, Password);
                if (RetStr.Length > 0)
                {
                    formDb.Rollback();
                    sonuc.ErrorNo = "SNK_DAT_1000";
                    sonuc.Sucsess = false;
                    sonuc.Error = RetStr;
                    return sonuc;
                }
                formDb.BeginTransaction();
            }
            catch (System.Exception err)
            {
                sonuc.ErrorNo = "SNK_DAT_1000";
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                return sonuc;
            }



            try
            {
                using (TimedWebClient client = new TimedWebClient())
                {
                    formDb.BeginTransaction();

                    client.Headers.Clear();
                    var token = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Token"];
                    var url = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Url"] + PhoneID + "/purgeQueue";


                    // The timeout setting gets "000" appended, so "20" becomes 20000; a missing
                    // setting gives 0.
                    client.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"] + "000");
                    liste = "";
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    client.Headers.Add("Authorization", "apikey " + token);
                    // DownloadString issues the command as a GET; a non-success HTTP status throws
                    // WebException.
                    response = client.DownloadString(new Uri(url));
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    // The reply is parsed before logging, so a non-JSON reply is reported by the
                    // general catch and leaves no log row.
                    var RetStatus = serializer.Deserialize<CollectApiReturn.StatusReturn>(response);

                    formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "purgeQueue-purgeQueue", PhoneID + "/purgeQueue", response);

                    // The API's own success flag decides the outcome, even when the HTTP call
                    // itself succeeded.
                    if (RetStatus.success)
                    {
                        sonuc.Sucsess = true;

                    }
                    else
                    {
                        sonuc.Sucsess = false;
                        sonuc.ErrorNo = "WHATS-STATUS-0001";
                        sonuc.ErrorMessage = RetStatus.message;
                    }

                }
            }
            catch (WebException err)
            {
                string x = "";
                if (err.Response != null)
                {
                    StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                    x = str1.ReadToEnd();
                }

                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                // The message combines the server's error body, the empty request text, any reply
                // read so far and the stack trace.
                sonuc.ErrorMessage = x + "  RESPONSE: " + liste + " RESULT:" + response + err.StackTrace;
            }
            catch (Exception err)
            {
                formDb.Rollback();
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = err.StackTrace;
            }

            formDb.Commit();
            formDb.ConnectionClose();
            formDb.Dispose();

            return sonuc;
        }






        /// <summary>
        /// Sends a GET to PhoneID's redeploy endpoint and reports the StatusReturn success flag. A
        /// failure gets WHATS-STATUS-0001, the same code purgeQueue and Status use, so ErrorNo
        /// alone does not show which command failed.
        /// </summary>
        [WebMethod]
        public LorrimexReturn Redeploy(String CompanyCode, int SirketKod, String UserName, String Password, string PhoneID)
        {
            LorrimexReturn sonuc = new LorrimexReturn();
            Database formDb = new Database();
            string response = "";
            string liste = "";
            string RetStr;


            // Şirket Bağlantı Açılıyor.
            try
            {
                formDb = new Database();
                // A non-empty login result ends the call before the command is sent.
                RetStr = UGDB.OracleLogin(ref formDb, UserName, Password);
                if (RetStr.Length > 0)
                {
                    formDb.Rollback();
                    sonuc.ErrorNo = "SNK_DAT_1000";
                    sonuc.Sucsess = false;
                    sonuc.Error = RetStr;
                    return sonuc;
                }
                formDb.BeginTransaction();
            }
            catch (System.Exception err)
            {
                sonuc.ErrorNo = "SNK_DAT_1000";
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                return sonuc;
            }



            try
            {
                using (TimedWebClient client = new TimedWebClient())
                {
                    formDb.BeginTransaction();

                    client.Headers.Clear();
                    var token = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Token"];
                    // The command URL is the configured base, PhoneID and "/redeploy".
                    var url = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Url"] + PhoneID + "/redeploy";


                    client.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"] + "000");
                    liste = "";
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    client.Headers.Add("Authorization", "apikey " + token);
                    // The command is a GET with no body, so liste stays empty in the log row.
                    response = client.DownloadString(new Uri(url));
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    // Parsing before the log insert means a malformed reply is reported without a
                    // log row.
                    var RetStatus = serializer.Deserialize<CollectApiReturn.StatusReturn>(response);

                    formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "Redeploy-redeploy", PhoneID + "/redeploy", response);

                    // On success nothing from the reply except the success flag reaches sonuc; the
                    // full text is kept only in the log row.
                    if (RetStatus.success)
                    {
                        sonuc.Sucsess = true;

                    }
                    else
                    {
                        sonuc.Sucsess = false;
                        sonuc.ErrorNo = "WHATS-STATUS-0001";
                        sonuc.ErrorMessage = RetStatus.message;
                    }

                }
            }
            catch (WebException err)
            {
                string x = "";
                if (err.Response != null)
                {
                    StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                    x = str1.ReadToEnd();
                }

                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = x + "  RESPONSE: " + liste + " RESULT:" + response + err.StackTrace;
            }
            catch (Exception err)
            {
                // A non-HTTP failure rolls back the pending log row before the shared cleanup
                // commits and closes.
                formDb.Rollback();
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = err.StackTrace;
            }

            formDb.Commit();
            formDb.ConnectionClose();
            formDb.Dispose();

            return sonuc;
        }


        /// <summary>
        /// Sends a GET to PhoneID's screen endpoint and reports the StatusReturn success flag,
        /// using WHATS-SCREEN-0001 on failure. The reply body is not returned to the caller and is
        /// kept only in COLLECT_API_LOG.
        /// </summary>
        [WebMethod]
        public LorrimexReturn Screen(String CompanyCode, int SirketKod, String UserName, String Password, string PhoneID)
        {
            LorrimexReturn sonuc = new LorrimexReturn();
            Database formDb = new Database();
            string response = "";
            string liste = "";
            string RetStr;


            // Şirket Bağlantı Açılıyor.
            try
            {
                formDb = new Database();
                // The request is sent only after an empty return from OracleLogin.
                RetStr = UGDB.OracleLogin(ref formDb, UserName, Password);
                if (RetStr.Length > 0)
                {
                    formDb.Rollback();
                    sonuc.ErrorNo = "SNK_DAT_1000";
                    sonuc.Sucsess = false;
                    sonuc.Error = RetStr;
                    return sonuc;
                }
                formDb.BeginTransaction();
            }
            catch (System.Exception err)
            {
                sonuc.ErrorNo = "SNK_DAT_1000";
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                return sonuc;
            }



            try
            {
                using (TimedWebClient client = new TimedWebClient())
                {
                    formDb.BeginTransaction();

                    client.Headers.Clear();
                    var token = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Token"];
                    // The URL is built from the configured base, PhoneID and "/screen".
                    var url = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Url"] + PhoneID + "/screen";


                    client.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"] + "000");
                    liste = "";
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    client.Headers.Add("Authorization", "apikey " + token);
                    // A non-success HTTP status throws here and is handled in the WebException
                    // branch below.
                    response = client.DownloadString(new Uri(url));
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    // The reply is read as StatusReturn, so only its success flag and message are
                    // used.
                    var RetStatus = serializer.Deserialize<CollectApiReturn.StatusReturn>(response);

                    formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "Screen-screen", PhoneID + "/screen", response);

                    if (RetStatus.success)
                    {
                        sonuc.Sucsess = true;

                    }
                    else
                    {
                        // WHATS-SCREEN-0001 is specific to this method, unlike the shared
                        // WHATS-STATUS-0001.
                        sonuc.Sucsess = false;
                        sonuc.ErrorNo = "WHATS-SCREEN-0001";
                        sonuc.ErrorMessage = RetStatus.message;
                    }

                }
            }
            catch (WebException err)
            {
                string x = "";
                if (err.Response != null)
                {
                    StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                    x = str1.ReadToEnd();
                }

                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = x + "  RESPONSE: " + liste + " RESULT:" + response + err.StackTrace;
            }
            catch (Exception err)
            {
                formDb.Rollback();
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = err.StackTrace;
            }

            formDb.Commit();
            formDb.ConnectionClose();
            formDb.Dispose();

            return sonuc;
        }



        /// <summary>
        /// Fetches PhoneID's status and, on success, replaces that phone's row in
        /// WHATSAPP_TELEFON_STATUS_TABLE with the latest login, QR, loading and retry flags,
        /// message, version, update and number.
        /// </summary>
        [WebMethod]
        public LorrimexReturn Status(String CompanyCode, int SirketKod, String UserName, String Password, string PhoneID)
        {
            LorrimexReturn sonuc = new LorrimexReturn();
            Database formDb = new Database();
            string response = "";
            string liste = "";
            string RetStr;


            // Şirket Bağlantı Açılıyor.
            try
            {
                formDb = new Database();
                // A refused login ends the call before the status is fetched.
                RetStr = UGDB.OracleLogin(ref formDb, UserName, Password);
                if (RetStr.Length > 0)
                {
                    formDb.Rollback();
                    sonuc.ErrorNo = "SNK_DAT_1000";
                    sonuc.Sucsess = false;
                    sonuc.Error = RetStr;
                    return sonuc;
                }
                formDb.BeginTransaction();
            }
            catch (System.Exception err)
            {
                sonuc.ErrorNo = "SNK_DAT_1000";
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                return sonuc;
            }



            try
            {
                using (TimedWebClient client = new TimedWebClient())
                {
                    formDb.BeginTransaction();

                    client.Headers.Clear();
                    var token = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Token"];
                    var url = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Url"] + PhoneID + "/status";


                    client.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"] + "000");
                    liste = "";
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    client.Headers.Add("Authorization", "apikey " + token);
                    // The status is read with a GET; a non-success HTTP status throws
                    // WebException.
                    response = client.DownloadString(new Uri(url));
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    // RetStatus.status is read only on the success path below; failure uses only
                    // success and message.
                    var RetStatus = serializer.Deserialize<CollectApiReturn.StatusReturn>(response);
                    
                    formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "Status-status", PhoneID+"/status", response);

                    if (RetStatus.success)
                    {
                        sonuc.Sucsess = true;
                        // Delete then insert keeps exactly one status row per SirketKod and
                        // PhoneID, and both run in the same transaction as the log row.
                        formDb.ExecuteQuery(" DELETE WHATSAPP_TELEFON_STATUS_TABLE WHERE SIRKET_KOD= :SIRKET_KOD AND ID= :ID", SirketKod, PhoneID);

                        // The booleans are stored as "E" for true and "H" for false; multidevice,
                        // version, update and number are stored as the API returned them.
                        formDb.ExecuteQuery("insert into WHATSAPP_TELEFON_STATUS_TABLE (SIRKET_KOD,ID,LOGGEDIN,ISQR,LOADING,CONNRETRY,MESSAGE,PVERSION,PUPDATE,PHONE,MULTIDEVICE)" +
                            "values ( :SIRKET_KOD , :ID , :LOGGEDIN , :ISQR , :LOADING , :CONNRETRY , :MESSAGE , :PVERSION , :PUPDATE , :PHONE , :MULTIDEVICE )"
                                              , SirketKod, PhoneID, RetStatus.status.loggedIn ? "E" : "H", RetStatus.status.isQr ? "E" : "H", RetStatus.status.loading ? "E" : "H", RetStatus.status.connRetry ? "E" : "H", RetStatus.status.message, RetStatus.status.version, RetStatus.status.update, RetStatus.status.number, RetStatus.status.multidevice);
                    }
                    else
                    {
                        sonuc.Sucsess = false;
                        // On failure the old status row is left in place, since the delete runs
                        // only on success.
                        sonuc.ErrorNo = "WHATS-STATUS-0001";
                        sonuc.ErrorMessage = RetStatus.message;
                    }

                }
            }
            catch (WebException err)
            {
                string x = "";
                if (err.Response != null)
                {
                    StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                    x = str1.ReadToEnd();
                }

                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = x + "  RESPONSE: " + liste + " RESULT:" + response + err.StackTrace;
            }
            catch (Exception err)
            {
                formDb.Rollback();
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = err.StackTrace;
            }

            formDb.Commit();
            formDb.ConnectionClose();
            formDb.Dispose();

            return sonuc;
        }




        /// <summary>
        /// Sends a GET to PhoneID's factoryreset endpoint and reads the reply's success and message
        /// through QRCodeReturn. Failure is reported as WHATS-FACTORYRESET-0001 with the API's
        /// message, and no table other than the log is written.
        /// </summary>
        [WebMethod]
        public LorrimexReturn FactoryReset(String CompanyCode, int SirketKod, String UserName, String Password, string PhoneID)
        {
            LorrimexReturn sonuc = new LorrimexReturn();
            Database formDb = new Database();
            string response = "";
            string liste = "";
            string RetStr;


            // Şirket Bağlantı Açılıyor.
            try
            {
                formDb = new Database();
                // The reset request is sent only when OracleLogin returns an empty string.
                RetStr = UGDB.OracleLogin(ref formDb, UserName, Password);
                if (RetStr.Length > 0)
                {
                    formDb.Rollback();
                    sonuc.ErrorNo = "SNK_DAT_1000";
                    sonuc.Sucsess = false;
                    sonuc.Error = RetStr;
                    return sonuc;
                }
                formDb.BeginTransaction();
            }
            catch (System.Exception err)
            {
                sonuc.ErrorNo = "SNK_DAT_1000";
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                return sonuc;
            }



            try
            {
                using (TimedWebClient client = new TimedWebClient())
                {
                    formDb.BeginTransaction();

                    client.Headers.Clear();
                    var token = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Token"];
                    // The URL is built from the configured base, PhoneID and "/factoryreset".
                    var url = ConfigurationSettings.AppSettings["CollectApi.WhatsApp.Url"] + PhoneID + "/factoryreset";


                    client.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.WhatsApp.TimeOut"] + "000");
                    liste = "";
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    client.Headers.Add("Authorization", "apikey " + token);
                    // The reset is issued as a GET with no body; an HTTP error status throws
                    // WebException.
                    response = client.DownloadString(new Uri(url));
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    // Parsing before logging means a malformed reply goes to the general catch
                    // without a log row.
                    var Ret = serializer.Deserialize<CollectApiReturn.QRCodeReturn>(response);

                    formDb.ExecuteQuery(" INSERT INTO COLLECT_API_LOG(LOG_DATE,LOG_OPID,LOG_FUNCTION,LOG_RESPONS,LOG_RESULT) VALUES ( :LOG_DATE , :LOG_OPID , :LOG_FUNCTION , :LOG_RESPONS , :LOG_RESULT )", DateTime.Now, UserName, "FactoryReset-factoryreset", PhoneID + "/factoryreset", response);

                    // The API's success flag, not the HTTP status, decides what the caller sees.
                    if (Ret.success)
                    {
                        sonuc.Sucsess = true;

                    }
                    else
                    {
                        sonuc.Sucsess = false;
                        sonuc.ErrorNo = "WHATS-FACTORYRESET-0001" ;
                        sonuc.ErrorMessage = Ret.message ;
                    }

                }
            }
            catch (WebException err)
            {
                string x = "";
                if (err.Response != null)
                {
                    StreamReader str1 = new StreamReader(err.Response.GetResponseStream());
                    x = str1.ReadToEnd();
                }

                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = x + "  RESPONSE: " + liste + " RESULT:" + response + err.StackTrace;
            }
            catch (Exception err)
            {
                // A non-HTTP failure rolls back the uncommitted log row, and the shared cleanup
                // below then commits and closes.
                formDb.Rollback();
                sonuc.Sucsess = false;
                sonuc.Error = err.Message;
                sonuc.ErrorMessage = err.StackTrace;
            }

            // All paths that did not return early end here, so the connection is closed and
            // disposed however the call ended.
            formDb.Commit();
            formDb.ConnectionClose();
            formDb.Dispose();

            return sonuc;
        }


    }



}
