<?xml version="1.0" encoding="utf-8"?>
<!-- The UyumSoft stand-in's invoice view, which GetXsltView hands out (UyumSoft.Send.cs): a UBL-TR
     invoice (root Invoice, cbc and cac elements) as one HTML page: its title by profile, number, ETTN,
     date, scenario and type, the supplier and the customer, the lines, the totals and the notes.
     Amounts are written the Turkish way (1.234,56), dates as dd-MM-yyyy. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"
    xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"
    exclude-result-prefixes="cbc cac">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:decimal-format name="tr" decimal-separator="," grouping-separator="."/>

  <xsl:template match="/*">
    <xsl:variable name="baslik">
      <xsl:choose>
        <xsl:when test="cbc:ProfileID = 'EARSIVFATURA'">e-Arşiv Fatura</xsl:when>
        <xsl:otherwise>e-Fatura</xsl:otherwise>
      </xsl:choose>
    </xsl:variable>
    <xsl:variable name="doviz" select="cbc:DocumentCurrencyCode"/>
    <html>
      <head>
        <title><xsl:value-of select="concat($baslik, ' ', cbc:ID)"/></title>
        <style type="text/css">
          body { font-family: Arial, sans-serif; font-size: 12px; width: 800px; }
          table { border-collapse: collapse; }
          .satirlar td, .satirlar th { border: 1px solid #444; padding: 3px; }
          .tutar { text-align: right; }
          .taraf { width: 380px; vertical-align: top; }
        </style>
      </head>
      <body>
        <h1><xsl:value-of select="$baslik"/></h1>
        <table>
          <tr>
            <td class="taraf"><b>Satıcı</b><xsl:apply-templates select="cac:AccountingSupplierParty/cac:Party"/></td>
            <td class="taraf"><b>Alıcı</b><xsl:apply-templates select="cac:AccountingCustomerParty/cac:Party"/></td>
          </tr>
        </table>
        <table id="belge">
          <tr><th>Fatura No</th><td><xsl:value-of select="cbc:ID"/></td></tr>
          <tr><th>ETTN</th><td><xsl:value-of select="cbc:UUID"/></td></tr>
          <tr><th>Fatura Tarihi</th><td><xsl:call-template name="tarih"><xsl:with-param name="d" select="cbc:IssueDate"/></xsl:call-template></td></tr>
          <tr><th>Senaryo</th><td><xsl:value-of select="cbc:ProfileID"/></td></tr>
          <tr><th>Fatura Tipi</th><td><xsl:value-of select="cbc:InvoiceTypeCode"/></td></tr>
          <xsl:for-each select="cac:DespatchDocumentReference">
            <tr><th>İrsaliye</th><td><xsl:value-of select="cbc:ID"/></td></tr>
          </xsl:for-each>
        </table>
        <table class="satirlar">
          <tr><th>Sıra</th><th>Mal Hizmet</th><th>Miktar</th><th>Birim Fiyat</th><th>KDV Oranı</th><th>KDV Tutarı</th><th>Tutar</th></tr>
          <xsl:for-each select="cac:InvoiceLine">
            <tr>
              <td><xsl:value-of select="cbc:ID"/></td>
              <td><xsl:value-of select="cac:Item/cbc:Name"/></td>
              <td class="tutar"><xsl:value-of select="concat(format-number(cbc:InvoicedQuantity, '#.##0,###', 'tr'), ' ', cbc:InvoicedQuantity/@unitCode)"/></td>
              <td class="tutar"><xsl:call-template name="tutar"><xsl:with-param name="t" select="cac:Price/cbc:PriceAmount"/></xsl:call-template></td>
              <td class="tutar"><xsl:value-of select="concat('%', format-number(cac:TaxTotal/cac:TaxSubtotal/cbc:Percent, '#.##0', 'tr'))"/></td>
              <td class="tutar"><xsl:call-template name="tutar"><xsl:with-param name="t" select="sum(cac:TaxTotal/cac:TaxSubtotal/cbc:TaxAmount)"/></xsl:call-template></td>
              <td class="tutar"><xsl:call-template name="tutar"><xsl:with-param name="t" select="cbc:LineExtensionAmount"/></xsl:call-template></td>
            </tr>
          </xsl:for-each>
        </table>
        <table id="toplamlar">
          <tr><th>Mal Hizmet Toplam Tutarı</th><td class="tutar"><xsl:call-template name="tutar"><xsl:with-param name="t" select="cac:LegalMonetaryTotal/cbc:LineExtensionAmount"/></xsl:call-template><xsl:value-of select="concat(' ', $doviz)"/></td></tr>
          <tr><th>Hesaplanan KDV</th><td class="tutar"><xsl:call-template name="tutar"><xsl:with-param name="t" select="sum(cac:TaxTotal/cbc:TaxAmount)"/></xsl:call-template><xsl:value-of select="concat(' ', $doviz)"/></td></tr>
          <xsl:if test="cac:WithholdingTaxTotal">
            <tr><th>KDV Tevkifatı</th><td class="tutar"><xsl:call-template name="tutar"><xsl:with-param name="t" select="sum(cac:WithholdingTaxTotal/cbc:TaxAmount)"/></xsl:call-template><xsl:value-of select="concat(' ', $doviz)"/></td></tr>
          </xsl:if>
          <tr><th>Vergiler Dahil Toplam Tutar</th><td class="tutar"><xsl:call-template name="tutar"><xsl:with-param name="t" select="cac:LegalMonetaryTotal/cbc:TaxInclusiveAmount"/></xsl:call-template><xsl:value-of select="concat(' ', $doviz)"/></td></tr>
          <tr><th>Ödenecek Tutar</th><td class="tutar"><xsl:call-template name="tutar"><xsl:with-param name="t" select="cac:LegalMonetaryTotal/cbc:PayableAmount"/></xsl:call-template><xsl:value-of select="concat(' ', $doviz)"/></td></tr>
        </table>
        <xsl:for-each select="cbc:Note[normalize-space(.) != '']">
          <p class="not"><xsl:value-of select="."/></p>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>

  <!-- A party: its name (title, or a person's first and family name), address, tax office and
       VKN/TCKN, e-mail and telephone. -->
  <xsl:template match="cac:Party">
    <p>
      <xsl:choose>
        <xsl:when test="cac:PartyName/cbc:Name"><xsl:value-of select="cac:PartyName/cbc:Name"/></xsl:when>
        <xsl:otherwise><xsl:value-of select="concat(cac:Person/cbc:FirstName, ' ', cac:Person/cbc:FamilyName)"/></xsl:otherwise>
      </xsl:choose>
      <br/><xsl:value-of select="cac:PostalAddress/cbc:StreetName"/>
      <br/><xsl:value-of select="concat(cac:PostalAddress/cbc:CitySubdivisionName, ' / ', cac:PostalAddress/cbc:CityName)"/>
      <br/>Vergi Dairesi: <xsl:value-of select="cac:PartyTaxScheme/cac:TaxScheme/cbc:Name"/>
      <xsl:for-each select="cac:PartyIdentification/cbc:ID[@schemeID = 'VKN' or @schemeID = 'TCKN']">
        <br/><xsl:value-of select="concat(@schemeID, ': ', .)"/>
      </xsl:for-each>
      <xsl:if test="cac:Contact/cbc:ElectronicMail != ''"><br/>E-Posta: <xsl:value-of select="cac:Contact/cbc:ElectronicMail"/></xsl:if>
      <xsl:if test="cac:Contact/cbc:Telephone != ''"><br/>Tel: <xsl:value-of select="cac:Contact/cbc:Telephone"/></xsl:if>
    </p>
  </xsl:template>

  <xsl:template name="tutar">
    <xsl:param name="t"/>
    <xsl:value-of select="format-number($t, '#.##0,00', 'tr')"/>
  </xsl:template>

  <!-- yyyy-MM-dd as dd-MM-yyyy. -->
  <xsl:template name="tarih">
    <xsl:param name="d"/>
    <xsl:value-of select="concat(substring($d, 9, 2), '-', substring($d, 6, 2), '-', substring($d, 1, 4))"/>
  </xsl:template>
</xsl:stylesheet>
