<%@ WebHandler Language="C#" Class="Stubs.UyumSoftDocument" %>
