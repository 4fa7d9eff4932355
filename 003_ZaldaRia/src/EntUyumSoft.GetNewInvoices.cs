/*
 * Pulls the newest incoming e-invoices from an integration web service, 20 at a time, and copies
 * each one into Oracle tables. Each invoice gets a header row, header tax rows, detail lines with
 * their own tax rows, and a supplier row when the supplier is not yet known. GetNewInvoices logs
 * in through UGDB.OracleLogin, builds the service client with CreateClient, and then loops, asking
 * for page 0 of the newest invoices each time. Each page is written inside one transaction on a
 * single LorsaLin.Database object, passed invoice by invoice to EntegratorGenel.OtomatikMuhasebe,
 * flagged taken on the service, and only then committed. Most failures roll back the open page,
 * log through EntegratorGenel.mesaj_yaz and return a failed UGEntSonuc, while a normal end reports
 * success through sonuc_yaz.
 */
using System;
using System.Web;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.ServiceModel;

namespace ZaldaRia
{
    partial class EntUyumSoft
    {
        /// <summary>
        /// takip_id is carried into every log call and every returned UGEntSonuc. The three
        /// x-prefixed values go only to CreateClient. SirketKod is stored on every header row.
        /// KullaniciKod and Sifre are used both for the database login and for each log write. The
        /// boolean in the result is true only when the page loop ends normally.
        /// </summary>
        public static UGEntSonuc GetNewInvoices(string takip_id, string xCorporateCode, string xUserName, string xPassword
               , int SirketKod, string KullaniciKod, string Sifre)
        {
            // One database object serves the whole run: the login, every insert and lookup, the
            // shared reader field Dr1, and the transaction that each page is committed in.
            LorsaLin.Database DB = new LorsaLin.Database();
            // OracleLogin reports failure as a non-empty string, and an empty string means the
            // login worked. The DB object is passed by ref, so the login can set up or replace it.
            string sonuc = UGDB.OracleLogin(ref DB, KullaniciKod, Sifre);
            if (sonuc.Length > 0)
            {
                // This path rolls back and returns at once, before any service call is made.
                DB.Rollback();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA : " + sonuc, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA : " + sonuc, false);
            }

            // The client is created once and reused for every page query and for each
            // SetInvoicesTaken call.
            Efatura.UyumSoft.IntegrationClient client = CreateClient(xCorporateCode, xUserName, xPassword);

            List<Efatura.UyumSoft.InvoiceInfo> list = new List<Efatura.UyumSoft.InvoiceInfo>();

            // PageIndex stays 0 and OnlyNewestInvoices is true, so each request returns up to 20
            // invoices that have not yet been flagged taken.
            Efatura.UyumSoft.InboxInvoiceQueryModel query = new Efatura.UyumSoft.InboxInvoiceQueryModel { PageIndex = 0, PageSize = 20, OnlyNewestInvoices = true };
            // This first response is used only for the success check and the first test of the
            // loop condition. Its items are requested again at the top of the loop before anything
            // is written.
            Efatura.UyumSoft.InvoicesResponse res = client.GetInboxInvoices(query);

