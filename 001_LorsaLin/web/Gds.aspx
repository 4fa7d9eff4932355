<%@ Page Language="C#" %>
<%-- Gds's dialog. gds_tip (GdsEventArgs.GdsViewType) picks the choices offered; a flag of H (the
     page has no handler for that choice) leaves one out, and Copy is offered only when kopya=E.
     The choice (Gds.GdsType) goes into the opener's gds_secim field, and the opener's form is
     posted so that Gds raises the matching event. --%>
<script runat="server">
    static readonly int[][] Secenekler = { new int[0], new[] { 1, 6 }, new[] { 2, 3, 6 }, new[] { 2, 3, 4, 6 }, new[] { 4, 6 } };

    bool Goster(int secim, string bayrak)
    {
        int tip;
        if (!int.TryParse(Request["gds_tip"], out tip) || tip < 1 || tip > 4) tip = 1;
        if (secim == 5) return Request[bayrak] == "E";
        return Array.IndexOf(Secenekler[tip], secim) >= 0 && Request[bayrak] != "H";
    }

    string Dugme(int secim, string bayrak, string yazi)
    {
        return Goster(secim, bayrak) ? "<input type=\"button\" value=\"" + yazi + "\" onclick=\"sec(" + secim + ");\" /><br />" : "";
    }
</script>
<html>
<head>
    <title>İşlem</title>
    <script type="text/javascript">
        function sec(secim) {
            var w = window.dialogArguments || window.opener;
            w.document.forms[0].gds_secim.value = secim;
            w.document.forms[0].submit();
            window.close();
        }
    </script>
</head>
<body>
    <%= Dugme(1, "giris", "Giriş") %>
    <%= Dugme(2, "degis", "Değiştir") %>
    <%= Dugme(3, "silme", "Sil") %>
    <%= Dugme(4, "gor", "Gör") %>
    <%= Dugme(5, "kopya", "Kopyala") %>
    <%= Dugme(6, "vazgec", "Vazgeç") %>
</body>
</html>
