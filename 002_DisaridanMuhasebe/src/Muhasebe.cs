/*
 * Posts customer accounts, sales invoices and cash collections into an accounting database through
 * one shared Database object, d1. DatabaseBaglan replaces d1 with a SQL Server connection built
 * from ConnectionString and opens it, so it must run before the query methods and DatabaseKapat
 * after them. CariKodBul turns a tax number into a customer account. FaturaKesimYarat and
 * NakitTahsilatYarat open a transaction, draw new reference numbers from RefNoBul, find the
 * account through CariKodBul, write linked header and line rows, then commit, or roll back on any
 * exception. Failures come back in the returned result objects with Sucsess false, an error code
 * and the exception text, rather than being thrown.
 */
using System;
using System.Configuration;
using Lorrimex.Main;
using LorsaLin;

namespace DisaridanMuhasebe
{
    public class Muhasebe
    {
        private string _ConnectionType;
        private string _ConnectionString;
        /// <summary>
        /// Shared by every method here. Its single Dr1 reader slot is reused by each SetQuery, so
        /// the shown methods close Dr1 after reading and before issuing the next command on d1.
        /// </summary>
        public Database d1;
        /// <summary>
        /// d1 is replaced by DatabaseBaglan, so this instance is not the one used for the queries
        /// once a connection is opened.
        /// </summary>
        public Muhasebe()
        {
            d1 = new Database();
        }

        /// <summary>
        /// Only stores the two settings. No connection is opened until DatabaseBaglan is called.
        /// </summary>
        public Muhasebe(string connectionType, string connectionString)
        {
            d1 = new Database();
            this.ConnectionString = connectionString;
            this.ConnectionType = connectionType;


        }



        /// <summary>
        /// Expects digits in year-month-day order with no separators: characters 0-3 are the year,
        /// 4-5 the month and 6-7 the day, and anything after the eighth character is ignored. A
        /// string shorter than eight characters makes Substring throw; non-digits make
        /// Convert.ToInt16 throw. The invoice and collection methods call this inside their try
        /// blocks, so a bad date ends in their rollback.
        /// </summary>
        public DateTime TarihOlustur(string ptarih)
        {


            return new DateTime(Convert.ToInt16(ptarih.Substring(0, 4)), Convert.ToInt16(ptarih.Substring(4, 2)), Convert.ToInt16(ptarih.Substring(6, 2)));
        }

