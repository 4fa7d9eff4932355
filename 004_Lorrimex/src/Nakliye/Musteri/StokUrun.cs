/*
 * Holds one product row as plain properties: code and name strings for the item, its category and
 * its unit, the MUDI string, and two doubles. Setters store values unchanged; the constructor sets
 * both doubles to 0, their default anyway, and leaves every string null.
 */
using Lorrimex.Main;

namespace Lorrimex.Nakliye.Musteri
{
    #region Stok Ürün
    public class StokUrun
    {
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

        private string _MUDI;
        /// <summary>
        /// Müdi Kodu
        /// </summary>
        public string MUDI
        {
            get { return _MUDI; }
            set { _MUDI = value; }
        }

        /// <summary>
        /// KATAGORI_KOD and KATAGORI_AD repeat StokKategori's property names; the name is stored,
        /// not looked up, so it can disagree with the code.
        /// </summary>
        private string _KATAGORI_KOD;
        /// <summary>
        /// Kategori Kodu
        /// </summary>
        public string KATAGORI_KOD
        {
            get { return _KATAGORI_KOD; }
            set { _KATAGORI_KOD = value; }
        }

        private string _KATAGORI_AD;
        /// <summary>
        /// Kategori Adı
        /// </summary>
        public string KATAGORI_AD
        {
            get { return _KATAGORI_AD; }
            set { _KATAGORI_AD = value; }
        }

        /// <summary>
        /// Unlike StokHareket, which keeps only BIRIM_KOD, this row also carries BIRIM_AD.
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

        private string _BIRIM_AD;
        /// <summary>
        /// Birim Adı
        /// </summary>
        public string BIRIM_AD
        {
            get { return _BIRIM_AD; }
            set { _BIRIM_AD = value; }
        }

        /// <summary>
        /// STOK_DURUM and MIN_ADET are stored independently; any comparison between them is left to
        /// callers, and negative or fractional values are accepted.
        /// </summary>
        private double _STOK_DURUM;
        /// <summary>
        /// Stok Durumu
        /// </summary>
        public double STOK_DURUM
        {
            get { return _STOK_DURUM; }
            set { _STOK_DURUM = value; }
        }

        private double _MIN_ADET;
        /// <summary>
        /// Minimum Adet
        /// </summary>
        public double MIN_ADET
        {
            get { return _MIN_ADET; }
            set { _MIN_ADET = value; }
        }
        public StokUrun()
        {
            STOK_DURUM = 0;
            MIN_ADET = 0;
        }
    }
    #endregion
}
