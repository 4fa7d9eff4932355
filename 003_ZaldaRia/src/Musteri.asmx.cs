/*
 * Answers SOAP queries over an Oracle stock database for a logged-in customer. Each web method
 * opens its own Database from the ConnectionString app setting and calls SetToken to turn the
 * caller's TokenId into a company code and an optional customer code. It then runs one
 * parameterised query scoped to those codes and maps the rows into a Lorrimex.Nakliye.Musteri
 * return object. SetToken passes its result to the query through the field behind TokenProp, so it
 * must run first on the same connection. Every exit closes and disposes the connection, and
 * failures come back as Sucsess false with an error code.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using Lorrimex.Main;
using System.Data.SqlClient;
using LorsaLin;
using System.Web.Script.Serialization;
using System.Configuration;

namespace ZaldaRia
{
    /// <summary>
    /// Summary description for Musteri
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Musteri : System.Web.Services.WebService
    {
        /// <summary>
        /// Holds the login row found by the last SetToken call; the list methods read SIRKET_KOD
        /// and MUST_KOD from it to scope their SQL.
        /// </summary>
        private LoginReturn token;
        public LoginReturn TokenProp
        {
            get { return token; }
            set { token = value; }
        }
        /// <summary>
        /// Looks up TokenId in INT_GIRIS_LOG_TABLE on the caller's already open connection,
        /// replaces TokenProp with a fresh LoginReturn and fills it from the first matching row. An
        /// unknown token returns Sucsess false with SNK_KUL_1004 and leaves TokenProp without
        /// codes, so callers must stop on that result. The reader is closed before returning, which
        /// frees Dr1 for the caller's next query.
        /// </summary>
        private LorrimexReturn SetToken(ref Database d1, string TokenId)
        {
            TokenProp = new LoginReturn();
            LorrimexReturn newReturn = new LorrimexReturn();
            d1.Dr1 = d1.SetQuery("select * from INT_GIRIS_LOG_TABLE WHERE TOKEN_ID= :TOKEN_ID", TokenId);
            if (d1.Dr1.HasRows)
            {
                d1.Dr1.Read();
                // A null MUST_KOD becomes an empty string through DBNull's ToString, which the
                // list methods read as no customer restriction.
                TokenProp.MUST_KOD = d1.Dr1["MUST_KOD"].ToString();
                // Convert.ToInt16 throws if SIRKET_KOD is null or outside the short range; the
                // exception reaches the caller's catch and becomes SNK_DAT_1000.
                TokenProp.SIRKET_KOD = Convert.ToInt16(d1.Dr1["SIRKET_KOD"]);
                newReturn.Sucsess = true;
            }
            else
            {
                newReturn.Sucsess = false;
                newReturn.ErrorNo = "SNK_KUL_1004";
            }
            d1.Dr1.Close();
            return newReturn;
        }
        /// <summary>
        /// Returns the warehouses (code and name) of the token's company, sorted by DEPO_ADI. The
        /// connection string is always read from the ConnectionString app setting.
        /// </summary>
        [WebMethod]
        public global::Lorrimex.Nakliye.Musteri.StokDepoReturn StokDepoListesi(string TokenId, string Connectionstring)
        {
            var donecekOlan = new global::Lorrimex.Nakliye.Musteri.StokDepoReturn();
            // Declared outside the try so the catch can close it; it stays null if the constructor
            // throws, hence the null test there.
            Database d1 = null;
            try
            {
                d1 = new Database(Database.FProviderType.Oracle, ConfigurationSettings.AppSettings["ConnectionString"]);
                d1.ConnectionOpen();
                var sr = SetToken(ref d1, TokenId);
                // Copy the token lookup's error fields so the client sees SNK_KUL_1004 and not a
                // data error, and close here because this return skips the closing code after the
                // try.
                if (!sr.Sucsess)
                {
                    donecekOlan.Sucsess = sr.Sucsess;
                    donecekOlan.ErrorMessage = sr.ErrorMessage;
                    donecekOlan.Error = sr.Error;
                    donecekOlan.ErrorNo = sr.ErrorNo;
                    d1.ConnectionClose();
                    d1.Dispose();
                    return donecekOlan;
                }
                d1.Dr1 = d1.SetQuery("SELECT * FROM STOK_DEPO_TANIM_TABLE WHERE SIRKET_KOD= :SIRKET_KOD ORDER BY DEPO_ADI", TokenProp.SIRKET_KOD);
                // An empty result adds nothing to StokDepoList and still reports success.
                while (d1.Dr1.Read())
                {
                    var stokdepotanim = new global::Lorrimex.Nakliye.Musteri.StokDepo();
                    stokdepotanim.DEPO_ADI = d1.Dr1["DEPO_ADI"].ToString();
                    stokdepotanim.DEPO_KODU = d1.Dr1["DEPO_KODU"].ToString();
                    donecekOlan.StokDepoList.Add(stokdepotanim);
                }
                d1.Dr1.Close();
                donecekOlan.Sucsess = true;
            }
            catch (Exception e)
            {
                // Any failure, from an unusable token row to a query error, is reported with the
                // generic SNK_DAT_1000 code and the exception message.
                if (d1 != null) { d1.ConnectionClose(); d1.Dispose(); }
                donecekOlan.ErrorNo = "SNK_DAT_1000";
                donecekOlan.Sucsess = false;
                donecekOlan.Error = e.Message;
                return donecekOlan;
            }
            // Reached only on success; the token-failure and exception exits close the connection
            // themselves.
            d1.ConnectionClose();
            d1.Dispose();
            return donecekOlan;
        }
        /// <summary>
        /// Follows the same flow as StokDepoListesi, but lists the company's categories from
        /// KATAGORI_TANIM_TABLE ordered by KATAGORI_AD.
        /// </summary>
        [WebMethod]
        public global::Lorrimex.Nakliye.Musteri.StokKategoriReturn StokKategoriListesi(string TokenId, string Connectionstring)
        {
            var donecekOlan = new global::Lorrimex.Nakliye.Musteri.StokKategoriReturn();
            Database d1 = null;
            try
            {
                d1 = new Database(Database.FProviderType.Oracle, ConfigurationSettings.AppSettings["ConnectionString"]);
                d1.ConnectionOpen();
                var sr = SetToken(ref d1, TokenId);
                if (!sr.Sucsess)
                {
                    donecekOlan.Sucsess = sr.Sucsess;
                    donecekOlan.ErrorMessage = sr.ErrorMessage;
                    donecekOlan.Error = sr.Error;
                    donecekOlan.ErrorNo = sr.ErrorNo;
                    d1.ConnectionClose();
                    d1.Dispose();
                    return donecekOlan;
                }
                d1.Dr1 = d1.SetQuery("SELECT * FROM KATAGORI_TANIM_TABLE WHERE SIRKET_KOD= :SIRKET_KOD ORDER BY KATAGORI_AD", TokenProp.SIRKET_KOD);
                while (d1.Dr1.Read())
                {
                    var stokkatagoritanim = new global::Lorrimex.Nakliye.Musteri.StokKategori();
                    stokkatagoritanim.KATAGORI_KOD = d1.Dr1["KATAGORI_KOD"].ToString();
                    stokkatagoritanim.KATAGORI_AD = d1.Dr1["KATAGORI_AD"].ToString();
                    donecekOlan.StokKategoriList.Add(stokkatagoritanim);
                }
                d1.Dr1.Close();
                donecekOlan.Sucsess = true;
            }
            catch (Exception e)
            {
                if (d1 != null) { d1.ConnectionClose(); d1.Dispose(); }
                donecekOlan.ErrorNo = "SNK_DAT_1000";
                donecekOlan.Sucsess = false;
                donecekOlan.Error = e.Message;
                return donecekOlan;
            }
            d1.ConnectionClose();
            d1.Dispose();
            return donecekOlan;
        }
        /// <summary>
        /// Lists the company's products with their category and unit names, and optionally a stock
        /// balance for each. It applies the customer and category-range filters that the token or
        /// inputparam supply. The SQL text and its param array are built side by side: each
        /// optional filter appends its text and, under the same test, one value.
        /// </summary>
        [WebMethod]
        public global::Lorrimex.Nakliye.Musteri.StokUrunReturn StokUrunListesi(string TokenId, string Connectionstring, global::Lorrimex.Nakliye.Musteri.StokUrunInput inputparam)
        {
            var donecekOlan = new global::Lorrimex.Nakliye.Musteri.StokUrunReturn();
            Database d1 = null;
            try
            {
                d1 = new Database(Database.FProviderType.Oracle, ConfigurationSettings.AppSettings["ConnectionString"]);
                d1.ConnectionOpen();
                var sr = SetToken(ref d1, TokenId);
                if (!sr.Sucsess)
                {
                    donecekOlan.Sucsess = sr.Sucsess;
                    donecekOlan.ErrorMessage = sr.ErrorMessage;
                    donecekOlan.Error = sr.Error;
                    donecekOlan.ErrorNo = sr.ErrorNo;
                    d1.ConnectionClose();
                    d1.Dispose();
                    return donecekOlan;
                }
                // param grows by one slot per placeholder, and entries are added in the order
                // their placeholders appear in query. For example, StokDurumGetir with depot D1,
                // no customer codes and BasKategoriKod A gives [StokDurumTarih, D1, SIRKET_KOD,
                // A].
                object[] param = new object[] { };
                int count = 0;
                string query = "SELECT A.URUN_KOD, TRIM(A.URUN_UZUN_AD1 || ' ' || A.URUN_UZUN_AD2) URUN_AD , B.KATAGORI_KOD, B.KATAGORI_AD, C.BIRIM_KOD, C.BIRIM_AD, A.MAMUL_RESIM_YOL, A.STOK_MIN_TUTAR, A.SATIS_AKTIF";
                if (inputparam.StokDurumGetir)
                {
                    // The correlated subquery nets every movement of the product up to and
                    // including StokDurumTarih. Rows with TUR 'G' add MIKTAR, any other TUR
                    // subtracts it, and NULLs count as 0, so a G movement of 10 and another
                    // movement of 3 give 7.
                    query += " ,(SELECT NVL(SUM(DECODE(H.TUR,                          'G',                           NVL(H.MIKTAR, 0),                          -NVL(H.MIKTAR, 0))),                          0)           FROM STOK_HAREKET_DETAY_TABLE H          WHERE H.SIRKET_KOD = A.SIRKET_KOD            AND H.URUN_KOD = A.URUN_KOD            AND H.ISLEM_TAR<= :ISLEM_TAR ";
                    // A non-empty StokDurumDepoKod limits the balance to that depot; an empty one
                    // sums across all depots of the company.
                    if (inputparam.StokDurumDepoKod.Length > 0)
                    {
                        query += " AND H.DEPO_KODU= :DEPO_KODU";
                    }
                    query += " ) STOK_MIKTAR";
                    // These stock values go first in param because the subquery sits in the select
                    // list, ahead of every WHERE placeholder.
                    Array.Resize(ref param, count + 1);
                    param[count] = inputparam.StokDurumTarih;
                    count++;
                    if (inputparam.StokDurumDepoKod.Length > 0)
                    {
                        Array.Resize(ref param, count + 1);
                        param[count] = inputparam.StokDurumDepoKod;
                        count++;
                    }
                }
                // Both customer filters test the same column, so a token with a customer code
                // confines the caller to that code's products, and a different MustKod then yields
                // no rows. An empty string skips its filter, while a null one throws on Length and
                // ends in the catch. The category range is inclusive at both ends, and order by 2
                // sorts by the URUN_AD expression.
                query += "   FROM URUN_TANIM_TABLE A, KATAGORI_TANIM_TABLE B, BIRIM_TANIM_TABLE C  WHERE A.SIRKET_KOD = :SIRKET_KOD     AND B.SIRKET_KOD = A.SIRKET_KOD    AND B.KATAGORI_KOD = A.KATAGORI_KOD    AND C.SIRKET_KOD = A.SIRKET_KOD    AND C.BIRIM_KOD = A.BIRIM_KOD" +
                (TokenProp.MUST_KOD.Length > 0 ? " AND A.ILGILI_MUST_KOD = :STOK_MUST_KOD " : "") +
                (inputparam.MustKod.Length > 0 ? " AND A.ILGILI_MUST_KOD = :RAP_MUST_KOD " : "") +
                (inputparam.BasKategoriKod.Length > 0 ? " AND A.KATAGORI_KOD >= :BAS_KATAGORI_KOD " : "") +
                (inputparam.BitKategoriKod.Length > 0 ? " AND A.KATAGORI_KOD <= :BIT_KATAGORI_KOD " : "") +
                " order by 2";
                // SIRKET_KOD is always bound after any stock-subquery values and before the
                // optional filters, matching the placeholder order in the WHERE text.
                Array.Resize(ref param, count + 1);
                param[count] = TokenProp.SIRKET_KOD;
                count++;
                if (TokenProp.MUST_KOD.Length > 0)
                {
                    Array.Resize(ref param, count + 1);
                    param[count] = TokenProp.MUST_KOD;
                    count++;
                }
                if (inputparam.MustKod.Length > 0)
                {
                    Array.Resize(ref param, count + 1);
                    param[count] = inputparam.MustKod;
                    count++;
                }
                if (inputparam.BasKategoriKod.Length > 0)
                {
                    Array.Resize(ref param, count + 1);
                    param[count] = inputparam.BasKategoriKod;
                    count++;
                }
                if (inputparam.BitKategoriKod.Length > 0)
                {
                    Array.Resize(ref param, count + 1);
                    param[count] = inputparam.BitKategoriKod;
                    count++;
                }
                d1.Dr1 = d1.SetQuery(query, param);
                while (d1.Dr1.Read())
                {
                    var stokUrun = new global::Lorrimex.Nakliye.Musteri.StokUrun();
                    stokUrun.BIRIM_AD = d1.Dr1["BIRIM_AD"].ToString();
                    stokUrun.BIRIM_KOD = d1.Dr1["BIRIM_KOD"].ToString() ;
                    stokUrun.KATAGORI_AD = d1.Dr1["KATAGORI_AD"].ToString();
                    stokUrun.KATAGORI_KOD = d1.Dr1["KATAGORI_KOD"].ToString();
                    stokUrun.MIN_ADET = Convert.ToDouble(d1.Dr1["STOK_MIN_TUTAR"]);
                    stokUrun.MUDI = "";
                    // STOK_DURUM stays 0 unless the STOK_MIKTAR column was selected.
                    stokUrun.STOK_DURUM = 0;
                    if (inputparam.StokDurumGetir)
                    {
                        stokUrun.STOK_DURUM = Convert.ToDouble(d1.Dr1["STOK_MIKTAR"]);
                    }
                    stokUrun.URUN_KOD = d1.Dr1["URUN_KOD"].ToString();
                    stokUrun.URUN_AD = d1.Dr1["URUN_AD"].ToString();
                    // With StokDurumSadeceStokTakiler set, only products with a positive balance
                    // are kept. Because STOK_DURUM stays 0 when StokDurumGetir is off, that
                    // combination returns an empty list.
                    if ((inputparam.StokDurumSadeceStokTakiler && stokUrun.STOK_DURUM > 0) || !inputparam.StokDurumSadeceStokTakiler)
                        donecekOlan.StokUrunList.Add(stokUrun);
                }
                d1.Dr1.Close();
                donecekOlan.Sucsess = true;
            }
            catch (Exception e)
            {
                if (d1 != null) { d1.ConnectionClose(); d1.Dispose(); }
                donecekOlan.ErrorNo = "SNK_DAT_1000";
                donecekOlan.Sucsess = false;
                donecekOlan.Error = e.Message;
                // Besides the message, this method also returns the exception's stack trace in
                // ErrorMessage.
                donecekOlan.ErrorMessage = e.StackTrace;
                return donecekOlan;
            }
            d1.ConnectionClose();
            d1.Dispose();
            return donecekOlan;
        }
        /// <summary>
        /// Lists the company's stock movements dated from BaslangicTarih to BitisTarih inclusive,
        /// ordered by ISLEM_TAR. Each movement is outer-joined to its product, unit conversion,
        /// header, customer, truck and owner, workshop record, transport record, job-tracking
        /// record and category. Optional customer, depot and product filters are added the same way
        /// as in StokUrunListesi.
        /// </summary>
        [WebMethod]
        public global::Lorrimex.Nakliye.Musteri.StokHareketReturn StokHareketListesi(string TokenId, string Connectionstring, global::Lorrimex.Nakliye.Musteri.StokHareketInput inputparam)
        {
            var donecekOlan = new global::Lorrimex.Nakliye.Musteri.StokHareketReturn();
            Database d1 = null;
            try
            {
                d1 = new Database(Database.FProviderType.Oracle, ConfigurationSettings.AppSettings["ConnectionString"]);
                d1.ConnectionOpen();
                var sr = SetToken(ref d1, TokenId);
                if (!sr.Sucsess)
                {
                    donecekOlan.Sucsess = sr.Sucsess;
                    donecekOlan.ErrorMessage = sr.ErrorMessage;
                    donecekOlan.Error = sr.Error;
                    donecekOlan.ErrorNo = sr.ErrorNo;
                    d1.ConnectionClose();
                    d1.Dispose();
                    return donecekOlan;
                }
                object[] param = new object[] { };
                int count = 0;
                // MIKTAR is converted into the product's own unit through BIRIM_DONUSUM_TABLE, so
                // 2 with DONUSUM_ADET 12 and ADET 1 becomes 24. With no conversion row the join
                // yields NULL, and the reader check below leaves MIKTAR unset. The customer
                // filters test D, so while one is active, movements with no matching product row
                // drop out.
                string query = "SELECT B.ISLEM_TAR,B.ISLEM_REF,B.MUST_KOD,M.KISA_AD,MM.KISA_AD AS KAMYON_AD,B.URUN_KOD,D.URUN_AD,D.BIRIM_KOD,B.TOPLAM_TUTAR,B.MIKTAR*E.DONUSUM_ADET/E.ADET MIKTAR,B.TUR,B.BIRIM_FIYAT,C.FATURA_NO,B.PLAKA,K.KAMYON_SAHIBI_KOD,T.FIS_TARIHI,T.FIS_NO,T.FATURA_TARIHI,T.FATURA_NO,BB.KATAGORI_KOD, BB.KATAGORI_AD,N.NAKLIYE_KODU,N.PLAKA,N.ALICI_KOD,N.ALICI_AD1,N.ALICI_AD2,N.ALICI_YETKILI,N.ALICI_ADRES1,N.ALICI_ADRES2,N.ALICI_ADRES3,N.ALICI_ULKE_KOD,N.ALICI_IL_KOD,N.ALICI_ILCE_KOD,N.ALICI_TEL1,N.ALICI_TEL2,N.GONDEREN_KOD,N.GONDEREN_AD1,N.GONDEREN_AD2,N.GONDEREN_YETKILI,N.GONDEREN_ADRES1,N.GONDEREN_ADRES2,N.GONDEREN_ADRES3,N.GONDEREN_ULKE_KOD,N.GONDEREN_IL_KOD,N.GONDEREN_ILCE_KOD,N.GONDEREN_TEL1,N.GONDEREN_TEL2,N.VARDIYA,N.KAM_VER_TUTAR,N.KOMISYON,N.TOPLAM_KOMISYON,N.TOPLAM_FIYAT,N.KDV,N.ARA_TOPLAM,N.BIRIM_FIYAT,N.MALIN_MIKTARI,N.YAZILACAK_MIKTAR,N.MALIN_CINSI,N.KDV_DAHIL,N.ARA_TOPLAM_KAM,N.KDV_KAM,N.KDV_DAHIL_KAM,N.GIDECEGI_AD1,N.GIDECEGI_AD2,N.GONDEREN_KISA_AD,N.ALICI_KISA_AD,N.GONDEREN_ADRES_ADI,N.ALICI_ADRES_ADI,N.IRSALIYE_SERI,N.IRSALIYE_SIRA,N.KON_ACENTE_ADI,N.KON_GEMI_ADI,N.KON_BAYRAK_ULKE_KOD,N.KON_GEMI_SEFER_NO,N.KON_KONTEYNER_NO,N.KON_VARIS_LIMANI,N.KON_ACIKLAMA,N.VER_KOM_TUTAR,N.VER_KOM_MUST_KOD,N.DORSE_PLAKA,N.SEHIR_ICI_DISI,N.OPERASYON,N.OPERASYON_ROTA,N.MUSTERI_NAKLIYE_NO,I.TALEP_TARIHI,I.TALEP_SAAT,I.BOSALTMA_TAR,I.BOSALTMA_SAAT,I.HAZIR_TAR,I.HAZIR_SAAT,I.GIRIS_TAR,I.GIRIS_SAAT,I.CIKIS_TAR,I.CIKIS_SAAT,I.BOSALTMA_KG,I.TESLIMAT_NOT FROM STOK_HAREKET_DETAY_TABLE B LEFT OUTER JOIN URUN_TANIM_TABLE D ON (D.SIRKET_KOD=B.SIRKET_KOD AND D.URUN_KOD=B.URUN_KOD) LEFT OUTER JOIN BIRIM_DONUSUM_TABLE E ON (E.SIRKET_KOD=D.SIRKET_KOD AND E.BIRIM_KOD=B.BIRIM_KOD AND E.DONUSUM_BIRIM_KOD=D.BIRIM_KOD) LEFT OUTER JOIN STOK_HAREKET_HEADER_TABLE C ON ( C.SIRKET_KOD=B.SIRKET_KOD AND C.SUBE_KOD=B.SUBE_KOD AND C.ISLEM_TAR=B.ISLEM_TAR AND C.ISLEM_REF=B.ISLEM_REF) LEFT OUTER JOIN MUST_TANIM_TABLE M ON (M.SIRKET_KOD=B.SIRKET_KOD AND M.MUST_KOD=B.MUST_KOD) LEFT OUTER JOIN KAMYON_TANIM_TABLE K ON (K.SIRKET_KOD=B.SIRKET_KOD AND K.PLAKA=B.PLAKA) LEFT OUTER JOIN MUST_TANIM_TABLE MM ON (MM.SIRKET_KOD=K.SIRKET_KOD AND MM.MUST_KOD=K.KAMYON_SAHIBI_KOD) LEFT OUTER JOIN TAMIRHANE_KAYIT_HEADER_TABLE T ON ( T.SIRKET_KOD=B.SIRKET_KOD AND T.SUBE_KOD=B.SUBE_KOD AND T.ISLEM_TAR=B.ISLEM_TAR AND T.ISLEM_REF=B.ISLEM_REF) LEFT OUTER JOIN NAKLIYE_TABLE N ON ( N.SIRKET_KOD=B.SIRKET_KOD AND N.SUBE_KOD=B.SUBE_KOD AND N.ISLEM_TAR=B.ISLEM_TAR AND N.ISLEM_REF=B.ISLEM_REF) LEFT OUTER JOIN NAKLIYE_IS_TAKIP_TABLE I ON ( I.SIRKET_KOD=B.SIRKET_KOD AND I.SUBE_KOD=B.SUBE_KOD AND I.ISLEM_TAR=B.ISLEM_TAR AND I.ISLEM_REF=B.ISLEM_REF) LEFT OUTER JOIN KATAGORI_TANIM_TABLE BB ON (BB.SIRKET_KOD = D.SIRKET_KOD AND BB.KATAGORI_KOD = D.KATAGORI_KOD) WHERE B.SIRKET_KOD= :SIRKET_KOD" +
                (TokenProp.MUST_KOD.Length > 0 ? " AND D.ILGILI_MUST_KOD = :STOK_MUST_KOD " : "") +
                (inputparam.MustKod.Length > 0 ? " AND D.ILGILI_MUST_KOD = :RAP_MUST_KOD " : "") +
                (inputparam.DepoKod.Length > 0 ? " AND B.DEPO_KODU  = :DEPO_KODU " : "") +
                (inputparam.UrunKod.Length > 0 ? " AND B.URUN_KOD = :URUN_KOD " : "") +
                " AND B.ISLEM_TAR >= :BAS_ISLEM_TAR  AND B.ISLEM_TAR <= :BIT_ISLEM_TAR  order by B.ISLEM_TAR";
                // Values are bound in this order: SIRKET_KOD, the token customer code, MustKod,
                // DepoKod, UrunKod, then the two dates. The dates are always bound, so both must
                // be supplied.
                Array.Resize(ref param, count + 1);
                param[count] = TokenProp.SIRKET_KOD;
                count++;
                if (TokenProp.MUST_KOD.Length > 0)
                {
                    Array.Resize(ref param, count + 1);
                    param[count] = TokenProp.MUST_KOD;
                    count++;
                }
                if (inputparam.MustKod.Length > 0)
                {
                    Array.Resize(ref param, count + 1);
                    param[count] = inputparam.MustKod;
                    count++;
                }
                if (inputparam.DepoKod.Length > 0)
                {
                    Array.Resize(ref param, count + 1);
                    param[count] = inputparam.DepoKod;
                    count++;
                }
                if (inputparam.UrunKod.Length > 0)
                {
                    Array.Resize(ref param, count + 1);
                    param[count] = inputparam.UrunKod;
                    count++;
                }
                Array.Resize(ref param, count + 1);
                param[count] = inputparam.BaslangicTarih;
                count++;
                Array.Resize(ref param, count + 1);
                param[count] = inputparam.BitisTarih;
                count++;
                d1.Dr1 = d1.SetQuery(query, param);
                // Any outer-joined column may be NULL. Strings then become empty through ToString,
                // while dates and numbers are assigned only when not DBNull and otherwise keep
                // their defaults.
                while (d1.Dr1.Read())
                {
                    var stokHareket = new global::Lorrimex.Nakliye.Musteri.StokHareket();
                    stokHareket.ALICI_AD1 = d1.Dr1["ALICI_AD1"].ToString();
                    if (d1.Dr1["ISLEM_TAR"] != DBNull.Value) stokHareket.ISLEM_TAR = Convert.ToDateTime(d1.Dr1["ISLEM_TAR"]);
                    stokHareket.ISLEM_REF = d1.Dr1["ISLEM_REF"].ToString();
                    stokHareket.MUST_KOD = d1.Dr1["MUST_KOD"].ToString();
                    stokHareket.MUST_AD = d1.Dr1["KISA_AD"].ToString();
                    stokHareket.KAMYON_AD = d1.Dr1["KAMYON_AD"].ToString();
                    stokHareket.URUN_KOD = d1.Dr1["URUN_KOD"].ToString();
                    stokHareket.URUN_AD = d1.Dr1["URUN_AD"].ToString();
                    stokHareket.BIRIM_KOD = d1.Dr1["BIRIM_KOD"].ToString();
                    if (d1.Dr1["TOPLAM_TUTAR"] != DBNull.Value) stokHareket.TOPLAM_TUTAR = Convert.ToDouble(d1.Dr1["TOPLAM_TUTAR"]);
                    if (d1.Dr1["MIKTAR"] != DBNull.Value) stokHareket.MIKTAR = Convert.ToDouble(d1.Dr1["MIKTAR"]);
                    stokHareket.TUR = d1.Dr1["TUR"].ToString();
                    if (d1.Dr1["BIRIM_FIYAT"] != DBNull.Value) stokHareket.BIRIM_FIYAT = Convert.ToDouble(d1.Dr1["BIRIM_FIYAT"]);
                    stokHareket.FATURA_NO = d1.Dr1["FATURA_NO"].ToString();
                    stokHareket.PLAKA = d1.Dr1["PLAKA"].ToString();
                    stokHareket.KAMYON_SAHIBI_KOD = d1.Dr1["KAMYON_SAHIBI_KOD"].ToString();
                    if (d1.Dr1["FIS_TARIHI"] != DBNull.Value) stokHareket.FIS_TARIHI = Convert.ToDateTime(d1.Dr1["FIS_TARIHI"]);
                    stokHareket.FIS_NO = d1.Dr1["FIS_NO"].ToString();
                    if (d1.Dr1["FATURA_TARIHI"] != DBNull.Value) stokHareket.FATURA_TARIHI = Convert.ToDateTime(d1.Dr1["FATURA_TARIHI"]);
                    stokHareket.FATURA_NO = d1.Dr1["FATURA_NO"].ToString();
                    stokHareket.KATAGORI_AD = d1.Dr1["KATAGORI_AD"].ToString();
                    stokHareket.KATAGORI_KOD = d1.Dr1["KATAGORI_KOD"].ToString();
                    stokHareket.NAKLIYE_KODU = d1.Dr1["NAKLIYE_KODU"].ToString();
                    stokHareket.ALICI_KOD = d1.Dr1["ALICI_KOD"].ToString();
                    stokHareket.ALICI_AD1 = d1.Dr1["ALICI_AD1"].ToString();
                    stokHareket.ALICI_AD2 = d1.Dr1["ALICI_AD2"].ToString();
                    stokHareket.ALICI_YETKILI = d1.Dr1["ALICI_YETKILI"].ToString();
                    stokHareket.ALICI_ADRES1 = d1.Dr1["ALICI_ADRES1"].ToString();
                    stokHareket.ALICI_ADRES2 = d1.Dr1["ALICI_ADRES2"].ToString();
                    stokHareket.ALICI_ADRES3 = d1.Dr1["ALICI_ADRES3"].ToString();
                    stokHareket.ALICI_ULKE_KOD = d1.Dr1["ALICI_ULKE_KOD"].ToString();
                    stokHareket.ALICI_IL_KOD = d1.Dr1["ALICI_IL_KOD"].ToString();
                    stokHareket.ALICI_ILCE_KOD = d1.Dr1["ALICI_ILCE_KOD"].ToString();
                    stokHareket.ALICI_TEL1 = d1.Dr1["ALICI_TEL1"].ToString();
                    stokHareket.ALICI_TEL2 = d1.Dr1["ALICI_TEL2"].ToString();
                    stokHareket.GONDEREN_KOD = d1.Dr1["GONDEREN_KOD"].ToString();
                    stokHareket.GONDEREN_AD1 = d1.Dr1["GONDEREN_AD1"].ToString();
                    stokHareket.GONDEREN_AD2 = d1.Dr1["GONDEREN_AD2"].ToString();
                    stokHareket.GONDEREN_YETKILI = d1.Dr1["GONDEREN_YETKILI"].ToString();
                    stokHareket.GONDEREN_ADRES1 = d1.Dr1["GONDEREN_ADRES1"].ToString();
                    stokHareket.GONDEREN_ADRES2 = d1.Dr1["GONDEREN_ADRES2"].ToString();
                    stokHareket.GONDEREN_ADRES3 = d1.Dr1["GONDEREN_ADRES3"].ToString();
                    stokHareket.GONDEREN_ULKE_KOD = d1.Dr1["GONDEREN_ULKE_KOD"].ToString();
                    stokHareket.GONDEREN_IL_KOD = d1.Dr1["GONDEREN_IL_KOD"].ToString();
                    stokHareket.GONDEREN_ILCE_KOD = d1.Dr1["GONDEREN_ILCE_KOD"].ToString();
                    stokHareket.GONDEREN_TEL1 = d1.Dr1["GONDEREN_TEL1"].ToString();
                    stokHareket.GONDEREN_TEL2 = d1.Dr1["GONDEREN_TEL2"].ToString();
                    stokHareket.GIDECEGI_AD1 = d1.Dr1["GIDECEGI_AD1"].ToString();
                    stokHareket.GIDECEGI_AD2 = d1.Dr1["GIDECEGI_AD2"].ToString();
                    stokHareket.GONDEREN_KISA_AD = d1.Dr1["GONDEREN_KISA_AD"].ToString();
                    stokHareket.ALICI_KISA_AD = d1.Dr1["ALICI_KISA_AD"].ToString();
                    stokHareket.GONDEREN_ADRES_ADI = d1.Dr1["GONDEREN_ADRES_ADI"].ToString();
                    stokHareket.ALICI_ADRES_ADI = d1.Dr1["ALICI_ADRES_ADI"].ToString();
                    stokHareket.IRSALIYE_SERI = d1.Dr1["IRSALIYE_SERI"].ToString();
                    stokHareket.IRSALIYE_SIRA = d1.Dr1["IRSALIYE_SIRA"].ToString();
                    stokHareket.DORSE_PLAKA = d1.Dr1["DORSE_PLAKA"].ToString();
                    stokHareket.OPERASYON = d1.Dr1["OPERASYON"].ToString();
                    stokHareket.OPERASYON_ROTA = d1.Dr1["OPERASYON_ROTA"].ToString();
                    stokHareket.MUSTERI_NAKLIYE_NO = d1.Dr1["MUSTERI_NAKLIYE_NO"].ToString();
                    if (d1.Dr1["TALEP_TARIHI"] != DBNull.Value) stokHareket.TALEP_TARIHI = Convert.ToDateTime(d1.Dr1["TALEP_TARIHI"]);
                    stokHareket.TALEP_SAAT = d1.Dr1["TALEP_SAAT"].ToString();
                    if (d1.Dr1["BOSALTMA_TAR"] != DBNull.Value) stokHareket.BOSALTMA_TAR = Convert.ToDateTime(d1.Dr1["BOSALTMA_TAR"]);
                    stokHareket.BOSALTMA_SAAT = d1.Dr1["BOSALTMA_SAAT"].ToString();
                    if (d1.Dr1["HAZIR_TAR"] != DBNull.Value) stokHareket.HAZIR_TAR = Convert.ToDateTime(d1.Dr1["HAZIR_TAR"]);
                    stokHareket.HAZIR_SAAT = d1.Dr1["HAZIR_SAAT"].ToString();
                    if (d1.Dr1["GIRIS_TAR"] != DBNull.Value) stokHareket.GIRIS_TAR = Convert.ToDateTime(d1.Dr1["GIRIS_TAR"]);
                    stokHareket.GIRIS_SAAT = d1.Dr1["GIRIS_SAAT"].ToString();
                    if (d1.Dr1["CIKIS_TAR"] != DBNull.Value) stokHareket.CIKIS_TAR = Convert.ToDateTime(d1.Dr1["CIKIS_TAR"]);
                    stokHareket.CIKIS_SAAT = d1.Dr1["CIKIS_SAAT"].ToString();
                    stokHareket.TESLIMAT_NOT = d1.Dr1["TESLIMAT_NOT"].ToString();

                    // Each movement row becomes one list entry; no rows in the range leaves the
                    // list empty while still reporting success.
                    donecekOlan.StokHareketList.Add(stokHareket);
                }
                d1.Dr1.Close();
                donecekOlan.Sucsess = true;
            }
            catch (Exception e)
            {
                // The connection is closed here because this return bypasses the closing code
                // after the try; the error is reported as SNK_DAT_1000 with the exception's
                // message and stack trace.
                if (d1 != null) { d1.ConnectionClose(); d1.Dispose(); }
                donecekOlan.ErrorNo = "SNK_DAT_1000";
                donecekOlan.Sucsess = false;
                donecekOlan.Error = e.Message;
                donecekOlan.ErrorMessage = e.StackTrace;
                return donecekOlan;
            }
            d1.ConnectionClose();
            d1.Dispose();
            return donecekOlan;
        }
    }
}
