namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class RBMD_CPH {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_CPH() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_CPH", typeof(RBMD_CPH).Assembly);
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

        public static string AbsoluteLikelihood_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AbsoluteLikelihood_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AbsoluteLikelihood_ORDER {
            get {
                return ResourceManager.GetString("AbsoluteLikelihood_ORDER", resourceCulture);
            }
        }
        
        public static string AbsoluteLikelihood_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("AbsoluteLikelihood_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string AbsoluteLikelihood_STRUCTURE {
            get {
                return ResourceManager.GetString("AbsoluteLikelihood_STRUCTURE", resourceCulture);
            }
        }
        
        public static string AddConfidenceInterval_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AddConfidenceInterval_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AddConfidenceInterval_ORDER {
            get {
                return ResourceManager.GetString("AddConfidenceInterval_ORDER", resourceCulture);
            }
        }
        
        public static string AddConfidenceInterval_STRUCTURE {
            get {
                return ResourceManager.GetString("AddConfidenceInterval_STRUCTURE", resourceCulture);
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
        
        public static string AllEffects_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("AllEffects_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string AllEffects_STRUCTURE {
            get {
                return ResourceManager.GetString("AllEffects_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Backward_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Backward_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Backward_ORDER {
            get {
                return ResourceManager.GetString("Backward_ORDER", resourceCulture);
            }
        }
        
        public static string Backward_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Backward_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Backward_STRUCTURE {
            get {
                return ResourceManager.GetString("Backward_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BestSubsets_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BestSubsets_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BestSubsets_ORDER {
            get {
                return ResourceManager.GetString("BestSubsets_ORDER", resourceCulture);
            }
        }
        
        public static string BestSubsets_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("BestSubsets_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string BestSubsets_STRUCTURE {
            get {
                return ResourceManager.GetString("BestSubsets_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Breslow_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Breslow_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Breslow_ORDER {
            get {
                return ResourceManager.GetString("Breslow_ORDER", resourceCulture);
            }
        }
        
        public static string Breslow_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Breslow_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Breslow_STRUCTURE {
            get {
                return ResourceManager.GetString("Breslow_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BreslowLikelihood_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BreslowLikelihood_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BreslowLikelihood_ORDER {
            get {
                return ResourceManager.GetString("BreslowLikelihood_ORDER", resourceCulture);
            }
        }
        
        public static string BreslowLikelihood_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("BreslowLikelihood_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string BreslowLikelihood_STRUCTURE {
            get {
                return ResourceManager.GetString("BreslowLikelihood_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CategorizeByStrata_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategorizeByStrata_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CategorizeByStrata_ORDER {
            get {
                return ResourceManager.GetString("CategorizeByStrata_ORDER", resourceCulture);
            }
        }
        
        public static string CategorizeByStrata_STRUCTURE {
            get {
                return ResourceManager.GetString("CategorizeByStrata_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CodeForCensoredResponses_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CodeForCensoredResponses_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CodeForCensoredResponses_ORDER {
            get {
                return ResourceManager.GetString("CodeForCensoredResponses_ORDER", resourceCulture);
            }
        }
        
        public static string CodeForCensoredResponses_STRUCTURE {
            get {
                return ResourceManager.GetString("CodeForCensoredResponses_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CodeForCompleteResponses_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CodeForCompleteResponses_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CodeForCompleteResponses_ORDER {
            get {
                return ResourceManager.GetString("CodeForCompleteResponses_ORDER", resourceCulture);
            }
        }
        
        public static string CodeForCompleteResponses_STRUCTURE {
            get {
                return ResourceManager.GetString("CodeForCompleteResponses_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ConfLevel_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ConfLevel_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ConfLevel_MAX {
            get {
                return ResourceManager.GetString("ConfLevel_MAX", resourceCulture);
            }
        }
        
        public static string ConfLevel_MIN {
            get {
                return ResourceManager.GetString("ConfLevel_MIN", resourceCulture);
            }
        }
        
        public static string ConfLevel_ORDER {
            get {
                return ResourceManager.GetString("ConfLevel_ORDER", resourceCulture);
            }
        }
        
        public static string ConfLevel_STRUCTURE {
            get {
                return ResourceManager.GetString("ConfLevel_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ConvergenceCriterionNumUpDown_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ConvergenceCriterionNumUpDown_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ConvergenceCriterionNumUpDown_MAX {
            get {
                return ResourceManager.GetString("ConvergenceCriterionNumUpDown_MAX", resourceCulture);
            }
        }
        
        public static string ConvergenceCriterionNumUpDown_MIN {
            get {
                return ResourceManager.GetString("ConvergenceCriterionNumUpDown_MIN", resourceCulture);
            }
        }
        
        public static string ConvergenceCriterionNumUpDown_ORDER {
            get {
                return ResourceManager.GetString("ConvergenceCriterionNumUpDown_ORDER", resourceCulture);
            }
        }
        
        public static string ConvergenceCriterionNumUpDown_STRUCTURE {
            get {
                return ResourceManager.GetString("ConvergenceCriterionNumUpDown_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CorrelationMatrix_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CorrelationMatrix_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CorrelationMatrix_ORDER {
            get {
                return ResourceManager.GetString("CorrelationMatrix_ORDER", resourceCulture);
            }
        }
        
        public static string CorrelationMatrix_STRUCTURE {
            get {
                return ResourceManager.GetString("CorrelationMatrix_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CovarianceMatrix_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CovarianceMatrix_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CovarianceMatrix_ORDER {
            get {
                return ResourceManager.GetString("CovarianceMatrix_ORDER", resourceCulture);
            }
        }
        
        public static string CovarianceMatrix_STRUCTURE {
            get {
                return ResourceManager.GetString("CovarianceMatrix_STRUCTURE", resourceCulture);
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
        
        public static string CumulativeHazard_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CumulativeHazard_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CumulativeHazard_ORDER {
            get {
                return ResourceManager.GetString("CumulativeHazard_ORDER", resourceCulture);
            }
        }
        
        public static string CumulativeHazard_STRUCTURE {
            get {
                return ResourceManager.GetString("CumulativeHazard_STRUCTURE", resourceCulture);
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
        
        public static string Deviance_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Deviance_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Deviance_ORDER {
            get {
                return ResourceManager.GetString("Deviance_ORDER", resourceCulture);
            }
        }
        
        public static string Deviance_STRUCTURE {
            get {
                return ResourceManager.GetString("Deviance_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Dfbeta_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Dfbeta_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Dfbeta_ORDER {
            get {
                return ResourceManager.GetString("Dfbeta_ORDER", resourceCulture);
            }
        }
        
        public static string Dfbeta_STRUCTURE {
            get {
                return ResourceManager.GetString("Dfbeta_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DiscreteLikelihood_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DiscreteLikelihood_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DiscreteLikelihood_ORDER {
            get {
                return ResourceManager.GetString("DiscreteLikelihood_ORDER", resourceCulture);
            }
        }
        
        public static string DiscreteLikelihood_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("DiscreteLikelihood_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string DiscreteLikelihood_STRUCTURE {
            get {
                return ResourceManager.GetString("DiscreteLikelihood_STRUCTURE", resourceCulture);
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
        
        public static string EffectsToForceNumUpDown_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EffectsToForceNumUpDown_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string EffectsToForceNumUpDown_MAX {
            get {
                return ResourceManager.GetString("EffectsToForceNumUpDown_MAX", resourceCulture);
            }
        }
        
        public static string EffectsToForceNumUpDown_MIN {
            get {
                return ResourceManager.GetString("EffectsToForceNumUpDown_MIN", resourceCulture);
            }
        }
        
        public static string EffectsToForceNumUpDown_ORDER {
            get {
                return ResourceManager.GetString("EffectsToForceNumUpDown_ORDER", resourceCulture);
            }
        }
        
        public static string EffectsToForceNumUpDown_STRUCTURE {
            get {
                return ResourceManager.GetString("EffectsToForceNumUpDown_STRUCTURE", resourceCulture);
            }
        }
        
        public static string EfronLikelihood_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EfronLikelihood_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string EfronLikelihood_ORDER {
            get {
                return ResourceManager.GetString("EfronLikelihood_ORDER", resourceCulture);
            }
        }
        
        public static string EfronLikelihood_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("EfronLikelihood_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string EfronLikelihood_STRUCTURE {
            get {
                return ResourceManager.GetString("EfronLikelihood_STRUCTURE", resourceCulture);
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
        
        public static string Forward_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Forward_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Forward_ORDER {
            get {
                return ResourceManager.GetString("Forward_ORDER", resourceCulture);
            }
        }
        
        public static string Forward_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Forward_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Forward_STRUCTURE {
            get {
                return ResourceManager.GetString("Forward_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GoodnessOfFit_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GoodnessOfFit_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GoodnessOfFit_ORDER {
            get {
                return ResourceManager.GetString("GoodnessOfFit_ORDER", resourceCulture);
            }
        }
        
        public static string GoodnessOfFit_STRUCTURE {
            get {
                return ResourceManager.GetString("GoodnessOfFit_STRUCTURE", resourceCulture);
            }
        }
        
        public static string InputTypeCountingProcess_DISPLAYNAME {
            get {
                return ResourceManager.GetString("InputTypeCountingProcess_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string InputTypeCountingProcess_ORDER {
            get {
                return ResourceManager.GetString("InputTypeCountingProcess_ORDER", resourceCulture);
            }
        }
        
        public static string InputTypeCountingProcess_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("InputTypeCountingProcess_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string InputTypeCountingProcess_STRUCTURE {
            get {
                return ResourceManager.GetString("InputTypeCountingProcess_STRUCTURE", resourceCulture);
            }
        }
        
        public static string InputTypeSurvivalTime_DISPLAYNAME {
            get {
                return ResourceManager.GetString("InputTypeSurvivalTime_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string InputTypeSurvivalTime_ORDER {
            get {
                return ResourceManager.GetString("InputTypeSurvivalTime_ORDER", resourceCulture);
            }
        }
        
        public static string InputTypeSurvivalTime_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("InputTypeSurvivalTime_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string InputTypeSurvivalTime_STRUCTURE {
            get {
                return ResourceManager.GetString("InputTypeSurvivalTime_STRUCTURE", resourceCulture);
            }
        }
        
        public static string InputTypeSurvivalTimeWithTimeCov_DISPLAYNAME {
            get {
                return ResourceManager.GetString("InputTypeSurvivalTimeWithTimeCov_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string InputTypeSurvivalTimeWithTimeCov_ORDER {
            get {
                return ResourceManager.GetString("InputTypeSurvivalTimeWithTimeCov_ORDER", resourceCulture);
            }
        }
        
        public static string InputTypeSurvivalTimeWithTimeCov_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("InputTypeSurvivalTimeWithTimeCov_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string InputTypeSurvivalTimeWithTimeCov_STRUCTURE {
            get {
                return ResourceManager.GetString("InputTypeSurvivalTimeWithTimeCov_STRUCTURE", resourceCulture);
            }
        }
        
        public static string IterationHistory_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IterationHistory_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string IterationHistory_ORDER {
            get {
                return ResourceManager.GetString("IterationHistory_ORDER", resourceCulture);
            }
        }
        
        public static string IterationHistory_STRUCTURE {
            get {
                return ResourceManager.GetString("IterationHistory_STRUCTURE", resourceCulture);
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
        
        public static string JavaMapReduce_DISPLAYNAME {
            get {
                return ResourceManager.GetString("JavaMapReduce_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string JavaMapReduce_ORDER {
            get {
                return ResourceManager.GetString("JavaMapReduce_ORDER", resourceCulture);
            }
        }
        
        public static string JavaMapReduce_STRUCTURE {
            get {
                return ResourceManager.GetString("JavaMapReduce_STRUCTURE", resourceCulture);
            }
        }
        
        public static string KaplanMeier_DISPLAYNAME {
            get {
                return ResourceManager.GetString("KaplanMeier_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string KaplanMeier_ORDER {
            get {
                return ResourceManager.GetString("KaplanMeier_ORDER", resourceCulture);
            }
        }
        
        public static string KaplanMeier_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("KaplanMeier_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string KaplanMeier_STRUCTURE {
            get {
                return ResourceManager.GetString("KaplanMeier_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LikelihoodDisplacement_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LikelihoodDisplacement_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LikelihoodDisplacement_ORDER {
            get {
                return ResourceManager.GetString("LikelihoodDisplacement_ORDER", resourceCulture);
            }
        }
        
        public static string LikelihoodDisplacement_STRUCTURE {
            get {
                return ResourceManager.GetString("LikelihoodDisplacement_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Lmax_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Lmax_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Lmax_ORDER {
            get {
                return ResourceManager.GetString("Lmax_ORDER", resourceCulture);
            }
        }
        
        public static string Lmax_STRUCTURE {
            get {
                return ResourceManager.GetString("Lmax_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Log_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Log_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Log_ORDER {
            get {
                return ResourceManager.GetString("Log_ORDER", resourceCulture);
            }
        }
        
        public static string Log_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Log_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Log_STRUCTURE {
            get {
                return ResourceManager.GetString("Log_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LogLog_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LogLog_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LogLog_ORDER {
            get {
                return ResourceManager.GetString("LogLog_ORDER", resourceCulture);
            }
        }
        
        public static string LogLog_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("LogLog_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string LogLog_STRUCTURE {
            get {
                return ResourceManager.GetString("LogLog_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MakeXHistogram_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MakeXHistogram_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MakeXHistogram_ORDER {
            get {
                return ResourceManager.GetString("MakeXHistogram_ORDER", resourceCulture);
            }
        }
        
        public static string MakeXHistogram_STRUCTURE {
            get {
                return ResourceManager.GetString("MakeXHistogram_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MakeXYScatterplot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MakeXYScatterplot_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MakeXYScatterplot_ORDER {
            get {
                return ResourceManager.GetString("MakeXYScatterplot_ORDER", resourceCulture);
            }
        }
        
        public static string MakeXYScatterplot_STRUCTURE {
            get {
                return ResourceManager.GetString("MakeXYScatterplot_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MarkByStatus_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MarkByStatus_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MarkByStatus_ORDER {
            get {
                return ResourceManager.GetString("MarkByStatus_ORDER", resourceCulture);
            }
        }
        
        public static string MarkByStatus_STRUCTURE {
            get {
                return ResourceManager.GetString("MarkByStatus_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Martingale_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Martingale_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Martingale_ORDER {
            get {
                return ResourceManager.GetString("Martingale_ORDER", resourceCulture);
            }
        }
        
        public static string Martingale_STRUCTURE {
            get {
                return ResourceManager.GetString("Martingale_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MaxNumIterationsNumUpDown_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MaxNumIterationsNumUpDown_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MaxNumIterationsNumUpDown_MAX {
            get {
                return ResourceManager.GetString("MaxNumIterationsNumUpDown_MAX", resourceCulture);
            }
        }
        
        public static string MaxNumIterationsNumUpDown_MIN {
            get {
                return ResourceManager.GetString("MaxNumIterationsNumUpDown_MIN", resourceCulture);
            }
        }
        
        public static string MaxNumIterationsNumUpDown_ORDER {
            get {
                return ResourceManager.GetString("MaxNumIterationsNumUpDown_ORDER", resourceCulture);
            }
        }
        
        public static string MaxNumIterationsNumUpDown_STRUCTURE {
            get {
                return ResourceManager.GetString("MaxNumIterationsNumUpDown_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ModelBuildingSummary_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ModelBuildingSummary_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ModelBuildingSummary_ORDER {
            get {
                return ResourceManager.GetString("ModelBuildingSummary_ORDER", resourceCulture);
            }
        }
        
        public static string ModelBuildingSummary_STRUCTURE {
            get {
                return ResourceManager.GetString("ModelBuildingSummary_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Normal_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Normal_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Normal_ORDER {
            get {
                return ResourceManager.GetString("Normal_ORDER", resourceCulture);
            }
        }
        
        public static string Normal_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Normal_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Normal_STRUCTURE {
            get {
                return ResourceManager.GetString("Normal_STRUCTURE", resourceCulture);
            }
        }
        
        public static string NumberOfCovariatePatterns_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NumberOfCovariatePatterns_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string NumberOfCovariatePatterns_MAX {
            get {
                return ResourceManager.GetString("NumberOfCovariatePatterns_MAX", resourceCulture);
            }
        }
        
        public static string NumberOfCovariatePatterns_MIN {
            get {
                return ResourceManager.GetString("NumberOfCovariatePatterns_MIN", resourceCulture);
            }
        }
        
        public static string NumberOfCovariatePatterns_ORDER {
            get {
                return ResourceManager.GetString("NumberOfCovariatePatterns_ORDER", resourceCulture);
            }
        }
        
        public static string NumberOfCovariatePatterns_STRUCTURE {
            get {
                return ResourceManager.GetString("NumberOfCovariatePatterns_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Overparameterized_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Overparameterized_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Overparameterized_ORDER {
            get {
                return ResourceManager.GetString("Overparameterized_ORDER", resourceCulture);
            }
        }
        
        public static string Overparameterized_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Overparameterized_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Overparameterized_STRUCTURE {
            get {
                return ResourceManager.GetString("Overparameterized_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ParameterHistory_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ParameterHistory_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ParameterHistory_ORDER {
            get {
                return ResourceManager.GetString("ParameterHistory_ORDER", resourceCulture);
            }
        }
        
        public static string ParameterHistory_STRUCTURE {
            get {
                return ResourceManager.GetString("ParameterHistory_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PHTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PHTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PHTest_ORDER {
            get {
                return ResourceManager.GetString("PHTest_ORDER", resourceCulture);
            }
        }
        
        public static string PHTest_STRUCTURE {
            get {
                return ResourceManager.GetString("PHTest_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PHTestIdentityTransform_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PHTestIdentityTransform_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PHTestIdentityTransform_ORDER {
            get {
                return ResourceManager.GetString("PHTestIdentityTransform_ORDER", resourceCulture);
            }
        }
        
        public static string PHTestIdentityTransform_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("PHTestIdentityTransform_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string PHTestIdentityTransform_STRUCTURE {
            get {
                return ResourceManager.GetString("PHTestIdentityTransform_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PHTestKMTransform_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PHTestKMTransform_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PHTestKMTransform_ORDER {
            get {
                return ResourceManager.GetString("PHTestKMTransform_ORDER", resourceCulture);
            }
        }
        
        public static string PHTestKMTransform_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("PHTestKMTransform_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string PHTestKMTransform_STRUCTURE {
            get {
                return ResourceManager.GetString("PHTestKMTransform_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PHTestLogTransform_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PHTestLogTransform_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PHTestLogTransform_ORDER {
            get {
                return ResourceManager.GetString("PHTestLogTransform_ORDER", resourceCulture);
            }
        }
        
        public static string PHTestLogTransform_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("PHTestLogTransform_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string PHTestLogTransform_STRUCTURE {
            get {
                return ResourceManager.GetString("PHTestLogTransform_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PHTestPlots_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PHTestPlots_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PHTestPlots_ORDER {
            get {
                return ResourceManager.GetString("PHTestPlots_ORDER", resourceCulture);
            }
        }
        
        public static string PHTestPlots_STRUCTURE {
            get {
                return ResourceManager.GetString("PHTestPlots_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PHTestRankTransform_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PHTestRankTransform_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PHTestRankTransform_ORDER {
            get {
                return ResourceManager.GetString("PHTestRankTransform_ORDER", resourceCulture);
            }
        }
        
        public static string PHTestRankTransform_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("PHTestRankTransform_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string PHTestRankTransform_STRUCTURE {
            get {
                return ResourceManager.GetString("PHTestRankTransform_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PlotAddConfidenceInterval_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PlotAddConfidenceInterval_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PlotAddConfidenceInterval_ORDER {
            get {
                return ResourceManager.GetString("PlotAddConfidenceInterval_ORDER", resourceCulture);
            }
        }
        
        public static string PlotAddConfidenceInterval_STRUCTURE {
            get {
                return ResourceManager.GetString("PlotAddConfidenceInterval_STRUCTURE", resourceCulture);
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
        
        public static string PToEnterNumUpDown_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PToEnterNumUpDown_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PToEnterNumUpDown_MAX {
            get {
                return ResourceManager.GetString("PToEnterNumUpDown_MAX", resourceCulture);
            }
        }
        
        public static string PToEnterNumUpDown_MIN {
            get {
                return ResourceManager.GetString("PToEnterNumUpDown_MIN", resourceCulture);
            }
        }
        
        public static string PToEnterNumUpDown_ORDER {
            get {
                return ResourceManager.GetString("PToEnterNumUpDown_ORDER", resourceCulture);
            }
        }
        
        public static string PToEnterNumUpDown_STRUCTURE {
            get {
                return ResourceManager.GetString("PToEnterNumUpDown_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PToRemoveNumUpDown_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PToRemoveNumUpDown_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PToRemoveNumUpDown_MAX {
            get {
                return ResourceManager.GetString("PToRemoveNumUpDown_MAX", resourceCulture);
            }
        }
        
        public static string PToRemoveNumUpDown_MIN {
            get {
                return ResourceManager.GetString("PToRemoveNumUpDown_MIN", resourceCulture);
            }
        }
        
        public static string PToRemoveNumUpDown_ORDER {
            get {
                return ResourceManager.GetString("PToRemoveNumUpDown_ORDER", resourceCulture);
            }
        }
        
        public static string PToRemoveNumUpDown_STRUCTURE {
            get {
                return ResourceManager.GetString("PToRemoveNumUpDown_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Reference_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Reference_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Reference_ORDER {
            get {
                return ResourceManager.GetString("Reference_ORDER", resourceCulture);
            }
        }
        
        public static string Reference_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Reference_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Reference_STRUCTURE {
            get {
                return ResourceManager.GetString("Reference_STRUCTURE", resourceCulture);
            }
        }
        
        public static string RelativeGradient_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RelativeGradient_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string RelativeGradient_ORDER {
            get {
                return ResourceManager.GetString("RelativeGradient_ORDER", resourceCulture);
            }
        }
        
        public static string RelativeGradient_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("RelativeGradient_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string RelativeGradient_STRUCTURE {
            get {
                return ResourceManager.GetString("RelativeGradient_STRUCTURE", resourceCulture);
            }
        }
        
        public static string RelativeLikelihood_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RelativeLikelihood_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string RelativeLikelihood_ORDER {
            get {
                return ResourceManager.GetString("RelativeLikelihood_ORDER", resourceCulture);
            }
        }
        
        public static string RelativeLikelihood_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("RelativeLikelihood_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string RelativeLikelihood_STRUCTURE {
            get {
                return ResourceManager.GetString("RelativeLikelihood_STRUCTURE", resourceCulture);
            }
        }
        
        public static string RelativeParameter_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RelativeParameter_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string RelativeParameter_ORDER {
            get {
                return ResourceManager.GetString("RelativeParameter_ORDER", resourceCulture);
            }
        }
        
        public static string RelativeParameter_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("RelativeParameter_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string RelativeParameter_STRUCTURE {
            get {
                return ResourceManager.GetString("RelativeParameter_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Residuals_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Residuals_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Residuals_ORDER {
            get {
                return ResourceManager.GetString("Residuals_ORDER", resourceCulture);
            }
        }
        
        public static string Residuals_STRUCTURE {
            get {
                return ResourceManager.GetString("Residuals_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Results_CodeGenerator_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_CodeGenerator_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_CodeGenerator_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_CodeGenerator_ORDERVALUE", resourceCulture);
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
        
        public static string Results_Plots_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Plots_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Plots_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Plots_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Quick_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Quick_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_SurvivorFunction_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_SurvivorFunction_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_SurvivorFunction_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_SurvivorFunction_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string RobustVarianceEstimator_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RobustVarianceEstimator_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string RobustVarianceEstimator_ORDER {
            get {
                return ResourceManager.GetString("RobustVarianceEstimator_ORDER", resourceCulture);
            }
        }
        
        public static string RobustVarianceEstimator_STRUCTURE {
            get {
                return ResourceManager.GetString("RobustVarianceEstimator_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Rules_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Rules_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Rules_ORDER {
            get {
                return ResourceManager.GetString("Rules_ORDER", resourceCulture);
            }
        }
        
        public static string Rules_STRUCTURE {
            get {
                return ResourceManager.GetString("Rules_STRUCTURE", resourceCulture);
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
        
        public static string SaveResidualsAndPredictedValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SaveResidualsAndPredictedValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SaveResidualsAndPredictedValues_ORDER {
            get {
                return ResourceManager.GetString("SaveResidualsAndPredictedValues_ORDER", resourceCulture);
            }
        }
        
        public static string SaveResidualsAndPredictedValues_STRUCTURE {
            get {
                return ResourceManager.GetString("SaveResidualsAndPredictedValues_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Schoenfeld_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Schoenfeld_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Schoenfeld_ORDER {
            get {
                return ResourceManager.GetString("Schoenfeld_ORDER", resourceCulture);
            }
        }
        
        public static string Schoenfeld_STRUCTURE {
            get {
                return ResourceManager.GetString("Schoenfeld_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Score_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Score_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Score_ORDER {
            get {
                return ResourceManager.GetString("Score_ORDER", resourceCulture);
            }
        }
        
        public static string Score_STRUCTURE {
            get {
                return ResourceManager.GetString("Score_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ScSchoenfeld_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ScSchoenfeld_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ScSchoenfeld_ORDER {
            get {
                return ResourceManager.GetString("ScSchoenfeld_ORDER", resourceCulture);
            }
        }
        
        public static string ScSchoenfeld_STRUCTURE {
            get {
                return ResourceManager.GetString("ScSchoenfeld_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SelectedItemText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SelectedItemText_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SelectedItemText_ORDER {
            get {
                return ResourceManager.GetString("SelectedItemText_ORDER", resourceCulture);
            }
        }
        
        public static string SelectedItemText_STRUCTURE {
            get {
                return ResourceManager.GetString("SelectedItemText_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SelectedItemXIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SelectedItemXIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SelectedItemXIndex_ORDER {
            get {
                return ResourceManager.GetString("SelectedItemXIndex_ORDER", resourceCulture);
            }
        }
        
        public static string SelectedItemXIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("SelectedItemXIndex_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SelectedItemYIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SelectedItemYIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SelectedItemYIndex_ORDER {
            get {
                return ResourceManager.GetString("SelectedItemYIndex_ORDER", resourceCulture);
            }
        }
        
        public static string SelectedItemYIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("SelectedItemYIndex_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SelectedVarItemText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SelectedVarItemText_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SelectedVarItemText_ORDER {
            get {
                return ResourceManager.GetString("SelectedVarItemText_ORDER", resourceCulture);
            }
        }
        
        public static string SelectedVarItemText_STRUCTURE {
            get {
                return ResourceManager.GetString("SelectedVarItemText_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SigmaRestrictedEffect_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SigmaRestrictedEffect_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SigmaRestrictedEffect_ORDER {
            get {
                return ResourceManager.GetString("SigmaRestrictedEffect_ORDER", resourceCulture);
            }
        }
        
        public static string SigmaRestrictedEffect_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("SigmaRestrictedEffect_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string SigmaRestrictedEffect_STRUCTURE {
            get {
                return ResourceManager.GetString("SigmaRestrictedEffect_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Specifications_Advanced_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Advanced_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Advanced_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Advanced_ORDERVALUE", resourceCulture);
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
        
        public static string SpecifyStartValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SpecifyStartValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SpecifyStartValues_ORDER {
            get {
                return ResourceManager.GetString("SpecifyStartValues_ORDER", resourceCulture);
            }
        }
        
        public static string SpecifyStartValues_STRUCTURE {
            get {
                return ResourceManager.GetString("SpecifyStartValues_STRUCTURE", resourceCulture);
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
        
        public static string StdXBeta_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StdXBeta_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string StdXBeta_ORDER {
            get {
                return ResourceManager.GetString("StdXBeta_ORDER", resourceCulture);
            }
        }
        
        public static string StdXBeta_STRUCTURE {
            get {
                return ResourceManager.GetString("StdXBeta_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Stepwise_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Stepwise_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Stepwise_ORDER {
            get {
                return ResourceManager.GetString("Stepwise_ORDER", resourceCulture);
            }
        }
        
        public static string Stepwise_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Stepwise_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Stepwise_STRUCTURE {
            get {
                return ResourceManager.GetString("Stepwise_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SurvivorFunction_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SurvivorFunction_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SurvivorFunction_ORDER {
            get {
                return ResourceManager.GetString("SurvivorFunction_ORDER", resourceCulture);
            }
        }
        
        public static string SurvivorFunction_STRUCTURE {
            get {
                return ResourceManager.GetString("SurvivorFunction_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SurvivorFunctionPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SurvivorFunctionPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SurvivorFunctionPlot_ORDER {
            get {
                return ResourceManager.GetString("SurvivorFunctionPlot_ORDER", resourceCulture);
            }
        }
        
        public static string SurvivorFunctionPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("SurvivorFunctionPlot_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SurvivorFunctionSummary_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SurvivorFunctionSummary_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SurvivorFunctionSummary_ORDER {
            get {
                return ResourceManager.GetString("SurvivorFunctionSummary_ORDER", resourceCulture);
            }
        }
        
        public static string SurvivorFunctionSummary_STRUCTURE {
            get {
                return ResourceManager.GetString("SurvivorFunctionSummary_STRUCTURE", resourceCulture);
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
        
        public static string Type3Tests_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Type3Tests_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Type3Tests_ORDER {
            get {
                return ResourceManager.GetString("Type3Tests_ORDER", resourceCulture);
            }
        }
        
        public static string Type3Tests_STRUCTURE {
            get {
                return ResourceManager.GetString("Type3Tests_STRUCTURE", resourceCulture);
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
        
        public static string UsePreviousVariableSelection_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UsePreviousVariableSelection_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UsePreviousVariableSelection_ORDER {
            get {
                return ResourceManager.GetString("UsePreviousVariableSelection_ORDER", resourceCulture);
            }
        }
        
        public static string UsePreviousVariableSelection_STRUCTURE {
            get {
                return ResourceManager.GetString("UsePreviousVariableSelection_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Xbeta_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Xbeta_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Xbeta_ORDER {
            get {
                return ResourceManager.GetString("Xbeta_ORDER", resourceCulture);
            }
        }
        
        public static string Xbeta_STRUCTURE {
            get {
                return ResourceManager.GetString("Xbeta_STRUCTURE", resourceCulture);
            }
        }
    }
}
