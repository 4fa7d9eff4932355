/*
 * Result object carrying one CariKod string on top of the inherited members.
 */
using Lorrimex.Main;

namespace Lorrimex.Nakliye.Muhasebe
{
	public class CariKartYaratReturn : LorrimexReturn
	{
		public CariKartYaratReturn()
		{ }
		
		string cariKod;
		public string CariKod
		{ get { return cariKod; } set { cariKod = value; } }
	}
}
