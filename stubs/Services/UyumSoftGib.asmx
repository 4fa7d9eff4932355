<%@ WebService Language="C#" Class="Stubs.UyumSoftGib" %>
