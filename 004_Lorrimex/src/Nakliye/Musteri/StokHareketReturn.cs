/*
 * Result object carrying a StokHareketCollection, created empty in the constructor so it is
 * non-null unless a caller assigns null.
 */
using Lorrimex.Main;

namespace Lorrimex.Nakliye.Musteri
{
public class StokHareketReturn : LorrimexReturn
	{
		public StokHareketReturn()
		{
			StokHareketList = new StokHareketCollection();
		
		}
		
		StokHareketCollection stokHareketList;
		public StokHareketCollection StokHareketList
		{ get { return stokHareketList; } set { stokHareketList = value; } }
	}
}
