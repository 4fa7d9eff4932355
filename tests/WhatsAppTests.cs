/*
 * Drives WhatsApp.asmx over SOAP for company 505 and checks each job in three ways: the answer's
 * fields, the rows left in the database, and what the stub WhatsApp API under stubs/whatsapp/
 * reports through its logs, status and contacts endpoints. The static constructor sets up the
 * login and the company's message counter once. Job adds the company and login arguments to every
 * call, Ok also asserts success, and Db reads single values back. All tests in the class share
 * company 505 and its counter.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    /// <summary>WhatsApp.asmx's jobs on the CollectApi WhatsApp stand-in (stubs/Services/WhatsApp.cs),
    /// for company 505, whose messages are numbered from its counter 7.</summary>
    public class WhatsAppTests
    {
        /// <summary>
        /// Runs once before the first test. The counter starts at MAX_NO 100, so the first message
        /// sent for 505 is expected to take number 101.
        /// </summary>
        static WhatsAppTests()
        {
            MainDb.CreateUser("wapp", "w1");
            MainDb.Exec("INSERT INTO SIRKET_TANIM_TABLE (SIRKET_KOD, UZUN_AD1, MESAJ_SAYAC_NO) VALUES (505, 'WHATSAPP', 7)");
            MainDb.Exec("INSERT INTO SAYAC_TABLE (SIRKET_KOD, SAYAC_NO, SAYAC_TIPI, MAX_NO) VALUES (505, 7, 'MSJ', 100)");
        }

        static string Field(XElement e, string name) { return (string)e.Element(Soap.Ns + name); }

        static XElement Job(string method, params object[] more)
        {
            // Every job carries CompanyCode as text and SirketKod as a number, followed by the
            // job's own name, value pairs.
            var args = new object[] { "CompanyCode", "505", "SirketKod", 505, "UserName", "wapp", "Password", "w1" }.Concat(more).ToArray();
            return Soap.Call("WhatsApp.asmx", method, args);
        }

        static void Ok(string method, params object[] more) { Assert.Equal("true", Field(Job(method, more), "Sucsess")); }

        /// <summary>
        /// Answers one value; the last test expects null when no row matches.
        /// </summary>
        static object Db(string sql, params object[] values) { return MainDb.Scalar(sql, values); }

        /// <summary>The stand-in's own answer, as the program would get it.</summary>
        static string Api(string path)
        {
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                // Reads the stub service directly with its API key, to see what the program's
                // calls left there.
                wc.Headers["Authorization"] = "apikey 0TESTTOKEN0";
                return wc.DownloadString(Soap.SiteUrl + "stubs/whatsapp/" + path);
            }
        }

        static string AddPhone(string number)
        {
            Ok("TelefonNumarasiEkle", "Phone", number);
            // Only a row with a PID counts as added. The ID it answers is what the other jobs take
            // as PhoneID.
            return (string)Db("SELECT ID FROM WHATSAPP_TELEFON_TABLE WHERE SIRKET_KOD = 505 AND PHONE = :P AND PID IS NOT NULL", number);
        }

        /// <summary>QRCode's image, read from where it says it saved it (relative to the checkout).</summary>
        static byte[] QrImage(string id)
        {
            string image = Field(Job("QRCode", "PhoneID", id), "ImageUrl");
            Assert.EndsWith("qrcode\\" + id + ".png", image);
            // The answered path is Windows-style and relative to the folder holding Program.sln,
            // found by walking up from the test binaries; if no such folder exists, Parent becomes
            // null and the loop throws.
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "Program.sln"))) root = root.Parent;
            byte[] png = File.ReadAllBytes(Path.Combine(root.FullName, image));
            // The first four bytes must be the PNG signature.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4).ToArray());
            return png;
        }

        [Fact]
        public void PhoneIsAddedWithItsWebhookListedAndShowsItsLoginCodeAndStatus()
        {
            string id = AddPhone("905320000001");
            // The add call is logged under its function name together with the stub's answer,
            // which holds the new id.
            Assert.Equal("TelefonNumarasıEkle-addPhone", Db("SELECT LOG_FUNCTION FROM COLLECT_API_LOG WHERE LOG_RESULT LIKE :R", "%\"id\":\"" + id + "\"%"));

            Ok("WebhookEkle", "apiurl", "http://127.0.0.1:8080/Service1.asmx/WebHookDataRecieve");
            Assert.Contains("\"type\":\"setWebhook\",\"name\":\"http://127.0.0.1:8080/Service1.asmx/WebHookDataRecieve\"", Api("logs"));

            Ok("TelefonNumarasiGetir");
            // The phone's number, status and multi-device flag are expected to be copied from the
            // stub into this table.
            Assert.Equal("905320000001 idle E", Db("SELECT PHONE || ' ' || STATUS || ' ' || MULTI_DEVICE FROM WHATSAPP_TELEFON_TABLE WHERE SIRKET_KOD = 505 AND ID = :ID", id));

            QrImage(id);

            Ok("Status", "PhoneID", id);
            Assert.Equal("H E 905320000001", Db("SELECT LOGGEDIN || ' ' || ISQR || ' ' || PHONE FROM WHATSAPP_TELEFON_STATUS_TABLE WHERE SIRKET_KOD = 505 AND ID = :ID", id));
        }

        [Fact]
        public void MessagesGoAloneAndInBatchesAndTheirChatsBecomeContacts()
        {
            string id = AddPhone("905320000002");
            Ok("MesajGonder", "PhoneID", id, "Phone", "0532 111 22 33", "message", "Merhaba", "type", "text");
            Assert.Equal(101, Convert.ToInt32(Db("SELECT MAX_NO FROM SAYAC_TABLE WHERE SIRKET_KOD = 505 AND SAYAC_NO = 7")));
            Assert.Equal("905321112233@c.us", Db("SELECT S.CHATID FROM WHATSAPP_MESAJ_SONUC_TABLE S, MESAJ_GONDER_TABLE M WHERE S.SIRKET_KOD = 505 AND S.MESAJ_NO = 101 AND M.SIRKET_KOD = 505 AND M.MESAJ_NO = 101 AND M.TESLIM_TARIH IS NOT NULL"));

            // Batches of 2, then a wait of an hour: of three queued messages one waits for the next batch.
            const string insert = "INSERT INTO MESAJ_GONDER_TABLE (SIRKET_KOD, MESAJ_NO, ALICI, MESAJ, MESAJ_TIPI, MESAJ_KONU, TUR) VALUES (505, :NO, :ALICI, :MESAJ, 'WHT', 'KAMPANYA', :TUR)";
            // The recipients are written with spaces, with a leading zero and without one, and all
            // are expected to reach 90532… chat ids. The LOCATION row holds
            // latitude-longitude^text.
            MainDb.Exec(insert, 1, "0532 111 22 44", "İndirim başladı", "TEXT");
            MainDb.Exec(insert, 2, "05321112255", "41.0123-29.0456^Depo kapısı", "LOCATION");
            MainDb.Exec(insert, 3, "5321112266", "Son gün", "TEXT");
            object[] batch = { "PhoneID", id, "mesaj_konu", "KAMPANYA", "bekle_adet", 2, "bekle_sn", 3600 };
            Ok("TopluMesajGonder", batch);
            Ok("TopluMesajGonder", batch);
            const string sent = "SELECT COUNT(*) || ' ' || COUNT(DISTINCT TESLIM_TARIH) FROM MESAJ_GONDER_TABLE WHERE SIRKET_KOD = 505 AND MESAJ_NO IN (1, 2, 3) AND TESLIM_TARIH IS NOT NULL";
            // After two calls only two of the three rows are delivered, and both share one
            // TESLIM_TARIH.
            Assert.Equal("2 1", Db(sent));
            // With no batch size and no wait, the last row goes too; each delivered row has a
            // result row under this phone.
            Ok("TopluMesajGonder", "PhoneID", id, "mesaj_konu", "KAMPANYA", "bekle_adet", 0, "bekle_sn", 0);
            Assert.Equal(3, Convert.ToInt32(Db("SELECT COUNT(*) FROM WHATSAPP_MESAJ_SONUC_TABLE S, MESAJ_GONDER_TABLE M WHERE S.SIRKET_KOD = 505 AND S.ID = :ID AND S.MESAJ_NO IN (1, 2, 3) AND M.SIRKET_KOD = 505 AND M.MESAJ_NO = S.MESAJ_NO AND M.TESLIM_TARIH IS NOT NULL", id)));
            Assert.Contains("905321112255@c.us location", Api("logs"));

            Ok("KontaklariGetir", "PhoneID", id);
            // The four numbers messaged from this phone are expected to appear as private
            // contacts.
            Assert.Equal(4, Convert.ToInt32(Db("SELECT COUNT(*) FROM WHATSAPP_KONTAK_TABLE WHERE SIRKET_KOD = 505 AND PHONE_ID = :ID AND ID LIKE '90532111%éc.us' AND TYPE = 'private'", id)));
        }

        [Fact]
        public void UpkeepJobsPurgeRedeployShowAndResetThePhoneAndItsLogsAreRead()
        {
            string id = AddPhone("905320000003");
            Ok("MesajGonder", "PhoneID", id, "Phone", "05320000009", "message", "Bekleyen", "type", "text");
            Ok("purgeQueue", "PhoneID", id);
            // The stub's status shows that the queued message was dropped.
            Assert.Contains("0 messages in queue", Api(id + "/status"));
            Ok("Redeploy", "PhoneID", id);
            Assert.Contains("\"version\":\"1.1\"", Api(id + "/status"));
            Ok("Screen", "PhoneID", id);
            // Screen's log keeps the stub's answer, with the request path as LOG_RESPONS.
            Assert.Contains("login screen", (string)Db("SELECT LOG_RESULT FROM COLLECT_API_LOG WHERE LOG_FUNCTION = 'Screen-screen' AND LOG_RESPONS = :R", id + "/screen"));

            byte[] before = QrImage(id);
            Ok("FactoryReset", "PhoneID", id);
            Assert.Contains("\"data\":[]", Api(id + "/contacts"));
            // A factory reset clears the contacts and gives the phone a different QR image.
            Assert.NotEqual(before, QrImage(id));

            Ok("LoglariGetir");
            // LoglariGetir files the stub's log entries by TYPE; the purge reports the one message
            // it dropped.
            Assert.Equal("1 messages", Db("SELECT NAME FROM WHATSAPP_TELEFON_TABLE WHERE SIRKET_KOD = 505 AND ID = :ID AND TYPE = 'purgeQueue'", id));
            Assert.Equal(3, Convert.ToInt32(Db("SELECT COUNT(*) FROM WHATSAPP_TELEFON_TABLE WHERE SIRKET_KOD = 505 AND ID = :ID AND TYPE IN ('redeploy', 'screen', 'factoryreset')", id)));
        }

        [Fact]
        public void QuotedTextGoesAsItIsAndABatchRowOfAnotherTypeIsNotSentAsTheRowBefore()
        {
            string id = AddPhone("905320000004");
            // A company of its own, so that 505's message numbers stay as the tests above count them.
            MainDb.Exec("INSERT INTO SIRKET_TANIM_TABLE (SIRKET_KOD, UZUN_AD1, MESAJ_SAYAC_NO) VALUES (507, 'TIRNAK', 8)");
            MainDb.Exec("INSERT INTO SAYAC_TABLE (SIRKET_KOD, SAYAC_NO, SAYAC_TIPI, MAX_NO) VALUES (507, 8, 'MSJ', 0)");
            // The text holds double quotes, and the call is still expected to succeed.
            var r = Soap.Call("WhatsApp.asmx", "MesajGonder", "CompanyCode", "507", "SirketKod", 507, "UserName", "wapp", "Password", "w1",
                "PhoneID", id, "Phone", "05321113300", "message", "Depo \"A\" kapısı", "type", "text");
            Assert.Equal("true", Field(r, "Sucsess"));

            const string insert = "INSERT INTO MESAJ_GONDER_TABLE (SIRKET_KOD, MESAJ_NO, ALICI, MESAJ, MESAJ_TIPI, MESAJ_KONU, TUR) VALUES (505, :NO, :ALICI, :MESAJ, 'WHT', 'TURLER', :TUR)";
            MainDb.Exec(insert, 21, "05321113344", "Kapı \"B\" açık", "TEXT");
            MainDb.Exec(insert, 22, "05321113355", "http://127.0.0.1/a.png", "IMAGE");
            // The answer is not checked; only the rows' delivery dates and the stub's log are.
            Job("TopluMesajGonder", "PhoneID", id, "mesaj_konu", "TURLER", "bekle_adet", 0, "bekle_sn", 0);
            Assert.NotEqual(DBNull.Value, Db("SELECT TESLIM_TARIH FROM MESAJ_GONDER_TABLE WHERE SIRKET_KOD = 505 AND MESAJ_NO = 21"));
            Assert.Equal(DBNull.Value, Db("SELECT TESLIM_TARIH FROM MESAJ_GONDER_TABLE WHERE SIRKET_KOD = 505 AND MESAJ_NO = 22"));
            // The text row goes exactly once and the IMAGE row stays undelivered, so the image row
            // is not sent again as the text before it.
            Assert.Single(Regex.Matches(Api("logs"), "905321113344@c.us text").Cast<Match>());
        }

        [Fact]
        public void AFailureOtherThanTheCallsAnswersFalseAndLetsTheConnectionGo()
        {
            // A company with no message counter.
            MainDb.Exec("INSERT INTO SIRKET_TANIM_TABLE (SIRKET_KOD, UZUN_AD1) VALUES (506, 'SAYACSIZ')");
            var r = Soap.Call("WhatsApp.asmx", "MesajGonder", "CompanyCode", "506", "SirketKod", 506, "UserName", "wapp", "Password", "w1",
                "PhoneID", "1001", "Phone", "05320000009", "message", "Merhaba", "type", "text");
            // The failure comes from the missing counter, not from a stub call, and the job
            // answers false.
            Assert.Equal("false", Field(r, "Sucsess"));
            const string open = "SELECT COUNT(*) FROM information_schema.PROCESSLIST WHERE USER = 'UGUSR_WAPP'";
            // Waits up to 50 × 100 ms = 5 s for the job's database sessions to close.
            for (int i = 0; i < 50 && Convert.ToInt32(Db(open)) > 0; i++) System.Threading.Thread.Sleep(100);
            Assert.Equal(0, Convert.ToInt32(Db(open)));
        }

        [Fact]
        public void WrongPasswordAndRefusedCallsAnswerTheirErrorNumbers()
        {
            var wrong = Soap.Call("WhatsApp.asmx", "Status", "CompanyCode", "505", "SirketKod", 505, "UserName", "wapp", "Password", "yanlis", "PhoneID", "1001");
            // A wrong password is expected to answer SNK_DAT_1000.
            Assert.Equal("SNK_DAT_1000", Field(wrong, "ErrorNo"));

            // The stub refuses an unknown phone; the job passes on its error number and message,
            // and stores no status row.
            var refused = Job("Status", "PhoneID", "999999");
            Assert.Equal("false", Field(refused, "Sucsess"));
            Assert.Equal("WHATS-STATUS-0001", Field(refused, "ErrorNo"));
            Assert.Equal("phone 999999 not found", Field(refused, "ErrorMessage"));
            Assert.Null(Db("SELECT ID FROM WHATSAPP_TELEFON_STATUS_TABLE WHERE ID = '999999'"));
        }
    }
}
