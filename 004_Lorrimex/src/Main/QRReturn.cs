/*
 * Result object carrying one image URL string, null until set.
 */
namespace Lorrimex.Main
{
	public class QRReturn : LorrimexReturn
	{
		public QRReturn()
		{ }
		
		string imageUrl;
		public string ImageUrl
		{ get { return imageUrl; } set { imageUrl = value; } }
	}
}
