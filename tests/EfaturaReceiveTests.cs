/*
 * Drives the incoming-invoice jobs of Efaturas.asmx end to end over SOAP. Invoices are first sent
 * to the UyumSoft endpoint at stubs/UyumSoft.asmx under an issuer's login. A job is then called
 * for a receiving company, and its results are read back from the database through MainDb. The
 * static constructor creates the caller login gelen/g1 and companies 801 to 806, each with its own
 * tax number, credentials and GELEN_EFATURA_MUHASEBE flag, so each test works in its own company.
 * Invoices, Party, Kdv and Line build one fixed invoice of 100 plus 20 KDV; a test edits the built
 * objects before sending when it needs other amounts.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;
using ZaldaRia;
using ZaldaRia.Efatura.UyumSoft;

namespace Tests
{
    /// <summary>Efaturas.asmx's receiving and reconciliation jobs, against the UyumSoft stand-in (its
    /// accounts in stubs/Services/App_Data/uyumsoft.xml). The incoming invoices are sent through the
    /// stand-in by their issuers' accounts, as e-invoices to the receiver's inbox or as e-archive
    /// invoices to its tax number.</summary>
    public class EfaturaReceiveTests
    {
        /// <summary>
        /// Taken once for the class, so every date a test sends and every report range it asks for
        /// agree even if a run crosses midnight.
        /// </summary>
        static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// 805 has 801's tax number and user name with another password, for the refused-login
        /// case. 803 and 804 have no integrator login and are used only by the jobs that work on
        /// stored rows. Only 801 and 803 have GELEN_EFATURA_MUHASEBE set to E.
        /// </summary>
        static EfaturaReceiveTests()
        {
            MainDb.CreateUser("gelen", "g1");
            foreach (var c in new[] { new { Kod = 801, Vkn = "3210004445", User = "deltanakliyat", Pass = "Delta.2024", Muh = "E" },
                new { Kod = 802, Vkn = "12345678901", User = "ahmetyilmaz", Pass = "Ahmet.2024", Muh = "H" },
                new { Kod = 803, Vkn = "", User = "", Pass = "", Muh = "E" }, new { Kod = 804, Vkn = "", User = "", Pass = "", Muh = "H" },
                new { Kod = 805, Vkn = "3210004445", User = "deltanakliyat", Pass = "Yanlis.2024", Muh = "H" }, new { Kod = 806, Vkn = "8880002225", User = "tedarikci", Pass = "Tedarik.2024", Muh = "H" } })
                MainDb.Exec("INSERT INTO SIRKET_TANIM_TABLE (SIRKET_KOD, UZUN_AD1, VERGI_NO, EFATURA, EFATURA_ENTEGRATOR, EFATURA_SIRKETKOD, EFATURA_USERNAME, EFATURA_PASSWORD, GELEN_EFATURA_MUHASEBE) VALUES (:KOD, 'ALICI', :VKN, 'E', 1, 'ALICI', :USR, :PASS, :MUH)", c.Kod, c.Vkn, c.User, c.Pass, c.Muh);
        }

        /// <summary>
        /// Gives null when the reply has no such element, so a missing field shows up as a failed
        /// comparison rather than an exception.
        /// </summary>
        private static string Field(XElement e, string name) { return (string)e.Element(Soap.Ns + name); }

        /// <summary>
        /// Every call carries the company and the gelen login first; more holds further name and
        /// value pairs in the same alternating order.
        /// </summary>
        private static XElement Call(string method, int company, params object[] more)
        {
            return Soap.Call("Efaturas.asmx", method, new object[] { "SirketKod", company, "KullaniciKod", "gelen", "Sifre", "g1" }.Concat(more).ToArray());
        }

        /// <summary>
        /// No Person is set here, so a TCKN party built by this method carries no first or family
        /// name, which the failing case in the first test relies on.
        /// </summary>
        private static PartyType Party(string scheme, string number, string name)
        {
            return new PartyType
            {
                PartyIdentification = new[] { new PartyIdentificationType { ID = new IDType { schemeID = scheme, Value = number } } },
                PartyName = new PartyNameType { Name = new NameType1 { Value = name } },
                PostalAddress = new AddressType { CityName = new CityNameType { Value = "İSTANBUL" }, Country = new CountryType { Name = new NameType1 { Value = "Türkiye" } } }
            };
        }

        /// <summary>
        /// Percent is always 20 with tax code 0015, but the tax amount is passed separately;
        /// callers keep it at a fifth of the basis themselves (60 gives 12, 40 gives 8).
        /// </summary>
        private static TaxTotalType Kdv(decimal basis, decimal tax)
        {
            return new TaxTotalType
            {
                TaxAmount = new TaxAmountType { Value = tax },
                TaxSubtotal = new[] { new TaxSubtotalType { TaxableAmount = new TaxableAmountType { Value = basis }, TaxAmount = new TaxAmountType { Value = tax }, Percent = new PercentType1 { Value = 20 },
                    TaxCategory = new TaxCategoryType { TaxScheme = new TaxSchemeType { Name = new NameType1 { Value = "KDV" }, TaxTypeCode = new TaxTypeCodeType { Value = "0015" } } } } }
            };
        }

        /// <summary>
        /// One unit (C62) priced at the whole line amount, so price, line extension and tax basis
        /// are all the same number.
        /// </summary>
        private static InvoiceLineType Line(string id, string name, decimal amount)
        {
            return new InvoiceLineType
            {
                ID = new IDType { Value = id },
                InvoicedQuantity = new InvoicedQuantityType { unitCode = "C62", Value = 1 },
                LineExtensionAmount = new LineExtensionAmountType { Value = amount },
                TaxTotal = Kdv(amount, amount / 5),
                Item = new ItemType { Name = new NameType1 { Value = name } },
                Price = new PriceType { PriceAmount = new PriceAmountType { Value = amount } }
            };
        }

        /// <summary>Sends 100 + 20% KDV invoices (lines of 60 and 40) through the stand-in as the given account.</summary>
        private static void Send(string user, string password, PartyType supplier, string customer, InvoiceScenarioChoosen scenario, DateTime date, params string[] numbers)
        {
            // Every number gets the same two-line content; only the invoice ID differs.
            Send(user, password, Invoices(supplier, customer, scenario, date, numbers));
        }

        /// <summary>Where the stand-in keeps a sent invoice's UBL document.</summary>
        private static string Stored(InvoiceIdentity sent) { return Path.Combine(MainDb.Root, "run", "uyumsoft", "invoices", sent.Id + ".xml"); }

        /// <summary>
        /// Header totals are fixed at 100 net, 20 tax and 120 payable; they match the lines only
        /// while those stay 60 and 40. The customer party is named ALICI plus its tax number.
        /// </summary>
        private static InvoiceInfo[] Invoices(PartyType supplier, string customer, InvoiceScenarioChoosen scenario, DateTime date, params string[] numbers)
        {
            return numbers.Select(n => new InvoiceInfo
            {
                Scenario = scenario,
                Invoice = new InvoiceType
                {
                    ID = new IDType { Value = n },
                    ProfileID = new ProfileIDType { Value = "TEMELFATURA" },
                    IssueDate = new IssueDateType { Value = date },
                    InvoiceTypeCode = new InvoiceTypeCodeType { Value = "SATIS" },
                    DocumentCurrencyCode = new DocumentCurrencyCodeType { Value = "TRY" },
                    LineCountNumeric = new LineCountNumericType { Value = 2 },
                    AccountingSupplierParty = new SupplierPartyType { Party = supplier },
                    AccountingCustomerParty = new CustomerPartyType { Party = Party("VKN", customer, "ALICI " + customer) },
                    TaxTotal = new[] { Kdv(100, 20) },
                    LegalMonetaryTotal = new MonetaryTotalType
                    {
                        LineExtensionAmount = new LineExtensionAmountType { Value = 100 }, TaxExclusiveAmount = new TaxExclusiveAmountType { Value = 100 },
                        TaxInclusiveAmount = new TaxInclusiveAmountType { Value = 120 }, PayableAmount = new PayableAmountType { Value = 120 }
                    },
                    InvoiceLine = new[] { Line("1", "NAKLİYE", 60), Line("2", "HAMMALİYE", 40) }
                }
            }).ToArray();
        }

        /// <summary>
        /// A new client per call, logged in with the issuer's account. A refused send fails the
        /// test here with the service's Message. The first test takes [4] as the fifth invoice
        /// sent, so it relies on the identities coming back in the order of infos.
        /// </summary>
        private static InvoiceIdentity[] Send(string user, string password, InvoiceInfo[] infos)
        {
            var client = new IntegrationClient(new BasicHttpBinding(), new EndpointAddress(Soap.SiteUrl + "stubs/UyumSoft.asmx"));
            client.ClientCredentials.UserName.UserName = user;
            client.ClientCredentials.UserName.Password = password;
            client.Endpoint.Behaviors.Add(new UyumSoftEndpointBehavior());
            var sent = client.SendInvoice(infos);
            client.Close();
            Assert.True(sent.IsSucceded, sent.Message);
            return sent.Value;
        }

        [Fact]
        public void GetNewInvoiceStoresAndPostsTheNewInvoicesOnceAndMailsAServiceFailure()
        {
            // The supplier is known to company 801 by its name alone, so it is recorded as a new
            // supplier and the invoices are posted to the customer BENZERMI finds.
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, UZUN_AD1) VALUES (801, 'T1', 'TEDARİKÇİ A.Ş.')");
            PartyType supplier = Party("VKN", "8880002225", "TEDARİKÇİ A.Ş.");
            Send("tedarikci", "Tedarik.2024", supplier, "3210004445", InvoiceScenarioChoosen.eInvoice, Today,
                "TDR2024000000001", "TDR2024000000002", "TDR2024000000003", "TDR2024000000004", "TDR2024000000005");
            // The e-archive invoice is addressed to the receiver's tax number instead of its inbox
            // and reaches the job by another route, with PROFILEID GIBEARSIV.
            Send("tedarikci", "Tedarik.2024", supplier, "3210004445", InvoiceScenarioChoosen.eArchive, Today, "TDE2024000000001");

            // IslemiYapan is empty here; only the later run with SERVIS is expected to mail its
            // failure.
            var r = Call("GetNewInvoice", 801, "TakipId", "GN1", "IslemiYapan", "");
            Assert.Equal("true", Field(r, "Basarili"));
            // Five e-invoices over two pages of the inbox, and the e-archive invoice from the GIB list.
            string[] stored =
            {
                "TDR2024000000001 TEMELFATURA 20 0 120 T1", "TDR2024000000002 TEMELFATURA 20 0 120 T1", "TDR2024000000003 TEMELFATURA 20 0 120 T1",
                "TDR2024000000004 TEMELFATURA 20 0 120 T1", "TDR2024000000005 TEMELFATURA 20 0 120 T1", "TDE2024000000001 GIBEARSIV 20 0 120 T1"
            };
            // Sorting by PROFILEID descending puts the TEMELFATURA rows before the GIBEARSIV one,
            // matching the order of stored.
            const string headers = "SELECT ID || ' ' || PROFILEID || ' ' || TAXAMOUNT || ' ' || TEVKIFATAMOUNT || ' ' || PAYABLEAMOUNT || ' ' || MUST_KOD FROM EFATURA_GELEN_TABLE WHERE SIRKET_KOD = 801 AND ACCSUPVKNTCKNNO = '8880002225' ORDER BY PROFILEID DESC, ID";
            Assert.Equal(stored, MainDb.Column(headers));
            // Each line keeps its own 20% tax, 12 of 60 and 8 of 40, and its net amount as
            // PAYABLEAMOUNT.
            Assert.Equal(new[] { "1 NAKLİYE  12 60", "2 HAMMALİYE  8 40" }, MainDb.Column("SELECT SIRA_NO || ' ' || ACIKLAMA || ' ' || TAXAMOUNT || ' ' || PAYABLEAMOUNT FROM EFATURA_GELEN_DETAY_TABLE WHERE ID = 'TDR2024000000003' ORDER BY SIRA_NO"));
            Assert.Equal("0015 20 20", MainDb.Scalar("SELECT VERGI_KODU || ' ' || ORAN || ' ' || TUTAR FROM EFATURA_GELEN_VERGI_TABLE WHERE ID = 'TDR2024000000003'"));
            Assert.Equal(new[] { "1 0015 12", "2 0015 8" }, MainDb.Column("SELECT SIRA_NO || ' ' || VERGI_KODU || ' ' || TUTAR FROM EFATURA_GELEN_DETAY_VER_TABLE WHERE ID = 'TDR2024000000003' ORDER BY SIRA_NO"));
            Assert.Equal(new[] { "VKN TEDARİKÇİ A.Ş. İSTANBUL" }, MainDb.Column("SELECT ACCSUPVKNTCKNTYPE || ' ' || ACCSUPPARTYNAME || ' ' || ACCSUPCITYNAME FROM EFATURA_GELEN_MUSTERI_TABLE WHERE ACCSUPVKNTCKNNO = '8880002225'"));
            // Six invoices of 120 each give 720, posted on the A side against T1.
            Assert.Equal("6 720", MainDb.Scalar("SELECT COUNT(*) || ' ' || SUM(TUTAR) FROM HAREKET_TABLE WHERE SIRKET_KOD = 801 AND MUST_KOD = 'T1' AND BA = 'A'"));

            // The inbox's invoices were taken and the GIB list's one is stored already: nothing new.
            Assert.Equal("true", Field(Call("GetNewInvoice", 801, "TakipId", "GN2", "IslemiYapan", ""), "Basarili"));
            Assert.Equal(stored, MainDb.Column(headers));
            // FATURA_GIRIS_TABLE still holds six rows, so the second run posted nothing again.
            Assert.Equal("6", MainDb.Scalar("SELECT COUNT(*) || '' FROM FATURA_GIRIS_TABLE WHERE SIRKET_KOD = 801"));

            // Five more invoices (the first with 3 of ÖTV on its first line): the service fails the
            // second page, which the job reports after keeping the first.
            var more = Invoices(supplier, "3210004445", InvoiceScenarioChoosen.eInvoice, Today, "TDR2024000000006", "TDR2024000000007", "TDR2024000000008", "TDR2024000000009", "TDR2024000000010");
            TaxTotalType tax = more[0].Invoice.InvoiceLine[0].TaxTotal;
            tax.TaxAmount.Value = 15;
            tax.TaxSubtotal = tax.TaxSubtotal.Concat(new[] { new TaxSubtotalType { TaxAmount = new TaxAmountType { Value = 3 }, TaxCategory = new TaxCategoryType { TaxScheme = new TaxSchemeType { TaxTypeCode = new TaxTypeCodeType { Value = "0071" } } } } }).ToArray();
            // Hiding the fifth invoice's stored file makes the inbox page holding it unreadable;
            // the file is moved back at once so the later run in this test can read it.
            string unread = Stored(Send("tedarikci", "Tedarik.2024", more)[4]);
            File.Move(unread, unread + ".x");
            r = Call("GetNewInvoice", 801, "TakipId", "GN5", "IslemiYapan", "");
            File.Move(unread + ".x", unread);
            Assert.Equal("false HATA(10) Gelen kutusu okunamadı.", Field(r, "Basarili") + " " + Field(r, "HataAciklama"));
            Assert.Equal(new[] { "1 15", "2 8" }, MainDb.Column("SELECT SIRA_NO || ' ' || TAXAMOUNT FROM EFATURA_GELEN_DETAY_TABLE WHERE ID = 'TDR2024000000006' ORDER BY SIRA_NO"));

            // Four more, then a person's invoice without the person's name: it fails the transfer
            // on the second page, whose other invoice is undone with it. As the service, the job
            // notes it and mails the failure (the mail is taken away at once: GenelServiceTests
            // counts the mails).
            Send("tedarikci", "Tedarik.2024", supplier, "3210004445", InvoiceScenarioChoosen.eInvoice, Today, "TDR2024000000011", "TDR2024000000012", "TDR2024000000013", "TDR2024000000014");
            Send("ayseyilmaz", "Ayse.2024", Party("TCKN", "11111111110", "AYŞE YILMAZ"), "3210004445", InvoiceScenarioChoosen.eInvoice, Today, "AYS2024000000001");
            // The expected count of 13 fits pages of four: this run takes 10 to 13, then fails on
            // the page of 14 and AYS, and 14 is undone, leaving 1 to 13.
            Call("GetNewInvoice", 801, "TakipId", "GN3", "IslemiYapan", "SERVIS");
            // Single requires exactly one new mail for the accounting recipient; other tests'
            // mails in the folder are ignored.
            string mailFile = Directory.GetFiles(Path.Combine(MainDb.Root, "run", "mail", "new")).Single(f => File.ReadAllText(f).Contains("X-RcptTo: muhasebe@zaldaria.test"));
            string mail = File.ReadAllText(mailFile);
            File.Delete(mailFile);
            // The job's notes are kept under the TakipId of the run, and the failing one starts
            // with HATA(11) and the person's TCKN.
            Assert.StartsWith("HATA(11) 11111111110 ", (string)MainDb.Scalar("SELECT MESAJ FROM EFATURA_HATA_TABLE WHERE ID = 'GN3' AND MESAJ LIKE 'HATA%'"));
            Assert.Contains("X-MailFrom: efatura@zaldaria.test", mail);
            Assert.Equal("ZALDARIA Şirketinde Gelen Fatura Transfer Servisi Başarısız Oldu.", Subject(mail));
            Assert.Equal("13 TDR2024000000013", MainDb.Scalar("SELECT COUNT(*) || ' ' || MAX(ID) FROM EFATURA_GELEN_TABLE WHERE SIRKET_KOD = 801 AND ID LIKE 'TDR%'"));
        }

        /// <summary>The Subject header's text, as the mail carries it: UTF-8 in quoted-printable encoded words.</summary>
        private static string Subject(string mail)
        {
            // Takes the Subject line together with any folded continuation lines, which start with
            // a space or a tab.
            string header = Regex.Match(mail, @"^Subject: (.*(?:\r?\n[ \t].*)*)", RegexOptions.Multiline).Groups[1].Value;
            // Joins the payloads of every Q encoded word and turns underscores back into spaces
            // before the =XX escapes are read.
            string text = string.Concat(Regex.Matches(header, @"=\?utf-8\?Q\?([^?]*)\?=", RegexOptions.IgnoreCase).Cast<Match>().Select(m => m.Groups[1].Value)).Replace('_', ' ');
            var bytes = new System.Collections.Generic.List<byte>();
            // Each =XX pair becomes one byte and any other character is taken as its own byte; for
            // example =C5=9E gives the bytes C5 9E, which UTF-8 reads as Ş.
            for (int i = 0; i < text.Length; i++)
                if (text[i] == '=') { bytes.Add(Convert.ToByte(text.Substring(i + 1, 2), 16)); i += 2; }
                else bytes.Add((byte)text[i]);
            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        [Fact]
        public void InvoiceKontrolListsTheDaysInvoicesWithTheirCustomersAndPostings()
        {
            // Company 802 (AHMET YILMAZ's account): two e-invoices and an e-archive invoice from ACME,
            // and one e-archive invoice of its own; the posted ones in FATURA_GIRIS_TABLE.
            PartyType acme = Party("VKN", "4560001112", "ACME GIDA A.Ş.");
            Send("acmegida", "Acme.2024", acme, "12345678901", InvoiceScenarioChoosen.eInvoice, Today, "AKT2024000000001");
            Send("acmegida", "Acme.2024", acme, "12345678901", InvoiceScenarioChoosen.eInvoice, Today.AddDays(-5), "AKT2024000000002");
            Send("acmegida", "Acme.2024", acme, "12345678901", InvoiceScenarioChoosen.eArchive, Today, "AKE2024000000001");
            var ahmet = Party("TCKN", "12345678901", "AHMET YILMAZ");
            // With a Person set, the TCKN party carries a name, unlike AYS in the first test.
            ahmet.Person = new PersonType { FirstName = new FirstNameType { Value = "AHMET" }, FamilyName = new FamilyNameType { Value = "YILMAZ" } };
            // Sent by 802's own account, this invoice is reported as outgoing (GIDEN) with profile
            // EARSIVFATURA.
            Send("ahmetyilmaz", "Ahmet.2024", ahmet, "9990001117", InvoiceScenarioChoosen.eArchive, Today, "AHM2024000000001");
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, VERGI_NO) VALUES (802, 'K1', '4560001112')");
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, VERGI_NO) VALUES (802, 'M9', '9990001117')");
            MainDb.Exec("INSERT INTO FATURA_GIRIS_TABLE (SIRKET_KOD, MUST_KOD, FATURA_NO, ISLEM_TAR, ISLEM_REF) VALUES (802, 'K1', 'AKT2024000000001', :T, 'R1')", Today);
            MainDb.Exec("INSERT INTO FATURA_GIRIS_TABLE (SIRKET_KOD, MUST_KOD, FATURA_NO, ISLEM_TAR, ISLEM_REF) VALUES (802, 'M9', 'AHM2024000000001', :T, 'R2')", Today);

            // The range covers yesterday and today as yyyyMMdd, so the invoice dated five days
            // back falls outside it.
            var r = Call("InvoiceKontrol", 802, "TakipId", "IK1", "IslemiYapan", "", "BasTar", Today.AddDays(-1).ToString("yyyyMMdd"), "BitTar", Today.ToString("yyyyMMdd"));
            Assert.Equal("true Gelen Faturalar Alındı", Field(r, "Basarili") + " " + Field(r, "HataAciklama"));
            // The e-archive invoice has no posting of its own number: its customer comes from a
            // posting of that day, and the invoice dated five days earlier is left out.
            Assert.Equal(new[]
            {
                "GELEN AKE2024000000001 GIBEARSIV 4560001112 K1  0 120", "GELEN AKT2024000000001 TEMELFATURA 4560001112 K1 R1 1 120",
                "GIDEN AHM2024000000001 EARSIVFATURA 9990001117 M9 R2 1 120"
            }, MainDb.Column("SELECT YON || ' ' || FATURA_NO || ' ' || FATURA_TUR || ' ' || VKN || ' ' || MUST_KOD || ' ' || MUHASEBE_REF || ' ' || ADET || ' ' || ODENECEK_TUTAR FROM RAP_FATURA_KONTROL_TABLE WHERE SIRKET_KOD = 802 AND OP_ID = 'gelen' ORDER BY YON, FATURA_NO"));
        }

        [Fact]
        public void InvoiceKontrolKeepsTheEndDaysLocalInvoicesAndTheReceivingJobsReportARefusedLogin()
        {
            // Company 806: an invoice stored here, issued in the afternoon of the report's last day.
            MainDb.Exec("INSERT INTO EFATURA_GELEN_TABLE (SIRKET_KOD, ID, ACCSUPVKNTCKNNO, PROFILEID, ISSUEDATETIME, TAXAMOUNT, ALLOWANCETOTALAMOUNT, PAYABLEAMOUNT, KAYNAK) VALUES (806, 'GIB2024000000001', '5550001110', 'GIBEARSIV', :T, 20, 120, 120, 'INTERAKTIF VD')", Today.AddHours(14.5));
            string[] range = { "BasTar", Today.AddDays(-1).ToString("yyyyMMdd"), "BitTar", Today.ToString("yyyyMMdd") };
            var r = Call("InvoiceKontrol", 806, new object[] { "TakipId", "IK2", "IslemiYapan", "" }.Concat(range).ToArray());
            Assert.Equal("true", Field(r, "Basarili"));
            // The report's TUTAR is expected as 100 against 120 payable and 20 tax.
            Assert.Equal("GIB2024000000001 100 120", MainDb.Scalar("SELECT FATURA_NO || ' ' || TUTAR || ' ' || ODENECEK_TUTAR FROM RAP_FATURA_KONTROL_TABLE WHERE SIRKET_KOD = 806 AND KAYNAK = 'INTERAKTIF VD'"));

            // Company 805's password is refused: both jobs say so, and the last run's report stays.
            MainDb.Exec("INSERT INTO RAP_FATURA_KONTROL_TABLE (SIRKET_KOD, OP_ID, FATURA_NO, YON, XML_YOL) VALUES (805, 'gelen', 'AKT2024000000009', 'GELEN', :YOL)", Path.Combine(MainDb.Root, "README.md"));
            foreach (XElement refused in new[] { Call("GetNewInvoice", 805, "TakipId", "GN4", "IslemiYapan", ""), Call("InvoiceKontrol", 805, new object[] { "TakipId", "IK3", "IslemiYapan", "" }.Concat(range).ToArray()) })
                Assert.Equal("false HATA(10) Kullanıcı adı veya şifre hatalı.", Field(refused, "Basarili") + " " + Field(refused, "HataAciklama"));
            // The refused login leaves the earlier report untouched.
            Assert.Equal("AKT2024000000009", MainDb.Scalar("SELECT FATURA_NO FROM RAP_FATURA_KONTROL_TABLE WHERE SIRKET_KOD = 805"));
        }

        [Fact]
        public void OtomatikMuhasebePostsToTheOneCustomerFoundByTaxNumberOrName()
        {
            // All four invoices are dated 2024-05-06 14:30 and payable 118.
            foreach (var inv in new[] { new { Kod = 803, No = "OM1", Vkn = "0123456789" }, new { Kod = 803, No = "OM2", Vkn = "5550001110" },
                new { Kod = 803, No = "OM3", Vkn = "5550002220" }, new { Kod = 804, No = "OM4", Vkn = "0123456789" } })
                MainDb.Exec("INSERT INTO EFATURA_GELEN_TABLE (SIRKET_KOD, ID, ACCSUPVKNTCKNNO, ISSUEDATETIME, PAYABLEAMOUNT) VALUES (:KOD, :NO, :VKN, :T, 118)", inv.Kod, inv.No, inv.Vkn, new DateTime(2024, 5, 6, 14, 30, 0));
            // The tax number as kept without its leading zero; a name kept in two customers.
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, VERGI_NO, UZUN_AD1) VALUES (803, 'V1', '123456789', 'VERGİ FİRMASI')");
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, UZUN_AD1, UZUN_AD2) VALUES (803, 'N1', 'BETA', 'TAŞIMACILIK')");
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, UZUN_AD1) VALUES (803, 'G1', 'GAMA LTD')");
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, UZUN_AD1) VALUES (803, 'G2', 'GAMA LTD')");
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, VERGI_NO) VALUES (804, 'V5', '0123456789')");

            // Every call answers Ok, whether or not a customer was found and a posting made.
            foreach (var call in new[] { new object[] { 803, "0123456789", "Başka Ad", "OM1" }, new object[] { 803, "5550001110", "Beta Taşımacılık", "OM2" },
                new object[] { 803, "5550002220", "Gama Ltd", "OM3" }, new object[] { 804, "0123456789", "Vergi Firması", "OM4" } })
                Assert.Equal("Ok", Call("OtomatikMuhasebe", (int)call[0], "VergiNo", call[1], "FaturaKesen", call[2], "FatNo", call[3]).Value);

            // OM1 finds V1 although its tax number is kept without the leading zero and the name
            // differs. OM2 has no tax match but its name matches N1's two name fields together,
            // across case. OM3's name fits both G1 and G2, so nothing is posted. OM4 stays
            // unposted even though V5 holds its exact tax number; 804 is the company set to H.
            Assert.Equal(new[] { "OM1 V1 2024-05-06", "OM2 N1 2024-05-06", "OM3  ", "OM4  " },
                MainDb.Column("SELECT ID || ' ' || MUST_KOD || ' ' || TO_CHAR(MUHASEBE_TAR, 'YYYY-MM-DD') FROM EFATURA_GELEN_TABLE WHERE SIRKET_KOD IN (803, 804) ORDER BY ID"));
            // Only OM1 and OM2 are posted, each as 118 on the A side, linked to its invoice
            // through ISLEM_REF.
            Assert.Equal(new[] { "N1 OM2 118", "V1 OM1 118" }, MainDb.Column("SELECT G.MUST_KOD || ' ' || G.FATURA_NO || ' ' || H.TUTAR FROM FATURA_GIRIS_TABLE G, HAREKET_TABLE H WHERE G.SIRKET_KOD = 803 AND H.SIRKET_KOD = 803 AND H.ISLEM_REF = G.ISLEM_REF AND H.BA = 'A' ORDER BY G.MUST_KOD"));
        }

        [Fact]
        public void MusteriBakiyeAddsTheMovementsSinceTheLastStatement()
        {
            MainDb.Exec("INSERT INTO EKSTRE_TABLE (SIRKET_KOD, MUST_KOD, EKSTRE_TARIH, EKSTRE_BORC, EKSTRE_ALACAK) VALUES (804, 'B1', :T, 1000, 200)", new DateTime(2024, 1, 31));
            MainDb.Exec("INSERT INTO EKSTRE_TABLE (SIRKET_KOD, MUST_KOD, EKSTRE_TARIH, EKSTRE_BORC, EKSTRE_ALACAK) VALUES (804, 'B1', :T, 5000, 0)", new DateTime(2024, 4, 30));
            foreach (var h in new[] { new { Kod = "B1", Gun = 15, Ay = 1, BA = "B", Tutar = 500m }, new { Kod = "B1", Gun = 31, Ay = 1, BA = "B", Tutar = 7m },
                new { Kod = "B1", Gun = 10, Ay = 2, BA = "B", Tutar = 300m }, new { Kod = "B1", Gun = 1, Ay = 3, BA = "A", Tutar = 50.25m },
                new { Kod = "B1", Gun = 15, Ay = 3, BA = "B", Tutar = 10m }, new { Kod = "B1", Gun = 20, Ay = 3, BA = "B", Tutar = 999m },
                new { Kod = "B2", Gun = 1, Ay = 3, BA = "A", Tutar = 75m } })
                MainDb.Exec("INSERT INTO HAREKET_TABLE (SIRKET_KOD, MUST_KOD, ISLEM_TAR, BA, TUTAR) VALUES (804, :KOD, :T, :BA, :TUTAR)", h.Kod, new DateTime(2024, h.Ay, h.Gun), h.BA, h.Tutar);

            // Called directly, since this method takes its tracking value as id instead of
            // TakipId.
            Func<string, string> bakiye = must => Soap.Call("Efaturas.asmx", "MusteriBakiye", "SirketKod", 804, "id", "MB1", "KullaniciKod", "gelen", "Sifre", "g1",
                "MustKod", must, "FatTar", "2024-03-15T00:00:00", "FatRef", "F1").Value;
            // B1: the statement of 31/01 (800) and the movements after it up to the invoice's day.
            Assert.Equal("15.03.2024 Tarihli Bakiyeniz :1.059,75 TL dir ", bakiye("B1"));
            // B2 has no statement, so its balance is its one A movement of 75, shown as negative.
            Assert.Equal("15.03.2024 Tarihli Bakiyeniz :-75,00 TL dir ", bakiye("B2"));
        }
    }
}
