// Part of the stand-in for UyumSoft's GIB e-archive service (UyumSoftGib.cs), from the shared state
// (UyumSoftStore.cs):
//   GetInboxInvoiceList  the e-archive invoices issued to the caller's tax number (those sent through
//                        the e-invoice service's SendInvoice as e-archive invoices to it, not
//                        cancelled), created within the filter's dates, oldest first, a page at a time
//                        (at most the store's MaxPageSize): number, date, the issuer's tax number and
//                        title (the "target" of an inbox invoice), currency, taxable amount (the
//                        tax-exclusive total, else the lines' total), tax and payable amounts, from
//                        its UBL document.
using System;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using Gib = ZaldaRia.Efatura.UyumsoftGib;
using Ubl = ZaldaRia.Efatura.UyumSoft;

namespace Stubs
{
    public partial class UyumSoftGib
    {
        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "GetInboxInvoiceList")]
        public Gib.ResponseOfPagedResponseOfInboxGibArchiveInvoice GetInboxInvoiceList(Gib.GibArchiveInvoiceFilterContext context)
        {
            return UyumSoftStore.Use(s =>
            {
                UyumSoftAccount caller = s.Login(Security);
                if (caller == null) return new Gib.ResponseOfPagedResponseOfInboxGibArchiveInvoice { IsSucceded = false, Message = "Kullanıcı adı veya şifre hatalı." };
                var all = s.Invoices.Where(i => i.Scenario == Ubl.InvoiceScenarioType.eArchive && i.ReceiverTaxNumber == caller.TaxNumber && i.Status != Ubl.InvoiceStatus.EArchivedCanceled
                        && i.Created >= context.CreateStartDate && i.Created <= context.CreateEndDate)
                    .OrderBy(i => i.Created).ThenBy(i => i.Number, StringComparer.Ordinal).ToList();
                int size = context.PageSize <= 0 || context.PageSize > s.MaxPageSize ? s.MaxPageSize : context.PageSize;
                return new Gib.ResponseOfPagedResponseOfInboxGibArchiveInvoice
                {
                    IsSucceded = true,
                    Value = new Gib.PagedResponseOfInboxGibArchiveInvoice
                    {
                        Items = all.Skip(Math.Max(0, context.PageIndex) * size).Take(size).Select(Item).ToArray(),
                        TotalPages = (all.Count + size - 1) / size
                    }
                };
            });
        }

        static Gib.InboxGibArchiveInvoice Item(UyumSoftInvoice rec)
        {
            Ubl.InvoiceType inv = UyumSoft.Stored(rec.Id);
            Ubl.PartyType issuer = inv.AccountingSupplierParty.Party;
            Ubl.MonetaryTotalType total = inv.LegalMonetaryTotal ?? new Ubl.MonetaryTotalType();
            return new Gib.InboxGibArchiveInvoice
            {
                InvoiceNumber = rec.Number,
                InvoiceDate = rec.IssueDate,
                TargetVknTckn = rec.SenderTaxNumber,
                TargetTitle = issuer.PartyName != null && issuer.PartyName.Name != null ? issuer.PartyName.Name.Value
                    : issuer.Person == null ? "" : issuer.Person.FirstName.Value + " " + issuer.Person.FamilyName.Value,
                CurrenyCode = inv.DocumentCurrencyCode == null ? "TRY" : inv.DocumentCurrencyCode.Value,
                TaxableAmount = total.TaxExclusiveAmount != null ? total.TaxExclusiveAmount.Value : total.LineExtensionAmount == null ? 0 : total.LineExtensionAmount.Value,
                TaxAmount = (inv.TaxTotal ?? new Ubl.TaxTotalType[0]).Where(t => t.TaxAmount != null).Sum(t => t.TaxAmount.Value),
                PayableAmount = total.PayableAmount == null ? 0 : total.PayableAmount.Value
            };
        }
    }
}
