<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="bilgi_getir.aspx.cs" Inherits="ZaldaRia.bilgi_getir" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>bilgi_getir</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server"></asp:Label>
    </form>
</body>
</html>
