<%@ Page Language="C#" %>
<%-- TextBox's lookup list. strsql is the query that the TextBox's OnOpenlist handler supplied,
     protected with the site's machine key (MachineKey.Protect, purpose "openlist") so that it
     cannot be changed on the way: its first column is the value, its second (if any) the
     description. Choosing a row hands "value^^description" back to a modal opener, or writes the
     value into the opener's field deger_ata_field and the description into deger_ata_aciklama. With
     minaramakarakter above 0 nothing is listed until at least that many characters are searched
     for. --%>
<script runat="server">
    protected System.Text.StringBuilder Satirlar = new System.Text.StringBuilder();

    protected void Page_Load(object sender, EventArgs e)
    {
        string ara = Request["ara"] ?? "";
        int min;
        int.TryParse(Request["minaramakarakter"], out min);
        if (ara.Length < min) return;
        LorsaLin.Database db = new LorsaLin.Database();
        db.ConnectionOpen();
        try
        {
            db.Dr1 = db.SetQuery(System.Text.Encoding.UTF8.GetString(System.Web.Security.MachineKey.Unprotect(HttpServerUtility.UrlTokenDecode(Request["strsql"]), "openlist")));
            while (db.Dr1.Read())
            {
                string kod = Convert.ToString(db.Dr1[0]);
                string ad = db.Dr1.FieldCount > 1 ? Convert.ToString(db.Dr1[1]) : "";
                if ((kod + " " + ad).IndexOf(ara, StringComparison.CurrentCultureIgnoreCase) < 0) continue;
                Satirlar.Append("<tr onclick=\"" + HttpUtility.HtmlAttributeEncode("sec('" + HttpUtility.JavaScriptStringEncode(kod) + "','" + HttpUtility.JavaScriptStringEncode(ad) + "');")
                    + "\" style=\"cursor:pointer\"><td>" + HttpUtility.HtmlEncode(kod) + "</td><td>" + HttpUtility.HtmlEncode(ad) + "</td></tr>");
            }
            db.Dr1.Close();
        }
        finally
        {
            db.ConnectionClose();
        }
    }

    string Js(string ad)
    {
        return HttpUtility.JavaScriptStringEncode(Request[ad] ?? "");
    }
</script>
<html>
<head>
    <title>Arama Penceresi</title>
    <script type="text/javascript">
        window.returnValue = '^^';
        function sec(kod, ad) {
            window.returnValue = kod + '^^' + ad;
            if (window.opener && !window.opener.closed) {
                var d = window.opener.document;
                d.getElementById('<%= Js("deger_ata_field") %>').value = kod;
                if ('<%= Js("deger_ata_aciklama") %>' != '') d.getElementById('<%= Js("deger_ata_aciklama") %>').value = ad;
            }
            window.close();
        }
    </script>
</head>
<body>
    <form method="get" action="openlist.aspx">
        <% foreach (string ad in new[] { "strsql", "deger_ata_field", "deger_ata_aciklama", "minaramakarakter" }) { %>
        <input type="hidden" name="<%= ad %>" value="<%= HttpUtility.HtmlAttributeEncode(Request[ad] ?? "") %>" />
        <% } %>
        <input type="text" name="ara" value="<%= HttpUtility.HtmlAttributeEncode(Request["ara"] ?? "") %>" />
        <input type="submit" value="Ara" />
    </form>
    <table border="1" cellspacing="0" cellpadding="3"><%= Satirlar %></table>
</body>
</html>
