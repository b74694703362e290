namespace AlreRen.DataMinerNodes.Model.Support {
    internal partial class Resource {

        internal static string ID_DATAHEALTHCHECK_CoefficientofVariation {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_CoefficientofVariation", resourceCulture);
            }
        }

        internal static string ID_DATAHEALTHCHECK_COLORMAPTITLE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_COLORMAPTITLE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_ContainsIntegerValuesOnly {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_ContainsIntegerValuesOnly", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_ContainsOnlyFloatingPointNumbers {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_ContainsOnlyFloatingPointNumbers", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_ContainsOnlyMissingData {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_ContainsOnlyMissingData", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_ContainsTextLabelsAndNumericValues {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_ContainsTextLabelsAndNumericValues", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_ContainsTextLabelsOnly {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_ContainsTextLabelsOnly", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_ContainsTextOnly {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_ContainsTextOnly", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_CONTINUOUS {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_CONTINUOUS", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_ContinuousInvarianceSummary {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_ContinuousInvarianceSummary", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Continuousoutliertest {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Continuousoutliertest", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_CONTINUOUSVARIABLES {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_CONTINUOUSVARIABLES", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Continuousvariables2 {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Continuousvariables2", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_CorrelationColorMap {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_CorrelationColorMap", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_CorrelationMatrixContinuous {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_CorrelationMatrixContinuous", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_CORRMATTITLE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_CORRMATTITLE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Count {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Count", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_CramersVColorMap {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_CramersVColorMap", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_CramersVMatrixCategorical {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_CramersVMatrixCategorical", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_CRAMERVCOLORMAPTITLE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_CRAMERVCOLORMAPTITLE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_CramerVHeader {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_CramerVHeader", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_CRAMERVTITLE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_CRAMERVTITLE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_DATAHEALTHCHECKDIAGNOSTICREPORT {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_DATAHEALTHCHECKDIAGNOSTICREPORT", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_DataHealthCheckreport {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_DataHealthCheckreport", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_DataHealthCheckSummaryReport {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_DataHealthCheckSummaryReport", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_DETOFCORR {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_DETOFCORR", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Didnotchecktoseeifwerethereanycategoricalvariableswithgreaterthan {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Didnotchecktoseeifwerethereanycategoricalvariableswithgreaterthan", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_DISTINCTVALUES {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_DISTINCTVALUES", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_distinctvalues2 {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_distinctvalues2", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_FrequencyTables {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_FrequencyTables", resourceCulture);
            }
        }

        internal static string ID_DataHealthCheck_GenericFailedToCompleteAnalysis {
            get {
                return ResourceManager.GetString("ID_DataHealthCheck_GenericFailedToCompleteAnalysis", resourceCulture);
            }
        }

        internal static string ID_DATAHEALTHCHECK_GRAPHCOMPARE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_GRAPHCOMPARE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Graphicalcomparativesummarydisplay {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Graphicalcomparativesummarydisplay", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Highlightedcellsindicateredundantvariablesatthe {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Highlightedcellsindicateredundantvariablesatthe", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Histograms {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Histograms", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_IdentifywhencasewisedeletionofMDwilldelete {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_IdentifywhencasewisedeletionofMDwilldelete", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_InvarianceCheck {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_InvarianceCheck", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_INVARIANT {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_INVARIANT", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Invariant2 {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Invariant2", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_InvariantandRedundant {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_InvariantandRedundant", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_INVARIANTCATVARSREMOVED {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_INVARIANTCATVARSREMOVED", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_INVARIANTCONTVARSREMOVED {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_INVARIANTCONTVARSREMOVED", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_INVARIANTSUMMARY {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_INVARIANTSUMMARY", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Invariantthresholdgreaterthan {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Invariantthresholdgreaterthan", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Invariantvariablessummmary {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Invariantvariablessummmary", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_InvariantVarsIdentifiied {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_InvariantVarsIdentifiied", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_lessthan {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_lessthan", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_levels {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_levels", resourceCulture);
            }
        }

        internal static string ID_DataHealthCheck_MacroNotAvailable {
            get {
                return ResourceManager.GetString("ID_DataHealthCheck_MacroNotAvailable", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_MaximumPercofMDpervariable {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_MaximumPercofMDpervariable", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_MAXPERCMDPERCASE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_MAXPERCMDPERCASE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_MDCount {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_MDCount", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_MDPERC {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_MDPERC", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_MDremovalrepeateduntilallsparsedataremoved {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_MDremovalrepeateduntilallsparsedataremoved", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Mean {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Mean", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_MeanEquals {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_MeanEquals", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_MEASUREMENTTYPE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_MEASUREMENTTYPE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Missingdataplot {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Missingdataplot", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_MULTHIST {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_MULTHIST", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Nocasesremoveddue2outliers {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Nocasesremoveddue2outliers", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Nocasesremovedduetosparseness {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Nocasesremovedduetosparseness", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NOCASESWEREREMOVED {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NOCASESWEREREMOVED", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NoCompleteCases {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NoCompleteCases", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NotProcessedCorrelatedVarRemoved {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NotProcessedCorrelatedVarRemoved", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_None {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_None", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NonOutlierRange {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NonOutlierRange", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NoOfCasesWithAtLeastOneMD {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NoOfCasesWithAtLeastOneMD", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Noofoutliers {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Noofoutliers", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NoOfOutliersForEachCatVar {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NoOfOutliersForEachCatVar", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NoOfOutliersForEachVar {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NoOfOutliersForEachVar", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NoOfRedundancies4EachCatVar {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NoOfRedundancies4EachCatVar", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NoOfRedundancies4EachContVar {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NoOfRedundancies4EachContVar", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Nooutliersdetected {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Nooutliersdetected", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NormalProbabilityPlots {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NormalProbabilityPlots", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Nosparsevariablesorcasesdetected {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Nosparsevariablesorcasesdetected", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NotEnoughDataError {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NotEnoughDataError", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Novariablesremovedduetoinvariance {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Novariablesremovedduetoinvariance", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Novariablesremovedduetosparseness {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Novariablesremovedduetosparseness", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NOVARSESWEREREMOVED {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NOVARSESWEREREMOVED", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NoVarsRemovedDue2Redundancies {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NoVarsRemovedDue2Redundancies", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_NUMBEROFLEVELS {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_NUMBEROFLEVELS", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_numberofobservations {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_numberofobservations", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_OK {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_OK", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_orcontainsonlyintegersinthefirst {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_orcontainsonlyintegersinthefirst", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_OUTLIERDETECTED {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_OUTLIERDETECTED", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_OutlierDetection {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_OutlierDetection", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_OUTLIERDETECTIONDIDNOTREMOVEANYCASES {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_OUTLIERDETECTIONDIDNOTREMOVEANYCASES", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_OutlierHeader {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_OutlierHeader", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_OUTLIERN {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_OUTLIERN", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_OUTLIERPERC {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_OUTLIERPERC", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_OUTLIERSUMMARY {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_OUTLIERSUMMARY", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Outliersummary2 {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Outliersummary2", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_OutlyingTitle {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_OutlyingTitle", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Outside {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Outside", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Pairwisedescriptivestats {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Pairwisedescriptivestats", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_PAIRWISEDESCRIPTIVETITLE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_PAIRWISEDESCRIPTIVETITLE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_ParallelPlot {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_ParallelPlot", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_PercCompleteCases {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_PercCompleteCases", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Percentage {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Percentage", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_PERCENTMISSINGDATA {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_PERCENTMISSINGDATA", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_percentofcases {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_percentofcases", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_percentofcasestoberemoved {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_percentofcasestoberemoved", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_percentofobservations {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_percentofobservations", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_percentormoreofcases {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_percentormoreofcases", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_PERCN {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_PERCN", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_PercWithAtLeastOneMD {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_PercWithAtLeastOneMD", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Performautomaticclassificationofvariablesonfirst {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Performautomaticclassificationofvariablesonfirst", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_PLEASECHECKINPUTSFORAPPROPRIATEVALUES {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_PLEASECHECKINPUTSFORAPPROPRIATEVALUES", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORMAXIMUMPERCENTOFMDPERCASE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORMAXIMUMPERCENTOFMDPERCASE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORMAXIMUMPERCENTOFMDPERVARIABLE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORMAXIMUMPERCENTOFMDPERVARIABLE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORNUMBEROFCASESFORIDENTIFICATIONOFINVARIANTCATEGORICALVARIABLES {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORNUMBEROFCASESFORIDENTIFICATIONOFINVARIANTCATEGORICALVARIABLES", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORPERCENTOFCASESDELETEDWHENPERFORMINGCASEWISEDELETION {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORPERCENTOFCASESDELETEDWHENPERFORMINGCASEWISEDELETION", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORPERCENTOFCASESFORIDENTIFICATIONOFINVARIANTCATEGORICALVARIABLES {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_PLEASEREVIEWTHEVALUESPECIFIEDFORPERCENTOFCASESFORIDENTIFICATIONOFINVARIANTCATEGORICALVARIABLES", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_PLEASESELECTATLEASTONEVARIABLEINORDERTORUNANALYSIS {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_PLEASESELECTATLEASTONEVARIABLEINORDERTORUNANALYSIS", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_ProgressBarText {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_ProgressBarText", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_REASONFORREMOVAL {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_REASONFORREMOVAL", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_REASONOUTLIER {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_REASONOUTLIER", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_REASONOUTLIERANDSPARSE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_REASONOUTLIERANDSPARSE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_REASONSPARSE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_REASONSPARSE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_RedundancyCheck {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_RedundancyCheck", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Redundant {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Redundant", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_REMOVECASESSSTITLE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_REMOVECASESSSTITLE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Repeatuntilalloutliershavebeenremoved {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Repeatuntilalloutliershavebeenremoved", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_REPORT {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_REPORT", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Rsquaredgreater {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Rsquaredgreater", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Rsquaredvalue {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Rsquaredvalue", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_rvalue {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_rvalue", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_SDEquals {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SDEquals", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_SelectAtLeastOneVariable {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SelectAtLeastOneVariable", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_SPARSE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SPARSE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Sparse_Invariant_andRedundant {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Sparse,Invariant,andRedundant", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Sparse2 {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Sparse2", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_SparseandInvariant {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SparseandInvariant", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_SparseandRedundant {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SparseandRedundant", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_SparseCases {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SparseCases", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Sparsecategoricalvariableswithfewerthan {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Sparsecategoricalvariableswithfewerthan", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_SPARSECATEGORIESFOUND {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SPARSECATEGORIESFOUND", resourceCulture);
            }
        }
    }
}
