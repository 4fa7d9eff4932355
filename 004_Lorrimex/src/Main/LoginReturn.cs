/*
 * Result object holding string fields and a numeric SIRKET_KOD alongside the inherited members;
 * the strings stay null until assigned.
 */
namespace Lorrimex.Main
{
	public class LoginReturn : LorrimexReturn
	{
		public LoginReturn()
		{
			this.SIRKET_KOD = 0;
		}
		
		/// <summary>
		/// Sets the inherited Language member and zeroes SIRKET_KOD, matching the parameterless
		/// constructor.
		/// </summary>
		public LoginReturn(int Language)
		{
			this.Language = Language;
			this.SIRKET_KOD = 0;
		}
		
		string tokenId;
		public string TokenId
		{ get { return tokenId; } set { tokenId = value; } }
		
		string mustKod;
		public string MUST_KOD
		{ get { return mustKod; } set { mustKod = value; } }
		
		string plaka;
		public string PLAKA
		{ get { return plaka; } set { plaka = value; } }

		/// <summary>
		/// A double, not an integer; both constructors set it to 0.
		/// </summary>
		double sirketKod;
		public double SIRKET_KOD
		{ get { return sirketKod; } set { sirketKod = value; } }

		string eposta;
		public string EPOSTA
		{ get { return eposta; } set { eposta = value; } }

		string telefon;
		public string TELEFON
		{ get { return telefon; } set { telefon = value; } }

		string adSoyad;
		public string AD_SOYAD
		{ get { return adSoyad; } set { adSoyad = value; } }

		string sirketIsmi;
		public string SIRKET_ISMI
		{ get { return sirketIsmi; } set { sirketIsmi = value; } }
	}
}
