using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using ZaldaRia.Efatura.UyumSoft;

namespace ZaldaRia
{
    partial class EntUyumSoft
    {
        /// <summary>
        /// Test mode is on when the EFaturaTest setting is "E"; any other value or no setting
        /// means live sending.
        /// </summary>
        public static bool TestMi()
        {
            return ConfigurationSettings.AppSettings["EFaturaTest"] == "E";
        }

        /// <summary>
        /// The object as XmlSerializer writes it, as text. Used only for the notes written next to
        /// a refused invoice, so the outgoing invoice and the service's answer can be read later.
        /// </summary>
        public static string CreateXML(object nesne)
        {
            XmlSerializer xs = new XmlSerializer(nesne.GetType());
            using (StringWriter sw = new StringWriter())
            {
                xs.Serialize(sw, nesne);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Asks the service for the state of this company's sent invoices, those with status 2 and
        /// a GUID, twenty GUIDs per call. Each answer is recorded on the invoice's rows, matched by
        /// GUID: a cancelled invoice gets status 6 as CancelEArchiveInvoices gives it, an invoice
        /// in error, declined or returned gets status 5 as Durum_Mesaj_Update gives it, and any
        /// other answer keeps status 2. The state name and the service's message go into
        /// EFATURA_DURUM_MESAJ and the time of the answer into EFATURA_DURUM_TAR. Each invoice is
        /// committed on its own, so a failure leaves the earlier answers recorded.
        /// </summary>
        public static UGEntSonuc QueryInvoiceStatus(string takip_id, string xCorporateCode, string xUserName, string xPassword, int SirketKod, string KullaniciKod, string Sifre)
        {
            LorsaLin.Database d1 = new LorsaLin.Database();
            string ErrorCodeMsg = UGDB.OracleLogin(ref d1, KullaniciKod, Sifre);
            if (ErrorCodeMsg.Length > 0)
            {
                d1.Rollback();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA : " + ErrorCodeMsg, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA : " + ErrorCodeMsg, false);
            }

            List<string> guids = new List<string>();
            try
            {
                d1.Dr1 = d1.SetQuery("select distinct EFATURA_GUID from KESILEN_FAT_SERI_TAKIP_TABLE f " +
                    " where f.SIRKET_KOD= :SIRKET_KOD and f.EFATURA_DURUM = 2 and f.EFATURA_GUID is not null",
                    new object[] { SirketKod });
                while (d1.Dr1.Read())
                {
                    guids.Add(d1.Dr1["EFATURA_GUID"].ToString());
                }
                d1.Dr1.Close();
            }
            catch (Exception hata)
            {
                d1.ConnectionClose();
                d1.Dispose();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA(40) " + hata, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA(40) " + hata, false);
            }

            int ToplamKayit = 0;
            IntegrationClient client = CreateClient(xCorporateCode, xUserName, xPassword);
            for (int i = 0; i < guids.Count; i += 20)
            {
                InvoiceStatusResponse durumlar;
                try
                {
                    durumlar = client.QueryOutboxInvoiceStatus(guids.GetRange(i, Math.Min(20, guids.Count - i)).ToArray());
                }
                catch (Exception hata)
                {
                    d1.ConnectionClose();
                    d1.Dispose();
                    EntegratorGenel.mesaj_yaz(takip_id, "HATA(41) " + hata.Message, KullaniciKod, Sifre);
                    return new UGEntSonuc(takip_id, "HATA(41) " + hata.Message, false);
                }

                if (!durumlar.IsSucceded)
                {
                    d1.ConnectionClose();
                    d1.Dispose();
                    EntegratorGenel.mesaj_yaz(takip_id, "HATA(42) " + durumlar.Message, KullaniciKod, Sifre);
                    return new UGEntSonuc(takip_id, "HATA(42) " + durumlar.Message, false);
                }

                if (durumlar.Value == null)
                    continue;

                foreach (InvoiceStatusInfo durum in durumlar.Value)
                {
                    int EfaturaDurum = 2;
                    if (durum.Status == InvoiceStatus.Canceled || durum.Status == InvoiceStatus.EArchivedCanceled)
                        EfaturaDurum = 6;
                    else if (durum.Status == InvoiceStatus.Error || durum.Status == InvoiceStatus.Declined || durum.Status == InvoiceStatus.Return)
                        EfaturaDurum = 5;

                    string mesaj = durum.Status.ToString() + (string.IsNullOrEmpty(durum.Message) ? "" : " " + durum.Message);
                    if (mesaj.Length > 4000)
                        mesaj = mesaj.Substring(0, 4000);

                    d1.BeginTransaction();
                    try
                    {
                        d1.ExecuteQuery("update KESILEN_FAT_SERI_TAKIP_TABLE set EFATURA_DURUM = :EFATURA_DURUM , EFATURA_DURUM_TAR = SYSDATE , " +
                            " EFATURA_DURUM_MESAJ = :EFATURA_DURUM_MESAJ where SIRKET_KOD= :SIRKET_KOD and EFATURA_GUID = :EFATURA_GUID",
                            new object[] { EfaturaDurum, mesaj, SirketKod, durum.InvoiceId });
                    }
                    catch (Exception hata)
                    {
                        d1.Rollback();
                        d1.ConnectionClose();
                        d1.Dispose();
                        EntegratorGenel.mesaj_yaz(takip_id, "HATA(43) " + hata, KullaniciKod, Sifre);
                        return new UGEntSonuc(takip_id, "HATA(43) " + hata, false);
                    }
                    d1.Commit();
                    ToplamKayit++;
                }
            }
            client.Close();

            d1.ConnectionClose();
            d1.Dispose();

            EntegratorGenel.sonuc_yaz(takip_id, "2", ToplamKayit.ToString() + " Fatura Durumu Güncellendi", KullaniciKod, Sifre);
            return new UGEntSonuc(takip_id, ToplamKayit.ToString() + " Fatura Durumu Güncellendi", true);
        }

