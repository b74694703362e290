namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class RBMD_GLMMultipleRegression {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal RBMD_GLMMultipleRegression() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_GLMMultipleRegression", typeof(RBMD_GLMMultipleRegression).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AdjustMeans_DESCRIPTION {
            get {
                return ResourceManager.GetString("AdjustMeans_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AdjustMeans_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AdjustMeans_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AdjustMeans_ORDER {
            get {
                return ResourceManager.GetString("AdjustMeans_ORDER", resourceCulture);
            }
        }
        
        public static string AdjustMeans_STRUCTURE {
            get {
                return ResourceManager.GetString("AdjustMeans_STRUCTURE", resourceCulture);
            }
        }

        public static string AllEffectGraphDisplay_DESCRIPTION {
            get {
                return ResourceManager.GetString("AllEffectGraphDisplay_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AllEffectGraphDisplay_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AllEffectGraphDisplay_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AllEffectGraphDisplay_ORDER {
            get {
                return ResourceManager.GetString("AllEffectGraphDisplay_ORDER", resourceCulture);
            }
        }
        
        public static string AllEffectGraphDisplay_STRUCTURE {
            get {
                return ResourceManager.GetString("AllEffectGraphDisplay_STRUCTURE", resourceCulture);
            }
        }

        public static string AllEffectLSM_DESCRIPTION {
            get {
                return ResourceManager.GetString("AllEffectLSM_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AllEffectLSM_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AllEffectLSM_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AllEffectLSM_ORDER {
            get {
                return ResourceManager.GetString("AllEffectLSM_ORDER", resourceCulture);
            }
        }
        
        public static string AllEffectLSM_STRUCTURE {
            get {
                return ResourceManager.GetString("AllEffectLSM_STRUCTURE", resourceCulture);
            }
        }

        public static string AllEffects_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AllEffects_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AllEffects_ORDER {
            get {
                return ResourceManager.GetString("AllEffects_ORDER", resourceCulture);
            }
        }
        
        public static string AllEffects_STRUCTURE {
            get {
                return ResourceManager.GetString("AllEffects_STRUCTURE", resourceCulture);
            }
        }

        public static string AllEffectsGraph_DESCRIPTION {
            get {
                return ResourceManager.GetString("AllEffectsGraph_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AllEffectsGraph_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AllEffectsGraph_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AllEffectsGraph_ORDER {
            get {
                return ResourceManager.GetString("AllEffectsGraph_ORDER", resourceCulture);
            }
        }
        
        public static string AllEffectsGraph_STRUCTURE {
            get {
                return ResourceManager.GetString("AllEffectsGraph_STRUCTURE", resourceCulture);
            }
        }

        public static string AllEffectSpreadsheetDisplay_DESCRIPTION {
            get {
                return ResourceManager.GetString("AllEffectSpreadsheetDisplay_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AllEffectSpreadsheetDisplay_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AllEffectSpreadsheetDisplay_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AllEffectSpreadsheetDisplay_ORDER {
            get {
                return ResourceManager.GetString("AllEffectSpreadsheetDisplay_ORDER", resourceCulture);
            }
        }
        
        public static string AllEffectSpreadsheetDisplay_STRUCTURE {
            get {
                return ResourceManager.GetString("AllEffectSpreadsheetDisplay_STRUCTURE", resourceCulture);
            }
        }

        public static string AllEffectUnweighted_DESCRIPTION {
            get {
                return ResourceManager.GetString("AllEffectUnweighted_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AllEffectUnweighted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AllEffectUnweighted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AllEffectUnweighted_ORDER {
            get {
                return ResourceManager.GetString("AllEffectUnweighted_ORDER", resourceCulture);
            }
        }
        
        public static string AllEffectUnweighted_STRUCTURE {
            get {
                return ResourceManager.GetString("AllEffectUnweighted_STRUCTURE", resourceCulture);
            }
        }

        public static string AllEffectWeighted_DESCRIPTION {
            get {
                return ResourceManager.GetString("AllEffectWeighted_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AllEffectWeighted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AllEffectWeighted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AllEffectWeighted_ORDER {
            get {
                return ResourceManager.GetString("AllEffectWeighted_ORDER", resourceCulture);
            }
        }
        
        public static string AllEffectWeighted_STRUCTURE {
            get {
                return ResourceManager.GetString("AllEffectWeighted_STRUCTURE", resourceCulture);
            }
        }

        public static string AllMarginTablesLSM_DESCRIPTION {
            get {
                return ResourceManager.GetString("AllMarginTablesLSM_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AllMarginTablesLSM_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AllMarginTablesLSM_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AllMarginTablesLSM_ORDER {
            get {
                return ResourceManager.GetString("AllMarginTablesLSM_ORDER", resourceCulture);
            }
        }
        
        public static string AllMarginTablesLSM_STRUCTURE {
            get {
                return ResourceManager.GetString("AllMarginTablesLSM_STRUCTURE", resourceCulture);
            }
        }

        public static string AllMarginTablesUnWeighted_DESCRIPTION {
            get {
                return ResourceManager.GetString("AllMarginTablesUnWeighted_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AllMarginTablesUnWeighted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AllMarginTablesUnWeighted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AllMarginTablesUnWeighted_ORDER {
            get {
                return ResourceManager.GetString("AllMarginTablesUnWeighted_ORDER", resourceCulture);
            }
        }
        
        public static string AllMarginTablesUnWeighted_STRUCTURE {
            get {
                return ResourceManager.GetString("AllMarginTablesUnWeighted_STRUCTURE", resourceCulture);
            }
        }

        public static string AllMarginTablesWeighted_DESCRIPTION {
            get {
                return ResourceManager.GetString("AllMarginTablesWeighted_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AllMarginTablesWeighted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AllMarginTablesWeighted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AllMarginTablesWeighted_ORDER {
            get {
                return ResourceManager.GetString("AllMarginTablesWeighted_ORDER", resourceCulture);
            }
        }
        
        public static string AllMarginTablesWeighted_STRUCTURE {
            get {
                return ResourceManager.GetString("AllMarginTablesWeighted_STRUCTURE", resourceCulture);
            }
        }

        public static string AnalysisAndCrossValidationSamples_DESCRIPTION {
            get {
                return ResourceManager.GetString("AnalysisAndCrossValidationSamples_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AnalysisAndCrossValidationSamples_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AnalysisAndCrossValidationSamples_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AnalysisAndCrossValidationSamples_ORDER {
            get {
                return ResourceManager.GetString("AnalysisAndCrossValidationSamples_ORDER", resourceCulture);
            }
        }
        
        public static string AnalysisAndCrossValidationSamples_STRUCTURE {
            get {
                return ResourceManager.GetString("AnalysisAndCrossValidationSamples_STRUCTURE", resourceCulture);
            }
        }

        public static string AnalysisSample_DESCRIPTION {
            get {
                return ResourceManager.GetString("AnalysisSample_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AnalysisSample_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AnalysisSample_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AnalysisSample_ORDER {
            get {
                return ResourceManager.GetString("AnalysisSample_ORDER", resourceCulture);
            }
        }
        
        public static string AnalysisSample_STRUCTURE {
            get {
                return ResourceManager.GetString("AnalysisSample_STRUCTURE", resourceCulture);
            }
        }
        
        public static string AssumptionVariances_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AssumptionVariances_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AssumptionVariances_ORDER {
            get {
                return ResourceManager.GetString("AssumptionVariances_ORDER", resourceCulture);
            }
        }
        
        public static string AssumptionVariances_STRUCTURE {
            get {
                return ResourceManager.GetString("AssumptionVariances_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BarPlots_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BarPlots_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BarPlots_ORDER {
            get {
                return ResourceManager.GetString("BarPlots_ORDER", resourceCulture);
            }
        }
        
        public static string BarPlots_STRUCTURE {
            get {
                return ResourceManager.GetString("BarPlots_STRUCTURE", resourceCulture);
            }
        }

        public static string BetweenEffectDisplay_DESCRIPTION {
            get {
                return ResourceManager.GetString("BetweenEffectDisplay_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string BetweenEffectDisplay_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BetweenEffectDisplay_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BetweenEffectDisplay_ORDER {
            get {
                return ResourceManager.GetString("BetweenEffectDisplay_ORDER", resourceCulture);
            }
        }
        
        public static string BetweenEffectDisplay_STRUCTURE {
            get {
                return ResourceManager.GetString("BetweenEffectDisplay_STRUCTURE", resourceCulture);
            }
        }

        public static string BetweenError_DESCRIPTION {
            get {
                return ResourceManager.GetString("BetweenError_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string BetweenError_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BetweenError_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BetweenError_ORDER {
            get {
                return ResourceManager.GetString("BetweenError_ORDER", resourceCulture);
            }
        }
        
        public static string BetweenError_STRUCTURE {
            get {
                return ResourceManager.GetString("BetweenError_STRUCTURE", resourceCulture);
            }
        }

        public static string BetweenWithinPooled_DESCRIPTION {
            get {
                return ResourceManager.GetString("BetweenWithinPooled_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string BetweenWithinPooled_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BetweenWithinPooled_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BetweenWithinPooled_ORDER {
            get {
                return ResourceManager.GetString("BetweenWithinPooled_ORDER", resourceCulture);
            }
        }
        
        public static string BetweenWithinPooled_STRUCTURE {
            get {
                return ResourceManager.GetString("BetweenWithinPooled_STRUCTURE", resourceCulture);
            }
        }

        public static string Bonferroni_DESCRIPTION {
            get {
                return ResourceManager.GetString("Bonferroni_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Bonferroni_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Bonferroni_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Bonferroni_ORDER {
            get {
                return ResourceManager.GetString("Bonferroni_ORDER", resourceCulture);
            }
        }
        
        public static string Bonferroni_STRUCTURE {
            get {
                return ResourceManager.GetString("Bonferroni_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BoxMTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BoxMTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BoxMTest_ORDER {
            get {
                return ResourceManager.GetString("BoxMTest_ORDER", resourceCulture);
            }
        }
        
        public static string BoxMTest_STRUCTURE {
            get {
                return ResourceManager.GetString("BoxMTest_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CaseRes_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CaseRes_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CaseRes_ORDER {
            get {
                return ResourceManager.GetString("CaseRes_ORDER", resourceCulture);
            }
        }
        
        public static string CaseRes_STRUCTURE {
            get {
                return ResourceManager.GetString("CaseRes_STRUCTURE", resourceCulture);
            }
        }

        public static string CategoricalFactorIndexComps_DESCRIPTION {
            get {
                return ResourceManager.GetString("CategoricalFactorIndexComps_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CategoricalFactorIndexComps_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategoricalFactorIndexComps_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CategoricalFactorIndexComps_ORDER {
            get {
                return ResourceManager.GetString("CategoricalFactorIndexComps_ORDER", resourceCulture);
            }
        }
        
        public static string CategoricalFactorIndexComps_STRUCTURE {
            get {
                return ResourceManager.GetString("CategoricalFactorIndexComps_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CategoricalFactorIndexProfiler_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategoricalFactorIndexProfiler_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CategoricalFactorIndexProfiler_ORDER {
            get {
                return ResourceManager.GetString("CategoricalFactorIndexProfiler_ORDER", resourceCulture);
            }
        }
        
        public static string CategoricalFactorIndexProfiler_STRUCTURE {
            get {
                return ResourceManager.GetString("CategoricalFactorIndexProfiler_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CategoricalVariableAssumption_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategoricalVariableAssumption_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CategoricalVariableAssumption_ORDER {
            get {
                return ResourceManager.GetString("CategoricalVariableAssumption_ORDER", resourceCulture);
            }
        }
        
        public static string CategoricalVariableAssumption_STRUCTURE {
            get {
                return ResourceManager.GetString("CategoricalVariableAssumption_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CCHB_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CCHB_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CCHB_ORDER {
            get {
                return ResourceManager.GetString("CCHB_ORDER", resourceCulture);
            }
        }
        
        public static string CCHB_STRUCTURE {
            get {
                return ResourceManager.GetString("CCHB_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CellStatistics_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CellStatistics_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CellStatistics_ORDER {
            get {
                return ResourceManager.GetString("CellStatistics_ORDER", resourceCulture);
            }
        }
        
        public static string CellStatistics_STRUCTURE {
            get {
                return ResourceManager.GetString("CellStatistics_STRUCTURE", resourceCulture);
            }
        }

        public static string CGCellNumber_DESCRIPTION {
            get {
                return ResourceManager.GetString("CGCellNumber_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CGCellNumber_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CGCellNumber_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CGCellNumber_ORDER {
            get {
                return ResourceManager.GetString("CGCellNumber_ORDER", resourceCulture);
            }
        }
        
        public static string CGCellNumber_STRUCTURE {
            get {
                return ResourceManager.GetString("CGCellNumber_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Coefficient_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Coefficient_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Coefficient_ORDER {
            get {
                return ResourceManager.GetString("Coefficient_ORDER", resourceCulture);
            }
        }
        
        public static string Coefficient_STRUCTURE {
            get {
                return ResourceManager.GetString("Coefficient_STRUCTURE", resourceCulture);
            }
        }

        public static string ComputeLS_DESCRIPTION {
            get {
                return ResourceManager.GetString("ComputeLS_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ComputeLS_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ComputeLS_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ComputeLS_ORDER {
            get {
                return ResourceManager.GetString("ComputeLS_ORDER", resourceCulture);
            }
        }
        
        public static string ComputeLS_STRUCTURE {
            get {
                return ResourceManager.GetString("ComputeLS_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ComputeTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ComputeTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ComputeTest_ORDER {
            get {
                return ResourceManager.GetString("ComputeTest_ORDER", resourceCulture);
            }
        }
        
        public static string ComputeTest_STRUCTURE {
            get {
                return ResourceManager.GetString("ComputeTest_STRUCTURE", resourceCulture);
            }
        }

        public static string ConfidenceInterval_DESCRIPTION {
            get {
                return ResourceManager.GetString("ConfidenceInterval_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ConfidenceInterval_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ConfidenceInterval_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ConfidenceInterval_ORDER {
            get {
                return ResourceManager.GetString("ConfidenceInterval_ORDER", resourceCulture);
            }
        }
        
        public static string ConfidenceInterval_STRUCTURE {
            get {
                return ResourceManager.GetString("ConfidenceInterval_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ConfidenceLimit_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ConfidenceLimit_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ConfidenceLimit_MAX {
            get {
                return ResourceManager.GetString("ConfidenceLimit_MAX", resourceCulture);
            }
        }
        
        public static string ConfidenceLimit_MIN {
            get {
                return ResourceManager.GetString("ConfidenceLimit_MIN", resourceCulture);
            }
        }
        
        public static string ConfidenceLimit_ORDER {
            get {
                return ResourceManager.GetString("ConfidenceLimit_ORDER", resourceCulture);
            }
        }
        
        public static string ConfidenceLimit_STRUCTURE {
            get {
                return ResourceManager.GetString("ConfidenceLimit_STRUCTURE", resourceCulture);
            }
        }

        public static string ContrastSeparately_DESCRIPTION {
            get {
                return ResourceManager.GetString("ContrastSeparately_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ContrastSeparately_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ContrastSeparately_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ContrastSeparately_ORDER {
            get {
                return ResourceManager.GetString("ContrastSeparately_ORDER", resourceCulture);
            }
        }
        
        public static string ContrastSeparately_STRUCTURE {
            get {
                return ResourceManager.GetString("ContrastSeparately_STRUCTURE", resourceCulture);
            }
        }

        public static string ContrastTogether_DESCRIPTION {
            get {
                return ResourceManager.GetString("ContrastTogether_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ContrastTogether_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ContrastTogether_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ContrastTogether_ORDER {
            get {
                return ResourceManager.GetString("ContrastTogether_ORDER", resourceCulture);
            }
        }
        
        public static string ContrastTogether_STRUCTURE {
            get {
                return ResourceManager.GetString("ContrastTogether_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Correlations_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Correlations_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Correlations_ORDER {
            get {
                return ResourceManager.GetString("Correlations_ORDER", resourceCulture);
            }
        }
        
        public static string Correlations_STRUCTURE {
            get {
                return ResourceManager.GetString("Correlations_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CorrelationsInv_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CorrelationsInv_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CorrelationsInv_ORDER {
            get {
                return ResourceManager.GetString("CorrelationsInv_ORDER", resourceCulture);
            }
        }
        
        public static string CorrelationsInv_STRUCTURE {
            get {
                return ResourceManager.GetString("CorrelationsInv_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Cov_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Cov_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Cov_ORDER {
            get {
                return ResourceManager.GetString("Cov_ORDER", resourceCulture);
            }
        }
        
        public static string Cov_STRUCTURE {
            get {
                return ResourceManager.GetString("Cov_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Covariance_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Covariance_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Covariance_ORDER {
            get {
                return ResourceManager.GetString("Covariance_ORDER", resourceCulture);
            }
        }
        
        public static string Covariance_STRUCTURE {
            get {
                return ResourceManager.GetString("Covariance_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CovarianceInv_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CovarianceInv_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CovarianceInv_ORDER {
            get {
                return ResourceManager.GetString("CovarianceInv_ORDER", resourceCulture);
            }
        }
        
        public static string CovarianceInv_STRUCTURE {
            get {
                return ResourceManager.GetString("CovarianceInv_STRUCTURE", resourceCulture);
            }
        }

        public static string CovariateMeans_DESCRIPTION {
            get {
                return ResourceManager.GetString("CovariateMeans_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CovariateMeans_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CovariateMeans_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CovariateMeans_ORDER {
            get {
                return ResourceManager.GetString("CovariateMeans_ORDER", resourceCulture);
            }
        }
        
        public static string CovariateMeans_STRUCTURE {
            get {
                return ResourceManager.GetString("CovariateMeans_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CPP_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CPP_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CPP_ORDER {
            get {
                return ResourceManager.GetString("CPP_ORDER", resourceCulture);
            }
        }
        
        public static string CPP_STRUCTURE {
            get {
                return ResourceManager.GetString("CPP_STRUCTURE", resourceCulture);
            }
        }

        public static string CriticalRangeCheck_DESCRIPTION {
            get {
                return ResourceManager.GetString("CriticalRangeCheck_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CriticalRangeCheck_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CriticalRangeCheck_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CriticalRangeCheck_ORDER {
            get {
                return ResourceManager.GetString("CriticalRangeCheck_ORDER", resourceCulture);
            }
        }
        
        public static string CriticalRangeCheck_STRUCTURE {
            get {
                return ResourceManager.GetString("CriticalRangeCheck_STRUCTURE", resourceCulture);
            }
        }

        public static string CriticalRangeValue_DESCRIPTION {
            get {
                return ResourceManager.GetString("CriticalRangeValue_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CriticalRangeValue_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CriticalRangeValue_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CriticalRangeValue_ORDER {
            get {
                return ResourceManager.GetString("CriticalRangeValue_ORDER", resourceCulture);
            }
        }
        
        public static string CriticalRangeValue_STRUCTURE {
            get {
                return ResourceManager.GetString("CriticalRangeValue_STRUCTURE", resourceCulture);
            }
        }

        public static string CritRanges1_DESCRIPTION {
            get {
                return ResourceManager.GetString("CritRanges1_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CritRanges1_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CritRanges1_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CritRanges1_ORDER {
            get {
                return ResourceManager.GetString("CritRanges1_ORDER", resourceCulture);
            }
        }
        
        public static string CritRanges1_STRUCTURE {
            get {
                return ResourceManager.GetString("CritRanges1_STRUCTURE", resourceCulture);
            }
        }

        public static string CritRanges2_DESCRIPTION {
            get {
                return ResourceManager.GetString("CritRanges2_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CritRanges2_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CritRanges2_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CritRanges2_ORDER {
            get {
                return ResourceManager.GetString("CritRanges2_ORDER", resourceCulture);
            }
        }
        
        public static string CritRanges2_STRUCTURE {
            get {
                return ResourceManager.GetString("CritRanges2_STRUCTURE", resourceCulture);
            }
        }

        public static string CrossValidation_DESCRIPTION {
            get {
                return ResourceManager.GetString("CrossValidation_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CrossValidation_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CrossValidation_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CrossValidation_ORDER {
            get {
                return ResourceManager.GetString("CrossValidation_ORDER", resourceCulture);
            }
        }
        
        public static string CrossValidation_STRUCTURE {
            get {
                return ResourceManager.GetString("CrossValidation_STRUCTURE", resourceCulture);
            }
        }

        public static string CrossValidationSample_DESCRIPTION {
            get {
                return ResourceManager.GetString("CrossValidationSample_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CrossValidationSample_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CrossValidationSample_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CrossValidationSample_ORDER {
            get {
                return ResourceManager.GetString("CrossValidationSample_ORDER", resourceCulture);
            }
        }
        
        public static string CrossValidationSample_STRUCTURE {
            get {
                return ResourceManager.GetString("CrossValidationSample_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CSharp_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CSharp_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CSharp_ORDER {
            get {
                return ResourceManager.GetString("CSharp_ORDER", resourceCulture);
            }
        }
        
        public static string CSharp_STRUCTURE {
            get {
                return ResourceManager.GetString("CSharp_STRUCTURE", resourceCulture);
            }
        }

        public static string CurvatureParametersS_DESCRIPTION {
            get {
                return ResourceManager.GetString("CurvatureParametersS_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CurvatureParametersS_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CurvatureParametersS_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CurvatureParametersS_ORDER {
            get {
                return ResourceManager.GetString("CurvatureParametersS_ORDER", resourceCulture);
            }
        }
        
        public static string CurvatureParametersS_STRUCTURE {
            get {
                return ResourceManager.GetString("CurvatureParametersS_STRUCTURE", resourceCulture);
            }
        }

        public static string CurvatureParametersT_DESCRIPTION {
            get {
                return ResourceManager.GetString("CurvatureParametersT_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CurvatureParametersT_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CurvatureParametersT_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CurvatureParametersT_ORDER {
            get {
                return ResourceManager.GetString("CurvatureParametersT_ORDER", resourceCulture);
            }
        }
        
        public static string CurvatureParametersT_STRUCTURE {
            get {
                return ResourceManager.GetString("CurvatureParametersT_STRUCTURE", resourceCulture);
            }
        }

        public static string CustomDesign_DESCRIPTION {
            get {
                return ResourceManager.GetString("CustomDesign_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CustomDesign_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CustomDesign_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CustomDesign_ORDER {
            get {
                return ResourceManager.GetString("CustomDesign_ORDER", resourceCulture);
            }
        }
        
        public static string CustomDesign_STRUCTURE {
            get {
                return ResourceManager.GetString("CustomDesign_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DenomSynth_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DenomSynth_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DenomSynth_ORDER {
            get {
                return ResourceManager.GetString("DenomSynth_ORDER", resourceCulture);
            }
        }
        
        public static string DenomSynth_STRUCTURE {
            get {
                return ResourceManager.GetString("DenomSynth_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DependentIndexProfiler_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DependentIndexProfiler_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DependentIndexProfiler_ORDER {
            get {
                return ResourceManager.GetString("DependentIndexProfiler_ORDER", resourceCulture);
            }
        }
        
        public static string DependentIndexProfiler_STRUCTURE {
            get {
                return ResourceManager.GetString("DependentIndexProfiler_STRUCTURE", resourceCulture);
            }
        }

        public static string DependentVariablesForProfiler_DESCRIPTION {
            get {
                return ResourceManager.GetString("DependentVariablesForProfiler_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string DependentVariablesForProfiler_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DependentVariablesForProfiler_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DependentVariablesForProfiler_ORDER {
            get {
                return ResourceManager.GetString("DependentVariablesForProfiler_ORDER", resourceCulture);
            }
        }
        
        public static string DependentVariablesForProfiler_STRUCTURE {
            get {
                return ResourceManager.GetString("DependentVariablesForProfiler_STRUCTURE", resourceCulture);
            }
        }

        public static string DependentVariablesForResiduals_DESCRIPTION {
            get {
                return ResourceManager.GetString("DependentVariablesForResiduals_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string DependentVariablesForResiduals_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DependentVariablesForResiduals_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DependentVariablesForResiduals_ORDER {
            get {
                return ResourceManager.GetString("DependentVariablesForResiduals_ORDER", resourceCulture);
            }
        }
        
        public static string DependentVariablesForResiduals_STRUCTURE {
            get {
                return ResourceManager.GetString("DependentVariablesForResiduals_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DesignTerms_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DesignTerms_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DesignTerms_ORDER {
            get {
                return ResourceManager.GetString("DesignTerms_ORDER", resourceCulture);
            }
        }
        
        public static string DesignTerms_STRUCTURE {
            get {
                return ResourceManager.GetString("DesignTerms_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DesignTermsMatrix_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DesignTermsMatrix_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DesignTermsMatrix_ORDER {
            get {
                return ResourceManager.GetString("DesignTermsMatrix_ORDER", resourceCulture);
            }
        }
        
        public static string DesignTermsMatrix_STRUCTURE {
            get {
                return ResourceManager.GetString("DesignTermsMatrix_STRUCTURE", resourceCulture);
            }
        }

        public static string DesirabilityHighValues_DESCRIPTION {
            get {
                return ResourceManager.GetString("DesirabilityHighValues_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string DesirabilityHighValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DesirabilityHighValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DesirabilityHighValues_ORDER {
            get {
                return ResourceManager.GetString("DesirabilityHighValues_ORDER", resourceCulture);
            }
        }
        
        public static string DesirabilityHighValues_STRUCTURE {
            get {
                return ResourceManager.GetString("DesirabilityHighValues_STRUCTURE", resourceCulture);
            }
        }

        public static string DesirabilityLowValues_DESCRIPTION {
            get {
                return ResourceManager.GetString("DesirabilityLowValues_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string DesirabilityLowValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DesirabilityLowValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DesirabilityLowValues_ORDER {
            get {
                return ResourceManager.GetString("DesirabilityLowValues_ORDER", resourceCulture);
            }
        }
        
        public static string DesirabilityLowValues_STRUCTURE {
            get {
                return ResourceManager.GetString("DesirabilityLowValues_STRUCTURE", resourceCulture);
            }
        }

        public static string DesirabilityMedValues_DESCRIPTION {
            get {
                return ResourceManager.GetString("DesirabilityMedValues_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string DesirabilityMedValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DesirabilityMedValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DesirabilityMedValues_ORDER {
            get {
                return ResourceManager.GetString("DesirabilityMedValues_ORDER", resourceCulture);
            }
        }
        
        public static string DesirabilityMedValues_STRUCTURE {
            get {
                return ResourceManager.GetString("DesirabilityMedValues_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Detrended_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Detrended_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Detrended_ORDER {
            get {
                return ResourceManager.GetString("Detrended_ORDER", resourceCulture);
            }
        }
        
        public static string Detrended_STRUCTURE {
            get {
                return ResourceManager.GetString("Detrended_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DetrNormPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DetrNormPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DetrNormPlot_ORDER {
            get {
                return ResourceManager.GetString("DetrNormPlot_ORDER", resourceCulture);
            }
        }
        
        public static string DetrNormPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("DetrNormPlot_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DevSSCP_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DevSSCP_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DevSSCP_ORDER {
            get {
                return ResourceManager.GetString("DevSSCP_ORDER", resourceCulture);
            }
        }
        
        public static string DevSSCP_STRUCTURE {
            get {
                return ResourceManager.GetString("DevSSCP_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DevSSCPInv_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DevSSCPInv_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DevSSCPInv_ORDER {
            get {
                return ResourceManager.GetString("DevSSCPInv_ORDER", resourceCulture);
            }
        }
        
        public static string DevSSCPInv_STRUCTURE {
            get {
                return ResourceManager.GetString("DevSSCPInv_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DfValue_DESCRIPTION {
            get {
                return ResourceManager.GetString("DfValue_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string DfValue_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DfValue_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DfValue_ORDER {
            get {
                return ResourceManager.GetString("DfValue_ORDER", resourceCulture);
            }
        }
        
        public static string DfValue_STRUCTURE {
            get {
                return ResourceManager.GetString("DfValue_STRUCTURE", resourceCulture);
            }
        }

        public static string DisplayLSM_DESCRIPTION {
            get {
                return ResourceManager.GetString("DisplayLSM_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string DisplayLSM_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DisplayLSM_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DisplayLSM_ORDER {
            get {
                return ResourceManager.GetString("DisplayLSM_ORDER", resourceCulture);
            }
        }
        
        public static string DisplayLSM_STRUCTURE {
            get {
                return ResourceManager.GetString("DisplayLSM_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DistributionDetrented_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DistributionDetrented_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DistributionDetrented_ORDER {
            get {
                return ResourceManager.GetString("DistributionDetrented_ORDER", resourceCulture);
            }
        }
        
        public static string DistributionDetrented_STRUCTURE {
            get {
                return ResourceManager.GetString("DistributionDetrented_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DistributionHistogram_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DistributionHistogram_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DistributionHistogram_ORDER {
            get {
                return ResourceManager.GetString("DistributionHistogram_ORDER", resourceCulture);
            }
        }
        
        public static string DistributionHistogram_STRUCTURE {
            get {
                return ResourceManager.GetString("DistributionHistogram_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DistributionMatrix_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DistributionMatrix_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DistributionMatrix_ORDER {
            get {
                return ResourceManager.GetString("DistributionMatrix_ORDER", resourceCulture);
            }
        }
        
        public static string DistributionMatrix_STRUCTURE {
            get {
                return ResourceManager.GetString("DistributionMatrix_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DistributionNormalPP_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DistributionNormalPP_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DistributionNormalPP_ORDER {
            get {
                return ResourceManager.GetString("DistributionNormalPP_ORDER", resourceCulture);
            }
        }
        
        public static string DistributionNormalPP_STRUCTURE {
            get {
                return ResourceManager.GetString("DistributionNormalPP_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DistributionScatterplots_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DistributionScatterplots_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DistributionScatterplots_ORDER {
            get {
                return ResourceManager.GetString("DistributionScatterplots_ORDER", resourceCulture);
            }
        }
        
        public static string DistributionScatterplots_STRUCTURE {
            get {
                return ResourceManager.GetString("DistributionScatterplots_STRUCTURE", resourceCulture);
            }
        }

        public static string Downstream_ORDERKEY {
            get {
                return ResourceManager.GetString("Downstream_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Downstream_ORDERVALUE {
            get {
                return ResourceManager.GetString("Downstream_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Duncans_DESCRIPTION {
            get {
                return ResourceManager.GetString("Duncans_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Duncans_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Duncans_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Duncans_ORDER {
            get {
                return ResourceManager.GetString("Duncans_ORDER", resourceCulture);
            }
        }
        
        public static string Duncans_STRUCTURE {
            get {
                return ResourceManager.GetString("Duncans_STRUCTURE", resourceCulture);
            }
        }

        public static string Dunnett_DESCRIPTION {
            get {
                return ResourceManager.GetString("Dunnett_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Dunnett_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Dunnett_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Dunnett_ORDER {
            get {
                return ResourceManager.GetString("Dunnett_ORDER", resourceCulture);
            }
        }
        
        public static string Dunnett_STRUCTURE {
            get {
                return ResourceManager.GetString("Dunnett_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DVPartialCorr_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DVPartialCorr_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DVPartialCorr_ORDER {
            get {
                return ResourceManager.GetString("DVPartialCorr_ORDER", resourceCulture);
            }
        }
        
        public static string DVPartialCorr_STRUCTURE {
            get {
                return ResourceManager.GetString("DVPartialCorr_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DVSemipartl_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DVSemipartl_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DVSemipartl_ORDER {
            get {
                return ResourceManager.GetString("DVSemipartl_ORDER", resourceCulture);
            }
        }
        
        public static string DVSemipartl_STRUCTURE {
            get {
                return ResourceManager.GetString("DVSemipartl_STRUCTURE", resourceCulture);
            }
        }

        public static string EffectCategoricalIndexPHoc_DESCRIPTION {
            get {
                return ResourceManager.GetString("EffectCategoricalIndexPHoc_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string EffectCategoricalIndexPHoc_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EffectCategoricalIndexPHoc_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string EffectCategoricalIndexPHoc_ORDER {
            get {
                return ResourceManager.GetString("EffectCategoricalIndexPHoc_ORDER", resourceCulture);
            }
        }
        
        public static string EffectCategoricalIndexPHoc_STRUCTURE {
            get {
                return ResourceManager.GetString("EffectCategoricalIndexPHoc_STRUCTURE", resourceCulture);
            }
        }
        
        public static string EffectCorrs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EffectCorrs_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string EffectCorrs_ORDER {
            get {
                return ResourceManager.GetString("EffectCorrs_ORDER", resourceCulture);
            }
        }
        
        public static string EffectCorrs_STRUCTURE {
            get {
                return ResourceManager.GetString("EffectCorrs_STRUCTURE", resourceCulture);
            }
        }
        
        public static string EffectCovs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EffectCovs_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string EffectCovs_ORDER {
            get {
                return ResourceManager.GetString("EffectCovs_ORDER", resourceCulture);
            }
        }
        
        public static string EffectCovs_STRUCTURE {
            get {
                return ResourceManager.GetString("EffectCovs_STRUCTURE", resourceCulture);
            }
        }
        
        public static string EffectsIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EffectsIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string EffectsIndex_ORDER {
            get {
                return ResourceManager.GetString("EffectsIndex_ORDER", resourceCulture);
            }
        }
        
        public static string EffectsIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("EffectsIndex_STRUCTURE", resourceCulture);
            }
        }
        
        public static string EffectSSCPs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EffectSSCPs_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string EffectSSCPs_ORDER {
            get {
                return ResourceManager.GetString("EffectSSCPs_ORDER", resourceCulture);
            }
        }
        
        public static string EffectSSCPs_STRUCTURE {
            get {
                return ResourceManager.GetString("EffectSSCPs_STRUCTURE", resourceCulture);
            }
        }
        
        public static string EffectsSize_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EffectsSize_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string EffectsSize_ORDER {
            get {
                return ResourceManager.GetString("EffectsSize_ORDER", resourceCulture);
            }
        }
        
        public static string EffectsSize_STRUCTURE {
            get {
                return ResourceManager.GetString("EffectsSize_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ErrorIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ErrorIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ErrorIndex_ORDER {
            get {
                return ResourceManager.GetString("ErrorIndex_ORDER", resourceCulture);
            }
        }
        
        public static string ErrorIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("ErrorIndex_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ErrorSS_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ErrorSS_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ErrorSS_ORDER {
            get {
                return ResourceManager.GetString("ErrorSS_ORDER", resourceCulture);
            }
        }
        
        public static string ErrorSS_STRUCTURE {
            get {
                return ResourceManager.GetString("ErrorSS_STRUCTURE", resourceCulture);
            }
        }
        
        public static string EstFunctions_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EstFunctions_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string EstFunctions_ORDER {
            get {
                return ResourceManager.GetString("EstFunctions_ORDER", resourceCulture);
            }
        }
        
        public static string EstFunctions_STRUCTURE {
            get {
                return ResourceManager.GetString("EstFunctions_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Estimable_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Estimable_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Estimable_ORDER {
            get {
                return ResourceManager.GetString("Estimable_ORDER", resourceCulture);
            }
        }
        
        public static string Estimable_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Estimable_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Estimable_STRUCTURE {
            get {
                return ResourceManager.GetString("Estimable_STRUCTURE", resourceCulture);
            }
        }

        public static string Estimate_DESCRIPTION {
            get {
                return ResourceManager.GetString("Estimate_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Estimate_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Estimate_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Estimate_ORDER {
            get {
                return ResourceManager.GetString("Estimate_ORDER", resourceCulture);
            }
        }
        
        public static string Estimate_STRUCTURE {
            get {
                return ResourceManager.GetString("Estimate_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ExpectdMSc_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExpectdMSc_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ExpectdMSc_ORDER {
            get {
                return ResourceManager.GetString("ExpectdMSc_ORDER", resourceCulture);
            }
        }
        
        public static string ExpectdMSc_STRUCTURE {
            get {
                return ResourceManager.GetString("ExpectdMSc_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ExtendedStats_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ExtendedStats_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ExtendedStats_ORDER {
            get {
                return ResourceManager.GetString("ExtendedStats_ORDER", resourceCulture);
            }
        }
        
        public static string ExtendedStats_STRUCTURE {
            get {
                return ResourceManager.GetString("ExtendedStats_STRUCTURE", resourceCulture);
            }
        }

        public static string FactorGridMaxValues_DESCRIPTION {
            get {
                return ResourceManager.GetString("FactorGridMaxValues_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string FactorGridMaxValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FactorGridMaxValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FactorGridMaxValues_ORDER {
            get {
                return ResourceManager.GetString("FactorGridMaxValues_ORDER", resourceCulture);
            }
        }
        
        public static string FactorGridMaxValues_STRUCTURE {
            get {
                return ResourceManager.GetString("FactorGridMaxValues_STRUCTURE", resourceCulture);
            }
        }

        public static string FactorGridMinValues_DESCRIPTION {
            get {
                return ResourceManager.GetString("FactorGridMinValues_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string FactorGridMinValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FactorGridMinValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FactorGridMinValues_ORDER {
            get {
                return ResourceManager.GetString("FactorGridMinValues_ORDER", resourceCulture);
            }
        }
        
        public static string FactorGridMinValues_STRUCTURE {
            get {
                return ResourceManager.GetString("FactorGridMinValues_STRUCTURE", resourceCulture);
            }
        }

        public static string FactorGridSteps_DESCRIPTION {
            get {
                return ResourceManager.GetString("FactorGridSteps_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string FactorGridSteps_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FactorGridSteps_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FactorGridSteps_ORDER {
            get {
                return ResourceManager.GetString("FactorGridSteps_ORDER", resourceCulture);
            }
        }
        
        public static string FactorGridSteps_STRUCTURE {
            get {
                return ResourceManager.GetString("FactorGridSteps_STRUCTURE", resourceCulture);
            }
        }
        
        public static string FisherLSD_DESCRIPTION {
            get {
                return ResourceManager.GetString("FisherLSD_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string FisherLSD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FisherLSD_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FisherLSD_ORDER {
            get {
                return ResourceManager.GetString("FisherLSD_ORDER", resourceCulture);
            }
        }
        
        public static string FisherLSD_STRUCTURE {
            get {
                return ResourceManager.GetString("FisherLSD_STRUCTURE", resourceCulture);
            }
        }
        
        public static string FullRank_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FullRank_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FullRank_ORDER {
            get {
                return ResourceManager.GetString("FullRank_ORDER", resourceCulture);
            }
        }
        
        public static string FullRank_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("FullRank_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string FullRank_STRUCTURE {
            get {
                return ResourceManager.GetString("FullRank_STRUCTURE", resourceCulture);
            }
        }

        public static string GeneralForm_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GeneralForm_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GeneralForm_ORDER {
            get {
                return ResourceManager.GetString("GeneralForm_ORDER", resourceCulture);
            }
        }
        
        public static string GeneralForm_STRUCTURE {
            get {
                return ResourceManager.GetString("GeneralForm_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Graph1_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Graph1_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Graph1_ORDER {
            get {
                return ResourceManager.GetString("Graph1_ORDER", resourceCulture);
            }
        }
        
        public static string Graph1_STRUCTURE {
            get {
                return ResourceManager.GetString("Graph1_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Graph2_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Graph2_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Graph2_ORDER {
            get {
                return ResourceManager.GetString("Graph2_ORDER", resourceCulture);
            }
        }
        
        public static string Graph2_STRUCTURE {
            get {
                return ResourceManager.GetString("Graph2_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GraphXAxisIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GraphXAxisIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GraphXAxisIndex_ORDER {
            get {
                return ResourceManager.GetString("GraphXAxisIndex_ORDER", resourceCulture);
            }
        }
        
        public static string GraphXAxisIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("GraphXAxisIndex_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GraphYAxisIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GraphYAxisIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GraphYAxisIndex_ORDER {
            get {
                return ResourceManager.GetString("GraphYAxisIndex_ORDER", resourceCulture);
            }
        }
        
        public static string GraphYAxisIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("GraphYAxisIndex_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GraphZAxisIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GraphZAxisIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GraphZAxisIndex_ORDER {
            get {
                return ResourceManager.GetString("GraphZAxisIndex_ORDER", resourceCulture);
            }
        }
        
        public static string GraphZAxisIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("GraphZAxisIndex_STRUCTURE", resourceCulture);
            }
        }

        public static string GreaterthanCG_DESCRIPTION {
            get {
                return ResourceManager.GetString("GreaterthanCG_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string GreaterthanCG_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GreaterthanCG_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GreaterthanCG_ORDER {
            get {
                return ResourceManager.GetString("GreaterthanCG_ORDER", resourceCulture);
            }
        }
        
        public static string GreaterthanCG_STRUCTURE {
            get {
                return ResourceManager.GetString("GreaterthanCG_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HalfN_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HalfN_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HalfN_ORDER {
            get {
                return ResourceManager.GetString("HalfN_ORDER", resourceCulture);
            }
        }
        
        public static string HalfN_STRUCTURE {
            get {
                return ResourceManager.GetString("HalfN_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HalfNormal_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HalfNormal_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HalfNormal_ORDER {
            get {
                return ResourceManager.GetString("HalfNormal_ORDER", resourceCulture);
            }
        }
        
        public static string HalfNormal_STRUCTURE {
            get {
                return ResourceManager.GetString("HalfNormal_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HalfNormalPlotCorrs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HalfNormalPlotCorrs_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HalfNormalPlotCorrs_ORDER {
            get {
                return ResourceManager.GetString("HalfNormalPlotCorrs_ORDER", resourceCulture);
            }
        }
        
        public static string HalfNormalPlotCorrs_STRUCTURE {
            get {
                return ResourceManager.GetString("HalfNormalPlotCorrs_STRUCTURE", resourceCulture);
            }
        }

        public static string HighFactorValues_DESCRIPTION {
            get {
                return ResourceManager.GetString("HighFactorValues_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string HighFactorValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HighFactorValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HighFactorValues_ORDER {
            get {
                return ResourceManager.GetString("HighFactorValues_ORDER", resourceCulture);
            }
        }
        
        public static string HighFactorValues_STRUCTURE {
            get {
                return ResourceManager.GetString("HighFactorValues_STRUCTURE", resourceCulture);
            }
        }

        public static string HistogramOfResiduals_DESCRIPTION {
            get {
                return ResourceManager.GetString("HistogramOfResiduals_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string HistogramOfResiduals_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistogramOfResiduals_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistogramOfResiduals_ORDER {
            get {
                return ResourceManager.GetString("HistogramOfResiduals_ORDER", resourceCulture);
            }
        }
        
        public static string HistogramOfResiduals_STRUCTURE {
            get {
                return ResourceManager.GetString("HistogramOfResiduals_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistogramOfX_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistogramOfX_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistogramOfX_ORDER {
            get {
                return ResourceManager.GetString("HistogramOfX_ORDER", resourceCulture);
            }
        }
        
        public static string HistogramOfX_STRUCTURE {
            get {
                return ResourceManager.GetString("HistogramOfX_STRUCTURE", resourceCulture);
            }
        }

        public static string HomogeneousGroupCheck_DESCRIPTION {
            get {
                return ResourceManager.GetString("HomogeneousGroupCheck_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string HomogeneousGroupCheck_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HomogeneousGroupCheck_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HomogeneousGroupCheck_ORDER {
            get {
                return ResourceManager.GetString("HomogeneousGroupCheck_ORDER", resourceCulture);
            }
        }
        
        public static string HomogeneousGroupCheck_STRUCTURE {
            get {
                return ResourceManager.GetString("HomogeneousGroupCheck_STRUCTURE", resourceCulture);
            }
        }

        public static string HomogeneousGroupValue_DESCRIPTION {
            get {
                return ResourceManager.GetString("HomogeneousGroupValue_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string HomogeneousGroupValue_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HomogeneousGroupValue_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HomogeneousGroupValue_ORDER {
            get {
                return ResourceManager.GetString("HomogeneousGroupValue_ORDER", resourceCulture);
            }
        }
        
        public static string HomogeneousGroupValue_STRUCTURE {
            get {
                return ResourceManager.GetString("HomogeneousGroupValue_STRUCTURE", resourceCulture);
            }
        }

        public static string Hotelling_DESCRIPTION {
            get {
                return ResourceManager.GetString("Hotelling_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Hotelling_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Hotelling_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Hotelling_ORDER {
            get {
                return ResourceManager.GetString("Hotelling_ORDER", resourceCulture);
            }
        }
        
        public static string Hotelling_STRUCTURE {
            get {
                return ResourceManager.GetString("Hotelling_STRUCTURE", resourceCulture);
            }
        }
        
        public static string InverseDelta_DISPLAYNAME {
            get {
                return ResourceManager.GetString("InverseDelta_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string InverseDelta_MAX {
            get {
                return ResourceManager.GetString("InverseDelta_MAX", resourceCulture);
            }
        }
        
        public static string InverseDelta_MIN {
            get {
                return ResourceManager.GetString("InverseDelta_MIN", resourceCulture);
            }
        }
        
        public static string InverseDelta_ORDER {
            get {
                return ResourceManager.GetString("InverseDelta_ORDER", resourceCulture);
            }
        }
        
        public static string InverseDelta_STRUCTURE {
            get {
                return ResourceManager.GetString("InverseDelta_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Java_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Java_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Java_ORDER {
            get {
                return ResourceManager.GetString("Java_ORDER", resourceCulture);
            }
        }
        
        public static string Java_STRUCTURE {
            get {
                return ResourceManager.GetString("Java_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LackofFit_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LackofFit_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LackofFit_ORDER {
            get {
                return ResourceManager.GetString("LackofFit_ORDER", resourceCulture);
            }
        }
        
        public static string LackofFit_STRUCTURE {
            get {
                return ResourceManager.GetString("LackofFit_STRUCTURE", resourceCulture);
            }
        }

        public static string LeastSquaredMeans_DESCRIPTION {
            get {
                return ResourceManager.GetString("LeastSquaredMeans_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LeastSquaredMeans_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LeastSquaredMeans_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LeastSquaredMeans_ORDER {
            get {
                return ResourceManager.GetString("LeastSquaredMeans_ORDER", resourceCulture);
            }
        }
        
        public static string LeastSquaredMeans_STRUCTURE {
            get {
                return ResourceManager.GetString("LeastSquaredMeans_STRUCTURE", resourceCulture);
            }
        }

        public static string LeastSquaredMeansPlot_DESCRIPTION {
            get {
                return ResourceManager.GetString("LeastSquaredMeansPlot_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LeastSquaredMeansPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LeastSquaredMeansPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LeastSquaredMeansPlot_ORDER {
            get {
                return ResourceManager.GetString("LeastSquaredMeansPlot_ORDER", resourceCulture);
            }
        }
        
        public static string LeastSquaredMeansPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("LeastSquaredMeansPlot_STRUCTURE", resourceCulture);
            }
        }

        public static string LessthanCG_DESCRIPTION {
            get {
                return ResourceManager.GetString("LessthanCG_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LessthanCG_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LessthanCG_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LessthanCG_ORDER {
            get {
                return ResourceManager.GetString("LessthanCG_ORDER", resourceCulture);
            }
        }
        
        public static string LessthanCG_STRUCTURE {
            get {
                return ResourceManager.GetString("LessthanCG_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LeveneTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LeveneTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LeveneTest_ORDER {
            get {
                return ResourceManager.GetString("LeveneTest_ORDER", resourceCulture);
            }
        }
        
        public static string LeveneTest_STRUCTURE {
            get {
                return ResourceManager.GetString("LeveneTest_STRUCTURE", resourceCulture);
            }
        }

        public static string LowFactorValues_DESCRIPTION {
            get {
                return ResourceManager.GetString("LowFactorValues_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LowFactorValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LowFactorValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LowFactorValues_ORDER {
            get {
                return ResourceManager.GetString("LowFactorValues_ORDER", resourceCulture);
            }
        }
        
        public static string LowFactorValues_STRUCTURE {
            get {
                return ResourceManager.GetString("LowFactorValues_STRUCTURE", resourceCulture);
            }
        }

        public static string MeansCategoricalFactorIndex_DESCRIPTION {
            get {
                return ResourceManager.GetString("MeansCategoricalFactorIndex_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MeansCategoricalFactorIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MeansCategoricalFactorIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MeansCategoricalFactorIndex_ORDER {
            get {
                return ResourceManager.GetString("MeansCategoricalFactorIndex_ORDER", resourceCulture);
            }
        }
        
        public static string MeansCategoricalFactorIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("MeansCategoricalFactorIndex_STRUCTURE", resourceCulture);
            }
        }

        public static string MediumFactorValues_DESCRIPTION {
            get {
                return ResourceManager.GetString("MediumFactorValues_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MediumFactorValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MediumFactorValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MediumFactorValues_ORDER {
            get {
                return ResourceManager.GetString("MediumFactorValues_ORDER", resourceCulture);
            }
        }
        
        public static string MediumFactorValues_STRUCTURE {
            get {
                return ResourceManager.GetString("MediumFactorValues_STRUCTURE", resourceCulture);
            }
        }

        public static string MSCheck_DESCRIPTION {
            get {
                return ResourceManager.GetString("MSCheck_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MSCheck_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MSCheck_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MSCheck_ORDER {
            get {
                return ResourceManager.GetString("MSCheck_ORDER", resourceCulture);
            }
        }
        
        public static string MSCheck_STRUCTURE {
            get {
                return ResourceManager.GetString("MSCheck_STRUCTURE", resourceCulture);
            }
        }

        public static string MSValue_DESCRIPTION {
            get {
                return ResourceManager.GetString("MSValue_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MSValue_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MSValue_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MSValue_ORDER {
            get {
                return ResourceManager.GetString("MSValue_ORDER", resourceCulture);
            }
        }
        
        public static string MSValue_STRUCTURE {
            get {
                return ResourceManager.GetString("MSValue_STRUCTURE", resourceCulture);
            }
        }

        public static string NewmanKeuls_DESCRIPTION {
            get {
                return ResourceManager.GetString("NewmanKeuls_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string NewmanKeuls_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NewmanKeuls_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string NewmanKeuls_ORDER {
            get {
                return ResourceManager.GetString("NewmanKeuls_ORDER", resourceCulture);
            }
        }
        
        public static string NewmanKeuls_STRUCTURE {
            get {
                return ResourceManager.GetString("NewmanKeuls_STRUCTURE", resourceCulture);
            }
        }

        public static string NoContract_DESCRIPTION {
            get {
                return ResourceManager.GetString("NoContract_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string NoContract_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NoContract_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string NoContract_ORDER {
            get {
                return ResourceManager.GetString("NoContract_ORDER", resourceCulture);
            }
        }
        
        public static string NoContract_STRUCTURE {
            get {
                return ResourceManager.GetString("NoContract_STRUCTURE", resourceCulture);
            }
        }
        
        public static string NoIntercept_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NoIntercept_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string NoIntercept_ORDER {
            get {
                return ResourceManager.GetString("NoIntercept_ORDER", resourceCulture);
            }
        }
        
        public static string NoIntercept_STRUCTURE {
            get {
                return ResourceManager.GetString("NoIntercept_STRUCTURE", resourceCulture);
            }
        }

        public static string NotEqualtoCG_DESCRIPTION {
            get {
                return ResourceManager.GetString("NotEqualtoCG_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string NotEqualtoCG_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NotEqualtoCG_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string NotEqualtoCG_ORDER {
            get {
                return ResourceManager.GetString("NotEqualtoCG_ORDER", resourceCulture);
            }
        }
        
        public static string NotEqualtoCG_STRUCTURE {
            get {
                return ResourceManager.GetString("NotEqualtoCG_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ObservedUnweighted_DESCRIPTION {
            get {
                return ResourceManager.GetString("ObservedUnweighted_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ObservedUnweighted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ObservedUnweighted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ObservedUnweighted_ORDER {
            get {
                return ResourceManager.GetString("ObservedUnweighted_ORDER", resourceCulture);
            }
        }
        
        public static string ObservedUnweighted_STRUCTURE {
            get {
                return ResourceManager.GetString("ObservedUnweighted_STRUCTURE", resourceCulture);
            }
        }

        public static string ObservedUnweightedPlot_DESCRIPTION {
            get {
                return ResourceManager.GetString("ObservedUnweightedPlot_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ObservedUnweightedPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ObservedUnweightedPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ObservedUnweightedPlot_ORDER {
            get {
                return ResourceManager.GetString("ObservedUnweightedPlot_ORDER", resourceCulture);
            }
        }
        
        public static string ObservedUnweightedPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("ObservedUnweightedPlot_STRUCTURE", resourceCulture);
            }
        }

        public static string ObservedVsPredicted_DESCRIPTION {
            get {
                return ResourceManager.GetString("ObservedVsPredicted_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ObservedVsPredicted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ObservedVsPredicted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ObservedVsPredicted_ORDER {
            get {
                return ResourceManager.GetString("ObservedVsPredicted_ORDER", resourceCulture);
            }
        }
        
        public static string ObservedVsPredicted_STRUCTURE {
            get {
                return ResourceManager.GetString("ObservedVsPredicted_STRUCTURE", resourceCulture);
            }
        }

        public static string ObservedVsResidual_DESCRIPTION {
            get {
                return ResourceManager.GetString("ObservedVsResidual_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ObservedVsResidual_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ObservedVsResidual_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ObservedVsResidual_ORDER {
            get {
                return ResourceManager.GetString("ObservedVsResidual_ORDER", resourceCulture);
            }
        }
        
        public static string ObservedVsResidual_STRUCTURE {
            get {
                return ResourceManager.GetString("ObservedVsResidual_STRUCTURE", resourceCulture);
            }
        }

        public static string Observedweighted_DESCRIPTION {
            get {
                return ResourceManager.GetString("Observedweighted_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Observedweighted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Observedweighted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Observedweighted_ORDER {
            get {
                return ResourceManager.GetString("Observedweighted_ORDER", resourceCulture);
            }
        }
        
        public static string Observedweighted_STRUCTURE {
            get {
                return ResourceManager.GetString("Observedweighted_STRUCTURE", resourceCulture);
            }
        }

        public static string ObservedweightedPlot_DESCRIPTION {
            get {
                return ResourceManager.GetString("ObservedweightedPlot_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ObservedweightedPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ObservedweightedPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ObservedweightedPlot_ORDER {
            get {
                return ResourceManager.GetString("ObservedweightedPlot_ORDER", resourceCulture);
            }
        }
        
        public static string ObservedweightedPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("ObservedweightedPlot_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ObsPredicted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ObsPredicted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ObsPredicted_ORDER {
            get {
                return ResourceManager.GetString("ObsPredicted_ORDER", resourceCulture);
            }
        }
        
        public static string ObsPredicted_STRUCTURE {
            get {
                return ResourceManager.GetString("ObsPredicted_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ObsResids_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ObsResids_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ObsResids_ORDER {
            get {
                return ResourceManager.GetString("ObsResids_ORDER", resourceCulture);
            }
        }
        
        public static string ObsResids_STRUCTURE {
            get {
                return ResourceManager.GetString("ObsResids_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Orthogonal_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Orthogonal_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Orthogonal_ORDER {
            get {
                return ResourceManager.GetString("Orthogonal_ORDER", resourceCulture);
            }
        }
        
        public static string Orthogonal_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Orthogonal_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Orthogonal_STRUCTURE {
            get {
                return ResourceManager.GetString("Orthogonal_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Partial_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Partial_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Partial_ORDER {
            get {
                return ResourceManager.GetString("Partial_ORDER", resourceCulture);
            }
        }
        
        public static string Partial_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Partial_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Partial_STRUCTURE {
            get {
                return ResourceManager.GetString("Partial_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PartialCorrs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PartialCorrs_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PartialCorrs_ORDER {
            get {
                return ResourceManager.GetString("PartialCorrs_ORDER", resourceCulture);
            }
        }
        
        public static string PartialCorrs_STRUCTURE {
            get {
                return ResourceManager.GetString("PartialCorrs_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PieCharts_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PieCharts_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PieCharts_ORDER {
            get {
                return ResourceManager.GetString("PieCharts_ORDER", resourceCulture);
            }
        }
        
        public static string PieCharts_STRUCTURE {
            get {
                return ResourceManager.GetString("PieCharts_STRUCTURE", resourceCulture);
            }
        }

        public static string Pillais_DESCRIPTION {
            get {
                return ResourceManager.GetString("Pillais_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Pillais_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Pillais_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Pillais_ORDER {
            get {
                return ResourceManager.GetString("Pillais_ORDER", resourceCulture);
            }
        }
        
        public static string Pillais_STRUCTURE {
            get {
                return ResourceManager.GetString("Pillais_STRUCTURE", resourceCulture);
            }
        }

        public static string PlotAbsoluteValues_DESCRIPTION {
            get {
                return ResourceManager.GetString("PlotAbsoluteValues_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string PlotAbsoluteValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PlotAbsoluteValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PlotAbsoluteValues_ORDER {
            get {
                return ResourceManager.GetString("PlotAbsoluteValues_ORDER", resourceCulture);
            }
        }
        
        public static string PlotAbsoluteValues_STRUCTURE {
            get {
                return ResourceManager.GetString("PlotAbsoluteValues_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PlotMeansStdDeviation_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PlotMeansStdDeviation_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PlotMeansStdDeviation_ORDER {
            get {
                return ResourceManager.GetString("PlotMeansStdDeviation_ORDER", resourceCulture);
            }
        }
        
        public static string PlotMeansStdDeviation_STRUCTURE {
            get {
                return ResourceManager.GetString("PlotMeansStdDeviation_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PlotOfResids_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PlotOfResids_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PlotOfResids_ORDER {
            get {
                return ResourceManager.GetString("PlotOfResids_ORDER", resourceCulture);
            }
        }
        
        public static string PlotOfResids_STRUCTURE {
            get {
                return ResourceManager.GetString("PlotOfResids_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PLotRelativeVariance_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PLotRelativeVariance_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PLotRelativeVariance_ORDER {
            get {
                return ResourceManager.GetString("PLotRelativeVariance_ORDER", resourceCulture);
            }
        }
        
        public static string PLotRelativeVariance_STRUCTURE {
            get {
                return ResourceManager.GetString("PLotRelativeVariance_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PMML_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PMML_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PMML_ORDER {
            get {
                return ResourceManager.GetString("PMML_ORDER", resourceCulture);
            }
        }
        
        public static string PMML_STRUCTURE {
            get {
                return ResourceManager.GetString("PMML_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PMML4_2_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PMML4_2_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PMML4_2_ORDER {
            get {
                return ResourceManager.GetString("PMML4_2_ORDER", resourceCulture);
            }
        }
        
        public static string PMML4_2_STRUCTURE {
            get {
                return ResourceManager.GetString("PMML4_2_STRUCTURE", resourceCulture);
            }
        }

        public static string PredictedValues_DESCRIPTION {
            get {
                return ResourceManager.GetString("PredictedValues_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string PredictedValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredictedValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredictedValues_ORDER {
            get {
                return ResourceManager.GetString("PredictedValues_ORDER", resourceCulture);
            }
        }
        
        public static string PredictedValues_STRUCTURE {
            get {
                return ResourceManager.GetString("PredictedValues_STRUCTURE", resourceCulture);
            }
        }

        public static string PredictedVsResidual_DESCRIPTION {
            get {
                return ResourceManager.GetString("PredictedVsResidual_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string PredictedVsResidual_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredictedVsResidual_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredictedVsResidual_ORDER {
            get {
                return ResourceManager.GetString("PredictedVsResidual_ORDER", resourceCulture);
            }
        }
        
        public static string PredictedVsResidual_STRUCTURE {
            get {
                return ResourceManager.GetString("PredictedVsResidual_STRUCTURE", resourceCulture);
            }
        }

        public static string PredictionSample_DESCRIPTION {
            get {
                return ResourceManager.GetString("PredictionSample_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string PredictionSample_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredictionSample_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredictionSample_ORDER {
            get {
                return ResourceManager.GetString("PredictionSample_ORDER", resourceCulture);
            }
        }
        
        public static string PredictionSample_STRUCTURE {
            get {
                return ResourceManager.GetString("PredictionSample_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PredResidual_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredResidual_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredResidual_ORDER {
            get {
                return ResourceManager.GetString("PredResidual_ORDER", resourceCulture);
            }
        }
        
        public static string PredResidual_STRUCTURE {
            get {
                return ResourceManager.GetString("PredResidual_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PredValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredValues_ORDER {
            get {
                return ResourceManager.GetString("PredValues_ORDER", resourceCulture);
            }
        }
        
        public static string PredValues_STRUCTURE {
            get {
                return ResourceManager.GetString("PredValues_STRUCTURE", resourceCulture);
            }
        }

        public static string ProbabilityPlotOfResiduals_DESCRIPTION {
            get {
                return ResourceManager.GetString("ProbabilityPlotOfResiduals_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ProbabilityPlotOfResiduals_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ProbabilityPlotOfResiduals_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ProbabilityPlotOfResiduals_ORDER {
            get {
                return ResourceManager.GetString("ProbabilityPlotOfResiduals_ORDER", resourceCulture);
            }
        }
        
        public static string ProbabilityPlotOfResiduals_STRUCTURE {
            get {
                return ResourceManager.GetString("ProbabilityPlotOfResiduals_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ProbPLotOfX_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ProbPLotOfX_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ProbPLotOfX_ORDER {
            get {
                return ResourceManager.GetString("ProbPLotOfX_ORDER", resourceCulture);
            }
        }
        
        public static string ProbPLotOfX_STRUCTURE {
            get {
                return ResourceManager.GetString("ProbPLotOfX_STRUCTURE", resourceCulture);
            }
        }
        
        public static string RawSSCP_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RawSSCP_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string RawSSCP_ORDER {
            get {
                return ResourceManager.GetString("RawSSCP_ORDER", resourceCulture);
            }
        }
        
        public static string RawSSCP_STRUCTURE {
            get {
                return ResourceManager.GetString("RawSSCP_STRUCTURE", resourceCulture);
            }
        }
        
        public static string RawSSCPInv_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RawSSCPInv_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string RawSSCPInv_ORDER {
            get {
                return ResourceManager.GetString("RawSSCPInv_ORDER", resourceCulture);
            }
        }
        
        public static string RawSSCPInv_STRUCTURE {
            get {
                return ResourceManager.GetString("RawSSCPInv_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResidsDeleted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResidsDeleted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResidsDeleted_ORDER {
            get {
                return ResourceManager.GetString("ResidsDeleted_ORDER", resourceCulture);
            }
        }
        
        public static string ResidsDeleted_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ResidsDeleted_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string ResidsDeleted_STRUCTURE {
            get {
                return ResourceManager.GetString("ResidsDeleted_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResidsRaw_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResidsRaw_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResidsRaw_ORDER {
            get {
                return ResourceManager.GetString("ResidsRaw_ORDER", resourceCulture);
            }
        }
        
        public static string ResidsRaw_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ResidsRaw_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string ResidsRaw_STRUCTURE {
            get {
                return ResourceManager.GetString("ResidsRaw_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResidsStandardized_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResidsStandardized_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResidsStandardized_ORDER {
            get {
                return ResourceManager.GetString("ResidsStandardized_ORDER", resourceCulture);
            }
        }
        
        public static string ResidsStandardized_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ResidsStandardized_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string ResidsStandardized_STRUCTURE {
            get {
                return ResourceManager.GetString("ResidsStandardized_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResidsStudentized_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResidsStudentized_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResidsStudentized_ORDER {
            get {
                return ResourceManager.GetString("ResidsStudentized_ORDER", resourceCulture);
            }
        }
        
        public static string ResidsStudentized_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ResidsStudentized_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string ResidsStudentized_STRUCTURE {
            get {
                return ResourceManager.GetString("ResidsStudentized_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResidsStudentizedDeleted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResidsStudentizedDeleted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResidsStudentizedDeleted_ORDER {
            get {
                return ResourceManager.GetString("ResidsStudentizedDeleted_ORDER", resourceCulture);
            }
        }
        
        public static string ResidsStudentizedDeleted_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ResidsStudentizedDeleted_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string ResidsStudentizedDeleted_STRUCTURE {
            get {
                return ResourceManager.GetString("ResidsStudentizedDeleted_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Residual_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Residual_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Residual_ORDER {
            get {
                return ResourceManager.GetString("Residual_ORDER", resourceCulture);
            }
        }
        
        public static string Residual_STRUCTURE {
            get {
                return ResourceManager.GetString("Residual_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResidualDelRes_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResidualDelRes_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResidualDelRes_ORDER {
            get {
                return ResourceManager.GetString("ResidualDelRes_ORDER", resourceCulture);
            }
        }
        
        public static string ResidualDelRes_STRUCTURE {
            get {
                return ResourceManager.GetString("ResidualDelRes_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResidualDetrented_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResidualDetrented_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResidualDetrented_ORDER {
            get {
                return ResourceManager.GetString("ResidualDetrented_ORDER", resourceCulture);
            }
        }
        
        public static string ResidualDetrented_STRUCTURE {
            get {
                return ResourceManager.GetString("ResidualDetrented_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResidualHistogram_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResidualHistogram_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResidualHistogram_ORDER {
            get {
                return ResourceManager.GetString("ResidualHistogram_ORDER", resourceCulture);
            }
        }
        
        public static string ResidualHistogram_STRUCTURE {
            get {
                return ResourceManager.GetString("ResidualHistogram_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResidualNormalPP_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResidualNormalPP_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResidualNormalPP_ORDER {
            get {
                return ResourceManager.GetString("ResidualNormalPP_ORDER", resourceCulture);
            }
        }
        
        public static string ResidualNormalPP_STRUCTURE {
            get {
                return ResourceManager.GetString("ResidualNormalPP_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResidualScatterplots_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResidualScatterplots_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResidualScatterplots_ORDER {
            get {
                return ResourceManager.GetString("ResidualScatterplots_ORDER", resourceCulture);
            }
        }
        
        public static string ResidualScatterplots_STRUCTURE {
            get {
                return ResourceManager.GetString("ResidualScatterplots_STRUCTURE", resourceCulture);
            }
        }

        public static string Results_Assumptions_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Assumptions_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Assumptions_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Assumptions_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Customtests_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Customtests_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Customtests_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Customtests_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Matrix_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Matrix_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Matrix_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Matrix_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Miscellaneous_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Miscellaneous_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Miscellaneous_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Miscellaneous_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Profiler_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Profiler_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Profiler_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Profiler_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Report_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Report_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Report_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Report_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Residuals1_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Residuals1_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Residuals1_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Residuals1_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Residuals2_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Residuals2_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Residuals2_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Residuals2_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Summary_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Summary_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Summary_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Summary_ORDERVALUE", resourceCulture);
            }
        }

        public static string Roys_DESCRIPTION {
            get {
                return ResourceManager.GetString("Roys_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Roys_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Roys_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Roys_ORDER {
            get {
                return ResourceManager.GetString("Roys_ORDER", resourceCulture);
            }
        }
        
        public static string Roys_STRUCTURE {
            get {
                return ResourceManager.GetString("Roys_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SAS_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SAS_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SAS_ORDER {
            get {
                return ResourceManager.GetString("SAS_ORDER", resourceCulture);
            }
        }
        
        public static string SAS_STRUCTURE {
            get {
                return ResourceManager.GetString("SAS_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ScatteredPlotofSelectedXvsY_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ScatteredPlotofSelectedXvsY_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ScatteredPlotofSelectedXvsY_ORDER {
            get {
                return ResourceManager.GetString("ScatteredPlotofSelectedXvsY_ORDER", resourceCulture);
            }
        }
        
        public static string ScatteredPlotofSelectedXvsY_STRUCTURE {
            get {
                return ResourceManager.GetString("ScatteredPlotofSelectedXvsY_STRUCTURE", resourceCulture);
            }
        }

        public static string Scheffe_DESCRIPTION {
            get {
                return ResourceManager.GetString("Scheffe_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Scheffe_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Scheffe_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Scheffe_ORDER {
            get {
                return ResourceManager.GetString("Scheffe_ORDER", resourceCulture);
            }
        }
        
        public static string Scheffe_STRUCTURE {
            get {
                return ResourceManager.GetString("Scheffe_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SeperateSpreadSheet_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SeperateSpreadSheet_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SeperateSpreadSheet_ORDER {
            get {
                return ResourceManager.GetString("SeperateSpreadSheet_ORDER", resourceCulture);
            }
        }
        
        public static string SeperateSpreadSheet_STRUCTURE {
            get {
                return ResourceManager.GetString("SeperateSpreadSheet_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Sequential_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Sequential_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Sequential_ORDER {
            get {
                return ResourceManager.GetString("Sequential_ORDER", resourceCulture);
            }
        }
        
        public static string Sequential_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Sequential_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Sequential_STRUCTURE {
            get {
                return ResourceManager.GetString("Sequential_STRUCTURE", resourceCulture);
            }
        }

        public static string SetFactorsAtMean_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SetFactorsAtMean_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SetFactorsAtMean_ORDER {
            get {
                return ResourceManager.GetString("SetFactorsAtMean_ORDER", resourceCulture);
            }
        }
        
        public static string SetFactorsAtMean_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("SetFactorsAtMean_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string SetFactorsAtMean_STRUCTURE {
            get {
                return ResourceManager.GetString("SetFactorsAtMean_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SetFactorsAtOptimum_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SetFactorsAtOptimum_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SetFactorsAtOptimum_ORDER {
            get {
                return ResourceManager.GetString("SetFactorsAtOptimum_ORDER", resourceCulture);
            }
        }
        
        public static string SetFactorsAtOptimum_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("SetFactorsAtOptimum_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string SetFactorsAtOptimum_STRUCTURE {
            get {
                return ResourceManager.GetString("SetFactorsAtOptimum_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SetFactorsAtUserDefinedValue_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SetFactorsAtUserDefinedValue_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SetFactorsAtUserDefinedValue_ORDER {
            get {
                return ResourceManager.GetString("SetFactorsAtUserDefinedValue_ORDER", resourceCulture);
            }
        }
        
        public static string SetFactorsAtUserDefinedValue_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("SetFactorsAtUserDefinedValue_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string SetFactorsAtUserDefinedValue_STRUCTURE {
            get {
                return ResourceManager.GetString("SetFactorsAtUserDefinedValue_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ShowDesirabilityFunction_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ShowDesirabilityFunction_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ShowDesirabilityFunction_ORDER {
            get {
                return ResourceManager.GetString("ShowDesirabilityFunction_ORDER", resourceCulture);
            }
        }
        
        public static string ShowDesirabilityFunction_STRUCTURE {
            get {
                return ResourceManager.GetString("ShowDesirabilityFunction_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ShowIntercept_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ShowIntercept_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ShowIntercept_ORDER {
            get {
                return ResourceManager.GetString("ShowIntercept_ORDER", resourceCulture);
            }
        }
        
        public static string ShowIntercept_STRUCTURE {
            get {
                return ResourceManager.GetString("ShowIntercept_STRUCTURE", resourceCulture);
            }
        }

        public static string ShowMeanStdError_DESCRIPTION {
            get {
                return ResourceManager.GetString("ShowMeanStdError_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ShowMeanStdError_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ShowMeanStdError_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ShowMeanStdError_ORDER {
            get {
                return ResourceManager.GetString("ShowMeanStdError_ORDER", resourceCulture);
            }
        }
        
        public static string ShowMeanStdError_STRUCTURE {
            get {
                return ResourceManager.GetString("ShowMeanStdError_STRUCTURE", resourceCulture);
            }
        }

        public static string ShowStdError_DESCRIPTION {
            get {
                return ResourceManager.GetString("ShowStdError_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ShowStdError_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ShowStdError_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ShowStdError_ORDER {
            get {
                return ResourceManager.GetString("ShowStdError_ORDER", resourceCulture);
            }
        }
        
        public static string ShowStdError_STRUCTURE {
            get {
                return ResourceManager.GetString("ShowStdError_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SigmaRestricted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SigmaRestricted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SigmaRestricted_ORDER {
            get {
                return ResourceManager.GetString("SigmaRestricted_ORDER", resourceCulture);
            }
        }
        
        public static string SigmaRestricted_STRUCTURE {
            get {
                return ResourceManager.GetString("SigmaRestricted_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SignificanceLevel_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SignificanceLevel_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SignificanceLevel_MAX {
            get {
                return ResourceManager.GetString("SignificanceLevel_MAX", resourceCulture);
            }
        }
        
        public static string SignificanceLevel_MIN {
            get {
                return ResourceManager.GetString("SignificanceLevel_MIN", resourceCulture);
            }
        }
        
        public static string SignificanceLevel_ORDER {
            get {
                return ResourceManager.GetString("SignificanceLevel_ORDER", resourceCulture);
            }
        }
        
        public static string SignificanceLevel_STRUCTURE {
            get {
                return ResourceManager.GetString("SignificanceLevel_STRUCTURE", resourceCulture);
            }
        }

        public static string SignificantDifferences_DESCRIPTION {
            get {
                return ResourceManager.GetString("SignificantDifferences_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SignificantDifferences_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SignificantDifferences_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SignificantDifferences_ORDER {
            get {
                return ResourceManager.GetString("SignificantDifferences_ORDER", resourceCulture);
            }
        }
        
        public static string SignificantDifferences_STRUCTURE {
            get {
                return ResourceManager.GetString("SignificantDifferences_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SortObsByIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SortObsByIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SortObsByIndex_ORDER {
            get {
                return ResourceManager.GetString("SortObsByIndex_ORDER", resourceCulture);
            }
        }
        
        public static string SortObsByIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("SortObsByIndex_STRUCTURE", resourceCulture);
            }
        }

        public static string Specifications_Miscellaneous_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Miscellaneous_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Miscellaneous_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Miscellaneous_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Specifications_Options_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Options_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Options_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Options_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Specifications_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Specifications_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string SpreadsheetPreResidual_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SpreadsheetPreResidual_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SpreadsheetPreResidual_ORDER {
            get {
                return ResourceManager.GetString("SpreadsheetPreResidual_ORDER", resourceCulture);
            }
        }
        
        public static string SpreadsheetPreResidual_STRUCTURE {
            get {
                return ResourceManager.GetString("SpreadsheetPreResidual_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SQLCSharp_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SQLCSharp_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SQLCSharp_ORDER {
            get {
                return ResourceManager.GetString("SQLCSharp_ORDER", resourceCulture);
            }
        }
        
        public static string SQLCSharp_STRUCTURE {
            get {
                return ResourceManager.GetString("SQLCSharp_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SummaryHotelling_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SummaryHotelling_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SummaryHotelling_ORDER {
            get {
                return ResourceManager.GetString("SummaryHotelling_ORDER", resourceCulture);
            }
        }
        
        public static string SummaryHotelling_STRUCTURE {
            get {
                return ResourceManager.GetString("SummaryHotelling_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SummaryPillais_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SummaryPillais_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SummaryPillais_ORDER {
            get {
                return ResourceManager.GetString("SummaryPillais_ORDER", resourceCulture);
            }
        }
        
        public static string SummaryPillais_STRUCTURE {
            get {
                return ResourceManager.GetString("SummaryPillais_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SummaryRoys_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SummaryRoys_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SummaryRoys_ORDER {
            get {
                return ResourceManager.GetString("SummaryRoys_ORDER", resourceCulture);
            }
        }
        
        public static string SummaryRoys_STRUCTURE {
            get {
                return ResourceManager.GetString("SummaryRoys_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SurfacePlotofSelectedXvsY_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SurfacePlotofSelectedXvsY_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SurfacePlotofSelectedXvsY_ORDER {
            get {
                return ResourceManager.GetString("SurfacePlotofSelectedXvsY_ORDER", resourceCulture);
            }
        }
        
        public static string SurfacePlotofSelectedXvsY_STRUCTURE {
            get {
                return ResourceManager.GetString("SurfacePlotofSelectedXvsY_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SVB_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SVB_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SVB_ORDER {
            get {
                return ResourceManager.GetString("SVB_ORDER", resourceCulture);
            }
        }
        
        public static string SVB_STRUCTURE {
            get {
                return ResourceManager.GetString("SVB_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SweepDelta_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SweepDelta_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SweepDelta_MAX {
            get {
                return ResourceManager.GetString("SweepDelta_MAX", resourceCulture);
            }
        }
        
        public static string SweepDelta_MIN {
            get {
                return ResourceManager.GetString("SweepDelta_MIN", resourceCulture);
            }
        }
        
        public static string SweepDelta_ORDER {
            get {
                return ResourceManager.GetString("SweepDelta_ORDER", resourceCulture);
            }
        }
        
        public static string SweepDelta_STRUCTURE {
            get {
                return ResourceManager.GetString("SweepDelta_STRUCTURE", resourceCulture);
            }
        }
        
        public static string TeraData_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TeraData_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TeraData_ORDER {
            get {
                return ResourceManager.GetString("TeraData_ORDER", resourceCulture);
            }
        }
        
        public static string TeraData_STRUCTURE {
            get {
                return ResourceManager.GetString("TeraData_STRUCTURE", resourceCulture);
            }
        }

        public static string TukeyHSD_DESCRIPTION {
            get {
                return ResourceManager.GetString("TukeyHSD_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string TukeyHSD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TukeyHSD_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TukeyHSD_ORDER {
            get {
                return ResourceManager.GetString("TukeyHSD_ORDER", resourceCulture);
            }
        }
        
        public static string TukeyHSD_STRUCTURE {
            get {
                return ResourceManager.GetString("TukeyHSD_STRUCTURE", resourceCulture);
            }
        }
        
        public static string UDF_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UDF_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UDF_ORDER {
            get {
                return ResourceManager.GetString("UDF_ORDER", resourceCulture);
            }
        }
        
        public static string UDF_STRUCTURE {
            get {
                return ResourceManager.GetString("UDF_STRUCTURE", resourceCulture);
            }
        }

        public static string UnequalNHSD_DESCRIPTION {
            get {
                return ResourceManager.GetString("UnequalNHSD_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string UnequalNHSD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UnequalNHSD_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UnequalNHSD_ORDER {
            get {
                return ResourceManager.GetString("UnequalNHSD_ORDER", resourceCulture);
            }
        }
        
        public static string UnequalNHSD_STRUCTURE {
            get {
                return ResourceManager.GetString("UnequalNHSD_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Unique_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Unique_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Unique_ORDER {
            get {
                return ResourceManager.GetString("Unique_ORDER", resourceCulture);
            }
        }
        
        public static string Unique_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Unique_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Unique_STRUCTURE {
            get {
                return ResourceManager.GetString("Unique_STRUCTURE", resourceCulture);
            }
        }
        
        public static string UniVariateResults_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UniVariateResults_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UniVariateResults_ORDER {
            get {
                return ResourceManager.GetString("UniVariateResults_ORDER", resourceCulture);
            }
        }
        
        public static string UniVariateResults_STRUCTURE {
            get {
                return ResourceManager.GetString("UniVariateResults_STRUCTURE", resourceCulture);
            }
        }

        public static string UserDefinedFactorValues_DESCRIPTION {
            get {
                return ResourceManager.GetString("UserDefinedFactorValues_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string UserDefinedFactorValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UserDefinedFactorValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UserDefinedFactorValues_ORDER {
            get {
                return ResourceManager.GetString("UserDefinedFactorValues_ORDER", resourceCulture);
            }
        }
        
        public static string UserDefinedFactorValues_STRUCTURE {
            get {
                return ResourceManager.GetString("UserDefinedFactorValues_STRUCTURE", resourceCulture);
            }
        }

        public static string UserDefinedValues_DESCRIPTION {
            get {
                return ResourceManager.GetString("UserDefinedValues_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string UserDefinedValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UserDefinedValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UserDefinedValues_ORDER {
            get {
                return ResourceManager.GetString("UserDefinedValues_ORDER", resourceCulture);
            }
        }
        
        public static string UserDefinedValues_STRUCTURE {
            get {
                return ResourceManager.GetString("UserDefinedValues_STRUCTURE", resourceCulture);
            }
        }
        
        public static string VarComs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("VarComs_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string VarComs_ORDER {
            get {
                return ResourceManager.GetString("VarComs_ORDER", resourceCulture);
            }
        }
        
        public static string VarComs_STRUCTURE {
            get {
                return ResourceManager.GetString("VarComs_STRUCTURE", resourceCulture);
            }
        }

        public static string Variables_DESCRIPTION {
            get {
                return ResourceManager.GetString("Variables_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Variables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Variables_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Variables_ORDER {
            get {
                return ResourceManager.GetString("Variables_ORDER", resourceCulture);
            }
        }
        
        public static string Variables_STRUCTURE {
            get {
                return ResourceManager.GetString("Variables_STRUCTURE", resourceCulture);
            }
        }

        public static string VariablesForPostHocTest_DESCRIPTION {
            get {
                return ResourceManager.GetString("VariablesForPostHocTest_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string VariablesForPostHocTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("VariablesForPostHocTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string VariablesForPostHocTest_ORDER {
            get {
                return ResourceManager.GetString("VariablesForPostHocTest_ORDER", resourceCulture);
            }
        }
        
        public static string VariablesForPostHocTest_STRUCTURE {
            get {
                return ResourceManager.GetString("VariablesForPostHocTest_STRUCTURE", resourceCulture);
            }
        }

        public static string VariablesForTestAssumptions_DESCRIPTION {
            get {
                return ResourceManager.GetString("VariablesForTestAssumptions_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string VariablesForTestAssumptions_DISPLAYNAME {
            get {
                return ResourceManager.GetString("VariablesForTestAssumptions_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string VariablesForTestAssumptions_ORDER {
            get {
                return ResourceManager.GetString("VariablesForTestAssumptions_ORDER", resourceCulture);
            }
        }
        
        public static string VariablesForTestAssumptions_STRUCTURE {
            get {
                return ResourceManager.GetString("VariablesForTestAssumptions_STRUCTURE", resourceCulture);
            }
        }
        
        public static string View_DISPLAYNAME {
            get {
                return ResourceManager.GetString("View_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string View_ORDER {
            get {
                return ResourceManager.GetString("View_ORDER", resourceCulture);
            }
        }
        
        public static string View_STRUCTURE {
            get {
                return ResourceManager.GetString("View_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WholeModelR_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WholeModelR_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WholeModelR_ORDER {
            get {
                return ResourceManager.GetString("WholeModelR_ORDER", resourceCulture);
            }
        }
        
        public static string WholeModelR_STRUCTURE {
            get {
                return ResourceManager.GetString("WholeModelR_STRUCTURE", resourceCulture);
            }
        }

        public static string WithinError_DESCRIPTION {
            get {
                return ResourceManager.GetString("WithinError_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string WithinError_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WithinError_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WithinError_ORDER {
            get {
                return ResourceManager.GetString("WithinError_ORDER", resourceCulture);
            }
        }
        
        public static string WithinError_STRUCTURE {
            get {
                return ResourceManager.GetString("WithinError_STRUCTURE", resourceCulture);
            }
        }

        public static string YesContract_DESCRIPTION {
            get {
                return ResourceManager.GetString("YesContract_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string YesContract_DISPLAYNAME {
            get {
                return ResourceManager.GetString("YesContract_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string YesContract_ORDER {
            get {
                return ResourceManager.GetString("YesContract_ORDER", resourceCulture);
            }
        }
        
        public static string YesContract_STRUCTURE {
            get {
                return ResourceManager.GetString("YesContract_STRUCTURE", resourceCulture);
            }
        }
    }
    
}
