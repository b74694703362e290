<?xml version="1.0" encoding="utf-8"?>
<!-- A WSDL 1.1 (document/literal SOAP) description of scoring a PMML model: the request carries the
     model's active fields, the response its predicted field. _[HOST]_, _[PORT]_, _[OPERATION]_ and
     _[MODEL_ID]_ are filled in by the caller. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:wsdl="http://schemas.xmlsoap.org/wsdl/" xmlns:soap="http://schemas.xmlsoap.org/wsdl/soap/"
    xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:tns="urn:enterprise:scoring">
  <xsl:output method="xml" indent="yes" />
  <xsl:variable name="model" select="/*/*[*[local-name()='MiningSchema']][1]" />

  <xsl:template name="xsdType">
    <xsl:param name="name" />
    <xsl:variable name="t" select="/*/*[local-name()='DataDictionary']/*[local-name()='DataField'][@name=$name]/@dataType" />
    <xsl:choose>
      <xsl:when test="$t='string'">xs:string</xsl:when>
      <xsl:when test="$t='integer'">xs:int</xsl:when>
      <xsl:when test="$t='boolean'">xs:boolean</xsl:when>
      <xsl:otherwise>xs:double</xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="/">
    <wsdl:definitions name="Scoring" targetNamespace="urn:enterprise:scoring">
      <wsdl:documentation>Model _[MODEL_ID]_</wsdl:documentation>
      <wsdl:types>
        <xs:schema targetNamespace="urn:enterprise:scoring" elementFormDefault="qualified">
          <xs:element name="_[OPERATION]_Request">
            <xs:complexType><xs:sequence>
              <xsl:for-each select="$model/*[local-name()='MiningSchema']/*[local-name()='MiningField'][not(@usageType='predicted' or @usageType='target')]">
                <xs:element name="{translate(@name, ' ', '_')}" minOccurs="0">
                  <xsl:attribute name="type"><xsl:call-template name="xsdType"><xsl:with-param name="name" select="@name" /></xsl:call-template></xsl:attribute>
                </xs:element>
              </xsl:for-each>
            </xs:sequence></xs:complexType>
          </xs:element>
          <xs:element name="_[OPERATION]_Response">
            <xs:complexType><xs:sequence>
              <xsl:for-each select="$model/*[local-name()='MiningSchema']/*[local-name()='MiningField'][@usageType='predicted' or @usageType='target']">
                <xs:element name="{translate(@name, ' ', '_')}">
                  <xsl:attribute name="type"><xsl:call-template name="xsdType"><xsl:with-param name="name" select="@name" /></xsl:call-template></xsl:attribute>
                </xs:element>
              </xsl:for-each>
            </xs:sequence></xs:complexType>
          </xs:element>
        </xs:schema>
      </wsdl:types>
      <wsdl:message name="_[OPERATION]_Input"><wsdl:part name="parameters" element="tns:_[OPERATION]_Request" /></wsdl:message>
      <wsdl:message name="_[OPERATION]_Output"><wsdl:part name="parameters" element="tns:_[OPERATION]_Response" /></wsdl:message>
      <wsdl:portType name="ScoringPortType">
        <wsdl:operation name="_[OPERATION]_">
          <wsdl:input message="tns:_[OPERATION]_Input" />
          <wsdl:output message="tns:_[OPERATION]_Output" />
        </wsdl:operation>
      </wsdl:portType>
      <wsdl:binding name="ScoringBinding" type="tns:ScoringPortType">
        <soap:binding style="document" transport="http://schemas.xmlsoap.org/soap/http" />
        <wsdl:operation name="_[OPERATION]_">
          <soap:operation soapAction="urn:enterprise:scoring/_[OPERATION]_" />
          <wsdl:input><soap:body use="literal" /></wsdl:input>
          <wsdl:output><soap:body use="literal" /></wsdl:output>
        </wsdl:operation>
      </wsdl:binding>
      <wsdl:service name="ScoringService">
        <wsdl:port name="ScoringPort" binding="tns:ScoringBinding">
          <soap:address location="http://_[HOST]_:_[PORT]_/score" />
        </wsdl:port>
      </wsdl:service>
    </wsdl:definitions>
  </xsl:template>
</xsl:stylesheet>
