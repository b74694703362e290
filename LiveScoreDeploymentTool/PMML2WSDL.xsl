<?xml version="1.0" encoding="utf-8"?>
<!-- Turns a model's PMML into the WSDL of a Live Score scoring service. One operation takes the model's
     active fields (MiningSchema) as the request and gives its predicted and output fields back. The
     deployment tool fills in the placeholders after the transform: _[HOST]_ and _[PORT]_ (the service
     address), _[OPERATION]_ (the operation name) and _[MODEL_ID]_ (the model's enterprise address). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:pmml="http://www.dmg.org/PMML-4_1"
    xmlns:wsdl="http://schemas.xmlsoap.org/wsdl/"
    xmlns:soap="http://schemas.xmlsoap.org/wsdl/soap/"
    xmlns:xs="http://www.w3.org/2001/XMLSchema"
    xmlns:tns="urn:livescore"
    exclude-result-prefixes="pmml">
  <xsl:output method="xml" indent="yes" encoding="utf-8"/>

  <!-- PMML of any version: elements are matched by local name -->
  <xsl:variable name="model" select="/*[local-name()='PMML']/*[local-name()!='Header' and local-name()!='DataDictionary'
      and local-name()!='TransformationDictionary' and local-name()!='MiningBuildTask' and local-name()!='Extension'][1]"/>
  <xsl:variable name="dictionary" select="/*[local-name()='PMML']/*[local-name()='DataDictionary']"/>

  <xsl:template name="type">
    <xsl:param name="field"/>
    <xsl:variable name="dataType" select="$dictionary/*[local-name()='DataField'][@name=$field]/@dataType"/>
    <xsl:choose>
      <xsl:when test="$dataType='double' or $dataType='float'">xs:double</xsl:when>
      <xsl:when test="$dataType='integer'">xs:int</xsl:when>
      <xsl:when test="$dataType='boolean'">xs:boolean</xsl:when>
      <xsl:otherwise>xs:string</xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="/">
    <wsdl:definitions name="LiveScore" targetNamespace="urn:livescore">
      <wsdl:documentation>
        <xsl:text>Live Score service for </xsl:text>
        <xsl:value-of select="$model/@modelName"/>
        <xsl:text> (</xsl:text><xsl:value-of select="local-name($model)"/><xsl:text>, </xsl:text>
        <xsl:value-of select="$model/@functionName"/><xsl:text>); model: _[MODEL_ID]_</xsl:text>
      </wsdl:documentation>
      <wsdl:types>
        <xs:schema targetNamespace="urn:livescore" elementFormDefault="qualified">
          <xs:element name="_[OPERATION]_Request">
            <xs:complexType>
              <xs:sequence>
                <xs:element name="ModelID" type="xs:string" fixed="_[MODEL_ID]_"/>
                <xsl:for-each select="$model/*[local-name()='MiningSchema']/*[local-name()='MiningField'][not(@usageType) or @usageType='active']">
                  <xs:element name="{@name}" minOccurs="0">
                    <xsl:attribute name="type">
                      <xsl:call-template name="type"><xsl:with-param name="field" select="@name"/></xsl:call-template>
                    </xsl:attribute>
                  </xs:element>
                </xsl:for-each>
              </xs:sequence>
            </xs:complexType>
          </xs:element>
          <xs:element name="_[OPERATION]_Response">
            <xs:complexType>
              <xs:sequence>
                <xsl:for-each select="$model/*[local-name()='MiningSchema']/*[local-name()='MiningField'][@usageType='predicted' or @usageType='target']">
                  <xs:element name="{@name}">
                    <xsl:attribute name="type">
                      <xsl:call-template name="type"><xsl:with-param name="field" select="@name"/></xsl:call-template>
                    </xsl:attribute>
                  </xs:element>
                </xsl:for-each>
                <xsl:for-each select="$model/*[local-name()='Output']/*[local-name()='OutputField']">
                  <xs:element name="{@name}" type="xs:string"/>
                </xsl:for-each>
              </xs:sequence>
            </xs:complexType>
          </xs:element>
        </xs:schema>
      </wsdl:types>
      <wsdl:message name="_[OPERATION]_Input">
        <wsdl:part name="parameters" element="tns:_[OPERATION]_Request"/>
      </wsdl:message>
      <wsdl:message name="_[OPERATION]_Output">
        <wsdl:part name="parameters" element="tns:_[OPERATION]_Response"/>
      </wsdl:message>
      <wsdl:portType name="LiveScorePortType">
        <wsdl:operation name="_[OPERATION]_">
          <wsdl:input message="tns:_[OPERATION]_Input"/>
          <wsdl:output message="tns:_[OPERATION]_Output"/>
        </wsdl:operation>
      </wsdl:portType>
      <wsdl:binding name="LiveScoreBinding" type="tns:LiveScorePortType">
        <soap:binding style="document" transport="http://schemas.xmlsoap.org/soap/http"/>
        <wsdl:operation name="_[OPERATION]_">
          <soap:operation soapAction="urn:livescore#_[OPERATION]_"/>
          <wsdl:input><soap:body use="literal"/></wsdl:input>
          <wsdl:output><soap:body use="literal"/></wsdl:output>
        </wsdl:operation>
      </wsdl:binding>
      <wsdl:service name="LiveScore">
        <wsdl:port name="LiveScorePort" binding="tns:LiveScoreBinding">
          <soap:address location="http://_[HOST]_:_[PORT]_/LiveScore"/>
        </wsdl:port>
      </wsdl:service>
    </wsdl:definitions>
  </xsl:template>
</xsl:stylesheet>
