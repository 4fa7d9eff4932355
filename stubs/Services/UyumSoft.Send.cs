// The UyumSoft stand-in's operations around sending (part of UyumSoft.asmx, see UyumSoft.cs), as
// EntUyumSoft.SendInvoices and CancelEArchiveInvoices call them:
//   ValidateInvoice        whether a UBL invoice has what the GIB requires: its ids, a date, the parties'
//                          tax numbers, totals equal to its lines; the faults found in the message
//   GetXsltView            the service's invoice view, an XSLT rendering its invoices to HTML
//                          (App_Data/uyumsoft.xslt), for invoices and e-archive invoices
//   CancelEArchiveInvoice  cancels one of the caller's sent e-archive invoices (EArchivedCanceled)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using ZaldaRia.Efatura.UyumSoft;

namespace Stubs
{
    public partial class UyumSoft
    {
        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "ValidateInvoice")]
        public FlagResponse ValidateInvoice(InvoiceType invoice)
        {
            return UyumSoftStore.Use(s =>
            {
                if (s.Login(Security) == null) return Refused<FlagResponse>();
                List<string> faults = Faults(invoice);
                return new FlagResponse { IsSucceded = faults.Count == 0, Value = faults.Count == 0, Message = string.Join(" ", faults) };
            });
        }

        /// <summary>What the invoice lacks for the GIB, one sentence a fault. The number is a 3-letter
        /// series (the service numbers it) or a whole 16-character number (series, issue year, 9-digit
        /// sequence); the ETTN a GUID; a tax number 10 digits (VKN) or 11 (TCKN). The line total is the
        /// sum of the lines, the tax the sum of the lines' taxes, the total with taxes the two together
        /// and the payable amount that less the withheld tax, to the kuruş.</summary>
        static List<string> Faults(InvoiceType inv)
        {
            var faults = new List<string>();
            if (inv == null)
            {
                faults.Add("Fatura yok.");
                return faults;
            }
            string id = inv.ID == null ? "" : inv.ID.Value ?? "";
            Guid uuid;
            if (!Regex.IsMatch(id, "^([A-Z0-9]{3}|[A-Z0-9]{3}[0-9]{13})$"))
                faults.Add("Fatura numarası (" + id + ") 3 karakterlik seri ya da 16 karakterlik numara olmalı.");
            if (inv.UUID == null || !Guid.TryParse(inv.UUID.Value, out uuid))
                faults.Add("ETTN (UUID) geçerli bir GUID değil.");
            if (inv.ProfileID == null || string.IsNullOrEmpty(inv.ProfileID.Value))
                faults.Add("Senaryo (ProfileID) yok.");
            if (inv.InvoiceTypeCode == null || string.IsNullOrEmpty(inv.InvoiceTypeCode.Value))
                faults.Add("Fatura tipi (InvoiceTypeCode) yok.");
            if (inv.IssueDate == null || inv.IssueDate.Value == default(DateTime))
                faults.Add("Fatura tarihi yok.");
            else if (inv.IssueDate.Value.Date > DateTime.Today)
                faults.Add("Fatura tarihi (" + inv.IssueDate.Value.ToString("dd.MM.yyyy") + ") ileri bir tarih.");
            else if (id.Length == 16 && id.Substring(3, 4) != inv.IssueDate.Value.Year.ToString(CultureInfo.InvariantCulture))
                faults.Add("Fatura numarasının yılı (" + id.Substring(3, 4) + ") fatura tarihinin yılı değil.");
            TaxNumberFault(faults, "Satıcının", inv.AccountingSupplierParty == null ? null : inv.AccountingSupplierParty.Party);
            TaxNumberFault(faults, "Alıcının", inv.AccountingCustomerParty == null ? null : inv.AccountingCustomerParty.Party);

            InvoiceLineType[] lines = inv.InvoiceLine ?? new InvoiceLineType[0];
            MonetaryTotalType total = inv.LegalMonetaryTotal;
            if (lines.Length == 0)
                faults.Add("Faturada satır yok.");
            if (total == null || total.LineExtensionAmount == null || total.TaxInclusiveAmount == null || total.PayableAmount == null)
            {
                faults.Add("Fatura toplamları (LegalMonetaryTotal) eksik.");
                return faults;
            }
            decimal lineSum = lines.Sum(l => l.LineExtensionAmount == null ? 0 : l.LineExtensionAmount.Value);
            decimal lineTax = lines.Where(l => l.TaxTotal != null && l.TaxTotal.TaxSubtotal != null)
                .SelectMany(l => l.TaxTotal.TaxSubtotal).Sum(t => t == null || t.TaxAmount == null ? 0 : t.TaxAmount.Value);
            decimal tax = (inv.TaxTotal ?? new TaxTotalType[0]).Sum(t => t.TaxAmount == null ? 0 : t.TaxAmount.Value);
            decimal withheld = (inv.WithholdingTaxTotal ?? new TaxTotalType[0]).Sum(t => t.TaxAmount == null ? 0 : t.TaxAmount.Value);
            TotalFault(faults, "Mal hizmet toplamı", total.LineExtensionAmount.Value, lineSum);
            TotalFault(faults, "Hesaplanan KDV", tax, lineTax);
            TotalFault(faults, "Vergiler dahil tutar", total.TaxInclusiveAmount.Value, total.LineExtensionAmount.Value + tax);
            TotalFault(faults, "Ödenecek tutar", total.PayableAmount.Value, total.TaxInclusiveAmount.Value - withheld);
            return faults;
        }

        static void TaxNumberFault(List<string> faults, string whose, PartyType party)
        {
            var ids = party == null || party.PartyIdentification == null ? new IDType[0]
                : party.PartyIdentification.Where(p => p != null && p.ID != null && (p.ID.schemeID == "VKN" || p.ID.schemeID == "TCKN")).Select(p => p.ID).ToArray();
            if (ids.Length != 1)
                faults.Add(whose + " tek bir VKN ya da TCKN numarası olmalı.");
            else if (!Regex.IsMatch(ids[0].Value ?? "", ids[0].schemeID == "VKN" ? "^[0-9]{10}$" : "^[0-9]{11}$"))
                faults.Add(whose + " " + ids[0].schemeID + " numarası (" + ids[0].Value + ") " + (ids[0].schemeID == "VKN" ? "10" : "11") + " haneli olmalı.");
        }

        static void TotalFault(List<string> faults, string name, decimal given, decimal expected)
        {
            if (Math.Round(given, 2) != Math.Round(expected, 2))
                faults.Add(name + " (" + given.ToString("0.00", CultureInfo.InvariantCulture) + ") satırlarla tutmuyor: "
                    + expected.ToString("0.00", CultureInfo.InvariantCulture) + ".");
        }

        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "GetXsltView")]
        public StringElementResponse GetXsltView(XsltViewType type)
        {
            return UyumSoftStore.Use(s =>
            {
                if (s.Login(Security) == null) return Refused<StringElementResponse>();
                if (type != XsltViewType.Invoice && type != XsltViewType.eArchiveDefaultInvoice)
                    return Failed<StringElementResponse>(type + " görünümü tanımlı değil.");
                return new StringElementResponse { IsSucceded = true, Value = File.ReadAllText(HttpRuntime.AppDomainAppPath + "App_Data/uyumsoft.xslt") };
            });
        }

        /// <summary>Cancels a sent e-archive invoice of the caller's, on a date not before its issue
        /// date; it is then EArchivedCanceled, with the date in its message.</summary>
        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "CancelEArchiveInvoice")]
        public FlagResponse CancelEArchiveInvoice(EArchiveCancelInvoiceContext request)
        {
            return UyumSoftStore.Use(s =>
            {
                UyumSoftAccount caller = s.Login(Security);
                if (caller == null) return Refused<FlagResponse>();
                UyumSoftInvoice inv = request == null ? null : s.Mine(caller, request.InvoiceId, false);
                if (inv == null) return Failed<FlagResponse>((request == null ? "" : request.InvoiceId) + " giden kutusunda yok.");
                if (inv.Scenario != InvoiceScenarioType.eArchive) return Failed<FlagResponse>(inv.Number + " bir e-arşiv faturası değil.");
                if (inv.Status == InvoiceStatus.EArchivedCanceled) return Failed<FlagResponse>(inv.Number + " zaten iptal edilmiş.");
                if (request.CancelDate.Date < inv.IssueDate.Date) return Failed<FlagResponse>("İptal tarihi fatura tarihinden önce olamaz.");
                inv.Status = InvoiceStatus.EArchivedCanceled;
                inv.Message = request.CancelDate.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) + " tarihinde iptal edildi.";
                return new FlagResponse { IsSucceded = true, Value = true };
            });
        }
    }
}
