/*
 * Holds one stock movement as a wide record of independent get/set properties, each passing
 * straight to its own private field. Nothing here validates, converts or derives one value from
 * another, so every property returns exactly what was last assigned. Dates sit in DateTime fields,
 * with several matching times kept apart as strings, and amounts sit in doubles. The constructor
 * pins all eight DateTime properties to DateTime.MinValue and all three doubles to 0, while every
 * string stays null until a caller sets it.
 */
using System;

namespace Lorrimex.Nakliye.Musteri
{
    /// <summary>
    /// Because the setters accept anything, a null, empty or very long string and a negative double
    /// all pass through unchanged; any limits expected downstream must be enforced by the code that
    /// fills this object.
    /// </summary>
    public class StokHareket
    {
        /// <summary>
        /// Set to DateTime.MinValue by the constructor, so a reader can compare against that value
        /// to tell an unset date from a real one; default(DateTime) is the same value.
        /// </summary>
        private DateTime _ISLEM_TAR;
        /// <summary>
        /// İşlem Tarihi
        /// </summary>
        public DateTime ISLEM_TAR
        {
            get { return _ISLEM_TAR; }
            set { _ISLEM_TAR = value; }
        }

        /// <summary>
        /// Kept as a string, so a reference such as 000123 keeps its leading zeros and is compared
        /// as text, not as the number 123.
        /// </summary>
        private string _ISLEM_REF;
        /// <summary>
        /// İşlem Ref
        /// </summary>
        public string ISLEM_REF
        {
            get { return _ISLEM_REF; }
            set { _ISLEM_REF = value; }
        }

        /// <summary>
        /// Not linked to MUST_AD: setting one never updates the other, so code that changes this
        /// must also set MUST_AD itself or the pair will disagree.
        /// </summary>
        private string _MUST_KOD;
        /// <summary>
        /// Müşteri Kodu
        /// </summary>
        public string MUST_KOD
        {
            get { return _MUST_KOD; }
            set { _MUST_KOD = value; }
        }

        private string _MUST_AD;
        /// <summary>
        /// Müşteri Adı
        /// </summary>
        public string MUST_AD
        {
            get { return _MUST_AD; }
            set { _MUST_AD = value; }
        }

        /// <summary>
        /// Set independently of PLAKA, DORSE_PLAKA and KAMYON_SAHIBI_KOD; none of these is looked
        /// up from another.
        /// </summary>
        private string _KAMYON_AD;
        /// <summary>
        /// Çekici Adı
        /// </summary>
        public string KAMYON_AD
        {
            get { return _KAMYON_AD; }
            set { _KAMYON_AD = value; }
        }

        /// <summary>
        /// URUN_KOD and URUN_AD use the same property names as StokUrun, so a StokUrun's values can
        /// be copied across one by one.
        /// </summary>
        private string _URUN_KOD;
        /// <summary>
        /// Ürün Kodu
        /// </summary>
        public string URUN_KOD
        {
            get { return _URUN_KOD; }
            set { _URUN_KOD = value; }
        }

        private string _URUN_AD;
        /// <summary>
        /// Ürün Adı
        /// </summary>
        public string URUN_AD
        {
            get { return _URUN_AD; }
            set { _URUN_AD = value; }
        }

        /// <summary>
        /// Only the unit code is held here; StokUrun carries both BIRIM_KOD and BIRIM_AD, so a name
        /// for this code has to come from elsewhere.
        /// </summary>
        private string _BIRIM_KOD;
        /// <summary>
        /// Birim Kodu
        /// </summary>
        public string BIRIM_KOD
        {
            get { return _BIRIM_KOD; }
            set { _BIRIM_KOD = value; }
        }

        /// <summary>
        /// Not computed from MIKTAR and BIRIM_FIYAT; the getter returns whatever was last assigned.
        /// For example, with MIKTAR 4 and BIRIM_FIYAT 2.5 this stays 0 unless a caller stores 10
        /// here, and changing MIKTAR afterwards leaves it as it was.
        /// </summary>
        private double _TOPLAM_TUTAR;
        /// <summary>
        /// Toplam Tutar
        /// </summary>
        public double TOPLAM_TUTAR
        {
            get { return _TOPLAM_TUTAR; }
            set { _TOPLAM_TUTAR = value; }
        }

