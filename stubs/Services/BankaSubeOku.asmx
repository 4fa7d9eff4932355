<%@ WebService Language="C#" Class="Stubs.BankaSubeOku" %>
