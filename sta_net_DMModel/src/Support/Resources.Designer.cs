#pragma warning disable 1591

namespace AlreRen.DataMinerNodes.Model.Support {
    
    internal partial class Resource {

        internal static string ID_PMML_NODENAME_GLZ_MAIN_EFFECT_ANOVA {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_GLZ_MAIN_EFFECT_ANOVA", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_GLZ_MULTIPLEREGRESSION_ANOVA {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_GLZ_MULTIPLEREGRESSION_ANOVA", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_ITreeCARTCLASSIFICATION {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_ITreeCARTCLASSIFICATION", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_ITreeCARTREGRESSION {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_ITreeCARTREGRESSION", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_ITreeCHAIDCLASSIFICATION {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_ITreeCHAIDCLASSIFICATION", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_ITreeCHAIDREGRESSION {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_ITreeCHAIDREGRESSION", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_MARSPLINES {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_MARSPLINES", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_PCA {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_PCA", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_PLS {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_PLS", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_RANDOMFORESTCLASSIFICATION {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_RANDOMFORESTCLASSIFICATION", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_RANDOMFORESTREGRESSION {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_RANDOMFORESTREGRESSION", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_SANNClassification {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_SANNClassification", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_SANNClusterAnalysis {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_SANNClusterAnalysis", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_SANNREGRESSION {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_SANNREGRESSION", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_SANNTIMESERIESClassification {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_SANNTIMESERIESClassification", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_SANNTIMESERIESREGRESSION {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_SANNTIMESERIESREGRESSION", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_SNNNAIVEBAYESCLASSIFIERS {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_SNNNAIVEBAYESCLASSIFIERS", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_TMPCA {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_TMPCA", resourceCulture);
            }
        }
        
        internal static string ID_PMML_NODENAME_TMPLS {
            get {
                return ResourceManager.GetString("ID_PMML_NODENAME_TMPLS", resourceCulture);
            }
        }
        
        internal static string ID_PMML_SHORTDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_PMML_SHORTDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_POISSON {
            get {
                return ResourceManager.GetString("ID_POISSON", resourceCulture);
            }
        }
        
        internal static string ID_PREDICTORCODESLECTION_ALLPREDICTORSSTRING {
            get {
                return ResourceManager.GetString("ID_PREDICTORCODESLECTION_ALLPREDICTORSSTRING", resourceCulture);
            }
        }
        
        internal static string ID_PREDICTORCODESLECTION_TITLE {
            get {
                return ResourceManager.GetString("ID_PREDICTORCODESLECTION_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_PredictorScreening_AllPredictors {
            get {
                return ResourceManager.GetString("ID_PredictorScreening_AllPredictors", resourceCulture);
            }
        }
        
        internal static string ID_PREDICTORSCREENING_BINARYRESPONSE {
            get {
                return ResourceManager.GetString("ID_PREDICTORSCREENING_BINARYRESPONSE", resourceCulture);
            }
        }
        
        internal static string ID_PREDICTORSCREENING_CATEGORICALRESPONSE {
            get {
                return ResourceManager.GetString("ID_PREDICTORSCREENING_CATEGORICALRESPONSE", resourceCulture);
            }
        }
        
        internal static string ID_PREDICTORSCREENING_CONTINUOUSRESPONSE {
            get {
                return ResourceManager.GetString("ID_PREDICTORSCREENING_CONTINUOUSRESPONSE", resourceCulture);
            }
        }
        
        internal static string ID_PREDICTORSCREENING_COUNTVARIABLESELECTION_TITLE {
            get {
                return ResourceManager.GetString("ID_PREDICTORSCREENING_COUNTVARIABLESELECTION_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_PREDICTORSCREENING_VARIABLESELECTION_TITLE {
            get {
                return ResourceManager.GetString("ID_PREDICTORSCREENING_VARIABLESELECTION_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_PREDICTORVARIABLES {
            get {
                return ResourceManager.GetString("ID_PREDICTORVARIABLES", resourceCulture);
            }
        }
        
        internal static string ID_PROCESSVARIABLE {
            get {
                return ResourceManager.GetString("ID_PROCESSVARIABLE", resourceCulture);
            }
        }
        
        internal static string ID_RANDOMEFFECTTITLE {
            get {
                return ResourceManager.GetString("ID_RANDOMEFFECTTITLE", resourceCulture);
            }
        }
        
        internal static string ID_RANDOMFOREST_CLASSIFICATION_LONGDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_RANDOMFOREST_CLASSIFICATION_LONGDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_RANDOMFOREST_CLASSIFICATION_SHORTDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_RANDOMFOREST_CLASSIFICATION_SHORTDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_RANDOMFOREST_CLASSIFICATION_TITLE {
            get {
                return ResourceManager.GetString("ID_RANDOMFOREST_CLASSIFICATION_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_RANDOMFOREST_REGRESSION_LONGDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_RANDOMFOREST_REGRESSION_LONGDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_RANDOMFOREST_REGRESSION_SHORTDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_RANDOMFOREST_REGRESSION_SHORTDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_RANDOMFOREST_REGRESSION_TITLE {
            get {
                return ResourceManager.GetString("ID_RANDOMFOREST_REGRESSION_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_RANDOMSAMPLING_STRATAVARIABLE {
            get {
                return ResourceManager.GetString("ID_RANDOMSAMPLING_STRATAVARIABLE", resourceCulture);
            }
        }
        
        internal static string ID_RANDOMSAMPLING_STRATAVARIABLECODESSELECTION {
            get {
                return ResourceManager.GetString("ID_RANDOMSAMPLING_STRATAVARIABLECODESSELECTION", resourceCulture);
            }
        }
        
        internal static string ID_RANDOMSAMPLING_VARIABLES {
            get {
                return ResourceManager.GetString("ID_RANDOMSAMPLING_VARIABLES", resourceCulture);
            }
        }
        
        internal static string ID_RAPIDDEPLOYMENT_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("ID_RAPIDDEPLOYMENT_DIALOG_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_RECODE_LONGDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_RECODE_LONGDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_RECODE_SELECTVARIABLE_EDITCAPTION {
            get {
                return ResourceManager.GetString("ID_RECODE_SELECTVARIABLE_EDITCAPTION", resourceCulture);
            }
        }
        
        internal static string ID_RECODE_SELECTVARIABLE_TITLE {
            get {
                return ResourceManager.GetString("ID_RECODE_SELECTVARIABLE_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_RECODE_SHORTDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_RECODE_SHORTDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_RECODE_TITLE {
            get {
                return ResourceManager.GetString("ID_RECODE_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_RESPONSECODESELECTION_TITLE {
            get {
                return ResourceManager.GetString("ID_RESPONSECODESELECTION_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_RIDGEREGRESSION {
            get {
                return ResourceManager.GetString("ID_RIDGEREGRESSION", resourceCulture);
            }
        }
        
        internal static string ID_RIGHTY {
            get {
                return ResourceManager.GetString("ID_RIGHTY", resourceCulture);
            }
        }
        
        internal static string ID_RVD_HELPTEXT {
            get {
                return ResourceManager.GetString("ID_RVD_HELPTEXT", resourceCulture);
            }
        }
        
        internal static string ID_RVD_TITLE {
            get {
                return ResourceManager.GetString("ID_RVD_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_SAMPLING_LONGDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_SAMPLING_LONGDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_SAMPLING_SHORTDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_SAMPLING_SHORTDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_SAMPLING_TITLE {
            get {
                return ResourceManager.GetString("ID_SAMPLING_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_SANN_CATEGORICALPREDICTORS {
            get {
                return ResourceManager.GetString("ID_SANN_CATEGORICALPREDICTORS", resourceCulture);
            }
        }
        
        internal static string ID_SANN_CATEGORICALTARGETS {
            get {
                return ResourceManager.GetString("ID_SANN_CATEGORICALTARGETS", resourceCulture);
            }
        }
        
        internal static string ID_SANN_CLUSTERINGCATEGORICALPREDICTORS {
            get {
                return ResourceManager.GetString("ID_SANN_CLUSTERINGCATEGORICALPREDICTORS", resourceCulture);
            }
        }
        
        internal static string ID_SANN_CLUSTERINGCONTINUOUSPREDICTORS {
            get {
                return ResourceManager.GetString("ID_SANN_CLUSTERINGCONTINUOUSPREDICTORS", resourceCulture);
            }
        }
        
        internal static string ID_SANN_CONTINUOUSPREDICTORS {
            get {
                return ResourceManager.GetString("ID_SANN_CONTINUOUSPREDICTORS", resourceCulture);
            }
        }
        
        internal static string ID_SANN_CONTINUOUSTARGETS {
            get {
                return ResourceManager.GetString("ID_SANN_CONTINUOUSTARGETS", resourceCulture);
            }
        }
        
        internal static string ID_SANN_RESULTSPREDICTIONSVARIABLES_ERRORMSG {
            get {
                return ResourceManager.GetString("ID_SANN_RESULTSPREDICTIONSVARIABLES_ERRORMSG", resourceCulture);
            }
        }
        
        internal static string ID_SANN_RESULTSPREDICTIONSVARIABLES_LIST {
            get {
                return ResourceManager.GetString("ID_SANN_RESULTSPREDICTIONSVARIABLES_LIST", resourceCulture);
            }
        }
        
        internal static string ID_SANN_RESULTSPREDICTIONSVARIABLES_TITLE {
            get {
                return ResourceManager.GetString("ID_SANN_RESULTSPREDICTIONSVARIABLES_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_SANN_VARIABLESELECTIONTITLE {
            get {
                return ResourceManager.GetString("ID_SANN_VARIABLESELECTIONTITLE", resourceCulture);
            }
        }
        
        internal static string ID_SAVEPROJECTWARNING {
            get {
                return ResourceManager.GetString("ID_SAVEPROJECTWARNING", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_ASYNCJOBRUNNING {
            get {
                return ResourceManager.GetString("ID_SBDA_ASYNCJOBRUNNING", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_CANCELLEDATUSERREQUEST {
            get {
                return ResourceManager.GetString("ID_SBDA_CANCELLEDATUSERREQUEST", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_CLICKOKTOSTARTNEWJOB {
            get {
                return ResourceManager.GetString("ID_SBDA_CLICKOKTOSTARTNEWJOB", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_CLUSTERNOTSELECTED {
            get {
                return ResourceManager.GetString("ID_SBDA_CLUSTERNOTSELECTED", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_CLUSTERUNKNOWN {
            get {
                return ResourceManager.GetString("ID_SBDA_CLUSTERUNKNOWN", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_ENTERPRISESBDAERRORS {
            get {
                return ResourceManager.GetString("ID_SBDA_ENTERPRISESBDAERRORS", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_ERROROCCUREDWHILESERCHINGSERVERFORRESULTS {
            get {
                return ResourceManager.GetString("ID_SBDA_ERROROCCUREDWHILESERCHINGSERVERFORRESULTS", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_ERRRORSONNODERUN {
            get {
                return ResourceManager.GetString("ID_SBDA_ERRRORSONNODERUN", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_FILEPATHSEXISTS {
            get {
                return ResourceManager.GetString("ID_SBDA_FILEPATHSEXISTS", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_FILESERASED {
            get {
                return ResourceManager.GetString("ID_SBDA_FILESERASED", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_JOBKILLEDBYUSER {
            get {
                return ResourceManager.GetString("ID_SBDA_JOBKILLEDBYUSER", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_MODELINPUTISNEWER {
            get {
                return ResourceManager.GetString("ID_SBDA_MODELINPUTISNEWER", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_NOJOBFOUNDTORECONNECT {
            get {
                return ResourceManager.GetString("ID_SBDA_NOJOBFOUNDTORECONNECT", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_NOMODELSONSERVER {
            get {
                return ResourceManager.GetString("ID_SBDA_NOMODELSONSERVER", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_OUTPUTDOESNOTEXIST {
            get {
                return ResourceManager.GetString("ID_SBDA_OUTPUTDOESNOTEXIST", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_PROGRESSBARCOMMENT2 {
            get {
                return ResourceManager.GetString("ID_SBDA_PROGRESSBARCOMMENT2", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_RUNMODELSUMMARY {
            get {
                return ResourceManager.GetString("ID_SBDA_RUNMODELSUMMARY", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_RUNSTATUSANDERROR {
            get {
                return ResourceManager.GetString("ID_SBDA_RUNSTATUSANDERROR", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_SELECTEDMODELHASNOSINKS {
            get {
                return ResourceManager.GetString("ID_SBDA_SELECTEDMODELHASNOSINKS", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_SELECTEDSINKDOESNOTEXISTONSERVER {
            get {
                return ResourceManager.GetString("ID_SBDA_SELECTEDSINKDOESNOTEXISTONSERVER", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_SELECTEDSINKEXISTSONSERVER {
            get {
                return ResourceManager.GetString("ID_SBDA_SELECTEDSINKEXISTSONSERVER", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_SINKFILEHASBEENDELETED2 {
            get {
                return ResourceManager.GetString("ID_SBDA_SINKFILEHASBEENDELETED2", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_SINKSAVAILABLEINMODEL {
            get {
                return ResourceManager.GetString("ID_SBDA_SINKSAVAILABLEINMODEL", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_SINKSTATUSLASTCHECKED {
            get {
                return ResourceManager.GetString("ID_SBDA_SINKSTATUSLASTCHECKED", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_SUCCESSFULRUN {
            get {
                return ResourceManager.GetString("ID_SBDA_SUCCESSFULRUN", resourceCulture);
            }
        }
        
        internal static string ID_SBDA_USER {
            get {
                return ResourceManager.GetString("ID_SBDA_USER", resourceCulture);
            }
        }
        
        internal static string ID_SECONDVARIABLE {
            get {
                return ResourceManager.GetString("ID_SECONDVARIABLE", resourceCulture);
            }
        }
        
        internal static string ID_SECONDVARIABLE_LIST_OPTIONAL {
            get {
                return ResourceManager.GetString("ID_SECONDVARIABLE_LIST_OPTIONAL", resourceCulture);
            }
        }
        
        internal static string ID_SECONDVARIABLE_LIST2 {
            get {
                return ResourceManager.GetString("ID_SECONDVARIABLE_LIST2", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_BAGPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_BAGPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_BARCOLUMNPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_BARCOLUMNPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_BIVARIATEHISTOGRAMS3DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_BIVARIATEHISTOGRAMS3DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_BOXPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_BOXPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_BOXPLOTS2DVARSSINGULAR {
            get {
                return ResourceManager.GetString("ID_SELECT_BOXPLOTS2DVARSSINGULAR", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_CATEGORIZEDBOXPLOTSVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_CATEGORIZEDBOXPLOTSVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_CATEGORIZEDLINEPLOTSVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_CATEGORIZEDLINEPLOTSVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_CATEGORIZEDMDPLOTVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_CATEGORIZEDMDPLOTVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_CATEGORIZEDMEANSERRORPLOTSVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_CATEGORIZEDMEANSERRORPLOTSVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_CATEGORIZEDNORMALPROBABILITYPLOTSVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_CATEGORIZEDNORMALPROBABILITYPLOTSVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_CATEGORIZEDPIECHARTSVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_CATEGORIZEDPIECHARTSVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_CATEGORIZEDPLOTS3DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_CATEGORIZEDPLOTS3DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_CATEGORIZEDPROBABILITYPLOTSVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_CATEGORIZEDPROBABILITYPLOTSVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_CATEGORIZEDQUANTILEPROBABILITYPLOTSVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_CATEGORIZEDQUANTILEPROBABILITYPLOTSVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_CATEGORIZEDTERNARYPLOTS3DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_CATEGORIZEDTERNARYPLOTS3DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_CATEGORIZEDVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_CATEGORIZEDVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_CONTOURPLOTS3DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_CONTOURPLOTS3DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_HISTOGRAMVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_HISTOGRAMVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_ICONPLOTSVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_ICONPLOTSVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_LINEPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_LINEPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_MATRIXPLOTSVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_MATRIXPLOTSVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_MEANSWITHERRORPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_MEANSWITHERRORPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_MISSINGRANGEDATAPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_MISSINGRANGEDATAPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_NORMALPROBABILITYPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_NORMALPROBABILITYPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_PIECHART2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_PIECHART2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_PROBABILITYPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_PROBABILITYPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_RANGEPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_RANGEPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_RAWDATAPLOTS3DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_RAWDATAPLOTS3DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_REFERENCELEVEL {
            get {
                return ResourceManager.GetString("ID_SELECT_REFERENCELEVEL", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_SCATTERICONPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_SCATTERICONPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_SCATTERIMAGEPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_SCATTERIMAGEPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_SCATTERPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_SCATTERPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_SCATTERPLOTS3DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_SCATTERPLOTS3DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_SCATTERPLOTSWITHBOXPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_SCATTERPLOTSWITHBOXPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_SEQUENTIALSTACKEDPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_SEQUENTIALSTACKEDPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_SUBGROUPVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_SUBGROUPVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_SURFACEPLOTS3DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_SURFACEPLOTS3DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_TERNARYPLOTS3DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_TERNARYPLOTS3DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_VARIABILITYPLOTS2DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_VARIABILITYPLOTS2DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECT_WAFERPLOTS3DVARS {
            get {
                return ResourceManager.GetString("ID_SELECT_WAFERPLOTS3DVARS", resourceCulture);
            }
        }
        
        internal static string ID_SELECTACODE {
            get {
                return ResourceManager.GetString("ID_SELECTACODE", resourceCulture);
            }
        }
        
        internal static string ID_SELECTCODES {
            get {
                return ResourceManager.GetString("ID_SELECTCODES", resourceCulture);
            }
        }
        
        internal static string ID_SELECTCODES_FREQ {
            get {
                return ResourceManager.GetString("ID_SELECTCODES_FREQ", resourceCulture);
            }
        }
        
        internal static string ID_SELECTCODESFORGROUPINGFACTORS {
            get {
                return ResourceManager.GetString("ID_SELECTCODESFORGROUPINGFACTORS", resourceCulture);
            }
        }
        
        internal static string ID_SELECTCODESFORGRPVARSTITLE {
            get {
                return ResourceManager.GetString("ID_SELECTCODESFORGRPVARSTITLE", resourceCulture);
            }
        }
        
        internal static string ID_SELECTCODETITLE {
            get {
                return ResourceManager.GetString("ID_SELECTCODETITLE", resourceCulture);
            }
        }
        
        internal static string ID_SELECTED {
            get {
                return ResourceManager.GetString("ID_SELECTED", resourceCulture);
            }
        }
        
        internal static string ID_SELECTEDGROUP_SUMMARYFOR {
            get {
                return ResourceManager.GetString("ID_SELECTEDGROUP_SUMMARYFOR", resourceCulture);
            }
        }
        
        internal static string ID_SELECTEDPLOTVARIABLES {
            get {
                return ResourceManager.GetString("ID_SELECTEDPLOTVARIABLES", resourceCulture);
            }
        }
        
        internal static string ID_SELECTONEORTWOGROUPINGVARSTITLE {
            get {
                return ResourceManager.GetString("ID_SELECTONEORTWOGROUPINGVARSTITLE", resourceCulture);
            }
        }
        
        internal static string ID_SELECTTWOVARLISTSTITLE {
            get {
                return ResourceManager.GetString("ID_SELECTTWOVARLISTSTITLE", resourceCulture);
            }
        }
        
        internal static string ID_SELECTTWOVARLISTSTITLE2 {
            get {
                return ResourceManager.GetString("ID_SELECTTWOVARLISTSTITLE2", resourceCulture);
            }
        }
        
        internal static string ID_SELECTUPTOTHREEGROUPINGVARSTITLE {
            get {
                return ResourceManager.GetString("ID_SELECTUPTOTHREEGROUPINGVARSTITLE", resourceCulture);
            }
        }
        
        internal static string ID_SELECTVARIABLES {
            get {
                return ResourceManager.GetString("ID_SELECTVARIABLES", resourceCulture);
            }
        }
        
        internal static string ID_SELECTVARIABLES_MAX2000 {
            get {
                return ResourceManager.GetString("ID_SELECTVARIABLES_MAX2000", resourceCulture);
            }
        }
        
        internal static string ID_SELECTVARIABLESFMT {
            get {
                return ResourceManager.GetString("ID_SELECTVARIABLESFMT", resourceCulture);
            }
        }
        
        internal static string ID_SELECTVARIABLESTOSAVEWITHRESIDUALSDIALOGTITLE {
            get {
                return ResourceManager.GetString("ID_SELECTVARIABLESTOSAVEWITHRESIDUALSDIALOGTITLE", resourceCulture);
            }
        }
        
        internal static string ID_SETDEFAULT {
            get {
                return ResourceManager.GetString("ID_SETDEFAULT", resourceCulture);
            }
        }
    }
}