        /// <summary>
        /// A double, so fractional quantities like 2.5 are allowed and negatives are not rejected;
        /// summing many rows can show binary rounding, e.g. 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        private double _MIKTAR;
        /// <summary>
        /// Miktar
        /// </summary>
        public double MIKTAR
        {
            get { return _MIKTAR; }
            set { _MIKTAR = value; }
        }

        /// <summary>
        /// Free text; no set of accepted values is checked here.
        /// </summary>
        private string _TUR;
        /// <summary>
        /// Tür
        /// </summary>
        public string TUR
        {
            get { return _TUR; }
            set { _TUR = value; }
        }

        /// <summary>
        /// Starts at 0 from the constructor, so a row that was never given a price reads the same
        /// as one priced at zero.
        /// </summary>
        private double _BIRIM_FIYAT;
        /// <summary>
        /// Birim Fiyat
        /// </summary>
        public double BIRIM_FIYAT
        {
            get { return _BIRIM_FIYAT; }
            set { _BIRIM_FIYAT = value; }
        }

        /// <summary>
        /// With FATURA_TARIHI this forms a pair; when neither is filled the number stays null while
        /// the date stays DateTime.MinValue, so the two need different checks.
        /// </summary>
        private string _FATURA_NO;
        /// <summary>
        /// Fatura No
        /// </summary>
        public string FATURA_NO
        {
            get { return _FATURA_NO; }
            set { _FATURA_NO = value; }
        }

        /// <summary>
        /// KATAGORI_KOD and KATAGORI_AD match the property names of StokKategori and StokUrun; no
        /// lookup keeps the name in step with the code.
        /// </summary>
        private string _KATAGORI_KOD;
        /// <summary>
        /// Katagori Kodu
        /// </summary>
        public string KATAGORI_KOD
        {
            get { return _KATAGORI_KOD; }
            set { _KATAGORI_KOD = value; }
        }

        private string _KATAGORI_AD;
        /// <summary>
        /// Katagori Adı
        /// </summary>
        public string KATAGORI_AD
        {
            get { return _KATAGORI_AD; }
            set { _KATAGORI_AD = value; }
        }

        /// <summary>
        /// Set independently of KAMYON_AD and PLAKA; nothing resolves one from another.
        /// </summary>
        private string _KAMYON_SAHIBI_KOD;
        /// <summary>
        /// Kamyon Sahibi Kodu
        /// </summary>
        public string KAMYON_SAHIBI_KOD
        {
            get { return _KAMYON_SAHIBI_KOD; }
            set { _KAMYON_SAHIBI_KOD = value; }
        }

        /// <summary>
        /// Date only; unlike the TALEP, BOSALTMA, HAZIR, GIRIS and CIKIS dates there is no separate
        /// string time field beside it.
        /// </summary>
        private DateTime _FIS_TARIHI;
        /// <summary>
        /// Fiş Tarihi
        /// </summary>
        public DateTime FIS_TARIHI
        {
            get { return _FIS_TARIHI; }
            set { _FIS_TARIHI = value; }
        }

        /// <summary>
        /// A string, so values with letters or leading zeros are kept exactly as given.
        /// </summary>
        private string _FIS_NO;
        /// <summary>
        /// Fiş No
        /// </summary>
        public string FIS_NO
        {
            get { return _FIS_NO; }
            set { _FIS_NO = value; }
        }

        private DateTime _FATURA_TARIHI;
        /// <summary>
        /// Fatura Tarihi
        /// </summary>
        public DateTime FATURA_TARIHI
        {
            get { return _FATURA_TARIHI; }
            set { _FATURA_TARIHI = value; }
        }

        /// <summary>
        /// Separate from MUSTERI_NAKLIYE_NO; the two are not cross-checked, so they can hold
        /// unrelated values on the same row.
        /// </summary>
        private string _NAKLIYE_KODU;
        /// <summary>
        /// Nakliye Kodu
        /// </summary>
        public string NAKLIYE_KODU
        {
            get { return _NAKLIYE_KODU; }
            set { _NAKLIYE_KODU = value; }
        }

