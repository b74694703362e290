namespace AlreRen.CALTELIX.Solution.Resources.RBMD {
    using System.Diagnostics;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RBMD_Nodes_Modules_BasicStatistics_Breakdown_Non_factorialtables_Module {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_Nodes_Modules_BasicStatistics_Breakdown_Non_factorialtables_Module() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.CALTELIX.Solution.Resources.RBMD.RBMD_Nodes_Modules_BasicStatistics_Breakdown_Non_factorialtables_Module", typeof(RBMD_Nodes_Modules_BasicStatistics_Breakdown_Non_factorialtables_Module).Assembly);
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
        
        public static string CasewiseDeletionOfMD_ISBROWSABLE {
            get {
                return ResourceManager.GetString("CasewiseDeletionOfMD_ISBROWSABLE", resourceCulture);
            }
        }
        
        public static string CIforSampleSD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CIforSampleSD_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CIforSampleSD_ORDER {
            get {
                return ResourceManager.GetString("CIforSampleSD_ORDER", resourceCulture);
            }
        }
        
        public static string CIforSampleSD_STRUCTURE {
            get {
                return ResourceManager.GetString("CIforSampleSD_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CoeffVariation_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CoeffVariation_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CoeffVariation_ORDER {
            get {
                return ResourceManager.GetString("CoeffVariation_ORDER", resourceCulture);
            }
        }
        
        public static string CoeffVariation_STRUCTURE {
            get {
                return ResourceManager.GetString("CoeffVariation_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ConfLimitsforMeans_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ConfLimitsforMeans_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ConfLimitsforMeans_ORDER {
            get {
                return ResourceManager.GetString("ConfLimitsforMeans_ORDER", resourceCulture);
            }
        }
        
        public static string ConfLimitsforMeans_STRUCTURE {
            get {
                return ResourceManager.GetString("ConfLimitsforMeans_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DfEqualsNMinus1_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DfEqualsNMinus1_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DfEqualsNMinus1_ORDER {
            get {
                return ResourceManager.GetString("DfEqualsNMinus1_ORDER", resourceCulture);
            }
        }
        
        public static string DfEqualsNMinus1_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("DfEqualsNMinus1_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string DfEqualsNMinus1_STRUCTURE {
            get {
                return ResourceManager.GetString("DfEqualsNMinus1_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DfEqualsWMinus1_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DfEqualsWMinus1_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DfEqualsWMinus1_ORDER {
            get {
                return ResourceManager.GetString("DfEqualsWMinus1_ORDER", resourceCulture);
            }
        }
        
        public static string DfEqualsWMinus1_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("DfEqualsWMinus1_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string DfEqualsWMinus1_STRUCTURE {
            get {
                return ResourceManager.GetString("DfEqualsWMinus1_STRUCTURE", resourceCulture);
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
        
        public static string FirstPercentile_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FirstPercentile_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FirstPercentile_MAX {
            get {
                return ResourceManager.GetString("FirstPercentile_MAX", resourceCulture);
            }
        }
        
        public static string FirstPercentile_MIN {
            get {
                return ResourceManager.GetString("FirstPercentile_MIN", resourceCulture);
            }
        }
        
        public static string FirstPercentile_ORDER {
            get {
                return ResourceManager.GetString("FirstPercentile_ORDER", resourceCulture);
            }
        }
        
        public static string FirstPercentile_STRUCTURE {
            get {
                return ResourceManager.GetString("FirstPercentile_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GMean_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GMean_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GMean_ORDER {
            get {
                return ResourceManager.GetString("GMean_ORDER", resourceCulture);
            }
        }
        
        public static string GMean_STRUCTURE {
            get {
                return ResourceManager.GetString("GMean_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GrubbsTest_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GrubbsTest_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GrubbsTest_ORDER {
            get {
                return ResourceManager.GetString("GrubbsTest_ORDER", resourceCulture);
            }
        }
        
        public static string GrubbsTest_STRUCTURE {
            get {
                return ResourceManager.GetString("GrubbsTest_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HMean_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HMean_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HMean_ORDER {
            get {
                return ResourceManager.GetString("HMean_ORDER", resourceCulture);
            }
        }
        
        public static string HMean_STRUCTURE {
            get {
                return ResourceManager.GetString("HMean_STRUCTURE", resourceCulture);
            }
        }
        
        public static string IncludeMD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IncludeMD_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string IncludeMD_ORDER {
            get {
                return ResourceManager.GetString("IncludeMD_ORDER", resourceCulture);
            }
        }
        
        public static string IncludeMD_STRUCTURE {
            get {
                return ResourceManager.GetString("IncludeMD_STRUCTURE", resourceCulture);
            }
        }
        
        public static string IntervalForSampleSD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IntervalForSampleSD_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string IntervalForSampleSD_MAX {
            get {
                return ResourceManager.GetString("IntervalForSampleSD_MAX", resourceCulture);
            }
        }
        
        public static string IntervalForSampleSD_MIN {
            get {
                return ResourceManager.GetString("IntervalForSampleSD_MIN", resourceCulture);
            }
        }
        
        public static string IntervalForSampleSD_ORDER {
            get {
                return ResourceManager.GetString("IntervalForSampleSD_ORDER", resourceCulture);
            }
        }
        
        public static string IntervalForSampleSD_STRUCTURE {
            get {
                return ResourceManager.GetString("IntervalForSampleSD_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Kurtosis_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Kurtosis_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Kurtosis_ORDER {
            get {
                return ResourceManager.GetString("Kurtosis_ORDER", resourceCulture);
            }
        }
        
        public static string Kurtosis_STRUCTURE {
            get {
                return ResourceManager.GetString("Kurtosis_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LimitsForMeans_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LimitsForMeans_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LimitsForMeans_MAX {
            get {
                return ResourceManager.GetString("LimitsForMeans_MAX", resourceCulture);
            }
        }
        
        public static string LimitsForMeans_MIN {
            get {
                return ResourceManager.GetString("LimitsForMeans_MIN", resourceCulture);
            }
        }
        
        public static string LimitsForMeans_ORDER {
            get {
                return ResourceManager.GetString("LimitsForMeans_ORDER", resourceCulture);
            }
        }
        
        public static string LimitsForMeans_STRUCTURE {
            get {
                return ResourceManager.GetString("LimitsForMeans_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Mean_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Mean_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Mean_ORDER {
            get {
                return ResourceManager.GetString("Mean_ORDER", resourceCulture);
            }
        }
        
        public static string Mean_STRUCTURE {
            get {
                return ResourceManager.GetString("Mean_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MedianAndQuartiles_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MedianAndQuartiles_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MedianAndQuartiles_ORDER {
            get {
                return ResourceManager.GetString("MedianAndQuartiles_ORDER", resourceCulture);
            }
        }
        
        public static string MedianAndQuartiles_STRUCTURE {
            get {
                return ResourceManager.GetString("MedianAndQuartiles_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MinMax_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MinMax_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MinMax_ORDER {
            get {
                return ResourceManager.GetString("MinMax_ORDER", resourceCulture);
            }
        }
        
        public static string MinMax_STRUCTURE {
            get {
                return ResourceManager.GetString("MinMax_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Mode_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Mode_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Mode_ORDER {
            get {
                return ResourceManager.GetString("Mode_ORDER", resourceCulture);
            }
        }
        
        public static string Mode_STRUCTURE {
            get {
                return ResourceManager.GetString("Mode_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PairwiseDeletionOfMD_ISBROWSABLE {
            get {
                return ResourceManager.GetString("PairwiseDeletionOfMD_ISBROWSABLE", resourceCulture);
            }
        }
        
        public static string PercentileBoundaries_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PercentileBoundaries_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PercentileBoundaries_ORDER {
            get {
                return ResourceManager.GetString("PercentileBoundaries_ORDER", resourceCulture);
            }
        }
        
        public static string PercentileBoundaries_STRUCTURE {
            get {
                return ResourceManager.GetString("PercentileBoundaries_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PercentileBoundaryList_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PercentileBoundaryList_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PercentileBoundaryList_ORDER {
            get {
                return ResourceManager.GetString("PercentileBoundaryList_ORDER", resourceCulture);
            }
        }
        
        public static string PercentileBoundaryList_STRUCTURE {
            get {
                return ResourceManager.GetString("PercentileBoundaryList_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PercentileIntervals_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PercentileIntervals_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PercentileIntervals_MAX {
            get {
                return ResourceManager.GetString("PercentileIntervals_MAX", resourceCulture);
            }
        }
        
        public static string PercentileIntervals_MIN {
            get {
                return ResourceManager.GetString("PercentileIntervals_MIN", resourceCulture);
            }
        }
        
        public static string PercentileIntervals_ORDER {
            get {
                return ResourceManager.GetString("PercentileIntervals_ORDER", resourceCulture);
            }
        }
        
        public static string PercentileIntervals_STRUCTURE {
            get {
                return ResourceManager.GetString("PercentileIntervals_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PercentValidN_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PercentValidN_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PercentValidN_ORDER {
            get {
                return ResourceManager.GetString("PercentValidN_ORDER", resourceCulture);
            }
        }
        
        public static string PercentValidN_STRUCTURE {
            get {
                return ResourceManager.GetString("PercentValidN_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PercentValidObs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PercentValidObs_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PercentValidObs_ORDER {
            get {
                return ResourceManager.GetString("PercentValidObs_ORDER", resourceCulture);
            }
        }
        
        public static string PercentValidObs_STRUCTURE {
            get {
                return ResourceManager.GetString("PercentValidObs_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PercentValidSums_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PercentValidSums_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PercentValidSums_ORDER {
            get {
                return ResourceManager.GetString("PercentValidSums_ORDER", resourceCulture);
            }
        }
        
        public static string PercentValidSums_STRUCTURE {
            get {
                return ResourceManager.GetString("PercentValidSums_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Range_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Range_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Range_ORDER {
            get {
                return ResourceManager.GetString("Range_ORDER", resourceCulture);
            }
        }
        
        public static string Range_STRUCTURE {
            get {
                return ResourceManager.GetString("Range_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Results_Descriptives_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Descriptives_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Descriptives_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Descriptives_ORDERVALUE", resourceCulture);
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
        
        public static string Results_Robust_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Robust_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Robust_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Robust_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string SecondPercentile_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SecondPercentile_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SecondPercentile_MAX {
            get {
                return ResourceManager.GetString("SecondPercentile_MAX", resourceCulture);
            }
        }
        
        public static string SecondPercentile_MIN {
            get {
                return ResourceManager.GetString("SecondPercentile_MIN", resourceCulture);
            }
        }
        
        public static string SecondPercentile_ORDER {
            get {
                return ResourceManager.GetString("SecondPercentile_ORDER", resourceCulture);
            }
        }
        
        public static string SecondPercentile_STRUCTURE {
            get {
                return ResourceManager.GetString("SecondPercentile_STRUCTURE", resourceCulture);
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
        
        public static string ShowTotal_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ShowTotal_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ShowTotal_ORDER {
            get {
                return ResourceManager.GetString("ShowTotal_ORDER", resourceCulture);
            }
        }
        
        public static string ShowTotal_STRUCTURE {
            get {
                return ResourceManager.GetString("ShowTotal_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Skewness_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Skewness_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Skewness_ORDER {
            get {
                return ResourceManager.GetString("Skewness_ORDER", resourceCulture);
            }
        }
        
        public static string Skewness_STRUCTURE {
            get {
                return ResourceManager.GetString("Skewness_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Sorted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Sorted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Sorted_ORDER {
            get {
                return ResourceManager.GetString("Sorted_ORDER", resourceCulture);
            }
        }
        
        public static string Sorted_STRUCTURE {
            get {
                return ResourceManager.GetString("Sorted_STRUCTURE", resourceCulture);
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
        
        public static string StdErrKurtosis_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StdErrKurtosis_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string StdErrKurtosis_ORDER {
            get {
                return ResourceManager.GetString("StdErrKurtosis_ORDER", resourceCulture);
            }
        }
        
        public static string StdErrKurtosis_STRUCTURE {
            get {
                return ResourceManager.GetString("StdErrKurtosis_STRUCTURE", resourceCulture);
            }
        }
        
        public static string StdErrMean_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StdErrMean_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string StdErrMean_ORDER {
            get {
                return ResourceManager.GetString("StdErrMean_ORDER", resourceCulture);
            }
        }
        
        public static string StdErrMean_STRUCTURE {
            get {
                return ResourceManager.GetString("StdErrMean_STRUCTURE", resourceCulture);
            }
        }
        
        public static string StdErrSkewness_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StdErrSkewness_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string StdErrSkewness_ORDER {
            get {
                return ResourceManager.GetString("StdErrSkewness_ORDER", resourceCulture);
            }
        }
        
        public static string StdErrSkewness_STRUCTURE {
            get {
                return ResourceManager.GetString("StdErrSkewness_STRUCTURE", resourceCulture);
            }
        }
        
        public static string STDV_DISPLAYNAME {
            get {
                return ResourceManager.GetString("STDV_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string STDV_ORDER {
            get {
                return ResourceManager.GetString("STDV_ORDER", resourceCulture);
            }
        }
        
        public static string STDV_STRUCTURE {
            get {
                return ResourceManager.GetString("STDV_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SummaryStatistics_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SummaryStatistics_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SummaryStatistics_ORDER {
            get {
                return ResourceManager.GetString("SummaryStatistics_ORDER", resourceCulture);
            }
        }
        
        public static string SummaryStatistics_STRUCTURE {
            get {
                return ResourceManager.GetString("SummaryStatistics_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Sums_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Sums_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Sums_ORDER {
            get {
                return ResourceManager.GetString("Sums_ORDER", resourceCulture);
            }
        }
        
        public static string Sums_STRUCTURE {
            get {
                return ResourceManager.GetString("Sums_STRUCTURE", resourceCulture);
            }
        }
        
        public static string TMeanPercentCases_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TMeanPercentCases_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TMeanPercentCases_MAX {
            get {
                return ResourceManager.GetString("TMeanPercentCases_MAX", resourceCulture);
            }
        }
        
        public static string TMeanPercentCases_MIN {
            get {
                return ResourceManager.GetString("TMeanPercentCases_MIN", resourceCulture);
            }
        }
        
        public static string TMeanPercentCases_ORDER {
            get {
                return ResourceManager.GetString("TMeanPercentCases_ORDER", resourceCulture);
            }
        }
        
        public static string TMeanPercentCases_STRUCTURE {
            get {
                return ResourceManager.GetString("TMeanPercentCases_STRUCTURE", resourceCulture);
            }
        }
        
        public static string TrimmedMean_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TrimmedMean_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TrimmedMean_ORDER {
            get {
                return ResourceManager.GetString("TrimmedMean_ORDER", resourceCulture);
            }
        }
        
        public static string TrimmedMean_STRUCTURE {
            get {
                return ResourceManager.GetString("TrimmedMean_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ValidN_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ValidN_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ValidN_ORDER {
            get {
                return ResourceManager.GetString("ValidN_ORDER", resourceCulture);
            }
        }
        
        public static string ValidN_STRUCTURE {
            get {
                return ResourceManager.GetString("ValidN_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Variables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Variables_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Variables_ISVARSELECTION {
            get {
                return ResourceManager.GetString("Variables_ISVARSELECTION", resourceCulture);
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
        
        public static string Variables_VARSELALLOWOVERLAP {
            get {
                return ResourceManager.GetString("Variables_VARSELALLOWOVERLAP", resourceCulture);
            }
        }
        
        public static string Variables_VARSELDIALOGTITLE {
            get {
                return ResourceManager.GetString("Variables_VARSELDIALOGTITLE", resourceCulture);
            }
        }
        
        public static string Variables_VARSELDSINDEX {
            get {
                return ResourceManager.GetString("Variables_VARSELDSINDEX", resourceCulture);
            }
        }
        
        public static string Variables_VARSELINCLUSIONLIST {
            get {
                return ResourceManager.GetString("Variables_VARSELINCLUSIONLIST", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST1CAPTION {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1CAPTION", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST1MAX {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1MAX", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST1MEASURETYPE {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1MEASURETYPE", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST1MIN {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1MIN", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST2CAPTION {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST2CAPTION", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST2MAX {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST2MAX", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST2MEASURETYPE {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST2MEASURETYPE", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST2MIN {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST2MIN", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("Variables_VARSELLISTCOUNT", resourceCulture);
            }
        }
        
        public static string Variance_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Variance_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Variance_ORDER {
            get {
                return ResourceManager.GetString("Variance_ORDER", resourceCulture);
            }
        }
        
        public static string Variance_STRUCTURE {
            get {
                return ResourceManager.GetString("Variance_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WghtdMomnts_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WghtdMomnts_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WghtdMomnts_ORDER {
            get {
                return ResourceManager.GetString("WghtdMomnts_ORDER", resourceCulture);
            }
        }
        
        public static string WghtdMomnts_STRUCTURE {
            get {
                return ResourceManager.GetString("WghtdMomnts_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WinsorizedMean_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WinsorizedMean_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WinsorizedMean_ORDER {
            get {
                return ResourceManager.GetString("WinsorizedMean_ORDER", resourceCulture);
            }
        }
        
        public static string WinsorizedMean_STRUCTURE {
            get {
                return ResourceManager.GetString("WinsorizedMean_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WMeanPercentCases_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WMeanPercentCases_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WMeanPercentCases_MAX {
            get {
                return ResourceManager.GetString("WMeanPercentCases_MAX", resourceCulture);
            }
        }
        
        public static string WMeanPercentCases_MIN {
            get {
                return ResourceManager.GetString("WMeanPercentCases_MIN", resourceCulture);
            }
        }
        
        public static string WMeanPercentCases_ORDER {
            get {
                return ResourceManager.GetString("WMeanPercentCases_ORDER", resourceCulture);
            }
        }
        
        public static string WMeanPercentCases_STRUCTURE {
            get {
                return ResourceManager.GetString("WMeanPercentCases_STRUCTURE", resourceCulture);
            }
        }
    }
}
