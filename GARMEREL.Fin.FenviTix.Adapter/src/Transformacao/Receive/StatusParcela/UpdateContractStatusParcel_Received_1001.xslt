<?xml version="1.0" encoding="utf-8"?>
<!-- UPDATECONTRACTSTATUSPARCEL 1.001: the installment (FLAN) and whether it was remitted to the bank (true or false); CNABSTATUS
     comes empty, the adapter fills it. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <xsl:variable name="c" select="/*/BusinessMessage/BusinessContent"/>
    <DataSet>
      <xsl:for-each select="$c/ListOfParcel/Parcel">
        <FLAN>
          <CompanyInternalId><xsl:value-of select="$c/CompanyInternalId"/></CompanyInternalId>
          <InternalId><xsl:value-of select="InternalId"/></InternalId>
          <CODCOLIGADA/>
          <IDLAN/>
          <RemitedBank><xsl:choose><xsl:when test="RemitedBank = 'true'">1</xsl:when><xsl:when test="RemitedBank = 'false'">0</xsl:when><xsl:otherwise><xsl:value-of select="RemitedBank"/></xsl:otherwise></xsl:choose></RemitedBank>
          <CNABSTATUS/>
        </FLAN>
      </xsl:for-each>
    </DataSet>
  </xsl:template>
</xsl:stylesheet>
