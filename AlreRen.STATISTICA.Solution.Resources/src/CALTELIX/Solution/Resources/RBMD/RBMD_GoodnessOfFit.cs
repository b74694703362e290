using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace AlreRen.CALTELIX.Solution.Resources.RBMD {
    
    
    [CompilerGenerated()]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode()]
    public class RBMD_GoodnessOfFit {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_GoodnessOfFit() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.CALTELIX.Solution.Resources.RBMD.RBMD_GoodnessOfFit", typeof(RBMD_GoodnessOfFit).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AverageDeviation_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AverageDeviation_DISPLAYNAME", resourceCulture);
            }
        }

        public static string AverageDeviation_ORDER {
            get {
                return ResourceManager.GetString("AverageDeviation_ORDER", resourceCulture);
            }
        }

        public static string AverageDeviation_STRUCTURE {
            get {
                return ResourceManager.GetString("AverageDeviation_STRUCTURE", resourceCulture);
            }
        }

        public static string CategoricalDependent_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategoricalDependent_DISPLAYNAME", resourceCulture);
            }
        }

        public static string CategoricalDependent_ORDER {
            get {
                return ResourceManager.GetString("CategoricalDependent_ORDER", resourceCulture);
            }
        }

        public static string CategoricalDependent_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("CategoricalDependent_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string CategoricalDependent_STRUCTURE {
            get {
                return ResourceManager.GetString("CategoricalDependent_STRUCTURE", resourceCulture);
            }
        }

        public static string ChiSquare_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ChiSquare_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ChiSquare_ORDER {
            get {
                return ResourceManager.GetString("ChiSquare_ORDER", resourceCulture);
            }
        }

        public static string ChiSquare_STRUCTURE {
            get {
                return ResourceManager.GetString("ChiSquare_STRUCTURE", resourceCulture);
            }
        }

        public static string ContinuousDependent_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ContinuousDependent_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ContinuousDependent_ORDER {
            get {
                return ResourceManager.GetString("ContinuousDependent_ORDER", resourceCulture);
            }
        }

        public static string ContinuousDependent_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ContinuousDependent_RADIOGROUPNAME", resourceCulture);
            }
        }

        public static string ContinuousDependent_STRUCTURE {
            get {
                return ResourceManager.GetString("ContinuousDependent_STRUCTURE", resourceCulture);
            }
        }

        public static string CorrelationCoefficient_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CorrelationCoefficient_DISPLAYNAME", resourceCulture);
            }
        }

        public static string CorrelationCoefficient_ORDER {
            get {
                return ResourceManager.GetString("CorrelationCoefficient_ORDER", resourceCulture);
            }
        }

        public static string CorrelationCoefficient_STRUCTURE {
            get {
                return ResourceManager.GetString("CorrelationCoefficient_STRUCTURE", resourceCulture);
            }
        }

        public static string DisagreementSpreadsheets_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DisagreementSpreadsheets_DISPLAYNAME", resourceCulture);
            }
        }

        public static string DisagreementSpreadsheets_ORDER {
            get {
                return ResourceManager.GetString("DisagreementSpreadsheets_ORDER", resourceCulture);
            }
        }

        public static string DisagreementSpreadsheets_STRUCTURE {
            get {
                return ResourceManager.GetString("DisagreementSpreadsheets_STRUCTURE", resourceCulture);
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

        public static string FrequencyTable_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FrequencyTable_DISPLAYNAME", resourceCulture);
            }
        }

        public static string FrequencyTable_ORDER {
            get {
                return ResourceManager.GetString("FrequencyTable_ORDER", resourceCulture);
            }
        }

        public static string FrequencyTable_STRUCTURE {
            get {
                return ResourceManager.GetString("FrequencyTable_STRUCTURE", resourceCulture);
            }
        }

        public static string GSquare_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GSquare_DISPLAYNAME", resourceCulture);
            }
        }

        public static string GSquare_ORDER {
            get {
                return ResourceManager.GetString("GSquare_ORDER", resourceCulture);
            }
        }

        public static string GSquare_STRUCTURE {
            get {
                return ResourceManager.GetString("GSquare_STRUCTURE", resourceCulture);
            }
        }

        public static string HistogramObservedPredicted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistogramObservedPredicted_DISPLAYNAME", resourceCulture);
            }
        }

        public static string HistogramObservedPredicted_ORDER {
            get {
                return ResourceManager.GetString("HistogramObservedPredicted_ORDER", resourceCulture);
            }
        }

        public static string HistogramObservedPredicted_STRUCTURE {
            get {
                return ResourceManager.GetString("HistogramObservedPredicted_STRUCTURE", resourceCulture);
            }
        }

        public static string LeastSquareDeviationLSD_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LeastSquareDeviationLSD_DISPLAYNAME", resourceCulture);
            }
        }

        public static string LeastSquareDeviationLSD_ORDER {
            get {
                return ResourceManager.GetString("LeastSquareDeviationLSD_ORDER", resourceCulture);
            }
        }

        public static string LeastSquareDeviationLSD_STRUCTURE {
            get {
                return ResourceManager.GetString("LeastSquareDeviationLSD_STRUCTURE", resourceCulture);
            }
        }

        public static string NormalPlotsObservedPredicted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NormalPlotsObservedPredicted_DISPLAYNAME", resourceCulture);
            }
        }

        public static string NormalPlotsObservedPredicted_ORDER {
            get {
                return ResourceManager.GetString("NormalPlotsObservedPredicted_ORDER", resourceCulture);
            }
        }

        public static string NormalPlotsObservedPredicted_STRUCTURE {
            get {
                return ResourceManager.GetString("NormalPlotsObservedPredicted_STRUCTURE", resourceCulture);
            }
        }

        public static string PercentDisagreement_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PercentDisagreement_DISPLAYNAME", resourceCulture);
            }
        }

        public static string PercentDisagreement_ORDER {
            get {
                return ResourceManager.GetString("PercentDisagreement_ORDER", resourceCulture);
            }
        }

        public static string PercentDisagreement_STRUCTURE {
            get {
                return ResourceManager.GetString("PercentDisagreement_STRUCTURE", resourceCulture);
            }
        }

        public static string PredictedVsObservedValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredictedVsObservedValues_DISPLAYNAME", resourceCulture);
            }
        }

        public static string PredictedVsObservedValues_ORDER {
            get {
                return ResourceManager.GetString("PredictedVsObservedValues_ORDER", resourceCulture);
            }
        }

        public static string PredictedVsObservedValues_STRUCTURE {
            get {
                return ResourceManager.GetString("PredictedVsObservedValues_STRUCTURE", resourceCulture);
            }
        }

        public static string RelativeAbsoluteError_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RelativeAbsoluteError_DISPLAYNAME", resourceCulture);
            }
        }

        public static string RelativeAbsoluteError_ORDER {
            get {
                return ResourceManager.GetString("RelativeAbsoluteError_ORDER", resourceCulture);
            }
        }

        public static string RelativeAbsoluteError_STRUCTURE {
            get {
                return ResourceManager.GetString("RelativeAbsoluteError_STRUCTURE", resourceCulture);
            }
        }

        public static string RelativeSquaredError_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RelativeSquaredError_DISPLAYNAME", resourceCulture);
            }
        }

        public static string RelativeSquaredError_ORDER {
            get {
                return ResourceManager.GetString("RelativeSquaredError_ORDER", resourceCulture);
            }
        }

        public static string RelativeSquaredError_STRUCTURE {
            get {
                return ResourceManager.GetString("RelativeSquaredError_STRUCTURE", resourceCulture);
            }
        }

        public static string ResidualsVsObservedValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ResidualsVsObservedValues_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ResidualsVsObservedValues_ORDER {
            get {
                return ResourceManager.GetString("ResidualsVsObservedValues_ORDER", resourceCulture);
            }
        }

        public static string ResidualsVsObservedValues_STRUCTURE {
            get {
                return ResourceManager.GetString("ResidualsVsObservedValues_STRUCTURE", resourceCulture);
            }
        }

        public static string Results_Advanced_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Advanced_ORDERKEY", resourceCulture);
            }
        }

        public static string Results_Advanced_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Advanced_ORDERVALUE", resourceCulture);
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

        public static string ScatterPlotMatrix_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ScatterPlotMatrix_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ScatterPlotMatrix_ORDER {
            get {
                return ResourceManager.GetString("ScatterPlotMatrix_ORDER", resourceCulture);
            }
        }

        public static string ScatterPlotMatrix_STRUCTURE {
            get {
                return ResourceManager.GetString("ScatterPlotMatrix_STRUCTURE", resourceCulture);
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

        public static string SummaryGoodnessOfFitMeasures_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SummaryGoodnessOfFitMeasures_DISPLAYNAME", resourceCulture);
            }
        }

        public static string SummaryGoodnessOfFitMeasures_ORDER {
            get {
                return ResourceManager.GetString("SummaryGoodnessOfFitMeasures_ORDER", resourceCulture);
            }
        }

        public static string SummaryGoodnessOfFitMeasures_STRUCTURE {
            get {
                return ResourceManager.GetString("SummaryGoodnessOfFitMeasures_STRUCTURE", resourceCulture);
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
    }
}