        public string ConnectionType
        {
            get
            {
                return _ConnectionType;
            }
            set
            {
                _ConnectionType = value;
            }
        }
        /// <summary>
        /// Read by DatabaseBaglan when it builds the SQL Server connection, so it must be set
        /// before that call.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return _ConnectionString;
            }
            set
            {
                _ConnectionString = value;
            }
        }

        /// <summary>
        /// Sucsess starts true and is only turned false by an exception from building or opening
        /// the connection. The error code SNKMUHDB00 marks connection failures, and Error carries
        /// the message plus the stack trace.
        /// </summary>
        public LorrimexReturn DatabaseBaglan()
        {

            LorrimexReturn result = new LorrimexReturn();
            result.Sucsess = true;
            try
            {
                d1 = new Database(Database.FProviderType.SqlServer, this.ConnectionString);
                d1.ConnectionOpen();
            }
            catch (Exception ex)
            {
                result.Sucsess = false;
                result.ErrorNo = "SNKMUHDB00";
                result.ErrorMessage = "DataBase Bağlantısı";
                result.Error = ex.Message + " " + ex.StackTrace;
            }
            return result;
        }

        /// <summary>
        /// Closes whatever connection d1 currently holds. Any exception is returned under code
        /// SNKMUHDB01 instead of being thrown.
        /// </summary>
        public LorrimexReturn DatabaseKapat()
        {
            LorrimexReturn result = new LorrimexReturn();
            result.Sucsess = true;
            try
            {

                d1.ConnectionClose();
            }
            catch (Exception ex)
            {
                result.Sucsess = false;
                result.ErrorNo = "SNKMUHDB01";
                result.ErrorMessage = "DataBase Kapanış Hatası";
                result.Error = ex.Message + " " + ex.StackTrace;
            }
            return result;
        }

        /// <summary>
        /// Result fields are filled only when a card matches; otherwise they keep the defaults of
        /// CariKodBulResult while Sucsess is still true. Callers therefore test CariKod, not
        /// Sucsess, to detect an unknown tax number.
        /// </summary>
        public CariKodBulResult CariKodBul(string VergiNo)
        {
            CariKodBulResult result = new CariKodBulResult();


            try
            {
                // Both sides are normalised to 11 characters so spacing and missing leading zeros
                // don't prevent a match. For example, "123 4567 890" becomes "1234567890" and then
                // "01234567890". On the SQL side, spaces are removed from CARVERHESNO, eleven
                // zeros are prefixed, and the rightmost 11 are kept. PadLeft never shortens, so an
                // input longer than 11 characters after removing spaces cannot equal the
                // 11-character SQL value.
                d1.Dr1 = d1.SetQuery(@"select CARKOD,CARUNVAN,CARUNVAN2,CARVERDAIRE,CARVERHESNO from CARKART WHERE RIGHT('00000000000'+REPLACE(CARVERHESNO,' ',''),11)= @VERGI_NO", new object[] { VergiNo.Replace(" ","").PadLeft(11,'0') });

                // Only the first row is read when several cards share the tax number.
                if (d1.Dr1.HasRows == true)
                {
                    d1.Dr1.Read();
                    result.CariKod = d1.Dr1["CARKOD"].ToString();
                    result.Unvan = d1.Dr1["CARUNVAN"].ToString();
                    result.Unvan2 = d1.Dr1["CARUNVAN2"].ToString();
                    result.VergiDaire = d1.Dr1["CARVERDAIRE"].ToString();
                    result.VergiNo = d1.Dr1["CARVERHESNO"].ToString();

                }
                d1.Dr1.Close();
                result.Sucsess = true;
            }
            catch (Exception ex)
            {
                result.Sucsess = false;
                result.ErrorNo = "SNKMUH0000";
                result.ErrorMessage = "Bilinmeyen Hata CariKodBul";
                result.Error = ex.Message + " " + ex.StackTrace;
            }

            return result;
        }

        /// <summary>
        /// Builds the next account code under the AnaHesapNo prefix. Then, in one transaction, it
        /// inserts the ledger account (MUHHESAP), the customer card (CARKART) and its address
        /// (ADRESLER), all keyed by that code. On success the new code is returned in CariKod.
        /// </summary>
        public YeniCariKodResult CariKodYarat(string AnaHesapNo, string VergiNo, string VergiDaire, string FirmaUnvan, string Adres, string Ulke, string Il, string Ilce, string PostaKod, string Telefon1, string Telefon2, string Eposta, string WebSite)
        {
            YeniCariKodResult result = new YeniCariKodResult();

            try
            {

                string MaxHesap;
                double DMaxHesap;

                string txtHesapEk;
                string txtHesap;
                // max is taken over the code strings, so the highest code is chosen by text order
                // among codes that start with the prefix.
                d1.Dr1 = d1.SetQuery(@"select max(CARKOD) from CARKART WHERE CARKOD LIKE  @HESAP_NO +'%'", new object[] { AnaHesapNo });
                d1.Dr1.Read();
                MaxHesap = d1.Dr1[0].ToString();
                d1.Dr1.Close();
                // With no matching codes, max returns NULL, whose ToString is "". A zero suffix is
                // then supplied so the counter starts at 1.
                if (MaxHesap == "") MaxHesap = AnaHesapNo + " 000000";
                // Drops the prefix and parses the remainder as a number. With prefix "120.01" and
                // max "120.01 0041", the suffix "0041" parses to 41 and is incremented to 42.
                MaxHesap = MaxHesap.Substring(AnaHesapNo.Length).Trim();
                DMaxHesap = Convert.ToDouble(MaxHesap.Replace(" ", ""));
                DMaxHesap = DMaxHesap + 1;
                // The "#" format prints no leading zeros, so the padding below restores a minimum
                // of four digits. Tracing the example, 42 becomes "42", then "0042", and the code
                // is "120.01 0042". A suffix past 9999 keeps its full length.
                txtHesapEk = DMaxHesap.ToString("################").Trim();
                if (txtHesapEk.Length < 4) txtHesapEk = txtHesapEk.PadLeft(4, '0');
                txtHesap = AnaHesapNo + " " + txtHesapEk;
                // The transaction starts only after the number has been read, so the max lookup
                // itself runs outside it.
                this.d1.BeginTransaction();
                string FirmaUnvan1 = FirmaUnvan;
                string FirmaUnvan2 = "";
                string Adres1 = Adres;
                string Adres2 = "";
                string Adres3 = "";

                // The title is split into an 80-character first part and an unbounded remainder
                // for the second column.
                if (FirmaUnvan.Length > 80)
                {
                    FirmaUnvan1 = FirmaUnvan.Substring(0, 80);
                    FirmaUnvan2 = FirmaUnvan.Substring(80);

                }
                // The address fills three columns: 80, 80, then the rest. A 200-character address
                // splits as 80, 80 and 40; one of 100 characters gives 80, 20 and an empty third
                // part.
                if (Adres.Length > 80)
                {
                    Adres1 = Adres.Substring(0, 80);
                    Adres2 = Adres.Substring(80);
                    if (Adres2.Length > 80)
                    {
                        Adres3 = Adres2.Substring(80);
                        Adres2 = Adres2.Substring(0, 80);
                    }

                }

                // MUHKOD and the three other code columns all receive the new code, which ties
                // this ledger row to the card's CARMUHKODU below.
                d1.ExecuteQuery(@"INSERT INTO MUHHESAP (MUHKOD,MUHADI1,MUHADI2,MUHACIK1,MUHACIK3,MUHKAYKOD,MUHKAYPROG) VALUES  ( @MUHKOD , @MUHADI1 , @MUHADI2 , @MUHACIK1 , @MUHACIK3 , @MUHKAYKOD , @MUHKAYPROG )", new object[] { txtHesap, FirmaUnvan1, FirmaUnvan2, txtHesap, txtHesap, txtHesap, 2 });


                d1.ExecuteQuery(@"INSERT INTO CARKART (CARKOD,CARUNVAN,CARUNVAN2,CARVERDAIRE,CARVERHESNO,CARMUHTIPI, CARMUHKODU,CARYAZADRNO,CARFATADRNO,CARIRSADRNO,CARCALFLAG) VALUES ( @CARKOD , @CARUNVAN , @CARUNVAN2 , @CARVERDAIRE , @CARVERHESNO , @CARMUHTIPI ,  @CARMUHKODU , @CARYAZADRNO , @CARFATADRNO , @CARIRSADRNO , @CARCALFLAG)", new object[] { txtHesap, FirmaUnvan1, FirmaUnvan2, VergiDaire, VergiNo, 1, txtHesap, 1, 1, 2, 1 });

                d1.ExecuteQuery(@"INSERT INTO ADRESLER (ADRMODUL,ADRKONU,ADRTIP,ADRKOD1,ADRITEMNO,ADRADRES1,ADRADRES2,ADRADRES3,ADRULKE,ADRIL,ADRILCE,ADRPOSTAKOD,ADRTEL1,ADRTEL2,ADREMAIL1,ADRURL1) VALUES ( @ADRMODUL , @ADRKONU , @ADRTIP , @ADRKOD1 , @ADRITEMNO , @ADRADRES1 ,  @ADRADRES2 , @ADRADRES3 , @ADRULKE , @ADRIL , @ADRILCE , @ADRPOSTAKOD , @ADRTEL1 ,  @ADRTEL2 , @ADREMAIL1 , @ADRURL1 )", new object[] { 2, 1, 1, txtHesap, 1, Adres1, Adres2, Adres3, Ulke, Il, Ilce, PostaKod, Telefon1, Telefon2, Eposta, WebSite });


                this.d1.Commit();
                result.CariKod = txtHesap;
                result.Sucsess = true;
            }
            catch (Exception ex)
            {
                d1.Rollback();
                result.Sucsess = false;
                result.ErrorNo = "SNKMUH0000";
                result.ErrorMessage = "Bilinmeyen Hata CariKodBul";
                result.Error = ex.Message + " " + ex.StackTrace;
            }
            return result;
        }

        /// <summary>
        /// Reads the income account code from appSettings; ConfigurationSettings.AppSettings
        /// returns null when the key is absent. FaturaKesimYarat posts this value as the account of
        /// the second ledger line.
        /// </summary>
        public string FaturaGelirHesapNo()
        {

            return ConfigurationSettings.AppSettings["Muhasebe.Fatura.GelirHesapNo"];

        }

        /// <summary>
        /// Same lookup for the VAT account, used by the third ledger line of FaturaKesimYarat.
        /// </summary>
        public string FaturaKDVHesapNo()
        {

            return ConfigurationSettings.AppSettings["Muhasebe.Fatura.KDVHesapNo"];

        }

        /// <summary>
        /// Returns one more than the largest value in the column, or 1 when the table has no rows.
        /// For example, a top value of 57 gives 58.
        /// </summary>
        public int RefNoBul(string TableName, string ColumnName)
        {
            int NewRefNo = 1;
            // Names are wrapped in square brackets with any "]" doubled, which is T-SQL's
            // identifier quoting, because table and column names cannot be passed as parameters.
            string QuotedColumn = "[" + ColumnName.Replace("]", "]]") + "]";
            string QuotedTable = "[" + TableName.Replace("]", "]]") + "]";

            d1.Dr1 = d1.SetQuery(" select top 1 " + QuotedColumn + " from " + QuotedTable + " order by " + QuotedColumn + " desc ");
            if (d1.Dr1.HasRows == true)
            {
                d1.Dr1.Read();
                // The column is read back by its unquoted name, which matches the single column
                // the query returns.
                NewRefNo = Convert.ToInt32(d1.Dr1[ColumnName]) + 1;
            }
            d1.Dr1.Close();

            return NewRefNo;
        }

        /// <summary>
        /// Produces the next receipt number for a module and series from the EVRAKNO counter row,
        /// and stores the incremented counter back. If no row exists, it returns "" and updates
        /// nothing.
        /// </summary>
        public string MakbuzNoOlustur(int modulno, int sirano)
        {
            int NewMakbuzNo = 1;
            string MuhasebeMakbuzNo = "";
            d1.Dr1 = d1.SetQuery(" select * from EVRAKNO lock where EVRNOMODUL= @EVRNOMODUL AND EVRSIRANO = @EVRSIRANO  ", new object[] { modulno, sirano });

            if (d1.Dr1.HasRows == true)
            {
                d1.Dr1.Read();
                NewMakbuzNo = Convert.ToInt32(d1.Dr1["EVRNO"]) + 1;
                // The prefix from EVRONTAKI is joined to the new counter, zero-padded to
                // EVRHANEBOY digits. With EVRNO 41, prefix "MK" and width 6, this gives
                // "MK000042".
                MuhasebeMakbuzNo = d1.Dr1["EVRONTAKI"].ToString() + NewMakbuzNo.ToString().PadLeft(Convert.ToInt16(d1.Dr1["EVRHANEBOY"]), '0');
                // Every needed value is read before the reader is closed, because the UPDATE that
                // follows runs on the same d1.
                d1.Dr1.Close();
                d1.ExecuteQuery("UPDATE EVRAKNO SET EVRNO= @EVRNO WHERE EVRNOMODUL= @EVRNOMODUL AND EVRSIRANO = @EVRSIRANO", new object[] { NewMakbuzNo, modulno, sirano });
            }
            else
            {
                d1.Dr1.Close();
            }
            return MuhasebeMakbuzNo;
        }

        /// <summary>
        /// Writes one sales invoice in a single transaction: the customer balance update, the
        /// current-account header and line, the invoice header and line, and a ledger voucher with
        /// three lines. It returns the three new reference numbers on success.
        /// </summary>
        public FaturaKesimMuhasebe FaturaKesimYarat(string VergiNo, string MuhasebeFisNo, string FaturaTarihi, string FaturaSeri, string FaturaSira, string FaturaAciklama, double Tutar, double KDV, double ToplamTutar)
        {
            FaturaKesimMuhasebe result = new FaturaKesimMuhasebe();
            try
            {
                d1.BeginTransaction();
                // Each table gets its own reference number. CARFIS and CARHAR share
                // NewFaturaCariRefNo, FATFIS and FATHAR share NewFaturaRefNo, and MUHFIS and
                // MUHHAR share NewMuhasebeFisRefNo.
                int NewFaturaRefNo = RefNoBul("FATFIS", "FATFISREFNO");
                int NewFaturaCariRefNo = RefNoBul("CARFIS", "CARFISREFNO");
                int NewMuhasebeFisRefNo = RefNoBul("MUHFIS", "MUHFISREFNO");

                // CariKodBul catches its own errors into its result, so a failed lookup, like a tax
                // number with no account, is thrown here to reach this method's catch.
                CariKodBulResult CariKod = CariKodBul(VergiNo);
                if (CariKod.CariKod == "") throw new Exception("Cari Kod Bulunamadı " + VergiNo + " " + CariKod.Error);

                // The invoice total is added both to the debit total and to the balance of the
                // customer card.
                d1.ExecuteQuery("UPDATE CARKART  SET CARBORCTOP= CARBORCTOP+ @CARBORCTOP , CARBAKIYE= CARBAKIYE + @CARBAKIYE   WHERE CARKOD= @CARKOD ", new object[] { ToplamTutar, ToplamTutar, CariKod.CariKod });

                d1.ExecuteQuery("INSERT INTO CARFIS (CARFISTAR,CARFISREFNO,CARFISTIPI,CARFISKAYONC,CARFISKAYNAK,CARFISCARKOD,CARFISCARUNVAN,CARFISEVRAKNO1,CARFISEVRAKNO2,CARFISDOVTAR,CARFISBORCTOP,CARFISALACAKTOP,CARFISSEVNO) VALUES (  @CARFISTAR , @CARFISREFNO , @CARFISTIPI , @CARFISKAYONC , @CARFISKAYNAK , @CARFISCARKOD , @CARFISCARUNVAN , @CARFISEVRAKNO1 , @CARFISEVRAKNO2 , @CARFISDOVTAR , @CARFISBORCTOP , @CARFISALACAKTOP , @CARFISSEVNO )", new object[] {TarihOlustur(FaturaTarihi), NewFaturaCariRefNo, 4, 2, 3, CariKod.CariKod, CariKod.Unvan, MuhasebeFisNo, FaturaSira, TarihOlustur(FaturaTarihi), ToplamTutar, 0, 1 });

                d1.ExecuteQuery("INSERT INTO CARHAR (CARHARTAR,CARHARREFNO,CARHARTIPI,CARHARKAYONC,CARHAROZELFIS,CARHARKAYNAK,CARHARCARKOD,CARHARCARUNVAN,CARHARSIRANO,CARHARISTIPNO,CARHARISTIPKOD,CARHAREVRAKNO,CARHARACIKLAMA,CARHARGCFLAG,CARHARTUTAR,CARHARODENDI,CARHARKDVTUTAR,CARHARKALAN) values ( @CARHARTAR , @CARHARREFNO , @CARHARTIPI , @CARHARKAYONC , @CARHAROZELFIS , @CARHARKAYNAK , @CARHARCARKOD , @CARHARCARUNVAN , @CARHARSIRANO , @CARHARISTIPNO , @CARHARISTIPKOD , @CARHAREVRAKNO , @CARHARACIKLAMA , @CARHARGCFLAG , @CARHARTUTAR , @CARHARODENDI , @CARHARKDVTUTAR , @CARHARKALAN )", new object[] { TarihOlustur(FaturaTarihi), NewFaturaCariRefNo, 4, 2, 0, 3, CariKod.CariKod, CariKod.Unvan, 1, 1, "FATURA", FaturaSira, FaturaSira + "NO'LU SATIŞ FAT.İLE", 1, ToplamTutar, 2, KDV, ToplamTutar });

                // The invoice header stores the other two reference numbers, which links it to the
                // current-account and ledger rows written in this call. FATFISSAAT takes the local
                // clock time as hours and minutes when the row is written.
                d1.ExecuteQuery("INSERT INTO FATFIS(FATFISTAR,FATFISREFNO,FATFISTIPI,FATFISGCFLAG,FATFISKAYONC,FATFISIPTALFLAG,FATFISKAYNAK,FATFISCARREFNO,FATFISMUHREFNO,FATFISCARKOD,FATFISCARUNVAN,FATFISADRESNO,FATFISVERDAIRE,FATFISVERHESNO,FATFISSAAT,FATFISEVRAKNO1,FATFISKDVORANI,FATFISMALTOP,FATFISBRUTTOPLAM,FATFISKDVMATRAHI,FATFISKDVTUTARI,FATFISARATOPLAM,FATFISGENTOPLAM,FATFISDOVTAR,FATFISSEVNO,FATFISTOPOTUT)  VALUES ( @FATFISTAR , @FATFISREFNO , @FATFISTIPI , @FATFISGCFLAG , @FATFISKAYONC , @FATFISIPTALFLAG , @FATFISKAYNAK , @FATFISCARREFNO , @FATFISMUHREFNO , @FATFISCARKOD , @FATFISCARUNVAN , @FATFISADRESNO , @FATFISVERDAIRE , @FATFISVERHESNO , @FATFISSAAT , @FATFISEVRAKNO1 , @FATFISKDVORANI , @FATFISMALTOP , @FATFISBRUTTOPLAM , @FATFISKDVMATRAHI , @FATFISKDVTUTARI , @FATFISARATOPLAM , @FATFISGENTOPLAM , @FATFISDOVTAR , @FATFISSEVNO , @FATFISTOPOTUT ) ",
                    new object[] { TarihOlustur(FaturaTarihi), NewFaturaRefNo, 3, 2, 1, 0, 3, NewFaturaCariRefNo, NewMuhasebeFisRefNo, CariKod.CariKod, CariKod.Unvan, 1, CariKod.VergiDaire, CariKod.VergiNo, DateTime.Now.ToString("HH:mm"), FaturaSira, 18, Tutar, Tutar, Tutar, KDV, ToplamTutar, ToplamTutar, TarihOlustur(FaturaTarihi), 1, Tutar });

                // The line and the header both record a VAT rate of 18 whatever KDV amount is
                // passed. The line is written as a single service item with quantity 1 priced at
                // Tutar.
                d1.ExecuteQuery("INSERT INTO FATHAR(FATHARTAR,FATHARREFNO,FATHARTIPI,FATHARGCFLAG,FATHARKAYONC,FATHARKAYNAK,FATHARCARKOD,FATHARSIRANO,FATHARKODTIP,FATHARSTKKOD,FATHARSTKCINS,FATHARMIKTAR,FATHARFIYAT,FATHARTUTAR,FATHARKDVYUZ,FATHARKDVMATRAH,FATHARKDVTUTAR,FATHARTOPLAMTUT,FATHARNETTUTAR,FATHARNETFIYAT,FATHAROTVMATRAH,FATHAROTVTUTAR)VALUES( @FATHARTAR , @FATHARREFNO , @FATHARTIPI , @FATHARGCFLAG , @FATHARKAYONC , @FATHARKAYNAK , @FATHARCARKOD , @FATHARSIRANO , @FATHARKODTIP , @FATHARSTKKOD , @FATHARSTKCINS , @FATHARMIKTAR , @FATHARFIYAT , @FATHARTUTAR , @FATHARKDVYUZ , @FATHARKDVMATRAH , @FATHARKDVTUTAR , @FATHARTOPLAMTUT , @FATHARNETTUTAR , @FATHARNETFIYAT , @FATHAROTVMATRAH , @FATHAROTVTUTAR )", new object[] { TarihOlustur(FaturaTarihi), NewFaturaRefNo, 3, 2, 1, 3, CariKod.CariKod, 1, 2, "01", "NAKLİYE HİZMET GELİRİ", 1, Tutar, Tutar, 18, Tutar, KDV, ToplamTutar, Tutar, Tutar, Tutar, Tutar });

                // The voucher header records ToplamTutar as both totals. Its lines below sum to
                // that only when the caller passes Tutar plus KDV equal to ToplamTutar, which is
                // not checked here.
                d1.ExecuteQuery("INSERT INTO MUHFIS( MUHFISTAR,MUHFISNO,MUHFISCINSI,MUHFISYEVNO,MUHFISREFNO ,MUHFISKAYITONC,MUHFISBORCTOP,MUHFISALACAKTOP,MUHFISKAYNAK,MUHFISBELTUR ,MUHFISEKCHAR2 ) VALUES ( @MUHFISTAR , @MUHFISNO , @MUHFISCINSI , @MUHFISYEVNO , @MUHFISREFNO  , @MUHFISKAYITONC , @MUHFISBORCTOP , @MUHFISALACAKTOP , @MUHFISKAYNAK , @MUHFISBELTUR  , @MUHFISEKCHAR2 )", new object[] { TarihOlustur(FaturaTarihi), MuhasebeFisNo, 1, 0, NewMuhasebeFisRefNo, 4, ToplamTutar, ToplamTutar, 3, "FAT", "YURT İÇİ SATIŞ FATURASI" });

                d1.ExecuteQuery("INSERT INTO MUHHAR( MUHHARTAR,MUHHARREFNO,MUHHARSIRANO,MUHHARMUHKOD,MUHHARACIKLAMA,MUHHARBATIPI,MUHHARTUTAR,MUHHAREVRAKNO,MUHHARNO,MUHHARCINSI,MUHHARKAYITONC,MUHHARKAYNAK,MUHHARMATATEFLAG,MUHHARBELTUR ) VALUES ( @MUHHARTAR , @MUHHARREFNO , @MUHHARSIRANO , @MUHHARMUHKOD , @MUHHARACIKLAMA , @MUHHARBATIPI , @MUHHARTUTAR , @MUHHAREVRAKNO , @MUHHARNO , @MUHHARCINSI , @MUHHARKAYITONC , @MUHHARKAYNAK , @MUHHARMATATEFLAG , @MUHHARBELTUR )", new object[] { TarihOlustur(FaturaTarihi), NewMuhasebeFisRefNo, 1, CariKod.CariKod, FaturaSira  + "NO'LU SATIŞ FAT.İLE " + CariKod.Unvan + ",MAL SATIŞI" , 1, ToplamTutar, FaturaSira, MuhasebeFisNo, 1, 4, 3, 1, "FAT" });
                d1.ExecuteQuery("INSERT INTO MUHHAR( MUHHARTAR,MUHHARREFNO,MUHHARSIRANO,MUHHARMUHKOD,MUHHARACIKLAMA,MUHHARBATIPI,MUHHARTUTAR,MUHHAREVRAKNO,MUHHARNO,MUHHARCINSI,MUHHARKAYITONC,MUHHARKAYNAK,MUHHARMATATEFLAG,MUHHARBELTUR ) VALUES ( @MUHHARTAR , @MUHHARREFNO , @MUHHARSIRANO , @MUHHARMUHKOD , @MUHHARACIKLAMA , @MUHHARBATIPI , @MUHHARTUTAR , @MUHHAREVRAKNO , @MUHHARNO , @MUHHARCINSI , @MUHHARKAYITONC , @MUHHARKAYNAK , @MUHHARMATATEFLAG , @MUHHARBELTUR )", new object[] { TarihOlustur(FaturaTarihi), NewMuhasebeFisRefNo, 2, FaturaGelirHesapNo(), FaturaSira + "NO'LU SATIŞ FAT.İLE " + CariKod.Unvan + ",HİZMET TUTARI", 2, Tutar, FaturaSira, MuhasebeFisNo, 1, 4, 3, 1, "FAT" });
                d1.ExecuteQuery("INSERT INTO MUHHAR( MUHHARTAR,MUHHARREFNO,MUHHARSIRANO,MUHHARMUHKOD,MUHHARACIKLAMA,MUHHARBATIPI,MUHHARTUTAR,MUHHAREVRAKNO,MUHHARNO,MUHHARCINSI,MUHHARKAYITONC,MUHHARKAYNAK,MUHHARMATATEFLAG,MUHHARBELTUR ) VALUES ( @MUHHARTAR , @MUHHARREFNO , @MUHHARSIRANO , @MUHHARMUHKOD , @MUHHARACIKLAMA , @MUHHARBATIPI , @MUHHARTUTAR , @MUHHAREVRAKNO , @MUHHARNO , @MUHHARCINSI , @MUHHARKAYITONC , @MUHHARKAYNAK , @MUHHARMATATEFLAG , @MUHHARBELTUR )", new object[] { TarihOlustur(FaturaTarihi), NewMuhasebeFisRefNo, 3, FaturaKDVHesapNo(), FaturaSira + "NO'LU SATIŞ FAT.İLE " + CariKod.Unvan + ",KDV TUTARI", 2, KDV, FaturaSira, MuhasebeFisNo, 1, 4, 3, 1, "FAT" });


                // Commit runs only after every insert has succeeded. Any exception before it goes
                // to the catch, which calls Rollback.
                d1.Commit();
                
                result.Sucsess = true;
                result.FatFisRefNo = NewFaturaRefNo;
                result.MuhFisRefNo = NewMuhasebeFisRefNo;
                result.CarFisRefNo = NewFaturaCariRefNo;
            }
            catch (Exception ex)
            {
                d1.Rollback();
                result.Sucsess = false;
                result.ErrorNo = "SNKMUH0000";
                result.ErrorMessage = "Bilinmeyen Hata CariKodBul";
                result.Error = ex.Message + " " + ex.StackTrace;
            }

            return result;
        }

        /// <summary>
        /// Records a cash collection from a customer in one transaction: the card balance change,
        /// the current-account header and line, and a two-line ledger voucher against KarsiHesapNo.
        /// It returns the current-account and ledger reference numbers.
        /// </summary>
        public NakitTahsilatMuhasebe NakitTahsilatYarat(string VergiNo, string MuhasebeFisNo, string TahsilatTarihi, string KarsiHesapNo, string MakbuzSeri, string MakbuzSira, string HareketAciklama, double ToplamTutar)
        {
            NakitTahsilatMuhasebe result = new NakitTahsilatMuhasebe();
            try
            {
                d1.BeginTransaction();
                int NewTahsilatCariRefNo = RefNoBul("CARFIS", "CARFISREFNO");
                int NewMuhasebeFisRefNo = RefNoBul("MUHFIS", "MUHFISREFNO");
                string MuhasebeMakbuzNo="";
                string MakbuzSiraNo = "";
                // An empty MakbuzSira takes the next number from the EVRAKNO counter for module 2,
                // series 1; otherwise the receipt number is the given series and sequence joined
                // together. If no counter row exists, the number comes back empty and that empty
                // value is written into the rows below.
                if (MakbuzSira == "")
                {
                    MuhasebeMakbuzNo = MakbuzNoOlustur(2, 1);
                    MakbuzSiraNo = MuhasebeMakbuzNo;
                }
                else
                {
                    MuhasebeMakbuzNo = MakbuzSeri + MakbuzSira;
                    MakbuzSiraNo = MakbuzSeri + MakbuzSira;
                }


                
                                
                CariKodBulResult CariKod = CariKodBul(VergiNo); 
                // The missing-account check throws so the catch rolls back. The thrown message
                // carries the tax number and the lookup's own error text.
                if (CariKod.CariKod == "") throw new Exception("Cari Kod Bulunamadı " + VergiNo + " " + CariKod.Error);
                
                // This is the reverse of the invoice: the amount is added to the credit total and
                // subtracted from the balance.
                d1.ExecuteQuery("UPDATE CARKART  SET CARALACAKTOP= CARALACAKTOP+ @CARBORCTOP , CARBAKIYE= CARBAKIYE - @CARBAKIYE   WHERE CARKOD= @CARKOD ", new object[] { ToplamTutar, ToplamTutar,CariKod.CariKod } );

                // CARFISTOPREFNO, and CARHARTOPREFNO below, repeat the row's own reference number.
                d1.ExecuteQuery("INSERT INTO CARFIS (CARFISTAR,CARFISREFNO,CARFISTOPREFNO,CARFISTIPI,CARFISKAYONC,CARFISKAYNAK,CARFISCARKOD,CARFISCARUNVAN,CARFISEVRAKNO1,CARFISEVRAKNO2,CARFISDOVTAR,CARFISBORCTOP,CARFISALACAKTOP,CARFISSEVNO) VALUES (  @CARFISTAR , @CARFISREFNO , @CARFISTOPREFNO , @CARFISTIPI , @CARFISKAYONC , @CARFISKAYNAK , @CARFISCARKOD , @CARFISCARUNVAN , @CARFISEVRAKNO1 , @CARFISEVRAKNO2 , @CARFISDOVTAR , @CARFISBORCTOP , @CARFISALACAKTOP , @CARFISSEVNO )", new object[] { TarihOlustur(TahsilatTarihi), NewTahsilatCariRefNo, NewTahsilatCariRefNo, 3, 2, 38, CariKod.CariKod, CariKod.Unvan, MuhasebeMakbuzNo, MakbuzSiraNo, TarihOlustur(TahsilatTarihi), ToplamTutar, 0, 1 });

                d1.ExecuteQuery("INSERT INTO CARHAR (CARHARTAR,CARHARREFNO,CARHARTIPI,CARHARKAYONC,CARHAROZELFIS,CARHARKAYNAK,CARHARCARKOD,CARHARCARUNVAN,CARHARSIRANO,CARHARISTIPNO,CARHARISTIPKOD,CARHAREVRAKNO,CARHARACIKLAMA,CARHARGCFLAG,CARHARTUTAR,CARHARODENDI,CARHARMUHKOD,CARHARKDVTUTAR,CARHARTOPREFNO,CARHARKALAN) values ( @CARHARTAR , @CARHARREFNO , @CARHARTIPI , @CARHARKAYONC , @CARHAROZELFIS , @CARHARKAYNAK , @CARHARCARKOD , @CARHARCARUNVAN , @CARHARSIRANO , @CARHARISTIPNO , @CARHARISTIPKOD , @CARHAREVRAKNO , @CARHARACIKLAMA , @CARHARGCFLAG , @CARHARTUTAR , @CARHARODENDI , @CARHARMUHKOD , @CARHARKDVTUTAR , @CARHARTOPREFNO , @CARHARKALAN )", new object[] { TarihOlustur(TahsilatTarihi), NewTahsilatCariRefNo, 3, 2, 0, 38, CariKod.CariKod, CariKod.Unvan, 1, 2, "NAKİT", MuhasebeMakbuzNo, HareketAciklama, 2, ToplamTutar, 1, CariKod.CariKod, 0, NewTahsilatCariRefNo, ToplamTutar });

                // Both voucher totals are ToplamTutar, which the two lines below each carry in
                // full, so the voucher balances.
                d1.ExecuteQuery("INSERT INTO MUHFIS( MUHFISTAR,MUHFISNO,MUHFISCINSI,MUHFISYEVNO,MUHFISREFNO ,MUHFISKAYITONC,MUHFISBORCTOP,MUHFISALACAKTOP,MUHFISKAYNAK,MUHFISMATATEFLAG,MUHFISBELTUR ,MUHFISEKCHAR1,MUHFISEKCHAR2 ) VALUES ( @MUHFISTAR , @MUHFISNO , @MUHFISCINSI , @MUHFISYEVNO , @MUHFISREFNO  , @MUHFISKAYITONC , @MUHFISBORCTOP , @MUHFISALACAKTOP , @MUHFISKAYNAK , @MUHFISMATATEFLAG , @MUHFISBELTUR  , @MUHFISEKCHAR1 , @MUHFISEKCHAR2 )", new object[] { TarihOlustur(TahsilatTarihi), MuhasebeFisNo, 2, 0, NewMuhasebeFisRefNo, 2, ToplamTutar, ToplamTutar, 38, 2, "MAK", "NAKİT", "KASA TAHSİLAT FİŞİ (NAKİT)" });

                // The customer line carries MUHHARBATIPI 2 here, whereas the invoice posts the
                // customer with 1, so the collection posts the customer on the opposite side. The
                // second line posts the same amount to KarsiHesapNo with 1.
                d1.ExecuteQuery("INSERT INTO MUHHAR( MUHHARTAR,MUHHARREFNO,MUHHARSIRANO,MUHHARMUHKOD,MUHHARACIKLAMA,MUHHARBATIPI,MUHHARTUTAR,MUHHAREVRAKNO,MUHHARNO,MUHHARCINSI,MUHHARKAYITONC,MUHHARKAYNAK,MUHHARMATATEFLAG,MUHHAREKCHAR1,MUHHAREVRAKTAR,MUHHARBELTUR ) VALUES ( @MUHHARTAR , @MUHHARREFNO , @MUHHARSIRANO , @MUHHARMUHKOD , @MUHHARACIKLAMA , @MUHHARBATIPI , @MUHHARTUTAR , @MUHHAREVRAKNO , @MUHHARNO , @MUHHARCINSI , @MUHHARKAYITONC , @MUHHARKAYNAK , @MUHHARMATATEFLAG , @MUHHAREKCHAR1 , @MUHHAREVRAKTAR , @MUHHARBELTUR )", new object[] { TarihOlustur(TahsilatTarihi), NewMuhasebeFisRefNo, 1, CariKod.CariKod, HareketAciklama + " " + CariKod.Unvan + ",NAKİT TAHSİLAT" , 2, ToplamTutar, "", MuhasebeFisNo,2, 2, 38, 2, "NAKİT", TarihOlustur(TahsilatTarihi), "MAK"});
                d1.ExecuteQuery("INSERT INTO MUHHAR( MUHHARTAR,MUHHARREFNO,MUHHARSIRANO,MUHHARMUHKOD,MUHHARACIKLAMA,MUHHARBATIPI,MUHHARTUTAR,MUHHAREVRAKNO,MUHHARNO,MUHHARCINSI,MUHHARKAYITONC,MUHHARKAYNAK,MUHHARMATATEFLAG,MUHHAREKCHAR1,MUHHAREVRAKTAR,MUHHARBELTUR ) VALUES ( @MUHHARTAR , @MUHHARREFNO , @MUHHARSIRANO , @MUHHARMUHKOD , @MUHHARACIKLAMA , @MUHHARBATIPI , @MUHHARTUTAR , @MUHHAREVRAKNO , @MUHHARNO , @MUHHARCINSI , @MUHHARKAYITONC , @MUHHARKAYNAK , @MUHHARMATATEFLAG , @MUHHAREKCHAR1 , @MUHHAREVRAKTAR , @MUHHARBELTUR )", new object[] { TarihOlustur(TahsilatTarihi), NewMuhasebeFisRefNo, 2, KarsiHesapNo, HareketAciklama + CariKod.Unvan + ", NAKİT TAHSİLAT" , 1, ToplamTutar, "", MuhasebeFisNo,2, 2, 38, 2, "NAKİT", TarihOlustur(TahsilatTarihi), "MAK"});



                // Commit is reached only after both ledger lines are written. Any earlier
                // exception, including a bad date in TarihOlustur, leads to the catch's Rollback.
                d1.Commit();

                result.Sucsess = true;
                result.MuhFisRefNo = NewMuhasebeFisRefNo;
                result.CarFisRefNo = NewTahsilatCariRefNo;

            }
            catch (Exception ex)
            {
                d1.Rollback();
                result.Sucsess = false;
                result.ErrorNo = "SNKMUH0000";
                result.ErrorMessage = "Bilinmeyen Hata CariKodBul";
                result.Error = ex.Message + " " + ex.StackTrace;
            }

            return result;
        }



    }
}
