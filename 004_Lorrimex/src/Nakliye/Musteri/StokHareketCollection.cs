/*
 * Typed list of StokHareket objects on CollectionBase; every member forwards to InnerList, so the
 * CollectionBase change hooks are not called.
 */
using System;
using System.Collections;

namespace Lorrimex.Nakliye.Musteri
{
    public class StokHareketCollection : CollectionBase
    {
        public int IndexOf(StokHareket item)
        {
            return InnerList.IndexOf(item);
        }

        public void Insert(int index, StokHareket item)
        {
            InnerList.Insert(index, item);
        }

        public void Remove(StokHareket item)
        {
            InnerList.Remove(item);
        }

        public void RemoveAt(int index)
        {
            InnerList.RemoveAt(index);
        }

        public void Add(StokHareket item)
        {
            InnerList.Add(item);
        }

        public StokHareket this[int index]
        {
            get
            {
                // The cast throws InvalidCastException if a non-StokHareket item entered through
                // the base IList interface; an index outside 0 to Count-1 throws
                // ArgumentOutOfRangeException.
                return (StokHareket)(InnerList[index]);
            }

            set
            {
                InnerList[index] = value;
            }
        }
    }
}
