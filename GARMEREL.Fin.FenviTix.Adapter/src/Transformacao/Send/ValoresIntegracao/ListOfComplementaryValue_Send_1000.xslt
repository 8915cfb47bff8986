<?xml version="1.0" encoding="utf-8"?>
<!-- LISTOFCOMPLEMENTARYVALUE 1.000: the complementary-value definitions (FLANINTEGRACAODEF) as DoPrepareMessage leaves
     them, descriptions without accents. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" omit-xml-declaration="yes"/>
  <xsl:template match="/">
    <BusinessContent>
      <CompanyId><xsl:value-of select="/*/FLANINTEGRACAODEF[1]/CODCOLIGADA"/></CompanyId>
      <ListOfComplementaryValue>
        <xsl:for-each select="/*/FLANINTEGRACAODEF">
          <ComplementaryValue>
            <InternalId><xsl:value-of select="INTERNALID"/></InternalId>
            <Code><xsl:value-of select="CODIGO"/></Code>
            <Description><xsl:value-of select="DESCRICAO"/></Description>
            <Action><xsl:value-of select="ACAO"/></Action>
          </ComplementaryValue>
        </xsl:for-each>
      </ListOfComplementaryValue>
    </BusinessContent>
  </xsl:template>
</xsl:stylesheet>
