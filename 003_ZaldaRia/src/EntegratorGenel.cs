/*
 * Static helpers for an Oracle-backed invoicing flow. MusteriBakiye, sonuc_yaz, mesaj_yaz and
 * Durum_Mesaj_Update each open their own session through UGDB.OracleLogin with the caller's
 * credentials, run one query or write, then close it. On a failed login the first two record the
 * error through mesaj_yaz. The table methods instead take an open LorsaLin.Database and share
 * TEMP_VERGI_PK_TABLE, a session-scoped temporary table, so they must run on the same connection
 * in order: create it, fill it with insert_temp_Vergi_PK_Table, then sync the permanent table with
 * insert_musteri_Vergi_PK_Table and Update_Musteri_Vergi_PK_Table. The remaining helpers build
 * XML, spell amounts in words and send mail.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Configuration;
using System.Net.Mail;
using System.Text;
using System.Xml;
using System.ServiceModel;


using System.Security.Authentication;
using System.Net.Security;
using System.Web;

using CollectApiReturn;
using LorsaLin.Genel;

using LorsaLin;

namespace ZaldaRia
{
    class EntegratorGenel
    {


        /// <summary>
        /// Builds the balance as of FatTar. The latest statement on or before FatTar supplies the
        /// opening borc and alacak, and every movement after that statement date up to FatTar is
        /// added. Returns "" if login fails. Example: opening borc 1000 and alacak 200, then
        /// movements of 500 with BA='B' and 300 with BA='A', give 500 - 300 + (1000 - 200) = 1000,
        /// printed as 1,000.00 with culture-dependent separators.
        /// </summary>
        public static string MusteriBakiye(int SirketKod, string id, string KullaniciKod, string Sifre, 
                                        string MustKod, DateTime FatTar, string FatRef)
        {

            LorsaLin.Database db = new LorsaLin.Database();

           

            // Oracle login

            string err = UGDB.OracleLogin(ref db, KullaniciKod, Sifre);

            // OracleLogin signals failure by returning a non-empty message; an empty string means
            // the session is ready.
            if (err.Length > 0)
            {
                db.Rollback();

                mesaj_yaz(id, "HATA : " + err, KullaniciKod, Sifre);

                return "";
            }

            double toplam_alacak = 0, toplam_borc = 0, devir_borc =0 , devir_alacak = 0;
            string str;

            db.Dr1 = db.SetQuery(" SELECT MAX(EKSTRE_TARIH) FROM EKSTRE_TABLE "
                                 + " WHERE SIRKET_KOD= :SIRKET_KOD AND MUST_KOD= :MUST_KOD "
                                 + " AND EKSTRE_TARIH<= :TARIH ",SirketKod,MustKod,FatTar);
            db.Dr1.Read();

            // MinValue stays as the marker for "no statement found", because MAX over no rows
            // still returns one row holding NULL.
            DateTime devirTarih = DateTime.MinValue;
            
            if (db.Dr1[0] != DBNull.Value)
                devirTarih = Convert.ToDateTime(db.Dr1[0]);

            db.Dr1.Close();

            // Devirleri Gormez ise sifirla
            if (devirTarih > DateTime.MinValue)
	        { 

               // Reads the opening totals from the statement on exactly that date; a NULL column
               // leaves that opening amount at zero.
               db.Dr1 = db.SetQuery(" SELECT EKSTRE_BORC,EKSTRE_ALACAK FROM EKSTRE_TABLE "
                                 + " WHERE SIRKET_KOD= :SIRKET_KOD AND MUST_KOD= :MUST_KOD "
                                 + " AND EKSTRE_TARIH= :TARIH ",SirketKod,MustKod,devirTarih);
               db.Dr1.Read();

                if (db.Dr1["EKSTRE_BORC"] != DBNull.Value)
                    devir_borc = Convert.ToDouble(db.Dr1["EKSTRE_BORC"]);
                
                if (db.Dr1["EKSTRE_ALACAK"] != DBNull.Value)
                    devir_alacak = Convert.ToDouble(db.Dr1["EKSTRE_ALACAK"]);
		    }

                db.Dr1 = db.SetQuery(" SELECT NVL(SUM(DECODE(BA,'B',TUTAR,0)),0) TOPLAM_BORC,"
                                   + " NVL(SUM(DECODE(BA,'A',TUTAR,0)),0) TOPLAM_ALACAK FROM HAREKET_TABLE " 
                                   + " WHERE SIRKET_KOD= :SIRKET_KOD AND MUST_KOD= :MUST_KOD " 
                                   + " AND ISLEM_TAR> nvl( :BAS_TAR ,to_date('01/01/0001','dd/mm/yyyy')) " 
                                   + " AND ISLEM_TAR<= :BIT_TAR ",SirketKod, MustKod, devirTarih, FatTar);
                db.Dr1.Read();

                toplam_alacak = Convert.ToDouble(db.Dr1["TOPLAM_ALACAK"]);
                toplam_borc = Convert.ToDouble(db.Dr1["TOPLAM_BORC"]);
                db.Dr1.Close();
                db.ConnectionClose();
                db.Dispose();
            


            double bakiye = toplam_borc - toplam_alacak + (devir_borc - devir_alacak);

            str = FatTar.ToString("dd/MM/yyyy") + " Tarihli Bakiyeniz :" + bakiye.ToString("#,##0.00") + " TL dir ";
            
            return str;
                         
        


        }




        /// <summary>
        /// Writes one row to efatura_sonuc_table with sonuc fixed at 1, the database time and the
        /// caller's code as op_id. It returns false only when login fails, after logging the error
        /// through mesaj_yaz with the same credentials.
        /// </summary>
        public static bool sonuc_yaz(string id, string tip, string aciklama, string KullaniciKod, string Sifre)
        {
            LorsaLin.Database db = new LorsaLin.Database();

            // Oracle login

            string err = UGDB.OracleLogin(ref db, KullaniciKod, Sifre);

            if (err.Length > 0)
            {
                db.Rollback();

                mesaj_yaz(id, "HATA : " + err, KullaniciKod, Sifre);

                return false;
            }

            // The text is cut to 100 characters first, then single quotes become spaces, which
            // keeps the length; a null aciklama throws here.
            if (aciklama.Length > 100)
                aciklama = aciklama.Substring(0, 100);

            aciklama = aciklama.Replace("'", " ");

            db.BeginTransaction();

            db.ExecuteQuery("insert into efatura_sonuc_table( id, tip, tarih, sonuc, aciklama, op_id ) " +
                            " Values( :ID , :TIP , SYSDATE , :SONUC , :ACIKLAMA , :OP_ID )", id, tip, 1, aciklama, KullaniciKod);

            db.Commit();
            db.ConnectionClose();
            db.Dispose();

            return true;
        }




        /// <summary>
        /// Inserts one entry into efatura_hata_table in its own session and transaction; when login
        /// fails it returns false without writing anything.
        /// </summary>
        public static bool mesaj_yaz(string id, string mesaj, string KullaniciKod, string Sifre)
        {
            LorsaLin.Database db = new LorsaLin.Database();

            // Oracle login

            string err = UGDB.OracleLogin(ref db, KullaniciKod, Sifre);

            if (err.Length > 0)
            {
                db.Rollback();

                return false;
            }

            // A blank or whitespace-only id is replaced by the local time as yyyyMMddHHmmss, so
            // every row gets a non-empty key; a null id throws on Trim.
            if (id.Trim() == "")
            {
               id = String.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
            }

            if (mesaj.Length > 4000)
                mesaj = mesaj.Substring(0, 4000);

            mesaj = mesaj.Replace("'", " ");

            db.BeginTransaction();
            db.ExecuteQuery("insert into efatura_hata_table( id, tarih, mesaj, op_id ) " +
                            " Values( :ID , SYSDATE , :MESAJ , :OP_ID )", id.Trim(), mesaj, KullaniciKod);

            db.Commit();
            db.ConnectionClose();
            db.Dispose();

            return true;
        }


        /// <summary>
        /// Sets EFATURA_DURUM to 5, stamps EFATURA_DURUM_TAR with SYSDATE and stores the message on
        /// every kesilen_fat_seri_takip_table row with that eFATURA_NO. It still returns true when
        /// no row matches.
        /// </summary>
        public static bool Durum_Mesaj_Update(string fatura_no, string hataack, string KullaniciKod, string Sifre, string ekaciklama)
        {

            LorsaLin.Database db = new LorsaLin.Database();

            // Oracle login
            string err = UGDB.OracleLogin(ref db, KullaniciKod, Sifre);

            if (err.Length > 0)
            {
                db.Rollback();            
                return false;
            }

            if (hataack.Length > 4000)
                hataack = hataack.Substring(0, 4000);

            hataack = hataack.Replace("'", " ");
            db.BeginTransaction();
            string sorgu;

            sorgu = "update kesilen_fat_seri_takip_table "
                    + " set EFATURA_DURUM_TAR = SYSDATE, EFATURA_DURUM = 5, "
                    + " EFATURA_DURUM_MESAJ = :MESAJ where eFATURA_NO = :FATURA_NO ";

            db.ExecuteQuery(sorgu, hataack, fatura_no);

            db.Commit();
            db.ConnectionClose();
            db.Dispose();

            return true;
        }

        /// <summary>
        /// Creates a namespaced element whose text is value. The attribute is added only when both
        /// its name and its value are non-empty. Setting InnerText escapes markup characters
        /// instead of parsing them.
        /// </summary>
        public static XmlNode createNodeWithValue(XmlDocument xmlDoc, string prefix, string name, string nameSpace, string value, string xmlAttributeName, string xmlAttributeValue)
        {
            XmlElement node = xmlDoc.CreateElement(prefix, name, nameSpace);

            if (xmlAttributeName != "" && xmlAttributeValue != "")
            {
                XmlAttribute att =  xmlDoc.CreateAttribute(xmlAttributeName);
                node.SetAttributeNode(att);

                att.Value = xmlAttributeValue;

            }

            node.InnerText = value;
            return node;
        }

        public static XmlNode createNodeWithValue(XmlDocument xmlDoc, string prefix, string name, string nameSpace, string value)
        {
            XmlNode node = xmlDoc.CreateElement(prefix, name, nameSpace);
            node.InnerText = value;
            return node;

        }




        /// <summary>
        /// Sends only when the MailGonder setting is "E". The SirketAdi value is put in front of
        /// both subject and body, and the from address also serves as the login for the SMTP host.
        /// Returns true whether or not mail was sent.
        /// </summary>
        public static bool Mail_Gonder(string Subject, string Body)
        {
            if (ConfigurationSettings.AppSettings["MailGonder"] == "E")
            {
                string SirketAdi = ConfigurationSettings.AppSettings["SirketAdi"];
                string from = ConfigurationSettings.AppSettings["FromMailAdres"];
                string to = ConfigurationSettings.AppSettings["ToMailAdresler"];
                string sifre = ConfigurationSettings.AppSettings["Sifre"];
                string smtphost = ConfigurationSettings.AppSettings["Host"];

                Subject = SirketAdi + " Şirketinde " + Subject;

                Body = SirketAdi + " Şirketinde " + Body;

                Fonksionlar.SendMail(from, sifre, smtphost, from, to, Subject, Body, System.Net.Mail.MailPriority.High, false);
            }

            return true;

        }



        /// <summary>
        /// Spells the amount in words from the tables below. The integer part is left-padded to 18
        /// digits and read in six groups of three, each giving hundreds, tens and units words plus
        /// its scale word from binler. Example, 1234.50 with DOVIZ "TRY": groups "001" and "234"
        /// give BİN and İKİYÜZOTUZDÖRT, then " TL ", then the kuruş "50" gives ELLİ, so the result
        /// is "YALNIZ :BİNİKİYÜZOTUZDÖRT TL ELLİ Krş.".
        /// </summary>
        public static string YaziyaCevir(decimal tutar, string DOVIZ)
        {
            // F2 always yields two decimals; the comma replace covers cultures with a comma
            // decimal separator, so the split on '.' works either way.
            string tutarStr1 = tutar.ToString("F2").Replace(',', '.');

            string tutarStr = tutarStr1.Substring(0, tutarStr1.IndexOf('.'));
            string krsStr = tutarStr1.Substring(tutarStr1.IndexOf('.') + 1, 2);

            string str = "";
            string[] birler = { "", "BİR", "İKİ", "ÜÇ", "DÖRT", "BEŞ", "ALTI", "YEDİ", "SEKİZ", "DOKUZ" };
            string[] onlar = { "", "ON", "YİRMİ", "OTUZ", "KIRK", "ELLİ", "ALTMIŞ", "YETMİŞ", "SEKSEN", "DOKSAN" };
            string[] binler = { "KATRİLYON", "TRİLYON", "MİLYAR", "MİLYON", "BİN", "" };
            int grupSayisi = 6;

            tutarStr = tutarStr.PadLeft(grupSayisi * 3, '0');
            for (int i = 0; i < grupSayisi * 3; i += 3)
            {
                string tmpStr = "";
                if (tutarStr.Substring(i, 1) != "0") tmpStr = tmpStr + birler[Convert.ToInt32(tutarStr.Substring(i, 1))] + "YÜZ";
                if (tmpStr == "BİRYÜZ") tmpStr = "YÜZ";
                tmpStr = tmpStr + onlar[Convert.ToInt32(tutarStr.Substring(i + 1, 1))];
                tmpStr = tmpStr + birler[Convert.ToInt32(tutarStr.Substring(i + 2, 1))];
                // An all-zero group adds nothing, not even its scale word, so 1000000 gives
                // BİRMİLYON with nothing for the lower groups.
                if (tmpStr != "") tmpStr = tmpStr + binler[i / 3];
                // Only a thousands group of exactly 1 drops BİR: 1000 gives BİN, while 101000
                // gives YÜZBİRBİN.
                if (tmpStr == "BİRBİN") tmpStr = "BİN";
                str = str + tmpStr;
            }
            // The currency is appended only when the integer part produced words, and TRY is shown
            // as TL, so a zero integer part has no currency word.
            if (str != "") str = str + " " + DOVIZ.Replace("TRY", "TL") + " ";

            // n records the length before the kuruş words, so the later comparison tells whether
            // any were added; 0.00 ends as "YALNIZ :SIFIR Krş.".
            int n = str.Length;

            if (krsStr.Substring(0, 1) != "0") str = str + onlar[Convert.ToInt32(krsStr.Substring(0, 1))];
            if (krsStr.Substring(1, 1) != "0") str = str + birler[Convert.ToInt32(krsStr.Substring(1, 1))];

            if (str.Length > n) str = str + " Krş.";
            else str = str + "SIFIR Krş.";

            return "YALNIZ :" + str;

             
        }




        /// <summary>
        /// Drops any TEMP_VERGI_PK_TABLE listed in all_objects and recreates it as a global
        /// temporary table. ON COMMIT PRESERVE ROWS keeps its rows through the commits done by the
        /// later insert and update steps until the session ends. Errors from CREATE are swallowed,
        /// and it always returns true.
        /// </summary>
        public static bool Create_temp_Vergi_PK_Table(LorsaLin.Database db)
        {
            db.Dr1 = db.SetQuery("select * from all_objects where object_name = 'TEMP_VERGI_PK_TABLE'");

            if (db.Dr1.HasRows)
            {
                db.Dr1.Close();
                drop_temp_Vergi_PK_Table(db);
            }
            db.Dr1.Close();

            try
            {
                string str = "CREATE GLOBAL TEMPORARY TABLE TEMP_VERGI_PK_TABLE( " +
                             " vergi_no nvarchar2(11), " +
                             " vergi_pk nvarchar2(200), " +
                             " aciklama nvarchar2(200), " +
                             " efatura_gecis_tar date " +
                             ") ON COMMIT PRESERVE ROWS";

                db.ExecuteQuery(str);
            }

            catch (Exception) { }

            return true;
        }

        /// <summary>
        /// Works only when the company's GELEN_EFATURA_MUHASEBE flag is "E". It looks for the
        /// sender among customers by tax number, falls back to a name match, and calls
        /// GELEN_FATURA_MUHASEBELESTIR only when exactly one customer matches. Always returns "Ok",
        /// including when nothing was done.
        /// </summary>
        public static string OtomatikMuhasebe(LorsaLin.Database db, int SirketKod, string VergiNo, string FaturaKesen, string FatNo)
        {
            int SatirSayisi;
            DbCommand pc;
            string MUST_KOD = "";

            db.Dr1 = db.SetQuery("select GELEN_EFATURA_MUHASEBE from sirket_tanim_table where sirket_kod= :sirket_kod", new object[] { SirketKod });

            if (db.Dr1.HasRows)
            {
               db.Dr1.Read();

               if (db.Dr1["GELEN_EFATURA_MUHASEBE"].ToString() == "E")
               {
                   db.Dr1.Close();

                   // Vergi No Ile Musteri
                   db.Dr1 = db.SetQuery("SELECT COUNT(*) ADET ,MAX(MUST_KOD) MUST_KOD "
                                      + "FROM MUST_TANIM_TABLE WHERE SIRKET_KOD= :SIRKET_KOD "
                                      + "AND LPAD(VERGI_NO,11,'0')=LPAD( :VERGI_NO,11,'0')", SirketKod, VergiNo);


                   // Both sides are padded with zeros to 11 characters, so "123" and "00000000123"
                   // count as the same tax number; MAX(MUST_KOD) supplies the code when exactly
                   // one row matched.
                   db.Dr1.Read();

                   SatirSayisi = Convert.ToInt16(db.Dr1["ADET"]);
                   MUST_KOD = db.Dr1["MUST_KOD"].ToString();

                   db.Dr1.Close();

                   // The name search runs only when no tax number matched, so two or more
                   // tax-number matches skip both the search and the posting. A row matches when
                   // BENZERMI returns at least 99 for the uppercased FaturaKesen against UZUN_AD1
                   // and UZUN_AD2 joined by a space.
                   if (SatirSayisi == 0)
               	   {
                      // Ticari unvan ile Musteri
                       db.Dr1 = db.SetQuery("SELECT COUNT(*) ADET ,MAX(MUST_KOD) MUST_KOD "
                                          + "FROM MUST_TANIM_TABLE WHERE SIRKET_KOD= :SIRKET_KOD "
                                          + "AND BENZERMI( :ISIM , UZUN_AD1||' '||UZUN_AD2 )>=99", SirketKod, FaturaKesen.ToUpper());

                       db.Dr1.Read();

                       SatirSayisi = Convert.ToInt16(db.Dr1["ADET"]);
                       MUST_KOD = db.Dr1["MUST_KOD"].ToString();

                       db.Dr1.Close();
               	   }

                   // Firma Tespit edildi
                   if (SatirSayisi == 1)
                   {
                       // No transaction is begun or committed here, so the caller decides whether
                       // the procedure's work is kept.
                       pc = db.NewSp();
                       pc.CommandType = CommandType.StoredProcedure;

                       db.SpParameterAdd(ref pc, "PSIRKET_KOD", SirketKod, LorsaLin.Database.FParameterType.Number);
                       db.SpParameterAdd(ref pc, "PVERGI_NO", VergiNo, LorsaLin.Database.FParameterType.String);
                       db.SpParameterAdd(ref pc, "PFATURA_NO", FatNo, LorsaLin.Database.FParameterType.String);
                       db.SpParameterAdd(ref pc, "PESLENECEK_MUST_KOD", MUST_KOD, LorsaLin.Database.FParameterType.String);

                       db.SpExec(ref pc,"GELEN_FATURA_MUHASEBELESTIR");
                   }                   
               }
               else
                   db.Dr1.Close();
                            
            }
            else
                db.Dr1.Close();

            return "Ok";
        }


        /// <summary>
        /// Adds one row to the temporary table on the caller's connection without committing.
        /// eFaturaTarihi must be text in yyyy/mm/dd form for to_date, and aciklama gets the same
        /// 100-character cut and quote replacement as sonuc_yaz.
        /// </summary>
        public static bool insert_temp_Vergi_PK_Table(LorsaLin.Database db, string vergi_no, string vergi_pk, string aciklama, string eFaturaTarihi)
        {
            if (aciklama.Length > 100)
                aciklama = aciklama.Substring(0, 100);

            aciklama = aciklama.Replace("'", " ");

           string str = "insert into TEMP_VERGI_PK_TABLE( vergi_no, vergi_pk, aciklama, EFATURA_GECIS_TAR ) " + 
                        " values( :vergi_no , :vergi_pk , :aciklama ,to_date( :EFATURA_GECIS_TAR ,'yyyy/mm/dd') )";

            db.ExecuteQuery(str, vergi_no, vergi_pk, aciklama, eFaturaTarihi);

            return true;
        }

        /// <summary>
        /// Copies distinct temporary rows whose vergi_no and vergi_pk pair has no live row
        /// (silme_tarih null), stamped with SYSDATE, and commits. A pair that was marked deleted
        /// earlier is therefore inserted again as a new row.
        /// </summary>
        public static bool insert_musteri_Vergi_PK_Table(LorsaLin.Database db)
        {
            db.BeginTransaction();
            string str = "insert into musteri_vergi_pk_table( vergi_no, vergi_pk, aciklama, EFATURA_GECIS_TAR, INSERT_TARIH ) "
                       + " select distinct vergi_no, vergi_pk, aciklama, EFATURA_GECIS_TAR,SYSDATE from TEMP_VERGI_PK_TABLE m "
                       + " where not exists( select 1 from musteri_vergi_pk_table d "
                       + " where d.vergi_no = m.vergi_no "
                       + " and d.vergi_pk = m.vergi_pk "
                       + " and d.silme_tarih is null) ";

            db.ExecuteQuery(str);
            db.Commit();

            return true;
        }


        /// <summary>
        /// The reverse step: live rows whose pair is absent from the temporary table get
        /// SILME_TARIH set, and the change is committed. An empty temporary table marks every live
        /// row.
        /// </summary>
        public static bool Update_Musteri_Vergi_PK_Table(LorsaLin.Database db)
        {
            db.BeginTransaction();
            string str;

            str = " UPDATE MUSTERI_VERGI_PK_TABLE M "
                + " SET M.SILME_TARIH = SYSDATE "
                + " WHERE NOT EXISTS (SELECT 1 FROM TEMP_VERGI_PK_TABLE M2 "
                + " WHERE M2.VERGI_NO = M.VERGI_NO "
                + " AND M2.VERGI_PK = M.VERGI_PK) "
                + " AND M.SILME_TARIH IS NULL ";

            db.ExecuteQuery(str);
            db.Commit();

            return true;
        }


        /// <summary>
        /// Returns the invoice's GUID, creating it on first use. If no row for the company, branch,
        /// customer, date and reference has an EFATURA_GUID, a new one is written to all those rows
        /// and committed; otherwise the stored value is read. Repeated calls therefore return the
        /// same value, and if several distinct values exist, the first row read wins.
        /// </summary>
        public static string GUID_Kontrol(LorsaLin.Database db, string pKod, string pSube, string pMustKod, string pEkno, DateTime pTarih, string pIslemRef)
        {
            db.Dr3 = db.SetQuery("SELECT DISTINCT B.EFATURA_GUID " +
                                 " FROM  KESILEN_FAT_SERI_TAKIP_TABLE B " +
                                 " WHERE B.SIRKET_KOD =:KOD " +
                                 " and B.SUBE_KOD= :SUBE " +
                                 " and B.MUST_KOD =:MUST_KOD " +
                                 " and B.ISLEM_TAR =:FAT_TARIH " +
                                 " and B.ISLEM_REF =:FAT_REF " +
                                 " AND B.EFATURA_GUID IS NOT NULL", pKod, pSube, pMustKod, pTarih, pIslemRef);

            string guid;
            if (!db.Dr3.HasRows)
            {
                // GUID olusturulup insert edilecek
                guid = System.Guid.NewGuid().ToString();
                db.BeginTransaction();

                string Sorgu;

                Sorgu = " UPDATE KESILEN_FAT_SERI_TAKIP_TABLE B "
                    + " SET EFATURA_GUID= :EFATURA_GUID "
                    + " WHERE B.SIRKET_KOD =:KOD "
                    + " and B.SUBE_KOD = :SUBE "
                    + " and B.MUST_KOD = :MUST_KOD "
                    + " and B.ISLEM_TAR = :FAT_TARIH "
                    + " and B.ISLEM_REF = :FAT_REF ";

                db.ExecuteQuery(Sorgu, guid, pKod, pSube, pMustKod, pTarih, pIslemRef);
                db.Commit();


            }
            else
            {
                // GUID varsa db'den okunup gonderilecek
                db.Dr3.Read();
                guid = db.Dr3["EFATURA_GUID"].ToString();
            }

            db.Dr3.Close();

            return guid;
        }


        /// <summary>
        /// Truncates before dropping so the session's rows are emptied first. Errors from either
        /// statement are swallowed, and true is always returned.
        /// </summary>
        public static bool drop_temp_Vergi_PK_Table(LorsaLin.Database db)
        {
            try
            {
                string str = "TRUNCATE TABLE TEMP_VERGI_PK_TABLE";

                db.ExecuteQuery(str);
                str = "DROP TABLE TEMP_VERGI_PK_TABLE";

                db.ExecuteQuery(str);
            }
            catch (Exception) { }

            return true;
        }




        /// <summary>
        /// Reindents an XML string through XmlDocument and an indented XmlTextWriter over a memory
        /// stream; malformed input returns "". With XmlResolver null, no external resources are
        /// fetched while loading.
        /// </summary>
        public static string BeautifyXML(string XML)
        {
            string result = "";
            System.IO.MemoryStream mStream = new System.IO.MemoryStream();
            System.Xml.XmlTextWriter writer = new XmlTextWriter(mStream, Encoding.UTF8);
            System.Xml.XmlDocument document = new XmlDocument();
            document.XmlResolver = null;

            try
            {
                // Load the XmlDocument with the XML.
                document.LoadXml(XML);

                writer.Formatting = System.Xml.Formatting.Indented;
                // Write the XML into a formatting XmlTextWriter
                document.WriteContentTo(writer);
                writer.Flush();
                mStream.Flush();
                // Have to rewind the MemoryStream in order to read its contents.
                mStream.Position = 0;

                // Read MemoryStream contents into a StreamReader.
                System.IO.StreamReader sReader = new System.IO.StreamReader(mStream);

                // Extract the text from the StreamReader.
                result = sReader.ReadToEnd();
            }
            catch (System.Xml.XmlException)
            {
                // Return nothing
            }

            writer.Close();
            mStream.Close();

            return result;
        }
    }
}
