<?xml version="1.0" encoding="utf-8"?>
<!-- CUSTOMERVENDOR 2.004: the BusinessContent of the FCFO row as DoPrepareMessage leaves it (CNPJ/CPF in digits, the
     country as its code in the configured classification, INTERNALID the record's id), with the shipping address, phone, e-mail and credit limit. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" omit-xml-declaration="yes"/>
  <xsl:template match="/">
    <xsl:for-each select="/*/FCFO[1]">
      <BusinessContent>
        <CompanyId><xsl:value-of select="CODCOLIGADA"/></CompanyId>
        <Code><xsl:value-of select="CODCFO"/></Code>
        <InternalId><xsl:value-of select="INTERNALID"/></InternalId>
        <Name><xsl:value-of select="NOME"/></Name>
        <ShortName><xsl:value-of select="NOMEFANTASIA"/></ShortName>
        <Type>
          <xsl:choose>
            <xsl:when test="PAGREC = 1">Customer</xsl:when>
            <xsl:when test="PAGREC = 2">Vendor</xsl:when>
            <xsl:otherwise>Both</xsl:otherwise>
          </xsl:choose>
        </Type>
        <EntityType><xsl:choose><xsl:when test="PESSOAFISOUJUR = 'F'">Person</xsl:when><xsl:otherwise>Company</xsl:otherwise></xsl:choose></EntityType>
        <GovernmentalInformation>
          <Id>
            <xsl:attribute name="name"><xsl:choose><xsl:when test="PESSOAFISOUJUR = 'F'">CPF</xsl:when><xsl:otherwise>CNPJ</xsl:otherwise></xsl:choose></xsl:attribute>
            <xsl:value-of select="CGCCFO"/>
          </Id>
        </GovernmentalInformation>
        <Address>
          <Address><xsl:value-of select="RUA"/></Address>
          <Number><xsl:value-of select="NUMERO"/></Number>
          <Complement><xsl:value-of select="COMPLEMENTO"/></Complement>
          <District><xsl:value-of select="BAIRRO"/></District>
          <ZIPCode><xsl:value-of select="CEP"/></ZIPCode>
          <City><CityCode><xsl:value-of select="CODMUNICIPIO"/></CityCode><CityDescription><xsl:value-of select="CIDADE"/></CityDescription></City>
          <State><StateCode><xsl:value-of select="CODETD"/></StateCode></State>
          <Country><CountryCode><xsl:value-of select="IDPAIS"/></CountryCode><CountryDescription><xsl:value-of select="PAIS"/></CountryDescription></Country>
        </Address>
        <ShippingAddress>
          <Address><xsl:value-of select="RUAENTREGA"/></Address>
          <Number><xsl:value-of select="NUMEROENTREGA"/></Number>
          <District><xsl:value-of select="BAIRROENTREGA"/></District>
          <ZIPCode><xsl:value-of select="CEPENTREGA"/></ZIPCode>
          <City><CityDescription><xsl:value-of select="CIDADEENTREGA"/></CityDescription></City>
          <State><StateCode><xsl:value-of select="CODETDENTREGA"/></StateCode></State>
          <Country><CountryCode><xsl:value-of select="IDPAISENTREGA"/></CountryCode></Country>
        </ShippingAddress>
        <Phone><xsl:value-of select="TELEFONE"/></Phone>
        <Email><xsl:value-of select="EMAIL"/></Email>
        <CreditLimit><xsl:value-of select="LIMITECREDITO"/></CreditLimit>
      </BusinessContent>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
