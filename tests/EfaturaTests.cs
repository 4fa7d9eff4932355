/*
 * Tests that drive the e-invoice jobs of Efaturas.asmx over SOAP and then check the rows and files
 * those jobs leave behind. The static constructor seeds the operators and companies 61 to 66 once,
 * before any test runs. Call signs every request in as the "efatura" operator. Send issues a real
 * invoice through the integrator stub's own client, so later jobs have something to query or
 * download. Field reads one element of a SOAP answer. Each test works under its own company code
 * and tracking ids, so rows written by one test never show up in another test's queries.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Xml.Linq;
using Xunit;
using ZaldaRia;
using ZaldaRia.Efatura.UyumSoft;

namespace Tests
{
    /// <summary>Efaturas.asmx's user and download jobs, against the UyumSoft stand-in (its accounts and
    /// registered users in stubs/Services/App_Data/uyumsoft.xml). The invoices they need are sent
    /// through the stand-in itself, as the companies would send them.</summary>
    public class EfaturaTests
    {
        /// <summary>
        /// Runs once per test run, before the first test of this class; every test depends on these
        /// rows already existing.
        /// </summary>
        static EfaturaTests()
        {
            // "efatura" is the operator that Call signs in as with password e1.
            MainDb.CreateUser("efatura", "e1");
            // "efkontrol" signs in only through direct Soap.Call requests, with password k1.
            MainDb.CreateUser("efkontrol", "k1");
            // Companies 61, 64, 65 and 66 share the integrator account and its accepted password;
            // 62 carries a password the stub refuses, which the refusal test relies on. Separate
            // codes keep each test's tracked invoices out of the other tests' status queries.
            foreach (var c in new[] { new { Kod = 61, Pass = "Zalda.2024" }, new { Kod = 62, Pass = "yanlis" }, new { Kod = 64, Pass = "Zalda.2024" }, new { Kod = 65, Pass = "Zalda.2024" }, new { Kod = 66, Pass = "Zalda.2024" } })
                MainDb.Exec("INSERT INTO SIRKET_TANIM_TABLE (SIRKET_KOD, UZUN_AD1, VERGI_NO, EFATURA, EFATURA_ENTEGRATOR, EFATURA_SIRKETKOD, EFATURA_USERNAME, EFATURA_PASSWORD) VALUES (:KOD, 'ZALDA', '1234567890', 'E', 1, 'ZALDA', 'zaldaria', :PASS)", c.Kod, c.Pass);
            // With EFATURA 'H' and integrator 0, company 63 is the case the jobs answer with error
            // code 603.
            MainDb.Exec("INSERT INTO SIRKET_TANIM_TABLE (SIRKET_KOD, UZUN_AD1, EFATURA, EFATURA_ENTEGRATOR) VALUES (63, 'ENTEGRATORSUZ', 'H', 0)");
        }

        /// <summary>
        /// Returns null when the answer has no such element, because casting a null XElement to
        /// string gives null.
        /// </summary>
        private static string Field(XElement e, string name) { return (string)e.Element(Soap.Ns + name); }

        private static XElement Call(string method, int company, string password, params object[] more)
        {
            // The sign-in pairs come first and the job's own name/value pairs follow. The password
            // is the operator's, not the integrator account's.
            return Soap.Call("Efaturas.asmx", method, new object[] { "SirketKod", company, "KullaniciKod", "efatura", "Sifre", password }.Concat(more).ToArray());
        }

        /// <summary>Sends a one-amount invoice through the stand-in as the given account.</summary>
        private static InvoiceIdentity Send(string user, string password, string series, string supplier, string customer, DateTime date, string alias)
        {
            // Each party is identified only by a VKN-scheme tax number and is named after that
            // number.
            Func<string, PartyType> party = vkn => new PartyType
            {
                PartyIdentification = new[] { new PartyIdentificationType { ID = new IDType { schemeID = "VKN", Value = vkn } } },
                PartyName = new PartyNameType { Name = new NameType1 { Value = "FİRMA " + vkn } }
            };
            // One invoice with a line total of 100 and a payable total of 120. The returned
            // identity's Number and Id are what the tests later store in tracking rows and look
            // up.
            var invoice = new InvoiceType
            {
                ID = new IDType { Value = series },
                ProfileID = new ProfileIDType { Value = "TEMELFATURA" },
                IssueDate = new IssueDateType { Value = date },
                InvoiceTypeCode = new InvoiceTypeCodeType { Value = "SATIS" },
                DocumentCurrencyCode = new DocumentCurrencyCodeType { Value = "TRY" },
                AccountingSupplierParty = new SupplierPartyType { Party = party(supplier) },
                AccountingCustomerParty = new CustomerPartyType { Party = party(customer) },
                LegalMonetaryTotal = new MonetaryTotalType { LineExtensionAmount = new LineExtensionAmountType { Value = 100 }, PayableAmount = new PayableAmountType { Value = 120 } }
            };
            var client = new IntegrationClient(new BasicHttpBinding(), new EndpointAddress(Soap.SiteUrl + "stubs/UyumSoft.asmx"));
            // The integrator account is chosen per call, so the same helper can send as the
            // company or as its trading partner.
            client.ClientCredentials.UserName.UserName = user;
            client.ClientCredentials.UserName.Password = password;
            client.Endpoint.Behaviors.Add(new UyumSoftEndpointBehavior());
            // A null alias leaves TargetCustomer unset. An alias the stub does not know is still
            // accepted here, but the invoice later shows as an error with a message naming that
            // alias.
            var sent = client.SendInvoice(new[] { new InvoiceInfo { Invoice = invoice, Scenario = InvoiceScenarioChoosen.eInvoice, TargetCustomer = alias == null ? null : new CustomerInfo { Alias = alias } } });
            client.Close();
            // Passing the stub's message makes a refused send explain itself in the test output.
            Assert.True(sent.IsSucceded, sent.Message);
            // Only one invoice was sent, so the first identity belongs to it.
            return sent.Value[0];
        }

        [Fact]
        public void UsersUpdateAndUsersControlKeepTheCustomersEInvoiceFlags()
        {
            // E1's tax number is in the service's list and E2's is not, so the update should set
            // E1's flag and clear E2's.
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, VERGI_NO, EFATURA) VALUES (61, 'E1', '4560001112', 'H')");
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, VERGI_NO, EFATURA, EFATURA_TARIHI) VALUES (61, 'E2', '5550009998', 'E', SYSDATE)");
            // This alias is not in the service's list. UsersUpdate should keep the row but give it
            // a deletion date.
            MainDb.Exec("INSERT INTO MUSTERI_VERGI_PK_TABLE (VERGI_NO, VERGI_PK, INSERT_TARIH) VALUES ('3210004445', :PK, SYSDATE)", "urn:mail:eski@delta.example");

            // The result row is written under tracking id UU1; the final assert checks that it has
            // type 1.
            var r = Call("UsersUpdate", 61, "e1", "Tarih", "", "TakipId", "UU1");
            Assert.Equal("true", Field(r, "Basarili"));
            // Both pages of the service's list, and the alias it no longer lists marked deleted.
            Assert.Equal(new[]
            {
                "1234567890 urn:mail:defaultpk@zalda.example 2019-01-02", "12345678901 urn:mail:defaultpk@ahmetyilmaz.example 2022-11-21",
                "3210004445 urn:mail:defaultpk@delta.example 2017-09-12", "4560001112 urn:mail:defaultpk@acmegida.example 2018-05-10",
                "7890001113 urn:mail:defaultpk@beta.example 2020-02-03", "7890001113 urn:mail:fatura@beta.example 2021-07-01"
            }, MainDb.Column("SELECT VERGI_NO || ' ' || VERGI_PK || ' ' || TO_CHAR(EFATURA_GECIS_TAR, 'YYYY-MM-DD') FROM MUSTERI_VERGI_PK_TABLE WHERE SILME_TARIH IS NULL ORDER BY VERGI_NO, VERGI_PK"));
            // Exactly one row for this number carries a deletion date: the seeded old alias.
            Assert.Equal(1, Convert.ToInt32(MainDb.Scalar("SELECT COUNT(*) FROM MUSTERI_VERGI_PK_TABLE WHERE VERGI_NO = '3210004445' AND SILME_TARIH IS NOT NULL")));
            // For E2, the NULL date and NULL default alias concatenate as empty strings, which
            // leaves the two trailing spaces in "E2 H  ".
            Assert.Equal(new[] { "E1 E 2018-05-10 urn:mail:defaultpk@acmegida.example", "E2 H  " },
                MainDb.Column("SELECT MUST_KOD || ' ' || EFATURA || ' ' || TO_CHAR(EFATURA_TARIHI, 'YYYY-MM-DD') || ' ' || EFATURA_DEFAULTPK FROM MUST_TANIM_TABLE WHERE SIRKET_KOD = 61 ORDER BY MUST_KOD"));

            // UsersControl asks the service about the queued numbers: E1's cleared flag comes back,
            // and E3, whose number the service no longer knows, loses its flag.
            MainDb.Exec("UPDATE MUST_TANIM_TABLE SET EFATURA = 'H', EFATURA_TARIHI = NULL WHERE MUST_KOD = 'E1'");
            // E3's number is registered locally with a 2016 switch date that the service no longer
            // lists.
            MainDb.Exec("INSERT INTO MUSTERI_VERGI_PK_TABLE (VERGI_NO, VERGI_PK, EFATURA_GECIS_TAR) VALUES ('9990001117', :PK, :T)", "urn:mail:defaultpk@eski.example", new DateTime(2016, 1, 1));
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, VERGI_NO, EFATURA, EFATURA_TARIHI, EFATURA_DEFAULTPK) VALUES (61, 'E3', '9990001117', 'E', :T, :PK)", new DateTime(2016, 1, 1), "urn:mail:defaultpk@eski.example");
            // Both numbers are queued under the calling operator for UsersControl to check, which
            // is why the answer counts 2.
            MainDb.Exec("INSERT INTO EFATURA_USER_KONTROL_TABLE (VERGI_NO, OP_ID) VALUES ('4560001112', 'efatura')");
            MainDb.Exec("INSERT INTO EFATURA_USER_KONTROL_TABLE (VERGI_NO, OP_ID) VALUES ('9990001117', 'efatura')");
            r = Call("UsersControl", 61, "e1", "TakipId", "UC1");
            Assert.Equal("2 Şirket/Kişi vergi numarası Güncellendi", Field(r, "HataAciklama"));
            Assert.Equal(new[] { "E1 E 2018-05-10", "E2 H ", "E3 H " },
                MainDb.Column("SELECT MUST_KOD || ' ' || EFATURA || ' ' || TO_CHAR(EFATURA_TARIHI, 'YYYY-MM-DD') FROM MUST_TANIM_TABLE WHERE SIRKET_KOD = 61 ORDER BY MUST_KOD"));
            // Each job records its outcome under its own tracking id: UsersControl with type 5,
            // UsersUpdate with type 1.
            Assert.Equal(new[] { "UC1 5", "UU1 1" }, MainDb.Column("SELECT ID || ' ' || TIP FROM EFATURA_SONUC_TABLE WHERE ID IN ('UU1', 'UC1') ORDER BY ID"));
        }

        [Fact]
        public void IsUserAnswersWhetherTheTaxNumberIsRegistered()
        {
            // 7890001113 appears in the service's user list and 5550009998 does not.
            Assert.Equal("EFaturali", Field(Call("IsUser", 61, "e1", "TakipId", "IU1", "VergiNo", "7890001113"), "HataKodu"));
            Assert.Equal("EFaturasiz", Field(Call("IsUser", 61, "e1", "TakipId", "IU2", "VergiNo", "5550009998"), "HataKodu"));
            // The result row stores type 7, and its description is E_ or H_ followed by the number
            // asked about.
            Assert.Equal(new[] { "IU1 7 E_7890001113", "IU2 7 H_5550009998" },
                MainDb.Column("SELECT ID || ' ' || TIP || ' ' || ACIKLAMA FROM EFATURA_SONUC_TABLE WHERE ID IN ('IU1', 'IU2') ORDER BY ID"));
        }

        [Fact]
        public void QueryInvoiceStatusRecordsEachSentInvoicesState()
        {
            // Sent without an alias, this invoice is delivered. The second one names an alias the
            // receiver lacks, so its delivery fails.
            var delivered = Send("zaldaria", "Zalda.2024", "ZLD", "1234567890", "4560001112", new DateTime(2024, 4, 1), null);
            var lost = Send("zaldaria", "Zalda.2024", "ZLD", "1234567890", "7890001113", new DateTime(2024, 4, 1), "urn:mail:yok@beta.example");
            // The reference comparison picks the tracking ref: Q1 for the delivered invoice, Q2
            // for the failed one. Both start at status 2.
            foreach (var s in new[] { delivered, lost })
                MainDb.Exec("INSERT INTO KESILEN_FAT_SERI_TAKIP_TABLE (SIRKET_KOD, ISLEM_REF, EFATURA_GIB_NO, EFATURA_GUID, EFATURA, EFATURA_DURUM) VALUES (64, :REF, :NO, :ID, 'E', 2)", s == delivered ? "Q1" : "Q2", s.Number, s.Id);

            Assert.Equal("true", Field(Call("QueryInvoiceStatus", 64, "e1", "TakipId", "QS1"), "Basarili"));
            // The delivered invoice keeps status 2 with "Approved"; the failed one moves to status
            // 5 with the stub's error text.
            Assert.Equal(new[] { "Q1 2 Approved", "Q2 5 Error Alıcının urn:mail:yok@beta.example etiketi yok; fatura iletilemedi." },
                MainDb.Column("SELECT ISLEM_REF || ' ' || EFATURA_DURUM || ' ' || EFATURA_DURUM_MESAJ FROM KESILEN_FAT_SERI_TAKIP_TABLE WHERE SIRKET_KOD = 64 ORDER BY ISLEM_REF"));
            // The count 2 covers both tracked invoices of company 64.
            Assert.Equal("2 Fatura Durumu Güncellendi", MainDb.Scalar("SELECT ACIKLAMA FROM EFATURA_SONUC_TABLE WHERE ID = 'QS1'"));
        }

        [Fact]
        public void GidenFaturaSorgulaRecordsTheSentInvoicesStates()
        {
            var lost = Send("zaldaria", "Zalda.2024", "ZLD", "1234567890", "7890001113", new DateTime(2024, 4, 2), "urn:mail:yok@beta.example");
            // Only the failing invoice is tracked under company 66, so the job has exactly one row
            // to update.
            MainDb.Exec("INSERT INTO KESILEN_FAT_SERI_TAKIP_TABLE (SIRKET_KOD, ISLEM_REF, EFATURA_GIB_NO, EFATURA_GUID, EFATURA, EFATURA_DURUM) VALUES (66, 'G1', :NO, :ID, 'E', 2)", lost.Number, lost.Id);

            Assert.Equal("true", Field(Call("GidenFaturaSorgula", 66, "e1", "TakipId", "GS1"), "Basarili"));
            // SUBSTR keeps the first five characters, so only the "Error" prefix of the stored
            // message is compared.
            Assert.Equal("5 Error", MainDb.Scalar("SELECT EFATURA_DURUM || ' ' || SUBSTR(EFATURA_DURUM_MESAJ, 1, 5) FROM KESILEN_FAT_SERI_TAKIP_TABLE WHERE SIRKET_KOD = 66"));
            Assert.Equal("1 Fatura Durumu Güncellendi", MainDb.Scalar("SELECT ACIKLAMA FROM EFATURA_SONUC_TABLE WHERE ID = 'GS1'"));
        }

        [Fact]
        public void FaturaIndirKeepsASentInvoicesFilesAndFaturaUrlItsAddress()
        {
            var sent = Send("zaldaria", "Zalda.2024", "ZLD", "1234567890", "4560001112", new DateTime(2024, 3, 15), null);
            // The tracking row carries the branch and the invoice date, 2024-03-15. The download
            // folder is built from that date.
            MainDb.Exec("INSERT INTO KESILEN_FAT_SERI_TAKIP_TABLE (SIRKET_KOD, SUBE_KOD, ISLEM_TAR, ISLEM_REF, EFATURA_GIB_NO, EFATURA_GUID, EFATURA, EFATURA_DURUM) VALUES (65, 1, :T, 'D1', :NO, :ID, 'E', 2)", new DateTime(2024, 3, 15), sent.Number, sent.Id);

            var r = Call("FaturaIndir", 65, "e1", "TakipId", "FI1", "GibFatNo", sent.Number);
            // 611 is the code these download jobs answer with when they succeed.
            Assert.Equal("611", Field(r, "HataKodu"));
            // Files go under run/efatura/<year>/<yyyyMMdd>/<invoice number>, as .xml and .pdf.
            string file = Path.Combine(MainDb.Root, "run", "efatura", "2024", "20240315", sent.Number);
            Assert.Contains("<cbc:UUID>" + sent.Id + "</cbc:UUID>", File.ReadAllText(file + ".xml"));
            byte[] pdf = File.ReadAllBytes(file + ".pdf");
            // The PDF is read as ASCII so that its literal text "(Fatura No: …)" can be searched.
            Assert.Contains("(Fatura No: " + sent.Number + ")", System.Text.Encoding.ASCII.GetString(pdf));
            // The stored path mixes separators: forward slashes up to the year folder, then
            // backslashes.
            Assert.Equal("./run/efatura/2024\\20240315\\" + sent.Number + ".xml", MainDb.Scalar("SELECT GORUNTU_YOL_PATH_XML FROM KESILEN_FAT_SERI_TAKIP_TABLE WHERE SIRKET_KOD = 65"));

            // FaturaUrl stores a web address in the PDF path column instead of a file path.
            Assert.Equal("611", Field(Call("FaturaUrl", 65, "e1", "TakipId", "FU1", "GibFatNo", sent.Number), "HataKodu"));
            string url = (string)MainDb.Scalar("SELECT GORUNTU_YOL_PATH_PDF FROM KESILEN_FAT_SERI_TAKIP_TABLE WHERE SIRKET_KOD = 65");
            Assert.StartsWith(Soap.SiteUrl + "stubs/", url);
            // Downloading that address must return the very bytes FaturaIndir saved.
            using (var wc = new WebClient())
                Assert.Equal(pdf, wc.DownloadData(url));
        }

        [Fact]
        public void GelenFaturaIndirKeepsAReceivedInvoicesFiles()
        {
            // The partner account sends to company 65's tax number and alias, so the invoice
            // arrives as a received one.
            var got = Send("acmegida", "Acme.2024", "ACM", "4560001112", "1234567890", new DateTime(2024, 3, 20), "urn:mail:defaultpk@zalda.example");
            // The received invoice is registered under company 65 with the supplier's tax number,
            // which the file name then uses.
            MainDb.Exec("INSERT INTO EFATURA_GELEN_TABLE (SIRKET_KOD, ID, UUID, ISSUEDATETIME, ACCSUPVKNTCKNNO) VALUES (65, :NO, :ID, :T, '4560001112')", got.Number, got.Id, new DateTime(2024, 3, 20));

            Assert.Equal("611", Field(Call("GelenFaturaIndir", 65, "e1", "TakipId", "GI1", "GibFatNo", got.Number), "HataKodu"));
            // Received files are named <supplier tax number>_<invoice number> and sit under
            // run/efaturagelen/<year>/<yyyyMMdd>.
            string file = Path.Combine(MainDb.Root, "run", "efaturagelen", "2024", "20240320", "4560001112_" + got.Number);
            Assert.Contains("<cbc:ID>" + got.Number + "</cbc:ID>", File.ReadAllText(file + ".xml"));
            Assert.StartsWith("%PDF-", File.ReadAllText(file + ".pdf"));
            Assert.Equal("./run/efaturagelen/2024\\20240320\\4560001112_" + got.Number + ".pdf", MainDb.Scalar("SELECT GORUNTU_YOL_PATH_PDF FROM EFATURA_GELEN_TABLE WHERE ID = :NO", got.Number));
        }

        [Fact]
        public void JobsRefuseACompanyWithoutIntegratorAWrongPasswordAndWrongIntegratorAccount()
        {
            var none = Call("UsersControl", 63, "e1", "TakipId", "ER1");
            // Company 63 has no integrator, so the job stops with 603 before contacting any
            // service.
            Assert.Equal("false 603", Field(none, "Basarili") + " " + Field(none, "HataKodu"));
            var wrong = Call("UsersControl", 61, "yanlis", "TakipId", "ER2");
            // A wrong operator password is refused with 710 before any integrator call.
            Assert.Equal("false 710 Kullanici Sifre Hatali", Field(wrong, "Basarili") + " " + Field(wrong, "HataKodu") + " " + Field(wrong, "HataAciklama"));

            // The stand-in refuses company 62's integrator password; the job notes the refusal.
            MainDb.Exec("INSERT INTO KESILEN_FAT_SERI_TAKIP_TABLE (SIRKET_KOD, ISLEM_REF, EFATURA_GUID, EFATURA_DURUM) VALUES (62, 'R1', :ID, 2)", Guid.NewGuid().ToString());
            Assert.Equal("false", Field(Call("QueryInvoiceStatus", 62, "e1", "TakipId", "ER3"), "Basarili"));
            // The refusal is logged in EFATURA_HATA_TABLE under the job's tracking id.
            Assert.Equal("HATA(42) Kullanıcı adı veya şifre hatalı.", MainDb.Scalar("SELECT MESAJ FROM EFATURA_HATA_TABLE WHERE ID = 'ER3'"));
            Assert.Equal("false", Field(Call("GidenFaturaSorgula", 62, "e1", "TakipId", "ER4"), "Basarili"));

            // A refused answer leaves the queued customer's flag as it was.
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, VERGI_NO, EFATURA) VALUES (62, 'R1', '6660001116', 'E')");
            MainDb.Exec("INSERT INTO EFATURA_USER_KONTROL_TABLE (VERGI_NO, OP_ID) VALUES ('6660001116', 'efkontrol')");
            // Calls Soap.Call directly to sign in as efkontrol, matching the OP_ID of the queued
            // row.
            var control = Soap.Call("Efaturas.asmx", "UsersControl", "SirketKod", 62, "KullaniciKod", "efkontrol", "Sifre", "k1", "TakipId", "ER5");
            Assert.Equal("false HATA : Kullanıcı adı veya şifre hatalı.", Field(control, "Basarili") + " " + Field(control, "HataAciklama"));
            Assert.Equal("E", MainDb.Scalar("SELECT EFATURA FROM MUST_TANIM_TABLE WHERE SIRKET_KOD = 62 AND MUST_KOD = 'R1'"));

            // Even with every other argument filled in, HtmlOlustur checks the operator password
            // first.
            var html = Call("HtmlOlustur", 61, "yanlis", "IslemRef", "YOK", "IslemTar", "20240101", "TakipId", "ER6", "Efatura", "E", "FaturaBasimTipi", "NAKLIYE");
            Assert.Equal("false 710 Kullanici Sifre Hatali", Field(html, "Basarili") + " " + Field(html, "HataKodu") + " " + Field(html, "HataAciklama"));
        }

        [Fact]
        public void MusteriBakiyeAndOtomatikMuhasebeCloseTheirConnections()
        {
            for (int i = 0; i < 3; i++)
            {
                // MusteriBakiye's answer is not checked; only the database sessions it leaves
                // behind matter here.
                Soap.Call("Efaturas.asmx", "MusteriBakiye", "SirketKod", 61, "id", "MB9", "KullaniciKod", "efkontrol", "Sifre", "k1", "MustKod", "YOK", "FatTar", "2024-03-15T00:00:00", "FatRef", "F9");
                Assert.Equal("Ok", Soap.Call("Efaturas.asmx", "OtomatikMuhasebe", "SirketKod", 61, "KullaniciKod", "efkontrol", "Sifre", "k1", "VergiNo", "1", "FaturaKesen", "YOK", "FatNo", "YOK").Value);
            }
            // Polls the process list up to 50 times at 100 ms intervals, about 5 seconds, for
            // sessions of the efkontrol database user. The loop stops as soon as the count reaches
            // 0, and otherwise ends holding the last count.
            int open = 0;
            for (int i = 0; i < 50 && (open = Convert.ToInt32(MainDb.Scalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.PROCESSLIST WHERE UPPER(USER) = 'UGUSR_EFKONTROL'"))) > 0; i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal(0, open);
        }

        [Fact]
        public void BeautifyXMLIndentsXmlAndAnswersNothingForOtherText()
        {
            // EntegratorGenel is looked up by name in the assembly that holds EfaturaEntegrator.
            // BeautifyXML is static, so it is invoked with a null target.
            var beautify = typeof(EfaturaEntegrator).Assembly.GetType("ZaldaRia.EntegratorGenel").GetMethod("BeautifyXML");
            // Nested elements come back on new lines, indented by two spaces.
            Assert.Contains("<a>" + Environment.NewLine + "  <b />", (string)beautify.Invoke(null, new object[] { "<a><b/></a>" }));
            // "<a>" is not well-formed XML, and the method answers it with an empty string.
            Assert.Equal("", beautify.Invoke(null, new object[] { "<a>" }));
        }
    }
}