        /// <summary>
        /// Held apart from DORSE_PLAKA; a row with only one plate leaves the other null.
        /// </summary>
        private string _PLAKA;
        /// <summary>
        /// Plaka
        /// </summary>
        public string PLAKA
        {
            get { return _PLAKA; }
            set { _PLAKA = value; }
        }

        /// <summary>
        /// Starts the ALICI block; the GONDEREN block uses the same suffixes (KOD, AD1, AD2,
        /// YETKILI, ADRES1 to ADRES3, ULKE_KOD, IL_KOD, ILCE_KOD, TEL1, TEL2, KISA_AD, ADRES_ADI),
        /// so code filling one side can be mirrored for the other.
        /// </summary>
        private string _ALICI_KOD;
        /// <summary>
        /// Alıcı Kodu
        /// </summary>
        public string ALICI_KOD
        {
            get { return _ALICI_KOD; }
            set { _ALICI_KOD = value; }
        }

        /// <summary>
        /// AD1 and AD2 are separate strings; nothing here joins them, so a caller showing both
        /// concatenates them itself.
        /// </summary>
        private string _ALICI_AD1;
        /// <summary>
        /// Alıcı Adı1
        /// </summary>
        public string ALICI_AD1
        {
            get { return _ALICI_AD1; }
            set { _ALICI_AD1 = value; }
        }

        private string _ALICI_AD2;
        /// <summary>
        /// Alıcı Adı2
        /// </summary>
        public string ALICI_AD2
        {
            get { return _ALICI_AD2; }
            set { _ALICI_AD2 = value; }
        }

        private string _ALICI_YETKILI;
        /// <summary>
        /// Alıcı Yetkili
        /// </summary>
        public string ALICI_YETKILI
        {
            get { return _ALICI_YETKILI; }
            set { _ALICI_YETKILI = value; }
        }

        /// <summary>
        /// The three address lines are stored apart with no combined form; an unused line stays
        /// null, not empty.
        /// </summary>
        private string _ALICI_ADRES1;
        /// <summary>
        /// Alıcı Adres1
        /// </summary>
        public string ALICI_ADRES1
        {
            get { return _ALICI_ADRES1; }
            set { _ALICI_ADRES1 = value; }
        }

        private string _ALICI_ADRES2;
        /// <summary>
        /// Alıcı Adres2
        /// </summary>
        public string ALICI_ADRES2
        {
            get { return _ALICI_ADRES2; }
            set { _ALICI_ADRES2 = value; }
        }

        private string _ALICI_ADRES3;
        /// <summary>
        /// Alıcı Adres3
        /// </summary>
        public string ALICI_ADRES3
        {
            get { return _ALICI_ADRES3; }
            set { _ALICI_ADRES3 = value; }
        }

        /// <summary>
        /// The three location codes are independent; nothing checks that ALICI_ILCE_KOD belongs to
        /// ALICI_IL_KOD, or that to ALICI_ULKE_KOD.
        /// </summary>
        private string _ALICI_ULKE_KOD;
        /// <summary>
        /// Alıcı Ülke Kodu
        /// </summary>
        public string ALICI_ULKE_KOD
        {
            get { return _ALICI_ULKE_KOD; }
            set { _ALICI_ULKE_KOD = value; }
        }

        private string _ALICI_IL_KOD;
        /// <summary>
        /// Alıcı Il Kodu
        /// </summary>
        public string ALICI_IL_KOD
        {
            get { return _ALICI_IL_KOD; }
            set { _ALICI_IL_KOD = value; }
        }

        private string _ALICI_ILCE_KOD;
        /// <summary>
        /// Alıcı Ilçe Kodu
        /// </summary>
        public string ALICI_ILCE_KOD
        {
            get { return _ALICI_ILCE_KOD; }
            set { _ALICI_ILCE_KOD = value; }
        }

        /// <summary>
        /// Phone values are strings, so leading zeros, spaces and a plus sign are kept exactly as
        /// assigned.
        /// </summary>
        private string _ALICI_TEL1;
        /// <summary>
        /// Alıcı Tel1
        /// </summary>
        public string ALICI_TEL1
        {
            get { return _ALICI_TEL1; }
            set { _ALICI_TEL1 = value; }
        }

