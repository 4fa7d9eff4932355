/*
 * Carries input values as plain properties: five strings, two booleans and one DateTime. None is
 * checked here, and only StokDurumTarih gets a value in the constructor; strings start null and
 * both booleans false.
 */
using System;
using Lorrimex.Main;

namespace Lorrimex.Nakliye.Musteri
{
    public class StokUrunInput
    {
        #region Attributes
        /// <summary>
        /// BasKategoriKod and BitKategoriKod are independent strings; no ordering between them is
        /// checked.
        /// </summary>
        string _BasKategoriKod;
        string _BitKategoriKod;
        string _MustKod;
        string _UrunKod;
        /// <summary>
        /// Defaults to false, so a caller that never sets it reads false.
        /// </summary>
        bool _StokDurumGetir;
        /// <summary>
        /// DateTime.MinValue marks the date as unset; it equals default(DateTime), so the
        /// constructor line only makes that explicit.
        /// </summary>
        DateTime _StokDurumTarih;
        string _StokDurumDepoKod;
        bool _StokDurumSadeceStokTakiler;
        #endregion

        #region Properties
        public string BasKategoriKod
        {
            get { return _BasKategoriKod; }
            set { _BasKategoriKod = value; }
        }

        public string BitKategoriKod
        {
            get { return _BitKategoriKod; }
            set { _BitKategoriKod = value; }
        }

        public string MustKod
        {
            get { return _MustKod; }
            set { _MustKod = value; }
        }

        public string UrunKod
        {
            get { return _UrunKod; }
            set { _UrunKod = value; }
        }

        public bool StokDurumGetir
        {
            get { return _StokDurumGetir; }
            set { _StokDurumGetir = value; }
        }

        public System.DateTime StokDurumTarih
        {
            get { return _StokDurumTarih; }
            set { _StokDurumTarih = value; }
        }

        public string StokDurumDepoKod
        {
            get { return _StokDurumDepoKod; }
            set { _StokDurumDepoKod = value; }
        }

        public bool StokDurumSadeceStokTakiler
        {
            get { return _StokDurumSadeceStokTakiler; }
            set { _StokDurumSadeceStokTakiler = value; }
        }
        #endregion
        public StokUrunInput()
        {
            StokDurumTarih = DateTime.MinValue;
        }
    }
}
