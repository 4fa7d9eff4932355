/*
 * Runs the e-invoice web service end to end. Each test seeds rows through MainDb, calls one
 * Efaturas.asmx method through Call, and then checks three things: the reply's Basarili and
 * HataAciklama fields, the table rows the service changed, and the XML, PDF and HTML files it
 * wrote. Company and Invoice build the fixture. Every row is keyed by the company code, so tests
 * never share data. Because the invoice counter starts at code times 10000, invoice numbers can be
 * predicted: company 71 gets 710001 and then 710002. Incoming-invoice tests build rows directly,
 * or through GibXml, and read back what the service wrote under MainDb.Root.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Xunit;
using ZaldaRia;
using ZaldaRia.Efatura.UyumSoft;

namespace Tests
{
    /// <summary>Efaturas.asmx's sending jobs against the UyumSoft stand-in (account zaldaria, tax number
    /// 1234567890): SendInvoice, PreviewInvoice and HtmlOlustur, CancelEArchiveInvoice, GibEArchiveKontrol
    /// and GibXMLOlustur. Each test has a company of its own, with invoice series of its own, so the
    /// numbers the stand-in gives are known.</summary>
    public class EfaturaSendTests
    {
        /// <summary>
        /// Every seeded invoice carries this date, so the expected year and yyyyMMdd folder names
        /// and the IslemTar arguments all follow from it.
        /// </summary>
        static readonly DateTime Tarih = new DateTime(2024, 3, 15);
        /// <summary>
        /// UBL common-basic-components namespace; Elements matches only names in it, so same-named
        /// elements in other UBL namespaces are not counted.
        /// </summary>
        static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        /// <summary>
        /// Preview output folder that PreviewInvoice and HtmlOlustur write into; tests delete files
        /// here first so a later read proves this run wrote them.
        /// </summary>
        static readonly string Gecici = Path.Combine(MainDb.Root, "003_ZaldaRia", "src", "gecici");

        static EfaturaSendTests()
        {
            MainDb.CreateUser("efgonder", "g1");
            // The country and province inserts are conditional, so the static constructor succeeds
            // whether or not the rows already exist in the database.
            MainDb.Exec("INSERT INTO ULKE_TANIM_TABLE (ULKE_KOD, ULKE_AD) SELECT 'TR', 'TÜRKİYE' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ULKE_TANIM_TABLE WHERE ULKE_KOD = 'TR')");
            MainDb.Exec("INSERT INTO IL_TANIM_TABLE (ULKE_KOD, IL_KOD, IL_AD) SELECT 'TR', '34', 'İSTANBUL' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM IL_TANIM_TABLE WHERE ULKE_KOD = 'TR' AND IL_KOD = '34')");
        }

        /// <summary>
        /// The explicit string conversion of XElement yields null when the child is missing, so an
        /// absent field comes back as null rather than throwing.
        /// </summary>
        private static string Field(XElement e, string name) { return (string)e.Element(Soap.Ns + name); }

        /// <summary>Calls a method of Efaturas.asmx as user efgonder for the company, then the name/value pairs.</summary>
        private static XElement Call(string method, int company, params object[] more)
        {
            // Arguments are alternating name/value pairs; the company and login pairs always come
            // first and the caller's pairs are appended unchanged in order.
            return Soap.Call("Efaturas.asmx", method, new object[] { "SirketKod", company, "KullaniciKod", "efgonder", "Sifre", "g1" }.Concat(more).ToArray());
        }

        /// <summary>
        /// Joins the two reply fields with one space; a missing HataAciklama concatenates as empty,
        /// so such an outcome ends in a trailing space.
        /// </summary>
        private static string Outcome(XElement r) { return Field(r, "Basarili") + " " + Field(r, "HataAciklama"); }

        /// <summary>A company that sends as zaldaria (e-invoice series seri, e-archive series earsivSeri, the
        /// counter at kod * 10000, layout NAKLIYE: the line text from the trip, also in summary, and the
        /// invoice's foot note), its own truck, and its customers B1 (7890001113, a registered e-invoice
        /// user) and K1 (a person).</summary>
        private static void Company(int kod, string seri, string earsivSeri)
        {
            // Both EFATURA and EARSIV are 'E', so the company may send either kind.
            // EFATURA_SAYAC_NO 1 points at the counter row inserted next. FATURA_SIRKET_ACIKLAMA
            // is the note later asserted as the invoice's last Note.
            MainDb.Exec("INSERT INTO SIRKET_TANIM_TABLE (SIRKET_KOD, UZUN_AD1, UZUN_AD2, VERGI_NO, VERGI_DAIRE, ADRES1, ULKE_KOD, IL_KODU, POSTA_KOD, TEL_NO, EMAIL, MERSIS_NO, TICARET_SICIL_NO, EARSIV, "
                + "EFATURA, EFATURA_ENTEGRATOR, EFATURA_SIRKETKOD, EFATURA_USERNAME, EFATURA_PASSWORD, EFATURA_SAYAC_NO, EFATURA_SERI, EARSIV_SERI, EFATURA_PROFIL, EFATURA_GORUNTU_TUR, TEVKIFAT_LIMIT, FATURA_SIRKET_ACIKLAMA) "
                + "VALUES (:KOD, 'ZALDA LOJİSTİK', 'A.Ş.', '1234567890', 'KADIKÖY', 'MODA CAD. 1', 'TR', '34', '34710', '2165550000', :EMAIL, '0123456789000015', '123456', 'E', "
                + "'E', 1, 'ZALDA', 'zaldaria', 'Zalda.2024', 1, :SERI, :EARSIV_SERI, 0, 0, 0, 'Taşıma şirket araçlarıyla yapılmıştır.')", kod, "fatura@zalda.example", seri, earsivSeri);
            // Seeds the counter the service draws invoice numbers from; company 72 starts at
            // 720000 and its first number is 720001.
            MainDb.Exec("INSERT INTO SAYAC_TABLE (SIRKET_KOD, SAYAC_NO, SAYAC_TIPI, MAX_NO) VALUES (:KOD, 1, 'EFATURA', :MAX_NO)", kod, kod * 10000);
            MainDb.Exec("INSERT INTO DOVIZ_TANIM_TABLE (SIRKET_KOD, DOVIZ_KOD, EFATURA_KOD) VALUES (:KOD, 'TL', 'TRY')", kod);
            // OZET_SELECT_SQL yields NEREDEN, NEREYE and PLAKA, and the bracketed names in
            // EFATURA_ACIKLAMA_KOLON are filled from them, producing the item name checked in the
            // first test. EFATURA_NOT pulls in the header's FATURA_DIP_NOT as a note.
            MainDb.Exec("INSERT INTO FATURA_TANIM_TABLE (SIRKET_KOD, FATURA_ADI, OZET_SELECT_SQL, EFATURA_ACIKLAMA_KOLON, EFATURA_NOT) "
                + "VALUES (:KOD, 'NAKLIYE', 'MAX(B.NEREDEN) NEREDEN, MAX(B.NEREYE) NEREYE, MAX(B.PLAKA) PLAKA', 'Taşıma [NEREDEN];-[NEREYE];, Plaka [PLAKA]', '[FATURA_DIP_NOT]')", kod);
            // The truck is flagged as the company's own and not rented, matching the company's
            // vehicles note in the expected XML.
            MainDb.Exec("INSERT INTO KAMYON_TANIM_TABLE (SIRKET_KOD, PLAKA, SIRKET_ARABASI, KIRALIK_ARAC) VALUES (:KOD, '34ABC12', 'E', 'H')", kod);
            // B1 has a 10-digit tax number and a default PK address, which lets it receive an
            // e-invoice. K1 has an 11-digit number and only an e-archive mail, so it is billed as
            // a person.
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, UZUN_AD1, UZUN_AD2, VERGI_NO, VERGI_DAIRESI, ADRES1, ULKE_KOD, IL_KOD, EFATURA_DEFAULTPK, EFATURA_PROFIL) "
                + "VALUES (:KOD, 'B1', 'BETA TAŞIMACILIK', 'LTD. ŞTİ.', '7890001113', 'ÇANKAYA', 'ATATÜRK BLV. 5', 'TR', '34', :PK, 0)", kod, "urn:mail:defaultpk@beta.example");
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, UZUN_AD1, UZUN_AD2, VERGI_NO, EFATURA_PROFIL, EARSIV_MAIL) VALUES (:KOD, 'K1', 'AHMET', 'YILMAZ', '12345678950', 0, 'ahmet@example.com')", kod);
        }

        /// <summary>An invoice of the company to the customer on Tarih: one trip (İSTANBUL-ANKARA with the
        /// company's truck, delivery note IRS15) of the given amount and VAT; in summary form (ozet) its
        /// line is the header's summary text.</summary>
        private static void Invoice(int kod, string islemRef, string must, bool ozet, decimal tutar, decimal kdv)
        {
            // The series-tracking row is the one the service numbers and updates; the tests read
            // EFATURA_NO, EFATURA_GIB_NO, EFATURA_DURUM and the file paths back from it.
            MainDb.Exec("INSERT INTO KESILEN_FAT_SERI_TAKIP_TABLE (SIRKET_KOD, SUBE_KOD, ISLEM_TAR, ISLEM_REF, MUST_KOD) VALUES (:KOD, 1, :T, :REF, :MUST)", kod, Tarih, islemRef, must);
            // The header's OZET flag is stored as 'E' or 'H'. The summary text and the foot note
            // are fixed, and the first test expects both in the generated XML.
            MainDb.Exec("INSERT INTO KESILEN_FATURA_HEADER_TABLE (SIRKET_KOD, SUBE_KOD, ISLEM_TAR, ISLEM_REF, MUST_KOD, FATURA_TUR, OZET, OZET_ACIKLAMA, FATURA_DIP_NOT) "
                + "VALUES (:KOD, 1, :T, :REF, :MUST, 0, :OZET, 'Mart ayı taşımaları', 'Ödeme vadesi 30 gündür.')", kod, Tarih, islemRef, must, ozet ? "E" : "H");
            // The trip links back to the invoice through FAT_ISLEM_TAR and FAT_ISLEM_REF. Its own
            // ref is the invoice ref plus "N", which the detail's HAREKET_REF repeats. Series IRS
            // and sequence 15 become the despatch reference "IRS15".
            MainDb.Exec("INSERT INTO NAKLIYE_TABLE (SIRKET_KOD, SUBE_KOD, ISLEM_TAR, ISLEM_REF, PLAKA, FAT_ISLEM_TAR, FAT_ISLEM_REF, IRSALIYE_SERI, IRSALIYE_SIRA) VALUES (:KOD, 1, :T, :NREF, '34ABC12', :FT, :REF, 'IRS', '15')",
                kod, Tarih, islemRef + "N", Tarih, islemRef);
            // One unit at the full amount, always in TL at rate 1. The VAT amount is passed in and
            // not derived from KDV_ORAN 20, so the caller supplies matching figures, e.g. 1954.73
            // with 390.94.
            MainDb.Exec("INSERT INTO KESILEN_FATURA_DETAY_TABLE (SIRKET_KOD, SUBE_KOD, ISLEM_TAR, ISLEM_REF, MUST_KOD, HAREKET_TAR, HAREKET_REF, PLAKA, NEREDEN, NEREYE, MIKTAR, BIRIM_FIYAT, TOPLAM_TUTAR, TL_TOPLAM_TUTAR, DOVIZ_KOD, DOVIZ_KUR, KDV_ORAN, KDV_TUTAR) "
                + "VALUES (:KOD, 1, :T, :REF, :MUST, :HT, :NREF, '34ABC12', 'İSTANBUL', 'ANKARA', 1, :FIYAT, :TUTAR, :TL, 'TL', 1, 20, :KDV)", kod, Tarih, islemRef, must, Tarih, islemRef + "N", tutar, tutar, tutar, kdv);
        }

        /// <summary>
        /// Returns every element of that local name in the cbc namespace, in document order, so
        /// callers index into or filter the array.
        /// </summary>
        private static XElement[] Elements(XDocument d, string name) { return d.Descendants(Cbc + name).ToArray(); }

        [Fact]
        public void SendInvoiceSendsAnEInvoiceAndAnEArchiveInvoiceAndKeepsTheirFiles()
        {
            // E1 goes to B1 in full form and is sent as an e-invoice; A1 goes to K1 in summary
            // form and is sent as an e-archive invoice.
            Company(71, "ZSA", "ZSB");
            Invoice(71, "E1", "B1", false, 1954.73m, 390.94m);
            Invoice(71, "A1", "K1", true, 1000m, 200m);

            Assert.Equal("true Faturalar Gönderildi [E1-15/03/2024]", Outcome(Call("SendInvoice", 71, "IslemRef", "E1", "IslemTar", "15/03/2024", "TakipId", "SI1", "Efatura", "E", "FaturaBasimTipi", "NAKLIYE")));
            Assert.Equal("true Faturalar Gönderildi [A1-15/03/2024]", Outcome(Call("SendInvoice", 71, "IslemRef", "A1", "IslemTar", "15/03/2024", "TakipId", "SI2", "Efatura", "H", "FaturaBasimTipi", "NAKLIYE")));

            // Numbers from the counter; the stand-in's numbers split into series and sequence.
            Assert.Equal(new[] { "E1 710001 ZSA 1 ZSA2024000000001 2 E ", "A1 710002 ZSB 1 ZSB2024000000001 2 H E" },
                MainDb.Column("SELECT ISLEM_REF || ' ' || EFATURA_NO || ' ' || SERI || ' ' || SIRA || ' ' || EFATURA_GIB_NO || ' ' || EFATURA_DURUM || ' ' || EFATURA || ' ' || EARSIV FROM KESILEN_FAT_SERI_TAKIP_TABLE WHERE SIRKET_KOD = 71 ORDER BY ISLEM_REF DESC"));
            // Both sends drew from the one counter, although they used different series, so MAX_NO
            // moved from 710000 to 710002.
            Assert.Equal(710002, Convert.ToInt32(MainDb.Scalar("SELECT MAX_NO FROM SAYAC_TABLE WHERE SIRKET_KOD = 71")));

            // The sent invoice's XML and PDF fetched as FaturaIndir does.
            string dir = Path.Combine(MainDb.Root, "run", "efatura", "2024", "20240315");
            // The file is named after the service's GIB number and sits in a year folder and then
            // a yyyyMMdd folder.
            var e = XDocument.Load(Path.Combine(dir, "ZSA2024000000001.xml"));
            // The UUID written in the XML must match the GUID stored on the E1 row, which ties the
            // file to the record.
            Assert.Equal((string)MainDb.Scalar("SELECT EFATURA_GUID FROM KESILEN_FAT_SERI_TAKIP_TABLE WHERE SIRKET_KOD = 71 AND ISLEM_REF = 'E1'"), (string)Elements(e, "UUID").Single());
            // The item name is the first cbc Name whose parent is Item. DespatchDocumentReference
            // is found by local name because it sits outside the cbc namespace; only its ID child
            // is cbc.
            Assert.Equal("TEMELFATURA Taşıma İSTANBUL-ANKARA, Plaka 34ABC12 IRS15", (string)Elements(e, "ProfileID").Single() + " " + (string)Elements(e, "Name").First(n => n.Parent.Name.LocalName == "Item") + " "
                + (string)e.Descendants().First(n => n.Name.LocalName == "DespatchDocumentReference").Element(Cbc + "ID"));
            // The amount in words (EntegratorGenel.YaziyaCevir) between the layout's note and the vehicles' note.
            Assert.Equal(new[] { "Ödeme vadesi 30 gündür.", "YALNIZ :İKİBİNÜÇYÜZKIRKBEŞ TL ALTMIŞYEDİ Krş.", "Taşıma şirket araçlarıyla yapılmıştır." }, Elements(e, "Note").Select(n => (string)n));
            // ASCII decoding turns every non-ASCII byte into '?', so only an all-ASCII phrase such
            // as this invoice-number text can be matched in the PDF bytes.
            Assert.Contains("(Fatura No: ZSA2024000000001)", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(dir, "ZSA2024000000001.pdf"))));
            // The stored paths are relative and keep mixed separators: a forward slash up to the
            // year, then backslashes. The expected string holds them exactly as stored.
            Assert.Equal("./run/efatura/2024\\20240315\\ZSB2024000000001.xml ./run/efatura/2024\\20240315\\ZSB2024000000001.pdf",
                MainDb.Scalar("SELECT GORUNTU_YOL_PATH_XML || ' ' || GORUNTU_YOL_PATH_PDF FROM KESILEN_FAT_SERI_TAKIP_TABLE WHERE SIRKET_KOD = 71 AND ISLEM_REF = 'A1'"));

            // For a person customer the name splits into FirstName from UZUN_AD1 and FamilyName
            // from UZUN_AD2. The summary flag makes the item name the header's summary text. The
            // second Note is the amount in words for 1000 + 200 = 1200.
            var a = XDocument.Load(Path.Combine(dir, "ZSB2024000000001.xml"));
            Assert.Equal("EARSIVFATURA AHMET YILMAZ Mart ayı taşımaları YALNIZ :BİNİKİYÜZ TL SIFIR Krş.", (string)Elements(a, "ProfileID").Single() + " " + (string)Elements(a, "FirstName").Single() + " "
                + (string)Elements(a, "FamilyName").Single() + " " + (string)Elements(a, "Name").First(n => n.Parent.Name.LocalName == "Item") + " " + (string)Elements(a, "Note").ElementAt(1));
        }

        [Fact]
        public void SendInvoiceRecordsAnInvoiceTheServiceFindsInvalid()
        {
            // The company row and counter come from Company; only the customer Y1 is added here.
            Company(72, "ZSD", "ZSE");
            // Y1's 12-digit tax number is what the service rejects; the invoice is still numbered
            // from the counter before sending.
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, UZUN_AD1, VERGI_NO, EFATURA_PROFIL) VALUES (72, 'Y1', 'YANLIŞ VKN', '456000111222', 0)");
            Invoice(72, "V1", "Y1", true, 100m, 20m);

            Assert.Equal("false Faturalar Gönderilemedi [V1-15/03/2024]", Outcome(Call("SendInvoice", 72, "IslemRef", "V1", "IslemTar", "15/03/2024", "TakipId", "SV1", "Efatura", "E", "FaturaBasimTipi", "NAKLIYE")));
            // The row keeps counter number 720001 and an empty GIB number (hence the two spaces),
            // takes state 5, and stores the service's coded message.
            Assert.Equal("720001  5 ERROR(8) Geçersiz FaturaAlıcının VKN numarası (456000111222) 10 haneli olmalı.",
                MainDb.Scalar("SELECT EFATURA_NO || ' ' || EFATURA_GIB_NO || ' ' || EFATURA_DURUM || ' ' || EFATURA_DURUM_MESAJ FROM KESILEN_FAT_SERI_TAKIP_TABLE WHERE SIRKET_KOD = 72"));
        }

        [Fact]
        public void PreviewInvoiceWritesTheXmlAndHtmlInGeciciAndHtmlOlusturRendersThemAgain()
        {
            Company(73, "ZSF", "ZSG");
            Invoice(73, "P1", "B1", false, 1000m, 200m);
            string xslt = Path.Combine(Gecici, "Efatura.xslt"), html = Path.Combine(Gecici, "20240315P1.html");
            // Deleting the stylesheet first means the later check proves PreviewInvoice wrote it
            // again in this run.
            File.Delete(xslt);

            Assert.Equal("true Faturalar Gönderildi [P1-15/03/2024]", Outcome(Call("PreviewInvoice", 73, "IslemRef", "P1", "IslemTar", "15/03/2024", "TakipId", "PI1", "Efatura", "E", "FaturaBasimTipi", "NAKLIYE")));
            // The service's view, kept with the watermark; the invoice as it would go, not sent.
            Assert.Contains("Mali değeri yoktur</p>" + Environment.NewLine + "</html>", File.ReadAllText(xslt));
            // The preview's root ID holds only the series, because no GIB number has been issued.
            Assert.Equal("ZSF", (string)XDocument.Load(Path.Combine(Gecici, "20240315P1.xml")).Root.Element(Cbc + "ID"));
            string page = File.ReadAllText(html);
            Assert.Contains("Mali değeri yoktur", page);
            Assert.Contains("BETA TAŞIMACILIK LTD. ŞTİ.", page);
            // 1000 + 200 appears with Turkish grouping and decimal comma, and with the TRY code
            // mapped from the company's TL currency row.
            Assert.Contains("1.200,00 TRY", page);
            // Preview still takes counter number 730001, but leaves the GIB number and state empty
            // because nothing was sent.
            Assert.Equal("730001  ", MainDb.Scalar("SELECT EFATURA_NO || ' ' || EFATURA_GIB_NO || ' ' || EFATURA_DURUM FROM KESILEN_FAT_SERI_TAKIP_TABLE WHERE SIRKET_KOD = 73"));

            // The HTML is deleted so HtmlOlustur must render it again; this call passes IslemTar
            // as yyyyMMdd, unlike the other calls.
            File.Delete(html);
            Assert.Equal("true", Field(Call("HtmlOlustur", 73, "IslemRef", "P1", "IslemTar", "20240315", "TakipId", "HO1", "Efatura", "E", "FaturaBasimTipi", "NAKLIYE"), "Basarili"));
            // Re-rendering from the kept XML and stylesheet must reproduce the preview page
            // exactly.
            Assert.Equal(page, File.ReadAllText(html));
            // An IslemRef holding path segments is refused before any file is touched.
            Assert.Equal("false Geçersiz dosya adı.", Outcome(Call("HtmlOlustur", 73, "IslemRef", "/../../Web", "IslemTar", "20240315", "TakipId", "HO2", "Efatura", "E", "FaturaBasimTipi", "NAKLIYE")));
        }

        [Fact]
        public void PreviewInvoiceGivesEachRecordItsOwnNumberAndTheCompanysDistrict()
        {
            Company(171, "ZSP", "ZSQ");
            // District 901 of province 34 in two countries; the company's is Turkey's.
            MainDb.Exec("INSERT INTO ILCE_TANIM_TABLE (ULKE_KOD, IL_KOD, ILCE_KOD, ILCE_AD) VALUES ('TR', '34', '901', 'KADIKÖY')");
            MainDb.Exec("INSERT INTO ILCE_TANIM_TABLE (ULKE_KOD, IL_KOD, ILCE_KOD, ILCE_AD) VALUES ('KKTC', '34', '901', 'GİRNE')");
            MainDb.Exec("UPDATE SIRKET_TANIM_TABLE SET ILCE_KODU = '901' WHERE SIRKET_KOD = 171");
            // Two records of one invoice: the first numbered by the service already, the second not yet.
            Invoice(171, "M1", "B1", false, 1000m, 200m);
            // The first record gets a counter number and a GIB number as if the service had
            // already numbered it.
            MainDb.Exec("UPDATE KESILEN_FAT_SERI_TAKIP_TABLE SET EFATURA_NO = '1710001', EFATURA_GIB_NO = 'ZSP2024000000005' WHERE SIRKET_KOD = 171");
            // The second record has the same date and ref but only a counter number, so the
            // service handles two records of one invoice.
            MainDb.Exec("INSERT INTO KESILEN_FAT_SERI_TAKIP_TABLE (SIRKET_KOD, SUBE_KOD, ISLEM_TAR, ISLEM_REF, MUST_KOD, EFATURA_NO) VALUES (171, 1, :T, 'M1', 'B1', '1710002')", Tarih);
            string xml = Path.Combine(Gecici, "20240315M1.xml");
            // The XML is removed so the file loaded below can only come from this preview call.
            File.Delete(xml);

            Assert.Equal("true Faturalar Gönderildi [M1-15/03/2024]", Outcome(Call("PreviewInvoice", 171, "IslemRef", "M1", "IslemTar", "15/03/2024", "TakipId", "PM1", "Efatura", "E", "FaturaBasimTipi", "NAKLIYE")));
            // The second record's file, written last: the series, not the first record's number.
            var x = XDocument.Load(xml);
            // The root ID is the bare series ZSP and not ZSP2024000000005, and the city
            // subdivision is the company's district name.
            Assert.Equal("ZSP KADIKÖY", (string)x.Root.Element(Cbc + "ID") + " " + (string)Elements(x, "CitySubdivisionName").First());
        }

        [Fact]
        public void CancelEArchiveInvoiceCancelsItAtTheServiceAndClearsItsFiles()
        {
            Company(74, "ZSH", "ZSI");
            Invoice(74, "C1", "K1", true, 500m, 100m);
            Call("SendInvoice", 74, "IslemRef", "C1", "IslemTar", "15/03/2024", "TakipId", "CA0", "Efatura", "H", "FaturaBasimTipi", "NAKLIYE");
            // Picks the GUID of the row that was actually sent, identified by its PDF path being
            // set.
            string guid = (string)MainDb.Scalar("SELECT EFATURA_GUID FROM KESILEN_FAT_SERI_TAKIP_TABLE WHERE SIRKET_KOD = 74 AND GORUNTU_YOL_PATH_PDF IS NOT NULL");

            Assert.Equal("true Faturalar İptal Edildi. [C1-15/03/2024]", Outcome(Call("CancelEArchiveInvoice", 74, "Fat_Ref", "C1", "Fat_Tar", "15/03/2024", "TakipId", "CA1")));
            // State 6 marks the cancellation. Both path columns are null and concatenate as empty,
            // leaving just "6 ".
            Assert.Equal("6 ", MainDb.Scalar("SELECT EFATURA_DURUM || ' ' || GORUNTU_YOL_PATH_XML || GORUNTU_YOL_PATH_PDF FROM KESILEN_FAT_SERI_TAKIP_TABLE WHERE SIRKET_KOD = 74"));
            // The stub is queried directly with the company's integrator user and password to
            // confirm the cancellation was recorded there, not only in the table.
            var client = new IntegrationClient(new BasicHttpBinding(), new EndpointAddress(Soap.SiteUrl + "stubs/UyumSoft.asmx"));
            client.ClientCredentials.UserName.UserName = "zaldaria";
            client.ClientCredentials.UserName.Password = "Zalda.2024";
            client.Endpoint.Behaviors.Add(new UyumSoftEndpointBehavior());
            Assert.Equal(InvoiceStatus.EArchivedCanceled, client.QueryOutboxInvoiceStatus(new[] { guid }).Value.Single().Status);
            // Closes the channel opened for the status query.
            client.Close();

            // Repeating the cancel for the same invoice finds no record to cancel and reports
            // error 33.
            Assert.Equal("false HATA(33) İptal Edilecek Fatura Kaydı Bulunamadı.", Outcome(Call("CancelEArchiveInvoice", 74, "Fat_Ref", "C1", "Fat_Tar", "15/03/2024", "TakipId", "CA2")));
        }

        [Fact]
        public void CancelEArchiveInvoiceReportsAnInvoiceNotCancelledOrNotMarked()
        {
            Company(173, "ZST", "ZSU");
            // An invoice the service does not hold: it refuses to cancel it.
            MainDb.Exec("INSERT INTO KESILEN_FAT_SERI_TAKIP_TABLE (SIRKET_KOD, SUBE_KOD, ISLEM_TAR, ISLEM_REF, EFATURA_NO, EFATURA_GUID, EARSIV, EFATURA_DURUM) VALUES (173, 1, :T, 'R1', '1730009', :G, 'E', 2)", Tarih, Guid.NewGuid().ToString());
            Assert.Equal("false Faturalar İptal Edilemedi. [R1-15/03/2024]", Outcome(Call("CancelEArchiveInvoice", 173, "Fat_Ref", "R1", "Fat_Tar", "15/03/2024", "TakipId", "CR1")));

            // One the service cancels, but the table refuses its new state.
            Invoice(173, "R2", "K1", true, 500m, 100m);
            Call("SendInvoice", 173, "IslemRef", "R2", "IslemTar", "15/03/2024", "TakipId", "CR2", "Efatura", "H", "FaturaBasimTipi", "NAKLIYE");
            // The check constraint rejects state 6 only for company 173, so the service's table
            // update fails after the stub has cancelled the invoice.
            MainDb.Exec("ALTER TABLE KESILEN_FAT_SERI_TAKIP_TABLE ADD CONSTRAINT IPTAL_173 CHECK (SIRKET_KOD <> 173 OR EFATURA_DURUM <> 6)");
            Assert.Equal("false Faturalar İptal Edilemedi. [R2-15/03/2024]", Outcome(Call("CancelEArchiveInvoice", 173, "Fat_Ref", "R2", "Fat_Tar", "15/03/2024", "TakipId", "CR3")));
            // The failed update leaves the row's state at 2, the value it held after sending.
            Assert.Equal("2", MainDb.Scalar("SELECT EFATURA_DURUM FROM KESILEN_FAT_SERI_TAKIP_TABLE WHERE SIRKET_KOD = 173 AND ISLEM_REF = 'R2'").ToString());
        }

        [Fact]
        public void DeleteEArchiveInvoiceDeletesTheRangesUnsentRowsOnly()
        {
            Company(77, "ZSN", "ZSO");
            // Branch 1 rows 1 to 4 have states null, 2, 5 and null; branch 2 row 2 has no state
            // and lies outside the requested branch.
            foreach (var r in new[] { new { Sube = 1, Sira = 1, Durum = (object)DBNull.Value }, new { Sube = 1, Sira = 2, Durum = (object)2 }, new { Sube = 1, Sira = 3, Durum = (object)5 },
                new { Sube = 1, Sira = 4, Durum = (object)DBNull.Value }, new { Sube = 2, Sira = 2, Durum = (object)DBNull.Value } })
                MainDb.Exec("INSERT INTO KESILEN_FAT_SERI_TAKIP_TABLE (SIRKET_KOD, SUBE_KOD, ISLEM_TAR, ISLEM_REF, SERI, SIRA, EARSIV, EFATURA_DURUM) VALUES (77, :SUBE, :T, 'S1', 'ZSO', :SIRA, 'E', :DURUM)", r.Sube, Tarih, r.Sira, r.Durum);
            // The range is branch 1, series ZSO, sequence 1 to 3; each call appends its own
            // TakipId to these pairs.
            object[] range = { "Fat_Ref", "S1", "Fat_Tar", "15/03/2024", "Sube", "1", "Seri", "ZSO", "Sira1", "1", "Sira2", "3" };

            Assert.Equal("true Faturalar Silindi. [S1-15/03/2024]", Outcome(Call("DeleteEArchiveInvoice", 77, range.Concat(new object[] { "TakipId", "DE1" }).ToArray())));
            // Rows 1 (no state) and 3 (state 5) were deleted. Row 2 (state 2) stays, as do row 4
            // outside the range and the branch 2 row.
            Assert.Equal(new[] { "1 2", "1 4", "2 2" }, MainDb.Column("SELECT SUBE_KOD || ' ' || SIRA FROM KESILEN_FAT_SERI_TAKIP_TABLE WHERE SIRKET_KOD = 77 ORDER BY SUBE_KOD, SIRA"));
            // A second delete over the same range finds nothing left to delete and reports error
            // 33.
            Assert.Equal("false HATA(33) Silinecek Fatura Kaydı Bulunamadı.", Outcome(Call("DeleteEArchiveInvoice", 77, range.Concat(new object[] { "TakipId", "DE2" }).ToArray())));
        }

        [Fact]
        public void GibEArchiveKontrolTakesInThePortalsInvoicesAndWritesTheirGibXml()
        {
            Company(75, "ZSJ", "ZSK");
            // Turns on automatic posting of incoming e-invoices for this company; the
            // HAREKET_TABLE check depends on it.
            MainDb.Exec("UPDATE SIRKET_TANIM_TABLE SET GELEN_EFATURA_MUHASEBE = 'E' WHERE SIRKET_KOD = 75");
            // D1 carries the same tax number as the portal invoice's issuer, which is how the
            // supplier is found.
            MainDb.Exec("INSERT INTO MUST_TANIM_TABLE (SIRKET_KOD, MUST_KOD, UZUN_AD1, UZUN_AD2, VERGI_NO, VERGI_DAIRESI, ADRES1) VALUES (75, 'D1', 'DELTA', 'NAKLİYAT', '3210004445', 'ÜSKÜDAR', 'ÇAMLICA SK. 3')");
            // The portal invoice: 1000.5 plus 200.1 VAT gives 1200.6 payable. Its issue date, not
            // Tarih, names the output folder.
            MainDb.Exec("INSERT INTO EARSIV_FATURA_TABLE (SIRKET_KOD, ISLEM_TAR, ISLEM_REF, FATURA_NO, DUZENLEYEN_UNVAN, DUZENLEYEN_VERGI_NO, DUZENLENME_TARIHI, TOPLAM_TUTAR, VERGILER_TOPLAMI, ODENECEK_TUTAR, PARA_BIRIMI) "
                + "VALUES (75, :T, 'GA1', 'GIB2024000000123', 'DELTA NAKLİYAT LTD.', '3210004445', :DT, 1000.5, 200.1, 1200.6, 'TRY')", Tarih, new DateTime(2024, 3, 20));
            // This row is matched by tax number and invoice number, and its file name becomes the
            // incoming invoice's PDF path.
            MainDb.Exec("INSERT INTO WHATSAPP_MESAJ_TABLE (MESSAGE_NO, VKN, FATURANO, M_DOWNLOADFILENAME) VALUES (1, '3210004445', 'GIB2024000000123', 'run/whatsapp/GIB2024000000123.pdf')");

            Assert.Equal("true", Field(Call("GibEArchiveKontrol", 75, "Islem_Ref", "GA1", "Islem_Tar", "15/03/2024", "TakipId", "GK1"), "Basarili"));
            // The written file is named tax number, underscore, invoice number; the path is stored
            // with the same mixed separators as outgoing files.
            string file = "./run/efaturagelen/2024\\20240320\\3210004445_GIB2024000000123.xml";
            Assert.Equal("GIBEARSIV VKN DELTA NAKLİYAT LTD. 200.1 1200.6 1200.6 0 INTERAKTIF VD run/whatsapp/GIB2024000000123.pdf " + file + " D1",
                MainDb.Scalar("SELECT PROFILEID || ' ' || ACCSUPVKNTCKNTYPE || ' ' || ACCSUPNAME || ' ' || TAXAMOUNT || ' ' || PAYABLEAMOUNT || ' ' || ALLOWANCETOTALAMOUNT || ' ' || TEVKIFATAMOUNT || ' ' || KAYNAK || ' ' || GORUNTU_YOL_PATH_PDF || ' ' || GORUNTU_YOL_PATH_XML || ' ' || MUST_KOD FROM EFATURA_GELEN_TABLE WHERE SIRKET_KOD = 75 AND ID = 'GIB2024000000123'"));
            // OtomatikMuhasebe found the supplier by its tax number and posted the invoice to it.
            Assert.Equal("D1 A 1200.6", MainDb.Scalar("SELECT MUST_KOD || ' ' || BA || ' ' || TUTAR FROM HAREKET_TABLE WHERE SIRKET_KOD = 75"));

            // TEVKIFATSIZ.xml filled: the issuer from the customer master, the company as the buyer.
            var x = XDocument.Load(Path.Combine(MainDb.Root, "run", "efaturagelen", "2024", "20240320", "3210004445_GIB2024000000123.xml"));
            // Party names appear issuer first: DELTA plus NAKLİYAT from the customer master, then
            // the company's two name parts.
            Assert.Equal(new[] { "DELTA NAKLİYAT", "ZALDA LOJİSTİK A.Ş." }, Elements(x, "Name").Where(n => n.Parent.Name.LocalName == "PartyName").Select(n => (string)n));
            // The first element of each name is the document-level value, since line-level amounts
            // repeat the same names later.
            Assert.Equal("GIB2024000000123 2024-03-20 SATIS 1000.5 200.1 1200.6 1200.6", string.Join(" ", new[] { "ID", "IssueDate", "InvoiceTypeCode", "LineExtensionAmount", "TaxAmount", "TaxInclusiveAmount", "PayableAmount" }.Select(n => (string)Elements(x, n).First())));
        }

        /// <summary>An incoming GIB e-archive invoice of the company's (issuer, tax, total with tax, payable and
        /// withheld amounts) on the date t, given to GibXMLOlustur; the XML it writes.</summary>
        private static XDocument GibXml(int kod, string id, string uuid, string tip, string vkn, string ad, decimal kdv, decimal toplam, decimal odenecek, decimal tevkifat, DateTime t)
        {
            // Seeds the incoming row with the portal profile, then asks GibXMLOlustur to write its
            // XML; nothing is written until that call succeeds.
            MainDb.Exec("INSERT INTO EFATURA_GELEN_TABLE (SIRKET_KOD, PROFILEID, ID, UUID, ISSUEDATETIME, ACCSUPVKNTCKNTYPE, ACCSUPVKNTCKNNO, ACCSUPNAME, TAXAMOUNT, ALLOWANCETOTALAMOUNT, PAYABLEAMOUNT, TEVKIFATAMOUNT, ACIKLAMA) "
                + "VALUES (:KOD, 'GIBEARSIV', :ID, :U, :T, :TIP, :VKN, :AD, :KDV, :TOPLAM, :ODENECEK, :TEVKIFAT, 'Gib EArsivden Kesilen')", kod, id, uuid, t, tip, vkn, ad, kdv, toplam, odenecek, tevkifat);
            Assert.Equal("true", Field(Call("GibXMLOlustur", kod, "Vkn", vkn, "FaturaNo", id, "TakipId", "GX" + kod), "Basarili"));
            // The output path is built as for GibEArchiveKontrol: year folder, yyyyMMdd folder,
            // then tax number and id.
            return XDocument.Load(Path.Combine(MainDb.Root, "run", "efaturagelen", t.ToString("yyyy"), t.ToString("yyyyMMdd"), vkn + "_" + id + ".xml"));
        }

        [Fact]
        public void GibXMLOlusturKeepsAnAmpersandInTheIssuersName()
        {
            Company(172, "ZSR", "ZSS");
            // Total 120 with VAT 20 and nothing withheld, so the plain template applies.
            var x = GibXml(172, "GIB2024000000300", "0d6c2a4e-8f0b-4c55-9d0e-3b1f2a7c9e21", "VKN", "4440001112", "KAYA & OĞULLARI", 20, 120, 120, 0, new DateTime(2024, 3, 23));
            // The ampersand is escaped in the written XML and reads back as a single "&", so the
            // name is not doubled or cut.
            Assert.Equal("KAYA & OĞULLARI", (string)Elements(x, "Name").First());
            // A refused login is answered as a failure.
            Assert.Equal("false", Field(Soap.Call("Efaturas.asmx", "GibXMLOlustur", "SirketKod", 172, "KullaniciKod", "efgonder", "Sifre", "yanlis", "Vkn", "4440001112", "FaturaNo", "GIB2024000000300", "TakipId", "GX0"), "Basarili"));
        }

        [Fact]
        public void GibXMLOlusturWritesAWithheldInvoiceFromTheTevkifatliTemplate()
        {
            Company(76, "ZSL", "ZSM");
            // Withheld 40 out of VAT 200 selects the withholding template. Payable is 1200 - 40 =
            // 1160 and the line amount is 1200 - 200 = 1000.
            var x = GibXml(76, "GIB2024000000200", "5b0e7f0a-1c1e-4a57-9a53-0f5b1f9e2a10", "TCKN", "11111111110", "VELİ KAYA", 200, 1200, 1160, 40, new DateTime(2024, 3, 22));
            // The first cbc ID is the invoice number; the second is the issuer's identification,
            // whose schemeID carries TCKN.
            XElement issuer = Elements(x, "ID")[1];
            Assert.Equal("TEVKIFAT 5b0e7f0a-1c1e-4a57-9a53-0f5b1f9e2a10 TCKN 11111111110 VELİ KAYA 1000 1160", string.Join(" ", (string)Elements(x, "InvoiceTypeCode").Single(), (string)Elements(x, "UUID").Single(),
                (string)issuer.Attribute("schemeID"), (string)issuer, (string)Elements(x, "Name").First(), (string)Elements(x, "LineExtensionAmount").First(), (string)Elements(x, "PayableAmount").Single()));
            // Tax, withheld VAT, and the line's VAT net of the withheld.
            Assert.Equal(new[] { "200", "200", "40", "40", "160", "200" }, Elements(x, "TaxAmount").Select(t => (string)t));
            // Only the XML path is recorded for this invoice, under the folder for its issue date.
            Assert.Equal("./run/efaturagelen/2024\\20240322\\11111111110_GIB2024000000200.xml", MainDb.Scalar("SELECT GORUNTU_YOL_PATH_XML FROM EFATURA_GELEN_TABLE WHERE SIRKET_KOD = 76"));
        }
    }
}
