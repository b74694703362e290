#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.Model.Support {
    internal partial class Resource {
        
        internal static string ID_DATAHEALTHCHECK_SparseDataCheck {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SparseDataCheck", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_SPARSEDATASUMMARY {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SPARSEDATASUMMARY", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_SparseDataSummary2 {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SparseDataSummary2", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_SparseDataSummarynotperformed {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SparseDataSummarynotperformed", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_SparseVariables {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SparseVariables", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_SPARSEVARSREMOVED {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SPARSEVARSREMOVED", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_standarddeviationsfrommean {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_standarddeviationsfrommean", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_StandardDeviaton {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_StandardDeviaton", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_SUMMARY {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_SUMMARY", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_TOOMANYCATLEVELS {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_TOOMANYCATLEVELS", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_TOTALNUMBEROF {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_TOTALNUMBEROF", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_TOTALNUMBEROFCATEGORICALVARIABLES {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_TOTALNUMBEROFCATEGORICALVARIABLES", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_TOTALNUMBEROFCONTINUOUSVARIABLES {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_TOTALNUMBEROFCONTINUOUSVARIABLES", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_TreatvariableascategoricalifithaslabelsorisoftypeTextIntorOnebyte {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_TreatvariableascategoricalifithaslabelsorisoftypeTextIntorOnebyte", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Tukeyboxplotoutliercoefficient {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Tukeyboxplotoutliercoefficient", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_TYPESOFDATA {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_TYPESOFDATA", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VALIDN {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VALIDN", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VarClassSummary {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VarClassSummary", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VARIABLE {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VARIABLE", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Variableclassificationsummary {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Variableclassificationsummary", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VARIABLEHEALTH {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VARIABLEHEALTH", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VARIABLEHEALTH_MISSING {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VARIABLEHEALTH_MISSING", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Variablelistsmanuallyspecified {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Variablelistsmanuallyspecified", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VARIABLENO {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VARIABLENO", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VariableRedundancies {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VariableRedundancies", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VariableRedundanciesSummary {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VariableRedundanciesSummary", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_Variablesremoved {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_Variablesremoved", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VARIABLESUMMARY {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VARIABLESUMMARY", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VariableSummary2 {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VariableSummary2", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VarListAutoSep {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VarListAutoSep", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VarMeasurementType {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VarMeasurementType", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VARNO {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VARNO", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VARSELECT1LIST {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VARSELECT1LIST", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VARSELECT1LISTVARS {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VARSELECT1LISTVARS", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VARSELECT2LIST {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VARSELECT2LIST", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VARSELECTCATVARS {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VARSELECTCATVARS", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VARSELECTCONTVARS {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VARSELECTCONTVARS", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VarsRemovedDue2Invariance {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VarsRemovedDue2Invariance", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VarsRemovedDue2Redundancies {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VarsRemovedDue2Redundancies", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_VarsRemovedDueToSparseness {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_VarsRemovedDueToSparseness", resourceCulture);
            }
        }
        
        internal static string ID_DATAHEALTHCHECK_XCASESREMOVED {
            get {
                return ResourceManager.GetString("ID_DATAHEALTHCHECK_XCASESREMOVED", resourceCulture);
            }
        }
        
        internal static string ID_DATAMANAGEMENT {
            get {
                return ResourceManager.GetString("ID_DATAMANAGEMENT", resourceCulture);
            }
        }
        
        internal static string ID_DATAVALIDATION {
            get {
                return ResourceManager.GetString("ID_DATAVALIDATION", resourceCulture);
            }
        }
        
        internal static string ID_DEFINESAMPLE_SELECTVARIABLE_EDITCAPTION {
            get {
                return ResourceManager.GetString("ID_DEFINESAMPLE_SELECTVARIABLE_EDITCAPTION", resourceCulture);
            }
        }
        
        internal static string ID_DEFINESAMPLE_SELECTVARIABLE_TITLE {
            get {
                return ResourceManager.GetString("ID_DEFINESAMPLE_SELECTVARIABLE_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_DEPENDENTCODESLECTION_TITLE {
            get {
                return ResourceManager.GetString("ID_DEPENDENTCODESLECTION_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_DEPENDENTCODESSLECTION_TITLE {
            get {
                return ResourceManager.GetString("ID_DEPENDENTCODESSLECTION_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_DEPENDENTVAR_TITLE {
            get {
                return ResourceManager.GetString("ID_DEPENDENTVAR_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_DEPENDENTVARS_TITLE {
            get {
                return ResourceManager.GetString("ID_DEPENDENTVARS_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_DEPLOYTOSBDAJAVAMAPREDUCEERROR {
            get {
                return ResourceManager.GetString("ID_DEPLOYTOSBDAJAVAMAPREDUCEERROR", resourceCulture);
            }
        }
        
        internal static string ID_DEPLOYTOSBDANOSERVERSELECTED {
            get {
                return ResourceManager.GetString("ID_DEPLOYTOSBDANOSERVERSELECTED", resourceCulture);
            }
        }
        
        internal static string ID_DEPLOYTOSBDAONLYFORTREEMODELS {
            get {
                return ResourceManager.GetString("ID_DEPLOYTOSBDAONLYFORTREEMODELS", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_LOCATION {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_LOCATION", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_MAX {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_MAX", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_MEAN {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_MEAN", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_MEANS {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_MEANS", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_MIN {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_MIN", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_MODE {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_MODE", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_NUMOFTRIALS {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_NUMOFTRIALS", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_OFFSET {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_OFFSET", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_PROPORTION {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_PROPORTION", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_SCALE {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_SCALE", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_SHAPE {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_SHAPE", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_STDDEV {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_STDDEV", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_TRUNCMAX {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_TRUNCMAX", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNSIMULATION_TRUNCMIN {
            get {
                return ResourceManager.GetString("ID_DESIGNSIMULATION_TRUNCMIN", resourceCulture);
            }
        }
        
        internal static string ID_DHC_ANOVACOMPUTATION {
            get {
                return ResourceManager.GetString("ID_DHC_ANOVACOMPUTATION", resourceCulture);
            }
        }
        
        internal static string ID_DHC_COLUMNERRORWARNINGMSG {
            get {
                return ResourceManager.GetString("ID_DHC_COLUMNERRORWARNINGMSG", resourceCulture);
            }
        }
        
        internal static string ID_DHC_COLUMNPROCESS {
            get {
                return ResourceManager.GetString("ID_DHC_COLUMNPROCESS", resourceCulture);
            }
        }
        
        internal static string ID_DHC_COLUMNVARNAME {
            get {
                return ResourceManager.GetString("ID_DHC_COLUMNVARNAME", resourceCulture);
            }
        }
        
        internal static string ID_DHC_COMPUTINGANOVA {
            get {
                return ResourceManager.GetString("ID_DHC_COMPUTINGANOVA", resourceCulture);
            }
        }
        
        internal static string ID_DHC_COMPUTINGCORRELATIONS {
            get {
                return ResourceManager.GetString("ID_DHC_COMPUTINGCORRELATIONS", resourceCulture);
            }
        }
        
        internal static string ID_DHC_COMPUTINGCRAMERSV {
            get {
                return ResourceManager.GetString("ID_DHC_COMPUTINGCRAMERSV", resourceCulture);
            }
        }
        
        internal static string ID_DHC_CORRELATIONSCOMPUTATION {
            get {
                return ResourceManager.GetString("ID_DHC_CORRELATIONSCOMPUTATION", resourceCulture);
            }
        }
        
        internal static string ID_DHC_CRAMERSVCOMPUTATION {
            get {
                return ResourceManager.GetString("ID_DHC_CRAMERSVCOMPUTATION", resourceCulture);
            }
        }
        
        internal static string ID_DHC_CURRENTNUMOFREDUNDANCIES {
            get {
                return ResourceManager.GetString("ID_DHC_CURRENTNUMOFREDUNDANCIES", resourceCulture);
            }
        }
        
        internal static string ID_DHC_ERRORWARNINGSPREADSHEETHEADING {
            get {
                return ResourceManager.GetString("ID_DHC_ERRORWARNINGSPREADSHEETHEADING", resourceCulture);
            }
        }
        
        internal static string ID_DHC_GENEARTECRAMERSVCOLORMAP {
            get {
                return ResourceManager.GetString("ID_DHC_GENEARTECRAMERSVCOLORMAP", resourceCulture);
            }
        }
        
        internal static string ID_DHC_GENERATEANOVACOLORMAP {
            get {
                return ResourceManager.GetString("ID_DHC_GENERATEANOVACOLORMAP", resourceCulture);
            }
        }
        
        internal static string ID_DHC_GENERATECORRCOLORMAP {
            get {
                return ResourceManager.GetString("ID_DHC_GENERATECORRCOLORMAP", resourceCulture);
            }
        }
        
        internal static string ID_DHC_LEVELS {
            get {
                return ResourceManager.GetString("ID_DHC_LEVELS", resourceCulture);
            }
        }
        
        internal static string ID_DHC_NA {
            get {
                return ResourceManager.GetString("ID_DHC_NA", resourceCulture);
            }
        }
        
        internal static string ID_DHC_NOVARIANTVARS {
            get {
                return ResourceManager.GetString("ID_DHC_NOVARIANTVARS", resourceCulture);
            }
        }
        
        internal static string ID_DHC_OUTLIERID {
            get {
                return ResourceManager.GetString("ID_DHC_OUTLIERID", resourceCulture);
            }
        }
        
        internal static string ID_DHC_REDUNDANCIESSUM_NUMREDUNDANCIES {
            get {
                return ResourceManager.GetString("ID_DHC_REDUNDANCIESSUM_NUMREDUNDANCIES", resourceCulture);
            }
        }
        
        internal static string ID_DHC_REDUNDANCIESSUM_REDUNDANTVAR {
            get {
                return ResourceManager.GetString("ID_DHC_REDUNDANCIESSUM_REDUNDANTVAR", resourceCulture);
            }
        }
        
        internal static string ID_DHC_REDUNDANCIESSUM_VARNAME {
            get {
                return ResourceManager.GetString("ID_DHC_REDUNDANCIESSUM_VARNAME", resourceCulture);
            }
        }
        
        internal static string ID_DHC_REMOVALFLAG {
            get {
                return ResourceManager.GetString("ID_DHC_REMOVALFLAG", resourceCulture);
            }
        }
        
        internal static string ID_DMN_MISCLASSIFICATION_ENTERPOSITIVEVALUES {
            get {
                return ResourceManager.GetString("ID_DMN_MISCLASSIFICATION_ENTERPOSITIVEVALUES", resourceCulture);
            }
        }
        
        internal static string ID_DMN_MISCLASSIFICATION_INTHEOFFDIAGONALCELLS {
            get {
                return ResourceManager.GetString("ID_DMN_MISCLASSIFICATION_INTHEOFFDIAGONALCELLS", resourceCulture);
            }
        }
        
        internal static string ID_DMN_MISCLASSIFICATION_IWARN1 {
            get {
                return ResourceManager.GetString("ID_DMN_MISCLASSIFICATION_IWARN1", resourceCulture);
            }
        }
        
        internal static string ID_DMN_MISCLASSIFICATION_IWARN2 {
            get {
                return ResourceManager.GetString("ID_DMN_MISCLASSIFICATION_IWARN2", resourceCulture);
            }
        }
        
        internal static string ID_DMN_MISCLASSIFICATION_IWARN3 {
            get {
                return ResourceManager.GetString("ID_DMN_MISCLASSIFICATION_IWARN3", resourceCulture);
            }
        }
        
        internal static string ID_DMN_TITLE_MISCLASSIFICATIONDIALOG {
            get {
                return ResourceManager.GetString("ID_DMN_TITLE_MISCLASSIFICATIONDIALOG", resourceCulture);
            }
        }
        
        internal static string ID_DMN_TITLE_PRIORPROBABILITIESDIALOG {
            get {
                return ResourceManager.GetString("ID_DMN_TITLE_PRIORPROBABILITIESDIALOG", resourceCulture);
            }
        }
        
        internal static string ID_ELASTICNET {
            get {
                return ResourceManager.GetString("ID_ELASTICNET", resourceCulture);
            }
        }
        
        internal static string ID_EQUIVALENCEVALUES_TITLE {
            get {
                return ResourceManager.GetString("ID_EQUIVALENCEVALUES_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_ERR_VARSEL_CHANGED {
            get {
                return ResourceManager.GetString("ID_ERR_VARSEL_CHANGED", resourceCulture);
            }
        }
        
        internal static string ID_ERROR_INVARIANTRESPONSE {
            get {
                return ResourceManager.GetString("ID_ERROR_INVARIANTRESPONSE", resourceCulture);
            }
        }
        
        internal static string ID_ERROR_VERSION {
            get {
                return ResourceManager.GetString("ID_ERROR_VERSION", resourceCulture);
            }
        }
        
        internal static string ID_ERRORMSG_FACTORIALDEGREE {
            get {
                return ResourceManager.GetString("ID_ERRORMSG_FACTORIALDEGREE", resourceCulture);
            }
        }
        
        internal static string ID_ETL_VARDEFAULTPREFIX {
            get {
                return ResourceManager.GetString("ID_ETL_VARDEFAULTPREFIX", resourceCulture);
            }
        }
        
        internal static string ID_EXPECTEDFREQ {
            get {
                return ResourceManager.GetString("ID_EXPECTEDFREQ", resourceCulture);
            }
        }
        
        internal static string ID_FACTORCODESELECTION_TITLE {
            get {
                return ResourceManager.GetString("ID_FACTORCODESELECTION_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_FACTORSTABLE_FACTORS {
            get {
                return ResourceManager.GetString("ID_FACTORSTABLE_FACTORS", resourceCulture);
            }
        }
        
        internal static string ID_FACTORSTABLE_HELPTEXT {
            get {
                return ResourceManager.GetString("ID_FACTORSTABLE_HELPTEXT", resourceCulture);
            }
        }
        
        internal static string ID_FACTORSTABLE_TITLE {
            get {
                return ResourceManager.GetString("ID_FACTORSTABLE_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_FACTORSTABLE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("ID_FACTORSTABLE_WINDOWTITLE", resourceCulture);
            }
        }
        
        internal static string ID_FD_BERNOULLI_DIST {
            get {
                return ResourceManager.GetString("ID_FD_BERNOULLI_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_BINOMIAL_DIST {
            get {
                return ResourceManager.GetString("ID_FD_BINOMIAL_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_FOLDEDNORMAL_DIST {
            get {
                return ResourceManager.GetString("ID_FD_FOLDEDNORMAL_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_GAUSSIANMIXTURE_DIST {
            get {
                return ResourceManager.GetString("ID_FD_GAUSSIANMIXTURE_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_GENERALIZEDEEXTREMEVALUE_DIST {
            get {
                return ResourceManager.GetString("ID_FD_GENERALIZEDEEXTREMEVALUE_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_GENERALIZEDPARETO_DIST {
            get {
                return ResourceManager.GetString("ID_FD_GENERALIZEDPARETO_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_GEOMETRIC_DIST {
            get {
                return ResourceManager.GetString("ID_FD_GEOMETRIC_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_HALFNORMAL_DIST {
            get {
                return ResourceManager.GetString("ID_FD_HALFNORMAL_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_HISTOGRAM_DIST {
            get {
                return ResourceManager.GetString("ID_FD_HISTOGRAM_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_JOHNSON_DIST {
            get {
                return ResourceManager.GetString("ID_FD_JOHNSON_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_LOGNORMAL_DIST {
            get {
                return ResourceManager.GetString("ID_FD_LOGNORMAL_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_NORMAL_DIST {
            get {
                return ResourceManager.GetString("ID_FD_NORMAL_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_POISSON_DIST {
            get {
                return ResourceManager.GetString("ID_FD_POISSON_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_RAYLEIGH_DIST {
            get {
                return ResourceManager.GetString("ID_FD_RAYLEIGH_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_TRIANGULAR_DIST {
            get {
                return ResourceManager.GetString("ID_FD_TRIANGULAR_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FD_WEIBULL_DIST {
            get {
                return ResourceManager.GetString("ID_FD_WEIBULL_DIST", resourceCulture);
            }
        }
        
        internal static string ID_FIRSTVARIABLE {
            get {
                return ResourceManager.GetString("ID_FIRSTVARIABLE", resourceCulture);
            }
        }
        
        internal static string ID_FIRSTVARIABLE_LIST {
            get {
                return ResourceManager.GetString("ID_FIRSTVARIABLE_LIST", resourceCulture);
            }
        }
        
        internal static string ID_FITDISTRIBUTION_VarDlg_ContVar {
            get {
                return ResourceManager.GetString("ID_FITDISTRIBUTION_VarDlg_ContVar", resourceCulture);
            }
        }
        
        internal static string ID_FITDISTRIBUTION_VarDlg_DiscVar {
            get {
                return ResourceManager.GetString("ID_FITDISTRIBUTION_VarDlg_DiscVar", resourceCulture);
            }
        }
        
        internal static string ID_GAMMA {
            get {
                return ResourceManager.GetString("ID_GAMMA", resourceCulture);
            }
        }
        
        internal static string ID_GETDEFAULT {
            get {
                return ResourceManager.GetString("ID_GETDEFAULT", resourceCulture);
            }
        }
        
        internal static string ID_GETSELECTIONSDIALOG_ALLGROUPS {
            get {
                return ResourceManager.GetString("ID_GETSELECTIONSDIALOG_ALLGROUPS", resourceCulture);
            }
        }
        
        internal static string ID_GETSELECTIONSDIALOG_FACTOR {
            get {
                return ResourceManager.GetString("ID_GETSELECTIONSDIALOG_FACTOR", resourceCulture);
            }
        }
        
        internal static string ID_GETSELECTIONSDIALOG_HELPTEXT {
            get {
                return ResourceManager.GetString("ID_GETSELECTIONSDIALOG_HELPTEXT", resourceCulture);
            }
        }
        
        internal static string ID_GETSELECTIONSDIALOG_HELPTEXT2 {
            get {
                return ResourceManager.GetString("ID_GETSELECTIONSDIALOG_HELPTEXT2", resourceCulture);
            }
        }
        
        internal static string ID_GETSELECTIONSDIALOG_TITLE {
            get {
                return ResourceManager.GetString("ID_GETSELECTIONSDIALOG_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_GETSELECTIONSDIALOG_TITLE2 {
            get {
                return ResourceManager.GetString("ID_GETSELECTIONSDIALOG_TITLE2", resourceCulture);
            }
        }
        
        internal static string ID_GETSELECTIONSDIALOG_WINDOWTITLE {
            get {
                return ResourceManager.GetString("ID_GETSELECTIONSDIALOG_WINDOWTITLE", resourceCulture);
            }
        }
        
        internal static string ID_GETSELECTIONSDIALOG_WINDOWTITLE2 {
            get {
                return ResourceManager.GetString("ID_GETSELECTIONSDIALOG_WINDOWTITLE2", resourceCulture);
            }
        }
        
        internal static string ID_GLMBETWEENEFFECTS {
            get {
                return ResourceManager.GetString("ID_GLMBETWEENEFFECTS", resourceCulture);
            }
        }
        
        internal static string ID_GLZBETWEENEFFECTS {
            get {
                return ResourceManager.GetString("ID_GLZBETWEENEFFECTS", resourceCulture);
            }
        }
        
        internal static string ID_GOF_SELECTVARIABLES_TITLE {
            get {
                return ResourceManager.GetString("ID_GOF_SELECTVARIABLES_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_GOF_SELECTVARIABLESWITHOBSERVEDVALUES {
            get {
                return ResourceManager.GetString("ID_GOF_SELECTVARIABLESWITHOBSERVEDVALUES", resourceCulture);
            }
        }
        
        internal static string ID_GOF_SELECTVARIABLESWITHPREDICTIONS {
            get {
                return ResourceManager.GetString("ID_GOF_SELECTVARIABLESWITHPREDICTIONS", resourceCulture);
            }
        }
        
        internal static string ID_GOODCODESELECTION_TITLE {
            get {
                return ResourceManager.GetString("ID_GOODCODESELECTION_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_GRAPHS_MINMAXBOUNDARY {
            get {
                return ResourceManager.GetString("ID_GRAPHS_MINMAXBOUNDARY", resourceCulture);
            }
        }
        
        internal static string ID_GRAPHS_NOTAVALIDNUMBER {
            get {
                return ResourceManager.GetString("ID_GRAPHS_NOTAVALIDNUMBER", resourceCulture);
            }
        }
        
        internal static string ID_GRAPHS_NOTENOUGHVALUES {
            get {
                return ResourceManager.GetString("ID_GRAPHS_NOTENOUGHVALUES", resourceCulture);
            }
        }
        
        internal static string ID_GRAPHS_NUMASCORDER {
            get {
                return ResourceManager.GetString("ID_GRAPHS_NUMASCORDER", resourceCulture);
            }
        }
        
        internal static string ID_GRAPHS_NUMVARSLISTSAME {
            get {
                return ResourceManager.GetString("ID_GRAPHS_NUMVARSLISTSAME", resourceCulture);
            }
        }
        
        internal static string ID_GROUPINGVAR_TITLE {
            get {
                return ResourceManager.GetString("ID_GROUPINGVAR_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_GROUPINGVARIABLE {
            get {
                return ResourceManager.GetString("ID_GROUPINGVARIABLE", resourceCulture);
            }
        }
        
        internal static string ID_GROUPINGVARIABLES {
            get {
                return ResourceManager.GetString("ID_GROUPINGVARIABLES", resourceCulture);
            }
        }
        
        internal static string ID_H_LASSO_STARTUP_ADVANCEDTAB_PENATIES {
            get {
                return ResourceManager.GetString("ID_H_LASSO_STARTUP_ADVANCEDTAB_PENATIES", resourceCulture);
            }
        }
        
        internal static string ID_HORIZONTALVARIABLELIST {
            get {
                return ResourceManager.GetString("ID_HORIZONTALVARIABLELIST", resourceCulture);
            }
        }
        
        internal static string ID_ICONS {
            get {
                return ResourceManager.GetString("ID_ICONS", resourceCulture);
            }
        }
        
        internal static string ID_InDBFeatureSelection_BestKReport {
            get {
                return ResourceManager.GetString("ID_InDBFeatureSelection_BestKReport", resourceCulture);
            }
        }
    }
}
