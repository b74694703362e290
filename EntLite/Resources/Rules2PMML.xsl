<?xml version="1.0" encoding="utf-8"?>
<!-- The PMML of a deployed Rules model: the PMML document held in its stored content, as it is. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" />
  <xsl:template match="/">
    <xsl:copy-of select="(//*[local-name()='PMML'])[1]" />
  </xsl:template>
</xsl:stylesheet>
