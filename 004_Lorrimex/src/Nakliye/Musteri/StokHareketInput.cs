/*
 * Input object with three strings, a bool and a date range.
 */
using System;

namespace Lorrimex.Nakliye.Musteri
{
	public class StokHareketInput
	{
		/// <summary>
		/// Both dates start at DateTime.MinValue, the same value as an unassigned DateTime; since
		/// DateTime cannot be null, this is what a reader sees for an unset bound.
		/// </summary>
		public StokHareketInput()
		{
			this.BaslangicTarih = DateTime.MinValue;
			this.BitisTarih = DateTime.MinValue;
		}
		
		string mustKod;
		public string MustKod
		{ get { return mustKod; } set { mustKod = value; } }
		
		string urunKod;
		public string UrunKod
		{ get { return urunKod; } set { urunKod = value; } }
		
		/// <summary>
		/// False unless set.
		/// </summary>
		bool stokDurumGetir;
		public bool StokDurumGetir
		{ get { return stokDurumGetir; } set { stokDurumGetir = value; } }

		DateTime baslangicTarih;
		public DateTime BaslangicTarih
		{ get { return baslangicTarih; } set { baslangicTarih = value; } }
		
		DateTime bitisTarih;
		public DateTime BitisTarih
		{ get { return bitisTarih; } set { bitisTarih = value; } }
		
		string depoKod;
		public string DepoKod
		{ get { return depoKod; } set { depoKod = value; } }
	}
}
