/*
 * Defines a row of two strings, StokDepo, and a list type on CollectionBase whose methods take or
 * return StokDepo and pass each call straight to InnerList.
 */
using System;
using System.Collections;

namespace Lorrimex.Nakliye.Musteri
{
    #region Stok Depo
    public class StokDepo
    {
        private string _DEPO_KODU;
        /// <summary>
        /// Depo Kodu
        /// </summary>
        public string DEPO_KODU
        {
            get { return _DEPO_KODU; }
            set { _DEPO_KODU = value; }
        }

        private string _DEPO_ADI;
        /// <summary>
        /// Depo Adi
        /// </summary>
        public string DEPO_ADI
        {
            get { return _DEPO_ADI; }
            set { _DEPO_ADI = value; }
        }
    }

    public class StokDepoCollection : CollectionBase
    {
        public int IndexOf(StokDepo item)
        {
            return InnerList.IndexOf(item);
        }

        public void Insert(int index, StokDepo item)
        {
            InnerList.Insert(index, item);
        }

        public void Remove(StokDepo item)
        {
            InnerList.Remove(item);
        }

        public void RemoveAt(int index)
        {
            InnerList.RemoveAt(index);
        }

        public void Add(StokDepo item)
        {
            // Going through InnerList bypasses CollectionBase's OnValidate and OnInsert hooks, so
            // null entries and duplicates are stored as given.
            InnerList.Add(item);
        }

        public StokDepo this[int index]
        {
            // Casts the stored object back to StokDepo; an index outside 0 to Count-1 makes the
            // underlying list throw ArgumentOutOfRangeException.
            get{return (StokDepo)InnerList[index];}
            set{InnerList[index] = value;}
        }
    }
    #endregion
}
