/*
 * An ASMX web service that fronts e-invoice operations: each web method packs its parameters into
 * a string array whose first slot names the operation, then hands it to Main. Main logs in to
 * Oracle with the caller's user and password and reads the company's integrator settings from
 * sirket_tanim_table. It closes that connection and then dispatches to EntUyumSoft, passing those
 * settings and the caller's credentials, so downstream calls open their own connections. Most
 * failures come back as UGEntSonuc objects rather than exceptions. HtmlOlustur, GibXMLOlustur,
 * MusteriBakiye and OtomatikMuhasebe do not go through Main and call helpers directly.
 */
using System;
using System.Web;
using System.IO;
using System.Web.Mail;
using System.Globalization;
using System.Threading;
using System.Web.Security;
using LorsaLin;
using System.Runtime.Serialization.Json;
using System.Web.Services;

using DisaridanMuhasebe;
using System.Security.Cryptography.X509Certificates;



namespace ZaldaRia
{
	public class EfaturaEntegrator : System.Web.Services.WebService
	{

		/// <summary>
		/// Argument array that every wrapper method writes just before it calls Main; its slot
		/// layout depends on the operation named in slot 0.
		/// </summary>
		string[] args;
		/// <summary>
		/// Runs the one operation named by args[0]; args must hold at least the slots that
		/// operation reads, or an IndexOutOfRangeException leaves Main. When args[0] matches no
		/// branch, or a branch falls through, the result is an empty successful UGEntSonuc.
		/// </summary>
		public UGEntSonuc Main(int SirketKod,string KullaniciKod,string Sifre,string[] args)
		{
			 // This culture stays on the current thread for the rest of the request, so
			 // Convert.ToDateTime reads args[2] with the day first, and numbers format with a dot
			 // decimal and comma grouping.
			 System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("tr-TR");                          
             ci.NumberFormat.CurrencyDecimalSeparator = ".";
             ci.NumberFormat.CurrencyGroupSeparator = ",";
             ci.NumberFormat.NumberDecimalSeparator = ".";
             ci.NumberFormat.NumberGroupSeparator = ",";
             ci.NumberFormat.PercentDecimalSeparator = ".";
             ci.NumberFormat.PercentGroupSeparator = ",";
						 ci.DateTimeFormat.DateSeparator = "/";
             ci.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
             System.Threading.Thread.CurrentThread.CurrentCulture = ci;

			UGEntSonuc r1 = new UGEntSonuc();

			LorsaLin.Database d1 =new  LorsaLin.Database();

			// OracleLogin replaces d1 with a connected database and returns an empty string on
			// success; any other text is a login error, passed back under code 710.
			string a1= UGDB.OracleLogin(ref d1,KullaniciKod,Sifre); //Bağlan
		
			if (a1.Length >0)
			{
				r1.Basarili=false;
				r1.HataKodu="710";
				r1.HataAciklama=a1;
				return r1;
			}



			//Entegrator gerekli  parametreler
			try
			{										 
				// Only the first company row flagged efatura = 'E' is read; nvl turns a null
				// integrator into 0, which then fails the integrator check below.
				d1.Dr1 = d1.SetQuery("select VERGI_NO, nvl(EFATURA, 'H' ) EFATURA, nvl(eFatura_entegrator,0) eFatura_entegrator, eFatura_sirketkod, eFatura_Username, eFatura_Password, EFATURA_ERP_KOD  from sirket_tanim_table f  where efatura = 'E'  and sirket_kod= " + SirketKod.ToString() + " and rownum = 1");
            }
            catch (Exception ex) 
			{
				// A query failure rolls back, closes and disposes the connection before returning,
				// since nothing below would release it.
				d1.Rollback();
				d1.ConnectionClose();
				d1.Dispose();

				r1.Basarili=false;
				r1.HataKodu="710";
				r1.HataAciklama=ex.Message;
				return r1;
			}


          int entSelect=0;
          string sirketKod = "";
          string userName="";
          string pass = "";
          string VergiNo="";
          string EFaturaErpKod="";
          // With no matching row every setting keeps its default, so entSelect stays 0 and the
          // request ends with code 603.
          if (d1.Dr1.HasRows)
          {
            d1.Dr1.Read();

            // The column text is parsed as an integer; only the value 1 selects the integrator
            // handled below.
            entSelect = Convert.ToInt32(d1.Dr1["eFatura_entegrator"].ToString());
            sirketKod = d1.Dr1["eFatura_sirketkod"].ToString();
            userName=  d1.Dr1["eFatura_Username"].ToString();
            pass=  d1.Dr1["eFatura_Password"].ToString();
            VergiNo = d1.Dr1["VERGI_NO"].ToString();
            EFaturaErpKod=d1.Dr1["EFATURA_ERP_KOD"].ToString();

          }
          // The connection is released before any dispatch; the branches below get credentials,
          // not this connection.
          d1.ConnectionClose();
          d1.Dispose();

          // Only integrator 1 is supported; any other value, including 0 from a missing row,
          // returns code 603 before any operation runs.
          if (entSelect!=1)
          {
				r1.Basarili=false;
				r1.HataKodu="603";
				r1.HataAciklama="Lütfen Şirket Tanımlarından Entegrator Şirketi Seçiniz. !!!!";
				return r1;
			}



          // For FATURAINDIR, FATURAURL and GELENFATURAINDIR the layout is args[1] = TakipId and
          // args[2] = GibFatNo, and EntUyumSoft receives GibFatNo first.
          if (args[0].Equals("FATURAINDIR")) {if (entSelect==1 )return EntUyumSoft.DownloadInvoiceData(args[2],"2",args[1],sirketKod,userName,pass,SirketKod,KullaniciKod,Sifre); }
          if (args[0].Equals("FATURAURL")) {if (entSelect==1 )return EntUyumSoft.InvoiceDataUrl(args[2],"2",args[1],sirketKod,userName,pass,SirketKod,KullaniciKod,Sifre); }
          if (args[0].Equals("GELENFATURAINDIR")) {if (entSelect==1 )return EntUyumSoft.DownloadInboxInvoiceData(args[2],"2",args[1],sirketKod,userName,pass,SirketKod,KullaniciKod,Sifre); }
          if (args[0].Equals("USERSUPDATE")) {if (entSelect==1 )return EntUyumSoft.InvoiceUsersUpdate(args[1],args[2],sirketKod,userName,pass,SirketKod,KullaniciKod,Sifre); }
          // SENDINVOICE layout: args[1] IslemRef, args[2] IslemTar, args[3] TakipId, args[4]
          // Efatura, args[5] FaturaBasimTipi; the false flag makes this a real send, and a date
          // that fails to parse throws out of Main.
          if (args[0].Equals("SENDINVOICE")) 
          {
            string InVoice="";
            DateTime IslemTarihi = Convert.ToDateTime(args[2]);
            if (entSelect==1 ) return EntUyumSoft.SendInvoices(args[5],args[1],IslemTarihi,args[3],args[4],sirketKod,userName,pass,SirketKod,KullaniciKod,Sifre,false,ref InVoice); 
          }

          // Same call as SENDINVOICE but with the preview flag set to true; here a parse or send
          // exception is caught and returned as a failed result carrying H0001 and the message
          // plus stack trace.
          if (args[0].Equals("PREVIEWINVOICE")) 
          {
            try
            {
              string InVoice="";
              DateTime IslemTarihi = Convert.ToDateTime(args[2]);
              if (entSelect==1 ) return EntUyumSoft.SendInvoices(args[5],args[1],IslemTarihi,args[3],args[4],sirketKod,userName,pass,SirketKod,KullaniciKod,Sifre,true,ref InVoice); 
            }
            catch (Exception exc)
            {
                return new UGEntSonuc("H0001",exc.Message+" "+exc.StackTrace,false);
            }
          }
          if (args[0].Equals("USERSCONTROL")) {if (entSelect==1 )return EntUyumSoft.IsEFaturaUserControl(args[1],sirketKod,userName,pass,SirketKod,KullaniciKod,Sifre); }
          if (args[0].Equals("ISUSER"))
          {

            if (entSelect == 1)
            {
                // The boolean from IsEFaturaUser becomes the text "EFaturali" or "EFaturasiz" in a
                // result that is always successful, so callers read the answer from that text, not
                // from the success flag.
                string kullaniciTuru= EntUyumSoft.IsEFaturaUser(args[1],args[2],sirketKod,userName,pass,SirketKod,KullaniciKod,Sifre)?"EFaturali":"EFaturasiz";
                return new UGEntSonuc(kullaniciTuru,"",true);
            }
          }

					// GETNEWINVOICES layout: args[1] IslemiYapan, args[2] TakipId.
					if (args[0].Equals("GETNEWINVOICES"))
					{
						if (entSelect == 1) {
							//Gelen E_Arsiv
							r1 = EntUyumSoft.GetNewInvoices(args[2], sirketKod, userName, pass, SirketKod, KullaniciKod, Sifre);

							//Gelen GIB
							UGEntSonuc r2 = EntUyumSoft.GetNewInvoicesGib(args[2], sirketKod, userName, pass, SirketKod, KullaniciKod, Sifre);
							// Both lookups always run; r1 takes the GIB result only when the first
							// lookup succeeded, so a first failure is kept even if the GIB lookup
							// succeeds.
							if (r1.Basarili) r1 = r2;
						}

						// For "SERVIS" the outcome is logged with a timestamp and a failure also
						// sends a mail. Nothing is returned in this branch: control runs on
						// through the remaining checks to the empty success result at the end, so
						// this caller always sees success.
						if (args[1] == "SERVIS")
                        {
                            if (r1.Basarili)
                            {
                                EntegratorGenel.sonuc_yaz(args[2], "1", DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss") + " Fatura transferi başarılıyla gerçekleşti.", KullaniciKod, Sifre);
                            }
                            else
                            {
                                EntegratorGenel.mesaj_yaz(args[2], DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss") + " Fatura transferi BAŞARISIZ oldu.", KullaniciKod, Sifre);
                                EntegratorGenel.Mail_Gonder("Gelen Fatura Transfer Servisi Başarısız Oldu.", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " Tarihi ve Saatindeki Gelen Fatura Transfer Servisi Başarısız Oldu.");
                            }
                        }
                        else
                        {
                            if (r1.Basarili)
                            {
                                // For any other caller, r1's description text is logged as a
                                // result on success or as a message on failure, and r1 itself is
                                // returned.
                                EntegratorGenel.sonuc_yaz(args[2], "1", r1.HataAciklama, KullaniciKod, Sifre);
                            }
                            else
                            {
                                EntegratorGenel.mesaj_yaz(args[2], r1.HataAciklama, KullaniciKod, Sifre);
                            }
                            return r1;
                        }
                    }

                    // INVOCEKONTROL layout: args[1] IslemiYapan, args[2] TakipId, args[3] BasTar,
                    // args[4] BitTar; args[1] is not passed on.
                    if (args[0].Equals("INVOCEKONTROL")) {if (entSelect==1 )
                    {
                        r1 = EntUyumSoft.InvoiceKontrol(args[2],sirketKod,userName,pass,SirketKod,KullaniciKod,Sifre,args[3],args[4] );
                        return r1;
                    }
}
                    
					if (args[0].Equals("QUERYINVOICESTATUS")) { if (entSelect == 1) return EntUyumSoft.QueryInvoiceStatus(args[1], sirketKod, userName, pass, SirketKod, KullaniciKod, Sifre); }


										// GIDENFATURASORGULA calls the same QueryInvoiceStatus as
										// QUERYINVOICESTATUS, with TakipId in args[1].
										if (args[0].Equals("GIDENFATURASORGULA")) { if (entSelect == 1) return EntUyumSoft.QueryInvoiceStatus(args[1], sirketKod, userName, pass, SirketKod, KullaniciKod, Sifre); }
                    // CANCELEARCHIVEINVOICE layout: args[1] Fat_Ref, args[2] Fat_Tar (parsed with
                    // the culture set above), args[3] TakipId.
                    if (args[0].Equals("CANCELEARCHIVEINVOICE")) {if (entSelect==1 )return EntUyumSoft.CancelEArchiveInvoices(args[1],Convert.ToDateTime(args[2]),args[3],sirketKod,userName,pass,SirketKod,KullaniciKod,Sifre); }
                    if (args[0].Equals("GIBEARCHIVEKONTROL"))
                    {
                      // The date is cut from fixed positions of args[2]: day from characters 0-1,
                      // month from 3-4 and year from 6-9. It therefore needs a ten-character
                      // dd?MM?yyyy string with any separator, and a shorter string throws
                      // ArgumentOutOfRangeException.
                      if (entSelect==1 ) return EntUyumSoft.GibEArchiveKontrol(args[1],new DateTime(System.Convert.ToInt16(args[2].Substring(6,4)),System.Convert.ToInt16(args[2].Substring(3,2)),System.Convert.ToInt16(args[2].Substring(0,2))),args[3],sirketKod,userName,pass,SirketKod,KullaniciKod,Sifre);
                    }

                    // DELETEEARCHIVEINVOICE passes Sube, Seri, Sira1, Sira2 and TakipId from
                    // args[3..7], and none of the integrator settings read from the company row.
                    if (args[0].Equals("DELETEEARCHIVEINVOICE")) {if (entSelect==1 )return EntUyumSoft.DeleteEArchiveInvoices(args[1],Convert.ToDateTime(args[2]),args[3],args[4],args[5],args[6],args[7],SirketKod,KullaniciKod,Sifre); }

                    // Reached when args[0] matches no branch, and after the SERVIS path of
                    // GETNEWINVOICES.
                    return new UGEntSonuc("","",true);
          
      }

		/// <summary>
		/// The wrappers below fill args in the layout Main expects for their operation; trailing
		/// slots left unfilled stay null.
		/// </summary>
		[System.Web.Services.WebMethod]
		public UGEntSonuc UsersUpdate(int SirketKod,string KullaniciKod,string Sifre,string Tarih , string TakipId)
		{



			args = new String[3];
			args[0]="USERSUPDATE";
			args[1]=Tarih;
			args[2]=TakipId;
			return Main(SirketKod,KullaniciKod,Sifre,args);
		
		}

				[WebMethod]
		 public UGEntSonuc SendInvoice(int SirketKod,string KullaniciKod,string Sifre,string IslemRef,string IslemTar, string TakipId, string Efatura, string FaturaBasimTipi)
		{
				args = new String[7];
				args[0]="SENDINVOICE";
				args[1]=IslemRef;
				args[2]=IslemTar;
				args[3]=TakipId;
				args[4]=Efatura;
				args[5]=FaturaBasimTipi;

				return Main(SirketKod,KullaniciKod,Sifre,args);
		}
        /// <summary>
        /// Logs in only to check the credentials and closes the connection at once, then renders an
        /// invoice XML in the gecici folder as HTML. Files are named IslemTar + IslemRef, so
        /// IslemTar "A" with IslemRef "7" gives gecici/A7.xml and gecici/A7.html. Efatura "H"
        /// selects EArsiv.xslt, and any other value selects Efatura.xslt.
        /// </summary>
        [WebMethod]
         public UGEntSonuc HtmlOlustur(int SirketKod,string KullaniciKod,string Sifre,string IslemRef,string IslemTar, string TakipId, string Efatura, string FaturaBasimTipi)
        {
            LorsaLin.Database d1 = new LorsaLin.Database();
            string a1 = UGDB.OracleLogin(ref d1, KullaniciKod, Sifre); //Bağlan
            if (a1.Length > 0)
            {
                return new UGEntSonuc("710", a1, false);
            }
            d1.ConnectionClose();
            d1.Dispose();

            string gecici_dir = HttpContext.Current.Server.MapPath("gecici/");
            string xslt_file = "";
            string html_file="";
            if (!Directory.Exists(gecici_dir))
            {
                Directory.CreateDirectory(gecici_dir); //Dizin yoksa oluştur
            }
            html_file = gecici_dir + IslemTar + IslemRef + ".html";
            xslt_file = gecici_dir + (Efatura != "H" ? "Efatura" : "EArsiv") + ".xslt";
            string xml_file = gecici_dir + IslemTar + IslemRef + ".xml";
            // Both names are built from caller input, so each resolved path must stay inside
            // gecici; an IslemRef with ..\ that climbs out of the folder gets a failed result
            // carrying TakipId.
            if (!DizinIcinde(gecici_dir, html_file) || !DizinIcinde(gecici_dir, xml_file))
            {
                return new UGEntSonuc(TakipId, "Geçersiz dosya adı.", false);
            }
            EntUyumSoft.efaturagoster(html_file, xml_file, xslt_file);


            // Success is returned whatever efaturagoster produced, unless it throws.
            return new UGEntSonuc("","",true);
        }

        /// <summary>
        /// Resolves both paths and tests for a prefix match. The trailing separator is added so
        /// that a sibling such as gecici2/x.html does not count as inside gecici, and the
        /// comparison ignores case.
        /// </summary>
        private static bool DizinIcinde(string anaDizin, string dosya)
        {
            string kok = Path.GetFullPath(anaDizin);
            if (!kok.EndsWith(Path.DirectorySeparatorChar.ToString()))
                kok += Path.DirectorySeparatorChar;
            return Path.GetFullPath(dosya).StartsWith(kok, StringComparison.OrdinalIgnoreCase);
        }

		/// <summary>
		/// Calls EntUyumSoft directly, so Main's login and integrator check are skipped.
		/// </summary>
		[WebMethod]
		public UGEntSonuc GibXMLOlustur(int SirketKod,string KullaniciKod,string Sifre,string Vkn,string FaturaNo,string TakipId)
		{
			return EntUyumSoft.GibXmlOlustur(TakipId, Vkn, FaturaNo, SirketKod,KullaniciKod,Sifre);
		}

        /// <summary>
        /// Unlike SendInvoice, this wrapper catches exceptions from Main and returns them as a
        /// failed result holding TakipId and the stack trace.
        /// </summary>
        [WebMethod]
        public UGEntSonuc PreviewInvoice(int SirketKod, string KullaniciKod, string Sifre, string IslemRef, string IslemTar, string TakipId, string Efatura, string FaturaBasimTipi)
        {
            try
            {
                args = new String[7];
                args[0] = "PREVIEWINVOICE";
                args[1] = IslemRef;
                args[2] = IslemTar;
                args[3] = TakipId;
                args[4] = Efatura;
                args[5] = FaturaBasimTipi;

                return Main(SirketKod, KullaniciKod, Sifre, args);
            }
            catch (Exception e1)
            {
                return new UGEntSonuc(TakipId, e1.Message + "  " + e1.StackTrace, false);
            }
        }

		[WebMethod]
		public UGEntSonuc UsersControl(int SirketKod,string KullaniciKod,string Sifre,  string TakipId)
		{
			args = new String[2];
			args[0]="USERSCONTROL";
			args[1]=TakipId;
			return Main(SirketKod,KullaniciKod,Sifre,args);
		

		}

		
		[WebMethod]
		public UGEntSonuc IsUser(int SirketKod,string KullaniciKod,string Sifre,   string TakipId , string VergiNo)
  		{			
			args = new String[3];
			args[0]="ISUSER";
			args[1]=TakipId;
			args[2]=VergiNo;
			return Main(SirketKod,KullaniciKod,Sifre,args);
		}


		/// <summary>
		/// IslemiYapan decides how Main reports: "SERVIS" logs, mails on failure and always returns
		/// success, while any other value gets the real result back.
		/// </summary>
		[WebMethod]
		public UGEntSonuc GetNewInvoice(int SirketKod,string KullaniciKod,string Sifre,string TakipId , string IslemiYapan)
		{
			
			args = new String[3];
			args[0]="GETNEWINVOICES";
			args[1]=IslemiYapan;
			args[2]=TakipId;
			return Main(SirketKod,KullaniciKod,Sifre,args);
 		}

				[WebMethod]
		public UGEntSonuc InvoiceKontrol(int SirketKod,string KullaniciKod,string Sifre, string TakipId, string IslemiYapan, string BasTar, string BitTar )
		{

			args = new String[5];
			args[0]="INVOCEKONTROL";
			args[1]=IslemiYapan;
			args[2]=TakipId;
			args[3]=BasTar;
			args[4]=BitTar;
			return Main(SirketKod,KullaniciKod,Sifre,args);
		}

		
		        [WebMethod]   
		 public UGEntSonuc QueryInvoiceStatus(int SirketKod,string KullaniciKod,string Sifre, string TakipId)
		{
			args = new String[2];
			args[0]="QUERYINVOICESTATUS";
			args[1]=TakipId;
			return Main(SirketKod,KullaniciKod,Sifre,args);
		}

        [WebMethod]   
		 public UGEntSonuc GidenFaturaSorgula(int SirketKod,string KullaniciKod,string Sifre, string TakipId)
		{

			args = new String[2];
			args[0]="GIDENFATURASORGULA";
			args[1]=TakipId;
			return Main(SirketKod,KullaniciKod,Sifre,args);
		}

        /// <summary>
        /// Only slots 0-3 are filled, and Main reads no further for this operation.
        /// </summary>
        [WebMethod]   
        public UGEntSonuc CancelEArchiveInvoice(int SirketKod, string KullaniciKod, string Sifre, string Fat_Ref, string Fat_Tar, string TakipId)
        {
                args = new String[7];
                args[0]="CANCELEARCHIVEINVOICE";
                args[1]=Fat_Ref;
                args[2]=Fat_Tar;
                args[3]=TakipId;
                return Main(SirketKod,KullaniciKod,Sifre,args);
        }

				/// <summary>
				/// Islem_Tar must be a ten-character day-first date string, because Main slices it
				/// by position.
				/// </summary>
				[WebMethod]
				public UGEntSonuc GibEArchiveKontrol(int SirketKod, string KullaniciKod, string Sifre, string Islem_Ref, string Islem_Tar,string TakipId)
				{
					args = new String[7];
					args[0] = "GIBEARCHIVEKONTROL";
					args[1] = Islem_Ref;
					args[2] = Islem_Tar;
					args[3] = TakipId;
					return Main(SirketKod, KullaniciKod, Sifre, args);
				}


				/// <summary>
				/// TakipId goes in args[7] and reaches DeleteEArchiveInvoices last.
				/// </summary>
				[WebMethod]   
				public UGEntSonuc DeleteEArchiveInvoice(int SirketKod,string KullaniciKod,string Sifre, string Fat_Ref, string Fat_Tar,string Sube, string Seri, string Sira1, string Sira2 , string TakipId)
				{
					args = new String[8];
					args[0]="DELETEEARCHIVEINVOICE";
					args[1]=Fat_Ref;
					args[2]=Fat_Tar;
					args[3]=Sube;
					args[4]=Seri;
					args[5]=Sira1;
					args[6]=Sira2;
					args[7]=TakipId;
					return Main(SirketKod,KullaniciKod,Sifre,args);
				}


        [WebMethod]   
		 public UGEntSonuc FaturaIndir(int SirketKod,string KullaniciKod,string Sifre, string TakipId , string GibFatNo)
		{
		

			args = new String[3];
			args[0]="FATURAINDIR";
			args[1]=TakipId;
			args[2]=GibFatNo;
			
			return Main(SirketKod,KullaniciKod,Sifre,args);
  		}


        [WebMethod]   
		 public UGEntSonuc FaturaUrl(int SirketKod,string KullaniciKod,string Sifre, string TakipId , string GibFatNo)
		{
		

			args = new String[3];
			args[0]="FATURAURL";
			args[1]=TakipId;
			args[2]=GibFatNo;
			
			return Main(SirketKod,KullaniciKod,Sifre,args);
  		}
      
              

		[WebMethod]   
		 public UGEntSonuc GelenFaturaIndir(int SirketKod,string KullaniciKod,string Sifre, string TakipId , string GibFatNo)
		{
			args = new String[3];
			args[0]="GELENFATURAINDIR";
			args[1]=TakipId;
			args[2]=GibFatNo;
			
			return Main(SirketKod,KullaniciKod,Sifre,args);
  		}
  		

		/// <summary>
		/// Delegates straight to EntegratorGenel; this method does no login of its own.
		/// </summary>
		[WebMethod]   
		 public string MusteriBakiye(int SirketKod, string id, string KullaniciKod,string Sifre,string MustKod,DateTime FatTar, string FatRef)
		{
			return EntegratorGenel.MusteriBakiye(SirketKod, id, KullaniciKod,Sifre,MustKod,FatTar,FatRef);
    	}


			/// <summary>
			/// Opens and owns its own connection. A login failure rolls back and returns an empty
			/// string. Otherwise the work is committed only if EntegratorGenel.OtomatikMuhasebe
			/// returns normally, and the finally block closes and disposes the connection on
			/// success and on exception alike.
			/// </summary>
			[WebMethod]
			public string OtomatikMuhasebe(int SirketKod, string KullaniciKod, string Sifre, string VergiNo, string FaturaKesen, string FatNo)
			{
				LorsaLin.Database d1 = new LorsaLin.Database();

				string a1 = UGDB.OracleLogin(ref d1, KullaniciKod, Sifre); //Bağlan

				if (a1.Length > 0)
				{
					d1.Rollback();
					return "";
				}
				else
				{
					try
					{
						string AliasName = EntegratorGenel.OtomatikMuhasebe(d1,SirketKod,VergiNo,FaturaKesen,FatNo);
						d1.Commit();
						return AliasName;
					}
					finally
					{
						d1.ConnectionClose();
						d1.Dispose();
					}
 				}

			}
		}
  
}
