/*
 * Adds a StokKategoriCollection to the LorrimexReturn result fields; the constructor creates it
 * empty, so StokKategoriList is non-null unless a caller assigns null to it.
 */
using Lorrimex.Main;

namespace Lorrimex.Nakliye.Musteri
{
    public class StokKategoriReturn : LorrimexReturn
    {
        StokKategoriCollection listStokKategori;
        #region List
        /// <summary>
        /// Stok Kategori Listesi
        /// </summary>
        public StokKategoriCollection StokKategoriList
        {
            get { return listStokKategori; }
            set { listStokKategori = value; }
        }
        #endregion
        public StokKategoriReturn()
        {
            StokKategoriList = new StokKategoriCollection();
        }
    }
}
