<?xml version="1.0" encoding="utf-8"?>
<!-- REVERSALOFACCOUNTPAYABLEDOCUMENTDISCHARGE 2.000: the settlement to cancel (its external id, which the link
     turns into CODCOLIGADA, IDLAN and IDBAIXA) and the date of the cancellation. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <xsl:variable name="c" select="/*/BusinessMessage/BusinessContent"/>
    <DataSet>
      <FLANBAIXA>
        <InternalId><xsl:value-of select="$c/InternalId"/></InternalId>
        <CODCOLIGADA/>
        <IDLAN/>
        <IDBAIXA/>
        <DataCancelamento><xsl:value-of select="$c/ReversalDate"/></DataCancelamento>
      </FLANBAIXA>
    </DataSet>
  </xsl:template>
</xsl:stylesheet>
