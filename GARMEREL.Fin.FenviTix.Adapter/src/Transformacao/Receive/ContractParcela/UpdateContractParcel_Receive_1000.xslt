<?xml version="1.0" encoding="utf-8"?>
<!-- UPDATECONTRACTPARCEL 1.000: the installment (FLAN) to re-adjust, the date and whether the re-adjustment is
     forced (PROCESS 1). -->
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
          <DATAREAJUSTE><xsl:value-of select="ReadjustmentDate"/></DATAREAJUSTE>
          <PROCESS><xsl:value-of select="Process"/></PROCESS>
        </FLAN>
      </xsl:for-each>
    </DataSet>
  </xsl:template>
</xsl:stylesheet>
