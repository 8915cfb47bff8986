<?xml version="1.0" encoding="utf-8"?>
<!-- UPDATECONTRACTSTATUSPARCEL 1.000: the installments (FLAN) of a slip with the CNAB status sent (Enviado when the slip is
     remitted, Remetido when the remittance is undone), the slip's our-number and the bank account of its agreement. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" omit-xml-declaration="yes"/>
  <xsl:template match="/">
    <BusinessContent>
      <CompanyInternalId><xsl:value-of select="/*/FLAN[1]/COMPANYINTERNALID"/></CompanyInternalId>
      <ListOfParcel>
        <xsl:for-each select="/*/FLAN">
          <Parcel>
            <InternalId><xsl:value-of select="INTERNALID"/></InternalId>
            <Status><xsl:value-of select="CNABSTATUS"/></Status>
            <OurNumber><xsl:value-of select="NOSSONUMERO"/></OurNumber>
            <BankCode><xsl:value-of select="NUMBANCO"/></BankCode>
            <AgencyNumber><xsl:value-of select="NUMAGENCIA"/></AgencyNumber>
            <AccountNumber><xsl:value-of select="NROCONTA"/></AccountNumber>
          </Parcel>
        </xsl:for-each>
      </ListOfParcel>
    </BusinessContent>
  </xsl:template>
</xsl:stylesheet>
