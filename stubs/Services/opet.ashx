<%@ WebHandler Language="C#" Class="Stubs.FuelPrices" %>
