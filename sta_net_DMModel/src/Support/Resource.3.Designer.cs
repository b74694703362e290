namespace AlreRen.DataMinerNodes.Model.Support {
    using System;
    
    
    internal partial class Resource {
        
        /// <summary>
        ///   Looks up a localized string similar to Ranking of Categorical Variables.
        /// </summary>
        internal static string ID_InDBFeatureSelection_BestKReport_Categorical {
            get {
                return ResourceManager.GetString("ID_InDBFeatureSelection_BestKReport_Categorical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ranking of Continuous Variables.
        /// </summary>
        internal static string ID_InDBFeatureSelection_BestKReport_Continuous {
            get {
                return ResourceManager.GetString("ID_InDBFeatureSelection_BestKReport_Continuous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importance Plot.
        /// </summary>
        internal static string ID_INDBFEATURESELECTION_IMPORTANCEPLOT_TITLE {
            get {
                return ResourceManager.GetString("ID_INDBFEATURESELECTION_IMPORTANCEPLOT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a grouping variable.
        /// </summary>
        internal static string ID_INDEPENDENTGROUPINGVARIABLE {
            get {
                return ResourceManager.GetString("ID_INDEPENDENTGROUPINGVARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt; Independent vars &gt;.
        /// </summary>
        internal static string ID_INDEPENDENTVAR_TITLE {
            get {
                return ResourceManager.GetString("ID_INDEPENDENTVAR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only continuous Independent variables are selected. Predicted Vs Actual table is not available..
        /// </summary>
        internal static string ID_INTERACTIVEDATAMINERNODEWARNING1 {
            get {
                return ResourceManager.GetString("ID_INTERACTIVEDATAMINERNODEWARNING1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only continuous Regression Grouping Variables are selected. Predicted Vs Actual table is not available..
        /// </summary>
        internal static string ID_INTERACTIVEDATAMINERNODEWARNING2 {
            get {
                return ResourceManager.GetString("ID_INTERACTIVEDATAMINERNODEWARNING2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid variable selection. At least %d Regression Grouping and %d independent variable(s) need to be selected.
        /// </summary>
        internal static string ID_INVALID_VARSEL {
            get {
                return ResourceManager.GetString("ID_INVALID_VARSEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Method.
        /// </summary>
        internal static string ID_LASSO_ALGORITHM {
            get {
                return ResourceManager.GetString("ID_LASSO_ALGORITHM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bundle &amp; Out-of-Bundle.
        /// </summary>
        internal static string ID_LASSO_CAT_BUNDLE {
            get {
                return ResourceManager.GetString("ID_LASSO_CAT_BUNDLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checkcodes.
        /// </summary>
        internal static string ID_LASSO_CHECKCODES {
            get {
                return ResourceManager.GetString("ID_LASSO_CHECKCODES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coefficient Graph.
        /// </summary>
        internal static string ID_LASSO_COEFFGRAPH {
            get {
                return ResourceManager.GetString("ID_LASSO_COEFFGRAPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coefficients.
        /// </summary>
        internal static string ID_LASSO_COEFFICIENTS {
            get {
                return ResourceManager.GetString("ID_LASSO_COEFFICIENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coefficients.
        /// </summary>
        internal static string ID_LASSO_COEFFMATRIX {
            get {
                return ResourceManager.GetString("ID_LASSO_COEFFMATRIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compute Deviance Last Iteration.
        /// </summary>
        internal static string ID_LASSO_COMPDEVIANCE {
            get {
                return ResourceManager.GetString("ID_LASSO_COMPDEVIANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compute Gradient.
        /// </summary>
        internal static string ID_LASSO_COMPGRADIENT {
            get {
                return ResourceManager.GetString("ID_LASSO_COMPGRADIENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compute Predictions Last Iteration.
        /// </summary>
        internal static string ID_LASSO_COMPPREDICTIONS {
            get {
                return ResourceManager.GetString("ID_LASSO_COMPPREDICTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bundle.
        /// </summary>
        internal static string ID_LASSO_CONT_BUNDLE {
            get {
                return ResourceManager.GetString("ID_LASSO_CONT_BUNDLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Covariance Update.
        /// </summary>
        internal static string ID_LASSO_COVARIANCEUPDATE {
            get {
                return ResourceManager.GetString("ID_LASSO_COVARIANCEUPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Design Matrix.
        /// </summary>
        internal static string ID_LASSO_CREATEDESIGNMATRIX {
            get {
                return ResourceManager.GetString("ID_LASSO_CREATEDESIGNMATRIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Design Matrix.
        /// </summary>
        internal static string ID_LASSO_DELETEDESIGNMATRIX {
            get {
                return ResourceManager.GetString("ID_LASSO_DELETEDESIGNMATRIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dependent Variable.
        /// </summary>
        internal static string ID_LASSO_DEPENDENT {
            get {
                return ResourceManager.GetString("ID_LASSO_DEPENDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deviance.
        /// </summary>
        internal static string ID_LASSO_DEV {
            get {
                return ResourceManager.GetString("ID_LASSO_DEV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deviance Graph.
        /// </summary>
        internal static string ID_LASSO_DEVGRAPH {
            get {
                return ResourceManager.GetString("ID_LASSO_DEVGRAPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DF.
        /// </summary>
        internal static string ID_LASSO_DF {
            get {
                return ResourceManager.GetString("ID_LASSO_DF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dot Product of Residuals and Variable.
        /// </summary>
        internal static string ID_LASSO_DOTPRODUCT {
            get {
                return ResourceManager.GetString("ID_LASSO_DOTPRODUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Estimation Method.
        /// </summary>
        internal static string ID_LASSO_ESTMETHOD {
            get {
                return ResourceManager.GetString("ID_LASSO_ESTMETHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fraction Deivance Eplained.
        /// </summary>
        internal static string ID_LASSO_FRACTIONDEV {
            get {
                return ResourceManager.GetString("ID_LASSO_FRACTIONDEV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getcodes.
        /// </summary>
        internal static string ID_LASSO_GETCODES {
            get {
                return ResourceManager.GetString("ID_LASSO_GETCODES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intercept.
        /// </summary>
        internal static string ID_LASSO_INTERCEPT {
            get {
                return ResourceManager.GetString("ID_LASSO_INTERCEPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intercept in Model.
        /// </summary>
        internal static string ID_LASSO_INTERCEPTINMODEL {
            get {
                return ResourceManager.GetString("ID_LASSO_INTERCEPTINMODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invariance Check.
        /// </summary>
        internal static string ID_LASSO_INVARIANTCHECK {
            get {
                return ResourceManager.GetString("ID_LASSO_INVARIANTCHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to L1-Norm.
        /// </summary>
        internal static string ID_LASSO_L1NORM {
            get {
                return ResourceManager.GetString("ID_LASSO_L1NORM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to L1-Norm Graph.
        /// </summary>
        internal static string ID_LASSO_L1NORMGRAPH {
            get {
                return ResourceManager.GetString("ID_LASSO_L1NORMGRAPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lambda.
        /// </summary>
        internal static string ID_LASSO_LAMBDA {
            get {
                return ResourceManager.GetString("ID_LASSO_LAMBDA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lambda Step.
        /// </summary>
        internal static string ID_LASSO_LAMBDASTEP {
            get {
                return ResourceManager.GetString("ID_LASSO_LAMBDASTEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lambda Values.
        /// </summary>
        internal static string ID_LASSO_LAMBDAVALUES {
            get {
                return ResourceManager.GetString("ID_LASSO_LAMBDAVALUES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linear Regression.
        /// </summary>
        internal static string ID_LASSO_LINEARREGRESSION {
            get {
                return ResourceManager.GetString("ID_LASSO_LINEARREGRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logistic Regression.
        /// </summary>
        internal static string ID_LASSO_LOGISTICREGRESSION {
            get {
                return ResourceManager.GetString("ID_LASSO_LOGISTICREGRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loglambda.
        /// </summary>
        internal static string ID_LASSO_LOGLAMBDA {
            get {
                return ResourceManager.GetString("ID_LASSO_LOGLAMBDA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Absolute Gradient:.
        /// </summary>
        internal static string ID_LASSO_MAXIMUM {
            get {
                return ResourceManager.GetString("ID_LASSO_MAXIMUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum.
        /// </summary>
        internal static string ID_LASSO_MINIMUM {
            get {
                return ResourceManager.GetString("ID_LASSO_MINIMUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Coefficients.
        /// </summary>
        internal static string ID_LASSO_MODELCOEFF {
            get {
                return ResourceManager.GetString("ID_LASSO_MODELCOEFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Edf, AIC, AICC.
        /// </summary>
        internal static string ID_LASSO_MODELEDPTHAT {
            get {
                return ResourceManager.GetString("ID_LASSO_MODELEDPTHAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Lambda Edf, AIC, AICC.
        /// </summary>
        internal static string ID_LASSO_MODELLAMBDA {
            get {
                return ResourceManager.GetString("ID_LASSO_MODELLAMBDA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nodel Summary.
        /// </summary>
        internal static string ID_LASSO_MODELSUMMARY {
            get {
                return ResourceManager.GetString("ID_LASSO_MODELSUMMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modified Newton&apos;s Method.
        /// </summary>
        internal static string ID_LASSO_MODIFIEDNEWTON {
            get {
                return ResourceManager.GetString("ID_LASSO_MODIFIEDNEWTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Naive.
        /// </summary>
        internal static string ID_LASSO_NAIVE {
            get {
                return ResourceManager.GetString("ID_LASSO_NAIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Newton&apos;s Method.
        /// </summary>
        internal static string ID_LASSO_NEWTONSMETHOD {
            get {
                return ResourceManager.GetString("ID_LASSO_NEWTONSMETHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Observed.
        /// </summary>
        internal static string ID_LASSO_OBSERVED {
            get {
                return ResourceManager.GetString("ID_LASSO_OBSERVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path Following (Friedman&apos;s, 2008).
        /// </summary>
        internal static string ID_LASSO_PENMETHOD {
            get {
                return ResourceManager.GetString("ID_LASSO_PENMETHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percent Deviance Explained.
        /// </summary>
        internal static string ID_LASSO_PERCENTDEV {
            get {
                return ResourceManager.GetString("ID_LASSO_PERCENTDEV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Predicted .
        /// </summary>
        internal static string ID_LASSO_PREDICTED {
            get {
                return ResourceManager.GetString("ID_LASSO_PREDICTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Predicted Values.
        /// </summary>
        internal static string ID_LASSO_PREDICTEDVALS {
            get {
                return ResourceManager.GetString("ID_LASSO_PREDICTEDVALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regularized path.
        /// </summary>
        internal static string ID_LASSO_REGPATH {
            get {
                return ResourceManager.GetString("ID_LASSO_REGPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scaling Weights.
        /// </summary>
        internal static string ID_LASSO_SCALINGWEIGHTS {
            get {
                return ResourceManager.GetString("ID_LASSO_SCALINGWEIGHTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standardizematrix.
        /// </summary>
        internal static string ID_LASSO_STANDARDIZEMATRIX {
            get {
                return ResourceManager.GetString("ID_LASSO_STANDARDIZEMATRIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total.
        /// </summary>
        internal static string ID_LASSO_TOTALCASES {
            get {
                return ResourceManager.GetString("ID_LASSO_TOTALCASES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Residuals.
        /// </summary>
        internal static string ID_LASSO_UPDATERESIDS {
            get {
                return ResourceManager.GetString("ID_LASSO_UPDATERESIDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lasso Regression.
        /// </summary>
        internal static string ID_LASSOREGRESSION {
            get {
                return ResourceManager.GetString("ID_LASSOREGRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left-Sided.
        /// </summary>
        internal static string ID_LEFTY {
            get {
                return ResourceManager.GetString("ID_LEFTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line Graph of Regression Coefficients.
        /// </summary>
        internal static string ID_LINE {
            get {
                return ResourceManager.GetString("ID_LINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line Patterns.
        /// </summary>
        internal static string ID_LINEPATTERNS {
            get {
                return ResourceManager.GetString("ID_LINEPATTERNS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logistic Regression.
        /// </summary>
        internal static string ID_LOGISTICREGRESSION {
            get {
                return ResourceManager.GetString("ID_LOGISTICREGRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lognormal.
        /// </summary>
        internal static string ID_LOGNORMAL {
            get {
                return ResourceManager.GetString("ID_LOGNORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lower Error.
        /// </summary>
        internal static string ID_LOWERERROR {
            get {
                return ResourceManager.GetString("ID_LOWERERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of non-redundant factors to compute Lift charts can not exceed %d.
        /// </summary>
        internal static string ID_MARS_TOOMANYDEP {
            get {
                return ResourceManager.GetString("ID_MARS_TOOMANYDEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MARS Rules Builder variable selection.
        /// </summary>
        internal static string ID_MARS_VARIABLESELECTION_WARNING {
            get {
                return ResourceManager.GetString("ID_MARS_VARIABLESELECTION_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matrix.
        /// </summary>
        internal static string ID_MATRIX {
            get {
                return ResourceManager.GetString("ID_MATRIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select variable(s) for matrix plot or correlation matrix: .
        /// </summary>
        internal static string ID_MATRIXVARIABLESELECTION {
            get {
                return ResourceManager.GetString("ID_MATRIXVARIABLESELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matrix variable(s) selection .
        /// </summary>
        internal static string ID_MATRIXVARIABLESELECTIONTITLE {
            get {
                return ResourceManager.GetString("ID_MATRIXVARIABLESELECTIONTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max.
        /// </summary>
        internal static string ID_MAX {
            get {
                return ResourceManager.GetString("ID_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement variable.
        /// </summary>
        internal static string ID_MEASUREMENTVARIABLE {
            get {
                return ResourceManager.GetString("ID_MEASUREMENTVARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to current dataset.
        /// </summary>
        internal static string ID_MERGEVARIABLES_SELECTMATCHING_CURRENT {
            get {
                return ResourceManager.GetString("ID_MERGEVARIABLES_SELECTMATCHING_CURRENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to merging dataset.
        /// </summary>
        internal static string ID_MERGEVARIABLES_SELECTMATCHING_MERGE {
            get {
                return ResourceManager.GetString("ID_MERGEVARIABLES_SELECTMATCHING_MERGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a matching variable from current dataset.
        /// </summary>
        internal static string ID_MERGEVARIABLES_SELECTOUTPUT_FILE1 {
            get {
                return ResourceManager.GetString("ID_MERGEVARIABLES_SELECTOUTPUT_FILE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a matching variable from merging dataset.
        /// </summary>
        internal static string ID_MERGEVARIABLES_SELECTOUTPUT_FILE2 {
            get {
                return ResourceManager.GetString("ID_MERGEVARIABLES_SELECTOUTPUT_FILE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DataMiner.
        /// </summary>
        internal static string ID_MESSAGEBOX_TITLE {
            get {
                return ResourceManager.GetString("ID_MESSAGEBOX_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Midpoint.
        /// </summary>
        internal static string ID_MIDPOINT {
            get {
                return ResourceManager.GetString("ID_MIDPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min.
        /// </summary>
        internal static string ID_MIN {
            get {
                return ResourceManager.GetString("ID_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        internal static string ID_MSG_ALL {
            get {
                return ResourceManager.GetString("ID_MSG_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All {0} classes must be present in the data.
        /// </summary>
        internal static string ID_MSG_ALLCLASSES {
            get {
                return ResourceManager.GetString("ID_MSG_ALLCLASSES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max iterations and Tolerance need to be numbers.
        /// </summary>
        internal static string ID_MSG_ITR_MISSING {
            get {
                return ResourceManager.GetString("ID_MSG_ITR_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matrix.
        /// </summary>
        internal static string ID_MSG_MATRIX {
            get {
                return ResourceManager.GetString("ID_MSG_MATRIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Cases.
        /// </summary>
        internal static string ID_MSG_NOCASES {
            get {
                return ResourceManager.GetString("ID_MSG_NOCASES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Computing cross tabulations for child node p1...
        /// </summary>
        internal static string ID_MSG_PROGRESSBAR_CHAID_COMPUTINGCROSSTABFORNODE {
            get {
                return ResourceManager.GetString("ID_MSG_PROGRESSBAR_CHAID_COMPUTINGCROSSTABFORNODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Computing descriptive statistics for p1.
        /// </summary>
        internal static string ID_MSG_PROGRESSBAR_CHAID_COMPUTINGDESCRIPTIVES {
            get {
                return ResourceManager.GetString("ID_MSG_PROGRESSBAR_CHAID_COMPUTINGDESCRIPTIVES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Computing intervals for p1..
        /// </summary>
        internal static string ID_MSG_PROGRESSBAR_CHAID_COMPUTINGINTERVALS {
            get {
                return ResourceManager.GetString("ID_MSG_PROGRESSBAR_CHAID_COMPUTINGINTERVALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting codes for p1...
        /// </summary>
        internal static string ID_MSG_PROGRESSBAR_CHAID_GETTINGCODES {
            get {
                return ResourceManager.GetString("ID_MSG_PROGRESSBAR_CHAID_GETTINGCODES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boosted Tree Classification.
        /// </summary>
        internal static string ID_MSG_SMBBTC {
            get {
                return ResourceManager.GetString("ID_MSG_SMBBTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boosted Tree Regression.
        /// </summary>
        internal static string ID_MSG_SMBBTR {
            get {
                return ResourceManager.GetString("ID_MSG_SMBBTR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cox Regression.
        /// </summary>
        internal static string ID_MSG_SMBCOX {
            get {
                return ResourceManager.GetString("ID_MSG_SMBCOX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linear Regression.
        /// </summary>
        internal static string ID_MSG_SMBLINEAR {
            get {
                return ResourceManager.GetString("ID_MSG_SMBLINEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logistic Regression.
        /// </summary>
        internal static string ID_MSG_SMBLOGISTIC {
            get {
                return ResourceManager.GetString("ID_MSG_SMBLOGISTIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Random Forests Classification.
        /// </summary>
        internal static string ID_MSG_SMBRFC {
            get {
                return ResourceManager.GetString("ID_MSG_SMBRFC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Random Forests Regression.
        /// </summary>
        internal static string ID_MSG_SMBRFR {
            get {
                return ResourceManager.GetString("ID_MSG_SMBRFR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proceeding this operation will deselect all variables, but number of variables allowed for {0} can not exceed {1}..
        /// </summary>
        internal static string ID_MSG_TOTALVARSALLOWED {
            get {
                return ResourceManager.GetString("ID_MSG_TOTALVARSALLOWED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select variables to score, classify, and/or estimate:.
        /// </summary>
        internal static string ID_MSPCDEPLOYMENT_VARSELECTIONDIALOG_LABEL {
            get {
                return ResourceManager.GetString("ID_MSPCDEPLOYMENT_VARSELECTIONDIALOG_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multivariate Statistical Process Control Deployment.
        /// </summary>
        internal static string ID_MSPCDEPLOYMENT_VARSELECTIONDIALOG_TITLE {
            get {
                return ResourceManager.GetString("ID_MSPCDEPLOYMENT_VARSELECTIONDIALOG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Multinomial Code Selection.
        /// </summary>
        internal static string ID_MULTINOMIALCODESELECTION_TITLE {
            get {
                return ResourceManager.GetString("ID_MULTINOMIALCODESELECTION_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Regression.
        /// </summary>
        internal static string ID_MULTIPLEREGRESSION_VARSEL_TITLE {
            get {
                return ResourceManager.GetString("ID_MULTIPLEREGRESSION_VARSEL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anomaly Detection Result.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_ANOMALYDETECTION_RESULT {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_ANOMALYDETECTION_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Variableps.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_CLUSTER_VARIABLE {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_CLUSTER_VARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clustering Result.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_CLUSTERING_RESULT {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_CLUSTERING_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dominant Pair Score.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_DOMINANTPAIR_SCORE {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_DOMINANTPAIR_SCORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dominant Pair Threshold.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_DOMINANTPAIR_THRESHOLD {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_DOMINANTPAIR_THRESHOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dominant Pair Top Score.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_DOMINANTPAIR_TOP_SCORE {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_DOMINANTPAIR_TOP_SCORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filtering Result.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_FILTERING_RESULT {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_FILTERING_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heavy Vicinity Score.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_HEAVYVICINITY_SCORE {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_HEAVYVICINITY_SCORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heavy Vicinity Threshold.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_HEAVYVICINITY_THRESHOLD {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_HEAVYVICINITY_THRESHOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heavy Vicinity Top Score.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_HEAVYVICINITY_TOP_SCORE {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_HEAVYVICINITY_TOP_SCORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_LABEL_NO {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_LABEL_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_LABEL_YES {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_LABEL_YES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Progress.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_PROGRESSBAR_STATUS_MSG {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_PROGRESSBAR_STATUS_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to delete results?.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_RESULT_DELETION_CONFIRMATION_MSG {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_RESULT_DELETION_CONFIRMATION_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result Deletion Confirmation.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_RESULT_DELETION_DLG_TITLE {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_RESULT_DELETION_DLG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Score Variable.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_SCORE_VARIABLE {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_SCORE_VARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scoring Result.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_SCORING_RESULT {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_SCORING_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Star-Clique Score.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_STARCLIQUE_SCORE {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_STARCLIQUE_SCORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Star-Clique Threshold.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_STARCLIQUE_THRESHOLD {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_STARCLIQUE_THRESHOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Star-Clique Top Score.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_STARCLIQUE_TOP_SCORE {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_STARCLIQUE_TOP_SCORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top Score.
        /// </summary>
        internal static string ID_NETWORKANALYTICS_TOP_SCORE {
            get {
                return ResourceManager.GetString("ID_NETWORKANALYTICS_TOP_SCORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NOTE: Step sizes must be numbers.
        ///Please type in a value.
        ///H[j]=A[j]*( (100-A[j])/100 ).
        ///A[j] is either: A[i] (A weight) if its column is blank, 
        ///otherwise its first largest magnitude eigenvector..
        /// </summary>
        internal static string ID_NLE_INISTEPSIZESDLG_NOTE {
            get {
                return ResourceManager.GetString("ID_NLE_INISTEPSIZESDLG_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initial Step Sizes...
        /// </summary>
        internal static string ID_NLE_INISTEPSIZESDLG_TITLE {
            get {
                return ResourceManager.GetString("ID_NLE_INISTEPSIZESDLG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Survival Curve A Values:*.
        /// </summary>
        internal static string ID_NLE_STARTVALUESDLG_A {
            get {
                return ResourceManager.GetString("ID_NLE_STARTVALUESDLG_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Survival Curve B Values:*.
        /// </summary>
        internal static string ID_NLE_STARTVALUESDLG_B {
            get {
                return ResourceManager.GetString("ID_NLE_STARTVALUESDLG_B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Breakpoints:*.
        /// </summary>
        internal static string ID_NLE_STARTVALUESDLG_BREAKPNT {
            get {
                return ResourceManager.GetString("ID_NLE_STARTVALUESDLG_BREAKPNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Constants B0:*.
        /// </summary>
        internal static string ID_NLE_STARTVALUESDLG_CONSTB0 {
            get {
                return ResourceManager.GetString("ID_NLE_STARTVALUESDLG_CONSTB0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Constants C:*.
        /// </summary>
        internal static string ID_NLE_STARTVALUESDLG_CONSTC {
            get {
                return ResourceManager.GetString("ID_NLE_STARTVALUESDLG_CONSTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NOTE: Start values must be numbers.
        /// </summary>
        internal static string ID_NLE_STARTVALUESDLG_NOTE {
            get {
                return ResourceManager.GetString("ID_NLE_STARTVALUESDLG_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Survival Start Values...
        /// </summary>
        internal static string ID_NLE_STARTVALUESDLG_TITLE {
            get {
                return ResourceManager.GetString("ID_NLE_STARTVALUESDLG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Survival Fitting.
        /// </summary>
        internal static string ID_NLE_VARSELECTIONDLG_TITLE {
            get {
                return ResourceManager.GetString("ID_NLE_VARSELECTIONDLG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        internal static string ID_NORMAL {
            get {
                return ResourceManager.GetString("ID_NORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Observed Frequencies.
        /// </summary>
        internal static string ID_OBSERFREQ {
            get {
                return ResourceManager.GetString("ID_OBSERFREQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Observed vs. Predicted.
        /// </summary>
        internal static string ID_OBSERVEDVSPREDICTEDTITLE {
            get {
                return ResourceManager.GetString("ID_OBSERVEDVSPREDICTEDTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset variable.
        /// </summary>
        internal static string ID_OFFSETVARIABLE {
            get {
                return ResourceManager.GetString("ID_OFFSETVARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order of factors in the plot.
        /// </summary>
        internal static string ID_ORDEROFFACTORS {
            get {
                return ResourceManager.GetString("ID_ORDEROFFACTORS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First Variable(s).
        /// </summary>
        internal static string ID_ORDINALDESCRIPTIVESTATISTICS_FIRSTVARIABLELIST {
            get {
                return ResourceManager.GetString("ID_ORDINALDESCRIPTIVESTATISTICS_FIRSTVARIABLELIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ordinal Descriptive Statistics: Variable Selection.
        /// </summary>
        internal static string ID_ORDINALDESCRIPTIVESTATISTICS_VARIABLESELECTION_TITLE {
            get {
                return ResourceManager.GetString("ID_ORDINALDESCRIPTIVESTATISTICS_VARIABLESELECTION_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CCA: Save Case Statistics.
        /// </summary>
        internal static string ID_PCCA_SAVECASESTATISTICS_DLGEDITTITLE {
            get {
                return ResourceManager.GetString("ID_PCCA_SAVECASESTATISTICS_DLGEDITTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Performing Canonical Correlation Analysis: Save Case Statistics.
        /// </summary>
        internal static string ID_PCCA_SAVECASESTATISTICS_DLGTITLE {
            get {
                return ResourceManager.GetString("ID_PCCA_SAVECASESTATISTICS_DLGTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active Cases.
        /// </summary>
        internal static string ID_PCCAACTIVECASES {
            get {
                return ResourceManager.GetString("ID_PCCAACTIVECASES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grouping Variable.
        /// </summary>
        internal static string ID_PCCAGROUPINGVARIABLE {
            get {
                return ResourceManager.GetString("ID_PCCAGROUPINGVARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supplimentry Variables.
        /// </summary>
        internal static string ID_PCCASUPPLIMENTORYVARIABLE {
            get {
                return ResourceManager.GetString("ID_PCCASUPPLIMENTORYVARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to variable(s) for Analysis.
        /// </summary>
        internal static string ID_PCCAVARIABLEFORANALYSIS {
            get {
                return ResourceManager.GetString("ID_PCCAVARIABLEFORANALYSIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NOTE: Please use codes present not in the design PCA score matrix..
        /// </summary>
        internal static string ID_PLSPCANIPALS_SELECTBATCHCODES4SCORE_NOTE {
            get {
                return ResourceManager.GetString("ID_PLSPCANIPALS_SELECTBATCHCODES4SCORE_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NOTE: Please use codes present in the design PCA score matrix..
        /// </summary>
        internal static string ID_PLSPCANIPALS_SELECTBATCHCODES4TRAJECTORY_NOTE {
            get {
                return ResourceManager.GetString("ID_PLSPCANIPALS_SELECTBATCHCODES4TRAJECTORY_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DataMiner PMML Viewer.
        /// </summary>
        internal static string ID_PMML_Enterprise_PMMLSelect_Title {
            get {
                return ResourceManager.GetString("ID_PMML_Enterprise_PMMLSelect_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PMML files|*.pmml.
        /// </summary>
        internal static string ID_PMML_File_PMML_Filter {
            get {
                return ResourceManager.GetString("ID_PMML_File_PMML_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This node enables you to import PMML files.
        /// </summary>
        internal static string ID_PMML_LONGDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_PMML_LONGDESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import PMML.
        /// </summary>
        internal static string ID_PMML_NODENAME {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boosted Model Partial Least Squares.
        /// </summary>
        internal static string ID_PMML_NODENAME_BMPLS {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_BMPLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boosted Tree Classification.
        /// </summary>
        internal static string ID_PMML_NODENAME_BOOSTEDTREECLASSIFICATION {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_BOOSTEDTREECLASSIFICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boosted Tree Regression.
        /// </summary>
        internal static string ID_PMML_NODENAME_BOOSTEDTREEREGRESSION {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_BOOSTEDTREEREGRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generalized Cluster Analysis.
        /// </summary>
        internal static string ID_PMML_NODENAME_GENERALIZEDCLUSTERANALYSIS {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_GENERALIZEDCLUSTERANALYSIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GLM Custom Design Analysis of Variance.
        /// </summary>
        internal static string ID_PMML_NODENAME_GLM_CUSTOMDESIGN_ANOVA {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_GLM_CUSTOMDESIGN_ANOVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GLM Factorial Analysis of Variance.
        /// </summary>
        internal static string ID_PMML_NODENAME_GLM_FACTOR_ANOVA {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_GLM_FACTOR_ANOVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GLM Main Effect Analysis of Variance.
        /// </summary>
        internal static string ID_PMML_NODENAME_GLM_MAIN_EFFECT_ANOVA {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_GLM_MAIN_EFFECT_ANOVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GLM Multiple Regression Analysis of Variance.
        /// </summary>
        internal static string ID_PMML_NODENAME_GLM_MULTIPLEREGRESSION_ANOVA {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_GLM_MULTIPLEREGRESSION_ANOVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GLZ Custom Designe Analysis of Variance.
        /// </summary>
        internal static string ID_PMML_NODENAME_GLZ_CUSTOMDESIGN_ANOVA {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_GLZ_CUSTOMDESIGN_ANOVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GLZ Factorial Analysis of Variance.
        /// </summary>
        internal static string ID_PMML_NODENAME_GLZ_FACTOR_ANOVA {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_GLZ_FACTOR_ANOVA", resourceCulture);
            }
        }
    }
}
