<%@ WebService Language="C#" CodeBehind="AracTakip.asmx.cs" Class="ZaldaRia.AracTakip" %>
