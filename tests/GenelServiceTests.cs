/*
 * Tests for the Genel.asmx jobs that reach outside services: mailing queued messages, fetching
 * fuel prices, loading bank and branch codes, and the webhook receiver. The static constructor
 * creates operator "servis" and company 7, whose mail settings point at a mail server on the local
 * machine. Call sends the sign-in pairs these jobs expect before each job's own arguments. Most
 * tests first show that a wrong password answers SNK_DAT_1000, then run the job and check the rows
 * or files it leaves.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    /// <summary>Genel's jobs that reach the outside services' stand-ins, and the webhook receiver.</summary>
    public class GenelServiceTests
    {
        static GenelServiceTests()
        {
            MainDb.CreateUser("servis", "s1");
            // Port 2525 and SSL 'H' send mail without encryption to the local test mail server.
            MainDb.Exec("INSERT INTO SIRKET_TANIM_TABLE (SIRKET_KOD, UZUN_AD1, MAIL_HOST, MAIL_USER, MAIL_PASSWORD, MAIL_PORT, MAIL_SSL) VALUES (7, 'POSTA', '127.0.0.1', 'postaétest.tr', 'x', '2525', 'H')");
        }

        private static string Field(XElement e, string name) { return (string)e.Element(Soap.Ns + name); }

        private static XElement Call(string method, string password, params object[] more)
        {
            // The company is passed twice, as the string CompanyCode and as the integer SirketKod,
            // because these jobs take both.
            var args = new object[] { "CompanyCode", "7", "SirketKod", 7, "UserName", "servis", "Password", password }.Concat(more).ToArray();
            return Soap.Call("Genel.asmx", method, args);
        }

        [Fact]
        public void MesajlariGonderMailsThePendingMessages()
        {
            // The temp file holds the body for message 2, which names a file in MESAJ_DOSYA
            // instead of giving a MESAJ text.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<b>Dosyadaki mesaj</b>");
            // Stored senders and recipients use é where the sent mail headers show @. The trailing
            // ';' must not produce an empty second recipient.
            MainDb.Exec("INSERT INTO MESAJ_GONDER_TABLE (SIRKET_KOD, MESAJ_NO, GONDERENCI, ALICI, MESAJ_KONU, MESAJ, MESAJ_TIPI) VALUES (7, 1, 'bilgiézalda.tr', 'aliéacme.tr;', 'Fatura', 'Faturanız hazır', 'EML')");
            MainDb.Exec("INSERT INTO MESAJ_GONDER_TABLE (SIRKET_KOD, MESAJ_NO, GONDERENCI, ALICI, MESAJ_KONU, MESAJ_DOSYA, MESAJ_TIPI) VALUES (7, 2, 'bilgiézalda.tr', 'veliéacme.tr,ayseéacme.tr', 'Ekstre', :F, 'EML')", file);
            // A WHT message is not sent by mail, so its delivery operator stays NULL.
            MainDb.Exec("INSERT INTO MESAJ_GONDER_TABLE (SIRKET_KOD, MESAJ_NO, ALICI, MESAJ, MESAJ_TIPI) VALUES (7, 3, '905551112233', 'whatsapp', 'WHT')");

            Assert.Equal("SNK_DAT_1000", Field(Call("MesajlariGonder", "yanlis"), "ErrorNo"));
            // Company 8 is not set up, so the job answers Sucsess false even though the password
            // is right.
            Assert.Equal("false", Field(Soap.Call("Genel.asmx", "MesajlariGonder", "CompanyCode", "8", "SirketKod", 8, "UserName", "servis", "Password", "s1"), "Sucsess"));

            Assert.Equal("true", Field(Call("MesajlariGonder", "s1"), "Sucsess"));
            // The local mail server drops each mail as a file in run/mail/new. Filtering by this
            // sender leaves out any other mail in that folder.
            var mails = Directory.GetFiles(Path.Combine(MainDb.Root, "run", "mail", "new")).Select(f => File.ReadAllText(f))
                .Where(m => m.Contains("X-MailFrom: bilgi@zalda.tr")).ToList();
            Assert.Equal(2, mails.Count);
            string first = mails.Single(m => m.Contains("Subject: Fatura"));
            Assert.Contains("X-MailFrom: bilgi@zalda.tr", first);
            Assert.Contains("X-RcptTo: ali@acme.tr", first);
            string second = mails.Single(m => m.Contains("Subject: Ekstre"));
            // The comma-separated recipients of message 2 appear joined by ", " in one header.
            Assert.Contains("X-RcptTo: veli@acme.tr, ayse@acme.tr", second);
            Assert.Contains("<b>Dosyadaki mesaj</b>", second);
            // A mailed message records the signed-in operator as its deliverer.
            Assert.Equal("servis", MainDb.Scalar("SELECT TESLIM_OPID FROM MESAJ_GONDER_TABLE WHERE MESAJ_NO = 2"));
            Assert.Equal(DBNull.Value, MainDb.Scalar("SELECT TESLIM_OPID FROM MESAJ_GONDER_TABLE WHERE MESAJ_NO = 3"));
        }

        [Fact]
        public void MazotFiyatAlKeepsTodaysPricesOfTheDistrict()
        {
            Assert.Equal("SNK_DAT_1000", Field(Call("MazotFiyatAl", "yanlis"), "ErrorNo"));
            Assert.Equal("true", Field(Call("MazotFiyatAl", "s1"), "Sucsess"));
            // The second call must not duplicate rows: each brand still has exactly one row for
            // today.
            Assert.Equal("true", Field(Call("MazotFiyatAl", "s1"), "Sucsess"));
            var today = MainDb.Column("SELECT MARKA || '=' || MOTORIN || '/' || KATKILI || '/' || SECILI FROM MAZOT_FIYAT_TABLE WHERE SIRKET_KOD = 7 AND TARIH = TRUNC(SYSDATE) ORDER BY MARKA");
            // One brand is marked as the selected one (E). A brand without an additive price
            // stores 0.
            Assert.Equal(new[] { "Opet=41.95/42.31/E", "Shell=42.02/42.45/H", "Total=41.88/0/H" }, today);
        }

        [Fact]
        public void MazotFiyatAlOpetKeepsEachDayOfTheArchive()
        {
            Assert.Equal("SNK_DAT_1000", Field(Call("MazotFiyatAlOpet", "yanlis", "bastar", "2024-02-29", "bittar", "2024-03-02", "distirictcode", "034"), "ErrorNo"));
            // An unknown district code makes the job answer Sucsess false.
            Assert.Equal("false", Field(Call("MazotFiyatAlOpet", "s1", "bastar", "2024-02-29", "bittar", "2024-03-02", "distirictcode", "999"), "Sucsess"));
            Assert.Equal("true", Field(Call("MazotFiyatAlOpet", "s1", "bastar", "2024-02-29", "bittar", "2024-03-02", "distirictcode", "034"), "Sucsess"));
            // Only Opet rows are listed; each archive day is stored as its own row.
            var days = MainDb.Column("SELECT TO_CHAR(TARIH, 'YYYY-MM-DD') || '=' || MOTORIN || '/' || KATKILI FROM MAZOT_FIYAT_TABLE WHERE SIRKET_KOD = 7 AND MARKA = 'Opet' AND TARIH < TO_DATE('2024-12-31', 'yyyy-mm-dd') ORDER BY TARIH");
            Assert.Equal(new[] { "2024-03-01=39.87/40.12", "2024-03-02=40.02/40.3", "2024-03-03=40.44/40.44" }, days);
        }

        [Fact]
        public void BankaSubeKodlariYuklemeLoadsBanksAndOpenBranches()
        {
            // This job takes its sign-in as KullaniciKod and Sifre, so it bypasses Call.
            Assert.Equal("SNK_DAT_1000", Field(Soap.Call("Genel.asmx", "BankaSubeKodlariYukleme", "SirketKod", 7, "KullaniciKod", "servis", "Sifre", "yanlis"), "ErrorNo"));
            // A bank row that already exists under an old name checks that the load renames it
            // rather than adding a duplicate.
            MainDb.Exec("INSERT INTO BANKA_TANIM_TABLE (BANKA_KOD, BANKA_AD) VALUES ('064', 'ESKI AD')");
            var r = Soap.Call("Genel.asmx", "BankaSubeKodlariYukleme", "SirketKod", 7, "KullaniciKod", "servis", "Sifre", "s1");
            Assert.Equal("true", Field(r, "Sucsess"));
            Assert.Equal("T.C. ZİRAAT BANKASI A.Ş.", MainDb.Scalar("SELECT BANKA_AD FROM BANKA_TANIM_TABLE WHERE BANKA_KOD = '010'"));
            Assert.Equal("TÜRKİYE İŞ BANKASI A.Ş.", MainDb.Scalar("SELECT BANKA_AD FROM BANKA_TANIM_TABLE WHERE BANKA_KOD = '064'"));
            // Three banks in total, the pre-seeded 064 included.
            Assert.Equal(3, Convert.ToInt32(MainDb.Scalar("SELECT COUNT(*) FROM BANKA_TANIM_TABLE")));
            // Branches keep their name and province code, joined here with '/'.
            Assert.Equal("İSTANBUL KADIKÖY ŞUBESİ/34", MainDb.Scalar("SELECT BANKA_SUBE_AD || '/' || IL_KODU FROM BANKA_SUBE_TANIM_TABLE WHERE BANKA_KOD = '010' AND BANKA_SUBE_KOD = '0002'"));
            Assert.Equal(3, Convert.ToInt32(MainDb.Scalar("SELECT COUNT(*) FROM BANKA_SUBE_TANIM_TABLE")));
        }

        [Fact]
        public void WebHookDataRecieveKeepsThePostedBody()
        {
            // The receiver writes each posted body as a file in this folder under the repository
            // root.
            string dir = Path.Combine(MainDb.Root, "003_ZaldaRia", "src", "whatsapp");
            // The snapshot taken first lets only this test's new files be compared.
            var before = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
            string body = "{\"event\":\"message\",\"data\":{\"from\":\"905551112233\",\"text\":\"Merhaba\"}}";
            // Two deliveries within the same second keep a file each.
            string[] bodies = { body, body.Replace("Merhaba", "Tekrar") };
            foreach (string b in bodies)
                using (var wc = new WebClient { Encoding = Encoding.UTF8 })
                {
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // Each body is posted as JSON to the receiver's endpoint on Service1.asmx.
                    wc.UploadString(Soap.SiteUrl + "Service1.asmx/WebHookDataRecieve", b);
                }
            var added = Directory.GetFiles(dir).Except(before).ToList();
            // File names do not say which body they hold, so both sides are compared sorted.
            Assert.Equal(bodies.OrderBy(b => b), added.Select(f => File.ReadAllText(f)).OrderBy(b => b));
            // The added files are removed so the folder is left as it was found.
            added.ForEach(File.Delete);
        }
    }
}
