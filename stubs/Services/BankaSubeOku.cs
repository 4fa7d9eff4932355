// Stand-in for the bank and branch list service (bankaSubeOku) that Genel.BankaSubeKodlariYukleme
// calls. It answers from App_Data/bankasube.xml with the program's own proxy types, so that the
// XML on both sides is the same: islemTipi "TUM" lists banks with their branches, a bank code
// other than "0000" keeps that bank, and a branch code other than "00000" that branch.
using System.IO;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using ZaldaRia.BankaSubeOku;

namespace Stubs
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class BankaSubeOku : WebService
    {
        [WebMethod]
        [SoapDocumentMethod(Action = "http://tempuri.org/bankaSubeOku")]
        [return: XmlElement("bankaSubeOkuReturn")]
        public Cvp bankaSubeOku(string islemTipi, string bankaKodu, string subeKodu)
        {
            if (islemTipi != "TUM")
                return new Cvp { hata = "islemTipi: " + islemTipi };

            TUMCvp all;
            using (var file = File.OpenRead(Server.MapPath("~/App_Data/bankasube.xml")))
                all = (TUMCvp)new XmlSerializer(typeof(TUMCvp), "http://tempuri.org/").Deserialize(file);

            all.bankaSubeleri = all.bankaSubeleri
                .Where(b => bankaKodu == "0000" || b.banka.bKd == bankaKodu)
                .Select(b => new BankaSubeleri
                {
                    banka = b.banka,
                    sube = (b.sube ?? new Sube[0]).Where(s => subeKodu == "00000" || s.sKd == subeKodu).ToArray()
                })
                .ToArray();
            return all;
        }
    }
}
