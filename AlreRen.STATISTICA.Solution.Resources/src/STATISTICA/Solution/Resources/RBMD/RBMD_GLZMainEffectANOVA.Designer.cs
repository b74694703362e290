namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RBMD_GLZMainEffectANOVA {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_GLZMainEffectANOVA() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_GLZMainEffectANOVA", typeof(RBMD_GLZMainEffectANOVA).Assembly);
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
        
        public static string Aggregation_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Aggregation_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Aggregation_ORDER {
            get {
                return ResourceManager.GetString("Aggregation_ORDER", resourceCulture);
            }
        }
        
        public static string Aggregation_STRUCTURE {
            get {
                return ResourceManager.GetString("Aggregation_STRUCTURE", resourceCulture);
            }
        }
        
        public static string AggregationData_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AggregationData_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AggregationData_ORDER {
            get {
                return ResourceManager.GetString("AggregationData_ORDER", resourceCulture);
            }
        }
        
        public static string AggregationData_STRUCTURE {
            get {
                return ResourceManager.GetString("AggregationData_STRUCTURE", resourceCulture);
            }
        }
        
        public static string AkaikeIC_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AkaikeIC_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AkaikeIC_ORDER {
            get {
                return ResourceManager.GetString("AkaikeIC_ORDER", resourceCulture);
            }
        }
        
        public static string AkaikeIC_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("AkaikeIC_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string AkaikeIC_STRUCTURE {
            get {
                return ResourceManager.GetString("AkaikeIC_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Alleffects_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Alleffects_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Alleffects_ORDER {
            get {
                return ResourceManager.GetString("Alleffects_ORDER", resourceCulture);
            }
        }
        
        public static string Alleffects_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Alleffects_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Alleffects_STRUCTURE {
            get {
                return ResourceManager.GetString("Alleffects_STRUCTURE", resourceCulture);
            }
        }
        
        public static string AllMarginTablesPredicted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AllMarginTablesPredicted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AllMarginTablesPredicted_ORDER {
            get {
                return ResourceManager.GetString("AllMarginTablesPredicted_ORDER", resourceCulture);
            }
        }
        
        public static string AllMarginTablesPredicted_STRUCTURE {
            get {
                return ResourceManager.GetString("AllMarginTablesPredicted_STRUCTURE", resourceCulture);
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
        
        public static string Analysis_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Analysis_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Analysis_ORDER {
            get {
                return ResourceManager.GetString("Analysis_ORDER", resourceCulture);
            }
        }
        
        public static string Analysis_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Analysis_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Analysis_STRUCTURE {
            get {
                return ResourceManager.GetString("Analysis_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BackwardRemoval_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BackwardRemoval_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BackwardRemoval_ORDER {
            get {
                return ResourceManager.GetString("BackwardRemoval_ORDER", resourceCulture);
            }
        }
        
        public static string BackwardRemoval_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("BackwardRemoval_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string BackwardRemoval_STRUCTURE {
            get {
                return ResourceManager.GetString("BackwardRemoval_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BackwardStepwise_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BackwardStepwise_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BackwardStepwise_ORDER {
            get {
                return ResourceManager.GetString("BackwardStepwise_ORDER", resourceCulture);
            }
        }
        
        public static string BackwardStepwise_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("BackwardStepwise_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string BackwardStepwise_STRUCTURE {
            get {
                return ResourceManager.GetString("BackwardStepwise_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BasicResidual_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BasicResidual_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BasicResidual_ORDER {
            get {
                return ResourceManager.GetString("BasicResidual_ORDER", resourceCulture);
            }
        }
        
        public static string BasicResidual_STRUCTURE {
            get {
                return ResourceManager.GetString("BasicResidual_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BestSubset_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BestSubset_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BestSubset_ORDER {
            get {
                return ResourceManager.GetString("BestSubset_ORDER", resourceCulture);
            }
        }
        
        public static string BestSubset_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("BestSubset_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string BestSubset_STRUCTURE {
            get {
                return ResourceManager.GetString("BestSubset_STRUCTURE", resourceCulture);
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
        
        public static string Both_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Both_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Both_ORDER {
            get {
                return ResourceManager.GetString("Both_ORDER", resourceCulture);
            }
        }
        
        public static string Both_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Both_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Both_STRUCTURE {
            get {
                return ResourceManager.GetString("Both_STRUCTURE", resourceCulture);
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
        
        public static string ClassificationOfCasesAndOddsRatio_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ClassificationOfCasesAndOddsRatio_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ClassificationOfCasesAndOddsRatio_ORDER {
            get {
                return ResourceManager.GetString("ClassificationOfCasesAndOddsRatio_ORDER", resourceCulture);
            }
        }
        
        public static string ClassificationOfCasesAndOddsRatio_STRUCTURE {
            get {
                return ResourceManager.GetString("ClassificationOfCasesAndOddsRatio_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ConfIntervals_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ConfIntervals_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ConfIntervals_ORDER {
            get {
                return ResourceManager.GetString("ConfIntervals_ORDER", resourceCulture);
            }
        }
        
        public static string ConfIntervals_STRUCTURE {
            get {
                return ResourceManager.GetString("ConfIntervals_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ConfLev_DESCRIPTION {
            get {
                return ResourceManager.GetString("ConfLev_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ConfLev_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ConfLev_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ConfLev_ORDER {
            get {
                return ResourceManager.GetString("ConfLev_ORDER", resourceCulture);
            }
        }
        
        public static string ConfLev_STRUCTURE {
            get {
                return ResourceManager.GetString("ConfLev_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ConfLimit_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ConfLimit_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ConfLimit_MAX {
            get {
                return ResourceManager.GetString("ConfLimit_MAX", resourceCulture);
            }
        }
        
        public static string ConfLimit_MIN {
            get {
                return ResourceManager.GetString("ConfLimit_MIN", resourceCulture);
            }
        }
        
        public static string ConfLimit_ORDER {
            get {
                return ResourceManager.GetString("ConfLimit_ORDER", resourceCulture);
            }
        }
        
        public static string ConfLimit_STRUCTURE {
            get {
                return ResourceManager.GetString("ConfLimit_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Converge_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Converge_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Converge_MAX {
            get {
                return ResourceManager.GetString("Converge_MAX", resourceCulture);
            }
        }
        
        public static string Converge_MIN {
            get {
                return ResourceManager.GetString("Converge_MIN", resourceCulture);
            }
        }
        
        public static string Converge_ORDER {
            get {
                return ResourceManager.GetString("Converge_ORDER", resourceCulture);
            }
        }
        
        public static string Converge_STRUCTURE {
            get {
                return ResourceManager.GetString("Converge_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CorrMatrix_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CorrMatrix_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CorrMatrix_ORDER {
            get {
                return ResourceManager.GetString("CorrMatrix_ORDER", resourceCulture);
            }
        }
        
        public static string CorrMatrix_STRUCTURE {
            get {
                return ResourceManager.GetString("CorrMatrix_STRUCTURE", resourceCulture);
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
        
        public static string CrossVal_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CrossVal_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CrossVal_ORDER {
            get {
                return ResourceManager.GetString("CrossVal_ORDER", resourceCulture);
            }
        }
        
        public static string CrossVal_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("CrossVal_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string CrossVal_STRUCTURE {
            get {
                return ResourceManager.GetString("CrossVal_STRUCTURE", resourceCulture);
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
        
        public static string DesignTerm_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DesignTerm_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DesignTerm_ORDER {
            get {
                return ResourceManager.GetString("DesignTerm_ORDER", resourceCulture);
            }
        }
        
        public static string DesignTerm_STRUCTURE {
            get {
                return ResourceManager.GetString("DesignTerm_STRUCTURE", resourceCulture);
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
        
        public static string Deviance_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Deviance_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Deviance_STRUCTURE {
            get {
                return ResourceManager.GetString("Deviance_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DispersionParameter_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DispersionParameter_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DispersionParameter_MAX {
            get {
                return ResourceManager.GetString("DispersionParameter_MAX", resourceCulture);
            }
        }
        
        public static string DispersionParameter_MIN {
            get {
                return ResourceManager.GetString("DispersionParameter_MIN", resourceCulture);
            }
        }
        
        public static string DispersionParameter_ORDER {
            get {
                return ResourceManager.GetString("DispersionParameter_ORDER", resourceCulture);
            }
        }
        
        public static string DispersionParameter_STRUCTURE {
            get {
                return ResourceManager.GetString("DispersionParameter_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DistributionType_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DistributionType_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DistributionType_ORDER {
            get {
                return ResourceManager.GetString("DistributionType_ORDER", resourceCulture);
            }
        }
        
        public static string DistributionType_STRUCTURE {
            get {
                return ResourceManager.GetString("DistributionType_STRUCTURE", resourceCulture);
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
        
        public static string Estimates_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Estimates_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Estimates_ORDER {
            get {
                return ResourceManager.GetString("Estimates_ORDER", resourceCulture);
            }
        }
        
        public static string Estimates_STRUCTURE {
            get {
                return ResourceManager.GetString("Estimates_STRUCTURE", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_DESCRIPTION {
            get {
                return ResourceManager.GetString("FirstVariableCode_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FirstVariableCode_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_ORDER {
            get {
                return ResourceManager.GetString("FirstVariableCode_ORDER", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_STRUCTURE {
            get {
                return ResourceManager.GetString("FirstVariableCode_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ForwardEntry_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ForwardEntry_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ForwardEntry_ORDER {
            get {
                return ResourceManager.GetString("ForwardEntry_ORDER", resourceCulture);
            }
        }
        
        public static string ForwardEntry_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ForwardEntry_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string ForwardEntry_STRUCTURE {
            get {
                return ResourceManager.GetString("ForwardEntry_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ForwardStepwise_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ForwardStepwise_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ForwardStepwise_ORDER {
            get {
                return ResourceManager.GetString("ForwardStepwise_ORDER", resourceCulture);
            }
        }
        
        public static string ForwardStepwise_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ForwardStepwise_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string ForwardStepwise_STRUCTURE {
            get {
                return ResourceManager.GetString("ForwardStepwise_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GLZmodelIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GLZmodelIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GLZmodelIndex_ORDER {
            get {
                return ResourceManager.GetString("GLZmodelIndex_ORDER", resourceCulture);
            }
        }
        
        public static string GLZmodelIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("GLZmodelIndex_STRUCTURE", resourceCulture);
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
        
        public static string HLGroups_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HLGroups_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HLGroups_MAX {
            get {
                return ResourceManager.GetString("HLGroups_MAX", resourceCulture);
            }
        }
        
        public static string HLGroups_MIN {
            get {
                return ResourceManager.GetString("HLGroups_MIN", resourceCulture);
            }
        }
        
        public static string HLGroups_ORDER {
            get {
                return ResourceManager.GetString("HLGroups_ORDER", resourceCulture);
            }
        }
        
        public static string HLGroups_STRUCTURE {
            get {
                return ResourceManager.GetString("HLGroups_STRUCTURE", resourceCulture);
            }
        }
        
        public static string IterResults_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IterResults_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string IterResults_ORDER {
            get {
                return ResourceManager.GetString("IterResults_ORDER", resourceCulture);
            }
        }
        
        public static string IterResults_STRUCTURE {
            get {
                return ResourceManager.GetString("IterResults_STRUCTURE", resourceCulture);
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
        
        public static string LevAndCookD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LevAndCookD_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LevAndCookD_ORDER {
            get {
                return ResourceManager.GetString("LevAndCookD_ORDER", resourceCulture);
            }
        }
        
        public static string LevAndCookD_STRUCTURE {
            get {
                return ResourceManager.GetString("LevAndCookD_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LevAndDiffDev_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LevAndDiffDev_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LevAndDiffDev_ORDER {
            get {
                return ResourceManager.GetString("LevAndDiffDev_ORDER", resourceCulture);
            }
        }
        
        public static string LevAndDiffDev_STRUCTURE {
            get {
                return ResourceManager.GetString("LevAndDiffDev_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LevAndDiffXSquare_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LevAndDiffXSquare_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LevAndDiffXSquare_ORDER {
            get {
                return ResourceManager.GetString("LevAndDiffXSquare_ORDER", resourceCulture);
            }
        }
        
        public static string LevAndDiffXSquare_STRUCTURE {
            get {
                return ResourceManager.GetString("LevAndDiffXSquare_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LiftChart_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LiftChart_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LiftChart_ORDER {
            get {
                return ResourceManager.GetString("LiftChart_ORDER", resourceCulture);
            }
        }
        
        public static string LiftChart_STRUCTURE {
            get {
                return ResourceManager.GetString("LiftChart_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Likelihood_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Likelihood_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Likelihood_ORDER {
            get {
                return ResourceManager.GetString("Likelihood_ORDER", resourceCulture);
            }
        }
        
        public static string Likelihood_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Likelihood_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Likelihood_STRUCTURE {
            get {
                return ResourceManager.GetString("Likelihood_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LikelihoodScore_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LikelihoodScore_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LikelihoodScore_ORDER {
            get {
                return ResourceManager.GetString("LikelihoodScore_ORDER", resourceCulture);
            }
        }
        
        public static string LikelihoodScore_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("LikelihoodScore_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string LikelihoodScore_STRUCTURE {
            get {
                return ResourceManager.GetString("LikelihoodScore_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LinkFunction_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LinkFunction_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LinkFunction_ORDER {
            get {
                return ResourceManager.GetString("LinkFunction_ORDER", resourceCulture);
            }
        }
        
        public static string LinkFunction_STRUCTURE {
            get {
                return ResourceManager.GetString("LinkFunction_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MaxIterations_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MaxIterations_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MaxIterations_MAX {
            get {
                return ResourceManager.GetString("MaxIterations_MAX", resourceCulture);
            }
        }
        
        public static string MaxIterations_MIN {
            get {
                return ResourceManager.GetString("MaxIterations_MIN", resourceCulture);
            }
        }
        
        public static string MaxIterations_ORDER {
            get {
                return ResourceManager.GetString("MaxIterations_ORDER", resourceCulture);
            }
        }
        
        public static string MaxIterations_STRUCTURE {
            get {
                return ResourceManager.GetString("MaxIterations_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MaxSteps_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MaxSteps_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MaxSteps_MAX {
            get {
                return ResourceManager.GetString("MaxSteps_MAX", resourceCulture);
            }
        }
        
        public static string MaxSteps_MIN {
            get {
                return ResourceManager.GetString("MaxSteps_MIN", resourceCulture);
            }
        }
        
        public static string MaxSteps_ORDER {
            get {
                return ResourceManager.GetString("MaxSteps_ORDER", resourceCulture);
            }
        }
        
        public static string MaxSteps_STRUCTURE {
            get {
                return ResourceManager.GetString("MaxSteps_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MaxSubset_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MaxSubset_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MaxSubset_MAX {
            get {
                return ResourceManager.GetString("MaxSubset_MAX", resourceCulture);
            }
        }
        
        public static string MaxSubset_MIN {
            get {
                return ResourceManager.GetString("MaxSubset_MIN", resourceCulture);
            }
        }
        
        public static string MaxSubset_ORDER {
            get {
                return ResourceManager.GetString("MaxSubset_ORDER", resourceCulture);
            }
        }
        
        public static string MaxSubset_STRUCTURE {
            get {
                return ResourceManager.GetString("MaxSubset_STRUCTURE", resourceCulture);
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
        
        public static string ModelBuilding_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ModelBuilding_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ModelBuilding_ORDER {
            get {
                return ResourceManager.GetString("ModelBuilding_ORDER", resourceCulture);
            }
        }
        
        public static string ModelBuilding_STRUCTURE {
            get {
                return ResourceManager.GetString("ModelBuilding_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Nointercept_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Nointercept_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Nointercept_ORDER {
            get {
                return ResourceManager.GetString("Nointercept_ORDER", resourceCulture);
            }
        }
        
        public static string Nointercept_STRUCTURE {
            get {
                return ResourceManager.GetString("Nointercept_STRUCTURE", resourceCulture);
            }
        }
        
        public static string NumberOfCategoriesForHistograms_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NumberOfCategoriesForHistograms_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string NumberOfCategoriesForHistograms_MAX {
            get {
                return ResourceManager.GetString("NumberOfCategoriesForHistograms_MAX", resourceCulture);
            }
        }
        
        public static string NumberOfCategoriesForHistograms_MIN {
            get {
                return ResourceManager.GetString("NumberOfCategoriesForHistograms_MIN", resourceCulture);
            }
        }
        
        public static string NumberOfCategoriesForHistograms_ORDER {
            get {
                return ResourceManager.GetString("NumberOfCategoriesForHistograms_ORDER", resourceCulture);
            }
        }
        
        public static string NumberOfCategoriesForHistograms_STRUCTURE {
            get {
                return ResourceManager.GetString("NumberOfCategoriesForHistograms_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ObsAndDResids_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ObsAndDResids_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ObsAndDResids_ORDER {
            get {
                return ResourceManager.GetString("ObsAndDResids_ORDER", resourceCulture);
            }
        }
        
        public static string ObsAndDResids_STRUCTURE {
            get {
                return ResourceManager.GetString("ObsAndDResids_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ObsAndPResids_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ObsAndPResids_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ObsAndPResids_ORDER {
            get {
                return ResourceManager.GetString("ObsAndPResids_ORDER", resourceCulture);
            }
        }
        
        public static string ObsAndPResids_STRUCTURE {
            get {
                return ResourceManager.GetString("ObsAndPResids_STRUCTURE", resourceCulture);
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
        
        public static string Observedvalues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Observedvalues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Observedvalues_ORDER {
            get {
                return ResourceManager.GetString("Observedvalues_ORDER", resourceCulture);
            }
        }
        
        public static string Observedvalues_STRUCTURE {
            get {
                return ResourceManager.GetString("Observedvalues_STRUCTURE", resourceCulture);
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
        
        public static string ObsPred_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ObsPred_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ObsPred_ORDER {
            get {
                return ResourceManager.GetString("ObsPred_ORDER", resourceCulture);
            }
        }
        
        public static string ObsPred_STRUCTURE {
            get {
                return ResourceManager.GetString("ObsPred_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ObsResidual_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ObsResidual_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ObsResidual_ORDER {
            get {
                return ResourceManager.GetString("ObsResidual_ORDER", resourceCulture);
            }
        }
        
        public static string ObsResidual_STRUCTURE {
            get {
                return ResourceManager.GetString("ObsResidual_STRUCTURE", resourceCulture);
            }
        }
        
        public static string OffsetVariable_DESCRIPTION {
            get {
                return ResourceManager.GetString("OffsetVariable_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string OffsetVariable_DISPLAYNAME {
            get {
                return ResourceManager.GetString("OffsetVariable_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string OffsetVariable_ORDER {
            get {
                return ResourceManager.GetString("OffsetVariable_ORDER", resourceCulture);
            }
        }
        
        public static string OffsetVariable_STRUCTURE {
            get {
                return ResourceManager.GetString("OffsetVariable_STRUCTURE", resourceCulture);
            }
        }
        
        public static string OtherObsStats_DISPLAYNAME {
            get {
                return ResourceManager.GetString("OtherObsStats_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string OtherObsStats_ORDER {
            get {
                return ResourceManager.GetString("OtherObsStats_ORDER", resourceCulture);
            }
        }
        
        public static string OtherObsStats_STRUCTURE {
            get {
                return ResourceManager.GetString("OtherObsStats_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Overdispersion_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Overdispersion_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Overdispersion_ORDER {
            get {
                return ResourceManager.GetString("Overdispersion_ORDER", resourceCulture);
            }
        }
        
        public static string Overdispersion_STRUCTURE {
            get {
                return ResourceManager.GetString("Overdispersion_STRUCTURE", resourceCulture);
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
        
        public static string P1Enter_DISPLAYNAME {
            get {
                return ResourceManager.GetString("P1Enter_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string P1Enter_MAX {
            get {
                return ResourceManager.GetString("P1Enter_MAX", resourceCulture);
            }
        }
        
        public static string P1Enter_MIN {
            get {
                return ResourceManager.GetString("P1Enter_MIN", resourceCulture);
            }
        }
        
        public static string P1Enter_ORDER {
            get {
                return ResourceManager.GetString("P1Enter_ORDER", resourceCulture);
            }
        }
        
        public static string P1Enter_STRUCTURE {
            get {
                return ResourceManager.GetString("P1Enter_STRUCTURE", resourceCulture);
            }
        }
        
        public static string P2Remove_DISPLAYNAME {
            get {
                return ResourceManager.GetString("P2Remove_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string P2Remove_MAX {
            get {
                return ResourceManager.GetString("P2Remove_MAX", resourceCulture);
            }
        }
        
        public static string P2Remove_MIN {
            get {
                return ResourceManager.GetString("P2Remove_MIN", resourceCulture);
            }
        }
        
        public static string P2Remove_ORDER {
            get {
                return ResourceManager.GetString("P2Remove_ORDER", resourceCulture);
            }
        }
        
        public static string P2Remove_STRUCTURE {
            get {
                return ResourceManager.GetString("P2Remove_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PearsonChiSqu_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PearsonChiSqu_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PearsonChiSqu_ORDER {
            get {
                return ResourceManager.GetString("PearsonChiSqu_ORDER", resourceCulture);
            }
        }
        
        public static string PearsonChiSqu_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("PearsonChiSqu_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string PearsonChiSqu_STRUCTURE {
            get {
                return ResourceManager.GetString("PearsonChiSqu_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PearsonResid_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PearsonResid_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PearsonResid_ORDER {
            get {
                return ResourceManager.GetString("PearsonResid_ORDER", resourceCulture);
            }
        }
        
        public static string PearsonResid_STRUCTURE {
            get {
                return ResourceManager.GetString("PearsonResid_STRUCTURE", resourceCulture);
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
        
        public static string PowerParameter_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PowerParameter_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PowerParameter_MAX {
            get {
                return ResourceManager.GetString("PowerParameter_MAX", resourceCulture);
            }
        }
        
        public static string PowerParameter_MIN {
            get {
                return ResourceManager.GetString("PowerParameter_MIN", resourceCulture);
            }
        }
        
        public static string PowerParameter_ORDER {
            get {
                return ResourceManager.GetString("PowerParameter_ORDER", resourceCulture);
            }
        }
        
        public static string PowerParameter_STRUCTURE {
            get {
                return ResourceManager.GetString("PowerParameter_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PPlotofObs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PPlotofObs_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PPlotofObs_ORDER {
            get {
                return ResourceManager.GetString("PPlotofObs_ORDER", resourceCulture);
            }
        }
        
        public static string PPlotofObs_STRUCTURE {
            get {
                return ResourceManager.GetString("PPlotofObs_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PPlotoResid_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PPlotoResid_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PPlotoResid_ORDER {
            get {
                return ResourceManager.GetString("PPlotoResid_ORDER", resourceCulture);
            }
        }
        
        public static string PPlotoResid_STRUCTURE {
            get {
                return ResourceManager.GetString("PPlotoResid_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PredamdDiffDev_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredamdDiffDev_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredamdDiffDev_ORDER {
            get {
                return ResourceManager.GetString("PredamdDiffDev_ORDER", resourceCulture);
            }
        }
        
        public static string PredamdDiffDev_STRUCTURE {
            get {
                return ResourceManager.GetString("PredamdDiffDev_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PredAndCookD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredAndCookD_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredAndCookD_ORDER {
            get {
                return ResourceManager.GetString("PredAndCookD_ORDER", resourceCulture);
            }
        }
        
        public static string PredAndCookD_STRUCTURE {
            get {
                return ResourceManager.GetString("PredAndCookD_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PredAndDiffXSquare_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredAndDiffXSquare_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredAndDiffXSquare_ORDER {
            get {
                return ResourceManager.GetString("PredAndDiffXSquare_ORDER", resourceCulture);
            }
        }
        
        public static string PredAndDiffXSquare_STRUCTURE {
            get {
                return ResourceManager.GetString("PredAndDiffXSquare_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PredAndDResids_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredAndDResids_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredAndDResids_ORDER {
            get {
                return ResourceManager.GetString("PredAndDResids_ORDER", resourceCulture);
            }
        }
        
        public static string PredAndDResids_STRUCTURE {
            get {
                return ResourceManager.GetString("PredAndDResids_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PredAndLeverage_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredAndLeverage_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredAndLeverage_ORDER {
            get {
                return ResourceManager.GetString("PredAndLeverage_ORDER", resourceCulture);
            }
        }
        
        public static string PredAndLeverage_STRUCTURE {
            get {
                return ResourceManager.GetString("PredAndLeverage_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PredAndResidual_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredAndResidual_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredAndResidual_ORDER {
            get {
                return ResourceManager.GetString("PredAndResidual_ORDER", resourceCulture);
            }
        }
        
        public static string PredAndResidual_STRUCTURE {
            get {
                return ResourceManager.GetString("PredAndResidual_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PredAndUwgtLev_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredAndUwgtLev_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredAndUwgtLev_ORDER {
            get {
                return ResourceManager.GetString("PredAndUwgtLev_ORDER", resourceCulture);
            }
        }
        
        public static string PredAndUwgtLev_STRUCTURE {
            get {
                return ResourceManager.GetString("PredAndUwgtLev_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PredAnPResid_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredAnPResid_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredAnPResid_ORDER {
            get {
                return ResourceManager.GetString("PredAnPResid_ORDER", resourceCulture);
            }
        }
        
        public static string PredAnPResid_STRUCTURE {
            get {
                return ResourceManager.GetString("PredAnPResid_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Predicted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Predicted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Predicted_ORDER {
            get {
                return ResourceManager.GetString("Predicted_ORDER", resourceCulture);
            }
        }
        
        public static string Predicted_STRUCTURE {
            get {
                return ResourceManager.GetString("Predicted_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PredictedPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredictedPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredictedPlot_ORDER {
            get {
                return ResourceManager.GetString("PredictedPlot_ORDER", resourceCulture);
            }
        }
        
        public static string PredictedPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("PredictedPlot_STRUCTURE", resourceCulture);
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
        
        public static string RawData_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RawData_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string RawData_ORDER {
            get {
                return ResourceManager.GetString("RawData_ORDER", resourceCulture);
            }
        }
        
        public static string RawData_STRUCTURE {
            get {
                return ResourceManager.GetString("RawData_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Ref_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Ref_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Ref_ORDER {
            get {
                return ResourceManager.GetString("Ref_ORDER", resourceCulture);
            }
        }
        
        public static string Ref_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Ref_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Ref_STRUCTURE {
            get {
                return ResourceManager.GetString("Ref_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResAndCaseNo_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResAndCaseNo_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResAndCaseNo_ORDER {
            get {
                return ResourceManager.GetString("ResAndCaseNo_ORDER", resourceCulture);
            }
        }
        
        public static string ResAndCaseNo_STRUCTURE {
            get {
                return ResourceManager.GetString("ResAndCaseNo_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResAndDResids_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResAndDResids_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResAndDResids_ORDER {
            get {
                return ResourceManager.GetString("ResAndDResids_ORDER", resourceCulture);
            }
        }
        
        public static string ResAndDResids_STRUCTURE {
            get {
                return ResourceManager.GetString("ResAndDResids_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ResAndPResids_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResAndPResids_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ResAndPResids_ORDER {
            get {
                return ResourceManager.GetString("ResAndPResids_ORDER", resourceCulture);
            }
        }
        
        public static string ResAndPResids_STRUCTURE {
            get {
                return ResourceManager.GetString("ResAndPResids_STRUCTURE", resourceCulture);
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
        
        public static string Results_Means_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Means_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Means_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Means_ORDERVALUE", resourceCulture);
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
        
        public static string Results_Residual1_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Residual1_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Residual1_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Residual1_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Residual2_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Residual2_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Residual2_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Residual2_ORDERVALUE", resourceCulture);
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
        
        public static string ROCCurve_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ROCCurve_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ROCCurve_ORDER {
            get {
                return ResourceManager.GetString("ROCCurve_ORDER", resourceCulture);
            }
        }
        
        public static string ROCCurve_STRUCTURE {
            get {
                return ResourceManager.GetString("ROCCurve_STRUCTURE", resourceCulture);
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
        
        public static string SecondVariableCode_DESCRIPTION {
            get {
                return ResourceManager.GetString("SecondVariableCode_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SecondVariableCode_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_ORDER {
            get {
                return ResourceManager.GetString("SecondVariableCode_ORDER", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_STRUCTURE {
            get {
                return ResourceManager.GetString("SecondVariableCode_STRUCTURE", resourceCulture);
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
        
        public static string SigmaRestricted_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("SigmaRestricted_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string SigmaRestricted_STRUCTURE {
            get {
                return ResourceManager.GetString("SigmaRestricted_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SignLev_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SignLev_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SignLev_MAX {
            get {
                return ResourceManager.GetString("SignLev_MAX", resourceCulture);
            }
        }
        
        public static string SignLev_MIN {
            get {
                return ResourceManager.GetString("SignLev_MIN", resourceCulture);
            }
        }
        
        public static string SignLev_ORDER {
            get {
                return ResourceManager.GetString("SignLev_ORDER", resourceCulture);
            }
        }
        
        public static string SignLev_STRUCTURE {
            get {
                return ResourceManager.GetString("SignLev_STRUCTURE", resourceCulture);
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
        
        public static string Specifications_ModelSpecification_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_ModelSpecification_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_ModelSpecification_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_ModelSpecification_ORDERVALUE", resourceCulture);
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
        
        public static string SpreadSheetPredictedValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SpreadSheetPredictedValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SpreadSheetPredictedValues_ORDER {
            get {
                return ResourceManager.GetString("SpreadSheetPredictedValues_ORDER", resourceCulture);
            }
        }
        
        public static string SpreadSheetPredictedValues_STRUCTURE {
            get {
                return ResourceManager.GetString("SpreadSheetPredictedValues_STRUCTURE", resourceCulture);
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
        
        public static string StackedHist_DESCRIPTION {
            get {
                return ResourceManager.GetString("StackedHist_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string StackedHist_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StackedHist_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string StackedHist_ORDER {
            get {
                return ResourceManager.GetString("StackedHist_ORDER", resourceCulture);
            }
        }
        
        public static string StackedHist_STRUCTURE {
            get {
                return ResourceManager.GetString("StackedHist_STRUCTURE", resourceCulture);
            }
        }
        
        public static string StdResiduals_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StdResiduals_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string StdResiduals_ORDER {
            get {
                return ResourceManager.GetString("StdResiduals_ORDER", resourceCulture);
            }
        }
        
        public static string StdResiduals_STRUCTURE {
            get {
                return ResourceManager.GetString("StdResiduals_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SummaryofAllEffects_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SummaryofAllEffects_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SummaryofAllEffects_ORDER {
            get {
                return ResourceManager.GetString("SummaryofAllEffects_ORDER", resourceCulture);
            }
        }
        
        public static string SummaryofAllEffects_STRUCTURE {
            get {
                return ResourceManager.GetString("SummaryofAllEffects_STRUCTURE", resourceCulture);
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
        
        public static string TweedieParameter_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TweedieParameter_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TweedieParameter_MAX {
            get {
                return ResourceManager.GetString("TweedieParameter_MAX", resourceCulture);
            }
        }
        
        public static string TweedieParameter_MIN {
            get {
                return ResourceManager.GetString("TweedieParameter_MIN", resourceCulture);
            }
        }
        
        public static string TweedieParameter_ORDER {
            get {
                return ResourceManager.GetString("TweedieParameter_ORDER", resourceCulture);
            }
        }
        
        public static string TweedieParameter_STRUCTURE {
            get {
                return ResourceManager.GetString("TweedieParameter_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Type1LRTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Type1LRTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Type1LRTest_ORDER {
            get {
                return ResourceManager.GetString("Type1LRTest_ORDER", resourceCulture);
            }
        }
        
        public static string Type1LRTest_STRUCTURE {
            get {
                return ResourceManager.GetString("Type1LRTest_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Type3LRTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Type3LRTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Type3LRTest_ORDER {
            get {
                return ResourceManager.GetString("Type3LRTest_ORDER", resourceCulture);
            }
        }
        
        public static string Type3LRTest_STRUCTURE {
            get {
                return ResourceManager.GetString("Type3LRTest_STRUCTURE", resourceCulture);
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
        
        public static string VCMatrix_DISPLAYNAME {
            get {
                return ResourceManager.GetString("VCMatrix_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string VCMatrix_ORDER {
            get {
                return ResourceManager.GetString("VCMatrix_ORDER", resourceCulture);
            }
        }
        
        public static string VCMatrix_STRUCTURE {
            get {
                return ResourceManager.GetString("VCMatrix_STRUCTURE", resourceCulture);
            }
        }
    }
}
