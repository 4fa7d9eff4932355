/*
 * Builds one UBL 2.1 e-invoice or e-archive invoice for each tracking row of a stored sales
 * invoice, reading all data from an Oracle database through the Database helper and handing the
 * result to an IntegrationClient. SendInvoices first logs in and makes sure the invoice has a
 * number from the company counter. It then gathers header-level settings that every record in the
 * loop reuses: descriptions, series, profile, summary flag, note templates and waybill references.
 * For each record it fills in supplier, customer, taxes, withholding, totals, lines and notes, and
 * has the service validate the document. It then either sends the document and stores the returned
 * number and GUID, or, when only saving, renders a local watermarked HTML preview. A failed record
 * is logged and counted while the loop goes on, and a summary built from those counts is written
 * and returned.
 */
using System;
using System.Web;
using System.IO;
using System.Xml;
using LorsaLin;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Configuration;
using ZaldaRia.Efatura.UyumSoft;
using System.ServiceModel.Activation;
using System.Diagnostics;
using System.Data.OracleClient;


namespace ZaldaRia
{
    partial class EntUyumSoft
    {



        /// <summary>
        /// Returns a UGEntSonuc carrying takip_id, a message and a success flag. It returns early
        /// with a false flag when login fails, the counter setup is missing, the invoice is
        /// unknown, the main query fails or returns nothing, or preview rendering throws. Otherwise
        /// it reports the send counts at the end. FaturaTipi "H" selects the e-archive series and
        /// scenario, and any other value selects the e-invoice ones. sadecekaydet true stops after
        /// validation and writes a preview instead of calling SendInvoice.
        /// </summary>
        static public UGEntSonuc SendInvoices(string FaturaBasimTipi, string Fat_Ref, DateTime Fat_Tar, string takip_id, string FaturaTipi, string xCorporateCode, string xUserName, string xPassword, int SirketKod, string KullaniciKod, string Sifre, bool sadecekaydet, ref string dosya_isim)
        {

            // In test mode the service credentials change, and both tax numbers and the customer
            // alias are replaced further down by fixed values, so test runs do not send the
            // parties' real identifiers read from the database.
            bool IsTest = TestMi();

            string AnaFirma_MersisNo = "";
            string Musteri_KOD = "";
            string Musteri_TicaretSicilNo = "";
            Decimal Fatura_Toplam = 0;
            Decimal Fatura_Tevkifat = 0;
            string Musteri_VergiNo = "";
            string DisMusteri_Alias = "";
            string Musteri_VergiNoTipi = "";
            string ozetfatura = "H";
            string ZarfAliciDurum = "";
            string Musteri_Eposta = "";
            string satiraciklama = "";
            string Fatura_Etiket = "";
            int toplamkayit = 0, toplamgonderilemeyen = 0;
            DateTime odemetar = DateTime.MinValue;
            // The client is first built with the caller's credentials. In test mode it is
            // immediately replaced by one using fixed test credentials under the same corporate
            // code. Every later service call (validate, send, stylesheet fetch) goes through
            // whichever client is left.
            IntegrationClient client = CreateClient(xCorporateCode, xUserName, xPassword);

            if (IsTest)
            {
                client = CreateClient(xCorporateCode, "TEST_USERNAME", "TEST_PASSWORD");
            }


            Database db = new Database();

            // OracleLogin reports failure by returning a non-empty message, and an empty string
            // means db is connected. On failure the same text is logged under takip_id and
            // returned, so the caller and the log agree.
            string dbres = UGDB.OracleLogin(ref db, KullaniciKod, Sifre);



            if (dbres.Length > 0)
            {
                db.Rollback();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA : " + dbres, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA : " + dbres , false);
            }



            string sirketaciklama = "";
            string seferaciklama = "";
            string karisikaciklama = "";
            string line_desc = "";
            string doviz = "";
            string hesap = "";
            string profil = "";
            string sseri = "";
            string eseri = "";
            string seri = "";
            double tevkifat_limit = 0d;
            double GoruntuTuru = 0d;




            // Reads the tracking row for this invoice, joined with the company settings. The
            // company row supplies the withholding threshold, three candidate descriptions, payee
            // account currency and number, the profile flag, both series prefixes and the display
            // type that later decides how a sent document is fetched. Only the first returned row
            // is used.
            db.Dr1 = db.SetQuery("select A.EFATURA_NO,B.EFATURA_SAYAC_NO,A.MUST_KOD ,b.tevkifat_limit, b.FATURA_SIRKET_ACIKLAMA,b.FATURA_SEFER_ACIKLAMA,b.FATURA_KARISIK_ACIKLAMA,B.EFATURA_ODEME_DOVIZ,B.EFATURA_ODEME_HESAP,B.EFATURA_PROFIL ,B.EFATURA_SERI,B.EARSIV_SERI,NVL(B.EFATURA_GORUNTU_TUR,0) EFATURA_GORUNTU_TUR from KESILEN_FAT_SERI_TAKIP_TABLE a,SIRKET_TANIM_TABLE B " + 
                " WHERE A.SIRKET_KOD= :SIRKET_KOD" + 
                " AND A.ISLEM_TAR= :ISLEM_TAR" + 
                " AND A.ISLEM_REF= :ISLEM_REF" +
                " AND B.SIRKET_KOD=A.SIRKET_KOD"
                , new object[] { SirketKod, Fat_Tar, Fat_Ref });


            if (db.Dr1.HasRows)
            {

                db.Dr1.Read();
                // EFATURA_GORUNTU_TUR is wrapped in NVL in the query, so a missing value becomes
                // 0, which later selects DownloadInvoiceData after a successful send.
                tevkifat_limit = Convert.ToDouble(db.Dr1["TEVKIFAT_LIMIT"]);
                GoruntuTuru = Convert.ToDouble(db.Dr1["EFATURA_GORUNTU_TUR"]);
                Musteri_KOD = db.Dr1["MUST_KOD"].ToString();
                sirketaciklama = db.Dr1["FATURA_SIRKET_ACIKLAMA"].ToString();
                seferaciklama = db.Dr1["FATURA_SEFER_ACIKLAMA"].ToString();
                karisikaciklama = db.Dr1["FATURA_KARISIK_ACIKLAMA"].ToString();
                doviz = db.Dr1["EFATURA_ODEME_DOVIZ"].ToString();
                hesap = db.Dr1["EFATURA_ODEME_HESAP"].ToString();
                sseri = db.Dr1["EFATURA_SERI"].ToString();
                eseri = db.Dr1["EARSIV_SERI"].ToString();
                // With FaturaTipi "H" the ID prefix comes from EARSIV_SERI; any other value takes
                // EFATURA_SERI. This prefix is the document ID unless the record already holds a
                // number returned by an earlier send.
                seri = FaturaTipi=="H"?eseri:sseri;
                // A profile flag of "0" maps to TEMELFATURA, and anything else, an empty value
                // included, maps to TICARIFATURA. This company value is only a fallback: when the
                // header row is found, the customer's own profile replaces it.
                profil = db.Dr1["EFATURA_PROFIL"].ToString() == "0" ? "TEMELFATURA" : "TICARIFATURA";
               
                // A company without a counter number cannot number invoices, so processing stops
                // here. The reader is closed and the work rolled back before the connection is
                // disposed, and the message is returned without being logged.
                if (db.Dr1["EFATURA_SAYAC_NO"] ==DBNull.Value)
                {
                    db.Dr1.Close();
                    db.Rollback();
                    db.ConnectionClose();
                    db.Dispose();
                    return new UGEntSonuc(takip_id, "HATA : SIRKET TANIMLAMADA EFATURA SAYAC NUMARASI TANIMLI DEGIL ", false);

                }
                // Numbering happens once per invoice. When the tracking row already has
                // EFATURA_NO, nothing is changed, so a resend reuses the number assigned the first
                // time.
                if (db.Dr1["EFATURA_NO"] == DBNull.Value )
                {
                    double sayac_no;
                    double fat_no;
                    sayac_no = Convert.ToDouble(db.Dr1["EFATURA_SAYAC_NO"]);
                    // The transaction spans reading, incrementing and storing the counter, so the
                    // row lock from FOR UPDATE is held until Commit. Two concurrent sends on the
                    // same counter therefore wait for each other instead of reading the same
                    // MAX_NO.
                    db.BeginTransaction();

                    db.Dr1 = db.SetQuery(" select SAYAC_TIPI,MAX_NO  FROM SAYAC_TABLE " +
                        " WHERE SIRKET_KOD= :SIRKET_KOD" +
                        " AND SAYAC_NO= :SAYAC_NO" +
                        " FOR UPDATE"
                        , new object[] { SirketKod, sayac_no });
                    if (db.Dr1.HasRows)
                    {
                        db.Dr1.Read();
                        // The new number is MAX_NO plus one, read before the UPDATE. For example,
                        // MAX_NO 41 gives invoice number 42, and the increment leaves MAX_NO at
                        // 42, so the stored and computed values agree.
                        fat_no = Convert.ToDouble(db.Dr1["MAX_NO"]) + 1;

                        db.Dr1.Close();
                        db.ExecuteQuery(" UPDATE SAYAC_TABLE SET MAX_NO=MAX_NO+1 WHERE SIRKET_KOD= :SIRKET_KOD AND SAYAC_NO= :SAYAC_NO"
                    , new object[] { SirketKod, sayac_no });





                        // Writes the new number into the same tracking row, matched by company,
                        // date and reference. The main query later reads EFATURA_NO from this row,
                        // and the final status update matches on it.
                        db.ExecuteQuery("UPDATE KESILEN_FAT_SERI_TAKIP_TABLE A SET A.EFATURA_NO = :EFATURA_NO " +
                                       "WHERE A.SIRKET_KOD= :SIRKET_KOD" +
                                       " AND A.ISLEM_TAR= :ISLEM_TAR" +
                                       " AND A.ISLEM_REF= :ISLEM_REF"
                                       , new object[] { fat_no, SirketKod, Fat_Tar, Fat_Ref });

                        // Committing before anything is sent keeps the assigned number even if
                        // every later step fails, so a later call for the same invoice reuses it.
                        db.Commit();
                    }
                    else
                    {
                        // A counter number set on the company that has no row in SAYAC_TABLE ends
                        // the call with that number in the message. The open transaction is rolled
                        // back, so the counter and tracking row stay unchanged.
                        db.Dr1.Close();
                        db.Rollback();
                        db.ConnectionClose();
                        db.Dispose();
                        return new UGEntSonuc(takip_id, "HATA : SAYAC TANIMALADA EFATURA SAYAC NUMARASI TANIMLI DEGIL =" + sayac_no.ToString(), false);
                    }



                }

            }
            else
            {
                // With no tracking row for the given company, date and reference there is nothing
                // to send. The message lists the three keys so the caller can see which lookup
                // found nothing.
                db.Dr1.Close();
                db.Rollback();
                db.ConnectionClose();
                db.Dispose();
                return new UGEntSonuc(takip_id, "HATA : FATURA BULUNAMADI SIRKET_KOD,FAT_TAR,FAT_REF= " + SirketKod.ToString() + "," + Fat_Tar.ToShortDateString() + "," + Fat_Ref, false);
            }

            // Counts, over the TL detail lines of this invoice, the transports that used a
            // company-owned or rented truck (SIRKET_ARAC) and those that used neither
            // (SEFER_ARAC). Only these two counts are used: they choose which of the three
            // configured descriptions becomes the extra note at the end of the notes.
            db.Dr1 = db.SetQuery("SELECT NVL(SUM(DECODE(C.SIRKET_ARABASI,'E',1,DECODE(C.KIRALIK_ARAC,'E',1,0))),0) SIRKET_ARAC, " +
" NVL(SUM(DECODE(C.SIRKET_ARABASI,'H',DECODE(C.KIRALIK_ARAC,'H',1,0),0)),0) SEFER_ARAC " +
"FROM KESILEN_FATURA_DETAY_TABLE A,NAKLIYE_TABLE B,KAMYON_TANIM_TABLE C  WHERE " +
"A.SIRKET_KOD=:SIRKET_KOD AND " +
"A.ISLEM_TAR= :ISLEM_TAR   AND " +
"A.ISLEM_REF= :ISLEM_REF   AND " +
"B.SIRKET_KOD=A.SIRKET_KOD AND " +
"B.ISLEM_TAR=A.HAREKET_TAR AND " +
"B.ISLEM_REF=A.HAREKET_REF AND " +
"C.SIRKET_KOD=B.SIRKET_KOD AND " +
"C.PLAKA    =B.PLAKA       AND " +
"A.DOVIZ_KOD='TL'"

               , new object[] { SirketKod, Fat_Tar, Fat_Ref });


            int sirket_arac = 0;
            int ortak_arac = 0;
            if (db.Dr1.HasRows)
            {
                db.Dr1.Read();
                sirket_arac = Convert.ToInt16(db.Dr1["SIRKET_ARAC"]);
                ortak_arac = Convert.ToInt16(db.Dr1["SEFER_ARAC"]);
            }
            db.Dr1.Close();

