// Stand-in for UyumSoft's GIB e-archive service (contract IGibArchiveInvoiceIntegration, WCF client
// GibArchiveInvoiceIntegrationClient) that EntUyumSoft calls at Web.config's endpoint
// /stubs/UyumSoftGib.asmx. It shares the accounts, the state and the UsernameToken check of the
// e-invoice service's stand-in (UyumSoftStore.cs). The operations the program calls are its web
// methods, with the contract's operation names, SOAP actions (Action + name) and element names and the
// program's own proxy types (ZaldaRia.Efatura.UyumsoftGib), each with [SoapHeader("Security")] and
// answering IsSucceded false and a message when Login(Security) finds no account.
using System.Web.Services;

namespace Stubs
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public partial class UyumSoftGib : WebService
    {
        const string Action = "http://tempuri.org/IGibArchiveInvoiceIntegration/";

        public UyumSoftSecurity Security;
    }
}
