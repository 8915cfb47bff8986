<?xml version="1.0" encoding="utf-8"?>
<!-- FINANCING 1.001: the installments (FLAN) of a financing plan as DoPrepareMessage leaves them: the net value
     (CVALORLIQUIDO) and the flag (CFLAG, 0 for a forecast) that the adapter computes, with the cost-centre split
     (FLANRATCCU) and the complementary values (FLANINTEGRACAO, with the optional values the adapter added). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" omit-xml-declaration="yes"/>
  <xsl:template match="/">
    <BusinessContent>
      <CompanyId><xsl:value-of select="/*/FLAN[1]/CODCOLIGADA"/></CompanyId>
      <BranchId><xsl:value-of select="/*/FLAN[1]/CODFILIAL"/></BranchId>
      <CompanyInternalId><xsl:value-of select="/*/FLAN[1]/COMPANYINTERNALID"/></CompanyInternalId>
      <ListOfInstallments>
        <xsl:for-each select="/*/FLAN">
          <xsl:variable name="lan" select="."/>
          <Installment>
            <InternalId><xsl:value-of select="INTERNALID"/></InternalId>
            <DocumentPrefix><xsl:value-of select="SERIEDOCUMENTO"/></DocumentPrefix>
            <DocumentNumber><xsl:value-of select="NUMERODOCUMENTO"/></DocumentNumber>
            <DocumentParcel><xsl:value-of select="PARCELA"/></DocumentParcel>
            <DocumentTypeCode><xsl:value-of select="CODTDO"/></DocumentTypeCode>
            <Flag><xsl:value-of select="CFLAG"/></Flag>
            <IssueDate><xsl:value-of select="substring(DATAEMISSAO, 1, 10)"/></IssueDate>
            <DueDate><xsl:value-of select="substring(DATAVENCIMENTO, 1, 10)"/></DueDate>
            <CustomerCode><xsl:value-of select="CODCFO"/></CustomerCode>
            <CustomerInternalId><xsl:value-of select="CUSTOMERINTERNALID"/></CustomerInternalId>
            <GrossValue><xsl:value-of select="format-number(VALORORIGINAL, '0.00')"/></GrossValue>
            <NetValue><xsl:value-of select="format-number(CVALORLIQUIDO, '0.00')"/></NetValue>
            <CurrencyCode><xsl:value-of select="CODMOEVALORORIGINAL"/></CurrencyCode>
            <CurrencyInternalId><xsl:value-of select="CURRENCYINTERNALID"/></CurrencyInternalId>
            <FinancialNatureInternalId><xsl:value-of select="FINANCIALNATUREINTERNALID"/></FinancialNatureInternalId>
            <Observation><xsl:value-of select="HISTORICO"/></Observation>
            <ApportionmentDistribution>
              <xsl:for-each select="../FLANRATCCU[CODCOLIGADA = $lan/CODCOLIGADA and IDLAN = $lan/IDLAN]">
                <Apportionment>
                  <InternalId><xsl:value-of select="INTERNALID"/></InternalId>
                  <CostCenterCode><xsl:value-of select="CODCCUSTO"/></CostCenterCode>
                  <CostCenterInternalId><xsl:value-of select="COSTCENTERINTERNALID"/></CostCenterInternalId>
                  <Value><xsl:value-of select="format-number(VALOR, '0.00')"/></Value>
                  <Percentual><xsl:value-of select="PERCENTUAL"/></Percentual>
                </Apportionment>
              </xsl:for-each>
            </ApportionmentDistribution>
            <ListOfComplementaryValues>
              <xsl:for-each select="../FLANINTEGRACAO[CODCOLIGADA = $lan/CODCOLIGADA and IDLAN = $lan/IDLAN]">
                <ComplementaryValue>
                  <Code><xsl:value-of select="IDCAMPO"/></Code>
                  <Description><xsl:value-of select="DESCRICAO"/></Description>
                  <Value><xsl:value-of select="format-number(VALOR, '0.00')"/></Value>
                </ComplementaryValue>
              </xsl:for-each>
            </ListOfComplementaryValues>
          </Installment>
        </xsl:for-each>
      </ListOfInstallments>
    </BusinessContent>
  </xsl:template>
</xsl:stylesheet>