        /// <summary>
        /// Pulls the GIB e-archive invoices addressed to the company from the service's GIB
        /// archive list, created in the last 30 days, in pages of 20, and stores the ones not yet
        /// stored as GetNewInvoices stores the UyumSoft ones: the header in eFatura_Gelen_Table, an
        /// unknown supplier in eFatura_gelen_musteri_table, then the bookkeeping step. The list
        /// carries totals only, no lines, so the header takes the GIBEARSIV profile and the
        /// amounts GibEArchiveKontrol stores for the same kind of invoice, which GibXmlOlustur
        /// reads back. An invoice is already stored when the company holds its supplier tax
        /// number and number. Each page is committed on its own.
        /// </summary>
        public static UGEntSonuc GetNewInvoicesGib(string takip_id, string xCorporateCode, string xUserName, string xPassword
               , int SirketKod, string KullaniciKod, string Sifre)
        {
            LorsaLin.Database DB = new LorsaLin.Database();
            string sonuc = UGDB.OracleLogin(ref DB, KullaniciKod, Sifre);
            if (sonuc.Length > 0)
            {
                DB.Rollback();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA : " + sonuc, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA : " + sonuc, false);
            }

            Efatura.UyumsoftGib.GibArchiveInvoiceIntegrationClient gibClient = GibCreateClient(xCorporateCode, xUserName, xPassword);
            Efatura.UyumsoftGib.GibArchiveInvoiceFilterContext gibQueryModel = new Efatura.UyumsoftGib.GibArchiveInvoiceFilterContext()
            {
                PageIndex = 0,
                PageSize = 20,
                CreateStartDate = DateTime.Today.AddDays(-30),
                CreateEndDate = DateTime.Today.AddDays(1)
            };
            Efatura.UyumsoftGib.ResponseOfPagedResponseOfInboxGibArchiveInvoice gibAnswer = gibClient.GetInboxInvoiceList(gibQueryModel);

            // As in GetNewInvoices, a refused first request is logged and returned as the error.
            if (!gibAnswer.IsSucceded)
            {
                DB.ConnectionClose();
                DB.Dispose();
                EntegratorGenel.mesaj_yaz(takip_id, "HATA(10) " + gibAnswer.Message, KullaniciKod, Sifre);
                return new UGEntSonuc(takip_id, "HATA(10) " + gibAnswer.Message, false);
            }

