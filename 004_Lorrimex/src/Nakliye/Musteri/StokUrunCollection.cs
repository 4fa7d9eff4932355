/*
 * A list type on CollectionBase whose methods take or return StokUrun and pass each call straight
 * to InnerList, skipping the base class's validation hooks.
 */
using System;
using System.Collections;

namespace Lorrimex.Nakliye.Musteri
{
    #region Stok Urun
    public class StokUrunCollection : CollectionBase
    {
        public int IndexOf(StokUrun item)
        {
            return InnerList.IndexOf(item);
        }

        public void Insert(int index, StokUrun item)
        {
            InnerList.Insert(index, item);
        }

        public void Remove(StokUrun item)
        {
            InnerList.Remove(item);
        }

        public void RemoveAt(int index)
        {
            InnerList.RemoveAt(index);
        }

        public void Add(StokUrun item)
        {
            InnerList.Add(item);
        }

        public StokUrun this[int index]
        {
            // Casts back to StokUrun; an index outside 0 to Count-1 throws
            // ArgumentOutOfRangeException.
            get{return (StokUrun)InnerList[index];}
            set{InnerList[index] = value;}
        }
    }
    #endregion
}
