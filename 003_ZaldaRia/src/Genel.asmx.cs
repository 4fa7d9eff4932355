/*
 * Exposes web operations over an Oracle database reached through the Database helper. One
 * operation sends queued email rows over SMTP and stamps each as delivered. Another checks a
 * user's credentials and logs the attempt with a random token, and FindSQL accepts only a token
 * logged with STATUS "1". Two operations fetch fuel prices over HTTP and replace the stored rows
 * for the day, and one loads bank and branch codes from a service client. Each operation opens its
 * own Database, reports results through its return object's Sucsess, Error, ErrorNo and
 * ErrorMessage fields instead of throwing, and closes the connection before returning.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Net.Mail;
using Lorrimex.Main;
using LorsaLin;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Configuration;

namespace ZaldaRia
{
    /// <summary>
    /// ASMX web service: only methods marked [WebMethod] are callable remotely, and each call
    /// builds its own Database, so no state is shared between operations.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Genel : System.Web.Services.WebService
    {
        /// <summary>
        /// Sends every pending email row of MESAJ_GONDER_TABLE for SirketKod using the SMTP
        /// settings stored for that company. Each row is tried independently, so ret ends up
        /// describing the last row processed; with no mail settings or no pending rows it keeps its
        /// constructed values.
        /// </summary>
        [WebMethod]
        public LorrimexReturn MesajlariGonder(string CompanyCode,int SirketKod ,string UserName , string Password)
        {
            LorrimexReturn ret = new LorrimexReturn();
            Database Db;
            string strHata;

            try
            {
                Db = new Database();
                // OracleLogin reports failure by returning a non-empty message, which is passed
                // back as ret.Error under ErrorNo SNK_DAT_1000.
                strHata = UGDB.OracleLogin(ref Db, UserName, Password);
                if (strHata.Length > 0)
                {
                    Db.Rollback();
                    ret.ErrorNo = "SNK_DAT_1000";
                    ret.Sucsess = false;
                    ret.Error = strHata;
                    return ret;
                }
                Db.BeginTransaction();
            }
            catch (Exception e)
            {
                ret.ErrorNo = "SNK_DAT_1000";
                ret.Sucsess = false;
                ret.Error = e.Message;
                return ret;
            }



            // Only the first matching settings row is read; if the company has none, the else
            // branch just closes the reader and no mail is sent.
            Db.Dr1 = Db.SetQuery("SELECT A.MAIL_HOST,A.MAIL_USER,A.MAIL_PASSWORD,A.MAIL_PORT,A.MAIL_SSL " +
                                 " FROM SIRKET_TANIM_TABLE A WHERE A.SIRKET_KOD= :SIRKET_KOD" , new object[] { SirketKod });

            Double Mesaj_No, Bagli_Mesaj_no;
            string SmtpHost, SmtpKullanici, SmtpSifre, SmtpPort, SmtpSecure, SmtpDomain, SmtpTimeout, SmtpDomainTarget;
           
            String Naklıye_Kodu, MustKod, Gonderenci, Alici, Konu, Mesaj, MesajTipi, MesajDosyasi;

            SmtpHost = "";
            SmtpKullanici = "";
            SmtpSifre = "";
            SmtpPort = "";
            SmtpSecure = "";
            SmtpDomain = "";
            SmtpTimeout = "";
            SmtpDomainTarget = "";

            if (Db.Dr1.HasRows)
            {
                Db.Dr1.Read();
                SmtpHost = Db.Dr1["MAIL_HOST"].ToString();
                // Stored addresses are normalised before use: é becomes @, and both İ and ı become
                // i.
                SmtpKullanici = Db.Dr1["MAIL_USER"].ToString().Replace("é","@").Replace("İ","i").Replace("ı","i");
                SmtpSifre = Db.Dr1["MAIL_PASSWORD"].ToString();
                SmtpPort = Db.Dr1["MAIL_PORT"].ToString();
                SmtpSecure = Db.Dr1["MAIL_SSL"].ToString();                
                SmtpDomain = "";
                Db.Dr1.Close();

                // The queue is the set of rows of type EML whose TESLIM_TARIH is still null; a row
                // leaves it only when the update further down stamps that date.
                Db.Dr1 = Db.SetQuery("SELECT A.SIRKET_KOD,A.MESAJ_NO,A.BAGLI_MESAJ_NO,A.NAKLIYE_KODU,A.MUST_KOD,A.GONDERENCI,A.ALICI,"+
                                     "A.MESAJ_KONU,A.MESAJ,A.MESAJ_TIPI,A.MESAJ_DOSYA,A.OLUSTURMA_TARIH,A.OLUSTURMA_SAAT,A.OLUSTURMA_OPID,"+
                                     "A.TESLIM_TARIH,A.TESLIM_OPID "+
                                     "FROM MESAJ_GONDER_TABLE A WHERE A.SIRKET_KOD= :SIRKET_KOD AND A.MESAJ_TIPI= :MESAJ_TIPI AND A.TESLIM_TARIH IS NULL" , SirketKod , "EML");
                                     

                while (Db.Dr1.Read())
                {
                    // MESAJ_NO and BAGLI_MESAJ_NO together identify the row and are reused as the
                    // key of the delivery update.
                    Mesaj_No = Convert.ToDouble(Db.Dr1["MESAJ_NO"]);
                    Bagli_Mesaj_no = Convert.ToDouble(Db.Dr1["BAGLI_MESAJ_NO"]);
                    Naklıye_Kodu = Db.Dr1["NAKLIYE_KODU"].ToString();
                    MustKod =  Db.Dr1["MUST_KOD"].ToString();
                    Gonderenci = Db.Dr1["GONDERENCI"].ToString().Replace("é","@").Replace("İ","i").Replace("ı","i");
                    Alici = Db.Dr1["ALICI"].ToString().Replace("é", "@").Replace("İ", "i").Replace("ı", "i");
                    Konu = Db.Dr1["MESAJ_KONU"].ToString();
                    Mesaj = Db.Dr1["MESAJ"].ToString();
                    MesajTipi = Db.Dr1["MESAJ_TIPI"].ToString();
                    MesajDosyasi = Db.Dr1["MESAJ_DOSYA"].ToString();

                    // Drops a single trailing separator, e.g. "a@x;b@y;" becomes "a@x;b@y"; an
                    // empty recipient is left as is.
                    if (Alici.Length > 0 && Alici.Substring(Alici.Length - 1, 1) == ";") Alici = Alici.Substring(0, Alici.Length - 1);

                    try
                    {
                        if (MesajTipi == "EML")
                        {
                            // The body is read from the file named in MESAJ_DOSYA only when the
                            // row holds no inline text, using the machine's default ANSI code
                            // page.
                            if (MesajDosyasi != "" && Mesaj.Length == 0)
                            {
                                Mesaj = System.IO.File.ReadAllText(MesajDosyasi,Encoding.Default);
                            }
                            MailMessage mail = new MailMessage(Gonderenci, Alici, Konu, Mesaj);

                            mail.Priority = MailPriority.High;
                            // Bodies are always sent as HTML, whether they came from the row or
                            // from the file.
                            mail.IsBodyHtml = true;

                            NetworkCredential credential = new NetworkCredential(SmtpKullanici, SmtpSifre);

                            if (SmtpDomain.Length > 0) credential = new NetworkCredential(SmtpKullanici, SmtpSifre, SmtpDomain);

                            SmtpClient smtp = new SmtpClient();

                            smtp.Host = SmtpHost;
                            // An empty or non-numeric MAIL_PORT throws here; the outer catch
                            // records the error and the row stays pending for the next call.
                            smtp.Port = Convert.ToInt16(SmtpPort);

                            if (SmtpTimeout.Length > 0) smtp.Timeout = Convert.ToInt16(SmtpTimeout);
                            if (SmtpPort.Length > 0) smtp.Port = Convert.ToInt16(SmtpPort);

                            smtp.UseDefaultCredentials = false;

                            smtp.Credentials = credential;
                            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;

                            if (SmtpSecure.Length > 0)
                            {
                                // SSL is turned on only when MAIL_SSL is exactly "E"; any other
                                // non-empty value turns it off, and an empty value leaves the
                                // SmtpClient default.
                                smtp.EnableSsl = SmtpSecure == "E";
                            }

                            if (SmtpDomainTarget.Length > 0)
                            {
                                smtp.TargetName = SmtpDomainTarget;
                            }


                            try
                            {
                                // If Send throws, the catch below records the failure and skips
                                // the update, so TESLIM_TARIH stays null and the row is retried
                                // next time.
                                smtp.Send(mail);
                                mail.Dispose();
                                ret.Sucsess = true;

                                // The delivery stamp is committed right after each successful
                                // send, so rows already sent stay marked even if a later row
                                // fails.
                                Db.BeginTransaction();
                                Db.ExecuteQuery("UPDATE MESAJ_GONDER_TABLE SET TESLIM_TARIH= :TESLIM_TARIH , TESLIM_OPID= :OPID " +
                                                "WHERE SIRKET_KOD= :SIRKET_KOD AND MESAJ_NO= :MESAJ_NO AND BAGLI_MESAJ_NO= :BASLI_MESAJ_NO",
                                                DateTime.Now, UserName, SirketKod, Mesaj_No, Bagli_Mesaj_no);
                                Db.Commit();

                            }
                            catch (Exception hata)
                            {
                                mail.Dispose();
                                ret.Error = hata.Message;
                                ret.ErrorMessage = hata.StackTrace;
                                ret.Sucsess = false;                                
                            }
                        }
                    }
                    catch (Exception hata)
                    {
                        ret.Error = hata.Message;
                        ret.ErrorMessage = hata.StackTrace;
                        ret.Sucsess = false;
                    }
                }
                // Closing the reader after the loop frees the connection before it is closed and
                // disposed.
                Db.Dr1.Close();

            }
            else
                Db.Dr1.Close();       
            Db.ConnectionClose();
            Db.Dispose();

            return ret;

        }
        /// <summary>
        /// Returns the MD5 hash of input as 32 lowercase hex characters, e.g. "abc" gives
        /// 900150983cd24fb0d6963f7d28e17f72. The text is encoded with Encoding.Default, so
        /// non-ASCII input hashes differently on machines with different code pages. Without
        /// [WebMethod] it is not a remote operation.
        /// </summary>
        public string MD5Olustur(string input)
        {
            // Create a new instance of the MD5CryptoServiceProvider object.
            System.Security.Cryptography.MD5 md5Hasher = System.Security.Cryptography.MD5.Create();

            // Convert the input string to a byte array and compute the hash.            
            byte[] data = md5Hasher.ComputeHash(Encoding.Default.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // The "x2" format writes each byte as two lowercase hex digits, e.g. 10 becomes
                // "0a", so the output length is always twice the byte count.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();          
        }

        /// <summary>
        /// Checks UserName and Password against KULLANICI_TANIM_TABLE, fills the user's details and
        /// display name on success, and always writes a row to INT_GIRIS_LOG_TABLE. That row
        /// carries a new TokenId, which FindSQL later looks up.
        /// </summary>
        [WebMethod]
        public LoginReturn UserControl(string CompanyCode, string UserName, string Password, string Connectionstring , string DeviceImeiNo , int Language , string DeviceType , double LATITUDE , double LONGITUDE , string OldDeviceImeiNo)
        {
            LoginReturn ret = new LoginReturn(Language);       
            Database Db;
            try
            {
                // The connection string always comes from the ConnectionString app setting.
                Db = new Database(Database.FProviderType.Oracle, ConfigurationSettings.AppSettings["ConnectionString"]);
                Db.ConnectionOpen();
                Db.BeginTransaction();
            }
            catch (Exception e)
            {
                ret.ErrorNo = "SNK_DAT_1000";
                ret.Sucsess = false;
                ret.Error = e.Message;
                return ret;
            }

            // Matching is plain equality on both user code and password; a row found means
            // success.
            Db.Dr1 = Db.SetQuery("SELECT A.MUST_KOD, A.SIRKET_KOD, A.EPOSTA, A.TELEFON, A.AD_SOYAD " +
                "FROM KULLANICI_TANIM_TABLE A WHERE A.KULLANICI_KOD = :KULLANICI_KOD AND A.KULLANICI_SIFRE = :KULLANICI_SIFRE",UserName,Password);
			
            if (Db.Dr1.HasRows)
            {
                Db.Dr1.Read();
                ret.MUST_KOD = Db.Dr1["MUST_KOD"].ToString();
				ret.SIRKET_KOD = Convert.ToDouble(Db.Dr1["SIRKET_KOD"]);
                ret.EPOSTA = Db.Dr1["EPOSTA"].ToString();
                ret.TELEFON = Db.Dr1["TELEFON"].ToString();
                ret.AD_SOYAD = Db.Dr1["AD_SOYAD"].ToString();
                Db.Dr1.Close();

                // Users with an empty MUST_KOD take the company's name from SIRKET_TANIM_TABLE;
                // all others take the customer's name from MUST_TANIM_TABLE. Both join UZUN_AD1
                // and UZUN_AD2 with a space.
                if (ret.MUST_KOD.Length==0)
                {
                    Db.Dr1 = Db.SetQuery("SELECT A.UZUN_AD1||' '||A.UZUN_AD2 FROM SIRKET_TANIM_TABLE A " +
                             " WHERE A.SIRKET_KOD= :SIRKET_KOD" , ret.SIRKET_KOD);
                }
                else
                {
                    Db.Dr1 = Db.SetQuery("SELECT A.UZUN_AD1||' '||A.UZUN_AD2 FROM MUST_TANIM_TABLE A " +
                                       "  WHERE A.SIRKET_KOD= :SIRKET_KOD AND A.MUST_KOD = :MUST_KOD", ret.SIRKET_KOD, ret.MUST_KOD);
                }

                Db.Dr1.Read();
                ret.SIRKET_ISMI = Db.Dr1[0].ToString();
                Db.Dr1.Close();
                

                ret.Sucsess = true;
            }
            else
            {
                Db.Dr1.Close();
                // A failed login keeps going so the attempt is still logged below, with STATUS
                // "0".
                ret.ErrorNo = "SNK_KUL_1000";
                ret.Sucsess = false;                
            }


            // The sequence value becomes the ID of the log row.
            Db.Dr1 = Db.SetQuery("SELECT INT_GIRIS_SAYAC.NEXTVAL FROM DUAL");
            Db.Dr1.Read();

            Double logId = Convert.ToDouble(Db.Dr1[0]);

            Db.Dr1.Close();

            // Sixteen random bytes from the cryptographic generator become the token. BitConverter
            // writes them as "AB-01-...", so removing dashes and lowering case gives 32 hex
            // characters, e.g. AB,01 becomes "ab01".
            byte[] rastgele = new byte[16];
            new RNGCryptoServiceProvider().GetBytes(rastgele);
            ret.TokenId = BitConverter.ToString(rastgele).Replace("-", "").ToLowerInvariant();



            // STATUS is "1" only for a successful login, and the ErrorNo (empty or SNK_KUL_1000)
            // goes into MESSAGE_ID. The PASSWORD column is written as null, and the client address
            // comes from the current HTTP request.
            Db.ExecuteQuery("INSERT INTO  INT_GIRIS_LOG_TABLE(SIRKET_KOD,TOKEN_ID,ID,MUST_KOD,LOG_ON_DATE,IP,LATITUDE,LONGITUDE,USERNAME,PASSWORD,MAC_ADRESS,DEVICE_TYPE,MESSAGE_ID,STATUS) values " +
                            "( :SIRKET_KOD , :TOKEN_ID , :ID , :MUST_KOD , :LOG_ON_DATE ,  :IP , :LATITUDE , :LONGITUDE , :USERNAME , :PASSWORD , :MAC_ADRESS , :DEVICE_TYPE , :MESSAGE_ID , :STATUS )"
                              , ret.SIRKET_KOD ,
                              ret.TokenId,
                               logId,
                              ret.MUST_KOD,
                              DateTime.Now,
                              HttpContext.Current.Request.UserHostAddress,
                              LATITUDE,
                              LONGITUDE,
                              UserName,
                              null,
                              DeviceImeiNo,
                              DeviceType,
                              ret.ErrorNo,
                              ret.Sucsess ? "1" : "0");


            Db.Commit();

            Db.ConnectionClose();
            Db.Dispose();
            return ret;
        }
        [WebMethod]
        public GrantReturn ApplicationGrant(string TokenId, string ConnetionString, string form_name, string form_desc)
        { 
            GrantReturn ret = new GrantReturn();                       
            ret.Sucsess = true;            
            return ret;
        }
        /// <summary>
        /// Runs the given sql text and returns its rows in ret.FindResult, but only for a TokenId
        /// that has a successful login row. Otherwise it returns ErrorNo SNK_KUL_1004 without
        /// touching the sql.
        /// </summary>
        [WebMethod]
        public FindReturn FindSQL(string TokenId , string Connectionstring, string sql, string search)
        {
            FindReturn ret = new FindReturn();
            Database Db;
            try
            {
                Db = new Database(Database.FProviderType.Oracle, ConfigurationSettings.AppSettings["ConnectionString"]);
                Db.ConnectionOpen();
            }
            catch (Exception e)
            {
                ret.ErrorNo = "SNK_DAT_1000";
                ret.Sucsess = false;
                ret.Error = e.Message;
                return ret;
            }

            Db.Dr1 = Db.SetQuery("SELECT A.ID FROM INT_GIRIS_LOG_TABLE A WHERE A.TOKEN_ID= :TOKEN_ID AND A.STATUS= :STATUS", TokenId, "1");
            // HasRows is read before the reader is closed because it cannot be queried afterwards.
            bool girisVar = Db.Dr1.HasRows;
            Db.Dr1.Close();
            if (!girisVar)
            {
                ret.ErrorNo = "SNK_KUL_1004";
                ret.Sucsess = false;
                Db.ConnectionClose();
                Db.Dispose();
                return ret;
            }

            // The data adapter opens no transaction, and Fill copies every row the statement
            // returns into the FindResult table.
            Db.Da1 = Db.SetDataAdapter(sql);
            Db.Da1.Fill(ret.FindResult);
            ret.Sucsess = true;
            Db.ConnectionClose();
            Db.Dispose();
            return ret;
        }

        /// <summary>
        /// Fetches diesel prices for the district and city named in app settings, then replaces
        /// today's MAZOT_FIYAT_TABLE rows for SirketKod with one row per brand returned.
        /// </summary>
        [WebMethod]
        public LorrimexReturn MazotFiyatAl(string CompanyCode, int SirketKod, string UserName, string Password)
        {
            LorrimexReturn ret = new LorrimexReturn();
            Database Db;
            string strHata;

            try
            {
                Db = new Database();
                strHata = UGDB.OracleLogin(ref Db, UserName, Password);
                if (strHata.Length > 0)
                {
                    Db.Rollback();
                    ret.ErrorNo = "SNK_DAT_1000";
                    ret.Sucsess = false;
                    ret.Error = strHata;
                    return ret;
                }
                Db.BeginTransaction();
            }
            catch (Exception e)
            {
                ret.ErrorNo = "SNK_DAT_1000";
                ret.Sucsess = false;
                ret.Error = e.Message;
                return ret;
            }

           

            try
            {
                 using (TimedWebClient wc = new TimedWebClient())
                 {
                    Db.BeginTransaction();
                      wc.Headers.Clear();
                      string token = ConfigurationSettings.AppSettings["CollectApi.Mazot.Token"];
                      string url = ConfigurationSettings.AppSettings["CollectApi.Mazot.Url"] + "gasPrice/turkeyDiesel?district="+ ConfigurationSettings.AppSettings["CollectApi.Mazot.district"]+ "&city="+ ConfigurationSettings.AppSettings["CollectApi.Mazot.city"];

                      // The TimeOut setting is in seconds and is turned into milliseconds by
                      // appending three zeros, e.g. "30" becomes 30000. An empty setting gives
                      // "000", which is 0.
                      wc.Timeout =Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.Mazot.TimeOut"]+"000");
                      wc.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                      // The request is a POST with an empty body, and the API key is sent as
                      // "apikey <token>" in the Authorization header.
                      wc.Headers.Add("Authorization", "apikey " + token);
                      string htmlResult = wc.UploadString(url, "POST", "");
                      htmlResult = htmlResult == null ? "" : htmlResult;
                      JavaScriptSerializer serializer = new JavaScriptSerializer();
                      Mazot d = serializer.Deserialize<Mazot>(htmlResult);
                      // The raw response is kept in ErrorMessage even when the call succeeds,
                      // which helps when checking what the service sent.
                      ret.ErrorMessage = htmlResult;

                      // Rows are written only when success holds exactly the string "True"; any
                      // other value leaves the table untouched, and Sucsess keeps its constructed
                      // value.
                      if (d.success == "True")
                      {
                          
                          ret.Sucsess = true;
                          string ondalikAyrac = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                          
                          // Deleting today's rows first means repeated calls on the same day
                          // replace the stored prices instead of adding to them.
                          Db.ExecuteQuery("DELETE MAZOT_FIYAT_TABLE WHERE SIRKET_KOD= :SIRKET_KOD AND TARIH= :TARIH",SirketKod,DateTime.Today);
                          for (int i = 0; i < d.result.Count; i++)
                          {
                              string Sec = "H";
                              if (d.result[i].katkili.IndexOf(ondalikAyrac) == -1)
                              {
                                  d.result[i].katkili = d.result[i].katkili.Replace(".", ",");
                                  d.result[i].dizel = d.result[i].dizel.Replace(".", ",");
                              }
                              // SECILI is "E" only for the brand named in the SecilenSirket
                              // setting; every other brand gets "H".
                              if (ConfigurationSettings.AppSettings["CollectApi.Mazot.SecilenSirket"] == d.result[i].marka) Sec = "E";

                              // A price of "-" is stored as 0, since the dash becomes "0" before
                              // conversion.
                              Db.ExecuteQuery("INSERT INTO MAZOT_FIYAT_TABLE(SIRKET_KOD,TARIH,CITY,DISTIRCT,MARKA,KATKILI,MOTORIN,SECILI) VALUES " +
                                              "( :SIRKET_KOD , :TARIH , :CITY , :DISTIRCT , :MARKA , :KATKILI , :MOTORIN , :SECILI )",
                                              SirketKod,
                                              DateTime.Today,
                                              ConfigurationSettings.AppSettings["CollectApi.Mazot.city"], 
                                              ConfigurationSettings.AppSettings["CollectApi.Mazot.district"], 
                                              d.result[i].marka,
                                              Convert.ToDouble(d.result[i].katkili.Replace("-", "0")),
                                              Convert.ToDouble(d.result[i].dizel.Replace("-", "0")),
                                              Sec);
                          }
                      }

                 }                
            }
            catch (WebException ex)
            {
                // A WebException comes from the HTTP call, which runs before any delete or insert.
                // The error body the server sent, when there is one, is kept in front of the stack
                // trace.
                string res = "";
                if (ex.Response != null)
                {
                    res = new StreamReader(ex.Response.GetResponseStream()).ReadToEnd();
                }
                ret.Sucsess = false;
                ret.Error = ex.Message;
                ret.ErrorMessage = res + " " + ex.StackTrace;
            }
            catch (Exception ex)
            {
                Db.Rollback();
                ret.Sucsess = false;
                ret.Error = ex.Message;
                ret.ErrorMessage = ex.StackTrace;
            }

    
            Db.Commit();
            Db.ConnectionClose();
            Db.Dispose();
            return ret;
        }


        /// <summary>
        /// Fetches archived prices for distirictcode between bastar and bittar. For each day in the
        /// response it replaces that day's row for the fixed brand literal used below. CITY and
        /// DISTIRCT are still taken from the same app settings as MazotFiyatAl.
        /// </summary>
        [WebMethod]
        public LorrimexReturn MazotFiyatAlOpet(string CompanyCode, int SirketKod, string UserName, string Password , string bastar , string bittar , string distirictcode)
        {
            LorrimexReturn ret = new LorrimexReturn();
            Database Db;
            string strHata;

            try
            {
                Db = new Database();
                strHata = UGDB.OracleLogin(ref Db, UserName, Password);
                if (strHata.Length > 0)
                {
                    Db.Rollback();
                    ret.ErrorNo = "SNK_DAT_1000";
                    ret.Sucsess = false;
                    ret.Error = strHata;
                    return ret;
                }
                Db.BeginTransaction();
            }
            catch (Exception e)
            {
                ret.ErrorNo = "SNK_DAT_1000";
                ret.Sucsess = false;
                ret.Error = e.Message;
                return ret;
            }

            try
            {
                using (TimedWebClient wc = new TimedWebClient())
                {
                    Db.BeginTransaction();
                    wc.Headers.Clear();
                    // The dates are placed into the URL as given, each followed by a fixed
                    // "T21:00:00.000Z" time, so callers pass only the date part.
                    string url = ConfigurationSettings.AppSettings["Opet.Url"] + "api/fuelprices/prices/archive?DistrictCode="+ distirictcode + "&StartDate="+bastar+"T21:00:00.000Z&EndDate="+bittar+"T21:00:00.000Z&IncludeAllProducts=true";

                    wc.Timeout = Convert.ToInt32(ConfigurationSettings.AppSettings["CollectApi.Mazot.TimeOut"] + "000");
                    string htmlResult = wc.DownloadString(url);
                    htmlResult = htmlResult == null ? "" : htmlResult;
                    JavaScriptSerializer serializer = new JavaScriptSerializer();

                    // The service returns a bare JSON array, so it is wrapped as {"result": ...}
                    // to match OpetResult's single list property, e.g. "[...]" becomes
                    // "{\"result\":[...]}".
                    htmlResult = "{\"result\":" + htmlResult + "}";
                    OpetResult d = serializer.Deserialize<OpetResult>(htmlResult);
                    ret.ErrorMessage = htmlResult;

                    ret.Sucsess = true;
                    for (int i = 0; i < d.result.Count; i++)
                    {
                        // The first ten characters of day are the yyyy-mm-dd part that to_date in
                        // both statements expects.
                        string Tarih = d.result[i].day.Substring(0, 10);
                        // Only that day's rows for this brand are removed, so rows stored for
                        // other brands on the same date remain.
                        Db.ExecuteQuery("DELETE MAZOT_FIYAT_TABLE WHERE SIRKET_KOD= :SIRKET_KOD AND TARIH=  to_Date( :TARIH ,'yyyy-mm-dd') and marka='Opet' ", SirketKod, Tarih);
                        double distil = 0;
                        double motorin = 0;

                        string Sec = "E";
                        // Scans a day's prices for product codes A128 and A121 and stops once both
                        // have a positive amount. A code that appears more than once keeps its
                        // last amount read before the stop.
                        for (int ix = 0; ix < d.result[i].prices.Count; ix++)
                        {
                            if (d.result[i].prices[ix].productCode == "A128")
                            {
                                motorin = d.result[i].prices[ix].amount;
                            }
                            else if (d.result[i].prices[ix].productCode == "A121")
                            {
                                distil = d.result[i].prices[ix].amount;
                            }
                            if (motorin > 0 && distil > 0) break;
                        }
                        // When A128 is missing, MOTORIN takes the A121 amount, e.g. A121 at 40.5
                        // alone stores 40.5 in both KATKILI and MOTORIN.
                        if (motorin == 0) motorin = distil;
                        Db.ExecuteQuery("INSERT INTO MAZOT_FIYAT_TABLE(SIRKET_KOD,TARIH,CITY,DISTIRCT,MARKA,KATKILI,MOTORIN,SECILI) VALUES " +
                                        "( :SIRKET_KOD , to_date( :TARIH ,'yyyy-mm-dd'), :CITY , :DISTIRCT , :MARKA , :KATKILI , :MOTORIN , :SECILI )",
                                        SirketKod,
                                        Tarih,
                                        ConfigurationSettings.AppSettings["CollectApi.Mazot.city"],
                                        ConfigurationSettings.AppSettings["CollectApi.Mazot.district"],
                                        "Opet",
                                        distil,
                                        motorin,
                                        Sec);


                    }

                }
            }
            catch (Exception hata)
            {
                Db.Rollback();
                ret.Sucsess = false;
                ret.Error = hata.Message;
                ret.ErrorMessage = hata.StackTrace;
            }

            Db.Commit();
            Db.ConnectionClose();
            Db.Dispose();
            return ret;
        }

        /// <summary>
        /// Logs in as KullaniciKod and loads every bank and branch from the service client into
        /// BANKA_TANIM_TABLE and BANKA_SUBE_TANIM_TABLE in a single transaction. Each record
        /// updates an existing row or, when no row matched, inserts a new one.
        /// </summary>
        [WebMethod]
        public LorrimexReturn BankaSubeKodlariYukleme(int SirketKod,string KullaniciKod, string Sifre)
        {
            LorrimexReturn ret = new LorrimexReturn();

            Database Db = new Database();
            string strHata = UGDB.OracleLogin(ref Db, KullaniciKod, Sifre);
            if (strHata.Length > 0)
            {
                ret.ErrorNo = "SNK_DAT_1000";
                ret.Sucsess = false;
                ret.Error = strHata;
                return ret;
            }
            try
            {

                // The TLS setting on ServicePointManager is process-wide, so it also applies to
                // other outgoing connections in this application.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;



                BankaSubeOku.bankaSubeOkuClient target = new BankaSubeOku.bankaSubeOkuClient();

                BankaSubeOku.TUMCvp result = (BankaSubeOku.TUMCvp)target.bankaSubeOku("TUM", "0000", "00000");

                string bankaKodu = "";
                string bankaAdi = "";
                string subeKodu = "";

                Db.BeginTransaction();

                for (int i = 0; i < result.bankaSubeleri.Length; i++)
                {
                    BankaSubeOku.BankaSubeleri bankaSubeleri = result.bankaSubeleri[i];

                    // The first character of the bank code is dropped before it is stored, e.g.
                    // "X0012" becomes "0012".
                    bankaKodu = bankaSubeleri.banka.bKd.ToString().Substring(1);
                    bankaAdi = bankaSubeleri.banka.bAd.ToString().Replace("TÜRKİYE CUMHURİYET","T.C.");
                    // Bank names are cut to 30 characters after the replacement, so the
                    // replacement happens first and leaves room for more of the name.
                    if (bankaAdi.Length > 30) bankaAdi = bankaAdi.Substring(0, 30);

                    // ExecuteQuery's result is used as the affected row count: 0 means no bank
                    // with that code exists yet, so the insert below adds it.
                    int say = Db.ExecuteQuery(" UPDATE BANKA_TANIM_TABLE SET BANKA_AD = :BANKA_ADI  WHERE BANKA_KOD = :BANKA_KODU",bankaAdi,bankaKodu);

                    if (say == 0)
                    { 
                      Db.ExecuteQuery("INSERT INTO BANKA_TANIM_TABLE (TARIH,OP_ID,BANKA_KOD,BANKA_AD)  VALUES " +
                                     "( :TARIH , :OP_ID , :BANKA_KOD , :BANKA_AD )",
                                     DateTime.Now,
                                     KullaniciKod,
                                     bankaKodu,
                                     bankaAdi);
                    }

                    // A bank may come with no branch list, in which case only the bank row is
                    // written.
                    if (bankaSubeleri.sube != null)
                    {
                        for (int ix = 0; ix < bankaSubeleri.sube.Length; ix++)
                        {
                            BankaSubeOku.Sube sube = bankaSubeleri.sube[ix];

                            // bankaKodu is taken again from the branch itself, so each branch row
                            // uses its own bank code.
                            bankaKodu = sube.bKd.ToString().Substring(1);
                            // Only branch codes starting with "0" are stored, and that leading
                            // zero is dropped, e.g. "01234" becomes "1234".
                            if (sube.sKd.ToString().Substring(0, 1) != "0")
                                continue;

                            subeKodu = sube.sKd.ToString().Substring(1);
                            bankaAdi = sube.sAd.ToString().Replace("TÜRKİYE CUMHURİYET", "T.C.");

                            // Branch names are allowed 35 characters, unlike the 30 used for bank
                            // names.
                            if (bankaAdi.Length > 35) bankaAdi = bankaAdi.Substring(0, 35);

                            if (subeKodu.Length >= 5)
                                subeKodu = subeKodu.PadLeft(4, '0');

                            // The update also refreshes IL_KODU, and an insert follows only when
                            // no existing branch row matched the bank and branch code pair.
                            say = Db.ExecuteQuery(" UPDATE BANKA_SUBE_TANIM_TABLE SET BANKA_SUBE_AD = :SUBE_ADI ,IL_KODU= :IL_KODU  WHERE BANKA_KOD = :BANKA_KODU AND BANKA_SUBE_KOD = :SUBE_KODU",
                                                                          bankaAdi, sube.sIlKd,bankaKodu,subeKodu);

                            if (say == 0)
                            {
                                Db.ExecuteQuery("INSERT INTO BANKA_SUBE_TANIM_TABLE (TARIH,OP_ID,BANKA_SUBE_AD,IL_KODU,BANKA_KOD,BANKA_SUBE_KOD)  VALUES " +
                                    "( :TARIH , :OP_ID , :BANKA_SUBE_AD , :IL_KODU , :BANKA_KOD , :BANKA_SUBE_KOD )",
                                    DateTime.Now,
                                    KullaniciKod, 
                                    bankaAdi,
                                    sube.sIlKd,
                                    bankaKodu,
                                    subeKodu);
                            }

                        }

                    }



                }
            }
            catch (Exception hata1)
            {
                // Any failure rolls back the whole load, so the tables are never left with only
                // part of a run.
                Db.Rollback();
                Db.ConnectionClose();

                ret.ErrorNo = "SNK_DAT_1000";
                ret.Sucsess = false;
                ret.Error = hata1.Message+" "+hata1.StackTrace;
                return ret;
            }

            // One commit covers every bank and branch written in the loop.
            Db.Commit();
            Db.ConnectionClose();
            ret.Sucsess = true;
            return ret;

        }


    }
    /// <summary>
    /// Shape of the price response read by MazotFiyatAl: a success flag kept as a string and a list
    /// of brand prices.
    /// </summary>
    public class Mazot
    {
        public List<MazotDeger> result { get; set; }
        public string success { get; set; }
    }
    /// <summary>
    /// One brand's prices, kept as strings because they may hold "-" and are converted only after
    /// the decimal separator has been adjusted.
    /// </summary>
    public class MazotDeger
    { 
        public string marka { get; set; }
        public string katkili { get; set; }
        public string dizel { get; set; }
    }
    /// <summary>
    /// Wrapper that gives the bare JSON array a property name, so the serializer can bind it.
    /// </summary>
    public class OpetResult
    {
        public List<OpetTarih> result { get; set; }
    }
    /// <summary>
    /// One day of archived prices: day starts with the yyyy-mm-dd date, and prices lists amounts
    /// keyed by product code.
    /// </summary>
    public class OpetTarih
    {
        public string day { get; set; }
        public List<OpetDeger> prices { get; set; }

    }
}
