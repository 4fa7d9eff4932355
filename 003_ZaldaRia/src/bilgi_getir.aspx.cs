/*
 * Shows the text returned by SIRKET_BILGI_GOSTER in Label1, for the user named in the KULLANICI
 * query string, using company code 1 and the ConnectionString setting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Configuration;
using LorsaLin;

namespace ZaldaRia
{
    public partial class bilgi_getir : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentEncoding = System.Text.Encoding.UTF8;

            Database db = new Database(Database.FProviderType.Oracle, ConfigurationSettings.AppSettings["ConnectionString"]);   

            db.ConnectionOpen();
            try
            {
                db.BeginTransaction();

                DbCommand pc = db.NewSp();

                db.SpParameterAdd(ref pc, "PSIRKET_KOD", 1, Database.FParameterType.Number);
                db.SpParameterAdd(ref pc, "PKULLANICI",Request.QueryString["KULLANICI"], Database.FParameterType.String);
                // Each in-out parameter is sent as 1000 spaces so it has room for the returned
                // text; the five results are joined in order below.
                db.SpParameterAdd(ref pc, "PMESAJ1", new string(' ', 1000), Database.FParameterType.String, ParameterDirection.InputOutput);
                db.SpParameterAdd(ref pc, "PMESAJ2", new string(' ', 1000), Database.FParameterType.String, ParameterDirection.InputOutput);
                db.SpParameterAdd(ref pc, "PMESAJ3", new string(' ', 1000), Database.FParameterType.String, ParameterDirection.InputOutput);
                db.SpParameterAdd(ref pc, "PMESAJ4", new string(' ', 1000), Database.FParameterType.String, ParameterDirection.InputOutput);
                db.SpParameterAdd(ref pc, "PMESAJ5", new string(' ', 1000), Database.FParameterType.String, ParameterDirection.InputOutput);
                db.SpParameterAdd(ref pc, "PRETURN", 0, Database.FParameterType.Number, ParameterDirection.ReturnValue);
                db.SpExec(ref pc, "SIRKET_BILGI_GOSTER");

                Label1.Text = pc.Parameters["PMESAJ1"].Value.ToString() + pc.Parameters["PMESAJ2"].Value.ToString() + pc.Parameters["PMESAJ3"].Value.ToString() + pc.Parameters["PMESAJ4"].Value.ToString() + pc.Parameters["PMESAJ5"].Value.ToString();
                // The commit runs only when the call succeeds; the finally block still closes and
                // disposes the connection when an exception escapes.
                db.Commit();
            }
            finally
            {
                db.ConnectionClose();
                db.Dispose();
            }
        }
    }
}