            if (res.IsSucceded == true)
            {
                // The array is sized for each page as it arrives. Slot i receives the UUID of the
                // i-th invoice of the page being processed.
                String[] _ids;
                // One transaction is opened before the loop and a new one after each page's commit.
                // Each page's rows are committed only after the service accepts the taken flags,
                // and every failure path rolls back, closes and disposes before returning.
                DB.BeginTransaction();

                // The loop runs until the service reports no pages or returns no items. Every pass
                // asks for page 0 again, so progress depends on the invoices flagged taken by
                // SetInvoicesTaken dropping out of the newest-only result. A page whose request or
                // flagging fails ends the method instead.
                while (res.Value.TotalPages > 0 && res.Value.Items != null)
                {
                    // The query is rebuilt with the same values on every pass. The invoices that
                    // SetInvoicesTaken flagged on the previous pass are what make this request
                    // return the next batch.
                    query = new Efatura.UyumSoft.InboxInvoiceQueryModel { PageIndex = 0, PageSize = 20, OnlyNewestInvoices = true };
                    // res is replaced here, so the while condition is next tested against this
                    // response, not the first one.
                    res = client.GetInboxInvoices(query);

                    // The list holds only the current page, so it is emptied before each refill.
                    list.Clear();
                    if (res.IsSucceded == true)
                    {
                        // A successful response with no items writes and commits nothing. The
                        // while condition then sees the same null Items and ends the loop.
                        if (res.Value.Items != null)
                        {
                            list.AddRange(res.Value.Items);
                            // The UUID array is sized to this page's count so that
                            // SetInvoicesTaken receives exactly the invoices written in this
                            // transaction.
                            _ids = new String[list.Count];

                            for (int i = 0; i < list.Count; i++)
                            {
                                // ID and UUID are kept as strings because they are bound into the
                                // header tax rows and into the later count query on
                                // efatura_gelen_vergi_table.
                                string ID = list[i].Invoice.ID.Value.ToString();
                                string UUID = list[i].Invoice.UUID.Value.ToString();
                                string CopyIndicator = "H";
                                // The copy flag is stored as "E" only when CopyIndicator is
                                // present and true. A missing or false value gives "H".
                                if (list[i].Invoice.CopyIndicator != null && list[i].Invoice.CopyIndicator.Value == true) CopyIndicator = "E";
                                // A missing IssueDate is stored as DateTime.MinValue rather than
                                // null.
                                DateTime IssueDateTime = DateTime.MinValue;
                                if (list[i].Invoice.IssueDate != null) IssueDateTime = list[i].Invoice.IssueDate.Value;
                                // TaxAmount sums every TaxSubtotal amount across all TaxTotal
                                // entries. TaxTotalAmount sums only the TaxTotal-level amounts.
                                // Their difference becomes TevkifatAmount below.
                                Decimal TaxAmount = 0;
                                Decimal TevkifatAmount = 0;
                                Decimal TaxTotalAmount = 0;
                                if (list[i].Invoice.TaxTotal != null)
                                {
                                    for (int k = 0; k < list[i].Invoice.TaxTotal.Length; k++)
                                    {
                                        // A TaxTotal entry with no TaxAmount adds nothing to
                                        // TaxTotalAmount, but its subtotals are still counted.
                                        if (list[i].Invoice.TaxTotal[k].TaxAmount != null) TaxTotalAmount += list[i].Invoice.TaxTotal[k].TaxAmount.Value;
                                        if (list[i].Invoice.TaxTotal[k].TaxSubtotal != null)
                                        {
                                            for (int m = 0; m < list[i].Invoice.TaxTotal[k].TaxSubtotal.Length; m++)
                                            {
                                                // A subtotal with no TaxTypeCode is stored with an
                                                // empty tax code, and its amount still counts toward
                                                // TaxAmount.
                                                String TaxCode = "";
                                                if (list[i].Invoice.TaxTotal[k].TaxSubtotal[m].TaxCategory.TaxScheme.TaxTypeCode != null) TaxCode = list[i].Invoice.TaxTotal[k].TaxSubtotal[m].TaxCategory.TaxScheme.TaxTypeCode.Value;
                                                Decimal tax_rate = 0;
                                                if (list[i].Invoice.TaxTotal[k].TaxSubtotal[m].Percent != null) tax_rate = list[i].Invoice.TaxTotal[k].TaxSubtotal[m].Percent.Value;
                                                Decimal tax_amount = 0;
                                                if (list[i].Invoice.TaxTotal[k].TaxSubtotal[m].TaxAmount != null) tax_amount = list[i].Invoice.TaxTotal[k].TaxSubtotal[m].TaxAmount.Value;
                                                // The unrounded subtotal amount is added to
                                                // TaxAmount. Only the stored row is rounded.
                                                TaxAmount += tax_amount;
                                                try
                                                {
                                                    // Rate and amount are stored rounded to two places,
                                                    // with midpoints rounded away from zero, so 2.345 is
                                                    // stored as 2.35. One row is written per subtotal,
                                                    // keyed by the invoice ID and UUID.
                                                    DB.ExecuteQuery("insert into efatura_gelen_vergi_table( ID, UUID, VERGI_KODU, ORAN, TUTAR ) "
                                                             + " Values( :ID , :UUID , :VERGI_KODU , :ORAN , :TUTAR ) ",
                                                             ID, UUID, TaxCode, Math.Round(tax_rate, 2, MidpointRounding.AwayFromZero), Math.Round(tax_amount, 2, MidpointRounding.AwayFromZero));
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Every error exit in the loop follows the same
                                                    // order: roll back the open page transaction, close
                                                    // the connection, dispose, log, and return. Rows
                                                    // from pages already committed stay in place.
                                                    DB.Rollback();
                                                    DB.ConnectionClose();
                                                    DB.Dispose();
                                                    EntegratorGenel.mesaj_yaz(takip_id, "HATA(50) " + ex, KullaniciKod, Sifre);
                                                    return new UGEntSonuc(takip_id, "HATA(50) " + ex, false);
                                                }
                                            }
                                        }
                                    }
                                }
                                // For example, subtotals of 200 and 40 give a TaxAmount of 240. If
                                // the TaxTotal amounts sum to 200, TevkifatAmount is 40. It
                                // becomes 0 when the two sums agree.
                                TevkifatAmount = TaxAmount - TaxTotalAmount;

                                // Aciklama is built from the despatch references first and then
                                // the notes, and is cut to 200 characters before it is stored on
                                // the header.
                                String Aciklama = "";
                                if (list[i].Invoice.DespatchDocumentReference != null)
                                {
                                    for (int j = 0; j < list[i].Invoice.DespatchDocumentReference.Length; j++)
                                    {
                                        String itemId = "";
                                        String itemDate = "";
                                        // A reference without an ID value is written as "0". Its
                                        // IssueDate is read without a null check.
                                        if (list[i].Invoice.DespatchDocumentReference[j].ID.Value != null) itemId = list[i].Invoice.DespatchDocumentReference[j].ID.Value.ToString();
                                        else itemId = "0";
                                        // In a .NET custom format the "/" is replaced by the
                                        // current culture's date separator, so the stored text
                                        // depends on the machine's culture.
                                        itemDate = list[i].Invoice.DespatchDocumentReference[j].IssueDate.Value.ToString("dd/MM/yyyy");
                                        // Each reference adds one fragment with a leading space,
                                        // so two references give " irsaliye No/Tarih : A/..
                                        // irsaliye No/Tarih : B/..".
                                        Aciklama += " irsaliye No/Tarih : " + itemId + "/" + itemDate;
                                    }
                                }
                                if (list[i].Invoice.Note != null)
                                {
                                    for (int j = 0; j < list[i].Invoice.Note.Length; j++)
                                    {
                                        if (list[i].Invoice.Note[j].Value != null) Aciklama += " " + list[i].Invoice.Note[j].Value.ToString();
                                    }
                                }
                                // Substring keeps the first 200 characters, so notes that come
                                // after the despatch text are the first to be cut off.
                                if (Aciklama.Length > 200) Aciklama = Aciklama.Substring(0, 200);

                                // The scheme IDs are compared in upper case, and the last VKN or
                                // TCKN entry in PartyIdentification wins. If neither is found,
                                // both the type and the number stay empty.
                                String AccSupVKNTCKNType = "";
                                String AccSupVKNTCKNNO = "";
                                for (int j = 0; j < list[i].Invoice.AccountingSupplierParty.Party.PartyIdentification.Length; j++)
                                {
                                    if (list[i].Invoice.AccountingSupplierParty.Party.PartyIdentification[j].ID.schemeID.ToString().ToUpper() == "VKN")
                                    {
                                        AccSupVKNTCKNType = "VKN";
                                        AccSupVKNTCKNNO = list[i].Invoice.AccountingSupplierParty.Party.PartyIdentification[j].ID.Value.ToString();
                                    }
                                    else if (list[i].Invoice.AccountingSupplierParty.Party.PartyIdentification[j].ID.schemeID.ToString().ToUpper() == "TCKN")
                                    {
                                        AccSupVKNTCKNType = "TCKN";
                                        AccSupVKNTCKNNO = list[i].Invoice.AccountingSupplierParty.Party.PartyIdentification[j].ID.Value.ToString();
                                    }
                                }
                                if (AccSupVKNTCKNType.Length > 4) AccSupVKNTCKNType = AccSupVKNTCKNType.Substring(0, 4);
                                String AccSupName = "";
                                // Reading the supplier name goes through several nested
                                // properties. A null anywhere on that path throws, and the catch
                                // turns it into a HATA(11) exit that includes the supplier number
                                // in the message.
                                try
                                {
                                    // A TCKN supplier is named from the person's first and family
                                    // names joined by a space. Any other type, including an empty
                                    // one, uses PartyName.
                                    if (AccSupVKNTCKNType == "TCKN")
                                    {
                                        AccSupName = list[i].Invoice.AccountingSupplierParty.Party.Person.FirstName.Value.ToString() + " " + list[i].Invoice.AccountingSupplierParty.Party.Person.FamilyName.Value.ToString();
                                    }
                                    else
                                    {
                                        AccSupName = list[i].Invoice.AccountingSupplierParty.Party.PartyName.Name.Value.ToString();
                                    }
                                    // The name is cut to 50 characters before it is used for the
                                    // supplier row, the header row and OtomatikMuhasebe.
                                    if (AccSupName.Length > 50) AccSupName = AccSupName.Substring(0, 50);
                                }
                                catch (Exception ex)
                                {
                                    DB.Rollback();
                                    DB.ConnectionClose();
                                    DB.Dispose();
                                    EntegratorGenel.mesaj_yaz(takip_id, "HATA(11) " + AccSupVKNTCKNNO + " " + ex.Message, KullaniciKod, Sifre);
                                    return new UGEntSonuc(takip_id, "HATA(11) " + AccSupVKNTCKNNO + " " + ex.Message, false);
                                }

                                // The supplier counts as registered when its number appears in
                                // must_tanim_table or in eFatura_gelen_musteri_table.
                                bool tedarikciKayitli = false;
                                try
                                {
                                    // The nested nvl picks the must_tanim_table match first, then
                                    // the eFatura_gelen_musteri_table match, and finally 0. The
                                    // same number is bound twice because the query names two
                                    // parameters.
                                    DB.Dr1 = DB.SetQuery("select nvl( nvl( (select max(vergi_no) from must_tanim_table where vergi_no = :vergi_no ),(select max(AccSupVKNTCKNNO) from eFatura_gelen_musteri_table where AccSupVKNTCKNNO = :vergi_no2 ) ),0) from dual", AccSupVKNTCKNNO, AccSupVKNTCKNNO);
                                }
                                catch (Exception ex)
                                {
                                    DB.Rollback();
                                    DB.ConnectionClose();
                                    DB.Dispose();
                                    EntegratorGenel.mesaj_yaz(takip_id, "HATA(11) " + ex, KullaniciKod, Sifre);
                                    return new UGEntSonuc(takip_id, "HATA(11) " + ex, false);
                                }

                                if (DB.Dr1.HasRows)
                                {
                                    DB.Dr1.Read();
                                    // Any result other than "0" marks the supplier as known, so no
                                    // supplier row is inserted for it.
                                    tedarikciKayitli = (DB.Dr1[0].ToString() != "0");
                                }


                                // The city fields are declared outside the block below because the
                                // header insert also uses them. For a supplier that is already
                                // known they stay empty on the header row.
                                String CityName = "";
                                String CitySubdivisionName = "";
                                if (tedarikciKayitli == false)
                                {
                                    // Each address and contact field defaults to an empty string
                                    // when either the element or its Value is null. The
                                    // PostalAddress and Country objects are themselves read
                                    // without checks.
                                    String AccSupWebsiteURI = "";
                                    if (list[i].Invoice.AccountingSupplierParty.Party.WebsiteURI != null
                                        && list[i].Invoice.AccountingSupplierParty.Party.WebsiteURI.Value != null) AccSupWebsiteURI = list[i].Invoice.AccountingSupplierParty.Party.WebsiteURI.Value.ToString();
                                    String AccSupStreetName = "";
                                    if (list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.StreetName != null
                                        && list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.StreetName.Value != null) AccSupStreetName = list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.StreetName.Value.ToString();
                                    String AccSupBuildingName = "";

                                    if (list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.BuildingName != null
                                        && list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.BuildingName.Value != null) AccSupBuildingName = list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.BuildingName.Value.ToString();
                                    String AccSupBuildingNumber = "";
                                    if (list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.BuildingNumber != null
                                        && list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.BuildingNumber.Value != null) AccSupBuildingNumber = list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.BuildingNumber.Value.ToString();
                                    String AccSupRegion = "";
                                    if (list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.Region != null
                                        && list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.Region.Value != null) AccSupRegion = list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.Region.Value.ToString();
                                    if (list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.CitySubdivisionName != null
                                        && list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.CitySubdivisionName.Value != null) CitySubdivisionName = list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.CitySubdivisionName.Value.ToString();
                                    if (list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.CityName != null
                                        && list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.CityName.Value != null) CityName = list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.CityName.Value.ToString();
                                    String AccSupCountryName = "";
                                    if (list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.Country.Name != null
                                        && list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.Country.Name.Value != null) AccSupCountryName = list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.Country.Name.Value.ToString();
                                    String AccSupPostalZone = "";
                                    if (list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.PostalZone != null
                                        && list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.PostalZone.Value != null) AccSupPostalZone = list[i].Invoice.AccountingSupplierParty.Party.PostalAddress.PostalZone.Value.ToString();
                                    String AccSupContactTelephone = "";
                                    if (list[i].Invoice.AccountingSupplierParty.Party.Contact != null)
                                        if (list[i].Invoice.AccountingSupplierParty.Party.Contact.Telephone != null
                                            && list[i].Invoice.AccountingSupplierParty.Party.Contact.Telephone.Value != null) AccSupContactTelephone = list[i].Invoice.AccountingSupplierParty.Party.Contact.Telephone.Value.ToString().Replace(" ", "").Replace("(", "").Replace(")", "");
                                    String AccSupContactTelefax = "";
                                    if (list[i].Invoice.AccountingSupplierParty.Party.Contact != null)
                                        if (list[i].Invoice.AccountingSupplierParty.Party.Contact.Telefax != null
                                            && list[i].Invoice.AccountingSupplierParty.Party.Contact.Telefax.Value != null) AccSupContactTelefax = list[i].Invoice.AccountingSupplierParty.Party.Contact.Telefax.Value.ToString().Replace(" ", "").Replace("(", "").Replace(")", "");
                                    String AccSupContactEMail = "";
                                    if (list[i].Invoice.AccountingSupplierParty.Party.Contact != null)
                                        if (list[i].Invoice.AccountingSupplierParty.Party.Contact.ElectronicMail != null
                                            && list[i].Invoice.AccountingSupplierParty.Party.Contact.ElectronicMail.Value != null) AccSupContactEMail = list[i].Invoice.AccountingSupplierParty.Party.Contact.ElectronicMail.Value.ToString();
                                    try
                                    {
                                        // The supplier row is written inside the page transaction,
                                        // so it is rolled back together with the invoice if a
                                        // later step of the page fails.
                                        DB.ExecuteQuery("insert into eFatura_gelen_musteri_table( "
                                              + "AccSupVKNTCKNType, AccSupVKNTCKNNO, AccSupPartyName, "
                                              + "AccSupWebsiteURI, AccSupStreetName, AccSupBuildingName, AccSupBuildingNumber, AccSupRegion, AccSupCitySubdivName, "
                                              + "AccSupCityName, AccSupCountryName, AccSupPostalZone, AccSupContactTelephone, AccSupContactTelefax, AccSupContactEMail ) Values("
                                              + " :AccSupVKNTCKNType , :AccSupVKNTCKNNO , :AccSupPartyName , :AccSupWebsiteURI , :AccSupStreetName , :AccSupBuildingName , "
                                              + " :AccSupBuildingNumber , :AccSupRegion , :AccSupCitySubdivName , :AccSupCityName , :AccSupCountryName , :AccSupPostalZone , "
                                              + " :AccSupContactTelephone , :AccSupContactTelefax , :AccSupContactEMail )",
                                              AccSupVKNTCKNType, AccSupVKNTCKNNO, AccSupName, AccSupWebsiteURI, AccSupStreetName, AccSupBuildingName, AccSupBuildingNumber,
                                              AccSupRegion, CitySubdivisionName,
                                              CityName, AccSupCountryName, AccSupPostalZone, AccSupContactTelephone, AccSupContactTelefax, AccSupContactEMail);
                                    }
                                    catch (Exception ex)
                                    {
                                        DB.Rollback();
                                        DB.ConnectionClose();
                                        DB.Dispose();
                                        EntegratorGenel.mesaj_yaz(takip_id, "HATA(12) " + ex, KullaniciKod, Sifre);
                                        return new UGEntSonuc(takip_id, "HATA(12) " + ex, false);
                                    }
                                }

                                // Header totals that are missing default to 0. This matters below,
                                // because a zero total skips its distribution over the lines.
                                Decimal AllowanceTotalAmount = 0;
                                if (list[i].Invoice.LegalMonetaryTotal.AllowanceTotalAmount != null) AllowanceTotalAmount = list[i].Invoice.LegalMonetaryTotal.AllowanceTotalAmount.Value;
                                Decimal ChargeTotalAmount = 0;
                                if (list[i].Invoice.LegalMonetaryTotal.ChargeTotalAmount != null) ChargeTotalAmount = list[i].Invoice.LegalMonetaryTotal.ChargeTotalAmount.Value;
                                Decimal LineExtensionAmount = 0;
                                if (list[i].Invoice.LegalMonetaryTotal.PayableAmount != null) LineExtensionAmount = list[i].Invoice.LegalMonetaryTotal.LineExtensionAmount.Value;
                                Decimal PayableAmount = 0;
                                if (list[i].Invoice.LegalMonetaryTotal.PayableAmount != null) PayableAmount = list[i].Invoice.LegalMonetaryTotal.PayableAmount.Value;
                                // The header's AllowanceTotalAmount column holds the total with
                                // tax, as the other importers fill it and InvoiceKontrol reads it:
                                // PayableAmount. When the invoice has AllowanceCharge entries, it
                                // is rebuilt as the sum of their BaseAmount values plus TaxAmount,
                                // and entries without a BaseAmount are skipped by the empty catch.
                                // Example: bases of 100 and 50 with a TaxAmount of 27 give 177.
                                // The lines share the invoice's own AllowanceTotalAmount below.
                                Decimal ToplamTutar = PayableAmount;
                                if (list[i].Invoice.AllowanceCharge != null)
                                {
                                    ToplamTutar = 0;
                                    for (int j = 0; j < list[i].Invoice.AllowanceCharge.Length; j++)
                                    {
                                        try
                                        {
                                            ToplamTutar += list[i].Invoice.AllowanceCharge[j].BaseAmount.Value;
                                        }
                                        catch
                                        { }
                                    }
                                    ToplamTutar += TaxAmount;
                                }


                                try
                                {
                                    // Every value here is evaluated inside the try, so a missing
                                    // ProfileID, InvoiceTypeCode or DocumentCurrencyCode surfaces
                                    // as a HATA(13) exit. KAYNAK is fixed for rows from this
                                    // service.
                                    DB.ExecuteQuery("insert into eFatura_Gelen_Table( SIRKET_KOD,ProfileID, ID, UUID, CopyIndicator, IssueDateTime, InvoiceTypeCode, DocumentCurrencyCode, "
                                       + "AccSupVKNTCKNType, AccSupVKNTCKNNO, AccSupName, CityName, CitySubdivisionName, TaxAmount, TevkifatAmount, AllowanceTotalAmount, ChargeTotalAmount, PayableAmount, "
                                       + "Aciklama , KAYNAK ) "
                                       + " Values ( :SIRKET_KOD , :ProfileID , :ID , :UUID , :CopyIndicator , :IssueDateTime , :InvoiceTypeCode , :DocumentCurrencyCode , :AccSupVKNTCKNType , :AccSupVKNTCKNNO , "
                                       + " :AccSupName , :CityName , :CitySubdivisionName , :TaxAmount , :TevkifatAmount , :AllowanceTotalAmount , :ChargeTotalAmount , :PayableAmount , :Aciklama , :KAYNAK ) ",
                                       SirketKod, list[i].Invoice.ProfileID.Value, list[i].Invoice.ID.Value, list[i].Invoice.UUID.Value, CopyIndicator, IssueDateTime,
                                       list[i].Invoice.InvoiceTypeCode.Value, list[i].Invoice.DocumentCurrencyCode.Value, AccSupVKNTCKNType, AccSupVKNTCKNNO, AccSupName,
                                       CityName, CitySubdivisionName, TaxAmount, TevkifatAmount, ToplamTutar, ChargeTotalAmount, PayableAmount, Aciklama, "UYUMSOFT");
                                }
                                catch (Exception ex)
                                {
                                    DB.Rollback();
                                    DB.ConnectionClose();
                                    DB.Dispose();
                                    EntegratorGenel.mesaj_yaz(takip_id, "HATA(13) " + ex, KullaniciKod, Sifre);
                                    return new UGEntSonuc(takip_id, "HATA(13) " + ex, false);
                                }

                                // itemCount comes from LineCountNumeric, not from the InvoiceLine
                                // array. A line takes the remainder of the header amounts only
                                // when its running number equals this value.
                                Decimal itemCount = list[i].Invoice.LineCountNumeric.Value;
                                Decimal itemTax = 0;
                                // These four sums hold the shares already given to earlier lines
                                // for tax, allowance, withholding and charge. They are reset for
                                // each invoice so that the last line can take the rest.
                                Decimal itemDiscount = 0;
                                Decimal itemTaxS = 0;
                                Decimal itemLess = 0;
                                Decimal itemNo = 0;
                                for (int j = 0; j < list[i].Invoice.InvoiceLine.Length; j++)
                                {
                                    // Aciklama is reused here for the line text: name, brand,
                                    // model and description, each followed by a space, cut to 200
                                    // characters.
                                    Aciklama = "";
                                    itemNo++;
                                    if (list[i].Invoice.InvoiceLine[j].Item.Name != null && list[i].Invoice.InvoiceLine[j].Item.Name.Value != null) Aciklama += list[i].Invoice.InvoiceLine[j].Item.Name.Value.ToString() + " ";
                                    if (list[i].Invoice.InvoiceLine[j].Item.BrandName != null && list[i].Invoice.InvoiceLine[j].Item.BrandName.Value != null) Aciklama += list[i].Invoice.InvoiceLine[j].Item.BrandName.Value.ToString() + " ";
                                    if (list[i].Invoice.InvoiceLine[j].Item.ModelName != null && list[i].Invoice.InvoiceLine[j].Item.ModelName.Value != null) Aciklama += list[i].Invoice.InvoiceLine[j].Item.ModelName.Value.ToString() + " ";
                                    if (list[i].Invoice.InvoiceLine[j].Item.Description != null && list[i].Invoice.InvoiceLine[j].Item.Description.Value != null) Aciklama += list[i].Invoice.InvoiceLine[j].Item.Description.Value.ToString() + " ";
                                    if (Aciklama.Length > 200) Aciklama = Aciklama.Substring(0, 200);
                                    Decimal AllowanceTotalAmount1 = 0;
                                    Decimal ChargeTotalAmount1 = 0;
                                    // Only the first AllowanceCharge entry of the line is read. A
                                    // true ChargeIndicator makes its Amount a charge, and anything
                                    // else makes it an allowance.
                                    if (list[i].Invoice.InvoiceLine[j].AllowanceCharge != null && list[i].Invoice.InvoiceLine[j].AllowanceCharge[0].ChargeIndicator != null)
                                    {
                                        if (list[i].Invoice.InvoiceLine[j].AllowanceCharge[0].ChargeIndicator.Value == true)
                                        {
                                            if (list[i].Invoice.InvoiceLine[j].AllowanceCharge[0].Amount != null) ChargeTotalAmount1 = list[i].Invoice.InvoiceLine[j].AllowanceCharge[0].Amount.Value;
                                        }
                                        else
                                        {
                                            if (list[i].Invoice.InvoiceLine[j].AllowanceCharge[0].Amount != null) AllowanceTotalAmount1 = list[i].Invoice.InvoiceLine[j].AllowanceCharge[0].Amount.Value;
                                        }
                                    }
                                    Decimal TaxAmount1 = 0;
                                    Decimal TaxAmount2 = 0;
                                    // Subtotals with tax type code 9015 or 0003 go to TaxAmount2,
                                    // and all other codes go to TaxAmount1. The else belongs to
                                    // the inner if, so a subtotal without a TaxTypeCode is added
                                    // to neither.
                                    if (list[i].Invoice.InvoiceLine[j].TaxTotal != null)
                                    {
                                        for (int k = 0; k < list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal.Length; k++)
                                        {
                                            if (list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal[k].TaxCategory.TaxScheme.TaxTypeCode != null)
                                                if (list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal[k].TaxCategory.TaxScheme.TaxTypeCode.Value == "9015"
                                                    || list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal[k].TaxCategory.TaxScheme.TaxTypeCode.Value == "0003") TaxAmount2 += list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal[k].TaxAmount.Value;
                                                else TaxAmount1 += list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal[k].TaxAmount.Value;
                                        }
                                    }
                                    // PayableAmount is reused for the line total. This is safe
                                    // because the header row that used the header value has
                                    // already been inserted.
                                    PayableAmount = 0;
                                    Decimal LineExtensionAmount1 = 0;
                                    if (list[i].Invoice.InvoiceLine[j].LineExtensionAmount != null) LineExtensionAmount1 = list[i].Invoice.InvoiceLine[j].LineExtensionAmount.Value;
                                    // For example, a line extension of 100 with an allowance of 10
                                    // and no charge gives a line PayableAmount of 90.
                                    PayableAmount = LineExtensionAmount1 + ChargeTotalAmount1 - AllowanceTotalAmount1;
                                    // Shares are only computed when the header LineExtensionAmount
                                    // is positive, which also keeps the divisions below from
                                    // dividing by zero. Otherwise the line keeps its own taxes and
                                    // the PayableAmount computed above.
                                    if (LineExtensionAmount > 0)
                                    {
                                        // The header tax is spread only to lines that carry no tax
                                        // of their own outside 9015 and 0003. For example, with a
                                        // header tax of 54 over three lines of 100 each (a header
                                        // LineExtensionAmount of 300), the first two lines get
                                        // 18.00 each and the last line gets 54 − 36 = 18.
                                        if (TaxAmount > 0 && TaxAmount1 == 0)
                                        {
                                            if (itemCount == itemNo)
                                            {
                                                TaxAmount1 = TaxAmount - itemTax;
                                            }
                                            else
                                            {
                                                Decimal x = LineExtensionAmount1 / LineExtensionAmount;
                                                // Math.Round with no mode rounds midpoints to even,
                                                // unlike the away-from-zero rounding used for the
                                                // header tax rows above, so a share of 0.125 becomes
                                                // 0.12.
                                                TaxAmount1 = Math.Round(x * TaxAmount, 2);
                                                itemTax = itemTax + TaxAmount1;
                                            }
                                        }
                                        // The withholding amount is spread the same way, but only
                                        // to lines with no 9015 or 0003 tax of their own. The last
                                        // line receives TevkifatAmount minus the shares in
                                        // itemTaxS.
                                        if (TevkifatAmount > 0 && TaxAmount2 == 0)
                                        {
                                            if (itemCount == itemNo)
                                            {
                                                TaxAmount2 = TevkifatAmount - itemTaxS;
                                            }
                                            else
                                            {
                                                Decimal x = LineExtensionAmount1 / LineExtensionAmount;
                                                TaxAmount2 = Math.Round(x * TevkifatAmount, 2);
                                                itemTaxS += TaxAmount2;
                                            }
                                        }
                                        // The header allowance is taken off the line totals in
                                        // proportion to each line's share. For example, an
                                        // allowance of 10 over lines of 100 and 200 takes 3.33
                                        // from the first line and 10 − 3.33 = 6.67 from the last.
                                        if (AllowanceTotalAmount > 0)
                                        {
                                            if (itemCount == itemNo)
                                            {
                                                // This subtracts the whole remainder, because the
                                                // expression is grouped as PayableAmount −
                                                // (AllowanceTotalAmount − itemDiscount).
                                                PayableAmount -= AllowanceTotalAmount - itemDiscount;
                                            }
                                            else
                                            {
                                                Decimal x = LineExtensionAmount1 / LineExtensionAmount;
                                                PayableAmount -= Math.Round(x * AllowanceTotalAmount, 2);
                                                itemDiscount += Math.Round(x * AllowanceTotalAmount, 2);
                                            }
                                        }
                                        // The header charge is added in the same proportional way
                                        // as the allowance, with itemLess holding the shares
                                        // already added to earlier lines.
                                        if (ChargeTotalAmount > 0)
                                        {
                                            if (itemCount == itemNo)
                                            {
                                                PayableAmount += ChargeTotalAmount - itemLess;
                                            }
                                            else
                                            {
                                                Decimal x = LineExtensionAmount1 / LineExtensionAmount;
                                                PayableAmount += Math.Round(x * ChargeTotalAmount, 2);
                                                itemLess += Math.Round(x * ChargeTotalAmount, 2);
                                            }
                                        }
                                    }
                                    string sira = "";
                                    try
                                    {
                                        sira = list[i].Invoice.InvoiceLine[j].ID.Value.ToString();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // A missing or blank line ID is stored as "99". The line tax
                                    // rows below use the raw line ID, not this fallback.
                                    if (sira.Trim() == "") sira = "99";
                                    try
                                    {
                                        // The line row stores the quantity with its unit code, the
                                        // price, both tax figures, the line's own allowance and
                                        // charge, and the adjusted PayableAmount. A null quantity
                                        // or price on the path surfaces as HATA(14).
                                        DB.ExecuteQuery("insert into eFatura_Gelen_Detay_Table( ID, UUID, sira_no, aciklama, Quantity, unitCode, PriceAmount, TaxAmount, TevkifatAmount, AllowanceTotalAmount, ChargeTotalAmount, PayableAmount ) "
                                            + " Values( :ID , :UUID , :sira_no , :aciklama , :Quantity , :unitCode , "
                                            + " :PriceAmount , :TaxAmount , :TevkifatAmount , :AllowanceTotalAmount , :ChargeTotalAmount , :PayableAmount ) ",
                                            list[i].Invoice.ID.Value, list[i].Invoice.UUID.Value, sira, Aciklama, list[i].Invoice.InvoiceLine[j].InvoicedQuantity.Value, list[i].Invoice.InvoiceLine[j].InvoicedQuantity.unitCode,
                                            list[i].Invoice.InvoiceLine[j].Price.PriceAmount.Value, TaxAmount1, TaxAmount2, AllowanceTotalAmount1, ChargeTotalAmount1, PayableAmount);
                                    }
                                    catch (Exception ex)
                                    {
                                        DB.Rollback();
                                        DB.ConnectionClose();
                                        DB.Dispose();
                                        EntegratorGenel.mesaj_yaz(takip_id, "HATA(14) " + ex, KullaniciKod, Sifre);
                                        return new UGEntSonuc(takip_id, "HATA(14) " + ex, false);
                                    }

                                    // vergiSatiriVar turns true as soon as the line has any
                                    // subtotal, and in that case the line's own tax rows are
                                    // stored instead of being derived from the header.
                                    bool vergiSatiriVar = false;
                                    if (list[i].Invoice.InvoiceLine[j].TaxTotal != null && list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal != null)
                                        for (int m = 0; m < list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal.Length; m++)
                                        {
                                            vergiSatiriVar = true;
                                            String TaxCode = "";
                                            if (list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal[m].TaxCategory != null
                                                && list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal[m].TaxCategory.TaxScheme != null
                                            && list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal[m].TaxCategory.TaxScheme.TaxTypeCode != null) TaxCode = list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal[m].TaxCategory.TaxScheme.TaxTypeCode.Value;
                                            Decimal tax_amount = 0;
                                            if (list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal[m].TaxAmount != null) tax_amount = list[i].Invoice.InvoiceLine[j].TaxTotal.TaxSubtotal[m].TaxAmount.Value;
                                            try
                                            {
                                                // Line tax amounts are stored as received, without
                                                // rounding, and keyed by the invoice and the raw
                                                // line ID.
                                                DB.ExecuteQuery("insert into efatura_gelen_detay_ver_table( ID, UUID, sira_no, VERGI_KODU, TUTAR ) "
                                                    + " Values( :ID , :UUID , :sira_no , :VERGI_KODU , :TUTAR ) ",
                                                    list[i].Invoice.ID.Value, list[i].Invoice.UUID.Value, list[i].Invoice.InvoiceLine[j].ID.Value, TaxCode, tax_amount);
                                            }
                                            catch (Exception ex)
                                            {
                                                DB.Rollback();
                                                DB.ConnectionClose();
                                                DB.Dispose();
                                                EntegratorGenel.mesaj_yaz(takip_id, "HATA(29) " + ex, KullaniciKod, Sifre);
                                                return new UGEntSonuc(takip_id, "HATA(29) " + ex, false);
                                            }
                                        }
                                    if (!vergiSatiriVar)
                                    {
                                        // A line without subtotals gets tax rows derived from the
                                        // header tax rows, but only when the invoice has a single
                                        // line or exactly one header tax row. Otherwise no line
                                        // tax row is written.
                                        int vergiSatirSayisi = 0;
                                        // The count is matched on the invoice ID alone. This query
                                        // runs outside any try block.
                                        DB.Dr1 = DB.SetQuery("select count(*) sayi "
                                          + " from efatura_gelen_vergi_table m "
                                          + " where m.ID = :id ", ID);
                                        if (DB.Dr1.HasRows)
                                        {
                                            DB.Dr1.Read();
                                            vergiSatirSayisi = Convert.ToInt32(DB.Dr1["sayi"].ToString());
                                        }
                                        if (itemCount == 1 || vergiSatirSayisi == 1)
                                        {
                                            // Each header tax row is copied with an amount of the
                                            // line PayableAmount times the rate over 100, rounded
                                            // by Oracle to two places. For example, 90 at a rate
                                            // of 18 gives 16.20.
                                            DB.ExecuteQuery("insert into efatura_gelen_detay_ver_table( ID, UUID, sira_no, VERGI_KODU, TUTAR ) "
                                                    + " select m.ID, m.UUID, :sira_no , m.vergi_kodu, Round((( :payamount * m.oran) / 100), 2) tutar "
                                                    + " from efatura_gelen_vergi_table m "
                                                    + " where m.ID = :invoiceid ", list[i].Invoice.InvoiceLine[j].ID.Value, PayableAmount, ID);
                                        }
                                    }
                                }

                                // Accounting is run for each invoice after all its rows are
                                // inserted, using the same DB object as the inserts.
                                EntegratorGenel.OtomatikMuhasebe(DB, SirketKod, AccSupVKNTCKNNO, AccSupName, list[i].Invoice.ID.Value);
                                // The UUID is recorded only after the invoice has been fully
                                // written, so the array lists exactly the invoices of this page.
                                _ids[i] = list[i].Invoice.UUID.Value.ToString();
                            }

                            // All UUIDs of the page are flagged in one call. Only after that call
                            // succeeds is the page committed.
                            Efatura.UyumSoft.FlagResponse _res = client.SetInvoicesTaken(_ids);
                            if (_res.IsSucceded == false)
                            {
                                // If the flagging call fails, the whole page is rolled back. The
                                // method then returns a failed result with an empty tracking ID
                                // and message, and writes no log.
                                DB.Rollback();
                                DB.ConnectionClose();
                                DB.Dispose();
                                return new UGEntSonuc("", "", false);
                            }

                            // The commit makes the page permanent. A new transaction is opened
                            // straight away so that the next page starts inside one as well.
                            DB.Commit();
                            DB.BeginTransaction();
                        }

                    }
                    else
                    {
                        // A failed request inside the loop discards the current page transaction.
                        // Earlier committed pages are kept.
                        DB.Rollback();
                        DB.ConnectionClose();
                        DB.Dispose();
                        EntegratorGenel.mesaj_yaz(takip_id, "HATA(10) " + res.Message, KullaniciKod, Sifre);
                        return new UGEntSonuc(takip_id, "HATA(10) " + res.Message, false);
                    }
                }

                // The loop ends with a transaction opened after the last commit that holds no rows
                // from this method, and the connection is closed without committing it.
                DB.ConnectionClose();
                DB.Dispose();

                // Status "3" is written together with the success message, which is also returned
                // in the result.
                EntegratorGenel.sonuc_yaz(takip_id, "3", "Gelen Faturalar Alındı", KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "Gelen Faturalar Alındı", true);

            }

            else
            {
                // A failed first query is logged and returned as the error, with the service's
                // message.
                DB.ConnectionClose();
                // This path has not opened a transaction, so it only closes and disposes the
                // connection before logging.
                DB.Dispose();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA(10) " + res.Message, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA(10) " + res.Message, false);
            }

        }
    }
}
