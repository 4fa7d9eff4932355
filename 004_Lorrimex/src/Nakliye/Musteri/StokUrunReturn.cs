/*
 * Adds a StokUrunCollection to the LorrimexReturn result fields; the constructor creates it empty,
 * so StokUrunList is non-null unless a caller assigns null to it.
 */
using Lorrimex.Main;

namespace Lorrimex.Nakliye.Musteri
{
    public class StokUrunReturn : LorrimexReturn
    {
        StokUrunCollection listStokUrun;
        #region List
        /// <summary>
        /// Stok Ürune İlişkin Listesi
        /// </summary>
        public StokUrunCollection StokUrunList
        {
            get { return listStokUrun; }
            set { listStokUrun = value; }
        }
        #endregion

        #region Constructor
        public StokUrunReturn()
        {
            StokUrunList = new StokUrunCollection();
        }
        #endregion
    }
}