            int gibTotalPages = gibAnswer.Value.TotalPages;
            for (int gibPage = 0; gibPage < gibTotalPages; gibPage++)
            {
                if (gibPage > 0)
                {
                    gibQueryModel.PageIndex = gibPage;
                    gibAnswer = gibClient.GetInboxInvoiceList(gibQueryModel);
                }
                if (!gibAnswer.IsSucceded || gibAnswer.Value.Items == null)
                    break;

                DB.BeginTransaction();
                for (int i = 0; i < gibAnswer.Value.Items.Length; i++)
                {
                    Efatura.UyumsoftGib.InboxGibArchiveInvoice item = gibAnswer.Value.Items[i];
                    if (item.TargetTitle.Length > 50)
                    {
                        item.TargetTitle = item.TargetTitle.Substring(0, 50);
                    }
                    string xaccsupvkntckntype = "VKN";
                    if (item.TargetVknTckn.Length == 11) xaccsupvkntckntype = "TCKN";

                    try
                    {
                        DB.Dr1 = DB.SetQuery("select count(*) from efatura_gelen_table where sirket_kod= :sirket_kod and accsupvkntcknno= :accsupvkntcknno and id= :id",
                            new object[] { SirketKod, item.TargetVknTckn, item.InvoiceNumber });
                        DB.Dr1.Read();
                        bool kayitli = Convert.ToInt32(DB.Dr1[0]) > 0;
                        DB.Dr1.Close();
                        if (kayitli)
                            continue;

                        DB.Dr1 = DB.SetQuery("select nvl( nvl( (select max(vergi_no) from must_tanim_table where vergi_no = :vergi_no ),(select max(AccSupVKNTCKNNO) from eFatura_gelen_musteri_table where AccSupVKNTCKNNO = :vergi_no2 ) ),0) from dual", item.TargetVknTckn, item.TargetVknTckn);
                        DB.Dr1.Read();
                        bool tedarikciKayitli = (DB.Dr1[0].ToString() != "0");
                        DB.Dr1.Close();
                        if (tedarikciKayitli == false)
                        {
                            DB.ExecuteQuery("insert into eFatura_gelen_musteri_table( AccSupVKNTCKNType, AccSupVKNTCKNNO, AccSupPartyName ) "
                                + " Values( :AccSupVKNTCKNType , :AccSupVKNTCKNNO , :AccSupPartyName )",
                                xaccsupvkntckntype, item.TargetVknTckn, item.TargetTitle);
                        }

                        DB.ExecuteQuery("insert into eFatura_Gelen_Table( SIRKET_KOD, ProfileID, ID, UUID, CopyIndicator, IssueDateTime, InvoiceTypeCode, DocumentCurrencyCode, "
                           + "AccSupVKNTCKNType, AccSupVKNTCKNNO, AccSupName, TaxAmount, TevkifatAmount, AllowanceTotalAmount, PayableAmount, Aciklama, KAYNAK ) "
                           + " Values ( :SIRKET_KOD , :ProfileID , :ID , :UUID , :CopyIndicator , :IssueDateTime , :InvoiceTypeCode , :DocumentCurrencyCode , "
                           + " :AccSupVKNTCKNType , :AccSupVKNTCKNNO , :AccSupName , :TaxAmount , :TevkifatAmount , :AllowanceTotalAmount , :PayableAmount , :Aciklama , :KAYNAK ) ",
                           SirketKod, "GIBEARSIV", item.InvoiceNumber, Guid.NewGuid().ToString(), "H", item.InvoiceDate, "GIBEARSIV", item.CurrenyCode,
                           xaccsupvkntckntype, item.TargetVknTckn, item.TargetTitle, item.TaxAmount,
                           item.TaxableAmount + item.TaxAmount - item.PayableAmount, item.TaxableAmount + item.TaxAmount, item.PayableAmount,
                           "Gib EArsivden Kesilen", "UYUMSOFT");

                        EntegratorGenel.OtomatikMuhasebe(DB, SirketKod, item.TargetVknTckn, item.TargetTitle, item.InvoiceNumber);
                    }
                    catch (Exception ex)
                    {
                        DB.Rollback();
                        DB.ConnectionClose();
                        DB.Dispose();
                        EntegratorGenel.mesaj_yaz(takip_id, "HATA(15) " + ex, KullaniciKod, Sifre);
                        return new UGEntSonuc(takip_id, "HATA(15) " + ex, false);
                    }
                }
                DB.Commit();
            }
            gibClient.Close();

            DB.ConnectionClose();
            DB.Dispose();

            EntegratorGenel.sonuc_yaz(takip_id, "3", "Gelen Gib Faturaları Alındı", KullaniciKod, Sifre);
            return new UGEntSonuc(takip_id, "Gelen Gib Faturaları Alındı", true);
        }
    }
}