        private string _ALICI_TEL2;
        /// <summary>
        /// Alıcı Tel2
        /// </summary>
        public string ALICI_TEL2
        {
            get { return _ALICI_TEL2; }
            set { _ALICI_TEL2 = value; }
        }

        /// <summary>
        /// First of the GONDEREN fields mirroring the ALICI block; the two blocks are set and read
        /// separately.
        /// </summary>
        private string _GONDEREN_KOD;
        /// <summary>
        /// Gönderen Kodu
        /// </summary>
        public string GONDEREN_KOD
        {
            get { return _GONDEREN_KOD; }
            set { _GONDEREN_KOD = value; }
        }

        private string _GONDEREN_AD1;
        /// <summary>
        /// Gönderen Adı1
        /// </summary>
        public string GONDEREN_AD1
        {
            get { return _GONDEREN_AD1; }
            set { _GONDEREN_AD1 = value; }
        }

        private string _GONDEREN_AD2;
        /// <summary>
        /// Gönderen Adı2
        /// </summary>
        public string GONDEREN_AD2
        {
            get { return _GONDEREN_AD2; }
            set { _GONDEREN_AD2 = value; }
        }

        private string _GONDEREN_YETKILI;
        /// <summary>
        /// Gönderen Yetkili
        /// </summary>
        public string GONDEREN_YETKILI
        {
            get { return _GONDEREN_YETKILI; }
            set { _GONDEREN_YETKILI = value; }
        }

        private string _GONDEREN_ADRES1;
        /// <summary>
        /// Gönderen Adres1
        /// </summary>
        public string GONDEREN_ADRES1
        {
            get { return _GONDEREN_ADRES1; }
            set { _GONDEREN_ADRES1 = value; }
        }

        private string _GONDEREN_ADRES2;
        /// <summary>
        /// Gönderen Adres2
        /// </summary>
        public string GONDEREN_ADRES2
        {
            get { return _GONDEREN_ADRES2; }
            set { _GONDEREN_ADRES2 = value; }
        }

        private string _GONDEREN_ADRES3;
        /// <summary>
        /// Gönderen Adres3
        /// </summary>
        public string GONDEREN_ADRES3
        {
            get { return _GONDEREN_ADRES3; }
            set { _GONDEREN_ADRES3 = value; }
        }

        private string _GONDEREN_ULKE_KOD;
        /// <summary>
        /// Gönderen Ülke Kodu
        /// </summary>
        public string GONDEREN_ULKE_KOD
        {
            get { return _GONDEREN_ULKE_KOD; }
            set { _GONDEREN_ULKE_KOD = value; }
        }

        /// <summary>
        /// As on the ALICI side, the IL and ILCE codes are not checked against each other.
        /// </summary>
        private string _GONDEREN_IL_KOD;
        /// <summary>
        /// Gönderen Il Kodu
        /// </summary>
        public string GONDEREN_IL_KOD
        {
            get { return _GONDEREN_IL_KOD; }
            set { _GONDEREN_IL_KOD = value; }
        }

        private string _GONDEREN_ILCE_KOD;
        /// <summary>
        /// Gönderen Ilçe Kodu
        /// </summary>
        public string GONDEREN_ILCE_KOD
        {
            get { return _GONDEREN_ILCE_KOD; }
            set { _GONDEREN_ILCE_KOD = value; }
        }

        private string _GONDEREN_TEL1;
        /// <summary>
        /// Gönderen Tel1
        /// </summary>
        public string GONDEREN_TEL1
        {
            get { return _GONDEREN_TEL1; }
            set { _GONDEREN_TEL1 = value; }
        }

        private string _GONDEREN_TEL2;
        /// <summary>
        /// Gönderen Tel2
        /// </summary>
        public string GONDEREN_TEL2
        {
            get { return _GONDEREN_TEL2; }
            set { _GONDEREN_TEL2 = value; }
        }

        /// <summary>
        /// Only two name lines exist for GIDECEGI, with no code, address or phone fields like the
        /// ALICI and GONDEREN blocks have.
        /// </summary>
        private string _GIDECEGI_AD1;
        /// <summary>
        /// Gitttiği Yer Ad1
        /// </summary>
        public string GIDECEGI_AD1
        {
            get { return _GIDECEGI_AD1; }
            set { _GIDECEGI_AD1 = value; }
        }

