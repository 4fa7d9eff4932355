<%@ WebService Language="C#" CodeBehind="WhatsApp.asmx.cs" Class="ZaldaRia.WhatsApp" %>
