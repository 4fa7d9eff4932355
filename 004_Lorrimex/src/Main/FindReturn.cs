/*
 * Carries one DataSet, created empty in the constructor so it starts non-null.
 */
using System.Data;

namespace Lorrimex.Main
{
	public class FindReturn : LorrimexReturn
	{
		public FindReturn()
		{
			FindResult = new DataSet();
		}
		
		DataSet findResult;
		public DataSet FindResult
		{ get { return findResult; } set { findResult = value; } }
	}
}
