<?xml version="1.0" encoding="utf-8"?>
<!-- PMML tree model (TreeModel, CHAIDModel, ExhaustiveCHAIDModel, BoostTreeModel, RandomForestModel:
     the first tree) to a Java class Model with Input, TreeOutput and Predict(). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" />
  <xsl:variable name="model" select="/*/*[local-name()='TreeModel' or local-name()='CHAIDModel' or local-name()='ExhaustiveCHAIDModel' or local-name()='BoostTreeModel' or local-name()='RandomForestModel'][1]" />

  <xsl:template name="var">
    <xsl:param name="name" />
    <xsl:value-of select="translate($name, ' -.()/', '______')" />
  </xsl:template>

  <xsl:template name="isString">
    <xsl:param name="field" />
    <xsl:if test="/*/*[local-name()='DataDictionary']/*[local-name()='DataField'][@name=$field]/@dataType='string'">yes</xsl:if>
  </xsl:template>

  <xsl:template match="/">
    <xsl:text>// Generated from PMML model "</xsl:text><xsl:value-of select="$model/@modelName" /><xsl:text>"
public class Model
{
	public static class Input
	{
</xsl:text>
    <xsl:for-each select="$model/*[local-name()='MiningSchema']/*[local-name()='MiningField'][not(@usageType='predicted' or @usageType='target')]">
      <xsl:variable name="string"><xsl:call-template name="isString"><xsl:with-param name="field" select="@name" /></xsl:call-template></xsl:variable>
      <xsl:text>		public </xsl:text>
      <xsl:choose><xsl:when test="$string='yes'">String</xsl:when><xsl:otherwise>double</xsl:otherwise></xsl:choose>
      <xsl:text> </xsl:text><xsl:call-template name="var"><xsl:with-param name="name" select="@name" /></xsl:call-template><xsl:text>;
</xsl:text>
    </xsl:for-each>
    <xsl:text>	}

	public static class TreeOutput
	{
		public String Prediction;
	}

	public static TreeOutput Predict(Input vars)
	{
		TreeOutput o = new TreeOutput();
</xsl:text>
    <xsl:apply-templates select="($model//*[local-name()='Node'])[1]">
      <xsl:with-param name="indent" select="'&#9;&#9;'" />
    </xsl:apply-templates>
    <xsl:text>		return o;
	}
}
</xsl:text>
  </xsl:template>

  <xsl:template match="*[local-name()='Node']">
    <xsl:param name="indent" />
    <xsl:value-of select="$indent" /><xsl:text>if (</xsl:text>
    <xsl:apply-templates select="*[local-name()='True' or local-name()='False' or local-name()='SimplePredicate' or local-name()='CompoundPredicate' or local-name()='SimpleSetPredicate']" />
    <xsl:text>)
</xsl:text>
    <xsl:value-of select="$indent" /><xsl:text>{
</xsl:text>
    <xsl:apply-templates select="*[local-name()='Node']">
      <xsl:with-param name="indent" select="concat($indent, '&#9;')" />
    </xsl:apply-templates>
    <xsl:value-of select="$indent" /><xsl:text>	o.Prediction = "</xsl:text><xsl:value-of select="@score" /><xsl:text>";
</xsl:text>
    <xsl:value-of select="$indent" /><xsl:text>	return o;
</xsl:text>
    <xsl:value-of select="$indent" /><xsl:text>}
</xsl:text>
  </xsl:template>

  <xsl:template match="*[local-name()='True']">true</xsl:template>
  <xsl:template match="*[local-name()='False']">false</xsl:template>

  <xsl:template match="*[local-name()='SimplePredicate']">
    <xsl:variable name="v"><xsl:text>vars.</xsl:text><xsl:call-template name="var"><xsl:with-param name="name" select="@field" /></xsl:call-template></xsl:variable>
    <xsl:variable name="string"><xsl:call-template name="isString"><xsl:with-param name="field" select="@field" /></xsl:call-template></xsl:variable>
    <xsl:choose>
      <xsl:when test="@operator='isMissing'"><xsl:choose><xsl:when test="$string='yes'"><xsl:value-of select="$v" /> == null</xsl:when><xsl:otherwise>Double.isNaN(<xsl:value-of select="$v" />)</xsl:otherwise></xsl:choose></xsl:when>
      <xsl:when test="@operator='isNotMissing'"><xsl:choose><xsl:when test="$string='yes'"><xsl:value-of select="$v" /> != null</xsl:when><xsl:otherwise>!Double.isNaN(<xsl:value-of select="$v" />)</xsl:otherwise></xsl:choose></xsl:when>
      <xsl:when test="$string='yes' and @operator='equal'">"<xsl:value-of select="@value" />".equals(<xsl:value-of select="$v" />)</xsl:when>
      <xsl:when test="$string='yes'">!"<xsl:value-of select="@value" />".equals(<xsl:value-of select="$v" />)</xsl:when>
      <xsl:otherwise>
        <xsl:value-of select="$v" />
        <xsl:choose>
          <xsl:when test="@operator='equal'"> == </xsl:when>
          <xsl:when test="@operator='notEqual'"> != </xsl:when>
          <xsl:when test="@operator='lessThan'"> &lt; </xsl:when>
          <xsl:when test="@operator='lessOrEqual'"> &lt;= </xsl:when>
          <xsl:when test="@operator='greaterThan'"> &gt; </xsl:when>
          <xsl:when test="@operator='greaterOrEqual'"> &gt;= </xsl:when>
        </xsl:choose>
        <xsl:value-of select="@value" />
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="*[local-name()='SimpleSetPredicate']">
    <xsl:variable name="v"><xsl:text>vars.</xsl:text><xsl:call-template name="var"><xsl:with-param name="name" select="@field" /></xsl:call-template></xsl:variable>
    <xsl:if test="@booleanOperator='isNotIn'">!</xsl:if>
    <xsl:text>java.util.Arrays.asList("</xsl:text>
    <xsl:value-of select="normalize-space(translate(*[local-name()='Array'], '&quot;', ''))" />
    <xsl:text>".split(" ")).contains(String.valueOf(</xsl:text><xsl:value-of select="$v" /><xsl:text>))</xsl:text>
  </xsl:template>

  <xsl:template match="*[local-name()='CompoundPredicate']">
    <xsl:variable name="op">
      <xsl:choose>
        <xsl:when test="@booleanOperator='or' or @booleanOperator='surrogate'"> || </xsl:when>
        <xsl:when test="@booleanOperator='xor'"> ^ </xsl:when>
        <xsl:otherwise> &amp;&amp; </xsl:otherwise>
      </xsl:choose>
    </xsl:variable>
    <xsl:text>(</xsl:text>
    <xsl:for-each select="*">
      <xsl:if test="position() &gt; 1"><xsl:value-of select="$op" /></xsl:if>
      <xsl:apply-templates select="." />
    </xsl:for-each>
    <xsl:text>)</xsl:text>
  </xsl:template>
</xsl:stylesheet>
