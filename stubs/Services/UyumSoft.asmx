<%@ WebService Language="C#" Class="Stubs.UyumSoft" %>
