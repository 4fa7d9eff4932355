// Part of the stand-in for the UyumSoft e-invoice service (UyumSoft.cs): the caller's inbox and outbox
// as lists of invoices, and the taken flag of received ones, from the stand-in's own state. An invoice
// in a list is its stored UBL document (Id.xml); a list comes oldest first (by the time the service
// got it), a page at a time (at most the store's MaxPageSize), with the number of pages.
//   GetInboxInvoices   the invoices delivered to the caller's inbox, received within the query's
//                      execution dates when it gives them; with OnlyNewestInvoices only those not yet
//                      taken; it fails when a stored document it lists cannot be read
//   SetInvoicesTaken   flags the given invoices of the caller's inbox as taken (empty entries are
//                      passed over); an id its inbox lacks refuses the call
//   GetOutboxInvoices  the invoices the caller sent, sent within the query's execution dates
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using ZaldaRia.Efatura.UyumSoft;

namespace Stubs
{
    public partial class UyumSoftInvoice
    {
        /// <summary>The receiver has taken it (SetInvoicesTaken): it is no longer among the newest of its inbox.</summary>
        [XmlAttribute] public bool Taken;
    }

    public partial class UyumSoft
    {
        static readonly XmlSerializer UblReader = new XmlSerializer(typeof(InvoiceType));

        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "GetInboxInvoices")]
        public InvoicesResponse GetInboxInvoices(InboxInvoiceQueryModel query)
        {
            return UyumSoftStore.Use(s =>
            {
                UyumSoftAccount caller = s.Login(Security);
                if (caller == null) return Refused<InvoicesResponse>();
                try { return Page(s, query, s.Invoices.Where(i => i.Receiver == caller.UserName && !(query.OnlyNewestInvoices && i.Taken))); }
                catch (IOException) { return Failed<InvoicesResponse>("Gelen kutusu okunamadı."); }
            });
        }

        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "SetInvoicesTaken")]
        public FlagResponse SetInvoicesTaken(string[] invoices)
        {
            return UyumSoftStore.Use(s =>
            {
                UyumSoftAccount caller = s.Login(Security);
                if (caller == null) return Refused<FlagResponse>();
                var taken = new List<UyumSoftInvoice>();
                foreach (string id in (invoices ?? new string[0]).Where(id => !string.IsNullOrEmpty(id)))
                {
                    UyumSoftInvoice inv = s.Mine(caller, id, true);
                    if (inv == null) return Failed<FlagResponse>(id + " gelen kutusunda yok.");
                    taken.Add(inv);
                }
                taken.ForEach(i => i.Taken = true);
                return new FlagResponse { IsSucceded = true, Value = true };
            });
        }

        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "GetOutboxInvoices")]
        public InvoicesResponse GetOutboxInvoices(InvoiceQueryModel query)
        {
            return UyumSoftStore.Use(s =>
            {
                UyumSoftAccount caller = s.Login(Security);
                if (caller == null) return Refused<InvoicesResponse>();
                return Page(s, query, s.Invoices.Where(i => i.Sender == caller.UserName));
            });
        }

        static InvoicesResponse Page(UyumSoftStore s, InvoiceQueryModel query, IEnumerable<UyumSoftInvoice> invoices)
        {
            var all = invoices.Where(i => (query.ExecutionStartDate == null || i.Created >= query.ExecutionStartDate)
                    && (query.ExecutionEndDate == null || i.Created <= query.ExecutionEndDate))
                .OrderBy(i => i.Created).ThenBy(i => i.Number, StringComparer.Ordinal).ToList();
            int size = query.PageSize <= 0 || query.PageSize > s.MaxPageSize ? s.MaxPageSize : query.PageSize;
            return new InvoicesResponse
            {
                IsSucceded = true,
                Value = new PagedResponseOfInvoiceInfo
                {
                    Items = all.Skip(Math.Max(0, query.PageIndex) * size).Take(size).Select(i => new InvoiceInfo { Invoice = Stored(i.Id) }).ToArray(),
                    TotalPages = (all.Count + size - 1) / size
                }
            };
        }

        /// <summary>The stored UBL document of an invoice.</summary>
        internal static InvoiceType Stored(string invoiceId)
        {
            using (var stream = File.OpenRead(UyumSoftStore.FilePath(invoiceId, "xml")))
                return (InvoiceType)UblReader.Deserialize(stream);
        }
    }
}
