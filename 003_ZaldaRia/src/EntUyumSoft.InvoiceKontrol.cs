/*
 * Rebuilds one company's invoice check report for one user from three remote feeds and a local
 * table. All of it runs through a single Oracle connection held in DB, and every row is scoped by
 * SirketKod and by op_id, which holds KullaniciKod. The first inbox page request picks the path.
 * On success the report rows are deleted, refilled page by page, trimmed to the requested dates
 * and then enriched by SQL updates in a fixed order. On failure the delete is rolled back and only
 * missing XML files are fetched, and customer codes must exist before outgoing XML paths can be
 * linked because that join uses MUST_KOD.
 */
namespace ZaldaRia
{
    internal partial class EntUyumSoft
    {
        /// <summary>
        /// Loads inbox, e-archive and outbox invoices plus locally stored incoming ones into
        /// RAP_FATURA_KONTROL_TABLE for this company and user. It then links customers, postings
        /// and XML paths. If the first inbox request fails, it only retries the missing XML files
        /// of the last run's rows and returns the failure.
        /// </summary>
        public static UGEntSonuc InvoiceKontrol(string takip_id, string xCorporateCode, string xUserName, string xPassword,
            int SirketKod, string KullaniciKod, string Sifre, string Bastar, string BitTar)
        {
            // Bastar and BitTar must be eight-digit year, month, day strings. ParseExact throws
            // FormatException on any other shape, and it does so before a connection is opened.
            // Both parsed values are at midnight.
            System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
            string format = "yyyyMMdd";
            System.DateTime bastar = System.DateTime.ParseExact(Bastar, format, invariant);
            System.DateTime bittar = System.DateTime.ParseExact(BitTar, format, invariant);

            LorsaLin.Database DB = new LorsaLin.Database();
            // DB starts empty and is filled through ref by the login call. Errors come back as
            // text: an empty string means success, and any other text is reported below.
            string hataDonus = UGDB.OracleLogin(ref DB, KullaniciKod, Sifre);

            // On a failed login the same message is logged under takip_id and returned with a
            // false flag, so the caller sees the login error itself.
            if (hataDonus.Length > 0)
            {
                DB.Rollback();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA : " + hataDonus, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA : " + hataDonus, false);
            }

            // The transaction opened here covers the delete below. That is what lets the failure
            // branch roll the delete back and keep the previous rows.
            DB.BeginTransaction();

            #region Sor

            // i, j and k are shared by every loop below. i is the inbox page index, then the
            // e-archive item index, then the outbox page index.
            int i, j, k;

            // Clears this user's rows for the company before refilling. op_id holds KullaniciKod,
            // so users of the same company keep separate reports. The dates play no part here, so
            // rows from any earlier range are dropped too.
            DB.ExecuteQuery("delete RAP_FATURA_KONTROL_TABLE  where SIRKET_KOD= :kod  and op_id= :op_id",
                new object[] { SirketKod, KullaniciKod });


            #region Uyumsoft View

            // One client serves every inbox page and is closed once the page loop ends.
            Efatura.UyumSoft.IntegrationClient client = CreateClient(xCorporateCode, xUserName, xPassword);
            System.Collections.Generic.List<Efatura.UyumSoft.InvoiceInfo> result = new System.Collections.Generic.List<Efatura.UyumSoft.InvoiceInfo>();
            // Remote queries ask for 20 invoices per page over a window ten days wider on each
            // side than the report range. The two deletes after the local insert cut the rows back
            // to the exact range.
            Efatura.UyumSoft.InboxInvoiceQueryModel queryModel = new Efatura.UyumSoft.InboxInvoiceQueryModel()
            {
                PageIndex = 0,
                PageSize = 20,
                ExecutionStartDate = bastar.AddDays(-10),
                ExecutionEndDate = bittar.AddDays(10)
            };
            // Only this first inbox response decides between the full rebuild and the
            // download-only branch below.
            Efatura.UyumSoft.InvoicesResponse answer = client.GetInboxInvoices(queryModel);

