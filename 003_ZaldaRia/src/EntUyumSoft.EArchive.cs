/*
 * Handles incoming GIB e-archive invoices and the sent e-archive invoices of a transaction.
 * GibEArchiveKontrol copies e-archive rows into EFATURA_GELEN_TABLE one at a time, committing
 * each, and then calls GibXmlOlustur for that row. GibXmlOlustur fills an XML template with
 * company, counterparty and amount data, writes it into a year/day folder and stores its path back
 * on the row. CancelEArchiveInvoices cancels invoices through the integrator client and marks
 * them, and DeleteEArchiveInvoices removes unsent rows. Every database method except UlkeIlIlce
 * logs in with UGDB.OracleLogin and reports through EntegratorGenel and a UGEntSonuc; UlkeIlIlce
 * borrows the caller's connection, and efaturagoster only turns XML into HTML with an XSLT
 * stylesheet.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Text;

using ZaldaRia.Efatura.UyumSoft;
using ZaldaRia.Efatura.UyumsoftGib;
using LorsaLin;
using System.Data.OracleClient;
using System.IO;
using System.Web;
using System.Xml;
using System.Web.Services.Protocols;

using System.Security.Policy;
using System.Security.Permissions;
using System.Xml.Xsl;
using System.Security;
using System.Xml.XPath;

namespace ZaldaRia
{
    partial class EntUyumSoft
    {
        /// <summary>
        /// Compiles the stylesheet in formatdosyaadi, then streams the XML in pdosyaadi through it
        /// into htmlfile. The same reader settings serve both reads. The stylesheet must be loaded
        /// before the writer is created, because the writer takes its settings from the compiled
        /// stylesheet.
        /// </summary>
        public static void efaturagoster(string htmlfile, string pdosyaadi, string formatdosyaadi)
        {
            // The first false turns off the XSLT document() function and the second turns off
            // embedded script blocks, so a stylesheet that relies on either one fails.
            XsltSettings xslt = new XsltSettings(false, false);
            XmlReaderSettings okuAyar = new XmlReaderSettings();
            okuAyar.DtdProcessing = DtdProcessing.Parse;
            // With no resolver, external references named in a parsed DTD are not fetched,
            // although DtdProcessing.Parse still lets inline DTDs and entities be processed.
            okuAyar.XmlResolver = null;
            XslCompiledTransform xcmp = new XslCompiledTransform();
            using (XmlReader xslOku = XmlReader.Create(formatdosyaadi, okuAyar))
            {
                // This resolver only handles the stylesheet's own xsl:import and xsl:include
                // references. The source XML is still read with the null resolver above.
                xcmp.Load(xslOku, xslt, new XmlUrlResolver());
            }
            // OutputSettings carries the stylesheet's xsl:output choices (method, encoding,
            // indent), so the HTML file is written the way the stylesheet declares.
            using (XmlReader xmlOku = XmlReader.Create(pdosyaadi, okuAyar))
            using (XmlWriter htmlYaz = XmlWriter.Create(htmlfile, xcmp.OutputSettings))
            {
                xcmp.Transform(xmlOku, htmlYaz);
            }
        }

        /// <summary>
        /// Copies the e-archive rows of one transaction into EFATURA_GELEN_TABLE and then builds
        /// their XML files. Each row is written, run through automatic accounting and committed on
        /// its own connection before GibXmlOlustur handles it. The first XML failure stops the loop
        /// and is returned, but the rows committed before it stay.
        /// </summary>
        public static UGEntSonuc GibEArchiveKontrol(String Islem_Ref, DateTime Islem_Tar, string takip_id, string xCorporateCode, string xUserName, string xPassword, Int32 SirketKod, string KullaniciKod, string Sifre)
        {
            Database d1 = new Database();
            // A non-empty result from OracleLogin counts as a login error. The method rolls back,
            // logs "HATA : " plus the text, and returns failure.
            string Sonuc = UGDB.OracleLogin(ref d1, KullaniciKod, Sifre);
            if (Sonuc.Length > 0)
            {
                d1.Rollback();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA : " + Sonuc, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA : " + Sonuc, false);
            }



            // Parameters bind by position in array order: company, transaction date, transaction
            // reference.
            d1.Dr1 = d1.SetQuery("SELECT a.duzenleyen_unvan,a.duzenleyen_tc_no,a.duzenleyen_vergi_no,a.fatura_no, a.duzenlenme_tarihi,a.duzenlenme_zamani,a.toplam_tutar, a.odenecek_tutar,a.vergiler_toplami,a.para_birimi,a.tesisat_numarasi, a.gonderim_sekli,a.tarih,a.op_id " +
                                        " FROM EARSIV_FATURA_TABLE a " +
                                        " WHERE A.SIRKET_KOD= :SIRKET_KOD AND A.ISLEM_TAR= :Islem_Tar AND A.ISLEM_REF= :Islem_Ref",
                        new object[] { SirketKod, Islem_Tar, Islem_Ref });
            // Finding or not finding rows is only logged here. With no rows the loop below never
            // runs and the method still returns success.
            if (d1.Dr1.HasRows)
            {
                EntegratorGenel.mesaj_yaz(takip_id, "Kayıt Bulundu", KullaniciKod, Sifre);
            }
            else
            {
                EntegratorGenel.mesaj_yaz(takip_id, "Kayıt Bulunamadı", KullaniciKod, Sifre);
            }


            while (d1.Dr1.Read())
            {
                // Each row gets a second connection with its own transaction. d1's reader stays
                // open for the loop while d2 writes, and the work commits row by row.
                Database d2 = new Database();
                UGDB.OracleLogin(ref d2, KullaniciKod, Sifre);
                d2.BeginTransaction();

                InboxGibArchiveInvoice xInvoice = new InboxGibArchiveInvoice();
                xInvoice.InvoiceNumber = (d1.Dr1["fatura_no"]).ToString();
                xInvoice.InvoiceDate = Convert.ToDateTime(d1.Dr1["duzenlenme_tarihi"]);
                // The personal ID number (duzenleyen_tc_no) wins when it is non-empty. Otherwise
                // the tax number is used.
                if (d1.Dr1["duzenleyen_tc_no"].ToString().Length > 0)
                {
                    xInvoice.TargetVknTckn = d1.Dr1["duzenleyen_tc_no"].ToString();
                }
                else
                {
                    xInvoice.TargetVknTckn = d1.Dr1["duzenleyen_vergi_no"].ToString();
                }

                xInvoice.TargetTitle = d1.Dr1["duzenleyen_unvan"].ToString();
                xInvoice.CurrenyCode = d1.Dr1["para_birimi"].ToString();
                xInvoice.TaxableAmount = Convert.ToDecimal(d1.Dr1["toplam_tutar"]);
                xInvoice.TaxAmount = Convert.ToDecimal(d1.Dr1["vergiler_toplami"]);
                xInvoice.PayableAmount = Convert.ToDecimal(d1.Dr1["odenecek_tutar"]);

                // The fresh GUID goes into the uuid column, while the invoice number goes into id.
                string id = Guid.NewGuid().ToString();
                string xaccsupvkntckntype = "VKN";
                // An 11-character number is typed TCKN and any other length VKN. For example,
                // "12345678901" gives TCKN and a 10-digit number gives VKN. GibXmlOlustur uses a
                // length above 10 for the company's own number.
                if (xInvoice.TargetVknTckn.Length == 11) xaccsupvkntckntype = "TCKN";

                // Only the first 50 characters of the title are kept. This shortened title is the
                // one stored in accsupname and passed to OtomatikMuhasebe.
                if (xInvoice.TargetTitle.Length > 50)
                {
                    xInvoice.TargetTitle = xInvoice.TargetTitle.Substring(0, 50);
                }
                // Removes an earlier copy with the same company, party number and id (the invoice
                // number, as the insert below writes it), so rerunning the same transaction
                // replaces the row instead of duplicating it.
                d2.ExecuteQuery("delete efatura_gelen_table where sirket_kod= :sirket_kod  and accsupvkntcknno= :accsupvkntcknno and id= :id",
                                                                        new object[] { SirketKod, xInvoice.TargetVknTckn, xInvoice.InvoiceNumber });

                // Stays empty when neither PDF lookup below finds a message row, and that empty
                // string is what gets stored.
                string GeneratedPdfPath = "";
                // Matches the TCKN column first and reads only the highest MESSAGE_NO. If nothing
                // matches, the same lookup is tried against the VKN column.
                d2.Dr1 = d2.SetQuery("SELECT A.MESSAGE_NO,A.M_DOWNLOADFILENAME FROM WHATSAPP_MESAJ_TABLE A WHERE A.TCKN= :VKN AND A.FATURANO= :FATURA_NO ORDER BY A.MESSAGE_NO DESC",
                    new object[] { xInvoice.TargetVknTckn, xInvoice.InvoiceNumber });
                if (d2.Dr1.HasRows)
                {
                    d2.Dr1.Read();
                    GeneratedPdfPath = d2.Dr1["M_DOWNLOADFILENAME"].ToString();
                    d2.Dr1.Close();
                }
                else
                {
                    d2.Dr1.Close();
                    d2.Dr1 = d2.SetQuery("SELECT A.MESSAGE_NO,A.M_DOWNLOADFILENAME FROM WHATSAPP_MESAJ_TABLE A WHERE A.VKN= :VKN AND A.FATURANO= :FATURA_NO ORDER BY A.MESSAGE_NO DESC",
                        new object[] { xInvoice.TargetVknTckn, xInvoice.InvoiceNumber });
                    if (d2.Dr1.HasRows)
                    {
                        d2.Dr1.Read();
                        GeneratedPdfPath = d2.Dr1["M_DOWNLOADFILENAME"].ToString();
                        d2.Dr1.Close();
                    }
                    else d2.Dr1.Close();
                }
                // profileid and invoicetypecode are both "GIBEARSIV", which is the profile
                // GibXmlOlustur filters on. allowancetotalamount is taxable plus tax, and
                // TEVKIFATAMOUNT is taxable plus tax minus payable. For example, 100 + 18 with 118
                // payable gives 118 and 0. With 114.4 payable it gives 118 and 3.6, which later
                // makes GibXmlOlustur choose the withholding template.
                d2.ExecuteQuery("insert into efatura_gelen_table (sirket_kod,profileid,id,uuid,copyindicator,issuedatetime,invoicetypecode,documentcurrencycode, accsupvkntckntype,accsupvkntcknno,accsupname,taxamount,payableamount,aciklama,allowancetotalamount,TEVKIFATAMOUNT,GORUNTU_YOL_PATH_PDF,KAYNAK) " +
                                " values  (:sirket_kod , :profileid , :id , :uuid , :copyindicator , :issuedatetime , :invoicetypecode , :documentcurrencycode , " +
                                " :accsupvkntckntype , :accsupvkntcknno , :accsupname , :taxamount , :payableamount , :aciklama , " +
                                " :allowancetotalamount , :TEVKIFATAMOUNT , :GORUNTU_YOL_PATH_PDF , :KAYNAK )",
                                 new object[]{ SirketKod,"GIBEARSIV" , xInvoice.InvoiceNumber,id , "H" , xInvoice.InvoiceDate , "GIBEARSIV" , xInvoice.CurrenyCode , 
                     xaccsupvkntckntype , xInvoice.TargetVknTckn , xInvoice.TargetTitle , 
                     xInvoice.TaxAmount , xInvoice.PayableAmount , "Gib EArsivden Kesilen" , 
                     xInvoice.TaxableAmount + xInvoice.TaxAmount , 
                     xInvoice.TaxableAmount + xInvoice.TaxAmount - xInvoice.PayableAmount, GeneratedPdfPath,"INTERAKTIF VD"});

                // Runs on d2 inside the open transaction, so its writes commit or stay pending
                // together with the insert above.
                EntegratorGenel.OtomatikMuhasebe(d2, SirketKod, xInvoice.TargetVknTckn, xInvoice.TargetTitle, xInvoice.InvoiceNumber);

                // The commit has to come before GibXmlOlustur, because that method opens its own
                // connection and reads this row from EFATURA_GELEN_TABLE.
                d2.Commit();
                d2.ConnectionClose();
                d2.Dispose();

                // With a non-empty invoice number, GibXmlOlustur narrows its query to this party
                // and number and skips its "XML path is null" filter, so an existing file for the
                // invoice is rewritten.
                UGEntSonuc xmlSonuc = GibXmlOlustur(takip_id, xInvoice.TargetVknTckn, xInvoice.InvoiceNumber, SirketKod, KullaniciKod, Sifre);
                // On failure, d1's reader and connection are closed and the XML error text is
                // returned. Rows already committed, including this one, stay in the table.
                if (!xmlSonuc.Basarili)
                {
                    d1.Dr1.Close();
                    d1.ConnectionClose();
                    d1.Dispose();
                    return new UGEntSonuc(takip_id, xmlSonuc.HataAciklama, false);
                }
            }
            d1.ConnectionClose();
            d1.Dispose();

            return new UGEntSonuc(takip_id, "", true);
        }

        public static UGEntSonuc CancelEArchiveInvoices(String Fat_Ref, DateTime Fat_Tar, string takip_id, string xCorporateCode, string xUserName, string xPassword, Int32 SirketKod, string KullaniciKod, string Sifre)
        {
            // Formatting today as "dd/MM/yyyy" and parsing it back drops the time part. The parse
            // uses the current culture, so it only reads back the same day where that culture puts
            // the day before the month.
            DateTime xEFaturaTarih = Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy"));
            string xEFaturaNo = "";
            string xEFaturaGuid = "";
            int iptaledilemeyen = 0;

            // One integrator client serves every row. The corporate code, user name and password
            // are used only here.
            Efatura.UyumSoft.IntegrationClient xEFaturaClient = CreateClient(xCorporateCode, xUserName, xPassword);

            Database ddd = new Database();
            string Sonuc = UGDB.OracleLogin(ref ddd, KullaniciKod, Sifre);
            if (Sonuc.Length > 0)
            {
                ddd.Rollback();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA : " + Sonuc, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA : " + Sonuc, false);
            }

            try
            {
                // Selects only rows with status 2 and EARSIV 'E'. GROUP BY collapses rows that
                // share all seven listed columns, so a GUID repeated on identical rows is
                // cancelled once.
                ddd.Dr1 = ddd.SetQuery("select sirket_kod, sube_kod, must_kod, islem_tar, islem_ref, eFatura_No, EFATURA_GUID from KESILEN_FAT_SERI_TAKIP_TABLE f " +
                " where f.sirket_kod= :sirket_kod " +
                " and f.eFatura_Durum = 2 and f.EARSIV = 'E' " +
                " and f.islem_tar = :islem_tar " +
                " and f.islem_ref = :islem_ref " +
                " group by sirket_kod, sube_kod, must_kod, islem_tar, islem_ref, eFatura_No, EFATURA_GUID " +
                " order by islem_tar, islem_ref, eFatura_No, EFATURA_GUID",
                    new object[] { SirketKod, Fat_Tar, Fat_Ref });
            }
            catch (Exception hata)
            {
                ddd.Rollback();
                ddd.ConnectionClose();
                ddd.Dispose();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA(22) " + hata, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA(22) " + hata, false);
            }

            // An empty result is an error (33). Nothing is sent to the integrator and the
            // connection is closed.
            if (!ddd.Dr1.HasRows)
            {
                ddd.Rollback();
                ddd.ConnectionClose();
                ddd.Dispose();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA(33) İptal Edilecek Fatura Kaydı Bulunamadı.", KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA(33) İptal Edilecek Fatura Kaydı Bulunamadı.", false);
            }
            // For each invoice the remote cancellation happens first and the table update second.
            // When the update fails after a successful remote call, the invoice is still counted
            // as not cancelled, and the remote call is not reversed.
            while (ddd.Dr1.Read())
            {
                xEFaturaNo = ddd.Dr1["eFatura_No"].ToString();
                xEFaturaGuid = ddd.Dr1["EFATURA_GUID"].ToString();

                Efatura.UyumSoft.FlagResponse SonucCancel = xEFaturaClient.CancelEArchiveInvoice(new Efatura.UyumSoft.EArchiveCancelInvoiceContext() { CancelDate = xEFaturaTarih, InvoiceId = xEFaturaGuid });
                // A failed cancellation is logged under the invoice number and skipped without
                // touching the table. It is counted, and the method then reports failure at the end.
                if (!SonucCancel.IsSucceded)
                {
                    iptaledilemeyen++;
                    EntegratorGenel.mesaj_yaz(xEFaturaNo, "ERROR(9) Fatura İptal Edilemedi." + SonucCancel.Message, KullaniciKod, Sifre);
                    continue;
                }
                // Each invoice gets its own transaction, so a failed update rolls back only that
                // invoice's change.
                ddd.BeginTransaction();
                try
                {
                    // Sets status 6 with SYSDATE as the status time and clears both image paths.
                    // The WHERE uses the GUID alone, so every row carrying that GUID is updated,
                    // whatever its company or date.
                    string xsql = "update KESILEN_FAT_SERI_TAKIP_TABLE " +
                    " set EFATURA_DURUM = 6, " +
                    " EFATURA_DURUM_TAR = SYSDATE , GORUNTU_YOL_PATH_PDF=NULL, GORUNTU_YOL_PATH_XML=NULL " +
                    " where EFATURA_GUID = :EFATURA_GUID ";
                    ddd.ExecuteQuery(xsql, new object[] { xEFaturaGuid });
                }
                catch (Exception erra)
                {
                    ddd.Rollback();
                    iptaledilemeyen++;
                    EntegratorGenel.mesaj_yaz(xEFaturaNo.ToString(), "ERROR(5) " + erra, KullaniciKod, Sifre);
                    continue;
                }

                ddd.Commit();
            }

            ddd.ConnectionClose();
            ddd.Dispose();
            // A single failure is enough to pick the "could not be cancelled" text, and the
            // success flag is true only when the counter is zero. The text gets the reference and
            // date appended in brackets, for example "[REF-05/03/YYYY]".
            string bildiri = iptaledilemeyen > 0 ? "Faturalar İptal Edilemedi." : "Faturalar İptal Edildi.";
            EntegratorGenel.sonuc_yaz(takip_id, "2", bildiri + " [" + Fat_Ref + "-" + Fat_Tar.ToString("dd/MM/yyyy") + "]", KullaniciKod, Sifre);

            return new UGEntSonuc(takip_id, bildiri + " [" + Fat_Ref + "-" + Fat_Tar.ToString("dd/MM/yyyy") + "]", iptaledilemeyen == 0);
        }

        /// <summary>
        /// Deletes the company's e-archive rows of one invoice at branch Sube and series Seri whose
        /// numbers lie from Sira1 to Sira2. Rows that the integrator holds as sent (status 2) stay:
        /// those are cancelled with CancelEArchiveInvoices first.
        /// </summary>
        public static UGEntSonuc DeleteEArchiveInvoices(String Fat_Ref, DateTime Fat_Tar, string Sube, string Seri, string Sira1, string Sira2, string takip_id, Int32 SirketKod, string KullaniciKod, string Sifre)
        {
            Database ddd = new Database();
            string Sonuc = UGDB.OracleLogin(ref ddd, KullaniciKod, Sifre);
            if (Sonuc.Length > 0)
            {
                ddd.Rollback();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA : " + Sonuc, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA : " + Sonuc, false);
            }

            // Silinen gets the affected-row count from ExecuteQuery, and that count decides
            // between success and the not-found error below.
            int Silinen;
            ddd.BeginTransaction();
            try
            {
                // Sube goes through Convert.ToInt32, and Sira1 and Sira2 through Convert.ToInt64,
                // while the array is built inside the try. Non-numeric input therefore ends up in
                // the HATA(22) branch. nvl makes a null status count as "not 2", so such rows are
                // deleted. BETWEEN is inclusive, so Sira1 "5" and Sira2 "7" delete 5, 6 and 7, and
                // Sira1 greater than Sira2 matches nothing.
                Silinen = ddd.ExecuteQuery("delete from KESILEN_FAT_SERI_TAKIP_TABLE " +
                " where sirket_kod= :sirket_kod " +
                " and EARSIV = 'E' and nvl(eFatura_Durum, 0) <> 2 " +
                " and islem_tar = :islem_tar " +
                " and islem_ref = :islem_ref " +
                " and sube_kod = :sube_kod and seri = :seri " +
                " and sira between :sira1 and :sira2 ",
                    new object[] { SirketKod, Fat_Tar, Fat_Ref, Convert.ToInt32(Sube), Seri, Convert.ToInt64(Sira1), Convert.ToInt64(Sira2) });
            }
            catch (Exception hata)
            {
                ddd.Rollback();
                ddd.ConnectionClose();
                ddd.Dispose();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA(22) " + hata, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA(22) " + hata, false);
            }

            // With zero rows deleted there is nothing to undo. The rollback just ends the open
            // transaction before the not-found error is returned.
            if (Silinen == 0)
            {
                ddd.Rollback();
                ddd.ConnectionClose();
                ddd.Dispose();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA(33) Silinecek Fatura Kaydı Bulunamadı.", KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA(33) Silinecek Fatura Kaydı Bulunamadı.", false);
            }

            // Deleted rows are committed only after the count check passes.
            ddd.Commit();
            ddd.ConnectionClose();
            ddd.Dispose();
            EntegratorGenel.sonuc_yaz(takip_id, "2", "Faturalar Silindi. [" + Fat_Ref + "-" + Fat_Tar.ToString("dd/MM/yyyy") + "]", KullaniciKod, Sifre);

            return new UGEntSonuc(takip_id, "Faturalar Silindi. [" + Fat_Ref + "-" + Fat_Tar.ToString("dd/MM/yyyy") + "]", true);
        }


        /// <summary>
        /// Builds a "district/province/country" string from the codes passed in, not from the
        /// company's own address codes. It uses the caller's connection and its Dr3 reader, and
        /// closes that reader but not the connection. Precondition: a sirket_tanim_table row exists
        /// for SirketKod, because the first row is read unconditionally.
        /// </summary>
        public static string UlkeIlIlce(ref Database d1, Int32 SirketKod, string ulke_kod, string il_kod, string ilce_kod)
        {
            string xAdres = "";
            // The joins use constant codes, so the lookup tables attach to the company row. The
            // array repeats ulke_kod three times and il_kod twice because each named placeholder
            // occurrence binds by position.
            d1.Dr3 = d1.SetQuery("select U.ULKE_AD,I.IL_AD,L.ILCE_AD,A.* from sirket_tanim_table a " +
"  LEFT OUTER JOIN ULKE_TANIM_TABLE U ON (U.ULKE_KOD= :ULKE_KOD ) " +
"  LEFT OUTER JOIN IL_TANIM_TABLE I ON (I.ULKE_KOD= :ULKE_KOD AND I.IL_KOD= :IL_KODU ) " +
"  LEFT OUTER JOIN ILCE_TANIM_TABLE L ON (L.ULKE_KOD= :ULKE_KOD AND L.IL_KOD= :IL_KODU AND L.ILCE_KOD= :ILCE_KODU ) " +
"  where a.sirket_kod= :sirket_kod",
                    new object[] { ulke_kod, ulke_kod, il_kod, ulke_kod, il_kod, ilce_kod, SirketKod });
            d1.Dr3.Read();
            // Missing parts are skipped along with their slash. With all three found the result is
            // "D/P/C". With no district it is "P/C". With no country it ends in a trailing "/", as
            // in "D/P/".
            if (d1.Dr3["ILCE_AD"] != DBNull.Value) xAdres = xAdres + d1.Dr3["ILCE_AD"].ToString() + "/";
            if (d1.Dr3["IL_AD"] != DBNull.Value) xAdres = xAdres + d1.Dr3["IL_AD"].ToString() + "/";
            if (d1.Dr3["ULKE_AD"] != DBNull.Value) xAdres = xAdres + d1.Dr3["ULKE_AD"].ToString();
            d1.Dr3.Close();
            return xAdres;
        }


        /// <summary>
        /// Writes an XML file for each GIBEARSIV, non-deleted row of EFATURA_GELEN_TABLE, filtered
        /// by party number and invoice number when given. With neither given, only rows without an
        /// XML path are handled. The company's own details fill the KESILEN placeholders and the
        /// matching customer's details fill the KESEN ones. Templates load through
        /// HttpContext.Current, so the method needs a live ASP.NET request.
        /// </summary>
        public static UGEntSonuc GibXmlOlustur(string takip_id, string VergiNo, string FaturaNo, Int32 SirketKod, string KullaniciKod, string Sifre)
        {
            Database d1 = new Database();
            string Sonuc = UGDB.OracleLogin(ref d1, KullaniciKod, Sifre);
            if (Sonuc.Length > 0)
            {
                d1.Rollback();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA : " + Sonuc, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA : " + Sonuc, false);
            }


            // The company row is read unconditionally. Its district, province and country names
            // come from left joins on the company's own codes and are empty when no match exists.
            d1.Dr1 = d1.SetQuery("select U.ULKE_AD,I.IL_AD,L.ILCE_AD,A.* from sirket_tanim_table a " +
"  LEFT OUTER JOIN ULKE_TANIM_TABLE U ON (U.ULKE_KOD=A.ULKE_KOD) " +
"  LEFT OUTER JOIN IL_TANIM_TABLE I ON (I.ULKE_KOD=A.ULKE_KOD AND I.IL_KOD=A.IL_KODU) " +
"  LEFT OUTER JOIN ILCE_TANIM_TABLE L ON (L.ULKE_KOD=A.ULKE_KOD AND L.IL_KOD=A.IL_KODU AND L.ILCE_KOD=A.ILCE_KODU) " +
"  where a.sirket_kod= :sirket_kod", new object[] { SirketKod });
            d1.Dr1.Read();
            string siAlici_Vergi_No = d1.Dr1["VERGI_NO"].ToString();
            string siAlici_NoTip = "VKN";
            // A number longer than 10 characters is typed TCKN. For example, 11 digits give TCKN
            // and 10 digits give VKN.
            if (siAlici_Vergi_No.Length > 10) siAlici_NoTip = "TCKN";
            string siAlici_Ad = d1.Dr1["UZUN_AD1"].ToString() + " " + d1.Dr1["UZUN_AD2"].ToString();
            string siAlici_Adres = d1.Dr1["ADRES1"].ToString() + " " + d1.Dr1["ADRES2"].ToString() + " " + d1.Dr1["ADRES3"].ToString();
            string siAlici_Ilce = d1.Dr1["ILCE_AD"].ToString();
            string siAlici_Il = d1.Dr1["IL_AD"].ToString();
            string siAlici_Posta = d1.Dr1["POSTA_KOD"].ToString();
            string siAlici_Ulke = d1.Dr1["ULKE_AD"].ToString();
            string siAlici_VDaire = d1.Dr1["VERGI_DAIRE"].ToString();
            string siAlici_Tel = d1.Dr1["TEL_NO"].ToString();
            string siAlici_Fax = d1.Dr1["FAX_NO"].ToString();
            // Every "é" in the stored address is replaced with "@" before use.
            string siAlici_EMail = d1.Dr1["EMAIL"].ToString().Replace("é", "@");
            d1.Dr1.Close();


            // The parameter array grows in step with Where, so the values match the placeholder
            // order. With both filters given it becomes {SirketKod, VergiNo, FaturaNo}. With only
            // FaturaNo it becomes {SirketKod, FaturaNo}.
            object[] pvr0 = { SirketKod };
            String Where = "";
            if (VergiNo.Length > 0)
            {
                Where = Where + " AND ACCSUPVKNTCKNNO= :ACCSUPVKNTCKNNO";
                Array.Resize(ref pvr0, pvr0.Length + 1);
                pvr0[pvr0.Length - 1] = VergiNo;
            }
            if (FaturaNo.Length > 0)
            {
                Where = Where + " AND ID= :ID";
                Array.Resize(ref pvr0, pvr0.Length + 1);
                pvr0[pvr0.Length - 1] = FaturaNo;
            }
            // The "GORUNTU_YOL_PATH_XML IS NULL" condition is added only when Where is empty. An
            // unfiltered run therefore fills in missing files, while a filtered run rewrites
            // existing ones.
            d1.Dr1 = d1.SetQuery("SELECT A.ID,A.ISSUEDATETIME,A.DOCUMENTCURRENCYCODE,A.ACCSUPVKNTCKNTYPE,A.ACCSUPVKNTCKNNO,A.ACCSUPNAME, " +
                "A.TAXAMOUNT,A.ALLOWANCETOTALAMOUNT,A.PAYABLEAMOUNT,A.ACIKLAMA,A.TEVKIFATAMOUNT,A.CHARGETOTALAMOUNT,A.UUID " +
                "FROM EFATURA_GELEN_TABLE A WHERE A.SIRKET_KOD= :SIRKET_KOD" + Where + (Where.Length == 0 ? " AND A.GORUNTU_YOL_PATH_XML IS NULL" : "") + " AND A.PROFILEID='GIBEARSIV' AND NVL(A.SILINDI,'H')='H'", pvr0);
            // Dr1 stays open across the whole loop, Dr2 serves the per-row lookups, and each row's
            // path update commits on this same connection while Dr1 is still being read.
            while (d1.Dr1.Read())
            {
                string FatIssueDateTime = Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).ToString("yyyy-MM-dd");
                string FatID = d1.Dr1["ID"].ToString();

                // Set to "TEVKIFAT" below when the row has withholding. Otherwise it stays
                // "SATIS".
                string FatType = "SATIS";


                string FatAccSupVKNTCKNType = d1.Dr1["ACCSUPVKNTCKNTYPE"].ToString();
                string FatAccSupVKNTCKNNo = d1.Dr1["ACCSUPVKNTCKNNO"].ToString();
                string FatAccSupAccPartyCustomerName = d1.Dr1["ACCSUPNAME"].ToString();
                string FatUUID = d1.Dr1["UUID"].ToString();
                string FatAccSupAccPartyCustomerAddress = "";
                string FatAccSupAccPartyCustomerCity = "";
                string FatAccSupAccPartyCustomerDistrict = "";
                string FatAccSupAccPartyCustomerCountry = "";
                string FatAccSupAccPartyCustomerPostalCode = "";
                string FatAccSupAccPartyCustomerTaxOffice = "";

                string FatAccSupAccPartyCustomerTelNo = "";
                string FatAccSupAccPartyCustomerFaxNo = "";
                string FatAccSupAccPartyCustomerEMail = "";

                string FatMiras_KesilenCariKodu = "";

                // The taxable amount is derived as total minus tax, using doubles formatted in the
                // current culture, and then any decimal comma becomes a dot. For example, 118
                // minus 18 gives "100", and 100.5 formatted as "100,5" becomes "100.5".
                string StrFatTaxableAmount = Convert.ToDouble(d1.Dr1["ALLOWANCETOTALAMOUNT"]) - Convert.ToDouble(d1.Dr1["TAXAMOUNT"]) + "";
                StrFatTaxableAmount = StrFatTaxableAmount.Replace(",", ".");
                string StrFatAllowanceTotalAmount = d1.Dr1["ALLOWANCETOTALAMOUNT"].ToString();
                StrFatAllowanceTotalAmount = StrFatAllowanceTotalAmount.Replace(",", ".");
                string StrFatPayableAmount = d1.Dr1["PAYABLEAMOUNT"].ToString();
                StrFatPayableAmount = StrFatPayableAmount.Replace(",", ".");
                string StrFatTaxAmount = d1.Dr1["TAXAMOUNT"].ToString();
                StrFatTaxAmount = StrFatTaxAmount.Replace(",", ".");
                string StrFatTevkifAmount = "";
                // With a positive withholding, the net tax becomes tax minus withholding. For
                // example, tax 18 and withholding 3.6 give "14.4", while KDV_TUTAR below keeps the
                // full "18".
                if (Convert.ToDouble(d1.Dr1["TEVKIFATAMOUNT"]) > 0)
                {
                    FatType = "TEVKIFAT";
                    StrFatTevkifAmount = d1.Dr1["TEVKIFATAMOUNT"].ToString().Replace(",", ".");
                    StrFatTaxAmount = (Convert.ToDouble(d1.Dr1["TAXAMOUNT"]) - Convert.ToDouble(d1.Dr1["TEVKIFATAMOUNT"])).ToString().Replace(",", ".");
                }
                string StrFatArtiTaxAmount = d1.Dr1["TAXAMOUNT"].ToString().Replace(",", ".");
                string FatAciklama = d1.Dr1["ACIKLAMA"].ToString();

                // Customer details are matched on tax number, and only the first matching row is
                // used. With no match, the name from ACCSUPNAME stays and the address, tax office
                // and mail fields remain empty.
                d1.Dr2 = d1.SetQuery("select U.ULKE_AD,I.IL_AD,L.ILCE_AD,A.* from MUST_TANIM_TABLE a " +
"  LEFT OUTER JOIN ULKE_TANIM_TABLE U ON (U.ULKE_KOD=A.ULKE_KOD) " +
"  LEFT OUTER JOIN IL_TANIM_TABLE I ON (I.ULKE_KOD=A.ULKE_KOD AND I.IL_KOD=A.IL_KOD) " +
"  LEFT OUTER JOIN ILCE_TANIM_TABLE L ON (L.ULKE_KOD=A.ULKE_KOD AND L.IL_KOD=A.IL_KOD AND L.ILCE_KOD=A.ILCE_KOD) " +
"  where a.sirket_kod= :sirket_kod and a.vergi_no= :vergi_no", new object[] { SirketKod, FatAccSupVKNTCKNNo });
                if (d1.Dr2.HasRows)
                {
                    d1.Dr2.Read();
                    FatMiras_KesilenCariKodu = d1.Dr2["MUST_KOD"].ToString();
                    // The number is taken back from the matched customer row. It is the one used
                    // in the file name and in the UPDATE key.
                    FatAccSupVKNTCKNNo = d1.Dr2["VERGI_NO"].ToString();
                    FatAccSupAccPartyCustomerName = d1.Dr2["UZUN_AD1"].ToString() + " " + d1.Dr2["UZUN_AD2"].ToString();
                    FatAccSupAccPartyCustomerAddress = d1.Dr2["ADRES1"].ToString() + " " + d1.Dr2["ADRES2"].ToString() + " " + d1.Dr2["ADRES3"].ToString();
                    FatAccSupAccPartyCustomerDistrict = d1.Dr2["ILCE_AD"].ToString();
                    FatAccSupAccPartyCustomerCity = d1.Dr2["IL_AD"].ToString();
                    FatAccSupAccPartyCustomerPostalCode = d1.Dr2["POSTA_KODU"].ToString();
                    FatAccSupAccPartyCustomerCountry = d1.Dr2["ULKE_AD"].ToString();
                    FatAccSupAccPartyCustomerTaxOffice = d1.Dr2["VERGI_DAIRESI"].ToString();

                    FatAccSupAccPartyCustomerEMail = d1.Dr2["Sirket_e_Posta"].ToString().Replace("é", "@");
                }
                d1.Dr2.Close();

                // Contact lookup runs only when a customer was matched. TELEFON is preferred, and
                // CEP is used when TELEFON is null. The first matching contact row is used.
                if (FatMiras_KesilenCariKodu.Length > 0)
                {
                    d1.Dr2 = d1.SetQuery("SELECT * FROM MUST_ILETISIM_TABLE A WHERE A.SIRKET_KOD= :SIRKET_KOD AND A.MUST_KOD= :MUST_KOD AND (A.CEP IS NOT NULL OR A.TELEFON IS NOT NULL)",
                        new object[] { SirketKod, FatMiras_KesilenCariKodu });
                    if (d1.Dr2.HasRows)
                    {
                        d1.Dr2.Read();
                        if (d1.Dr2["TELEFON"] != System.DBNull.Value)
                        {
                            FatAccSupAccPartyCustomerTelNo = d1.Dr2["TELEFON"].ToString();
                        }
                        else
                        {
                            FatAccSupAccPartyCustomerTelNo = d1.Dr2["CEP"].ToString();
                        }
                    }
                    d1.Dr2.Close();
                }


                // The template choice follows the withholding string. A non-empty value selects
                // TEVKIFATLI.xml, and an empty one selects TEVKIFATSIZ.xml.
                string XMLInvoiceDetailArchivedPath = @"TEVKIFATSIZ.xml";
                if (StrFatTevkifAmount.Length > 0) XMLInvoiceDetailArchivedPath = @"TEVKIFATLI.xml";

                // The template name is mapped relative to the current request's path and read as
                // UTF-8 on every row.
                string formatsizeidataxml = File.ReadAllText(System.Web.HttpContext.Current.Server.MapPath(XMLInvoiceDetailArchivedPath), System.Text.Encoding.UTF8);
                // The EFaturaGelen setting is joined directly to the year, so it must already end
                // in a path separator. Files land in <setting><year>\<yyyyMMdd>\, with both
                // folders created if missing.
                string EntegratorEFaturaGPath = System.Configuration.ConfigurationSettings.AppSettings["EFaturaGelen"];
                try
                {
                    if (!System.IO.Directory.Exists(EntegratorEFaturaGPath + "" + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).Year + ""))
                    {
                        System.IO.Directory.CreateDirectory(EntegratorEFaturaGPath + "" + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).Year + "");
                    }
                    if (!System.IO.Directory.Exists(EntegratorEFaturaGPath + "" + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).Year + "\\" + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).ToString("yyyyMMdd") + ""))
                    {
                        System.IO.Directory.CreateDirectory(EntegratorEFaturaGPath + "" + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).Year + "\\" + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).ToString("yyyyMMdd") + "");
                    }
                }
                catch (Exception fhata)
                {
                    d1.Dr1.Close();
                    d1.ConnectionClose();
                    d1.Dispose();
                    // On a folder error the reader and connection are closed and the result
                    // carries "710" where takip_id normally goes, with the path, message and stack
                    // trace as text. Nothing is logged through mesaj_yaz on this path.
                    return new UGEntSonuc("710", "Fatura Path Problem var [" + EntegratorEFaturaGPath + "]" + fhata.Message + " " + fhata.StackTrace, false);
                }

                // From here on, this variable holds the full day folder including its trailing
                // backslash, and the file name is appended to it.
                EntegratorEFaturaGPath = EntegratorEFaturaGPath + "" + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).Year + "\\" + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).ToString("yyyyMMdd") + "\\";



                // Placeholders are filled by plain string replacement, and a placeholder missing
                // from the template is simply not used. Names, addresses, contact fields and the
                // description go through SecurityElement.Escape, which turns &, <, >, quotes and
                // apostrophes into XML entities. Dates, ids, types, numbers and amounts are
                // inserted as they are.
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_TARIH}", FatIssueDateTime);
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_NO}", FatID);
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_TUR}", FatType);
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_UUID}", FatUUID);
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESILEN_TIP}", siAlici_NoTip);
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESILEN_VKN}", siAlici_Vergi_No);
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESILEN_ISIM}", SecurityElement.Escape(siAlici_Ad));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESILEN_ADRES}", SecurityElement.Escape(siAlici_Adres));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESILEN_ILCE}", SecurityElement.Escape(siAlici_Ilce));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESILEN_IL}", SecurityElement.Escape(siAlici_Il));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESILEN_POSTA_KOD}", SecurityElement.Escape(siAlici_Posta));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESILEN_ULKE}", SecurityElement.Escape(siAlici_Ulke));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESILEN_VERGI_DAIRE}", SecurityElement.Escape(siAlici_VDaire));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESILEN_TELEFON}", SecurityElement.Escape(siAlici_Tel));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESILEN_FAKS}", SecurityElement.Escape(siAlici_Fax));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESILEN_MAIL}", SecurityElement.Escape(siAlici_EMail));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESEN_TIP}", FatAccSupVKNTCKNType);
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESEN_VKN}", FatAccSupVKNTCKNNo);
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESEN_ISIM}", SecurityElement.Escape(FatAccSupAccPartyCustomerName));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESEN_ADRES}", SecurityElement.Escape(FatAccSupAccPartyCustomerAddress));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESEN_ILCE}", SecurityElement.Escape(FatAccSupAccPartyCustomerDistrict));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESEN_IL}", SecurityElement.Escape(FatAccSupAccPartyCustomerCity));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESEN_POSTA_KOD}", SecurityElement.Escape(FatAccSupAccPartyCustomerPostalCode));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESEN_ULKE}", SecurityElement.Escape(FatAccSupAccPartyCustomerCountry));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESEN_VERGI_DAIRE}", SecurityElement.Escape(FatAccSupAccPartyCustomerTaxOffice));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESEN_TELEFON}", SecurityElement.Escape(FatAccSupAccPartyCustomerTelNo));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESEN_FAKS}", SecurityElement.Escape(FatAccSupAccPartyCustomerFaxNo));
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_KESEN_MAIL}", SecurityElement.Escape(FatAccSupAccPartyCustomerEMail));

                // These amount strings already have dots as decimal separators. An empty
                // withholding string makes {TEVFKIFAT_TUTAR} empty.
                formatsizeidataxml = formatsizeidataxml.Replace("{ARA_TOPLAM_TUTAR}", StrFatTaxableAmount);
                formatsizeidataxml = formatsizeidataxml.Replace("{TOPLAM_TUTAR}", StrFatAllowanceTotalAmount);
                formatsizeidataxml = formatsizeidataxml.Replace("{ODENEBILIR_TUTAR}", StrFatPayableAmount);
                formatsizeidataxml = formatsizeidataxml.Replace("{NET_KDV_TUTAR}", StrFatTaxAmount);
                formatsizeidataxml = formatsizeidataxml.Replace("{TEVFKIFAT_TUTAR}", StrFatTevkifAmount);
                formatsizeidataxml = formatsizeidataxml.Replace("{KDV_TUTAR}", StrFatArtiTaxAmount);
                formatsizeidataxml = formatsizeidataxml.Replace("{FATURA_ACIKLAMA}", SecurityElement.Escape(FatAciklama));
                // The file is named <party number>_<invoice number>.xml. An existing file is
                // deleted and then written again with File.WriteAllText's default UTF-8.
                if (File.Exists(EntegratorEFaturaGPath + FatAccSupVKNTCKNNo + "_" + FatID + ".xml")) File.Delete(EntegratorEFaturaGPath + FatAccSupVKNTCKNNo + "_" + FatID + ".xml");
                File.WriteAllText(EntegratorEFaturaGPath + FatAccSupVKNTCKNNo + "_" + FatID + ".xml", formatsizeidataxml);

                // The stored path is committed right after its own file is written. A later
                // failure in the loop leaves earlier rows marked with their paths.
                d1.BeginTransaction();
                d1.ExecuteQuery("UPDATE EFATURA_GELEN_TABLE SET GORUNTU_YOL_PATH_XML= :GORUNTU_YOL_PATH_XML " +
                " WHERE SIRKET_KOD= :SIRKET_KOD AND ACCSUPVKNTCKNNO= :ACCSUPVKNTCKNNO AND ID= :ID",
                    new object[] { EntegratorEFaturaGPath + FatAccSupVKNTCKNNo + "_" + FatID + ".xml", SirketKod, FatAccSupVKNTCKNNo, FatID });

                d1.Commit();
            }

            d1.ConnectionClose();
            d1.Dispose();
            // Success is reported with status "1" even when the query returned no rows and no file
            // was written.
            EntegratorGenel.sonuc_yaz(takip_id, "1", "Gib e-Fatura Dosyaları Yaratıldı", KullaniciKod, Sifre);
            return new UGEntSonuc(takip_id, "Gib e-Fatura Dosyaları Yaratıldı", true);
        }
    }
}
