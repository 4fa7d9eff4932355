/*
 * Builds Oracle connection strings from application settings and opens connections for callers,
 * turning common login failures into message strings instead of exceptions.
 */
using System;
using System.Data.OracleClient;
using System.Configuration;

namespace ZaldaRia
{

	public  static   class UGDB
	{
		public  enum LoginSonuc
		{
			Basarili,
			SifreHatali,
			UserLock,
			UserExpire
		}



		public static	 string OracleConnectString(string Kullanici,string Sifre)
		{
			LorsaLin.Database d1 =new  LorsaLin.Database();
		
			string strConnectionString= "";

			// A non-empty ConnectStringDynamic takes priority: its [USER] and [PASS] placeholders
			// are replaced with values d1 derives from the caller's name and password. Otherwise
			// the fixed ConnectionString setting is used and the credentials are ignored.
			if (ConfigurationSettings.AppSettings["ConnectStringDynamic"] != null)
			{
				if (ConfigurationSettings.AppSettings["ConnectStringDynamic"].Length > 0)
				{
					strConnectionString=ConfigurationSettings.AppSettings["ConnectStringDynamic"];
					strConnectionString=strConnectionString.Replace("[USER]",d1.OracleUser(Kullanici));
					strConnectionString=strConnectionString.Replace("[PASS]",d1.OraclePassword(Sifre));
					
				}
				else 
				{
					strConnectionString=ConfigurationSettings.AppSettings["ConnectionString"];
				}
			}
			else 
			{
				strConnectionString=ConfigurationSettings.AppSettings["ConnectionString"];
			}

			d1.Dispose();
			
			
			return strConnectionString;
		}

		/// <summary>
		/// Replaces the caller's d1 through ref, so callers must use the new object; an empty
		/// return means the connection is open.
		/// </summary>
		public static	 string OracleLogin(ref LorsaLin.Database d1,string Kullanici,string Sifre)
		{
		

            d1 = new LorsaLin.Database(LorsaLin.Database.FProviderType.Oracle, OracleConnectString(Kullanici, Sifre));

			try
			{
				d1.ConnectionOpen(); //Bağlan
			}
			catch (OracleException oex) 
			{
				// Oracle codes 1017, 28000 and 28001 get fixed messages; other Oracle errors
				// return the code plus the message, and non-Oracle exceptions propagate.
				if (oex.Code==1017) return "Kullanici Sifre Hatali";

				if (oex.Code==28000) 
				{
					return "Kullanıcı KilitLenmis";
				}

				if (oex.Code==28001) 
				{
					return "Kullanıcı Expire Olmuş";
				}
				
				return oex.Code+" "+oex.Message;
				
			}

			return "";
		}
	}
}
