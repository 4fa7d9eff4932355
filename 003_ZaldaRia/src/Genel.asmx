<%@ WebService Language="C#" CodeBehind="Genel.asmx.cs" Class="ZaldaRia.Genel" %>
