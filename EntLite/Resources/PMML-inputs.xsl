<?xml version="1.0" encoding="utf-8"?>
<!-- The input fields of a PMML model: each active mining field with its type from the DataDictionary. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" />
  <xsl:template match="/">
    <Inputs>
      <xsl:for-each select="/*/*[*[local-name()='MiningSchema']][1]/*[local-name()='MiningSchema']/*[local-name()='MiningField'][not(@usageType='predicted' or @usageType='target' or @usageType='supplementary')]">
        <xsl:variable name="name" select="@name" />
        <xsl:variable name="field" select="/*/*[local-name()='DataDictionary']/*[local-name()='DataField'][@name=$name]" />
        <Input name="{$name}" dataType="{$field/@dataType}" optype="{$field/@optype}">
          <xsl:for-each select="$field/*[local-name()='Value']">
            <Value><xsl:value-of select="@value" /></Value>
          </xsl:for-each>
        </Input>
      </xsl:for-each>
    </Inputs>
  </xsl:template>
</xsl:stylesheet>
