// Stand-in for the UyumSoft e-invoice integration service (contract IIntegration, WCF client
// IntegrationClient) that EntUyumSoft calls at Web.config's endpoint /stubs/UyumSoft.asmx. Each web
// method has the contract's operation name, SOAP action and element names and takes and gives the
// program's own proxy types, so that the XML is the same on both sides (document/literal,
// XmlSerializer). It works on its own state (UyumSoftStore.cs). A call whose UsernameToken header names
// no account, or the wrong password, gets IsSucceded false and a message.
//   GetEInvoiceUsers          the registered users' aliases, by tax number and alias, a page at a time
//   IsEInvoiceUser            whether a tax number is registered (and has the alias, when one is given)
//   GetUserAliasses           succeeds for a registered tax number
//   SendInvoice               stores each invoice with its id (ETTN) and number, its UBL XML and a PDF,
//                             and delivers an e-invoice to the receiver's inbox
//   QueryOutboxInvoiceStatus  the state of the caller's sent invoices
//   GetOutboxInvoiceData/Pdf, GetInboxInvoiceData/Pdf   a sent or received invoice's UBL XML or PDF
//   GenerateDocumentUrl       an address (UyumSoftDocument.ashx) serving a sent or received invoice's PDF
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using ZaldaRia.Efatura.UyumSoft;

