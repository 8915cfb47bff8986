<?xml version="1.0" encoding="utf-8"?>
<!-- CUSTOMERVENDOR 2.002: the customer or supplier (FCFO) and its bank accounts (FDADOSPGTO). CODCFO comes blank:
     the adapter builds it from store, type, external code and branch. The country is given by IDPAIS, and the shipping address comes too. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <xsl:variable name="c" select="/*/BusinessMessage/BusinessContent"/>
    <DataSet>
      <FCFO>
        <CompanyInternalId><xsl:value-of select="$c/CompanyInternalId"/></CompanyInternalId>
        <INTERNALID><xsl:value-of select="$c/InternalId"/></INTERNALID>
        <CODCOLIGADA/>
        <CODCFO/>
        <CODLOJA><xsl:value-of select="$c/StoreId"/></CODLOJA>
        <CODEXTERNO><xsl:value-of select="$c/Code"/></CODEXTERNO>
        <PAGREC>
          <xsl:choose>
            <xsl:when test="$c/Type = 'Customer'">1</xsl:when>
            <xsl:when test="$c/Type = 'Both'">4</xsl:when>
            <xsl:otherwise>2</xsl:otherwise>
          </xsl:choose>
        </PAGREC>
        <NOME><xsl:value-of select="$c/Name"/></NOME>
        <NOMEFANTASIA><xsl:value-of select="$c/ShortName"/></NOMEFANTASIA>
        <CGCCFO><xsl:value-of select="$c/FederalId"/></CGCCFO>
        <INSCRESTADUAL><xsl:value-of select="$c/StateRegistration"/></INSCRESTADUAL>
        <PESSOAFISOUJUR><xsl:choose><xsl:when test="$c/EntityType = 'Person'">F</xsl:when><xsl:otherwise>J</xsl:otherwise></xsl:choose></PESSOAFISOUJUR>
        <RUA><xsl:value-of select="$c/Address/Address"/></RUA>
        <NUMERO><xsl:value-of select="$c/Address/Number"/></NUMERO>
        <COMPLEMENTO><xsl:value-of select="$c/Address/Complement"/></COMPLEMENTO>
        <BAIRRO><xsl:value-of select="$c/Address/District"/></BAIRRO>
        <CIDADE><xsl:value-of select="$c/Address/City/CityDescription"/></CIDADE>
        <CODMUNICIPIO><xsl:value-of select="$c/Address/City/CityCode"/></CODMUNICIPIO>
        <CODETD><xsl:value-of select="$c/Address/State/StateCode"/></CODETD>
        <CEP><xsl:value-of select="$c/Address/ZIPCode"/></CEP>
        <IDPAIS><xsl:value-of select="$c/Address/Country/CountryCode"/></IDPAIS>
        <RUAENTREGA><xsl:value-of select="$c/ShippingAddress/Address"/></RUAENTREGA>
        <NUMEROENTREGA><xsl:value-of select="$c/ShippingAddress/Number"/></NUMEROENTREGA>
        <BAIRROENTREGA><xsl:value-of select="$c/ShippingAddress/District"/></BAIRROENTREGA>
        <CIDADEENTREGA><xsl:value-of select="$c/ShippingAddress/City/CityDescription"/></CIDADEENTREGA>
        <CODETDENTREGA><xsl:value-of select="$c/ShippingAddress/State/StateCode"/></CODETDENTREGA>
        <CEPENTREGA><xsl:value-of select="$c/ShippingAddress/ZIPCode"/></CEPENTREGA>
        <TELEFONE><xsl:value-of select="$c/Phone"/></TELEFONE>
        <EMAIL><xsl:value-of select="$c/Email"/></EMAIL>
      </FCFO>
      <xsl:for-each select="$c/ListOfBankingInformation/BankingInformation">
        <FDADOSPGTO>
          <BankInternalId><xsl:value-of select="BankInternalId"/></BankInternalId>
          <CODCOLIGADA/>
          <CODCOLCFO/>
          <CODCFO/>
          <CODFILIAL/>
          <NUMEROBANCO><xsl:value-of select="BankCode"/></NUMEROBANCO>
          <CODIGOAGENCIA><xsl:value-of select="BranchCode"/></CODIGOAGENCIA>
          <DIGITOAGENCIA><xsl:value-of select="BranchKey"/></DIGITOAGENCIA>
          <CONTACORRENTE><xsl:value-of select="CheckingAccountNumber"/></CONTACORRENTE>
          <DIGITOCONTA><xsl:value-of select="CheckingAccountNumberKey"/></DIGITOCONTA>
          <DESCRICAO><xsl:value-of select="BankName"/></DESCRICAO>
          <FAVORECIDO><xsl:value-of select="$c/Name"/></FAVORECIDO>
          <CGCFAVORECIDO><xsl:value-of select="$c/FederalId"/></CGCFAVORECIDO>
        </FDADOSPGTO>
      </xsl:for-each>
    </DataSet>
  </xsl:template>
</xsl:stylesheet>
