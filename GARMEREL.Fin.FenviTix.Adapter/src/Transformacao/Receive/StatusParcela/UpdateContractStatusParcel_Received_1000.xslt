<?xml version="1.0" encoding="utf-8"?>
<!-- UPDATECONTRACTSTATUSPARCEL 1.000: the installment (FLAN) and whether it was remitted to the bank; CNABSTATUS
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
          <RemitedBank><xsl:value-of select="RemitedBank"/></RemitedBank>
          <CNABSTATUS/>
        </FLAN>
      </xsl:for-each>
    </DataSet>
  </xsl:template>
</xsl:stylesheet>