namespace Stubs
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public partial class UyumSoft : WebService
    {
        const string Action = "http://tempuri.org/IIntegration/";
        const string BaseAction = "http://tempuri.org/ICustomerServiceBase/";

        public UyumSoftSecurity Security;

        static T Failed<T>(string message) where T : Response, new()
        {
            return new T { IsSucceded = false, Message = message };
        }

        static T Refused<T>() where T : Response, new()
        {
            return Failed<T>("Kullanıcı adı veya şifre hatalı.");
        }

        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "GetEInvoiceUsers")]
        public SystemUsersResponse GetEInvoiceUsers(PagedQueryContext pagination)
        {
            return UyumSoftStore.Use(s =>
            {
                if (s.Login(Security) == null) return Refused<SystemUsersResponse>();
                var all = s.Users.OrderBy(u => u.TaxNumber, StringComparer.Ordinal)
                    .SelectMany(u => u.Aliases.OrderBy(a => a.Name, StringComparer.Ordinal)
                        .Select(a => new SystemUser { TaxNumber = u.TaxNumber, Alias = a.Name, FirstCreationTime = a.Created }))
                    .ToList();
                int size = pagination.PageSize <= 0 || pagination.PageSize > s.MaxPageSize ? s.MaxPageSize : pagination.PageSize;
                return new SystemUsersResponse
                {
                    IsSucceded = true,
                    Value = new PagedResponseOfSystemUser
                    {
                        Items = all.Skip(Math.Max(0, pagination.PageIndex) * size).Take(size).ToArray(),
                        TotalPages = (all.Count + size - 1) / size
                    }
                };
            });
        }

        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "IsEInvoiceUser")]
        public FlagResponse IsEInvoiceUser(string vknTckn, string alias)
        {
            return UyumSoftStore.Use(s =>
            {
                if (s.Login(Security) == null) return Refused<FlagResponse>();
                UyumSoftUser user = s.User(vknTckn);
                return new FlagResponse
                {
                    IsSucceded = true,
                    Value = user != null && (string.IsNullOrEmpty(alias) || user.Aliases.Any(a => a.Name == alias))
                };
            });
        }

        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "GetUserAliasses")]
        public UserAliassesResponse GetUserAliasses(string vknTckn)
        {
            return UyumSoftStore.Use(s =>
            {
                if (s.Login(Security) == null) return Refused<UserAliassesResponse>();
                if (s.User(vknTckn) == null) return Failed<UserAliassesResponse>(vknTckn + " e-fatura kullanıcısı değil.");
                return new UserAliassesResponse { IsSucceded = true };
            });
        }

        /// <summary>All the invoices are stored, or none when one is refused. The number is the
        /// invoice's ID when that is a whole 16-character number, else the ID is a 3-letter series
        /// and the number is the series, the issue year and the sender's next 9-digit sequence in that
        /// series and year. The id is the invoice's UUID when it has one. Automated goes as an
        /// e-invoice to a registered receiver and as an e-archive invoice to anyone else. An e-invoice
        /// goes to the target alias (the receiver's first when none is given); an alias the receiver
        /// lacks leaves it in Error, undelivered. A delivered TICARIFATURA waits for the receiver's
        /// approval; the rest are Approved.</summary>
        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "SendInvoice")]
        public InvoiceIdentitiesResponse SendInvoice(InvoiceInfo[] invoices)
        {
            return UyumSoftStore.Use(s =>
            {
                UyumSoftAccount caller = s.Login(Security);
                if (caller == null) return Refused<InvoiceIdentitiesResponse>();
                var batch = new List<KeyValuePair<UyumSoftInvoice, InvoiceType>>();
                foreach (InvoiceInfo info in invoices ?? new InvoiceInfo[0])
                {
                    InvoiceType inv = info == null ? null : info.Invoice;
                    if (inv == null || inv.IssueDate == null || inv.AccountingSupplierParty == null || inv.AccountingCustomerParty == null)
                        return Failed<InvoiceIdentitiesResponse>("Fatura, tarihi, satıcısı ve alıcısı eksik.");
                    var known = s.Invoices.Concat(batch.Select(b => b.Key)).ToList();
                    var rec = new UyumSoftInvoice
                    {
                        Sender = caller.UserName,
                        SenderTaxNumber = TaxNumber(inv.AccountingSupplierParty.Party),
                        ReceiverTaxNumber = TaxNumber(inv.AccountingCustomerParty.Party),
                        LocalDocumentId = info.LocalDocumentId,
                        Profile = inv.ProfileID == null ? "" : inv.ProfileID.Value,
                        IssueDate = inv.IssueDate.Value,
                        Created = DateTime.Now,
                        Message = ""
                    };
                    if (rec.SenderTaxNumber != caller.TaxNumber)
                        return Failed<InvoiceIdentitiesResponse>("Satıcı vergi numarası (" + rec.SenderTaxNumber + ") hesabın vergi numarası değil.");
                    if (string.IsNullOrEmpty(rec.ReceiverTaxNumber))
                        return Failed<InvoiceIdentitiesResponse>("Alıcının vergi numarası yok.");

                    string id = inv.ID == null ? "" : inv.ID.Value ?? "";
                    if (id.Length == 16)
                        rec.Number = id;
                    else if (id.Length == 3)
                    {
                        string prefix = id + rec.IssueDate.Year;
                        rec.Number = prefix + (known.Where(k => k.Sender == caller.UserName && k.Number.StartsWith(prefix, StringComparison.Ordinal))
                            .Select(k => long.Parse(k.Number.Substring(7))).DefaultIfEmpty(0).Max() + 1).ToString("D9");
                    }
                    else
                        return Failed<InvoiceIdentitiesResponse>("Fatura numarası 3 harfli seri ya da 16 karakter olmalı: " + id);
                    if (known.Any(k => k.Sender == caller.UserName && k.Number == rec.Number))
                        return Failed<InvoiceIdentitiesResponse>(rec.Number + " numaralı fatura daha önce gönderilmiş.");
                    Guid uuid;
                    rec.Id = inv.UUID != null && Guid.TryParse(inv.UUID.Value, out uuid) ? inv.UUID.Value : Guid.NewGuid().ToString();
                    if (known.Any(k => string.Equals(k.Id, rec.Id, StringComparison.OrdinalIgnoreCase)))
                        return Failed<InvoiceIdentitiesResponse>(rec.Id + " ETTN'li fatura daha önce gönderilmiş.");

                    UyumSoftUser receiver = s.User(rec.ReceiverTaxNumber);
                    if (info.Scenario == InvoiceScenarioChoosen.eInvoice && receiver == null)
                        return Failed<InvoiceIdentitiesResponse>(rec.ReceiverTaxNumber + " e-fatura kullanıcısı değil.");
                    rec.Scenario = info.Scenario == InvoiceScenarioChoosen.eInvoice || info.Scenario == InvoiceScenarioChoosen.Automated && receiver != null
                        ? InvoiceScenarioType.eInvoice : InvoiceScenarioType.eArchive;
                    rec.Status = InvoiceStatus.Approved;
                    if (rec.Scenario == InvoiceScenarioType.eArchive)
                        inv.ProfileID = new ProfileIDType { Value = rec.Profile = "EARSIVFATURA" };
                    else
                    {
                        rec.ReceiverAlias = info.TargetCustomer != null && !string.IsNullOrEmpty(info.TargetCustomer.Alias) ? info.TargetCustomer.Alias : receiver.Aliases.Select(a => a.Name).FirstOrDefault();
                        if (!receiver.Aliases.Any(a => a.Name == rec.ReceiverAlias))
                        {
                            rec.Status = InvoiceStatus.Error;
                            rec.Message = "Alıcının " + rec.ReceiverAlias + " etiketi yok; fatura iletilemedi.";
                        }
                        else
                        {
                            UyumSoftAccount inbox = s.Accounts.FirstOrDefault(a => a.TaxNumber == rec.ReceiverTaxNumber);
                            rec.Receiver = inbox == null ? null : inbox.UserName;
                            if (rec.Profile == "TICARIFATURA") rec.Status = InvoiceStatus.WaitingForAprovement;
                        }
                    }
                    inv.ID = new IDType { Value = rec.Number };
                    inv.UUID = new UUIDType { Value = rec.Id };
                    batch.Add(new KeyValuePair<UyumSoftInvoice, InvoiceType>(rec, inv));
                }

                foreach (var b in batch)
                {
                    UyumSoftStore.WriteFile(b.Key.Id, "xml", Ubl(b.Value));
                    UyumSoftStore.WriteFile(b.Key.Id, "pdf", Pdf(b.Value, b.Key.Scenario));
                    s.Invoices.Add(b.Key);
                }
                return new InvoiceIdentitiesResponse
                {
                    IsSucceded = true,
                    Value = batch.Select(b => new InvoiceIdentity { Id = b.Key.Id, Number = b.Key.Number, InvoiceScenario = b.Key.Scenario }).ToArray()
                };
            });
        }

        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "QueryOutboxInvoiceStatus")]
        public InvoiceStatusResponse QueryOutboxInvoiceStatus(string[] invoiceIds)
        {
            return UyumSoftStore.Use(s =>
            {
                UyumSoftAccount caller = s.Login(Security);
                if (caller == null) return Refused<InvoiceStatusResponse>();
                return new InvoiceStatusResponse
                {
                    IsSucceded = true,
                    Value = (invoiceIds ?? new string[0])
                        .Select(id => s.Invoices.FirstOrDefault(i => i.Sender == caller.UserName && i.Id == id))
                        .Where(i => i != null)
                        .Select(i => new InvoiceStatusInfo { InvoiceId = i.Id, Status = i.Status, Message = i.Message })
                        .ToArray()
                };
            });
        }

        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "GetOutboxInvoiceData")]
        public InvoiceDataResponse GetOutboxInvoiceData(string invoiceId) { return Document(invoiceId, false, "xml"); }

        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "GetOutboxInvoicePdf")]
        public InvoiceDataResponse GetOutboxInvoicePdf(string invoiceId) { return Document(invoiceId, false, "pdf"); }

        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "GetInboxInvoiceData")]
        public InvoiceDataResponse GetInboxInvoiceData(string invoiceId) { return Document(invoiceId, true, "xml"); }

        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = Action + "GetInboxInvoicePdf")]
        public InvoiceDataResponse GetInboxInvoicePdf(string invoiceId) { return Document(invoiceId, true, "pdf"); }

        InvoiceDataResponse Document(string invoiceId, bool inbox, string extension)
        {
            return UyumSoftStore.Use(s =>
            {
                UyumSoftAccount caller = s.Login(Security);
                if (caller == null) return Refused<InvoiceDataResponse>();
                UyumSoftInvoice inv = s.Mine(caller, invoiceId, inbox);
                if (inv == null) return Failed<InvoiceDataResponse>(invoiceId + " " + (inbox ? "gelen" : "giden") + " kutusunda yok.");
                return new InvoiceDataResponse
                {
                    IsSucceded = true,
                    Value = new InvoiceData { InvoiceId = inv.Id, Data = File.ReadAllBytes(UyumSoftStore.FilePath(inv.Id, extension)) }
                };
            });
        }

        [WebMethod]
        [SoapHeader("Security")]
        [SoapDocumentMethod(Action = BaseAction + "GenerateDocumentUrl")]
        public StringResponse GenerateDocumentUrl(DocumentAccessInfo documentAccessInfo)
        {
            Uri here = Context.Request.Url;
            return UyumSoftStore.Use(s =>
            {
                UyumSoftAccount caller = s.Login(Security);
                if (caller == null) return Refused<StringResponse>();
                if (documentAccessInfo.DocumentType != SystemDocumentType.OutboxInvoice && documentAccessInfo.DocumentType != SystemDocumentType.InboxInvoice)
                    return Failed<StringResponse>(documentAccessInfo.DocumentType + " belgelerinin adresi verilmiyor.");
                UyumSoftInvoice inv = s.Mine(caller, documentAccessInfo.DocumentId, documentAccessInfo.DocumentType == SystemDocumentType.InboxInvoice);
                if (inv == null) return Failed<StringResponse>(documentAccessInfo.DocumentId + " bulunamadı.");
                var link = new UyumSoftLink { Token = Guid.NewGuid().ToString("N"), InvoiceId = inv.Id, FileType = documentAccessInfo.FileType };
                s.Links.Add(link);
                return new StringResponse { IsSucceded = true, Value = new Uri(here, "UyumSoftDocument.ashx?token=" + link.Token).ToString() };
            });
        }

        static string TaxNumber(PartyType party)
        {
            if (party == null || party.PartyIdentification == null) return null;
            return party.PartyIdentification.Where(p => p != null && p.ID != null && p.ID.schemeID != null
                    && (p.ID.schemeID.ToUpperInvariant() == "VKN" || p.ID.schemeID.ToUpperInvariant() == "TCKN"))
                .Select(p => p.ID.Value).FirstOrDefault();
        }

        static string PartyName(PartyType party)
        {
            if (party == null) return "";
            if (party.PartyName != null && party.PartyName.Name != null) return party.PartyName.Name.Value;
            if (party.Person != null) return (party.Person.FirstName == null ? "" : party.Person.FirstName.Value) + " " + (party.Person.FamilyName == null ? "" : party.Person.FamilyName.Value);
            return "";
        }

        /// <summary>The invoice as the UBL-TR document it is: the root Invoice with the cbc and cac prefixes.</summary>
        static byte[] Ubl(InvoiceType inv)
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            ns.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            using (var stream = new MemoryStream())
            {
                new XmlSerializer(typeof(InvoiceType)).Serialize(stream, inv, ns);
                return stream.ToArray();
            }
        }

        /// <summary>A one-page PDF (Helvetica, WinAnsi) with the invoice's main fields as text lines.</summary>
        static byte[] Pdf(InvoiceType inv, InvoiceScenarioType scenario)
        {
            var c = CultureInfo.InvariantCulture;
            string currency = inv.DocumentCurrencyCode == null ? "" : " " + inv.DocumentCurrencyCode.Value;
            var lines = new List<string>
            {
                scenario == InvoiceScenarioType.eArchive ? "e-Arşiv Fatura" : "e-Fatura",
                "Fatura No: " + inv.ID.Value,
                "ETTN: " + inv.UUID.Value,
                "Fatura Tarihi: " + inv.IssueDate.Value.ToString("dd.MM.yyyy", c),
                "Senaryo: " + (inv.ProfileID == null ? "" : inv.ProfileID.Value) + "   Fatura Tipi: " + (inv.InvoiceTypeCode == null ? "" : inv.InvoiceTypeCode.Value),
                "",
                "Satıcı: " + PartyName(inv.AccountingSupplierParty.Party) + "   VKN/TCKN: " + TaxNumber(inv.AccountingSupplierParty.Party),
                "Alıcı: " + PartyName(inv.AccountingCustomerParty.Party) + "   VKN/TCKN: " + TaxNumber(inv.AccountingCustomerParty.Party),
                ""
            };
            foreach (InvoiceLineType l in inv.InvoiceLine ?? new InvoiceLineType[0])
                lines.Add((l.ID == null ? "" : l.ID.Value) + ". " + (l.Item != null && l.Item.Name != null ? l.Item.Name.Value : "")
                    + (l.InvoicedQuantity == null ? "" : "   " + l.InvoicedQuantity.Value.ToString("0.###", c) + " " + l.InvoicedQuantity.unitCode)
                    + (l.Price == null || l.Price.PriceAmount == null ? "" : " x " + l.Price.PriceAmount.Value.ToString("0.00", c))
                    + (l.LineExtensionAmount == null ? "" : " = " + l.LineExtensionAmount.Value.ToString("0.00", c)));
            lines.Add("");
            MonetaryTotalType total = inv.LegalMonetaryTotal;
            if (total != null && total.LineExtensionAmount != null) lines.Add("Mal Hizmet Toplam Tutarı: " + total.LineExtensionAmount.Value.ToString("0.00", c) + currency);
            lines.Add("Hesaplanan Vergiler: " + (inv.TaxTotal ?? new TaxTotalType[0]).Where(t => t.TaxAmount != null).Sum(t => t.TaxAmount.Value).ToString("0.00", c) + currency);
            if (total != null && total.PayableAmount != null) lines.Add("Ödenecek Tutar: " + total.PayableAmount.Value.ToString("0.00", c) + currency);
            foreach (NoteType n in inv.Note ?? new NoteType[0])
                if (n != null && !string.IsNullOrEmpty(n.Value)) lines.Add("Not: " + n.Value);

            var text = new StringBuilder("BT /F1 10 Tf 14 TL 40 800 Td\n");
            // The page holds only the first 54 lines, each cut to 100 characters, so a longer
            // invoice's later lines, totals and notes are missing from this stub's PDF. A real
            // e-invoice PDF shows the whole invoice.
            foreach (string line in lines.Take(54))
                text.Append('(').Append(PdfText(line.Length > 100 ? line.Substring(0, 100) : line)).Append(") Tj T*\n");
            text.Append("ET\n");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "endstream"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        /// <summary>A PDF string's text: ASCII as it is, the Latin-1 letters (ç, ö, ü, ...) as octal
        /// WinAnsi codes, and the Turkish letters WinAnsi lacks as their plain forms.</summary>
        static string PdfText(string s)
        {
            var sb = new StringBuilder();
            foreach (char ch in s)
            {
                // ğ, Ğ, ş, Ş, ı and İ are printed here as g, G, s, S, i and I, because the PDF's
                // only font is Helvetica with WinAnsi encoding, which lacks those letters. A real
                // e-invoice PDF shows them.
                int i = "ğĞşŞıİ".IndexOf(ch);
                char c = i < 0 ? ch : "gGsSiI"[i];
                if (c == '(' || c == ')' || c == '\\') sb.Append('\\').Append(c);
                else if (c < 128) sb.Append(c);
                else if (c < 256) sb.Append('\\').Append(Convert.ToString(c, 8).PadLeft(3, '0'));
                else sb.Append('?');
            }
            return sb.ToString();
        }
    }

    /// <summary>Serves the PDF behind an address that GenerateDocumentUrl handed out.</summary>
    public class UyumSoftDocument : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            string token = context.Request.QueryString["token"];
            UyumSoftLink link = UyumSoftStore.Use(s => s.Links.FirstOrDefault(l => l.Token == token));
            if (link == null)
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.ContentType = "application/pdf";
            context.Response.BinaryWrite(File.ReadAllBytes(UyumSoftStore.FilePath(link.InvoiceId, "pdf")));
        }
    }
}