        private string _GIDECEGI_AD2;
        /// <summary>
        /// Gittiği Yer Ad2
        /// </summary>
        public string GIDECEGI_AD2
        {
            get { return _GIDECEGI_AD2; }
            set { _GIDECEGI_AD2 = value; }
        }

        /// <summary>
        /// Not derived from GONDEREN_AD1 or GONDEREN_AD2; it stays null unless set directly.
        /// </summary>
        private string _GONDEREN_KISA_AD;
        /// <summary>
        /// Gönderen Kısa Adı
        /// </summary>
        public string GONDEREN_KISA_AD
        {
            get { return _GONDEREN_KISA_AD; }
            set { _GONDEREN_KISA_AD = value; }
        }

        private string _ALICI_KISA_AD;
        /// <summary>
        /// Alıcı Kısa Adı
        /// </summary>
        public string ALICI_KISA_AD
        {
            get { return _ALICI_KISA_AD; }
            set { _ALICI_KISA_AD = value; }
        }

        /// <summary>
        /// A separate label, not built from GONDEREN_ADRES1 to GONDEREN_ADRES3; each is set on its
        /// own.
        /// </summary>
        private string _GONDEREN_ADRES_ADI;
        /// <summary>
        /// Gönderen Adres Adı
        /// </summary>
        public string GONDEREN_ADRES_ADI
        {
            get { return _GONDEREN_ADRES_ADI; }
            set { _GONDEREN_ADRES_ADI = value; }
        }

        private string _ALICI_ADRES_ADI;
        /// <summary>
        /// Alıcı Adres Adı
        /// </summary>
        public string ALICI_ADRES_ADI
        {
            get { return _ALICI_ADRES_ADI; }
            set { _ALICI_ADRES_ADI = value; }
        }

        /// <summary>
        /// With IRSALIYE_SIRA this forms a pair of strings, so a value like 000045 keeps its zeros.
        /// </summary>
        private string _IRSALIYE_SERI;
        /// <summary>
        /// İrsaliye Seri
        /// </summary>
        public string IRSALIYE_SERI
        {
            get { return _IRSALIYE_SERI; }
            set { _IRSALIYE_SERI = value; }
        }

        private string _IRSALIYE_SIRA;
        /// <summary>
        /// İrsaliye No
        /// </summary>
        public string IRSALIYE_SIRA
        {
            get { return _IRSALIYE_SIRA; }
            set { _IRSALIYE_SIRA = value; }
        }

        private string _DORSE_PLAKA;
        /// <summary>
        /// Dorse Plaka
        /// </summary>
        public string DORSE_PLAKA
        {
            get { return _DORSE_PLAKA; }
            set { _DORSE_PLAKA = value; }
        }

        /// <summary>
        /// OPERASYON and OPERASYON_ROTA are free text with no link to each other.
        /// </summary>
        private string _OPERASYON;
        /// <summary>
        /// Operasyon
        /// </summary>
        public string OPERASYON
        {
            get { return _OPERASYON; }
            set { _OPERASYON = value; }
        }

        private string _OPERASYON_ROTA;
        /// <summary>
        /// Operasyon Rota
        /// </summary>
        public string OPERASYON_ROTA
        {
            get { return _OPERASYON_ROTA; }
            set { _OPERASYON_ROTA = value; }
        }

        private string _MUSTERI_NAKLIYE_NO;
        /// <summary>
        /// Müşteri Nakliye No
        /// </summary>
        public string MUSTERI_NAKLIYE_NO
        {
            get { return _MUSTERI_NAKLIYE_NO; }
            set { _MUSTERI_NAKLIYE_NO = value; }
        }

        /// <summary>
        /// Date and time for this stage are split: TALEP_TARIHI is a DateTime, TALEP_SAAT a string.
        /// Nothing here merges them or reads the time part of the DateTime, so a caller needing one
        /// moment must parse TALEP_SAAT and add it to the date itself.
        /// </summary>
        private DateTime _TALEP_TARIHI;
        /// <summary>
        /// Talep Tarihi
        /// </summary>
        public DateTime TALEP_TARIHI
        {
            get { return _TALEP_TARIHI; }
            set { _TALEP_TARIHI = value; }
        }

