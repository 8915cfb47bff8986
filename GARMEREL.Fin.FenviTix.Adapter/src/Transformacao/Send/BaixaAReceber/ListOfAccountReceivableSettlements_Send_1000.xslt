<?xml version="1.0" encoding="utf-8"?>
<!-- LISTOFACCOUNTRECEIVABLESETTLEMENTS 1.000: the cancelled settlements of receivables (BAIXA, as FinEAIMod's layout names
     it) with the bank account of their cash box, or the compensation cash box as it is. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" omit-xml-declaration="yes"/>
  <xsl:template match="/">
    <BusinessContent>
      <CompanyId><xsl:value-of select="/*/HEADER/CODCOLIGADA"/></CompanyId>
      <BranchId><xsl:value-of select="/*/HEADER/CODFILIAL"/></BranchId>
      <CompanyInternalId><xsl:value-of select="/*/HEADER/COMPANYINTERNALID"/></CompanyInternalId>
      <ListOfSettlements>
        <xsl:for-each select="/*/BAIXA">
          <xsl:variable name="baixa" select="."/>
          <Settlement>
            <InternalId><xsl:value-of select="INTERNALID"/></InternalId>
            <AccountReceivableDocumentInternalId><xsl:value-of select="ACCOUNTRECEIVABLEDOCUMENTINTERNALID"/></AccountReceivableDocumentInternalId>
            <CancellationDate><xsl:value-of select="DATACANCELBAIXA"/></CancellationDate>
            <CurrencyCode><xsl:value-of select="CODMOEDA"/></CurrencyCode>
            <CurrencyInternalId><xsl:value-of select="CURRENCYINTERNALID"/></CurrencyInternalId>
            <CashCode><xsl:value-of select="CODCXA"/></CashCode>
            <BankCode><xsl:value-of select="NUMBANCO"/></BankCode>
            <AgencyNumber><xsl:value-of select="NUMAGENCIA"/></AgencyNumber>
            <AccountNumber><xsl:value-of select="NROCONTA"/></AccountNumber>
            <BankInternalId><xsl:value-of select="BANKINTERNALID"/></BankInternalId>
          </Settlement>
        </xsl:for-each>
      </ListOfSettlements>
    </BusinessContent>
  </xsl:template>
</xsl:stylesheet>
