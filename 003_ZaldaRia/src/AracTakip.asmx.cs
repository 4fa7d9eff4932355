/*
 * Checks a user code and password for a SOAP client by asking UGDB.OracleLogin to open a Database
 * with them, and returns a LoginReturn that carries only a success flag or an error.
 */
using System.Web;
using System.Web.Services;
using LorsaLin;


namespace ZaldaRia
{
    /// <summary>
    /// Summary description for AracTakip
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class AracTakip : System.Web.Services.WebService
    {
        [WebMethod]
        public global::Lorrimex.Main.LoginReturn KullaniciKontrol(string kullanicikodu, string kullanicisifre)
        {
            var returnParam = new global::Lorrimex.Main.LoginReturn();

            Database Db = new Database();
            string strHata = UGDB.OracleLogin(ref Db, kullanicikodu, kullanicisifre);
            // A non-empty string from OracleLogin means the login failed, so that text is returned
            // with code SNK_DAT_1000.
            if (strHata.Length > 0)
            {
                returnParam.ErrorNo = "SNK_DAT_1000";
                returnParam.Sucsess = false;
                returnParam.Error = strHata;
                return returnParam;
            }
            // Reached only after a successful login; the connection is closed here without handing
            // back any token.
            Db.ConnectionClose();
            Db.Dispose();

            returnParam.Sucsess = true;
            return returnParam;
        }
    }
}
