namespace ZaldaRia
{
	/// <summary>
	/// The outcome of an e-invoice job, as the Efaturas.asmx methods return it. Both strings
	/// start empty, never null.
	/// </summary>
	public class UGEntSonuc
	{
		public UGEntSonuc()
		{
		}

		public UGEntSonuc(string HataKodu, string HataAciklama, bool Basarili)
		{
			this.HataKodu = HataKodu;
			this.HataAciklama = HataAciklama;
			this.Basarili = Basarili;
		}

		bool basarili;
		public bool Basarili
		{ get { return basarili; } set { basarili = value; } }

		string hataKodu = "";
		public string HataKodu
		{ get { return hataKodu; } set { hataKodu = value; } }

		string hataAciklama = "";
		public string HataAciklama
		{ get { return hataAciklama; } set { hataAciklama = value; } }
	}
}
