/*
 * Pairs an integer ID with a text value.
 */
namespace Lorrimex.Main
{
	public class Language
	{
		public Language()
		{}
		
		public Language(int ID, string Language)
		{
			this.ID = ID;
			// The Language string parameter is stored through the lang property.
			this.lang = Language;
		}

		int id;
		public int ID
		{ get { return id; } set { id = value; } }
		
		string langText;
		public string lang
		{ get { return langText; } set { langText = value; } }
	}
}
