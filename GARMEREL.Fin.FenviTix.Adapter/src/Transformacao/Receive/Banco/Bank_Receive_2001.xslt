<?xml version="1.0" encoding="utf-8"?>
<!-- BANK 2.001: the bank, agency, account, cash box and agreement of the message, as the tables of
     FinDadosBancariosData. the agency name, the branch of the cash box and the agreement's own id are added. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <xsl:variable name="c" select="/*/BusinessMessage/BusinessContent"/>
    <xsl:variable name="company" select="$c/CompanyInternalId"/>
    <DataSet>
      <GBANCO>
        <NUMBANCO><xsl:value-of select="$c/Bank/Code"/></NUMBANCO>
        <NUMEROOFICIAL><xsl:value-of select="$c/Bank/OfficialNumber"/></NUMEROOFICIAL>
        <DIGBANCO><xsl:value-of select="$c/Bank/Digit"/></DIGBANCO>
        <NOME><xsl:value-of select="$c/Bank/Name"/></NOME>
        <NOMEREDUZIDO><xsl:value-of select="$c/Bank/ShortName"/></NOMEREDUZIDO>
        <COMPANYINTERNALID><xsl:value-of select="$company"/></COMPANYINTERNALID>
      </GBANCO>
      <GAGENCIA>
        <NUMBANCO><xsl:value-of select="$c/Bank/Code"/></NUMBANCO>
        <NUMAGENCIA><xsl:value-of select="$c/Agency/Code"/></NUMAGENCIA>
        <DIGAG><xsl:value-of select="$c/Agency/Digit"/></DIGAG>
        <NOME><xsl:value-of select="$c/Agency/Name"/></NOME>
        <NOMEAGENCIA><xsl:value-of select="$c/Agency/Name"/></NOMEAGENCIA>
        <CIDADE><xsl:value-of select="$c/Agency/City"/></CIDADE>
        <ESTADO><xsl:value-of select="$c/Agency/State"/></ESTADO>
        <COMPANYINTERNALID><xsl:value-of select="$company"/></COMPANYINTERNALID>
      </GAGENCIA>
      <FCONTA>
        <NUMBANCO><xsl:value-of select="$c/Bank/Code"/></NUMBANCO>
        <NUMAGENCIA><xsl:value-of select="$c/Agency/Code"/></NUMAGENCIA>
        <NROCONTA><xsl:value-of select="$c/Account/Number"/></NROCONTA>
        <DIGCONTA><xsl:value-of select="$c/Account/Digit"/></DIGCONTA>
        <COMPANYINTERNALID><xsl:value-of select="$company"/></COMPANYINTERNALID>
        <INTERNALID><xsl:value-of select="$c/InternalId"/></INTERNALID>
      </FCONTA>
      <FCXA>
        <NUMBANCO><xsl:value-of select="$c/Bank/Code"/></NUMBANCO>
        <NUMAGENCIA><xsl:value-of select="$c/Agency/Code"/></NUMAGENCIA>
        <NROCONTA><xsl:value-of select="$c/Account/Number"/></NROCONTA>
        <CODCXA/>
        <CODCXAPK><xsl:value-of select="$c/CashBox/Code"/></CODCXAPK>
        <CODCOLPROP/>
        <CODCOLCONTA/>
        <DESCRICAO/>
        <CODFILIAL/>
        <COMPANYINTERNALID><xsl:value-of select="$company"/></COMPANYINTERNALID>
      </FCXA>
      <xsl:for-each select="$c/Agreement">
        <FCONVENIO>
          <NUMBANCO><xsl:value-of select="$c/Bank/Code"/></NUMBANCO>
          <NUMAGENCIA><xsl:value-of select="$c/Agency/Code"/></NUMAGENCIA>
          <NROCONTA><xsl:value-of select="$c/Account/Number"/></NROCONTA>
          <CODCXA><xsl:value-of select="$c/CashBox/Code"/></CODCXA>
          <CONVENIO><xsl:value-of select="Code"/></CONVENIO>
          <CEDENTE><xsl:value-of select="Assignor"/></CEDENTE>
          <CODCEDENTE><xsl:value-of select="AssignorCode"/></CODCEDENTE>
          <NOME><xsl:value-of select="Name"/></NOME>
          <CODCOLCONTA/>
          <CODCOLCXA/>
          <IDCONVENIO/>
          <COMPANYINTERNALID><xsl:value-of select="$company"/></COMPANYINTERNALID>
          <INTERNALID><xsl:value-of select="InternalId"/></INTERNALID>
        </FCONVENIO>
      </xsl:for-each>
    </DataSet>
  </xsl:template>
</xsl:stylesheet>
