/*
 * Pulls e-invoice XML and PDF documents from the UyumSoft integration service, or asks the service
 * for PDF access links, and records the resulting file paths or URLs on the matching invoice rows
 * in the Oracle database. It also reconciles which customers are registered e-invoice users: it
 * loads the service's user list into tax-number tables, then updates the customer table's
 * e-invoice flag, date and default alias. Each public method logs in with UGDB.OracleLogin, reads
 * its driving rows through d1.Dr1, and calls the service through a client built by CreateClient.
 * Each method then writes to the database in its own BeginTransaction/Commit blocks, closes the
 * reader and connection, and returns a UGEntSonuc that carries a code, a message and a success
 * flag.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Description;
using System.IO;
using LorsaLin.Genel;
using System.Linq;
using ZaldaRia.Efatura.UyumSoft;

namespace ZaldaRia
{
    partial class EntUyumSoft
    {
        /// <summary>
        /// Handles incoming invoices. For each EFATURA_GELEN_TABLE row, it fetches the XML and/or
        /// PDF by UUID, writes them under a year/day folder taken from the row's ISSUEDATETIME, and
        /// stores the written paths back on the row. BelgeTipi selects the documents: "0" is XML
        /// only, "1" is PDF only, "2" is both.
        /// </summary>
        public static UGEntSonuc DownloadInboxInvoiceData(string EFATURA_GIB_NO, string BelgeTipi, string takip_id, string xCorporateCode, string xUserName, string xPassword, int SirketKod, string KullaniciKod, string Sifre)
        {
            string uuid = "";
            // These buffers are declared outside the loop, so they keep the last fetched bytes
            // between rows. A buffer is only refreshed when BelgeTipi asks for its document type.
            byte[] datainboxeFatura = null;
            byte[] dataeFaturaPdf = null;

            LorsaLin.Database d1 = new LorsaLin.Database();
            // OracleLogin fills d1 by reference and returns an error text. Any non-empty text
            // means the login failed, and the method returns before a reader has been opened.
            string ErrorCodeMsg = UGDB.OracleLogin(ref d1, KullaniciKod, Sifre);
            if (ErrorCodeMsg.Length > 0)
            {
                return new UGEntSonuc() { Basarili = false, HataKodu = "710", HataAciklama = ErrorCodeMsg };
            }

            // NVL(:ID, F.ID) matches every row when the bound number is null, and IDs starting
            // with GIB are always excluded. When the number is blank after trimming, the extra
            // clause limits the run to rows that are still missing a PDF or XML path, so finished
            // rows are not fetched again.
            d1.Dr1 = d1.SetQuery(@"select F.ID,F.UUID,F.ISSUEDATETIME,F.ACCSUPVKNTCKNNO  from EFATURA_GELEN_TABLE F  where F.ID= nvl( :ID , F.ID ) AND F.ID NOT LIKE 'GIB%'" + (EFATURA_GIB_NO.Trim().Length == 0 ? " AND (F.GORUNTU_YOL_PATH_PDF IS NULL OR GORUNTU_YOL_PATH_XML IS NULL )" : ""), EFATURA_GIB_NO);
            // When no row matches, the reader and connection are released and the method returns
            // failure code 710 with a not-found message.
            if (! d1.Dr1.HasRows)
            {
                d1.Dr1.Close();
                d1.ConnectionClose();
                d1.Dispose();
                return new UGEntSonuc("710", "Bilgi Bulunamadı", false);
            }


            // Each row is processed and committed on its own, so a failure on a later row does not
            // undo paths already committed for earlier rows.
            while (d1.Dr1.Read())
            {
                // The base folder is read again on every row because filepath is extended with the
                // day folder and file name later in the loop. xfilepath is a second copy that is
                // later extended for the PDF.
                string filepath = System.Configuration.ConfigurationSettings.AppSettings["EFaturaGelen"];
                string xfilepath = System.Configuration.ConfigurationSettings.AppSettings["EFaturaGelen"];

                uuid = d1.Dr1["UUID"].ToString();
                try
                {
                    var client = CreateClient(xCorporateCode, xUserName, xPassword);

                    // For BelgeTipi "2", both fetches must succeed before the row reaches the
                    // file-writing step.
                    if (BelgeTipi == "0" || BelgeTipi == "2")
                    {
                        var inboxInvoiceData = client.GetInboxInvoiceData(uuid);

                        // When the service reports failure, the row is skipped silently: no file
                        // is written, no path is updated and no error is returned.
                        if (!inboxInvoiceData.IsSucceded)
                            continue;

                        datainboxeFatura = inboxInvoiceData.Value.Data;
                    }
                    if (BelgeTipi == "1" || BelgeTipi == "2")
                    {
                        var inboxInvoicePdf = client.GetInboxInvoicePdf(uuid);

                        if (!inboxInvoicePdf.IsSucceded)
                            continue;

                        dataeFaturaPdf = inboxInvoicePdf.Value.Data;
                    }
                }
                catch (System.Exception Gib_ex)
                {
                    // Any exception from the service call ends the whole run with code 710 and the
                    // exception text plus stack trace. Only rows committed before this point keep
                    // their paths.
                    d1.Dr1.Close();
                    d1.ConnectionClose();
                    d1.Dispose();

                    return new UGEntSonuc("710", Gib_ex.Message + " " + Gib_ex.StackTrace, false);
                }

                try
                {
                    // Creates the year folder, then the yyyyMMdd day folder inside it, for example
                    // <base>2023 and then <base>2023\20230315. The base setting is concatenated
                    // directly, so it must end with a path separator for the year folder to land
                    // inside it.
                    if (!System.IO.Directory.Exists(filepath + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).Year.ToString()))
                        System.IO.Directory.CreateDirectory(filepath + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).Year.ToString());
                    if (!System.IO.Directory.Exists(filepath + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).Year.ToString() + "\\" + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).ToString("yyyyMMdd")))
                        System.IO.Directory.CreateDirectory(filepath + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).Year.ToString() + "\\" + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).ToString("yyyyMMdd"));


                }
                catch (System.Exception ex_Path)
                {
                    d1.Dr1.Close();
                    d1.ConnectionClose();
                    d1.Dispose();

                    // The message includes the configured base folder so the path that failed can
                    // be identified.
                    return new UGEntSonuc("710", "Fatura Path Problem var [" + xfilepath + "]" + ex_Path.Message + " " + ex_Path.StackTrace, false);
                }

                // After this line, filepath and xfilepath both hold <base><year>\<yyyyMMdd>\, and
                // each then gets its own file name appended.
                filepath = (filepath + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).Year.ToString() + "\\" + Convert.ToDateTime(d1.Dr1["ISSUEDATETIME"]).ToString("yyyyMMdd") + "\\");
                xfilepath = filepath;
                #region BinaryData For XML
                if (BelgeTipi == "0" || BelgeTipi == "2")
                {
                    try
                    {


                        // Incoming files are named <supplier tax number>_<row ID>, with .xml here
                        // and .pdf below.
                        filepath += d1.Dr1["ACCSUPVKNTCKNNO"].ToString() + "_" + d1.Dr1["ID"].ToString() + ".xml";

                        // WriteAllBytes replaces a file that already exists at the same path.
                        System.IO.File.WriteAllBytes(filepath, datainboxeFatura);
                    }
                    catch (System.Exception xml_ex)
                    {
                        d1.Dr1.Close();
                        d1.ConnectionClose();
                        d1.Dispose();

                        return new UGEntSonuc("710", "XML Dosya Oluşturma Hatası " + xml_ex.Message + "  " + xml_ex.StackTrace, false);
                    }
                }
                #endregion

                #region BinaryData For PDF
                if (BelgeTipi == "1" || BelgeTipi == "2")
                {
                    try
                    {
                        // The PDF path is built from the same day folder as the XML path and uses
                        // the same base name.
                        xfilepath += d1.Dr1["ACCSUPVKNTCKNNO"].ToString() + "_" + d1.Dr1["ID"].ToString() + ".pdf";

                        System.IO.File.WriteAllBytes(xfilepath, dataeFaturaPdf);
                    }
                    catch (System.Exception pdf_ex)
                    {
                        d1.Dr1.Close();
                        d1.ConnectionClose();
                        d1.Dispose();

                        return new UGEntSonuc("710", "PDF Dosya Oluşturma Hatası " + pdf_ex.Message + "  " + pdf_ex.StackTrace, false);
                    }
                    #endregion
                }
                // The update runs while Dr1 is still open on the same Database object, in a
                // transaction that covers just this row.
                d1.BeginTransaction();


                // Parameters bind by position: the XML path, then the PDF path, then the row's
                // UUID. A document type that was not requested is stored as an empty string.
                d1.ExecuteQuery(@"UPDATE efatura_gelen_table  SET GORUNTU_YOL_PATH_XML= :GORUNTU_YOL_PATH_XML , GORUNTU_YOL_PATH_PDF= :GORUNTU_YOL_PATH_PDF  WHERE UUID= :efatura_gelen_table",
                                                            ((BelgeTipi == "0" || BelgeTipi == "2") ? filepath : ""),
                                                            ((BelgeTipi == "1" || BelgeTipi == "2") ? xfilepath : ""),
                                                            d1.Dr1["UUID"].ToString());

                d1.Commit();
            }

            // Reached after every row has been read; the method returns success code 611.
            d1.Dr1.Close();
            d1.ConnectionClose();
            d1.Dispose();

            return new UGEntSonuc("611", "İşlem Tamamlandı", true);
        }


        /// <summary>
        /// Handles outgoing invoices. For each matching row of the company, it asks the service for
        /// a PDF access URL for the invoice GUID and stores that URL in GORUNTU_YOL_PATH_PDF. No
        /// file is downloaded.
        /// </summary>
        public static UGEntSonuc InvoiceDataUrl(string EFATURA_GIB_NO, string BelgeTipi, string takip_id, string xCorporateCode, string xUserName, string xPassword, int SirketKod, string KullaniciKod, string Sifre)
        {
            string uuid = "";

            LorsaLin.Database d1 = new LorsaLin.Database();
            string ErrorCodeMsg = UGDB.OracleLogin(ref d1, KullaniciKod, Sifre);
            if (ErrorCodeMsg.Length > 0)
            {
                return new UGEntSonuc() { Basarili = false, HataKodu = "710", HataAciklama = ErrorCodeMsg };
            }

            // Selects this company's rows that have a GUID and are flagged E for e-invoice or
            // e-archive. The number filter and the "missing path" clause work as in
            // DownloadInboxInvoiceData.
            d1.Dr1 = d1.SetQuery(@"select f.EFATURA_GIB_NO,f.islem_tar FAT_TARIH,f.must_kod,NVL(EFATURA,'H')EFATURA,NVL(EARSIV,'H')EARSIV,EFATURA_GUID  from kesilen_fat_seri_takip_table F  where F.SIRKET_KOD= :kod  and f.EFATURA_GIB_NO= NVL( :EFATURA_GIB_NO ,F.EFATURA_GIB_NO) " + (EFATURA_GIB_NO.Trim().Length == 0 ? " AND (F.GORUNTU_YOL_PATH_PDF IS NULL OR GORUNTU_YOL_PATH_XML IS NULL )" : "") + " AND F.EFATURA_GUID IS NOT NULL  AND (F.EFATURA='E' OR F.EARSIV='E')", SirketKod, EFATURA_GIB_NO);
            if (!d1.Dr1.HasRows)
            {
                d1.Dr1.Close();
                d1.ConnectionClose();
                d1.Dispose();
                return new UGEntSonuc("710", "Bilgi Bulunamadı", false);
            }
            


            while (d1.Dr1.Read())
            {
                string xUrl = "";
                uuid = d1.Dr1["EFATURA_GUID"].ToString();
                try
                {
                    var client = CreateClient(xCorporateCode, xUserName, xPassword);

                  

                        // Requests a link that allows PDF access only to this outbox document.
                        var sonuc = client.GenerateDocumentUrl(new DocumentAccessInfo
                        {
                           DocumentId=uuid,
                           DocumentType=SystemDocumentType.OutboxInvoice,
                           AllowedFileTypes=DocumentAccessFileType.Pdf,
                           FileType=DocumentAccessFileType.Pdf,
                        });
                        if (sonuc.IsSucceded)
                        {
                            // The URL is stored only when BelgeTipi is "1" or "2"; otherwise the
                            // PDF column is set to an empty string. The row is found by company
                            // code and GIB number.
                            xUrl = sonuc.Value;
                            d1.BeginTransaction();
                            d1.ExecuteQuery(@"UPDATE kesilen_fat_seri_takip_table  SET GORUNTU_YOL_PATH_PDF= :GORUNTU_YOL_PATH_PDF  WHERE SIRKET_KOD= :KOD  AND EFATURA_GIB_NO= :EFATURA_GIB_NO",
                                                            ((BelgeTipi == "1" || BelgeTipi == "2") ? xUrl : ""),
                                                            SirketKod,
                                                            d1.Dr1["EFATURA_GIB_NO"].ToString());

                            d1.Commit();
                        }
                        else
                        {
                            // A failed URL request stops the whole run, unlike the download
                            // methods, which skip the row. The service message is returned with
                            // code 710.
                            d1.Dr1.Close();
                            d1.ConnectionClose();
                            d1.Dispose();
                            return new UGEntSonuc("710",sonuc.Message , false);
                        }
                }
                    catch (System.Exception Gib_ex)
                {
                    d1.Dr1.Close();
                    d1.ConnectionClose();
                    d1.Dispose();

                    return new UGEntSonuc("710", Gib_ex.Message + " " + Gib_ex.StackTrace, false);
                    }


                }

            d1.Dr1.Close();
            d1.ConnectionClose();
            d1.Dispose();

            return new UGEntSonuc("611", "İşlem Tamamlandı", true);
        }


        /// <summary>
        /// Handles outgoing invoices. For each matching row of the company, it downloads the XML
        /// and/or PDF by invoice GUID, saves them under a year/day folder taken from the row's
        /// invoice date, and stores the file paths back on the row. It uses the same BelgeTipi
        /// codes as DownloadInboxInvoiceData.
        /// </summary>
        public static UGEntSonuc DownloadInvoiceData(string EFATURA_GIB_NO, string BelgeTipi, string takip_id, string xCorporateCode, string xUserName, string xPassword, int SirketKod, string KullaniciKod, string Sifre)
        {
            string uuid = "";
            byte[] dataOutboxInvoiceEFatura = null;
            byte[] dataeFaturaPdf = null;

            LorsaLin.Database d1 = new LorsaLin.Database();
            string ErrorCodeMsg = UGDB.OracleLogin(ref d1, KullaniciKod, Sifre);
            if (ErrorCodeMsg.Length > 0)
            {
                return new UGEntSonuc() { Basarili = false, HataKodu = "710", HataAciklama = ErrorCodeMsg };
            }

            // Uses the same row selection as InvoiceDataUrl, so the same rows can carry either a
            // local file path or a URL in GORUNTU_YOL_PATH_PDF.
            d1.Dr1 = d1.SetQuery(@"select f.EFATURA_GIB_NO,f.islem_tar FAT_TARIH,f.must_kod,NVL(EFATURA,'H')EFATURA,NVL(EARSIV,'H')EARSIV,EFATURA_GUID  from kesilen_fat_seri_takip_table F  where F.SIRKET_KOD= :kod  and f.EFATURA_GIB_NO= NVL( :EFATURA_GIB_NO ,F.EFATURA_GIB_NO) " + (EFATURA_GIB_NO.Trim().Length == 0 ? " AND (F.GORUNTU_YOL_PATH_PDF IS NULL OR GORUNTU_YOL_PATH_XML IS NULL )" : "") + " AND F.EFATURA_GUID IS NOT NULL  AND (F.EFATURA='E' OR F.EARSIV='E')", SirketKod, EFATURA_GIB_NO);
            if (!d1.Dr1.HasRows)
            {
                d1.Dr1.Close();
                d1.ConnectionClose();
                d1.Dispose();
                return new UGEntSonuc("710", "Bilgi Bulunamadı", false);
            }


            while (d1.Dr1.Read())
            {
                // Outgoing documents go under the EFaturaPath setting rather than EFaturaGelen.
                // The setting is concatenated directly, just as for incoming documents.
                string filepath = System.Configuration.ConfigurationSettings.AppSettings["EFaturaPath"];
                string xfilepath = System.Configuration.ConfigurationSettings.AppSettings["EFaturaPath"];

                uuid = d1.Dr1["EFATURA_GUID"].ToString();
                try
                {
                    var client = CreateClient(xCorporateCode, xUserName, xPassword);

                    if (BelgeTipi == "0" || BelgeTipi == "2")
                    {
                        var outboxInvoiceData = client.GetOutboxInvoiceData(uuid);

                        // As with incoming invoices, a failed fetch skips the row without
                        // recording an error.
                        if (!outboxInvoiceData.IsSucceded)
                            continue;

                        dataOutboxInvoiceEFatura = outboxInvoiceData.Value.Data;
                    }
                    if (BelgeTipi == "1" || BelgeTipi == "2")
                    {
                        var outboxInvoicePdf = client.GetOutboxInvoicePdf(uuid);

                        if (!outboxInvoicePdf.IsSucceded)
                            continue;

                        dataeFaturaPdf = outboxInvoicePdf.Value.Data;
                    }
                }
                catch (System.Exception Gib_ex)
                {
                    d1.Dr1.Close();
                    d1.ConnectionClose();
                    d1.Dispose();

                    return new UGEntSonuc("710", Gib_ex.Message + " " + Gib_ex.StackTrace, false);
                }

                try
                {
                    // The folder date comes from islem_tar, which the query renames to FAT_TARIH.
                    if (!System.IO.Directory.Exists(filepath + Convert.ToDateTime(d1.Dr1["FAT_TARIH"]).Year.ToString()))
                        System.IO.Directory.CreateDirectory(filepath + Convert.ToDateTime(d1.Dr1["FAT_TARIH"]).Year.ToString());
                    if (!System.IO.Directory.Exists(filepath + Convert.ToDateTime(d1.Dr1["FAT_TARIH"]).Year.ToString() + "\\" + Convert.ToDateTime(d1.Dr1["FAT_TARIH"]).ToString("yyyyMMdd")))
                        System.IO.Directory.CreateDirectory(filepath + Convert.ToDateTime(d1.Dr1["FAT_TARIH"]).Year.ToString() + "\\" + Convert.ToDateTime(d1.Dr1["FAT_TARIH"]).ToString("yyyyMMdd"));


                }
                catch (System.Exception ex_Path)
                {
                    d1.Dr1.Close();
                    d1.ConnectionClose();
                    d1.Dispose();

                    return new UGEntSonuc("710", "Fatura Path Problem var [" + xfilepath + "]" + ex_Path.Message + " " + ex_Path.StackTrace, false);
                }

                filepath = (filepath + Convert.ToDateTime(d1.Dr1["FAT_TARIH"]).Year.ToString() + "\\" + Convert.ToDateTime(d1.Dr1["FAT_TARIH"]).ToString("yyyyMMdd") + "\\");
                xfilepath = filepath;
                #region BinaryData For XML
                if(BelgeTipi=="0" || BelgeTipi=="2")
                {
                    try
                    {
                        
                        
                        // Outgoing files are named by the GIB invoice number alone, so a repeated
                        // run writes over the earlier files.
                        filepath += d1.Dr1["EFATURA_GIB_NO"].ToString() + ".xml";

                        System.IO.File.WriteAllBytes(filepath, dataOutboxInvoiceEFatura);
                    }
                    catch (System.Exception xml_ex)
                    {
                        d1.Dr1.Close();
                        d1.ConnectionClose();
                        d1.Dispose();

                        return new UGEntSonuc("710", "XML Dosya Oluşturma Hatası " + xml_ex.Message + "  " + xml_ex.StackTrace, false);
                    }
                }
                #endregion

                #region BinaryData For PDF
                if(BelgeTipi=="1" || BelgeTipi=="2")
                {
                    try
                    {
                        xfilepath += d1.Dr1["EFATURA_GIB_NO"].ToString() + ".pdf";

                        System.IO.File.WriteAllBytes(xfilepath, dataeFaturaPdf);
                    }
                    catch (System.Exception pdf_ex)
                    {
                        d1.Dr1.Close();
                        d1.ConnectionClose();
                        d1.Dispose();

                        return new UGEntSonuc("710", "PDF Dosya Oluşturma Hatası " + pdf_ex.Message + "  " + pdf_ex.StackTrace, false);
                    }
                    #endregion
                }
                d1.BeginTransaction();

                
                // Parameters bind by position: the XML path, the PDF path, the company code, then
                // the GIB number.
                d1.ExecuteQuery(@"UPDATE kesilen_fat_seri_takip_table  SET GORUNTU_YOL_PATH_XML= :GORUNTU_YOL_PATH_XML , GORUNTU_YOL_PATH_PDF= :GORUNTU_YOL_PATH_PDF  WHERE SIRKET_KOD= :KOD  AND EFATURA_GIB_NO= :EFATURA_GIB_NO",
                                                            ((BelgeTipi == "0" || BelgeTipi == "2") ? filepath : ""),
                                                            ((BelgeTipi == "1" || BelgeTipi == "2") ? xfilepath : ""),
                                                            SirketKod,
                                                            d1.Dr1["EFATURA_GIB_NO"].ToString());

                d1.Commit();
            }
            
            d1.Dr1.Close();
            d1.ConnectionClose();
            d1.Dispose();

            return new UGEntSonuc("611", "İşlem Tamamlandı", true);
        }

        /// <summary>
        /// Builds a UyumSoft integration client that sends the user name and password as WCF
        /// user-name credentials and adds UyumSoftEndpointBehavior to the endpoint's behaviors.
        /// Callers create a new client from these three values whenever they need one.
        /// </summary>
        private static Efatura.UyumSoft.IntegrationClient CreateClient(string xCorporateCode, string xUserName, string xPassword)
        {
            return new Efatura.UyumSoft.IntegrationClient
            {
                ClientCredentials =
                        {
                            UserName =
                                {
                                    UserName = xUserName,
                                    Password = xPassword
                                }
                        },
                Endpoint =
                        {
                            Behaviors =
                                {
                                    new UyumSoftEndpointBehavior()
                                }
                        }
            };
        }

        /// <summary>
        /// Builds the GIB archive invoice client in the same way, with the same credentials and the
        /// same endpoint behavior.
        /// </summary>
        private static Efatura.UyumsoftGib.GibArchiveInvoiceIntegrationClient GibCreateClient(string xCorporateCode, string xUserName, string xPassword)
        {
            return new Efatura.UyumsoftGib.GibArchiveInvoiceIntegrationClient
            {
                ClientCredentials =
                        {
                            UserName =
                                {
                                    UserName = xUserName,
                                    Password = xPassword
                                }
                        },
                Endpoint =
                        {
                            Behaviors =
                                {
                                    new UyumSoftEndpointBehavior()
                                }
                        }
            };
        }

        /// <summary>
        /// Refreshes the registered e-invoice user list. It pages through every user the service
        /// returns, loads each user's tax number, alias and first creation date into a temporary
        /// table, merges that table into the customer tax-number tables, and then updates the
        /// customer flags through UsersUpdate. It uses two connections: d2 for the tax-number
        /// tables and dm for the customer update.
        /// </summary>
        public static UGEntSonuc InvoiceUsersUpdate(string Tarih, string takip_id, string xCorporateCode, string xUserName, string xPassword, int SirketKod, string KullaniciKod, string Sifre)
        {
            LorsaLin.Database dm = new LorsaLin.Database();
            string ErrorCodeMsg = UGDB.OracleLogin(ref dm, KullaniciKod, Sifre);
            if (ErrorCodeMsg.Length > 0)
            {
                dm.Rollback();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA : " + ErrorCodeMsg, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA : " + ErrorCodeMsg, false);
            }

            // The second login opens an independent connection. If it fails, the first connection
            // is closed before the method returns.
            LorsaLin.Database d2 = new LorsaLin.Database();
            ErrorCodeMsg = UGDB.OracleLogin(ref d2, KullaniciKod, Sifre);
            if (ErrorCodeMsg.Length > 0)
            {
                d2.Rollback();
                dm.ConnectionClose();
                dm.Dispose();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA : " + ErrorCodeMsg, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA : " + ErrorCodeMsg, false);
            }

            List<SystemUser> users = new List<SystemUser>();
            try
            {
                var client = CreateClient(xCorporateCode, xUserName, xPassword);
                // Page 0 is requested with a page size of 150. Its Items list is added only when
                // it is not null.
                var usersResponse = client.GetEInvoiceUsers(new PagedQueryContext { PageIndex = 0, PageSize = 150 });
                if (usersResponse.Value.Items != null)
                {
                    users.AddRange(usersResponse.Value.Items);
                }

                // Pages 1 to TotalPages-1 are fetched next; for example, with TotalPages 3 the
                // loop requests pages 1 and 2. These requests set only PageIndex.
                if (usersResponse.Value.TotalPages > 1)
                {
                    for (int i = 1; i < usersResponse.Value.TotalPages; i++)
                    {
                        users.AddRange(client.GetEInvoiceUsers(new PagedQueryContext { PageIndex = i }).Value.Items);
                    }
                }

                string strUsers = "";

                // The temporary table is created on d2 before any rows are inserted into it.
                EntegratorGenel.Create_temp_Vergi_PK_Table(d2);
                Fonksionlar.ForEach(users, x =>
                    {
                        try
                        {
                            // A failure on one user is swallowed, so that user is left out and the
                            // rest still load. A missing FirstCreationTime passes null, and a
                            // present one is formatted as yyyy/MM/dd using the invariant culture.
                            EntegratorGenel.insert_temp_Vergi_PK_Table(d2, x.TaxNumber, x.Alias, "", x.FirstCreationTime?.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture));
                        }
                        catch { }
                    });

                // The inserts into the customer tax-number table and the update of that table run
                // after all users are staged, in that order.
                EntegratorGenel.insert_musteri_Vergi_PK_Table(d2);
                EntegratorGenel.Update_Musteri_Vergi_PK_Table(d2);
                if (users.Count > 0)
                {
                    // strUsers is still empty here. With Durum "E", UsersUpdate reconciles
                    // customers against MUSTERI_VERGI_PK_TABLE instead of using a list.
                    if (!UsersUpdate(takip_id, dm, strUsers, "E", KullaniciKod, Sifre))
                    {
                        dm.ConnectionClose();
                        dm.Dispose();

                        d2.ConnectionClose();
                        d2.Dispose();

                        // UsersUpdate has already logged its error through mesaj_yaz, so the
                        // result here carries no text.
                        return new UGEntSonuc("", "", false);
                    }
                }
                

                
            }
            catch (System.Exception hata)
            {
                dm.ConnectionClose();
                dm.Dispose();

                d2.ConnectionClose();
                d2.Dispose();

                // Any exception, including one from paging or merging, closes both connections and
                // is returned with its stack trace. Nothing is written through sonuc_yaz in that
                // case.
                return new UGEntSonuc(takip_id, "HATA : " + hata.Message + System.Environment.NewLine + hata.StackTrace, false);
            }
            dm.ConnectionClose();
            dm.Dispose();

            d2.ConnectionClose();
            d2.Dispose();

            // On success, result code "1" and the update message are recorded for takip_id.
            EntegratorGenel.sonuc_yaz(takip_id, "1", "e-Fatura Kullanıcıları Güncellendi", KullaniciKod, Sifre);
            return new UGEntSonuc(takip_id, "e-Fatura Kullanıcıları Güncellendi", true);
        }


        /// <summary>
        /// Sets the e-invoice state of customers in MUST_TANIM_TABLE, inside one transaction on d1.
        /// It returns false after rolling back and logging an error, or true after committing.
        /// strUsers is a comma-terminated list of quoted tax numbers, and Durum is "E" to mark
        /// users or "H" to clear them.
        /// </summary>
        public static bool UsersUpdate(string takip_id, LorsaLin.Database d1, string strUsers, string Durum, string KullaniciKod, string Sifre)
        {
            string DegisecekDurum = "";
            string EfaturaTarihi = "";

            // With "E", the state being replaced is H and the date becomes SYSDATE. With anything
            // else, the state being replaced is E and the date becomes null. These two values are
            // used only in the "H" statement.
            if (Durum == "E")
            {
                DegisecekDurum = "H";
                EfaturaTarihi = "SYSDATE";
            }
            else
            {
                DegisecekDurum = "E";
                EfaturaTarihi = "null";
            }

            // Closes the caller's trailing comma and keeps the IN list from being empty. For
            // example, '123','456', becomes '123','456','-9999'. An empty input becomes '-9999'.
            strUsers += "'-9999'";
            d1.BeginTransaction();

            try
            {
                #region ESKI


                // Only customers whose current flag, with null counted as H, is E are switched to
                // H. Their date is set to null.
                if (Durum == "H")
                {
                    d1.ExecuteQuery(
                        " update must_tanim_table " +
                        " set EFATURA = '" + Durum + "', " +
                        " EFATURA_TARIHI =  " + EfaturaTarihi +
                        " where VERGI_NO in (" + strUsers + ") " +
                        " and nvl( EFATURA, 'H' ) = '" + DegisecekDurum + "'");
                }

                if (Durum == "E")
                {
                    // Marks as E every customer whose MUST_KOD, padded tax number and date
                    // combination appears among the live PK rows but differs from its own record.
                    // Its date and default alias are taken from the first matching PK row. LPAD to
                    // 11 digits makes 10- and 11-digit numbers compare equal, for example
                    // 1234567890 as 01234567890.
                    d1.ExecuteQuery(" UPDATE MUST_TANIM_TABLE M "+
 " SET M.EFATURA = 'E' , "+
     " (M.EFATURA_TARIHI,m.efatura_defaultpk) = "+
         " (SELECT DISTINCT V.EFATURA_GECIS_TAR,v.vergi_pk "+
              " FROM MUSTERI_VERGI_PK_TABLE V "+
              " WHERE  LPAD(V.VERGI_NO, 11, 0) =  LPAD(M.VERGI_NO, 11, 0) and rownum=1) "+
               " WHERE  LPAD(M.VERGI_NO, 11, 0) IN "+
               " (SELECT  LPAD(VERGI_NO, 11, 0) "+
   " FROM (SELECT  B.MUST_KOD,LPAD(A.VERGI_NO, 11, 0) VERGI_NO, A.EFATURA_GECIS_TAR "+
            " FROM MUSTERI_VERGI_PK_TABLE A,MUST_TANIM_TABLE B WHERE LPAD(B.VERGI_NO,11,0)=LPAD(A.VERGI_NO,11,0)  AND A.SILME_TARIH IS NULL MINUS "+
            " SELECT  MUST_KOD,LPAD(VERGI_NO, 11, 0) VERGI_NO, EFATURA_TARIHI FROM MUST_TANIM_TABLE  WHERE VERGI_NO IS NOT NULL)) ");

                    // Clears the flag, date and default alias of E customers that no longer have
                    // any live (SILME_TARIH null) PK row for their padded tax number.
                    d1.ExecuteQuery(" UPDATE MUST_TANIM_TABLE M "+
 " SET M.EFATURA = 'H', M.EFATURA_TARIHI = NULL ,M.efatura_defaultpk=NULL "+
  " WHERE NOT EXISTS (SELECT 1 FROM MUSTERI_VERGI_PK_TABLE M2 "+
                   " WHERE LPAD(M2.VERGI_NO, 11, 0) = LPAD(M.VERGI_NO, 11, 0) "+
                   " AND M2.SILME_TARIH IS NULL ) "+
                    " AND EFATURA = 'E' "
                        );

                    // For E customers whose default alias, with é replaced by @, is not among
                    // their live PK aliases, resets the default to the first live alias. This
                    // statement compares tax numbers without padding.
                    d1.ExecuteQuery("update must_tanim_table a set a.efatura_defaultpk=(select b.vergi_pk from musteri_vergi_pk_table b where b.vergi_no=a.vergi_no and b.silme_tarih is null and rownum=1) where a.efatura='E'  and not exists (select * from musteri_vergi_pk_table b where b.vergi_no=a.vergi_no  and b.vergi_pk=replace(a.efatura_defaultpk,'é','@') and b.silme_tarih is null)");
                }

                #endregion
            }
            catch (System.Exception hata)
            {
                // Every statement in the transaction is undone, and the error is logged against
                // takip_id before false is returned.
                d1.Rollback();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA(1) [musteri_tanim_table] " + hata, KullaniciKod, Sifre);
                return false;
            }
            d1.Commit();


            return true;
        }

        /// <summary>
        /// Asks the service whether one tax number is an e-invoice user. It records
        /// E_&lt;number&gt; or H_&lt;number&gt; under result code "7" and returns the service's
        /// answer.
        /// </summary>
        public static bool IsEFaturaUser(string takip_id, string vergino, string xCorporateCode, string xUserName, string xPassword, int SirketKod, string KullaniciKod, string Sifre)
        {
            var client = CreateClient(xCorporateCode, xUserName, xPassword);

            var result = client.IsEInvoiceUser(vergino, string.Empty);
            string isUser = "H";

            if (result.Value == true)
            {
                isUser = "E";
                // Aliases are requested only for registered users, and the returned value is not
                // stored.
                client.GetUserAliasses(vergino);

            }

            EntegratorGenel.sonuc_yaz(takip_id, "7", isUser + "_" + vergino, KullaniciKod, Sifre);
            return result.Value;
        }

        /// <summary>
        /// Checks every distinct tax number that this user queued in eFatura_User_kontrol_Table
        /// against the service. It then calls UsersUpdate with "E" for the numbers that are
        /// registered and with "H" for the rest, and reports how many numbers were checked.
        /// </summary>
        public static UGEntSonuc IsEFaturaUserControl(string takip_id, string xCorporateCode, string xUserName, string xPassword, int SirketKod, string KullaniciKod, string Sifre)
        {
            LorsaLin.Database d1 = new LorsaLin.Database();
            string ErrorCodeMsg = UGDB.OracleLogin(ref d1, KullaniciKod, Sifre);
            if (ErrorCodeMsg.Length > 0)
            {
                d1.Rollback();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA : " + ErrorCodeMsg, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA : " + ErrorCodeMsg, false);
            }

            try
            {
                // The queue is filtered by op_id, which is bound to the login user code, so each
                // user processes only their own entries.
                d1.Dr1 = d1.SetQuery("select distinct vergi_no  from eFatura_User_kontrol_Table f  where vergi_no is not null and op_id = :op_id", KullaniciKod);
            }
            catch (System.Exception hata)
            {
                d1.Rollback();
                d1.ConnectionClose();
                d1.Dispose();

                EntegratorGenel.mesaj_yaz(takip_id, "HATA(34) " + hata, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA(34) " + hata, false);
            }

            int ToplamKayit = 0;

            if (d1.Dr1.HasRows)
            {
                string Efatura = "";
                string EArsiv = "";
                // One client serves every number in the loop.
                var client = CreateClient(xCorporateCode, xUserName, xPassword);
                while (d1.Dr1.Read())
                {
                    string vergino = d1.Dr1[0].ToString();
                    var result = client.IsEInvoiceUser(vergino, string.Empty);
                    // The first number the service cannot answer stops the run, and no customer is
                    // updated.
                    if (!result.IsSucceded)
                    {
                        d1.ConnectionClose();
                        d1.Dispose();

                        EntegratorGenel.mesaj_yaz(takip_id, "HATA : " + result.Message, KullaniciKod, Sifre);
                        return new UGEntSonuc(takip_id, "HATA : " + result.Message, false);
                    }

                    if (result.Value==true)
                    {
                        // Single quotes are doubled before quoting, so O'X becomes 'O''X',. The
                        // trailing comma is closed by UsersUpdate. Both branches count the number
                        // in ToplamKayit.
                        Efatura += "'" + vergino.Replace("'", "''") + "',";
                        ToplamKayit++;
                    }
                    else
                    {
                        EArsiv += "'" + vergino.Replace("'", "''") + "',";
                        ToplamKayit++;
                    }
                }
                if (Efatura.Length > 0)
                {
                    // Runs before the "H" pass. Each pass commits on its own, so a failure in the
                    // second pass leaves the first pass committed.
                    if (!UsersUpdate(takip_id, d1, Efatura, "E", KullaniciKod, Sifre))
                    {
                        d1.ConnectionClose();
                        d1.Dispose();

                        return new UGEntSonuc(takip_id, "", false);
                    }
                }
                    

                if (EArsiv.Length > 0)
                {
                    if (!UsersUpdate(takip_id, d1, EArsiv, "H", KullaniciKod, Sifre))
                    {
                        d1.ConnectionClose();
                        d1.Dispose();

                        return new UGEntSonuc(takip_id, "", false);
                    }
                }


                // Result code "5" is written only when the queue had rows. ToplamKayit counts
                // numbers checked, not customer rows changed.
                EntegratorGenel.sonuc_yaz(takip_id, "5", ToplamKayit.ToString() + " Şirket/Kişi vergi numarası Güncellendi", KullaniciKod, Sifre);
            }

            d1.ConnectionClose();
            d1.Dispose();

            // An empty queue still returns success, with a count of 0.
            return new UGEntSonuc(takip_id, ToplamKayit.ToString() + " Şirket/Kişi vergi numarası Güncellendi", true);
        }
    }
}
