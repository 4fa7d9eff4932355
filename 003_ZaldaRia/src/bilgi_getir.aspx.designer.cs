namespace ZaldaRia
{
    public partial class bilgi_getir
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label Label1;
    }
}