            if (answer.IsSucceded)//veri okundu ise...
            {
                //toplam sayfa sayisini okur
                int totalPages = answer.Value.TotalPages;
                // TotalPages comes from the first response only. The loop also stops as soon as a
                // page request fails or a page arrives with null Items.
                for (i = 0; i < totalPages && answer.IsSucceded && answer.Value.Items != null; ++i)
                {
                    // Page 0 is already in answer, so a request is only needed for later pages.
                    if (i > 0)
                    {
                        queryModel = new Efatura.UyumSoft.InboxInvoiceQueryModel()
                        {
                            PageIndex = i,
                            PageSize = 20,
                            ExecutionStartDate = bastar.AddDays(-10),
                            ExecutionEndDate = bittar.AddDays(10)
                        };
                        answer = client.GetInboxInvoices(queryModel);
                    }
                    // result is emptied and refilled for each page, so j only ever indexes
                    // invoices of the current page.
                    result.Clear();
                    if (answer.IsSucceded)
                        if (answer.Value.Items != null)
                        {
                            string id;
                            string uuid;
                            string yon = "GELEN";

                            string schemaID;
                            string vknTckn;
                            string unvanAdSoyad;

                            string profilid;
                            string faturatipi;
                            string paracinsi;

                            decimal tevkifatsiztoplam;
                            decimal tevkifatli;
                            decimal kdv;

                            decimal taxexclusiveamount;
                            decimal taxinclusiveamount;
                            decimal payableamount;

                            System.DateTime islem_tarihi;

                            string cpy;

                            // The page's items are copied into result, and every one of them
                            // becomes one inserted row.
                            result.AddRange(answer.Value.Items);
                            for (j = 0; j < result.Count; j++)
                            {
                                // The invoice ID is stored twice, as id and as FATURA_NO.
                                // FATURA_NO is the key that the later customer, posting and XML
                                // updates join on.
                                id = result[j].Invoice.ID.Value.ToString();
                                uuid = result[j].Invoice.UUID.Value.ToString();

                                schemaID = "";
                                vknTckn = "";
                                unvanAdSoyad = "";
                                // Scans every supplier identification, and when several carry VKN
                                // or TCKN, the last match wins. For example, a VKN at index 0 and
                                // a TCKN at index 1 leave schemaID TCKN with the TCKN value. Other
                                // scheme IDs are ignored, and if none match, both strings stay
                                // empty.
                                for (k = 0; k < result[j].Invoice.AccountingSupplierParty.Party.PartyIdentification.Length; k++)
                                {
                                    if (result[j].Invoice.AccountingSupplierParty.Party.PartyIdentification[k].ID.schemeID.ToString().ToUpper() == "VKN")
                                    {
                                        schemaID = "VKN";
                                        vknTckn = result[j].Invoice.AccountingSupplierParty.Party.PartyIdentification[k].ID.Value.ToString();
                                    }
                                    else if (result[j].Invoice.AccountingSupplierParty.Party.PartyIdentification[k].ID.schemeID.ToString().ToUpper() == "TCKN")
                                    {
                                        schemaID = "TCKN";
                                        vknTckn = result[j].Invoice.AccountingSupplierParty.Party.PartyIdentification[k].ID.Value.ToString();
                                    }
                                }
                                // A TCKN supplier gets a title built from first and family name.
                                // Every other case, including no matching identification, reads
                                // the party name instead.
                                if (schemaID == "TCKN")
                                {
                                    unvanAdSoyad = result[j].Invoice.AccountingSupplierParty.Party.Person.FirstName.Value.ToString() + " " +
                                                    result[j].Invoice.AccountingSupplierParty.Party.Person.FamilyName.Value.ToString();
                                }
                                else
                                    unvanAdSoyad = result[j].Invoice.AccountingSupplierParty.Party.PartyName.Name.Value.ToString();

                                // Titles longer than 50 characters keep only their first 50 before
                                // the insert.
                                if (unvanAdSoyad.Length > 50)
                                    unvanAdSoyad = unvanAdSoyad.Substring(0, 50);

                                // A missing issue date becomes DateTime.MinValue. That is earlier
                                // than any report start, so the start-date delete after the local
                                // insert removes the row.
                                islem_tarihi = System.DateTime.MinValue;
                                if (result[j].Invoice.IssueDate != null)
                                    islem_tarihi = result[j].Invoice.IssueDate.Value;

                                if (schemaID.Length > 4)
                                    schemaID = schemaID.Substring(0, 4);

                                cpy = "H";
                                if (result[j].Invoice.CopyIndicator != null && result[j].Invoice.CopyIndicator.Value == true)
                                    cpy = "E";

                                // The three tax totals restart at zero for each invoice, so no
                                // amounts carry over from the previous invoice on the page.
                                tevkifatsiztoplam = 0;
                                tevkifatli = 0;
                                kdv = 0;

                                if (result[j].Invoice.TaxTotal != null)
                                {
                                    // kdv adds up each TaxTotal's own TaxAmount. tevkifatsiztoplam
                                    // adds up the TaxAmount of every TaxSubtotal under those
                                    // totals. Null amounts count as zero in both.
                                    for (int jx = 0; jx < result[j].Invoice.TaxTotal.Length; jx++)
                                    {
                                        if (result[j].Invoice.TaxTotal[jx].TaxAmount != null)
                                            kdv = kdv + result[j].Invoice.TaxTotal[jx].TaxAmount.Value;

                                        if (result[j].Invoice.TaxTotal[jx].TaxSubtotal != null)
                                        {
                                            for (int jj = 0; jj < result[j].Invoice.TaxTotal[jx].TaxSubtotal.Length; jj++)
                                            {
                                                string kdvcode = "";
                                                decimal oran = 0;
                                                decimal tutar = 0;

                                                if (result[j].Invoice.TaxTotal[jx].TaxSubtotal[jj].TaxCategory.TaxScheme.TaxTypeCode != null)
                                                    kdvcode = result[j].Invoice.TaxTotal[jx].TaxSubtotal[jj].TaxCategory.TaxScheme.TaxTypeCode.Value;

                                                if (result[j].Invoice.TaxTotal[jx].TaxSubtotal[jj].Percent != null)
                                                    oran = result[j].Invoice.TaxTotal[jx].TaxSubtotal[jj].Percent.Value;

                                                if (result[j].Invoice.TaxTotal[jx].TaxSubtotal[jj].TaxAmount != null)
                                                    tutar = result[j].Invoice.TaxTotal[jx].TaxSubtotal[jj].TaxAmount.Value;

                                                tevkifatsiztoplam = tevkifatsiztoplam + tutar;
                                            }
                                        }
                                    }
                                }
                                // TEVKIFAT is the subtotal sum minus the totals sum. Example:
                                // subtotals of 100 and 80 under one TaxTotal of 150 give
                                // tevkifatsiztoplam 180, kdv 150 and tevkifatli 30.
                                tevkifatli = tevkifatsiztoplam - kdv;

                                // Profile, type code and currency go to FATURA_TUR, FATURA_TIP and
                                // DOVIZ respectively.
                                profilid = result[j].Invoice.ProfileID.Value;
                                faturatipi = result[j].Invoice.InvoiceTypeCode.Value;
                                paracinsi = result[j].Invoice.DocumentCurrencyCode.Value;

                                // Monetary totals reset for each invoice and stay zero when the
                                // service leaves a value out.
                                taxexclusiveamount = 0;
                                taxinclusiveamount = 0;
                                payableamount = 0;
                                if (result[j].Invoice.LegalMonetaryTotal.PayableAmount != null)
                                    payableamount = result[j].Invoice.LegalMonetaryTotal.PayableAmount.Value;
                                if (result[j].Invoice.LegalMonetaryTotal.TaxExclusiveAmount != null)
                                    taxexclusiveamount = result[j].Invoice.LegalMonetaryTotal.TaxExclusiveAmount.Value;
                                if (result[j].Invoice.LegalMonetaryTotal.TaxInclusiveAmount != null)
                                    taxinclusiveamount = result[j].Invoice.LegalMonetaryTotal.TaxInclusiveAmount.Value;


                                try
                                {
                                    // TUTAR gets the tax-exclusive amount, KDV the subtotal tax
                                    // sum, TOPLAM_TUTAR the tax-inclusive amount and TEVKIFAT the
                                    // difference above. MUST_KOD is bound as an empty string,
                                    // which Oracle stores as NULL, so the customer updates below
                                    // pick these rows up. MUHASEBE_TAR, MUHASEBE_REF and XML_YOL
                                    // start NULL and are filled later.
                                    DB.ExecuteQuery("insert into RAP_FATURA_KONTROL_TABLE(SIRKET_KOD,OP_ID,RAP_BAS_TAR,RAP_BIT_TAR," +
                                                    "id,uuid,UNVAN,MUST_KOD,VKN,FATURA_TUR,FATURA_TIP,DOVIZ,TUTAR,KDV,TOPLAM_TUTAR,TEVKIFAT,ODENECEK_TUTAR,FATURA_TARIHI,FATURA_NO,YON,MUHASEBE_TAR,MUHASEBE_REF,XML_YOL,KAYNAK) " +
                                                    "VALUES ( :SIRKET_KOD , :OP_ID , :RAP_BAS_TAR , :RAP_BIT_TAR , :id , :uuid , " +
                                                    ":UNVAN , :MUST_KOD , :VKN , :FATURA_TUR , :FATURA_TIP ,  :DOVIZ , :TUTAR , :KDV , :TOPLAM_TUTAR , " +
                                                    ":TEVKIFAT , :ODENECEK_TUTAR , :FATURA_TARIHI , :FATURA_NO , :YON , :MUHASEBE_TAR , :MUHASEBE_REF , :XML_YOL , :KAYNAK )",
                                        new object[] { SirketKod, KullaniciKod, bastar, bittar,
                                            id, uuid, unvanAdSoyad, "", vknTckn, profilid,faturatipi, paracinsi,
                                            taxexclusiveamount, tevkifatsiztoplam, taxinclusiveamount,
                                            tevkifatli,
                                            payableamount,islem_tarihi, id,yon,null,null,null,"UYUMSOFT"});
                                }
                                catch (System.Exception ex)
                                {
                                    // A failed insert rolls back only the current page, because
                                    // earlier pages and the initial delete were already committed.
                                    // The connection is then released, and the exception text is
                                    // logged and returned as HATA(13).
                                    DB.Rollback();
                                    DB.ConnectionClose();
                                    DB.Dispose();
                                    EntegratorGenel.mesaj_yaz(takip_id, "HATA(13) " + ex, KullaniciKod, Sifre);
                                    return new UGEntSonuc(takip_id, "HATA(13) " + ex, false);
                                }
                            }//for (int j = 0; j < result.Count; j++)...

                            // Committing after each page makes every finished page permanent. The
                            // first such commit also makes the initial delete permanent.
                            DB.Commit();
                        }
                }//for (int i = 0; i < totalPages && answer.Value.Items != null; ++i)...
                // The inbox client is closed here; the e-archive and outbox sections build clients
                // of their own.
                client.Close();
                #endregion Uyumsoft View...


                #region  Gib Kullanicilari

                DB.Dr1 = DB.SetQuery("SELECT A.GIB_KULLANICI,A.GIB_SIFRE  FROM SIRKET_TANIM_TABLE A " +
                                     "WHERE A.SIRKET_KOD= :SIRKET_KOD", new object[] { SirketKod });
                DB.Dr1.Read();
                string xGibKullanici = DB.Dr1[0].ToString();
                string xGibSifre = DB.Dr1[1].ToString();
                DB.Dr1.Close();


                // E-archive inbox invoices come from a second client built from the same corporate
                // credentials. They are filtered by creation date over the same widened window.
                Efatura.UyumsoftGib.GibArchiveInvoiceIntegrationClient gibClient = GibCreateClient(xCorporateCode, xUserName, xPassword);
                Efatura.UyumsoftGib.GibArchiveInvoiceFilterContext gibQueryModel = new Efatura.UyumsoftGib.GibArchiveInvoiceFilterContext()
                {
                    PageIndex = 0,
                    PageSize = 20,
                    CreateStartDate = bastar.AddDays(-10),
                    CreateEndDate = bittar.AddDays(10)
                };
                Efatura.UyumsoftGib.ResponseOfPagedResponseOfInboxGibArchiveInvoice gibAnswer = gibClient.GetInboxInvoiceList(gibQueryModel);

                // If the first e-archive request fails, this section is skipped without a message
                // and the outbox section still runs.
                if (gibAnswer.IsSucceded)
                {
                    DB.BeginTransaction();
                    //toplam sayfa sayisini okur
                    int gibTotalPages = gibAnswer.Value.TotalPages;
                    // gibTotalPages comes from the first response. A later page that fails yields
                    // no rows, because the item loop checks IsSucceded and Items, and the next
                    // page is still requested.
                    for (int gibPage = 0; gibPage < gibTotalPages; gibPage++)
                    {
                        if (gibPage > 0)
                        {
                            // The same filter object is reused, so PageIndex is the only thing
                            // that changes between requests.
                            gibQueryModel.PageIndex = gibPage;
                            gibAnswer = gibClient.GetInboxInvoiceList(gibQueryModel);
                        }
                        for (i = 0; gibAnswer.IsSucceded && gibAnswer.Value.Items != null && i < gibAnswer.Value.Items.Length; i++)
                        {
                            DB.BeginTransaction();
                            Efatura.UyumsoftGib.InboxGibArchiveInvoice item = gibAnswer.Value.Items[i];
                            // The title is shortened to 50 characters on the item itself before it
                            // is bound.
                            if (item.TargetTitle.Length > 50)
                            {
                                item.TargetTitle = item.TargetTitle.Substring(0, 50);
                            }

                            // Every e-archive row gets FATURA_TUR GIBEARSIV. FATURA_TIP becomes
                            // TEVKIFAT when taxable plus tax exceeds the payable amount. For
                            // example, taxable 1000, tax 200 and payable 1100 differ by 100,
                            // giving TEVKIFAT; payable 1200 differs by 0, giving SATIS.
                            string gibProfilId = "GIBEARSIV";
                            string gibFatTip = "SATIS";
                            if (((item.TaxableAmount + item.TaxAmount) - item.PayableAmount) > 0)
                                gibFatTip = "TEVKIFAT";

                            // uuid is NULL for e-archive rows, and VKN holds the target's tax or
                            // identity number. TOPLAM_TUTAR is taxable plus tax, and TEVKIFAT is
                            // that sum minus payable, the same difference that chose FATURA_TIP.
                            // The invoice number fills both id and FATURA_NO.
                            DB.ExecuteQuery("insert into RAP_FATURA_KONTROL_TABLE(SIRKET_KOD,OP_ID,RAP_BAS_TAR,RAP_BIT_TAR," +
                                                "id,uuid,UNVAN,MUST_KOD,VKN,FATURA_TUR,FATURA_TIP,DOVIZ,TUTAR,KDV,TOPLAM_TUTAR,TEVKIFAT,ODENECEK_TUTAR,FATURA_TARIHI,FATURA_NO,YON,MUHASEBE_TAR,MUHASEBE_REF,XML_YOL,KAYNAK) " +
                                                "VALUES ( :SIRKET_KOD , :OP_ID , :RAP_BAS_TAR , :RAP_BIT_TAR , :id , :uuid , " +
                                                ":UNVAN , :MUST_KOD , :VKN , :FATURA_TUR , :FATURA_TIP ,  :DOVIZ , :TUTAR , :KDV , :TOPLAM_TUTAR , " +
                                                ":TEVKIFAT , :ODENECEK_TUTAR , :FATURA_TARIHI , :FATURA_NO , :YON , :MUHASEBE_TAR , :MUHASEBE_REF , :XML_YOL , :KAYNAK )",
                                new object[] { SirketKod, KullaniciKod, bastar, bittar,
                                            item.InvoiceNumber, null, item.TargetTitle, "", item.TargetVknTckn,gibProfilId,gibFatTip,
                                            item.CurrenyCode,
                                            item.TaxableAmount,
                                            item.TaxAmount,
                                            (item.TaxableAmount + item.TaxAmount),
                                            (item.TaxableAmount + item.TaxAmount) - item.PayableAmount,
                                            item.PayableAmount,item.InvoiceDate, item.InvoiceNumber,"GELEN",null,null,null,"UYUMSOFT"});

                            // Each e-archive row is committed on its own, so rows already inserted
                            // stay even if a later item or page throws.
                            DB.Commit();
                        }
                    }
                }

                #endregion Gib Kullanicilari....


                #region Giden Faturalar
                // Outgoing invoices use a fresh client with the inbox query model type, the same
                // page size and the same widened window.
                Efatura.UyumSoft.IntegrationClient client2 = CreateClient(xCorporateCode, xUserName, xPassword);
                queryModel = new Efatura.UyumSoft.InboxInvoiceQueryModel()
                {
                    PageIndex = 0,
                    PageSize = 20,
                    ExecutionStartDate = bastar.AddDays(-10),
                    ExecutionEndDate = bittar.AddDays(10)
                };
                answer = client2.GetOutboxInvoices(queryModel);
                // A new list replaces the inbox one and is cleared and refilled per page, as in
                // the inbox section.
                result = new System.Collections.Generic.List<Efatura.UyumSoft.InvoiceInfo>();

                // If the first outbox request fails, no outgoing rows are added, and the method
                // still goes on to the local insert and the updates.
                if (answer.IsSucceded)//veri okundu ise...
                {
                    DB.BeginTransaction();
                    //toplam sayfa sayisini okur
                    totalPages = answer.Value.TotalPages;
                    // The outbox page loop follows the same stopping rules as the inbox one.
                    for (i = 0; i < totalPages && answer.IsSucceded && answer.Value.Items != null; ++i)
                    {
                        if (i > 0)
                        {
                            queryModel = new Efatura.UyumSoft.InboxInvoiceQueryModel()
                            {
                                PageIndex = i,
                                PageSize = 20,
                                ExecutionStartDate = bastar.AddDays(-10),
                                ExecutionEndDate = bittar.AddDays(10)
                            };
                            answer = client2.GetOutboxInvoices(queryModel);
                        }
                        DB.BeginTransaction();
                        result.Clear();
                        if (answer.IsSucceded)
                            if (answer.Value.Items != null)
                            {
                                string id;
                                string uuid;
                                // Outgoing rows are marked GIDEN. That mark later decides that
                                // their XML path comes from kesilen_fat_seri_takip_table.
                                string yon = "GIDEN";

                                string schemaID;
                                string vknTckn;
                                string unvanAdSoyad;

                                string profilid;
                                string faturatipi;
                                string paracinsi;

                                decimal tevkifatsiztoplam;
                                decimal tevkifatli;
                                decimal kdv;

                                decimal taxexclusiveamount;
                                decimal taxinclusiveamount;
                                decimal payableamount;

                                System.DateTime issuedateandtime;

                                result.AddRange(answer.Value.Items);
                                for (j = 0; j < result.Count; j++)
                                {
                                    id = result[j].Invoice.ID.Value.ToString();
                                    uuid = result[j].Invoice.UUID.Value.ToString();

                                    schemaID = "";
                                    vknTckn = "";
                                    unvanAdSoyad = "";
                                    // For outgoing invoices the counterpart is the customer party,
                                    // so VKN, TCKN and title come from AccountingCustomerParty.
                                    // The last matching identification still wins.
                                    for (k = 0; k < result[j].Invoice.AccountingCustomerParty.Party.PartyIdentification.Length; k++)
                                    {
                                        if (result[j].Invoice.AccountingCustomerParty.Party.PartyIdentification[k].ID.schemeID.ToString().ToUpper() == "VKN")
                                        {
                                            schemaID = "VKN";
                                            vknTckn = result[j].Invoice.AccountingCustomerParty.Party.PartyIdentification[k].ID.Value.ToString();
                                        }
                                        else if (result[j].Invoice.AccountingCustomerParty.Party.PartyIdentification[k].ID.schemeID.ToString().ToUpper() == "TCKN")
                                        {
                                            schemaID = "TCKN";
                                            vknTckn = result[j].Invoice.AccountingCustomerParty.Party.PartyIdentification[k].ID.Value.ToString();
                                        }
                                    }
                                    if (schemaID == "TCKN")
                                    {
                                        // Any exception while reading the person's names leaves
                                        // the title empty instead of ending the run.
                                        try
                                        {
                                            unvanAdSoyad = result[j].Invoice.AccountingCustomerParty.Party.Person.FirstName.Value.ToString() + " " +
                                                            result[j].Invoice.AccountingCustomerParty.Party.Person.FamilyName.Value.ToString();
                                        }
                                        catch
                                        {
                                            unvanAdSoyad = "";
                                        }
                                    }
                                    else
                                        unvanAdSoyad = result[j].Invoice.AccountingCustomerParty.Party.PartyName.Name.Value.ToString();

                                    if (unvanAdSoyad.Length > 50)
                                        unvanAdSoyad = unvanAdSoyad.Substring(0, 50);

                                    // As with inbox rows, a missing issue date becomes MinValue,
                                    // and the start-date delete later removes the row.
                                    issuedateandtime = System.DateTime.MinValue;
                                    if (result[j].Invoice.IssueDate != null)
                                        issuedateandtime = result[j].Invoice.IssueDate.Value;

                                    if (schemaID.Length > 4)
                                        schemaID = schemaID.Substring(0, 4);

                                    taxexclusiveamount = 0;
                                    taxinclusiveamount = 0;
                                    payableamount = 0;

                                    tevkifatsiztoplam = 0;
                                    tevkifatli = 0;
                                    kdv = 0;

                                    if (result[j].Invoice.TaxTotal != null)
                                    {
                                        for (int jx = 0; jx < result[j].Invoice.TaxTotal.Length; jx++)
                                        {
                                            if (result[j].Invoice.TaxTotal[jx].TaxAmount != null)
                                                kdv = kdv + result[j].Invoice.TaxTotal[jx].TaxAmount.Value;

                                            if (result[j].Invoice.TaxTotal[jx].TaxSubtotal != null)
                                            {
                                                for (int jj = 0; jj < result[j].Invoice.TaxTotal[jx].TaxSubtotal.Length; jj++)
                                                {
                                                    string kdvcode = "";
                                                    decimal oran = 0;
                                                    decimal tutar = 0;

                                                    if (result[j].Invoice.TaxTotal[jx].TaxSubtotal[jj].TaxCategory.TaxScheme.TaxTypeCode != null)
                                                        kdvcode = result[j].Invoice.TaxTotal[jx].TaxSubtotal[jj].TaxCategory.TaxScheme.TaxTypeCode.Value;

                                                    if (result[j].Invoice.TaxTotal[jx].TaxSubtotal[jj].Percent != null)
                                                        oran = result[j].Invoice.TaxTotal[jx].TaxSubtotal[jj].Percent.Value;

                                                    if (result[j].Invoice.TaxTotal[jx].TaxSubtotal[jj].TaxAmount != null)
                                                        tutar = result[j].Invoice.TaxTotal[jx].TaxSubtotal[jj].TaxAmount.Value;

                                                    tevkifatsiztoplam = tevkifatsiztoplam + tutar;
                                                }
                                            }
                                        }
                                    }
                                    // Derived exactly as for inbox rows: the subtotal tax sum
                                    // minus the TaxTotal sum.
                                    tevkifatli = tevkifatsiztoplam - kdv;

                                    profilid = result[j].Invoice.ProfileID.Value;
                                    faturatipi = result[j].Invoice.InvoiceTypeCode.Value;
                                    paracinsi = result[j].Invoice.DocumentCurrencyCode.Value;
                                    if (result[j].Invoice.LegalMonetaryTotal.PayableAmount != null)
                                        payableamount = result[j].Invoice.LegalMonetaryTotal.PayableAmount.Value;
                                    if (result[j].Invoice.LegalMonetaryTotal.TaxExclusiveAmount != null)
                                        taxexclusiveamount = result[j].Invoice.LegalMonetaryTotal.TaxExclusiveAmount.Value;
                                    if (result[j].Invoice.LegalMonetaryTotal.TaxInclusiveAmount != null)
                                        taxinclusiveamount = result[j].Invoice.LegalMonetaryTotal.TaxInclusiveAmount.Value;

                                    // Uses the same column mapping as the inbox insert, with YON
                                    // GIDEN and the customer's VKN or TCKN.
                                    DB.ExecuteQuery("insert into RAP_FATURA_KONTROL_TABLE(SIRKET_KOD,OP_ID,RAP_BAS_TAR,RAP_BIT_TAR," +
                                    "id,uuid,UNVAN,MUST_KOD,VKN,FATURA_TUR,FATURA_TIP,DOVIZ,TUTAR,KDV,TOPLAM_TUTAR,TEVKIFAT,ODENECEK_TUTAR,FATURA_TARIHI,FATURA_NO,YON,MUHASEBE_TAR,MUHASEBE_REF,XML_YOL,KAYNAK) " +
                                    "VALUES ( :SIRKET_KOD , :OP_ID , :RAP_BAS_TAR , :RAP_BIT_TAR , :id , :uuid , " +
                                    ":UNVAN , :MUST_KOD , :VKN , :FATURA_TUR , :FATURA_TIP ,  :DOVIZ , :TUTAR , :KDV , :TOPLAM_TUTAR , " +
                                    ":TEVKIFAT , :ODENECEK_TUTAR , :FATURA_TARIHI , :FATURA_NO , :YON , :MUHASEBE_TAR , :MUHASEBE_REF , :XML_YOL , :KAYNAK )",
                                                new object[] { SirketKod, KullaniciKod, bastar, bittar,
                                                        id,uuid,unvanAdSoyad,"",vknTckn,profilid,faturatipi,
                                                        paracinsi,taxexclusiveamount,tevkifatsiztoplam,taxinclusiveamount,tevkifatli,payableamount,
                                                        issuedateandtime,id,yon,null,null,null,"UYUMSOFT"});
                                }//for (int j = 0; j < result.Count; j++)...
                            }
                        // Each outbox page is committed once all its rows are inserted.
                        DB.Commit();
                    }//for (int i = 0; i < totalPages && answer.Value.Items != null; ++i)...
                }
                #endregion

                // Adds invoices stored locally in efatura_gelen_table with KAYNAK 'INTERAKTIF VD'
                // and an issue time inside the exact range, up to the end of the end date. It
                // skips any whose VKN and id were already loaded for this user. The array holds
                // one value per placeholder in order of appearance, which is why KullaniciKod,
                // bastar and bittar each appear more than once. TUTAR is derived here as
                // ALLOWANCETOTALAMOUNT minus TAXAMOUNT.
                DB.ExecuteQuery("insert into RAP_FATURA_KONTROL_TABLE(SIRKET_KOD,OP_ID,RAP_BAS_TAR,RAP_BIT_TAR,id,uuid,UNVAN,MUST_KOD,VKN,FATURA_TUR,FATURA_TIP, DOVIZ,TUTAR,KDV,TOPLAM_TUTAR,TEVKIFAT,ODENECEK_TUTAR,FATURA_TARIHI,FATURA_NO,YON,MUHASEBE_TAR,MUHASEBE_REF,XML_YOL,KAYNAK) SELECT A.SIRKET_KOD, :OP_ID , :BASTAR1 , :BITTAR1 ,id,uuid,A.ACCSUPNAME,NULL,A.ACCSUPVKNTCKNNO,A.PROFILEID,A.INVOICETYPECODE, A.DOCUMENTCURRENCYCODE,A.ALLOWANCETOTALAMOUNT-A.TAXAMOUNT,A.TAXAMOUNT,A.ALLOWANCETOTALAMOUNT,A.TEVKIFATAMOUNT,A.PAYABLEAMOUNT,A.ISSUEDATETIME,A.ID,'GELEN',null,null,a.goruntu_yol_path_xml,A.KAYNAK from efatura_gelen_table a  WHERE A.SIRKET_KOD= :SIRKET_KOD AND A.KAYNAK= :KAYNAK and a.issuedatetime>= :BASTAR2 and a.issuedatetime< :BITTAR2 AND NOT EXISTS (SELECT 1 FROM RAP_FATURA_KONTROL_TABLE B WHERE B.SIRKET_KOD=A.SIRKET_KOD AND B.OP_ID= :OP_ID and b.rap_bas_tar>= :BASTAR3 and b.rap_bit_tar<= :BITTAR3 and b.vkn=a.accsupvkntcknno and b.id=a.id)",
                    new object[] { KullaniciKod, bastar, bittar, SirketKod, "INTERAKTIF VD", bastar, bittar.AddDays(1), KullaniciKod, bastar, bittar });


                // Removes rows dated before the report start. That covers rows pulled in by the
                // ten-day widening and rows that carry MinValue dates.
                DB.ExecuteQuery("delete RAP_FATURA_KONTROL_TABLE  where SIRKET_KOD= :kod  and op_id= :op_id and fatura_tarihi< :bas_tar",
                    new object[] { SirketKod, KullaniciKod, bastar });
                // bittar is midnight at the start of the end date, so the bound is the next
                // midnight: a value with a time of day on the end date is kept.
                DB.ExecuteQuery("delete RAP_FATURA_KONTROL_TABLE  where SIRKET_KOD= :kod  and op_id= :op_id and fatura_tarihi>= :bit_tar",
                    new object[] { SirketKod, KullaniciKod, bittar.AddDays(1) });


                // First customer match: a MUST_TANIM_TABLE customer whose VERGI_NO equals the
                // row's VKN and who also has a FATURA_GIRIS_TABLE entry with the same invoice
                // number. Only rows whose MUST_KOD is still NULL are touched. If no customer
                // qualifies, the subquery yields NULL and the row stays unmatched.
                DB.ExecuteQuery("UPDATE RAP_FATURA_KONTROL_TABLE A SET A.MUST_KOD=" +
                "(SELECT B.MUST_KOD FROM MUST_TANIM_TABLE B WHERE B.SIRKET_KOD=A.SIRKET_KOD AND B.VERGI_NO=A.VKN  AND EXISTS " +
                "(SELECT 1 FROM FATURA_GIRIS_TABLE C WHERE C.SIRKET_KOD=B.SIRKET_KOD AND C.MUST_KOD=B.MUST_KOD  AND C.FATURA_NO=A.FATURA_NO) ) " +
                "WHERE A.SIRKET_KOD= :SIRKET_KOD AND A.OP_ID= :OP_ID  AND A.MUST_KOD IS NULL ",
                    new object[] { SirketKod, KullaniciKod });

                // Second match, for rows the first left NULL: same VKN, but the customer needs an
                // entry whose ISLEM_TAR equals the invoice date with its time cut off by TRUNC.
                // Running it after the first keeps matches by invoice number from being replaced
                // by matches by date.
                DB.ExecuteQuery("UPDATE RAP_FATURA_KONTROL_TABLE A SET A.MUST_KOD=" +
                "(SELECT B.MUST_KOD FROM MUST_TANIM_TABLE B WHERE B.SIRKET_KOD=A.SIRKET_KOD AND B.VERGI_NO=A.VKN  AND EXISTS " +
                "(SELECT 1 FROM FATURA_GIRIS_TABLE C WHERE C.SIRKET_KOD=B.SIRKET_KOD AND C.MUST_KOD=B.MUST_KOD  AND C.ISLEM_TAR=TRUNC(A.FATURA_TARIHI)) ) " +
                "WHERE A.SIRKET_KOD= :SIRKET_KOD AND A.OP_ID= :OP_ID  AND A.MUST_KOD IS NULL ",
                    new object[] { SirketKod, KullaniciKod });

                // Copies the posting date and reference from one FATURA_GIRIS_TABLE entry with the
                // same customer and invoice number, and ROWNUM=1 limits that to one row. Rows with
                // no customer or no posting get NULL in both columns.
                DB.ExecuteQuery("UPDATE RAP_FATURA_KONTROL_TABLE A SET (A.MUHASEBE_TAR,A.MUHASEBE_REF)=" +
                "( SELECT C.ISLEM_TAR,C.ISLEM_REF FROM FATURA_GIRIS_TABLE C WHERE C.SIRKET_KOD=A.SIRKET_KOD AND C.MUST_KOD=A.MUST_KOD AND C.FATURA_NO=A.FATURA_NO AND ROWNUM=1 ) " +
                "WHERE A.SIRKET_KOD= :SIRKET_KOD AND A.OP_ID= :OP_ID ",
                    new object[] { SirketKod, KullaniciKod });

                // ADET counts postings with the same customer and invoice number. 0 means not
                // posted, and more than 1 shows a repeated posting that the update above reduced
                // to one.
                DB.ExecuteQuery("UPDATE RAP_FATURA_KONTROL_TABLE A SET " +
                " A.ADET =( SELECT COUNT(*) FROM FATURA_GIRIS_TABLE C WHERE C.SIRKET_KOD=A.SIRKET_KOD AND C.MUST_KOD=A.MUST_KOD AND C.FATURA_NO=A.FATURA_NO ) " +
                "WHERE A.SIRKET_KOD= :SIRKET_KOD AND A.OP_ID= :OP_ID ",
                    new object[] { SirketKod, KullaniciKod });


                // Incoming rows take the first non-null stored XML path whose supplier VKN and ID
                // match the row's VKN and invoice number. Rows copied from efatura_gelen_table
                // already carry a path from the local insert, so the XML_YOL IS NULL filter skips
                // them.
                DB.ExecuteQuery("update  RAP_FATURA_KONTROL_TABLE A " +
                "set A.XML_YOL=(SELECT B.GORUNTU_YOL_PATH_XML FROM efatura_gelen_table b where b.sirket_kod=a.sirket_kod  " +
                "and b.accsupvkntcknno=a.vkn and b.id=a.fatura_no and b.goruntu_yol_path_xml is not null and rownum=1 ) " +
                " where a.sirket_kod= :sirket_kod       and a.op_id= :op_id           and a.yon= :yon  AND A.XML_YOL IS NULL", new object[] { SirketKod, KullaniciKod, "GELEN" });

                // Outgoing rows match on MUST_KOD and efatura_gib_no, so they can get a path only
                // after one of the customer updates above has set MUST_KOD.
                DB.ExecuteQuery("update  RAP_FATURA_KONTROL_TABLE A " +
                "set A.XML_YOL=(SELECT B.Goruntu_Yol_Path_Xml FROM kesilen_fat_seri_takip_table b where b.sirket_kod=a.sirket_kod  " +
                "and b.must_kod=a.must_kod and b.efatura_gib_no=a.fatura_no and b.goruntu_yol_path_xml is not null and rownum=1 ) " +
                " where a.sirket_kod= :sirket_kod       and a.op_id= :op_id           and a.yon= :yon  AND A.XML_YOL IS NULL", new object[] { SirketKod, KullaniciKod, "GIDEN" });
                #endregion Sor...

                // This commit makes the local insert, both date deletes and every update permanent
                // together, and the connection is released only after it.
                DB.Commit();
                DB.ConnectionClose();
                DB.Dispose();


                // Success is recorded under takip_id with status 3, and the same text is returned
                // with a true flag.
                EntegratorGenel.sonuc_yaz(takip_id, "3", "Gelen Faturalar Alındı", KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "Gelen Faturalar Alındı", true);
            }
            else
            {
                // Reached when the first inbox request fails. The delete at the top is undone, so
                // the rows of the last run stay for the download pass.
                DB.Rollback();

                #region Daha once Alinip Goruntusu Download Edilmeyen Faturalari Download Eder
                // The first pass clears XML_YOL wherever the recorded file no longer exists on
                // disk, so the second pass will fetch that file again.
                DB.BeginTransaction();
                DB.Dr1 = DB.SetQuery("SELECT * FROM RAP_FATURA_KONTROL_TABLE A " +
                                     " WHERE A.SIRKET_KOD= :SIRKET_KOD AND A.OP_ID= :OP_ID AND A.XML_YOL IS NOT NULL ",
                                    new object[] { SirketKod, KullaniciKod });
                while (DB.Dr1.Read())
                {
                    // VKN and invoice number pick the row to clear; every row sharing both values
                    // loses its path.
                    string dosyaadi = DB.Dr1["XML_YOL"].ToString();
                    string vkn = DB.Dr1["vkn"].ToString();
                    string fatura_no = DB.Dr1["fatura_no"].ToString();
                    if (!System.IO.File.Exists(dosyaadi))
                    {
                        DB.ExecuteQuery("UPDATE RAP_FATURA_KONTROL_TABLE A SET A.XML_YOL=NULL WHERE A.SIRKET_KOD= :SIRKET_KOD AND A.OP_ID= :OP_ID AND A.VKN= :VKN AND A.FATURA_NO= :FATURA_NO",
                            new object[] { SirketKod, KullaniciKod, vkn, fatura_no });
                    }
                }
                DB.Commit();

                // The second pass visits every row that has no XML path, including the rows just
                // cleared.
                DB.Dr1 = DB.SetQuery("select a.yon,a.vkn,a.fatura_no,a.uuid from RAP_FATURA_KONTROL_TABLE A " +
                                     "where a.sirket_kod= :sirket_kod and a.op_id= :op_id and a.xml_yol is null",
                                    new object[] { SirketKod, KullaniciKod });
                while (DB.Dr1.Read())
                {
                    string faturaNo = DB.Dr1["fatura_no"].ToString();
                    string vkn = DB.Dr1["vkn"].ToString();
                    string uuid = DB.Dr1["uuid"].ToString();
                    string yon = DB.Dr1["yon"].ToString();

                    // Incoming rows choose the helper by invoice number: a number starting with
                    // GIB goes to GibXmlOlustur, and any other goes to DownloadInboxInvoiceData.
                    // Outgoing rows go to DownloadInvoiceData. Each call receives this method's
                    // tracking id and credentials.
                    if (yon == "GELEN")
                    {
                        if (faturaNo.Substring(0, 3) == "GIB")
                        {
                            //download' lu
                            GibXmlOlustur(takip_id, vkn, faturaNo, SirketKod, KullaniciKod, Sifre);
                        }
                        else
                        {
                            //uyumsoft' lu
                            DownloadInboxInvoiceData(faturaNo, "0", takip_id, xCorporateCode, xUserName,
                                xPassword, SirketKod, KullaniciKod, Sifre);
                        }
                    }
                    if (yon == "GIDEN")
                    {
                        DownloadInvoiceData(faturaNo, "0", takip_id,
                            xCorporateCode, xUserName, xPassword, SirketKod, KullaniciKod, Sifre);
                    }
                }

                // After the downloads, XML_YOL is filled again from efatura_gelen_table for
                // incoming rows and from kesilen_fat_seri_takip_table for outgoing rows. A path
                // reaches this report only if it is recorded in one of those tables.
                DB.BeginTransaction();

                DB.ExecuteQuery("update  RAP_FATURA_KONTROL_TABLE A " +
                "set A.XML_YOL=(SELECT B.GORUNTU_YOL_PATH_XML FROM efatura_gelen_table b where b.sirket_kod=a.sirket_kod  " +
                "and b.accsupvkntcknno=a.vkn and b.id=a.fatura_no ) " +
                " where a.sirket_kod= :sirket_kod       and a.op_id= :op_id           and a.yon= :yon  AND A.XML_YOL IS NULL", new object[] { SirketKod, KullaniciKod, "GELEN" });

                // Outgoing rows again join on MUST_KOD, which here comes from the last run's rows
                // because the delete was rolled back.
                DB.ExecuteQuery("update  RAP_FATURA_KONTROL_TABLE A " +
                "set A.XML_YOL=(SELECT B.Goruntu_Yol_Path_Xml FROM kesilen_fat_seri_takip_table b where b.sirket_kod=a.sirket_kod  " +
                "and b.must_kod=a.must_kod and b.efatura_gib_no=a.fatura_no ) " +
                " where a.sirket_kod= :sirket_kod       and a.op_id= :op_id           and a.yon= :yon  AND A.XML_YOL IS NULL", new object[] { SirketKod, KullaniciKod, "GIDEN" });


                // Commits the relinked paths and releases the connection before the first
                // request's error is logged and returned.
                DB.Commit();
                DB.ConnectionClose();
                DB.Dispose();
                #endregion Daha once Alinip Goruntusu Download Edilmeyen Faturalari Download Eder

                // The failed first inbox request is logged and returned as the error.
                EntegratorGenel.mesaj_yaz(takip_id, "HATA(10) " + answer.Message, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA(10) " + answer.Message, false);
            }

        }

    }
}
