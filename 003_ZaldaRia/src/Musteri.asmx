<%@ WebService Language="C#" CodeBehind="Musteri.asmx.cs" Class="ZaldaRia.Musteri" %>
