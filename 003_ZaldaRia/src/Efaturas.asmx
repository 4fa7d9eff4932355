<%@ WebService Language="C#" CodeBehind="Efaturas.asmx.cs" Class="ZaldaRia.EfaturaEntegrator" %>