            // Chooses line_desc from the counts. Both kinds present keep the mixed text, only the
            // second kind gives the trip text, and only the first kind gives the company text. For
            // example, 2 company vehicles and 0 others yield sirketaciklama, while 0 and 0 leave
            // line_desc empty so no extra note is added.
            if (ortak_arac + sirket_arac > 0)
            {
                line_desc = karisikaciklama;
                if (sirket_arac == 0 && ortak_arac > 0)
                {
                    line_desc = seferaciklama;
                }

                if (sirket_arac > 0 && ortak_arac == 0)
                {
                    line_desc = sirketaciklama;
                }
            }



            int islem_tip = 0;
            int profil_tip = 0;
            string iade_fatura_no = "";
            DateTime iade_fatura_tar = DateTime.MinValue;

            // Reads the invoice header with left joins, so a missing tag, customer definition or
            // referenced original invoice does not drop the row. It supplies the summary flag and
            // summary text, the due date, the footer note, the tag label, the invoice kind (1
            // marks a return), the customer's profile, and the number and date of the invoice
            // being returned.
            db.Dr1 = db.SetQuery("select nvl(A.OZET,'H') OZET,A.OZET_ACIKLAMA,A.VADE_TARIHI,A.FATURA_DIP_NOT,E.ETIKET_KOD,E.ETIKET_AD,A.FATURA_TUR,M.EFATURA_PROFIL,A.IADE_FATURA_NO,F.FATURA_TARIHI IADE_FATURA_TAR from KESILEN_FATURA_HEADER_TABLE A " +
" LEFT OUTER JOIN MUST_ETIKET_TABLE E ON " +
"(E.SIRKET_KOD=A.SIRKET_KOD AND E.MUST_KOD=A.MUST_KOD AND E.ETIKET_KOD=A.ETIKET_KOD) " +
"LEFT OUTER JOIN MUST_TANIM_TABLE M ON " +
"(M.SIRKET_KOD=A.SIRKET_KOD AND M.MUST_KOD=A.MUST_KOD) " +
"LEFT OUTER JOIN FATURA_GIRIS_TABLE F ON " +
"(F.SIRKET_KOD=A.SIRKET_KOD AND F.MUST_KOD=A.MUST_KOD AND F.FATURA_NO=A.IADE_FATURA_NO) " +
" WHERE A.SIRKET_KOD= :SIRKET_KOD" +
" AND A.ISLEM_TAR= :ISLEM_TAR" +
" AND A.ISLEM_REF= :ISLEM_REF",
                 new object[] { SirketKod, Fat_Tar, Fat_Ref });

            if (db.Dr1.HasRows)
            {
                db.Dr1.Read();

                iade_fatura_no = db.Dr1["IADE_FATURA_NO"].ToString();

                // The original invoice date stays DateTime.MinValue when FATURA_GIRIS_TABLE has no
                // matching row, and that value is then sent in the return reference.
                if (db.Dr1["IADE_FATURA_TAR"] != DBNull.Value)
                { iade_fatura_tar = Convert.ToDateTime(db.Dr1["IADE_FATURA_TAR"]); }
                satiraciklama = db.Dr1["OZET_ACIKLAMA"].ToString();
                if (db.Dr1["ETIKET_KOD"] != DBNull.Value)
                { Fatura_Etiket = "Fatura Etiket :" + db.Dr1["ETIKET_KOD"].ToString() + "-" + db.Dr1["ETIKET_AD"].ToString(); }
                // The header flag is inverted here: OZET "E" sets ozetfatura to "H", and anything
                // else sets "E". Downstream, "H" means grouped lines named with satiraciklama and
                // a line count of 1. "E" means one line per detail row, named from the description
                // template, with transport fields copied into note placeholders.
                if (db.Dr1["OZET"].ToString() == "E")
                { ozetfatura = "H"; }
                else
                { ozetfatura = "E"; }
                islem_tip = Convert.ToInt16(db.Dr1["FATURA_TUR"]);
                profil_tip = Convert.ToInt16(db.Dr1["EFATURA_PROFIL"]);

                // The customer's profile overrides the company default read earlier, using the
                // same rule: 0 gives TEMELFATURA and any other number gives TICARIFATURA.
                profil = profil_tip.ToString() == "0" ? "TEMELFATURA" : "TICARIFATURA";
            }

            // The due date and footer note are read from the same header reader outside the
            // HasRows block, so they depend on the header row having been read above. A null due
            // date leaves odemetar at MinValue, which later means no payment means block is added.
            if (db.Dr1["VADE_TARIHI"] != DBNull.Value)
            {
                odemetar = Convert.ToDateTime(db.Dr1["VADE_TARIHI"]);
            }
            string fatura_dip_not = db.Dr1["FATURA_DIP_NOT"].ToString();

            db.Dr1.Close();
            // Loads the print definition named by FaturaBasimTipi, which must exist because its
            // columns are read straight after Read. It holds two SQL fragments spliced into the
            // grouped line query, a ';'-separated template for line names and a note template
            // whose lines become invoice notes.
            db.Dr1 = db.SetQuery("select * from FATURA_TANIM_TABLE where SIRKET_KOD= :SIRKET_KOD AND FATURA_ADI= :FATURA_ADI"
             , new object[] { SirketKod, FaturaBasimTipi });



            db.Dr1.Read();
            string OZET_SELECT_SQL = db.Dr1["OZET_SELECT_SQL"].ToString();
            string OZET_SELECT_SQL2 = db.Dr1["OZET_SELECT_SQL2"].ToString();
            string efacacik = db.Dr1["EFATURA_ACIKLAMA_KOLON"].ToString();
            string efanot = db.Dr1["EFATURA_NOT"].ToString();

            // Each ';'-separated segment is either a literal or holds one [COLUMN] placeholder.
            // For example, the segments "Rota: [ROTA]" and " / " produce "Rota: X / " when the
            // ROTA column holds X.
            string[] acik = efacacik.Split(';');
            // The note template is split on Environment.NewLine with empty entries kept, so every
            // template line, blank ones included, becomes one note slot.
            string[] anot = efanot.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            db.Dr1.Close();

            // Collects the waybills attached to this invoice once, before the record loop, as
            // despatch references. Each ID is the series and sequence joined without a separator
            // (series A with sequence 15 gives A15), and only sequences above zero are included.
            DocumentReferenceType[] irsaliyeler = new DocumentReferenceType[0];
            db.Dr2 = db.SetQuery("SELECT DISTINCT IRSALIYE_SERI,IRSALIYE_SIRA,ISLEM_TAR FROM NAKLIYE_TABLE  WHERE SIRKET_KOD= :SIRKET_KOD " +
                                 " AND FAT_ISLEM_TAR= :FAT_ISLEM_TAR AND FAT_ISLEM_REF= :FAT_ISLEM_REF AND IRSALIYE_SIRA>0"
                                 , new object[] { SirketKod, Fat_Tar, Fat_Ref });
            string kaynakler = "";
            // The array grows by one per row through Array.Resize, so its length equals the number
            // of rows read. An empty result leaves a zero-length array, and no reference is
            // attached to the document.
            while (db.Dr2.Read())
            {
                Array.Resize(ref irsaliyeler, irsaliyeler.Length + 1);
                irsaliyeler[irsaliyeler.Length - 1] = new DocumentReferenceType()
                {
                    ID = new IDType() { Value = db.Dr2[0].ToString() + db.Dr2[1].ToString() },
                    IssueDate = new IssueDateType() { Value = Convert.ToDateTime(db.Dr2["ISLEM_TAR"]) }
                };
            }
            db.Dr2.Close();

            #region efatura_xml doldurma
            try
            {
                // Main query: one row per tracking record, with detail totals computed by
                // correlated subqueries. DOVIZ maps the highest currency code on the lines to its
                // e-invoice code, and DOVIZ_KUR is the highest rate. KDV, TEVKIFAT_TOPLAM and
                // TUTAR are sums, and KDV_ORAN is the highest line rate, or 18 when none is found.
                // KDV_TEVKIFAT sums VAT only over lines with withholding. SATIRADET is 1 in the
                // grouped form and the detail line count otherwise.
                db.Dr1 = db.SetQuery("select sirket_kod,sube_kod,must_kod,islem_tar,islem_ref,eFatura_No," +
                 "efatura_gib_no,(select MAX(xx.EFATURA_KOD) from doviz_tanim_table xx where xx.sirket_kod = f.sirket_kod and xx.doviz_kod = (select max(a.doviz_kod) from kesilen_fatura_detay_table a where a.sirket_kod = f.sirket_kod and a.sube_kod = f.sube_kod and a.must_kod = f.must_kod and a.islem_tar = f.islem_tar and a.islem_ref = f.islem_ref)) DOVIZ, (select max(a.doviz_KUR) from kesilen_fatura_detay_table a where a.sirket_kod = f.sirket_kod and a.sube_kod = f.sube_kod and a.must_kod = f.must_kod and a.islem_tar = f.islem_tar and a.islem_ref = f.islem_ref) DOVIZ_KUR, " +
                 "nvl((select SUM(nvl(a.Kdv_Tutar, 0)) from kesilen_fatura_detay_table a where a.sirket_kod = f.sirket_kod and a.sube_kod = f.sube_kod and a.must_kod = f.must_kod and a.islem_tar = f.islem_tar and a.islem_ref = f.islem_ref), 0) KDV, nvl((select SUM(nvl(a.tefrikat_tutar, 0)) from kesilen_fatura_detay_table a where a.sirket_kod = f.sirket_kod and a.sube_kod = f.sube_kod and a.must_kod = f.must_kod and a.islem_tar = f.islem_tar and a.islem_ref = f.islem_ref), 0) TEVKIFAT_TOPLAM, (SELECT max(A.TEFRIKAT_VERGI_KOD) from kesilen_fatura_detay_table a where a.sirket_kod = f.sirket_kod and a.sube_kod = f.sube_kod and a.must_kod = f.must_kod and a.islem_tar = f.islem_tar and a.islem_ref = f.islem_ref AND A.TEFRIKAT_VERGI_KOD IS NOT NULL) TEFRIKAT_VERGI_KOD, nvl((select max(a.kdv_oran) from kesilen_fatura_detay_table a where a.sirket_kod = f.sirket_kod and a.sube_kod = f.sube_kod and a.must_kod = f.must_kod and a.islem_tar = f.islem_tar and a.islem_ref = f.islem_ref), 18) KDV_ORAN, nvl((select SUM(nvl(a.Toplam_Tutar, 0)) from kesilen_fatura_detay_table a where a.sirket_kod = f.sirket_kod and a.sube_kod = f.sube_kod and a.must_kod = f.must_kod and a.islem_tar = f.islem_tar and a.islem_ref = f.islem_ref), 0) TUTAR" +

                 (ozetfatura == "H" ? " ,1 satiradet" :
                   " ,nvl((select count(*) from kesilen_fatura_detay_table a where a.sirket_kod = f.sirket_kod and a.sube_kod = f.sube_kod and a.must_kod = f.must_kod and a.islem_tar = f.islem_tar and a.islem_ref = f.islem_ref), 0) satiradet") +


                    " ,nvl((select SUM(nvl(a.Kdv_Tutar, 0)) from kesilen_fatura_detay_table a where a.sirket_kod = f.sirket_kod and a.sube_kod = f.sube_kod and a.must_kod = f.must_kod and a.islem_tar = f.islem_tar and a.islem_ref = f.islem_ref and a.tefrikat_tutar>0), 0) KDV_TEVKIFAT from kesilen_fat_seri_takip_table f where SIRKET_KOD= :SIRKET_KOD " +
                                   " AND ISLEM_TAR= :ISLEM_TAR " +
                                   " AND ISLEM_REF= :ISLEM_REF " +
                                   " group by sirket_kod, sube_kod, must_kod, islem_tar, islem_ref, eFatura_No,efatura_gib_no order by islem_tar , islem_ref, eFatura_No"
                                   , new object[] { SirketKod, Fat_Tar, Fat_Ref });
            }
            catch (Exception hata)
            {
                // A failing main query rolls back, closes and disposes the connection, and returns
                // the message with its stack trace, while the log receives the full exception
                // text.
                db.Rollback();
                db.ConnectionClose();
                db.Dispose();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA(22) " + hata, KullaniciKod, Sifre);

                return new UGEntSonuc(takip_id, hata.Message+" "+hata.StackTrace, false);
            }

