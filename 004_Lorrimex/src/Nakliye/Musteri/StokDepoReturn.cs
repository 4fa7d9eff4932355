/*
 * Adds a StokDepoCollection to the LorrimexReturn result fields; the constructor creates it empty,
 * so StokDepoList is non-null unless a caller assigns null to it.
 */
using Lorrimex.Main;

namespace Lorrimex.Nakliye.Musteri
{
    public class StokDepoReturn : LorrimexReturn
    {
        StokDepoCollection listStokDepo;
        #region List
        /// <summary>
        /// Stok Depo Listesi
        /// </summary>
        public StokDepoCollection StokDepoList
        {
            get { return listStokDepo; }
            set { listStokDepo = value; }
        }
        #endregion

        #region Constructor
        public StokDepoReturn()
        {
            StokDepoList = new StokDepoCollection();
        }
        #endregion
    }
}
