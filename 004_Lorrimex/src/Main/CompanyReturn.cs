/*
 * Result object adding a web service URL string and a connection string to the inherited members;
 * both start as null.
 */
namespace Lorrimex.Main
{
	public class CompanyReturn : LorrimexReturn
	{
		public CompanyReturn()
		{ }
		
		public CompanyReturn(int Language)
		{
			this.Language = Language;
		}
		
		string companyWebServiceUrl;
		public string CompanyWebServiceURL
		{ get { return companyWebServiceUrl; } set { companyWebServiceUrl = value; } }
		
		string connectionString;
		public string ConnectionString
		{ get { return connectionString; } set { connectionString = value; } }
	}
}
