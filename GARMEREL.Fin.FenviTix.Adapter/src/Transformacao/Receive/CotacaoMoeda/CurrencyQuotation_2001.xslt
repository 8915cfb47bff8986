<?xml version="1.0" encoding="utf-8"?>
<!-- CURRENCYQUOTATION 2.001: one GCOTACAO row per quotation of the currency. SIMBOLOREF and DATA come empty: the
     adapter fills them from the parameter MOEDAPADRAO and from ANO, MES and DIA. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <xsl:variable name="c" select="/*/BusinessMessage/BusinessContent"/>
    <DataSet>
      <xsl:for-each select="$c/ListOfQuotation/Quotation">
        <GCOTACAO>
          <CurrencyInternalId><xsl:value-of select="$c/CurrencyInternalId"/></CurrencyInternalId>
          <INTERNALID><xsl:value-of select="InternalId"/></INTERNALID>
          <ANO><xsl:value-of select="Period/Year"/></ANO>
          <MES><xsl:value-of select="Period/Month"/></MES>
          <DIA><xsl:value-of select="Period/Day"/></DIA>
          <VALCOTACAO><xsl:value-of select="Value"/></VALCOTACAO>
          <SIMBOLOREF/>
          <DATA/>
        </GCOTACAO>
      </xsl:for-each>
    </DataSet>
  </xsl:template>
</xsl:stylesheet>
