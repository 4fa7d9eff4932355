using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Collections;
using Lorrimex.Main;

namespace Lorrimex.Nakliye.Musteri
{
    /// <summary>
    /// Category code and name pair; either may be null and nothing checks that the code is unique.
    /// </summary>
    public class StokKategori
    {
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
    }

    public class StokKategoriCollection : CollectionBase
    {
        /// <summary>
        /// StokKategori nesnesinden listede aranan StokKategoriyi bulur ve koleksiyon içindeki dizin numarasını döndürür
        /// Eğer sonuç bulunamazsa -1 değeri döner
        /// </summary>
        /// <param name="item">Nesneyi temsil eden StokKategori</param>
        /// <returns>Dizi indeksi</returns>
        public int IndexOf(StokKategori item)
        {
            // StokKategori does not override Equals, so only the same instance is found; a new
            // object with the same KATAGORI_KOD returns -1.
            return InnerList.IndexOf(item);
        }

        /// <summary>
        /// StokKategori nesnesini belirli bir dizin numarasında koleksiyona ekler
        /// </summary>
        /// <param name="index">Bir dizi tamsayı tanımlayan, sıfır tabanlı index.</param>
        /// <param name="item">Koleksiyona eklenen nesneyi temsil eden StokKategori</param>
        public void Insert(int index, StokKategori item)
        {
            // Valid index range is 0 to Count; outside it ArrayList throws
            // ArgumentOutOfRangeException.
            InnerList.Insert(index, item);
        }

        /// <summary>
        /// Kollekte listede aranan StokKategoriyi kaldırır.
        /// </summary>
        /// <param name="item">Nesneyi temsil eden StokKategori</param>
        public void Remove(StokKategori item)
        {
            // Removes only the first matching instance and does nothing when it is absent.
            InnerList.Remove(item);
        }

        /// <summary>
        /// Belirli bir dizin numarasındaki öğeyi kaldırır
        /// </summary>
        /// <param name="index">Kaldırılan index numarası</param>
        public void RemoveAt(int index)
        {
            InnerList.RemoveAt(index);
        }

        /// <summary>
        /// StokKategori nesnesini liste sonuna ekler.
        /// </summary>
        /// <param name="item">Nesneyi temsil eden StokKategori</param>
        public void Add(StokKategori item)
        {
            InnerList.Add(item);
        }

        /// <summary>
        /// Belirli bir dizin numarasındaki öğeyi verir veya atar
        /// </summary>
        public StokKategori this[int index]
        {
            // The getter casts, so an out-of-range index throws; the setter accepts null.
            get{return (StokKategori)InnerList[index];}
            set{InnerList[index] = value;}
        }
    }
}
