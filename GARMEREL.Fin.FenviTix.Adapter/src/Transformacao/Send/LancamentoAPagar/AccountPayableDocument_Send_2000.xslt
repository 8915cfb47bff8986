<?xml version="1.0" encoding="utf-8"?>
<!-- ACCOUNTPAYABLEDOCUMENT 2.000: the BusinessContent of the entry (FLAN) as DoPrepareMessage leaves it, with its
     cost-centre split (FLANRATCCU), accounting (FLANCONTAB) and complementary values (FLANINTEGRACAO).
     The net value is the original value plus the complementary values whose action adds (1), less those that subtract (2). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" omit-xml-declaration="yes"/>
  <xsl:template match="/">
    <xsl:for-each select="/*/FLAN[1]">
      <xsl:variable name="integracao" select="../FLANINTEGRACAO[IDLAN = current()/IDLAN]"/>
      <BusinessContent>
        <CompanyId><xsl:value-of select="CODCOLIGADA"/></CompanyId>
        <BranchId><xsl:value-of select="CODFILIAL"/></BranchId>
        <CompanyInternalId><xsl:value-of select="COMPANYINTERNALID"/></CompanyInternalId>
        <InternalId><xsl:value-of select="INTERNALID"/></InternalId>
        <DocumentPrefix><xsl:value-of select="SERIEDOCUMENTO"/></DocumentPrefix>
        <DocumentNumber><xsl:value-of select="NUMERODOCUMENTO"/></DocumentNumber>
        <DocumentParcel><xsl:value-of select="PARCELA"/></DocumentParcel>
        <DocumentTypeCode><xsl:value-of select="CODTDO"/></DocumentTypeCode>
        <IssueDate><xsl:value-of select="substring(DATAEMISSAO, 1, 10)"/></IssueDate>
        <DueDate><xsl:value-of select="substring(DATAVENCIMENTO, 1, 10)"/></DueDate>
        <RealDueDate><xsl:value-of select="substring(DATAVENCIMENTO, 1, 10)"/></RealDueDate>
        <VendorCode><xsl:value-of select="CODCFO"/></VendorCode>
        <VendorInternalId><xsl:value-of select="VENDORINTERNALID"/></VendorInternalId>
        <GrossValue><xsl:value-of select="format-number(VALORORIGINAL, '0.00')"/></GrossValue>
        <NetValue><xsl:value-of select="format-number(VALORORIGINAL + sum($integracao[ACAO = 1]/VALOR) - sum($integracao[ACAO = 2]/VALOR), '0.00')"/></NetValue>
        <CurrencyCode><xsl:value-of select="CODMOEVALORORIGINAL"/></CurrencyCode>
        <CurrencyInternalId><xsl:value-of select="CURRENCYINTERNALID"/></CurrencyInternalId>
        <FinancialNatureInternalId><xsl:value-of select="FINANCIALNATUREINTERNALID"/></FinancialNatureInternalId>
        <Observation><xsl:value-of select="HISTORICO"/></Observation>
        <Origin><xsl:value-of select="ORIGIN"/></Origin>
        <ApportionmentDistribution>
          <xsl:for-each select="../FLANRATCCU[IDLAN = current()/IDLAN]">
            <Apportionment>
              <InternalId><xsl:value-of select="INTERNALID"/></InternalId>
              <CostCenterCode><xsl:value-of select="CODCCUSTO"/></CostCenterCode>
              <CostCenterInternalId><xsl:value-of select="COSTCENTERINTERNALID"/></CostCenterInternalId>
              <ProjectInternalId><xsl:value-of select="PROJECTINTERNALID"/></ProjectInternalId>
              <TaskInternalId><xsl:value-of select="TASKINTERNALID"/></TaskInternalId>
              <AccountingItemInternalId><xsl:value-of select="ACCOUNTINGITEMINTERNALID"/></AccountingItemInternalId>
              <ClassValueInternalId><xsl:value-of select="CLASSVALUEINTERNALID"/></ClassValueInternalId>
              <Value><xsl:value-of select="format-number(VALOR, '0.00')"/></Value>
              <!-- a split without its percentage takes its share of the original value -->
              <Percentual>
                <xsl:choose>
                  <xsl:when test="PERCENTUAL"><xsl:value-of select="format-number(PERCENTUAL, '0.00')"/></xsl:when>
                  <xsl:otherwise><xsl:value-of select="format-number(VALOR * 100 div current()/../FLAN[1]/VALORORIGINAL, '0.00')"/></xsl:otherwise>
                </xsl:choose>
              </Percentual>
              <Observation><xsl:value-of select="HISTORICO"/></Observation>
            </Apportionment>
          </xsl:for-each>
        </ApportionmentDistribution>
        <xsl:for-each select="../FLANCONTAB[IDLAN = current()/IDLAN][1]">
          <Accounting>
            <DebitCostCenterCode><xsl:value-of select="CODCCUSTODEB"/></DebitCostCenterCode>
            <DebitCostCenterInternalId><xsl:value-of select="COSTCENTERDEBITINTERNALID"/></DebitCostCenterInternalId>
            <CreditCostCenterCode><xsl:value-of select="CODCCUSTOCRED"/></CreditCostCenterCode>
            <CreditCostCenterInternalId><xsl:value-of select="COSTCENTERCREDITINTERNALID"/></CreditCostCenterInternalId>
            <DebitAccountingItemCode><xsl:value-of select="ITEMCONTABILDEB"/></DebitAccountingItemCode>
            <DebitAccountingItemInternalId><xsl:value-of select="DEPARTAMENTDEBITINTERNALID"/></DebitAccountingItemInternalId>
            <CreditAccountingItemCode><xsl:value-of select="ITEMCONTABILCRED"/></CreditAccountingItemCode>
            <CreditAccountingItemInternalId><xsl:value-of select="DEPARTAMENTCREDITINTERNALID"/></CreditAccountingItemInternalId>
            <DebitClassValueCode><xsl:value-of select="CLASSEVALORDEB"/></DebitClassValueCode>
            <DebitClassValueInternalId><xsl:value-of select="CLASSVALUEDEBITINTERNALID"/></DebitClassValueInternalId>
            <CreditClassValueCode><xsl:value-of select="CLASSEVALORCRED"/></CreditClassValueCode>
            <CreditClassValueInternalId><xsl:value-of select="CLASSVALUECREDITINTERNALID"/></CreditClassValueInternalId>
          </Accounting>
        </xsl:for-each>
        <ListOfComplementaryValues>
          <xsl:for-each select="$integracao">
            <ComplementaryValue>
              <ComplementaryValueInternalId><xsl:value-of select="concat(CODCOLIGADA, '|', IDCAMPO)"/></ComplementaryValueInternalId>
              <InformedValue><xsl:value-of select="format-number(VALOR, '0.00')"/></InformedValue>
            </ComplementaryValue>
          </xsl:for-each>
        </ListOfComplementaryValues>
      </BusinessContent>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