            // An empty result is reported identically to the log and the caller. Because the loop
            // below runs only when rows exist, toplamkayit is at least 1 by the time the summary
            // is built.
            if (!db.Dr1.HasRows)
            {
                db.Rollback();
                db.ConnectionClose();
                db.Dispose();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA(33) Gönderilecek fatura kaydı bulunamadı.", KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA(33) Gönderilecek fatura kaydı bulunamadı.", false);
            }
            else
            {
                // Each pass builds and processes one document on its own. A failing lookup
                // increments toplamgonderilemeyen, writes a status message for that EFATURA_NO and
                // moves to the next row. Variables declared before the loop, such as line_desc,
                // ZarfAliciDurum and Musteri_Eposta, keep their values from one pass to the next.
                while (db.Dr1.Read())
                {
                    toplamkayit++;

                    string fatura_no = db.Dr1["EFATURA_NO"].ToString();

                    string TefrikatNo = db.Dr1["TEFRIKAT_VERGI_KOD"].ToString();
                    string TefrikatAd = "";
                    Decimal Bolen = 0;
                    Decimal Carpan = 0;
                    string OzelVergi_Kod = "";
                    string OzelVergi_Ad = "";

                    // Looks up the customer's special VAT exemption code and name. Musteri_KOD
                    // comes from the tracking row read at the start, not from this record, so
                    // every pass uses the same customer. When nothing is found both stay empty,
                    // and a zero-VAT invoice later falls back to a fixed code.
                    db.Dr2 = db.SetQuery("SELECT B.VERGI_KOD,B.VERGI_AD  FROM MUSTERI_OZEL_ORAN_TABLE A,ISTISNA_VERGI_KOD_TABLE B WHERE A.SIRKET_KOD= :SIRKET_KOD AND A.MUST_KOD= :MUST_KOD AND B.SIRKET_KOD=A.SIRKET_KOD AND B.VERGI_KOD=A.VERGI_ISTISNA_KOD"
                                        , new object[] { SirketKod, Musteri_KOD });

                    if (db.Dr2.HasRows)
                    {

                        db.Dr2.Read();
                        OzelVergi_Ad = db.Dr2["VERGI_AD"].ToString();
                        OzelVergi_Kod = db.Dr2["VERGI_KOD"].ToString();
                    }
                    db.Dr2.Close();
                    // Fatura_Toplam starts as net plus VAT and is reduced by withholding further
                    // down. That reduced value is what YaziyaCevir turns into the amount in words.
                    // For example, TUTAR 1000, KDV 200 and withholding 140 give 1060.
                    Fatura_Toplam = Convert.ToDecimal(db.Dr1["TUTAR"])
                                    + Convert.ToDecimal(db.Dr1["KDV"]);

                    InvoiceType fatura = new InvoiceType();
                    string Currency = "TRY";
                    Decimal CurrencyValue = 1;
                    // Currency fields are set only for a non-TRY code; for TRY the document
                    // carries only DocumentCurrencyCode. One ExchangeRateType instance, converting
                    // the record's currency to TRY at DOVIZ_KUR and dated on ISLEM_TAR, is shared
                    // by the pricing, tax, payment and alternative payment rates.
                    if (db.Dr1["DOVIZ"].ToString() != "TRY")
                    {
                        Currency = db.Dr1["DOVIZ"].ToString();
                        CurrencyValue = Convert.ToDecimal(db.Dr1["DOVIZ_KUR"]);
                        fatura.PricingCurrencyCode = new PricingCurrencyCodeType() { Value = Currency };
                        fatura.TaxCurrencyCode = new TaxCurrencyCodeType() { Value = Currency };
                        fatura.PaymentCurrencyCode = new PaymentCurrencyCodeType() { Value = Currency };
                        fatura.PaymentAlternativeCurrencyCode = new PaymentAlternativeCurrencyCodeType() { Value = Currency };
                        fatura.PricingExchangeRate = new ExchangeRateType()
                        {
                            SourceCurrencyCode = new SourceCurrencyCodeType() { Value = Currency },
                            TargetCurrencyCode = new TargetCurrencyCodeType() { Value = "TRY" },
                            CalculationRate = new CalculationRateType() { Value = CurrencyValue },
                            Date = new DateType1()
                            {
                                Value = Convert.ToDateTime(db.Dr1["ISLEM_TAR"])
                            }
                        };

                        fatura.TaxExchangeRate = fatura.PricingExchangeRate;
                        fatura.PaymentExchangeRate = fatura.PricingExchangeRate;
                        fatura.PaymentAlternativeExchangeRate = fatura.PricingExchangeRate;
                    }
                    // UBL version 2.1 and customization TR1.2.1 are fixed. CopyIndicator false
                    // marks the document as an original, and the profile chosen from the header or
                    // company settings is applied unchanged to every record.
                    fatura.UBLVersionID = new UBLVersionIDType() { Value = "2.1" };
                    fatura.CustomizationID = new CustomizationIDType() { Value = "TR1.2.1" };
                   
                    fatura.ProfileID = new ProfileIDType() { Value = profil };
                    fatura.CopyIndicator = new CopyIndicatorType() { Value = false };

                    fatura.IssueDate = new IssueDateType() { Value = System.Convert.ToDateTime(db.Dr1["ISLEM_TAR"]) };

                    fatura.ID = new IDType() { Value = seri };

                    Fatura_Tevkifat = Convert.ToDecimal(db.Dr1["TEVKIFAT_TOPLAM"]);
                    // When the threshold exceeds the record's net amount, the vehicle-based
                    // description is cleared. Because line_desc is shared across passes, clearing
                    // it also removes the extra note for every later record in this call. For
                    // example, a threshold of 5000 with TUTAR 3000 empties it, while TUTAR 6000
                    // leaves it.
                    if (tevkifat_limit > Convert.ToDouble(db.Dr1["TUTAR"]))
                        line_desc = "";

                    // A payment means block is added only when the header has a due date. It
                    // carries code 30 named EFT/HAVALE with that due date. The company payee
                    // account and currency are attached only when both are non-empty.
                    if (odemetar > DateTime.MinValue)
                    {
                        PaymentMeansType paymentMeans = new PaymentMeansType();
                        paymentMeans.PaymentDueDate = new PaymentDueDateType();
                        paymentMeans.PaymentDueDate.Value = odemetar;
                        paymentMeans.PaymentMeansCode = new PaymentMeansCodeType()
                        {
                            Value = "30",
                            name = "EFT/HAVALE"
                        };
                        fatura.PaymentMeans = new PaymentMeansType[1];

                        if (doviz.Length > 0 && hesap.Length > 0)
                        {
                            FinancialAccountType finaccount = new FinancialAccountType();
                            finaccount.CurrencyCode = new CurrencyCodeType() { Value = doviz };
                            finaccount.ID = new IDType() { Value = hesap };
                            paymentMeans.PayeeFinancialAccount = finaccount;
                        }
                        fatura.PaymentMeans[0] = paymentMeans;
                    }

                    if (irsaliyeler.Length > 0)
                        fatura.DespatchDocumentReference = irsaliyeler;

                    // A record that already holds a number from the service (EFATURA_GIB_NO) uses
                    // that number as its ID; otherwise only the series prefix is sent as the ID.
                    // This overwrites the series-only ID set above.
                    string fatura_id = seri;
                    if (db.Dr1["EFATURA_GIB_NO"].ToString().Length > 0)
                    {
                        fatura_id = db.Dr1["EFATURA_GIB_NO"].ToString();
                    }

                    fatura.ID = new IDType() { Value = fatura_id };


                    // The type code is settled by successive overwrites, and the last one wins.
                    // SATIS is the default, TEVKIFAT applies with withholding, IADE applies to a
                    // return, and ISTISNA applies when the record or any line has zero VAT. For
                    // example, a return with withholding ends as IADE, and a return with zero VAT
                    // ends as ISTISNA.
                    fatura.InvoiceTypeCode = new InvoiceTypeCodeType()
                    {
                        Value = "SATIS"
                    };

                    if (Fatura_Tevkifat > 0)
                    {
                        fatura.InvoiceTypeCode = new InvoiceTypeCodeType()
                        {
                            Value = "TEVKIFAT"
                        };
                        // Withholding reduces the total used for the amount in words. The
                        // withholding name and the customer's multiplier are then looked up by the
                        // record's TEFRIKAT_VERGI_KOD.
                        Fatura_Toplam = Fatura_Toplam - Fatura_Tevkifat;

                        db.Dr2 = db.SetQuery("SELECT VERGI_AD FROM TEVKIFAT_VERGI_KOD_TABLE A " +
                                             " WHERE A.SIRKET_KOD= :SIRKET_KOD " +
                                             " AND A.VERGI_KOD= :VERGI_KOD"
                                             , new object[] { SirketKod, TefrikatNo });
                        if (db.Dr2.HasRows)
                        {

                            db.Dr2.Read();
                            TefrikatAd = db.Dr2["VERGI_AD"].ToString();
                        }
                        db.Dr2.Close();


                        // The nvl on MUST_KOD lets rows with no customer match any customer
                        // alongside customer-specific rows, and only the first row read is used.
                        // TEFRIKAT_CARPAN becomes the withholding percent as Carpan * 10, so a
                        // multiplier of 7 gives 70 and a missing row gives 0.
                        db.Dr2 = db.SetQuery("SELECT A.TEFRIKAT_CARPAN,A.TEFRIKAT_BOLEN FROM MUSTERI_OZEL_ORAN_TABLE A WHERE A.SIRKET_KOD= :SIRKET_KOD " +
                        " AND nvl( A.MUST_KOD, :XMUST_KOD ) = :MUST_KOD " +
                        " AND A.TEFRIKAT_VERGI_KOD= :TEFRIKAT_VERGI_KOD"
                        , new object[] { SirketKod, Musteri_KOD, Musteri_KOD, TefrikatNo });

                        if (db.Dr2.HasRows)
                        {

                            db.Dr2.Read();
                            Bolen = Convert.ToDecimal(db.Dr2["TEFRIKAT_BOLEN"]);
                            Carpan = Convert.ToDecimal(db.Dr2["TEFRIKAT_CARPAN"]);

                        }
                        db.Dr2.Close();



                    }
                    if (islem_tip == 1)//iade fatura
                    {
                        fatura.InvoiceTypeCode = new InvoiceTypeCodeType()
                        {
                            Value = "IADE"
                        };


                        // A return carries one billing reference to the original invoice, using
                        // the number and date from the header query. These can be empty and
                        // MinValue when the header had no match.
                        fatura.BillingReference = new BillingReferenceType[1];
                        DocumentReferenceType iade = new DocumentReferenceType()
                        {
                            DocumentType = new DocumentTypeType() { Value = "Fatura" },
                            DocumentTypeCode = new DocumentTypeCodeType() { Value = "IADE" },
                            IssueDate = new IssueDateType() { Value = iade_fatura_tar },
                            ID = new IDType() { Value = iade_fatura_no }

                        };


                        fatura.BillingReference[0] = new BillingReferenceType()
                        {
                            InvoiceDocumentReference = iade
                        };


                    }

                    fatura.DocumentCurrencyCode = new DocumentCurrencyCodeType()
                    {
                        Value = Currency
                    };
                    // LineCountNumeric takes SATIRADET as the main query computed it (1 for the
                    // grouped form, the detail count otherwise). It is not recomputed from the
                    // lines actually built below.
                    fatura.LineCountNumeric = new LineCountNumericType() { Value = Convert.ToInt32(db.Dr1["SatirAdet"]) };


                    // The UUID comes from EntegratorGenel.GUID_Kontrol, keyed by company, branch,
                    // customer, an empty fourth argument, date and reference.
                    fatura.UUID = new UUIDType() { Value = EntegratorGenel.GUID_Kontrol(db, db.Dr1["SIRKET_KOD"].ToString(), db.Dr1["SUBE_KOD"].ToString(),db.Dr1["MUST_KOD"].ToString(), "", Convert.ToDateTime(db.Dr1["ISLEM_TAR"]), db.Dr1["ISLEM_REF"].ToString()) };


                    // Supplier data comes from the company row. The Musteri_ tax number variables
                    // are reused here for the supplier and cleared again before the customer
                    // lookup, so values set in this block do not carry over into the customer
                    // party.
                    try
                    {
                        db.Dr2 = db.SetQuery("select TICARET_SICIL_NO, VERGI_NO, VERGI_DAIRE, WEB, EMAIL, UZUN_AD1 ||' '|| UZUN_AD2 UNVAN, POSTA_KOD, ADRES1, ADRES2, ADRES3, "
                                + " TEL_NO, FAX_NO, BINA_NO, KAPI_NO, mersis_no,(select a.ilce_ad from ilce_tanim_table a where a.ulke_kod=m.ulke_kod and a.il_kod = m.il_kodu and a.ilce_kod = m.ilce_kodu ) ILCE_AD,(select il_ad from il_tanim_table a where a.ulke_kod=m.ulke_kod and a.il_kod = m.il_kodu ) IL_AD,(select a.ulke_ad from ulke_tanim_table a where A.ULKE_KOD = m.ulke_kod ) ULKE_AD,SAHIS_SOYAD,SAHIS_AD from sirket_tanim_table m "
                                + " where sirket_kod = :SIRKET_KOD", new object[] { db.Dr1["SIRKET_KOD"] });
                    }
                    catch (Exception hata)
                    {
                        toplamgonderilemeyen++;
                        EntegratorGenel.Durum_Mesaj_Update(fatura_no, "ERROR(2)" + hata, KullaniciKod, Sifre, hata.Message + " " + hata.StackTrace);

                        continue;
                    }

                    if (db.Dr2.HasRows)
                    {

                        db.Dr2.Read();
                        AnaFirma_MersisNo = db.Dr2["mersis_no"].ToString();

                        Musteri_TicaretSicilNo = db.Dr2["TICARET_SICIL_NO"].ToString();

                        Musteri_VergiNo = db.Dr2["VERGI_NO"].ToString();
                        // In test mode the supplier tax number is replaced by a fixed value,
                        // whatever the company row holds.
                        if (IsTest)
                        {
                            Musteri_VergiNo = "9000068418";
                        }
                        Musteri_VergiNoTipi = "VKN";
                        // An 11-character number is treated as a personal ID (TCKN), and any other
                        // length as a tax number (VKN). The same length test then adds a Person
                        // element with the owner's first and last name.
                        if (Musteri_VergiNo.Length == 11)
                        {
                            Musteri_VergiNoTipi = "TCKN";
                        }

                        // The supplier is identified three ways: the tax number under the scheme
                        // just chosen, MERSISNO and TICARETSICILNO, all taken from the company
                        // row. Empty values are still sent.
                        PartyIdentificationType[] PartyIdentification = new PartyIdentificationType[3];

                        PartyIdentification[0] = new PartyIdentificationType
                        {
                            ID = new IDType { schemeID = Musteri_VergiNoTipi, Value = Musteri_VergiNo }
                        };
                        PartyIdentification[1] = new PartyIdentificationType
                        {
                            ID = new IDType { schemeID = "MERSISNO", Value = AnaFirma_MersisNo }
                        };
                        PartyIdentification[2] = new PartyIdentificationType
                        {
                            ID = new IDType { schemeID = "TICARETSICILNO", Value = Musteri_TicaretSicilNo }
                        };

                        // Text fields are normalised before sending. The web address is
                        // lower-cased and trimmed, with dotless ı replaced by i. The e-mail has é
                        // replaced by @ before lower-casing. The street name joins the three
                        // address lines with single spaces, so empty parts leave extra spaces.
                        fatura.AccountingSupplierParty = new SupplierPartyType
                        {
                            Party = new PartyType
                            {
                                WebsiteURI = new WebsiteURIType() { Value = db.Dr2["WEB"].ToString().ToLower().Trim().Replace("ı", "i") },
                                PartyIdentification = PartyIdentification,
                                PartyName = new PartyNameType
                                {
                                    Name = new NameType1() { Value = db.Dr2["UNVAN"].ToString() }
                                },
                                PostalAddress = new AddressType
                                {
                                    StreetName = new StreetNameType() { Value = db.Dr2["ADRES1"].ToString() + " " + db.Dr2["ADRES2"].ToString() + " " + db.Dr2["ADRES3"].ToString() },
                                    CitySubdivisionName = new CitySubdivisionNameType() { Value = db.Dr2["ILCE_AD"].ToString() },
                                    CityName = new CityNameType() { Value = db.Dr2["IL_AD"].ToString() },
                                    PostalZone = new PostalZoneType() { Value = db.Dr2["POSTA_KOD"].ToString() },
                                    Country = new CountryType { Name = new NameType1 { Value = db.Dr2["ULKE_AD"].ToString() } }


                                },
                                PartyTaxScheme = new PartyTaxSchemeType
                                {
                                    TaxScheme = new TaxSchemeType
                                    {

                                        Name = new NameType1() { Value = db.Dr2["VERGI_DAIRE"].ToString() }

                                    }
                                }
                                ,
                                Contact = new ContactType
                                {
                                    Telephone = new TelephoneType() { Value = db.Dr2["TEL_NO"].ToString() },
                                    Telefax = new TelefaxType() { Value = db.Dr2["FAX_NO"].ToString() },
                                    ElectronicMail = new ElectronicMailType() { Value = db.Dr2["EMAIL"].ToString().Replace("é","@").ToLower().Replace("ı", "i") }

                                }
                            }
                        };


                        if (Musteri_VergiNo.Length == 11)
                        {
                            fatura.AccountingSupplierParty.Party.Person = new PersonType
                            {
                                FirstName = new FirstNameType() { Value = db.Dr2["SAHIS_AD"].ToString() },
                                FamilyName = new FamilyNameType() { Value = db.Dr2["SAHIS_SOYAD"].ToString() }
                            };
                        }
                        db.Dr2.Close();
                    }
                    else
                        db.Dr2.Close();

                    // Customer and branch come from the current record. They key the customer
                    // lookup, the branch and customer identifiers, and the line query.
                    string must_kod = db.Dr1["must_kod"].ToString();
                    string sube_kod = db.Dr1["sube_kod"].ToString();

                    // Clearing these before the lookup keeps supplier values out of the customer
                    // party. When the customer is missing from must_tanim_table, no customer party
                    // is set at all.
                    Musteri_VergiNo = "";
                    DisMusteri_Alias = "";
                    Musteri_VergiNoTipi = "";

                    try
                    {
                        db.Dr2 = db.SetQuery("select VERGI_NO, SIRKET_WEB_ADRES, SIRKET_E_POSTA, UZUN_AD1, UZUN_AD2, UZUN_AD1 ||' '|| UZUN_AD2 UNVAN, VERGI_DAIRESI, EFATURA_DEFAULTPK, POSTA_KODU, ADRES1, ADRES2, ADRES3, EARSIV, EARSIV_MAIL, "
                                            + " (select ilce_ad from ilce_tanim_table a where a.il_kod = m.il_kod and a.ilce_kod = m.ilce_kod  AND a.ulke_kod=m.ulke_kod ) ILCE_AD,(select il_ad from il_tanim_table a where a.ulke_kod=m.ulke_kod and a.il_kod = m.il_kod ) IL_AD,(select ulke_kod from ulke_tanim_table a where a.Ulke_Kod = m.ulke_kod ) ULKE_AD,(select M1.TELEFON from MUST_ILETISIM_TABLE m1 where m1.sirket_kod=m.sirket_kod and m1.MUST_KOD=m.MUST_KOD and M1.TELEFON IS NOT NULL AND ROWNUM=1) TEL,(select M2.FAX from MUST_ILETISIM_TABLE m2 where m2.sirket_kod=m.sirket_kod and m2.MUST_KOD=m.MUST_KOD and M2.FAX IS NOT NULL  AND ROWNUM=1 ) FAX from must_tanim_table m "
                                            + " where SIRKET_KOD= :SIRKET_KOD AND must_kod =:must_kod"
                                            , new object[] { SirketKod, must_kod });
                    }
                    catch (Exception hata)
                    {
                        toplamgonderilemeyen++;
                        EntegratorGenel.Durum_Mesaj_Update(fatura_no, "ERROR(3) " + hata, KullaniciKod, Sifre, hata.Message + " " + hata.StackTrace);
                        continue;
                    }

                    if (db.Dr2.HasRows)
                    {

                        db.Dr2.Read();
                        // Spaces are removed and numbers shorter than ten characters are
                        // left-padded with zeros, so 123456789 becomes 0123456789. An 11-digit
                        // number is left as it is and becomes a TCKN. The test override comes
                        // before padding.
                        Musteri_VergiNo = db.Dr2["VERGI_NO"].ToString().Replace(" ", "");
                        if (IsTest)
                        {
                            Musteri_VergiNo = "0050008904";
                        }
                        if (Musteri_VergiNo.Length < 10)
                        {
                            Musteri_VergiNo = Musteri_VergiNo.PadLeft(10, '0');
                        }
                        // The customer's default alias, with é replaced by @, later becomes
                        // TargetCustomer when non-empty. In test mode a fixed alias is used
                        // instead.
                        DisMusteri_Alias = db.Dr2["EFATURA_DEFAULTPK"].ToString().Replace("é","@");

                        if (IsTest)
                        {
                            DisMusteri_Alias = "urn:mail:defaultpk@testfirma.example";
                        }

                        Musteri_VergiNoTipi = "VKN";
                        // Musteri_EPosta is the address the e-archive notification mail goes to:
                        // the customer's EARSIV_MAIL after the same character clean-up.
                        Musteri_Eposta = db.Dr2["EARSIV_MAIL"].ToString().Replace("é", "@").ToLower().Replace("ı", "i");
                        if (Musteri_VergiNo.Length == 11)
                        {

                            Musteri_VergiNoTipi = "TCKN";
                        }
                        // The EARSIV flag is read from the company table for the record's company,
                        // not from the customer row. "E" makes the contact e-mail the e-archive
                        // address and the delivery type Electronic; any other value uses
                        // SIRKET_E_POSTA and Paper. With no row, the value from the previous pass
                        // is kept.
                        db.Dr3 = db.SetQuery("select EARSIV  from sirket_tanim_table m "
                                        + " where sirket_kod = :SIRKET_KOD", new object[] { db.Dr1["sirket_kod"] });

                        if (db.Dr3.HasRows)
                        {
                            db.Dr3.Read();
                            ZarfAliciDurum = db.Dr3["EARSIV"].ToString();
                        }
                        db.Dr3.Close();

                        PartyIdentificationType[] PartyIdentification = new PartyIdentificationType[3];

                        PartyIdentification[0] = new PartyIdentificationType
                        {
                            ID = new IDType { schemeID = Musteri_VergiNoTipi, Value = Musteri_VergiNo }
                        };
                        PartyIdentification[1] = new PartyIdentificationType
                        {
                            ID = new IDType { schemeID = "SUBENO", Value = sube_kod }
                        };

                        PartyIdentification[2] = new PartyIdentificationType
                        {
                            ID = new IDType { schemeID = "MUSTERINO", Value = " [" + must_kod + "]" }
                        };
                        // The customer normally carries three identifiers: the tax number, SUBENO
                        // with the branch code, and MUSTERINO with the customer code wrapped as "
                        // [code]". Setting the app setting FaturadaMusteriKoduKoy to "H" reduces
                        // this to the tax number alone; a missing setting or any other value keeps
                        // all three.
                        if (ConfigurationSettings.AppSettings["FaturadaMusteriKoduKoy"] != null)
                        {
                            if (ConfigurationSettings.AppSettings["FaturadaMusteriKoduKoy"] == "H")
                            {
                                PartyIdentification = new PartyIdentificationType[1];

                                PartyIdentification[0] = new PartyIdentificationType
                                {
                                    ID = new IDType { schemeID = Musteri_VergiNoTipi, Value = Musteri_VergiNo }
                                };
                            }
                        }

                        
                        // Unlike the supplier block, ULKE_AD here holds the country code selected
                        // from ulke_tanim_table. TEL and FAX are the first non-null phone and fax
                        // among the customer's contacts (ROWNUM=1), and the web address also has é
                        // replaced by @.
                        fatura.AccountingCustomerParty = new CustomerPartyType
                        {
                            Party = new PartyType
                            {
                                WebsiteURI = new WebsiteURIType() { Value = db.Dr2["SIRKET_WEB_ADRES"].ToString().Replace("é", "@").ToLower().Replace("ı", "i") },
                                PartyIdentification = PartyIdentification,
                                PostalAddress = new AddressType
                                {
                                    StreetName = new StreetNameType() { Value = db.Dr2["ADRES1"].ToString() + " " + db.Dr2["ADRES2"].ToString() + " " + db.Dr2["ADRES3"].ToString() },
                                    CitySubdivisionName = new CitySubdivisionNameType() { Value = db.Dr2["ILCE_AD"].ToString() },
                                    CityName = new CityNameType() { Value = db.Dr2["IL_AD"].ToString() },
                                    PostalZone = new PostalZoneType() { Value = db.Dr2["POSTA_KODU"].ToString() },
                                    Country = new CountryType { Name = new NameType1 { Value = db.Dr2["ULKE_AD"].ToString() } }

                                },
                                PartyTaxScheme = new PartyTaxSchemeType
                                {
                                    TaxScheme = new TaxSchemeType
                                    {
                                        Name = new NameType1() { Value = db.Dr2["VERGI_DAIRESI"].ToString() }
                                    }
                                },
                                Contact = new ContactType
                                {
                                    Telephone = new TelephoneType() { Value = db.Dr2["TEL"].ToString() },
                                    Telefax = new TelefaxType() { Value = db.Dr2["FAX"].ToString() },
                                    ElectronicMail = new ElectronicMailType() { Value = (ZarfAliciDurum == "E" ? db.Dr2["EARSIV_MAIL"].ToString().Replace("é","@").ToLower().Replace("ı", "i") : db.Dr2["SIRKET_E_POSTA"].ToString().Replace("é", "@").ToLower().Replace("ı", "i")) }
                                }
                            }

                        };

                        // A personal ID sends the customer as a Person, with UZUN_AD1 as first
                        // name and UZUN_AD2 as family name. A tax number sends the joined UNVAN as
                        // PartyName, so exactly one of the two is set.
                        if (Musteri_VergiNoTipi == "TCKN")
                        {

                            fatura.AccountingCustomerParty.Party.Person = new PersonType
                            {
                                FirstName = new FirstNameType() { Value = db.Dr2["UZUN_AD1"].ToString() },
                                FamilyName = new FamilyNameType() { Value = db.Dr2["UZUN_AD2"].ToString() },
                            };
                        }
                        else
                        {
                            fatura.AccountingCustomerParty.Party.PartyName = new PartyNameType()
                            {
                                Name = new NameType1() { Value = db.Dr2["UNVAN"].ToString() }
                            };
                        }
                        db.Dr2.Close();
                    }
                    else
                        db.Dr2.Close();




                    // Document-level VAT is a single subtotal: taxable amount TUTAR, tax KDV, rate
                    // KDV_ORAN (the highest line rate), scheme KDV with type code 0015. Lines with
                    // mixed rates are therefore summarised under the highest rate here, while each
                    // line keeps its own rate.
                    TaxSubtotalType[] TaxSubtotal = new TaxSubtotalType[1];

                    TaxSubtotal[0] = new TaxSubtotalType
                    {
                        TaxableAmount = new TaxableAmountType() { currencyID = Currency, Value = Convert.ToDecimal(db.Dr1["TUTAR"]) },
                        TaxAmount = new TaxAmountType() { currencyID = Currency, Value = Convert.ToDecimal(db.Dr1["KDV"]) },
                        Percent = new PercentType1() { Value = Convert.ToDecimal(db.Dr1["KDV_ORAN"]) },
                        CalculationSequenceNumeric = new CalculationSequenceNumericType() { Value = 1 },
                        TaxCategory = new TaxCategoryType
                        {
                            TaxScheme = new TaxSchemeType
                            {
                                Name = new NameType1() { Value = "KDV" },
                                TaxTypeCode = new TaxTypeCodeType() { Value = "0015" }
                            }
                        }

                    };

                    // A zero rate or zero VAT turns the subtotal into an exemption, and the type
                    // code becomes ISTISNA, overriding SATIS, TEVKIFAT or IADE. The customer's
                    // special code and name are used when found; otherwise a fixed default code
                    // and reason text are filled in.
                    if (Convert.ToDecimal(db.Dr1["KDV_ORAN"])==0 || Convert.ToDecimal(db.Dr1["KDV"])==0)
                    {
                        if (OzelVergi_Kod.Length == 0)
                        {
                            OzelVergi_Kod = "311";
                            OzelVergi_Ad = "14/1Uluslararası Taşımacılık";
                        }
                        TaxSubtotal[0].TaxCategory.TaxExemptionReason = new TaxExemptionReasonType();
                        TaxSubtotal[0].TaxCategory.TaxExemptionReasonCode = new TaxExemptionReasonCodeType();
                        TaxSubtotal[0].TaxCategory.TaxExemptionReason.Value = OzelVergi_Ad;
                        TaxSubtotal[0].TaxCategory.TaxExemptionReasonCode.Value = OzelVergi_Kod;

                        fatura.InvoiceTypeCode = new InvoiceTypeCodeType()
                        {
                            Value = "ISTISNA"
                        };
                    }

                    // The document tax total equals KDV from the main query and holds the single
                    // subtotal above. Withholding is reported separately in WithholdingTaxTotal
                    // and is not subtracted here.
                    fatura.TaxTotal = new TaxTotalType[1]
                    {
                      new TaxTotalType {
                         TaxAmount =   new  TaxAmountType() { currencyID=Currency,Value=Convert.ToDecimal(db.Dr1["KDV"]) }
                        ,TaxSubtotal = TaxSubtotal
                        }

                    };




                    // Line extension and tax-exclusive amounts are both TUTAR, tax-inclusive adds
                    // KDV, and payable subtracts withholding. For example, TUTAR 1000, KDV 200 and
                    // withholding 140 give 1000, 1000, 1200 and 1060.
                    fatura.LegalMonetaryTotal = new MonetaryTotalType
                    {
                        LineExtensionAmount = new LineExtensionAmountType() { currencyID = Currency, Value = Convert.ToDecimal(db.Dr1["TUTAR"]) },
                        TaxExclusiveAmount = new TaxExclusiveAmountType() { currencyID = Currency, Value = Convert.ToDecimal(db.Dr1["TUTAR"]) },
                        TaxInclusiveAmount = new TaxInclusiveAmountType() { currencyID = Currency, Value = Convert.ToDecimal(db.Dr1["TUTAR"]) + Convert.ToDecimal(db.Dr1["KDV"]) },
                        PayableAmount = new PayableAmountType() { currencyID = Currency, Value = Convert.ToDecimal(db.Dr1["TUTAR"]) + Convert.ToDecimal(db.Dr1["KDV"]) - Fatura_Tevkifat }
                    };



                    // Withholding is reported as one subtotal. Its taxable amount is the VAT of
                    // the withheld lines (KDV_TEVKIFAT) and its tax is TEVKIFAT_TOPLAM, named and
                    // coded by the withholding code looked up above. With no multiplier row, the
                    // percent is 0.
                    if (Fatura_Tevkifat > 0)
                    {
                        TaxSubtotalType[] TaxSubtotal2 = new TaxSubtotalType[1];
                        TaxSubtotal2[0] = new TaxSubtotalType
                        {
                            TaxableAmount = new TaxableAmountType() { currencyID = Currency, Value = Convert.ToDecimal(db.Dr1["KDV_TEVKIFAT"]) },
                            TaxAmount = new TaxAmountType() { currencyID = Currency, Value = Fatura_Tevkifat },
                            Percent = new PercentType1() { Value = Carpan * 10 },
                            CalculationSequenceNumeric = new CalculationSequenceNumericType() { Value = 1 },
                            TaxCategory = new TaxCategoryType
                            {
                                TaxScheme = new TaxSchemeType
                                {
                                    Name = new NameType1() { Value = TefrikatAd },
                                    TaxTypeCode =    new TaxTypeCodeType() { Value=TefrikatNo}
                                }
                            }

                        };



                        fatura.WithholdingTaxTotal = new TaxTotalType[1]
                        {
                             new TaxTotalType {
                              TaxAmount =   new  TaxAmountType() { currencyID=Currency,Value=Fatura_Tevkifat }
                             ,TaxSubtotal = TaxSubtotal2
                               }

                        };

                    }



                    // The record keys are read again for the line query and the preview files.
                    // ISLEM_TAR and ISLEM_REF name the local XML and HTML files.
                    sube_kod = db.Dr1["sube_kod"].ToString();
                    must_kod = db.Dr1["must_kod"].ToString();
                    DateTime islem_tar = Convert.ToDateTime(db.Dr1["islem_tar"]);
                    string islem_ref = db.Dr1["islem_ref"].ToString();


                    // sayac indexes the line array and gives line IDs starting at 1. It advances
                    // once per detail row, in step with XInvoiceLineAdedi, so lines[sayac] is
                    // always the slot the resize has just added.
                    int sayac = 0;
                    InvoiceLineType[] lines = new InvoiceLineType[0];


                    try
                    {
                        // In the grouped form the two configured fragments are spliced into the
                        // SELECT list and the GROUP BY, so each must be a column list that ends
                        // with a comma once appended. A trimmed, non-empty fragment without a
                        // trailing comma gets one. The change stays on the variables, so later
                        // passes find the comma already present.
                        if (ozetfatura == "H")
                        {
                            if (OZET_SELECT_SQL.Trim().Length > 0)
                            {
                                if (OZET_SELECT_SQL.Trim().Substring(OZET_SELECT_SQL.Trim().Length - 1) != ",")
                                {
                                    OZET_SELECT_SQL += ",";
                                }
                            }

                            if (OZET_SELECT_SQL2.Trim().Length > 0)
                            {
                                if (OZET_SELECT_SQL2.Trim().Substring(OZET_SELECT_SQL2.Trim().Length - 1) != ",")
                                {
                                    OZET_SELECT_SQL2 += ",";
                                }

                            }


                         // Lines are summed per distinct combination of summary text, configured
                         // columns, header fields and VAT rate, so each VAT rate yields its own
                         // line. MIKTAR is fixed at 1 and NAKLIYE_TIPI at 0, giving each grouped
                         // line quantity 1 and unit NIU. ORDER BY 3 sorts by summed VAT, largest
                         // first. Columns named in the description template must appear here,
                         // because the template loop reads them even though the grouped form then
                         // replaces the text.
                         db.Dr2 = db.SetQuery("SELECT SUM(B.BIRIM_FIYAT) BIRIM_FIYAT,SUM(B.TOPLAM_TUTAR) TOPLAM_TUTAR,SUM(B.KDV_TUTAR) KDV_TUTAR,nvl(SUM(nvl(B.TEFRIKAT_TUTAR,0)),0) TEFRIKAT_TUTAR,MAX(B.TEFRIKAT_VERGI_KOD) TEFRIKAT_VERGI_KOD,A.OZET_ACIKLAMA ACIKLAMA,"
                                                + OZET_SELECT_SQL    
                                                + "A.UZUN_AD1,A.UZUN_AD2,A.ADRES1,A.ADRES2,A.ADRES3,A.ISLEM_TAR,A.ISLEM_REF,A.VERGI_DAIRESI,A.VERGI_NO,A.MUST_KOD,A.ULKE_KOD,B.KDV_ORAN,A.IL_KOD,A.ILCE_KOD,A.VADE_TARIHI,1 MIKTAR,0 NAKLIYE_TIPI FROM  KESILEN_FATURA_DETAY_TABLE B" +
                                                  " LEFT OUTER JOIN KESILEN_FATURA_HEADER_TABLE A" +
                                                  " ON ( A.SIRKET_KOD=B.SIRKET_KOD" +
                                                  " AND A.SUBE_KOD=B.SUBE_KOD" +
                                                  " AND A.ISLEM_TAR=B.ISLEM_TAR" +
                                                  " AND A.ISLEM_REF=B.ISLEM_REF )" +
                                                  " LEFT OUTER JOIN NAKLIYE_TABLE C" +
                                                  " ON ( C.SIRKET_KOD=B.SIRKET_KOD" +
                                                  " AND C.ISLEM_TAR=B.HAREKET_TAR" +
                                                  " AND C.ISLEM_REF=B.HAREKET_REF)" +
                                                  " LEFT OUTER JOIN MUST_ETIKET_TABLE E" +
                                                  " ON ( E.SIRKET_KOD=C.SIRKET_KOD" +
                                                  " AND E.MUST_KOD=C.IS_MUH_MUST_KOD" +
                                                  " AND E.ETIKET_KOD=C.ETIKET_KOD)" +
                                                  " WHERE B.SIRKET_KOD= :SIRKET_KOD" +
                                                  " AND B.SUBE_KOD= :SUBE_KOD" +
                                                  " AND B.ISLEM_TAR= :ISLEM_TAR" +
                                                  " AND B.ISLEM_REF= :ISLEM_REF" +
                                                  " AND B.MUST_KOD= :MUST_KOD" +
                                                  " GROUP BY  A.OZET_ACIKLAMA,"
                                                + OZET_SELECT_SQL2 +
                                                  " A.UZUN_AD1,A.UZUN_AD2,A.ADRES1,A.ADRES2,A.ADRES3,A.ISLEM_TAR,A.ISLEM_REF,A.VERGI_DAIRESI,A.VERGI_NO,A.MUST_KOD,A.ULKE_KOD, A.IL_KOD,A.ILCE_KOD,A.VADE_TARIHI,B.KDV_ORAN" +

                                                 " order by 3 desc" , new object[] { SirketKod, sube_kod, Fat_Tar, Fat_Ref, must_kod });
                           
                            }
                        else
                        {

                                // Detailed form: one row per detail line, joined to its transport,
                                // pre-order and tag. Each row carries route, parties, vessel and
                                // container fields, plates, location and customs codes, and the
                                // vehicle type. Rows are ordered by transport date and reference,
                                // then by TL amount descending, which fixes the line numbering.
                                db.Dr2 = db.SetQuery("SELECT " +
                                                  "B.NEREDEN," +
                                                  "C.ROTA," +
                                                  "C.ALICI_AD1," +
                                                  "C.ALICI_AD2," +
                                                  "C.GONDEREN_AD1," +
                                                  "C.GONDEREN_AD2," +
                                                  "C.GIDECEGI_AD1," +
                                                  "C.GIDECEGI_AD2," +
                                                  "C.MUSTERI_NAKLIYE_NO," +
                                                  "C.IRSALIYE_SERI," +
                                                  "C.IRSALIYE_SIRA," +
                                                  "C.PLAKA," +
                                                  "B.NEREYE,B.ACIKLAMA," +
                                                  "B.MALIN_CINSI," +
                                                  "B.MIKTAR,B.BIRIM_FIYAT BIRIM_FIYAT ," +
                                                  "B.TOPLAM_TUTAR TOPLAM_TUTAR ," +
                                                  "B.KDV_TUTAR KDV_TUTAR," +
                                                  "B.KDV_ORAN," +
                                                  "B.TEFRIKAT_VERGI_KOD," +
                                                  "nvl(B.TEFRIKAT_TUTAR,0) TEFRIKAT_TUTAR," +
                                                  "C.KON_ACENTE_ADI," +
                                                  "C.KON_GEMI_ADI," +
                                                  "C.KON_BAYRAK_ULKE_KOD," +
                                                  "C.KON_GEMI_SEFER_NO," +
                                                  "C.KON_KONTEYNER_NO," +
                                                  "C.KON_VARIS_LIMANI," +
                                                  "C.KON_ACIKLAMA," +
                                                  "C.KON_ACIKLAMA2," +
                                                  "NVL(C.NAKLIYE_TIPI,0) NAKLIYE_TIPI," +
                                                  "C.KON_EID," +
                                                  "C.KON_BOOKING_NO," +
                                                  "C.KON_ALIS_YERI," +
                                                  "C.KON_TEMINATLI," +
                                                  "C.MALIN_MIKTARI," +
                                                  "C.YAZILACAK_MIKTAR," +
                                                  "C.DORSE_PLAKA," +
                                                  "B.PLAKA AS FATURA_PLAKA," +
                                                  "C.GONDEREN_ULKE_KOD," +
                                                  "C.GONDEREN_IL_KOD," +
                                                  "C.GONDEREN_ILCE_KOD," +
                                                  "C.GUMRUK_ULKE_KOD," +
                                                  "C.GUMRUK_IL_KOD," +
                                                  "C.ALICI_ULKE_KOD," +
                                                  "C.ALICI_IL_KOD," +
                                                  "C.ALICI_ILCE_KOD," +
                                                  "C.GUMRUK_ULKE_KOD_V," +
                                                  "C.GUMRUK_IL_KOD_V," +
                                                  "C.ACIKLAMA NAKLIYE_ACIKLAMA," +
                                                  "A.UZUN_AD1," +
                                                  "A.UZUN_AD2," +
                                                  "A.ADRES1," +
                                                  "A.ADRES2," +
                                                  "A.ADRES3," +
                                                  "A.ISLEM_TAR," +
                                                  "A.ISLEM_REF," +
                                                  "A.VERGI_DAIRESI," +
                                                  "A.VERGI_NO," +
                                                  "A.MUST_KOD," +
                                                  "A.ULKE_KOD," +
                                                  "A.IL_KOD," +
                                                  "A.ILCE_KOD," +
                                                  "A.VADE_TARIHI," +
                                                  "D.ACIKLAMA ON_SIPARIS_ACIKLAMA," +
                                                  "C.ISLEM_TAR AS NAK_ISLEM_TAR ," +
                                                  "C.ISLEM_REF AS NAK_ISLEM_REF," +
                                                  "B.HAREKET_TAR," +
                                                  "B.HAREKET_REF," +
                                                  "B.TL_TOPLAM_TUTAR," +
                                                  "(SELECT T.ACIKLAMA FROM KAMYON_TANIM_TABLE K,ARAC_TIP_TABLE T WHERE K.SIRKET_KOD=C.SIRKET_KOD AND K.PLAKA=C.PLAKA AND T.ARAC_TIPI=K.ARAC_TIPI) ARAC_TIP ,E.ETIKET_AD" +
                                                  " FROM  KESILEN_FATURA_DETAY_TABLE B" +
                                                  " LEFT OUTER JOIN KESILEN_FATURA_HEADER_TABLE A" +
                                                  " ON ( A.SIRKET_KOD=B.SIRKET_KOD" +
                                                  " AND A.SUBE_KOD=B.SUBE_KOD" +
                                                  " AND A.ISLEM_TAR=B.ISLEM_TAR" +
                                                  " AND A.ISLEM_REF=B.ISLEM_REF )" +
                                                  " LEFT OUTER JOIN NAKLIYE_TABLE C" +
                                                  " ON ( C.SIRKET_KOD=B.SIRKET_KOD" +
                                                  " AND C.ISLEM_TAR=B.HAREKET_TAR" +
                                                  " AND C.ISLEM_REF=B.HAREKET_REF)" +
                                                  " LEFT OUTER JOIN ON_SIPARIS_TABLE D" +
                                                  " ON ( D.SIRKET_KOD=B.SIRKET_KOD" +
                                                  " AND D.NAK_ISLEM_TAR=B.HAREKET_TAR" +
                                                  " AND D.NAK_ISLEM_REF=B.HAREKET_REF)" +
                                                  " LEFT OUTER JOIN MUST_ETIKET_TABLE E" +
                                                  " ON ( E.SIRKET_KOD=C.SIRKET_KOD" +
                                                  " AND E.MUST_KOD=C.IS_MUH_MUST_KOD" +
                                                  " AND E.ETIKET_KOD=C.ETIKET_KOD)" +

                                                  " WHERE B.SIRKET_KOD= :SIRKET_KOD" +
                                                  " AND B.SUBE_KOD= :SUBE_KOD" +
                                                  " AND B.ISLEM_TAR= :ISLEM_TAR" +
                                                  " AND B.ISLEM_REF= :ISLEM_REF" +
                                                  " AND B.MUST_KOD = :MUST_KOD" +
                                                  "  ORDER BY B.HAREKET_TAR,B.HAREKET_REF,B.TL_TOPLAM_TUTAR DESC"
                                                  , new object[] { SirketKod, sube_kod, Fat_Tar, Fat_Ref, must_kod });
                             

                        }
                    }
                    catch (Exception hata)
                    {
                        // A failing line query skips the record after logging it, so no document
                        // is validated or sent for it.
                        toplamgonderilemeyen++;
                        EntegratorGenel.Durum_Mesaj_Update(fatura_no, "ERROR(5) " + hata, KullaniciKod, Sifre, hata.Message + " " + hata.StackTrace);
                        continue;
                    }
                    

                    // The XALT_ values feed the [ALT_...] note placeholders. They start empty for
                    // each record and are filled only in the detailed form, so the notes show the
                    // values from the last detail row read.
                    string XALT_KON_ACENTE_ADI = "";
                    string XALT_KON_GEMI_ADI = "";
                    string XALT_KON_BAYRAK_ULKE_KOD = "";
                    string XALT_KON_GEMI_SEFER_NO = "";
                    string XALT_KON_KONTEYNER_NO = "";
                    string XALT_KON_VARIS_LIMANI = "";
                    string XALT_KON_ACIKLAMA = "";
                    string XALT_KON_ACIKLAMA2 = "";
                    string XALT_KON_BOOKING_NO = "";
                    string XALT_KON_ALIS_YERI = "";
                    string XALT_KON_TEMINATLI = "";
                    string XALT_ROTA = "";
                    string XALT_ALICI_AD1 = "";
                    string XALT_GONDEREN_AD1 = "";
                    string XALT_GONDEREN_ILILCE = "";
                    string XALT_GONDEREN_GUMRUK = "";
                    string XALT_ALICI_ILILCE = "";
                    string XALT_GIDECEGI_GUMRUK = "";
                    string XALT_MALIN_CINSI = "";
                    string XALT_PLAKA = "";
                    string XALT_DORSE_PLAKA = "";
                    string XALT_YAZILACAK_MIKTAR = "";
                    string XALT_MALIN_MIKTARI = "";

                    // With no detail rows, no InvoiceLine is set, and the document still goes on
                    // to validation.
                    if (db.Dr2.HasRows)
                    {
                        int XInvoiceLineAdedi = 0;
                        while (db.Dr2.Read())
                        {
                            
                            // Only the detailed query selects these transport columns, so this
                            // block is limited to ozetfatura "E". Each row overwrites the previous
                            // row's values.
                            if (ozetfatura == "E")
                            {
                                XALT_KON_ACENTE_ADI = db.Dr2["KON_ACENTE_ADI"].ToString();
                                XALT_KON_GEMI_ADI = db.Dr2["KON_GEMI_ADI"].ToString();
                                XALT_KON_BAYRAK_ULKE_KOD = db.Dr2["KON_BAYRAK_ULKE_KOD"].ToString();
                                XALT_KON_GEMI_SEFER_NO = db.Dr2["KON_GEMI_SEFER_NO"].ToString();
                                XALT_KON_KONTEYNER_NO = db.Dr2["KON_KONTEYNER_NO"].ToString();
                                XALT_KON_VARIS_LIMANI = db.Dr2["KON_VARIS_LIMANI"].ToString();
                                XALT_KON_ACIKLAMA = db.Dr2["KON_ACIKLAMA"].ToString();
                                XALT_KON_ACIKLAMA2 = db.Dr2["KON_ACIKLAMA2"].ToString();
                                XALT_KON_BOOKING_NO = db.Dr2["KON_BOOKING_NO"].ToString();
                                XALT_KON_ALIS_YERI = db.Dr2["KON_ALIS_YERI"].ToString();
                                XALT_KON_TEMINATLI = db.Dr2["KON_TEMINATLI"].ToString();
                                XALT_ROTA = db.Dr2["ROTA"].ToString();
                                XALT_ALICI_AD1 = db.Dr2["ALICI_AD1"].ToString() + " " + db.Dr2["ALICI_AD2"].ToString();
                                XALT_GONDEREN_AD1 = db.Dr2["GONDEREN_AD1"].ToString() + " " + db.Dr2["GONDEREN_AD2"].ToString();
                                // UlkeIlIlce turns country, province and district codes into text.
                                // Both customs calls pass an empty district.
                                XALT_GONDEREN_GUMRUK =UlkeIlIlce(ref db, SirketKod, db.Dr2["GUMRUK_ULKE_KOD"].ToString(), db.Dr2["GUMRUK_IL_KOD"].ToString(),"");
                                XALT_GONDEREN_ILILCE = UlkeIlIlce(ref db, SirketKod, db.Dr2["GONDEREN_ULKE_KOD"].ToString(), db.Dr2["GONDEREN_IL_KOD"].ToString(), db.Dr2["GONDEREN_ILCE_KOD"].ToString());
                                XALT_GIDECEGI_GUMRUK = UlkeIlIlce(ref db, SirketKod, db.Dr2["GUMRUK_ULKE_KOD_V"].ToString(), db.Dr2["GUMRUK_IL_KOD_V"].ToString(),"");
                                XALT_ALICI_ILILCE =UlkeIlIlce(ref db, SirketKod, db.Dr2["ALICI_ULKE_KOD"].ToString(), db.Dr2["ALICI_IL_KOD"].ToString(), db.Dr2["ALICI_ILCE_KOD"].ToString());
                                XALT_MALIN_CINSI = db.Dr2["MALIN_CINSI"].ToString();
                                XALT_PLAKA = db.Dr2["PLAKA"].ToString();
                                XALT_DORSE_PLAKA = db.Dr2["DORSE_PLAKA"].ToString();
                                XALT_YAZILACAK_MIKTAR = db.Dr2["YAZILACAK_MIKTAR"].ToString();

                                if (db.Dr2["MALIN_MIKTARI"] != DBNull.Value)
                                    XALT_MALIN_MIKTARI = Convert.ToDouble(db.Dr2["MALIN_MIKTARI"]).ToString("#.###");
                            }
                            XInvoiceLineAdedi++;
                            Array.Resize(ref lines, XInvoiceLineAdedi);
                            string vdeger = "";
                            int x = 0;
                            // Builds the line name by walking the segments in order. Blank
                            // segments are skipped, a segment without '[' is copied unchanged, and
                            // a segment with '[' has its first [COLUMN] replaced by that column of
                            // the current row. Such a segment needs a closing ']' after the '['
                            // and a column name that the line query returns.
                            for (x = 0; x < acik.Length; x++)
                            {
                                if (acik[x] == null || acik[x].Trim().Length == 0)
                                { continue; }

                                if (acik[x].IndexOf("[") > -1 )
                                {
                                    string kolon = acik[x].Trim();
                                    kolon = kolon.Substring(kolon.IndexOf("[") + 1).Trim();
                                    kolon = kolon.Substring(0, kolon.IndexOf("]")).Trim();

                                    string deger = db.Dr2[kolon].ToString();
                                    // Date columns are written as dd/MM/yyyy. Other values use
                                    // ToString, so a null column becomes an empty string.
                                    if (db.Dr2[kolon].GetType().ToString() == "System.DateTime")
                                    {
                                        deger = ((DateTime)db.Dr2[kolon]).ToString("dd/MM/yyyy");
                                    }

                                    vdeger += acik[x].Replace("[" + kolon + "]", deger);
                                }
                                else
                                    vdeger += acik[x];
                               
                            }

                            // In the grouped form the built text is discarded, and every line is
                            // named with the header's summary description.
                            if (ozetfatura == "H") vdeger = satiraciklama;
                            TaxSubtotalType[] TaxSubtotal3 = new TaxSubtotalType[1];
                            TaxSubtotalType[] TaxSubtotal4 = new TaxSubtotalType[1];

                            TaxSubtotal3[0] = new TaxSubtotalType
                            {
                                TaxableAmount = new TaxableAmountType() { currencyID = Currency, Value = Convert.ToDecimal(db.Dr2["TOPLAM_TUTAR"]) },
                                TaxAmount = new TaxAmountType() { currencyID = Currency, Value = Convert.ToDecimal(db.Dr2["KDV_TUTAR"]) },
                                Percent = new PercentType1() { Value = Convert.ToDecimal(db.Dr2["KDV_ORAN"]) },
                                CalculationSequenceNumeric = new CalculationSequenceNumericType() { Value = 1 },
                                TaxCategory = new TaxCategoryType
                                {
                                    TaxScheme = new TaxSchemeType
                                    {
                                        Name = new NameType1() { Value = "KDV" },
                                        TaxTypeCode = new TaxTypeCodeType() { Value = "0015" }
                                    }
                                }
                            };

                            // A line with a zero VAT rate gets an exemption reason from
                            // OzelVergi_Kod and OzelVergi_Ad as they stand now. These include the
                            // fixed default when the document-level check filled it in. The type
                            // code becomes ISTISNA.
                            if (Convert.ToDecimal(db.Dr2["KDV_ORAN"]) == 0)
                            {
                                TaxSubtotal3[0].TaxCategory.TaxExemptionReason = new TaxExemptionReasonType();
                                TaxSubtotal3[0].TaxCategory.TaxExemptionReasonCode = new TaxExemptionReasonCodeType();
                                TaxSubtotal3[0].TaxCategory.TaxExemptionReason.Value = OzelVergi_Ad;
                                TaxSubtotal3[0].TaxCategory.TaxExemptionReasonCode.Value = OzelVergi_Kod;

                                fatura.InvoiceTypeCode = new InvoiceTypeCodeType()
                                {
                                    Value = "ISTISNA"
                                };
                            }

                            // TaxSubtotal4 is filled only for a line with withholding. Its taxable
                            // amount is the line's VAT, its percent is the same Carpan * 10 as at
                            // document level, and it uses the document's withholding code and
                            // name.
                            if (Convert.ToDecimal(db.Dr2["TEFRIKAT_TUTAR"]) > 0)
                            {
                                TaxSubtotal4[0] = new TaxSubtotalType
                                {
                                    TaxableAmount = new TaxableAmountType() { currencyID = Currency, Value = Convert.ToDecimal(db.Dr2["KDV_TUTAR"]) },
                                    TaxAmount = new TaxAmountType() { currencyID = Currency, Value = Convert.ToDecimal(db.Dr2["TEFRIKAT_TUTAR"]) },
                                    Percent = new PercentType1() { Value = Carpan * 10 },
                                    CalculationSequenceNumeric = new CalculationSequenceNumericType() { Value = 1 },
                                    TaxCategory = new TaxCategoryType
                                    {
                                        TaxScheme = new TaxSchemeType
                                        {
                                            Name = new NameType1() { Value = TefrikatAd },
                                            TaxTypeCode = new TaxTypeCodeType() { Value = TefrikatNo }
                                        }
                                    }
                                };
                            }


                            // The unit code follows the transport type: 1 gives KGM, 2 gives MTR,
                            // and 0 or any other value gives NIU. Convert.ToInt16 needs a number,
                            // which NVL in the detailed query and the constant 0 in the grouped
                            // query provide.
                            var birimKodu = "NIU";
                            switch (Convert.ToInt16(db.Dr2["NAKLIYE_TIPI"]))
                            {

                                case 0:
                                    birimKodu = "NIU";
                                    break;
                                case 1:
                                    birimKodu = "KGM";
                                    break;
                                case 2:
                                    birimKodu = "MTR";
                                    break;
                                default:
                                    birimKodu = "NIU";
                                    break;
                            }


                            ZaldaRia.Efatura.UyumSoft.ItemType tg = new ZaldaRia.Efatura.UyumSoft.ItemType
                            {
                                Name = new NameType1 { Value = vdeger }
                            };


                            // The line TaxAmount is VAT minus the line's withholding, while its
                            // subtotal still reports the full VAT. For example, KDV_TUTAR 200 and
                            // TEFRIKAT_TUTAR 140 give a TaxAmount of 60 with a subtotal tax of
                            // 200.
                            lines[sayac] = new InvoiceLineType
                            {
                                ID = new IDType { Value = Convert.ToString(sayac + 1) },
                                InvoicedQuantity = new InvoicedQuantityType { unitCode = birimKodu, Value = Convert.ToDecimal(db.Dr2["MIKTAR"]) },
                                LineExtensionAmount = new LineExtensionAmountType { currencyID = Currency, Value = Convert.ToDecimal(db.Dr2["TOPLAM_TUTAR"]) },
                                Item = tg,
                                Price = new PriceType
                                {
                                    PriceAmount = new PriceAmountType { currencyID = Currency, Value = Convert.ToDecimal(db.Dr2["BIRIM_FIYAT"]) }
                                },
                                TaxTotal = new TaxTotalType
                                {
                                    TaxAmount = new TaxAmountType { currencyID = Currency, Value = Convert.ToDecimal(db.Dr2["KDV_TUTAR"]) - Convert.ToDecimal(db.Dr2["TEFRIKAT_TUTAR"]) },

                                    TaxSubtotal = TaxSubtotal3
                                }
                            };


                            // Withholding appears on a line only when that line has some, as one
                            // total wrapping the subtotal built above.
                            if (Convert.ToDecimal(db.Dr2["TEFRIKAT_TUTAR"]) > 0)
                            {
                                TaxTotalType WithholdingTaxTotal = new TaxTotalType();

                                WithholdingTaxTotal.TaxAmount = new TaxAmountType();
                                WithholdingTaxTotal.TaxAmount.currencyID = Currency;
                                WithholdingTaxTotal.TaxAmount.Value = Convert.ToDecimal(db.Dr2["TEFRIKAT_TUTAR"]);
                                WithholdingTaxTotal.TaxSubtotal = TaxSubtotal4;
                                lines[sayac].WithholdingTaxTotal = new TaxTotalType[1];
                                lines[sayac].WithholdingTaxTotal[0] = WithholdingTaxTotal;
                            }

                            sayac++;
                        }
                        db.Dr2.Close();
                        fatura.InvoiceLine = lines;
                    }
                    else
                        db.Dr2.Close();

                    // The amount in words is produced from Fatura_Toplam, already reduced by
                    // withholding, in the record's currency. It is added after the template notes.
                    string Tutar_Yazisi = EntegratorGenel.YaziyaCevir(Fatura_Toplam, Currency);


                    // Notes follow the template order. Each template line first gets one slot. The
                    // two waybill placeholders write a heading into that slot and append further
                    // slots, while the other keys fill the slot. idx counts notes added by the
                    // waybill placeholders and is shared across the whole template.
                    NoteType[] Notes = new NoteType[0];

                    int idx = 0;
                    for (var i = 0; i < anot.Length; i++)
                    {
                        Array.Resize(ref Notes, Notes.Length + 1);
                        // These keys must match the whole template line. The waybill lists,
                        // customer balance, footer note and tag each replace the line entirely.
                        if (anot[i] == "[TOPLU_IRSALIYE_NO]")
                        {
                            db.Dr2 = db.SetQuery("SELECT DISTINCT IRSALIYE_SERI,IRSALIYE_SIRA FROM NAKLIYE_TABLE  WHERE SIRKET_KOD= :SIRKET_KOD "
                            + " AND FAT_ISLEM_TAR= :FAT_ISLEM_TAR AND FAT_ISLEM_REF= :FAT_ISLEM_REF AND IRSALIYE_SIRA IS NOT NULL"
                            , new object[] { SirketKod, Fat_Tar, Fat_Ref });
                            kaynakler = "";
                   
                            Notes[Notes.Length - 1] = new NoteType() { Value = "İrsaliye Numaraları" };
                            idx++;
                            while (db.Dr2.Read())
                            {
                                kaynakler = kaynakler + db.Dr2[0].ToString() + db.Dr2[1].ToString() + " - ";
                                // A batch is moved into its own note when idx is a multiple of 7.
                                // idx changes only when a note is added, so with idx at 1 after
                                // the heading, no batch is moved inside the loop. The remainder
                                // check below then puts every number, each followed by " - ", into
                                // one note.
                                if (idx % 7 == 0)
                                {

                                    Array.Resize(ref Notes, Notes.Length + 1);
                                    Notes[Notes.Length - 1] = new NoteType() { Value = kaynakler };
                                    idx++;
                                    kaynakler = "";
                                }
                            }

                            // Numbers still collected after the loop go into one more note. An
                            // empty result leaves only the heading.
                            if (kaynakler.Length > 0)
                            {
                                Array.Resize(ref Notes, Notes.Length + 1);
                                Notes[Notes.Length - 1] = new NoteType() { Value = kaynakler };
                                idx++;
                                kaynakler = "";
                            }

                            db.Dr2.Close();
                        }
                        else if (anot[i] == "[TOPLU_MUSTERI_IRSALIYE_NO]")
                        {
                            // Customer waybill numbers come from delivery records linked to any
                            // transport billed on this invoice, with empty numbers excluded. They
                            // are batched the same way as above, sharing idx.
                            db.Dr2 = db.SetQuery("SELECT DISTINCT B.IRSALIYE_NO FROM TESLIM_TUTANAK_TABLE B WHERE EXISTS " +
                                " ( SELECT 1 FROM NAKLIYE_TABLE A " +
                                " WHERE A.SIRKET_KOD= :SIRKET_KOD " +
                                " AND A.FAT_ISLEM_TAR= :FAT_ISLEM_TAR " +
                                " AND A.FAT_ISLEM_REF= :FAT_ISLEM_REF " +
                                " AND B.SIRKET_KOD=A.SIRKET_KOD " +
                                " AND B.ISLEM_TAR=A.ISLEM_TAR " +
                                " AND B.ISLEM_REF=A.ISLEM_REF ) AND B.IRSALIYE_NO IS NOT NULL"
                                , new object[] { SirketKod, Fat_Tar, Fat_Ref });
                            kaynakler = "";

                            Notes[Notes.Length - 1] = new NoteType() { Value = "Müşteri İrsaliye Numaraları" };
                            idx++;

                            while (db.Dr2.Read())
                            {
                                kaynakler = kaynakler + db.Dr2[0].ToString() + " - ";
                                if (idx % 7 == 0)
                                {
                                    Array.Resize(ref Notes, Notes.Length + 1);
                                	Notes[Notes.Length - 1] = new NoteType() { Value = kaynakler };
                                    idx++;
                                    kaynakler = "";
                                }

                            }


                            if (kaynakler.Length > 0)
                            {
                                Array.Resize(ref Notes, Notes.Length + 1);
                                Notes[Notes.Length - 1] = new NoteType() { Value = kaynakler };
                                idx++;
                                kaynakler = "";
                            }

                            db.Dr2.Close();

                        }
                        else if (anot[i] == "[MUSTERI_BAKIYE]")
                        {
                            // The customer balance text comes from EntegratorGenel.MusteriBakiye
                            // for this customer and invoice.
                            Notes[Notes.Length - 1] = new NoteType() { Value = EntegratorGenel.MusteriBakiye(SirketKod, takip_id, KullaniciKod, Sifre, must_kod, Fat_Tar, Fat_Ref) };

                        }

                        else if (anot[i] == "[FATURA_DIP_NOT]")
                        {
                            Notes[Notes.Length -1] = new NoteType() { Value = fatura_dip_not };

                        }
                        else if (anot[i] == "[FATURA_ETIKET]")
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = Fatura_Etiket };
                        }
                        else if (anot[i].IndexOf("[ALT_KON_ACENTE_ADI]") > -1)
                        {
                            // These keys may appear anywhere in the line. The first key tested
                            // that is found is replaced by its value, and the rest of the line is
                            // kept. A line holding two such keys has only the earlier-tested one
                            // replaced. [ALT_ALICI_GUMRUK] takes the destination customs text and
                            // [ALT_GONDERICI_AD] the sender name.
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_KON_ACENTE_ADI]", XALT_KON_ACENTE_ADI) };
                        }
                        else if (anot[i].IndexOf("[ALT_KON_GEMI_ADI]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_KON_GEMI_ADI]", XALT_KON_GEMI_ADI) };
                        }
                        else if (anot[i].IndexOf("[ALT_KON_BAYRAK_ULKE_KOD]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_KON_BAYRAK_ULKE_KOD]", XALT_KON_BAYRAK_ULKE_KOD) };
                        }
                        else if (anot[i].IndexOf("[ALT_KON_GEMI_SEFER_NO]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_KON_GEMI_SEFER_NO]", XALT_KON_GEMI_SEFER_NO) };
                        }
                        else if (anot[i].IndexOf("[ALT_KON_KONTEYNER_NO]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_KON_KONTEYNER_NO]", XALT_KON_KONTEYNER_NO) };
                        }
                        else if (anot[i].IndexOf("[ALT_KON_VARIS_LIMANI]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_KON_VARIS_LIMANI]", XALT_KON_VARIS_LIMANI) };
                        }
                        else if (anot[i].IndexOf("[ALT_KON_ACIKLAMA]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_KON_ACIKLAMA]", XALT_KON_ACIKLAMA) };
                        }
                        else if (anot[i].IndexOf("[ALT_KON_ACIKLAMA2]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_KON_ACIKLAMA2]", XALT_KON_ACIKLAMA2) };
                        }
                        else if (anot[i].IndexOf("[ALT_KON_BOOKING_NO]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_KON_BOOKING_NO]", XALT_KON_BOOKING_NO) };
                        }
                        else if (anot[i].IndexOf("[ALT_KON_ALIS_YERI]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_KON_ALIS_YERI]", XALT_KON_ALIS_YERI) };
                        }
                        else if (anot[i].IndexOf("[ALT_KON_TEMINATLI]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_KON_TEMINATLI]", XALT_KON_TEMINATLI) };
                        }
                        else if (anot[i].IndexOf("[ALT_ROTA]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_ROTA]", XALT_ROTA) };
                        }
                        else if (anot[i].IndexOf("[ALT_ALICI_AD]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_ALICI_AD]", XALT_ALICI_AD1) };
                        }
                        else if (anot[i].IndexOf("[ALT_GONDERICI_AD]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_GONDERICI_AD]", XALT_GONDEREN_AD1) };
                        }
                        else if (anot[i].IndexOf("[ALT_GONDEREN_ILILCE]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_GONDEREN_ILILCE]", XALT_GONDEREN_ILILCE) };
                        }
                        else if (anot[i].IndexOf("[ALT_GONDEREN_GUMRUK]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_GONDEREN_GUMRUK]", XALT_GONDEREN_GUMRUK) };
                        }
                        else if (anot[i].IndexOf("[ALT_ALICI_ILILCE]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_ALICI_ILILCE]", XALT_ALICI_ILILCE) };
                        }
                        else if (anot[i].IndexOf("[ALT_ALICI_GUMRUK]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_ALICI_GUMRUK]", XALT_GIDECEGI_GUMRUK) };
                        }
                        else if (anot[i].IndexOf("[ALT_MALIN_CINSI]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_MALIN_CINSI]", XALT_MALIN_CINSI) };
                        }
                        else if (anot[i].IndexOf("[ALT_PLAKA]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_PLAKA]", XALT_PLAKA) };
                        }
                        else if (anot[i].IndexOf("[ALT_DORSE_PLAKA]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_DORSE_PLAKA]", XALT_DORSE_PLAKA) };
                        }
                        else if (anot[i].IndexOf("[ALT_YAZILACAK_MIKTAR]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_YAZILACAK_MIKTAR]", XALT_YAZILACAK_MIKTAR) };
                        }
                        else if (anot[i].IndexOf("[ALT_MALIN_MIKTARI]") > -1)
                        {
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i].Replace("[ALT_MALIN_MIKTARI]", XALT_MALIN_MIKTARI) };
                        }
                        else
                        {

                            // A template line without a recognised key becomes a note unchanged,
                            // blank lines included.
                            Notes[Notes.Length - 1] = new NoteType() { Value = anot[i] };
                        }

                    }

                    // The amount in words follows the template notes, and the vehicle-based
                    // description, when non-empty, comes last.
                    Array.Resize(ref Notes, Notes.Length + 1);
                    Notes[Notes.Length - 1] = new NoteType() { Value = Tutar_Yazisi.Trim() };


                    if (line_desc.Length > 0)
                    {
                        Array.Resize(ref Notes, Notes.Length + 1);
                        Notes[Notes.Length - 1] = new NoteType() { Value = line_desc };
                    }

                    fatura.Note = Notes;


                    InvoiceInfo[] invoice = new InvoiceInfo[1];

                    MailingInformation[] Mailing = new MailingInformation[1];

                    // The e-archive notification mail goes to the customer's EARSIV_MAIL with PDF
                    // and XML attached. It is set for every record, whatever the scenario.
                    Mailing[0] = new MailingInformation()
                    {
                        To = Musteri_Eposta,
                        Subject = "E-Arşiv Faturası",
                        Attachment = new MailAttachmentInformation()
                        {
                            Pdf = true,
                            Xml = true
                        },
                        EnableNotification = true
                    };



                    NotificationInformation notifyInfo = new NotificationInformation();
                    notifyInfo.Mailing = Mailing;


                    // LocalDocumentId ties the service record back to EFATURA_NO. The delivery
                    // type follows the company EARSIV flag. FaturaTipi "H" sends as e-archive, and
                    // any other value sends as e-invoice.
                    invoice[0] = new InvoiceInfo
                    {

                        Invoice = fatura,

                        LocalDocumentId = db.Dr1["EFATURA_NO"].ToString(),

                        EArchiveInvoiceInfo = new EArchiveInvoiceInformation()
                        {
                            DeliveryType = ( ZarfAliciDurum == "E" ? InvoiceDeliveryType.Electronic : InvoiceDeliveryType.Paper),
                        },

                        Notification = notifyInfo

                         ,
                        Scenario = (FaturaTipi == "H" ? InvoiceScenarioChoosen.eArchive : InvoiceScenarioChoosen.eInvoice)


                    };                    



					// TargetCustomer is set, trimmed, only when an alias exists; otherwise the
					// document carries no receiving alias.
					if (DisMusteri_Alias.Trim() != "")
                    {
                        invoice[0].TargetCustomer = new ZaldaRia.Efatura.UyumSoft.CustomerInfo { Alias = DisMusteri_Alias.Trim() };
                    }


                    // Every document is validated first. A rejected one is counted as failed and
                    // logged with the serialized document and the response, and neither the send
                    // nor the preview happens for it.
                    FlagResponse dogrulama = client.ValidateInvoice(invoice[0].Invoice);
                    if (!dogrulama.IsSucceded)
                    {
                        toplamgonderilemeyen++;
                        EntegratorGenel.Durum_Mesaj_Update(fatura_no, "ERROR(8) Geçersiz Fatura" + dogrulama.Message.ToString(), KullaniciKod, Sifre, " giden " + CreateXML(invoice[0].Invoice) + " gelen " + CreateXML(dogrulama));
                    }
                    else if (!sadecekaydet)
                    {
                        // SendInvoice receives the one-element array. On failure both XML payloads
                        // are logged and the database is left unchanged.
                        InvoiceIdentitiesResponse gonderim = client.SendInvoice(invoice);
                        if (!gonderim.IsSucceded)
                        {
                            toplamgonderilemeyen++;
                            EntegratorGenel.Durum_Mesaj_Update(fatura_no, "ERROR(9) Fatura Gönderilemedi." + gonderim.Message, KullaniciKod, Sifre, "giden " + CreateXML(invoice) + " donen " + CreateXML(gonderim));
                        }
                        else
                        {
                            // Only the first identity in the response is read, matching the single
                            // invoice sent.
                            string guid = gonderim.Value[0].Id;
                            string gibNo = gonderim.Value[0].Number.ToString();
                            string senaryo = gonderim.Value[0].InvoiceScenario.ToString();
                            db.BeginTransaction();
                            try
                            {
                                string sql = "update KESILEN_FAT_SERI_TAKIP_TABLE  set SERI = :SERI, SIRA = :SIRA, EFATURA_GIB_NO = :EFATURA_GIB_NO, EFATURA_GUID = :EFATURA_GUID, EFATURA_DURUM = 2, EFATURA_DURUM_TAR = SYSDATE, EFATURA = 'E' where eFATURA_NO = :EFATURA_NO";
                                // Stores the returned number, the GUID and status 2, matching the
                                // row by EFATURA_NO. SERI is the first three characters, and SIRA
                                // is the nine characters from index 7 parsed as a number, so the
                                // number must be at least 16 characters long. For example,
                                // ABC1234000000042 gives SERI ABC and SIRA 42.
                                db.ExecuteQuery(sql, new object[] { gibNo.Substring(0, 3), Convert.ToInt64(gibNo.Substring(7, 9)), gibNo, guid.ToString(), fatura_no });
                                // When the service reports the e-archive scenario, the row is
                                // flagged as e-archive instead of e-invoice. The comparison is
                                // made on the lower-cased enum name.
                                if (senaryo.ToLower() == "earchive")
                                {
                                    sql = "update KESILEN_FAT_SERI_TAKIP_TABLE  set EARSIV = 'E' ,EFATURA = 'H' where eFATURA_NO = :EFATURA_NO";
                                    db.ExecuteQuery(sql, new object[] { fatura_no });
                                }
                            }
                            catch (Exception hata)
                            {
                                // A database error after a successful send rolls back the status
                                // update and counts the record as failed, even though the service
                                // has already accepted the document.
                                db.Rollback();
                                toplamgonderilemeyen++;
                                EntegratorGenel.Durum_Mesaj_Update(fatura_no, "ERROR(10)" + hata.Message, KullaniciKod, Sifre, hata.Message + " " + hata.StackTrace);
                                continue;
                            }
                            db.Commit();
                            // After commit, the sent document is fetched according to the company
                            // display type: 0 calls DownloadInvoiceData, 1 calls InvoiceDataUrl,
                            // and any other value calls neither. Both receive the number and the
                            // fixed argument "2".
                            if (GoruntuTuru == 0d)
                            {
                                DownloadInvoiceData(gibNo, "2", takip_id, xCorporateCode, xUserName, xPassword, SirketKod, KullaniciKod, Sifre);
                            }
                            if (GoruntuTuru == 1d)
                            {
                                InvoiceDataUrl(gibNo, "2", takip_id, xCorporateCode, xUserName, xPassword, SirketKod, KullaniciKod, Sifre);
                            }
                        }
                    }
                    else
                    {
                        // Save-only path: writes the document as UBL XML under the application's
                        // gecici folder and renders an HTML preview through a stylesheet.
                        // HttpContext.Current must be set, so this path works only inside a web
                        // request.
                        string klasor = HttpContext.Current.Server.MapPath("gecici/");
                        string xsltDosya = "";
                        string htmlDosya = "";
                        if (!Directory.Exists(klasor))
                        {
                            Directory.CreateDirectory(klasor);
                        }
                        htmlDosya = klasor + islem_tar.ToString("yyyyMMdd") + islem_ref + ".html";
                        // File names are the record date as yyyyMMdd followed by ISLEM_REF, with
                        // .xml or .html. The stylesheet file is Efatura.xslt or EArsiv.xslt,
                        // depending on FaturaTipi.
                        xsltDosya = klasor + (FaturaTipi != "H" ? "Efatura" : "EArsiv") + ".xslt";
                        string fname = klasor + islem_tar.ToString("yyyyMMdd") + islem_ref + ".xml";

                        // The stylesheet is fetched from the service only when no local copy
                        // exists. A watermark paragraph is inserted before </html> before it is
                        // saved, so later previews reuse the cached, already watermarked file.
                        if (!File.Exists(xsltDosya))
                        {
                            StringElementResponse xslt;
                            if (FaturaTipi != "H")
                            {
                                xslt = client.GetXsltView(XsltViewType.Invoice);
                            }
                            else
                            {
                                xslt = client.GetXsltView(XsltViewType.eArchiveDefaultInvoice);
                            }
                            xslt.Value = xslt.Value.Replace("</html>", "<p style=\"left:0;position: absolute !important; opacity: 0.4; display: inline; width: 850px; top: 175px; z-index: 999; text-align: center; outline: none; -webkit-transition: background 0.3s ease; -moz-transition: background 0.3s ease; -ms-transition: background 0.3s ease; -o-transition: background 0.3s ease; transition: background 0.3s ease; font-weight: bold; font-size: 92px; color: red;-ms-transform: rotate(-40deg);-webkit-transform: rotate(-40deg);transform: rotate(-40deg);\">Mali değeri yoktur</p>" + Environment.NewLine + "</html>");
                            File.WriteAllText(xsltDosya, xslt.Value);
                        }


                        InvoiceType faturaGonder = invoice[0].Invoice;

                        XmlDocument xdoc = new XmlDocument();

                        // The serializer writes the InvoiceType with the listed UBL, signature and
                        // schema prefixes declared on the root. The output is loaded into an
                        // XmlDocument so a schemaLocation attribute can be added.
                        XmlSerializer xsSubmit = new XmlSerializer(faturaGonder.GetType());

                        XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                        ns.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                        ns.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                        ns.Add("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
                        ns.Add("cctc", "urn:un:unece:uncefact:documentation:2");
                        ns.Add("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
                        ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                        ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                        ns.Add("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
                        ns.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");
                        ns.Add("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");

                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            xsSubmit.Serialize(memoryStream, faturaGonder, ns);
                            memoryStream.Position = 0;

                            xdoc.Load(memoryStream);
                        }
                        XmlAttribute xa = xdoc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
                        xa.Value = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2 UBL-Invoice-2.1.xsd";
                        xdoc.DocumentElement.SetAttributeNode(xa);

                        string xml = xdoc.InnerXml;
                        // XmlSerializer names the root after the class, so the text is rewritten
                        // to an Invoice element with the UBL Invoice-2 default namespace and
                        // reloaded. Both the opening and closing tags must be replaced for the XML
                        // to stay well formed.
                        xml = xml.Replace("<InvoiceType", "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" ");
                        xml = xml.Replace("</InvoiceType", "</Invoice");


                        xdoc.InnerXml = xml;

                        // An existing XML for the same record is deleted together with its HTML,
                        // so the preview is regenerated from the current data.
                        if (File.Exists(fname))
                        {
                            File.Delete(htmlDosya);
                            File.Delete(fname);
                        }

                        xdoc.Save(fname);

                        // A rendering failure returns at once with the exception text. Records
                        // after this one are not processed, and no summary is written.
                        try
                        {
                            efaturagoster(htmlDosya, fname, xsltDosya);
                        }
                        catch (Exception hata)
                        {
                            db.ConnectionClose();
                            db.Dispose();
                            return new UGEntSonuc(takip_id, hata.Message + "  " + hata.StackTrace, false);
                        }
                    }
                }

            #endregion

                // The connection opened by the login is closed and disposed once the loop has
                // handled every record.
                db.ConnectionClose();
                db.Dispose();

                bool durum = true;
                string bildiri = "";
                // Success is reported as false only when every record read failed to send. For
                // example, 3 records with 1 failure give the partial message. toplamgonderilemeyen
                // is increased for a record skipped by an error, failing validation, or failing
                // to be sent or stored.
                if (toplamkayit == toplamgonderilemeyen)
                {
                    durum = false;
                    bildiri = "Faturalar Gönderilemedi";
                }
                else if (toplamgonderilemeyen > 0)
                    bildiri = "Faturalar Kısmi Gönderildi";
                else
                    bildiri = "Faturalar Gönderildi";
                // The summary is logged under takip_id with the status argument "2" and also
                // returned, both followed by the invoice reference and the date formatted as
                // dd/MM/yyyy.
                EntegratorGenel.sonuc_yaz(takip_id, "2", bildiri + " [" + Fat_Ref + "-" + Fat_Tar.ToString("dd/MM/yyyy") + "]", KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, bildiri + " [" + Fat_Ref + "-" + Fat_Tar.ToString("dd/MM/yyyy") + "]", durum);
            }
        }

    }
}