        private string _TALEP_SAAT;
        /// <summary>
        /// Talep Saati
        /// </summary>
        public string TALEP_SAAT
        {
            get { return _TALEP_SAAT; }
            set { _TALEP_SAAT = value; }
        }

        /// <summary>
        /// Same split as the TALEP pair: BOSALTMA_TAR starts at DateTime.MinValue while
        /// BOSALTMA_SAAT starts null, so an unset date and an unset time are detected differently.
        /// </summary>
        private DateTime _BOSALTMA_TAR;
        /// <summary>
        /// Boşaltma Tarihi
        /// </summary>
        public DateTime BOSALTMA_TAR
        {
            get { return _BOSALTMA_TAR; }
            set { _BOSALTMA_TAR = value; }
        }

        private string _BOSALTMA_SAAT;
        /// <summary>
        /// Boşaltma Saati
        /// </summary>
        public string BOSALTMA_SAAT
        {
            get { return _BOSALTMA_SAAT; }
            set { _BOSALTMA_SAAT = value; }
        }

        /// <summary>
        /// HAZIR_TAR and HAZIR_SAAT follow the same date-plus-string-time split.
        /// </summary>
        private DateTime _HAZIR_TAR;
        /// <summary>
        /// Hazır Tarih
        /// </summary>
        public DateTime HAZIR_TAR
        {
            get { return _HAZIR_TAR; }
            set { _HAZIR_TAR = value; }
        }

        private string _HAZIR_SAAT;
        /// <summary>
        /// Hazır Saat
        /// </summary>
        public string HAZIR_SAAT
        {
            get { return _HAZIR_SAAT; }
            set { _HAZIR_SAAT = value; }
        }

        /// <summary>
        /// The GIRIS pair uses the same split; no order between GIRIS_TAR and CIKIS_TAR is
        /// enforced.
        /// </summary>
        private DateTime _GIRIS_TAR;
        /// <summary>
        /// Giriş Tarih
        /// </summary>
        public DateTime GIRIS_TAR
        {
            get { return _GIRIS_TAR; }
            set { _GIRIS_TAR = value; }
        }

        private string _GIRIS_SAAT;
        /// <summary>
        /// Giriş Saat
        /// </summary>
        public string GIRIS_SAAT
        {
            get { return _GIRIS_SAAT; }
            set { _GIRIS_SAAT = value; }
        }

        private DateTime _CIKIS_TAR;
        /// <summary>
        /// Çıkış Tarih
        /// </summary>
        public DateTime CIKIS_TAR
        {
            get { return _CIKIS_TAR; }
            set { _CIKIS_TAR = value; }
        }

        private string _CIKIS_SAAT;
        /// <summary>
        /// Çıkış Saat
        /// </summary>
        public string CIKIS_SAAT
        {
            get { return _CIKIS_SAAT; }
            set { _CIKIS_SAAT = value; }
        }

        /// <summary>
        /// Free text of any length; no trimming or limit is applied here.
        /// </summary>
        private string _TESLIMAT_NOT;
        /// <summary>
        /// Teslimat Notu
        /// </summary>
        public string TESLIMAT_NOT
        {
            get { return _TESLIMAT_NOT; }
            set { _TESLIMAT_NOT = value; }
        }
        /// <summary>
        /// Each assignment matches the type's default, since DateTime.MinValue equals
        /// default(DateTime) and a double defaults to 0; they state the starting values explicitly,
        /// and removing them would not change what a new object holds.
        /// </summary>
        public StokHareket()
        {
            // All eight DateTime properties are listed here, which keeps MinValue visible as the
            // shared starting value for every date.
            ISLEM_TAR = DateTime.MinValue;
            FATURA_TARIHI = DateTime.MinValue;
            FIS_TARIHI = DateTime.MinValue;
            TALEP_TARIHI = DateTime.MinValue;
            BOSALTMA_TAR = DateTime.MinValue;
            HAZIR_TAR = DateTime.MinValue;
            GIRIS_TAR = DateTime.MinValue;
            CIKIS_TAR = DateTime.MinValue;
            // The three doubles start at 0; no string is set, so every string property reads null
            // on a new object.
            TOPLAM_TUTAR = 0;
            MIKTAR = 0;
            BIRIM_FIYAT = 0;
        }
    }
}
