/*
 * Result object holding seven independent boolean flags, each with a plain get and set.
 */
namespace Lorrimex.Main
{
	public class GrantReturn : LorrimexReturn
	{
		/// <summary>
		/// Every flag starts true rather than the false default of bool, so a caller that clears
		/// none of them reads true for each.
		/// </summary>
		public GrantReturn()
		{
			this.Giris = true;
			this.Degistirme = true;
			this.Silme = true;
			this.Gorme = true;
			this.Kopyalama = true;
			this.Yazdirma = true;
			this.DosyaKaydet=true;
		}

		bool giris;
		public bool Giris
		{ get { return giris; } set { giris = value; } }
		
		bool degistirme;
		public bool Degistirme
		{ get { return degistirme; } set { degistirme = value; } }
		
		bool silme;
		public bool Silme
		{ get { return silme; } set { silme = value; } }
		
		bool gorme;
		public bool Gorme
		{ get { return gorme; } set { gorme = value; } }
		
		bool kopyalama;
		public bool Kopyalama
		{ get { return kopyalama; } set { kopyalama = value; } }
		/// <summary>
		/// Backing field for Yazdirma, declared above its property.
		/// </summary>
		bool yazdirma;
		
		public bool Yazdirma
		{ get { return yazdirma; } set { yazdirma = value; } }
		
		bool dosyaKaydet;
		public bool DosyaKaydet
		{ get { return dosyaKaydet; } set { dosyaKaydet = value; } }
	}
}
