<?xml version="1.0" encoding="utf-8"?>
<!-- PMML generalized linear model (GeneralizedLinearModel) to a Java class Model: the linear predictor is the
     sum over ParamMatrix of beta times the parameter's predictors (PPMatrix): covariates raised to
     their cell value, factors as 1 when they take the cell's level; a parameter without predictors is
     the intercept; the prediction is the inverse of the model's linkFunction applied to it. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" />
  <xsl:param name="link" select="'inverse'" />
  <xsl:variable name="model" select="/*/*[local-name()='GeneralRegressionModel' or local-name()='GeneralizedLinearModel'][1]" />

  <xsl:template name="var">
    <xsl:param name="name" />
    <xsl:value-of select="translate($name, ' -.()/', '______')" />
  </xsl:template>

  <xsl:template match="/">
    <xsl:variable name="factors" select="$model/*[local-name()='FactorList']/*[local-name()='Predictor']/@name" />
    <xsl:text>// Generated from PMML model "</xsl:text><xsl:value-of select="$model/@modelName" /><xsl:text>"
public class Model
{
	public static class Input
	{
</xsl:text>
    <xsl:for-each select="$model/*[local-name()='MiningSchema']/*[local-name()='MiningField'][not(@usageType='predicted' or @usageType='target')]">
      <xsl:text>		public </xsl:text>
      <xsl:choose><xsl:when test="@name = $factors">String</xsl:when><xsl:otherwise>double</xsl:otherwise></xsl:choose>
      <xsl:text> </xsl:text><xsl:call-template name="var"><xsl:with-param name="name" select="@name" /></xsl:call-template><xsl:text>;
</xsl:text>
    </xsl:for-each>
    <xsl:text>	}

	public static class RegressionOutput
	{
		public double Prediction;
	}

	public static RegressionOutput Predict(Input vars)
	{
		double eta = 0;
</xsl:text>
    <xsl:for-each select="$model/*[local-name()='ParamMatrix']/*[local-name()='PCell']">
      <xsl:variable name="parameter" select="@parameterName" />
      <xsl:text>		eta += </xsl:text><xsl:value-of select="@beta" />
      <xsl:for-each select="$model/*[local-name()='PPMatrix']/*[local-name()='PPCell'][@parameterName=$parameter]">
        <xsl:variable name="v"><xsl:text>vars.</xsl:text><xsl:call-template name="var"><xsl:with-param name="name" select="@predictorName" /></xsl:call-template></xsl:variable>
        <xsl:choose>
          <xsl:when test="@predictorName = $factors"> * ("<xsl:value-of select="@value" />".equals(<xsl:value-of select="$v" />) ? 1 : 0)</xsl:when>
          <xsl:when test="@value = '1'"> * <xsl:value-of select="$v" /></xsl:when>
          <xsl:otherwise> * Math.pow(<xsl:value-of select="$v" />, <xsl:value-of select="@value" />)</xsl:otherwise>
        </xsl:choose>
      </xsl:for-each>
      <xsl:text>; // </xsl:text><xsl:value-of select="$parameter" /><xsl:text>
</xsl:text>
    </xsl:for-each>
    <xsl:text>		RegressionOutput o = new RegressionOutput();
		o.Prediction = </xsl:text>
    <xsl:variable name="f" select="($model/@linkFunction | $model/@link)[1]" />
    <xsl:choose>
      <xsl:when test="$link = 'identity' or not($f) or $f = 'identity'">eta</xsl:when>
      <xsl:when test="$f = 'log'">Math.exp(eta)</xsl:when>
      <xsl:when test="$f = 'logit'">1 / (1 + Math.exp(-eta))</xsl:when>
      <xsl:when test="$f = 'cloglog'">1 - Math.exp(-Math.exp(eta))</xsl:when>
      <xsl:when test="$f = 'loglog'">Math.exp(-Math.exp(-eta))</xsl:when>
      <xsl:when test="$f = 'inverse'">1 / eta</xsl:when>
      <xsl:when test="$f = 'power'">Math.pow(eta, 1 / <xsl:value-of select="$model/@linkParameter" />)</xsl:when>
      <xsl:otherwise>eta</xsl:otherwise>
    </xsl:choose>
    <xsl:text>;
		return o;
	}
}
</xsl:text>
  </xsl:template>
</xsl:stylesheet>
