/*
 * Adds a single CariKod string, null until assigned, to the inherited members.
 */
using Lorrimex.Main;

namespace Lorrimex.Nakliye.Muhasebe
{
	public class FaturaKesimMuhasebeReturn : LorrimexReturn
	{
		public FaturaKesimMuhasebeReturn()
		{ }
		
		string cariKod;
		public string CariKod
		{ get { return cariKod; } set { cariKod = value; } }
	}
}
