<%@ Page Language="C#" %>
<%-- The example of the LorsaLin controls: every control once. The pages beside it (Gds.aspx,
     openlist.aspx, close.aspx, images/, lorsalin.css) are the ones the controls open or show. --%>
<script runat="server">
    // With no unit chosen yet, Gds offers only Enter and Cancel.
    void GdsOnce(object source, LorsaLin.Component.GdsEventArgs e)
    {
        if (Birim.IsNull()) e.GdsView = LorsaLin.Component.GdsEventArgs.GdsViewType.EnterCancel;
    }

    void GdsSecim(object source, LorsaLin.Component.GdsEventArgs e)
    {
        Sonuc.Text = "Gds: " + Islem.Choice;
    }

    void BirimListe(object source, LorsaLin.Component.OpenlistEventArgs e)
    {
        e.strsql = "SELECT BIRIM_KOD, BIRIM_AD FROM BIRIM_TANIM_TABLE ORDER BY BIRIM_KOD";
        e.AciklamaEdit = BirimAd.ClientID;
    }

    void TutarKontrol(object source, LorsaLin.Component.CompanyServerValidateEventArgs e)
    {
        if (Tutar.GetDouble() < 0)
        {
            e.IsValid = false;
            e.ErrorMessage = "(Tutar) Eksi olamaz";
        }
    }

    void KaydetClick(object sender, EventArgs e)
    {
        if (!IsValid) return;
        Sonuc.Text = "Kaydedildi: tarih=" + Tarih.GetDate().ToString("yyyy-MM-dd") + " birim=" + Birim.Text + " tutar=" + Tutar.GetDouble() + " onay=" + Onay.GetValue();
        Mesaj.Message = "'" + Birim.Text + "' kaydedildi";
    }
</script>
<html>
<head>
    <title>LorsaLin</title>
    <link rel="stylesheet" type="text/css" href="lorsalin.css" />
</head>
<body>
    <form id="form1" runat="server">
        <lor:Gds ID="Islem" runat="server" OnOnBeforeShow="GdsOnce" OnOnEnter="GdsSecim" OnOnModify="GdsSecim"
            OnOnDelete="GdsSecim" OnOnView="GdsSecim" OnOnCopy="GdsSecim" OnOnCancel="GdsSecim" />
        <lor:TextBox ID="Tarih" runat="server" Caption="Tarih" EditType="SDate" Required="true" /><br />
        <lor:TextBox ID="Birim" runat="server" Caption="Birim" EditType="SUpperText" OnOnOpenlist="BirimListe" />
        <lor:TextBox ID="BirimAd" runat="server" Caption="Birim adı" EditType="SLowerText" /><br />
        <lor:TextBox ID="Tutar" runat="server" Caption="Tutar" EditType="SNumber" Algain="SRigth" OnServerValidate="TutarKontrol" /><br />
        <lor:TextBox ID="Eposta" runat="server" Caption="E-posta" EditType="SEmail" /><br />
        <lor:TextBox ID="Telefon" runat="server" Caption="Telefon" EditType="SPhone" /><br />
        <lor:TextBox ID="Aciklama" runat="server" Caption="Açıklama" Enabled="false" /><br />
        <lor:CheckBox ID="Onay" runat="server" Text="Onaylı" CheckedValue="E" UnCheckedValue="H" /><br />
        <asp:Button ID="Kaydet" runat="server" Text="Kaydet" OnClick="KaydetClick" />
        <input type="button" value="İşlem" onclick="ShowGds(3, '');" />
        <asp:Label ID="Sonuc" runat="server" />
        <lor:ValidationSummary ID="Ozet" runat="server" />
        <lorsalin:Timer ID="Sure" runat="server" />
        <lor:MessageBox ID="Mesaj" runat="server" />
    </form>
</body>
</html>
