<?xml version="1.0" encoding="utf-8"?>
<!-- ACCOUNTPAYABLEDOCUMENTDISCHARGE 2.000: one FLAN row per settlement of a payable entry, with the external ids
     of the entry, the bank account and the currency, which the links turn into ERP keys. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <xsl:variable name="c" select="/*/BusinessMessage/BusinessContent"/>
    <DataSet>
      <FLAN>
        <CompanyInternalId><xsl:value-of select="$c/CompanyInternalId"/></CompanyInternalId>
        <InternalId><xsl:value-of select="$c/InternalId"/></InternalId>
        <AccountPayableDocumentInternalId><xsl:value-of select="$c/AccountPayableDocumentInternalId"/></AccountPayableDocumentInternalId>
        <BankInternalId><xsl:value-of select="$c/BankInternalId"/></BankInternalId>
        <CurrencyInternalId><xsl:value-of select="$c/CurrencyInternalId"/></CurrencyInternalId>
        <CODCOLIGADA/>
        <IDLAN/>
        <CODCOLCONTA/>
        <NUMBANCO/>
        <NUMAGENCIA/>
        <NROCONTA/>
        <CODMOEDA/>
        <PAYMENTMETHOD><xsl:value-of select="$c/PaymentMethod"/></PAYMENTMETHOD>
        <DATABAIXA><xsl:value-of select="$c/PaymentDate"/></DATABAIXA>
        <VALORBAIXADO><xsl:value-of select="$c/PaymentValue"/></VALORBAIXADO>
        <VALORDESCONTO><xsl:value-of select="$c/DiscountValue"/></VALORDESCONTO>
        <VALORJUROS><xsl:value-of select="$c/InterestValue"/></VALORJUROS>
        <VALORMULTA><xsl:value-of select="$c/PenaltyValue"/></VALORMULTA>
      </FLAN>
    </DataSet>
  </xsl:template>
</xsl:stylesheet>
