namespace AlreRen.DataMinerRecipe.View {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ToolTips {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ToolTips() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.DataMinerRecipe.View.ToolTips", typeof(ToolTips).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DataForAnalysis_buttonDataCleaningValidationSample {
            get {
                return ResourceManager.GetString("DataForAnalysis_buttonDataCleaningValidationSample", resourceCulture);
            }
        }
        
        internal static string DataForAnalysis_labelTestingSampleSelected {
            get {
                return ResourceManager.GetString("DataForAnalysis_labelTestingSampleSelected", resourceCulture);
            }
        }
        
        internal static string DataForAnalysis_tabControlBasicStatist {
            get {
                return ResourceManager.GetString("DataForAnalysis_tabControlBasicStatist", resourceCulture);
            }
        }
        
        internal static string DataForAnalysis_tabPageAll {
            get {
                return ResourceManager.GetString("DataForAnalysis_tabPageAll", resourceCulture);
            }
        }
        
        internal static string DataForAnalysis_tabPageTesting {
            get {
                return ResourceManager.GetString("DataForAnalysis_tabPageTesting", resourceCulture);
            }
        }
        
        internal static string DataForAnalysis_tabPageTraining {
            get {
                return ResourceManager.GetString("DataForAnalysis_tabPageTraining", resourceCulture);
            }
        }
        
        internal static string DataPreparation_buttonDataDefinitionQuickSelectVariablesAll {
            get {
                return ResourceManager.GetString("DataPreparation_buttonDataDefinitionQuickSelectVariablesAll", resourceCulture);
            }
        }
        
        internal static string DataPreparation_buttonDataDefinitonQuickApplyDataTransformation {
            get {
                return ResourceManager.GetString("DataPreparation_buttonDataDefinitonQuickApplyDataTransformation", resourceCulture);
            }
        }
        
        internal static string DataPreparation_buttonDataDefintionQuickLabels {
            get {
                return ResourceManager.GetString("DataPreparation_buttonDataDefintionQuickLabels", resourceCulture);
            }
        }
        
        internal static string DataPreparation_buttonMissingDataDefinition {
            get {
                return ResourceManager.GetString("DataPreparation_buttonMissingDataDefinition", resourceCulture);
            }
        }
        
        internal static string DataPreparation_buttonXPDataCleaningAdvance1DuplicateRecordsRemoval {
            get {
                return ResourceManager.GetString("DataPreparation_buttonXPDataCleaningAdvance1DuplicateRecordsRemoval", resourceCulture);
            }
        }
        
        internal static string DataPreparation_buttonXPDataDefinitionSamplingOptions {
            get {
                return ResourceManager.GetString("DataPreparation_buttonXPDataDefinitionSamplingOptions", resourceCulture);
            }
        }
        
        internal static string DataPreparation_buttonXPOutlierRemoval {
            get {
                return ResourceManager.GetString("DataPreparation_buttonXPOutlierRemoval", resourceCulture);
            }
        }
        
        internal static string DataPreparation_buttonXPValidDataRange {
            get {
                return ResourceManager.GetString("DataPreparation_buttonXPValidDataRange", resourceCulture);
            }
        }
        
        internal static string DataPreparation_checkBoxDataDefinitionRemoveDuplicateRecords {
            get {
                return ResourceManager.GetString("DataPreparation_checkBoxDataDefinitionRemoveDuplicateRecords", resourceCulture);
            }
        }
        
        internal static string DataPreparation_checkBoxDataDefinitionUseSamples {
            get {
                return ResourceManager.GetString("DataPreparation_checkBoxDataDefinitionUseSamples", resourceCulture);
            }
        }
        
        internal static string DataPreparation_checkBoxMissingDataDefinition {
            get {
                return ResourceManager.GetString("DataPreparation_checkBoxMissingDataDefinition", resourceCulture);
            }
        }
        
        internal static string DataPreparation_checkBoxRemoveDuplicateRecords {
            get {
                return ResourceManager.GetString("DataPreparation_checkBoxRemoveDuplicateRecords", resourceCulture);
            }
        }
        
        internal static string DataPreparation_checkBoxRemoveOutlier {
            get {
                return ResourceManager.GetString("DataPreparation_checkBoxRemoveOutlier", resourceCulture);
            }
        }
        
        internal static string DataPreparation_checkBoxUseSampleData {
            get {
                return ResourceManager.GetString("DataPreparation_checkBoxUseSampleData", resourceCulture);
            }
        }
        
        internal static string DataPreparation_checkBoxValidDataRange {
            get {
                return ResourceManager.GetString("DataPreparation_checkBoxValidDataRange", resourceCulture);
            }
        }
        
        internal static string DataPreparation_DataSourceNameText {
            get {
                return ResourceManager.GetString("DataPreparation_DataSourceNameText", resourceCulture);
            }
        }
        
        internal static string DataPreparation_labelDataDefinitionQuickDataTransformation {
            get {
                return ResourceManager.GetString("DataPreparation_labelDataDefinitionQuickDataTransformation", resourceCulture);
            }
        }
        
        internal static string DataPreparation_labelDataDefinitionQuickListOfAllSelectVariables {
            get {
                return ResourceManager.GetString("DataPreparation_labelDataDefinitionQuickListOfAllSelectVariables", resourceCulture);
            }
        }
        
        internal static string DataPreparation_labelDataDefintionQuickLabels {
            get {
                return ResourceManager.GetString("DataPreparation_labelDataDefintionQuickLabels", resourceCulture);
            }
        }
        
        internal static string DataPreparation_OpenDataFileButton {
            get {
                return ResourceManager.GetString("DataPreparation_OpenDataFileButton", resourceCulture);
            }
        }
        
        internal static string DataPreparation_radioButtonDataDefinitionSamplingSystematicSampling {
            get {
                return ResourceManager.GetString("DataPreparation_radioButtonDataDefinitionSamplingSystematicSampling", resourceCulture);
            }
        }
        
        internal static string DataPreparation_radioButtonDataDefintionSamplingStratifiedSampling {
            get {
                return ResourceManager.GetString("DataPreparation_radioButtonDataDefintionSamplingStratifiedSampling", resourceCulture);
            }
        }
        
        internal static string DataPreparation_radioButtonSimpleRandomSampling {
            get {
                return ResourceManager.GetString("DataPreparation_radioButtonSimpleRandomSampling", resourceCulture);
            }
        }
        
        internal static string DataPreparation_tabControlVariablesDisplay {
            get {
                return ResourceManager.GetString("DataPreparation_tabControlVariablesDisplay", resourceCulture);
            }
        }
        
        internal static string DataReduction_buttonApplyRedundancy {
            get {
                return ResourceManager.GetString("DataReduction_buttonApplyRedundancy", resourceCulture);
            }
        }
        
        internal static string DataReduction_groupBoxMethod {
            get {
                return ResourceManager.GetString("DataReduction_groupBoxMethod", resourceCulture);
            }
        }
        
        internal static string DataReduction_numericUpDownDataRedundancyQuickCriterionValue {
            get {
                return ResourceManager.GetString("DataReduction_numericUpDownDataRedundancyQuickCriterionValue", resourceCulture);
            }
        }
        
        internal static string DataReduction_radioButtonCorrelationCoefficient {
            get {
                return ResourceManager.GetString("DataReduction_radioButtonCorrelationCoefficient", resourceCulture);
            }
        }
        
        internal static string DataReduction_radioButtonNone {
            get {
                return ResourceManager.GetString("DataReduction_radioButtonNone", resourceCulture);
            }
        }
        
        internal static string DataReduction_radioButtonSpearmanRankCorrelation {
            get {
                return ResourceManager.GetString("DataReduction_radioButtonSpearmanRankCorrelation", resourceCulture);
            }
        }
        
        internal static string DataRedundancyCorrVarDeletionDialog_buttonXPCancel {
            get {
                return ResourceManager.GetString("DataRedundancyCorrVarDeletionDialog_buttonXPCancel", resourceCulture);
            }
        }
        
        internal static string DataRedundancyCorrVarDeletionDialog_buttonXPOK {
            get {
                return ResourceManager.GetString("DataRedundancyCorrVarDeletionDialog_buttonXPOK", resourceCulture);
            }
        }
        
        internal static string DataRedundancyCorrVarDeletionDialog_dataGridDataRedundancyCorrVarDeletion {
            get {
                return ResourceManager.GetString("DataRedundancyCorrVarDeletionDialog_dataGridDataRedundancyCorrVarDeletion", resourceCulture);
            }
        }
        
        internal static string Deployment_buttonDeploymentViewSelect {
            get {
                return ResourceManager.GetString("Deployment_buttonDeploymentViewSelect", resourceCulture);
            }
        }
        
        internal static string Deployment_buttonDeployToEnterprise {
            get {
                return ResourceManager.GetString("Deployment_buttonDeployToEnterprise", resourceCulture);
            }
        }
        
        internal static string Deployment_buttonDeployToSTATISTICAEnterprise {
            get {
                return ResourceManager.GetString("Deployment_buttonDeployToSTATISTICAEnterprise", resourceCulture);
            }
        }
        
        internal static string Deployment_buttonViewCode {
            get {
                return ResourceManager.GetString("Deployment_buttonViewCode", resourceCulture);
            }
        }
        
        internal static string Deployment_buttonXPAssignVariables {
            get {
                return ResourceManager.GetString("Deployment_buttonXPAssignVariables", resourceCulture);
            }
        }
        
        internal static string Deployment_checkBoxWriteBackToDataFile {
            get {
                return ResourceManager.GetString("Deployment_checkBoxWriteBackToDataFile", resourceCulture);
            }
        }
        
        internal static string Deployment_labelDataFileNameForDeployment {
            get {
                return ResourceManager.GetString("Deployment_labelDataFileNameForDeployment", resourceCulture);
            }
        }
        
        internal static string Deployment_labelOutputVariable {
            get {
                return ResourceManager.GetString("Deployment_labelOutputVariable", resourceCulture);
            }
        }
        
        internal static string DuplicateCasesDefinitionDialog_Cancel {
            get {
                return ResourceManager.GetString("DuplicateCasesDefinitionDialog_Cancel", resourceCulture);
            }
        }
        
        internal static string DuplicateCasesDefinitionDialog_OK {
            get {
                return ResourceManager.GetString("DuplicateCasesDefinitionDialog_OK", resourceCulture);
            }
        }
        
        internal static string DuplicateCasesDefinitionDialog_SelectVariables {
            get {
                return ResourceManager.GetString("DuplicateCasesDefinitionDialog_SelectVariables", resourceCulture);
            }
        }
        
        internal static string DuplicateCasesDefinitionDialog_UseCasenames {
            get {
                return ResourceManager.GetString("DuplicateCasesDefinitionDialog_UseCasenames", resourceCulture);
            }
        }
        
        internal static string Evaluation_buttonDefineCost {
            get {
                return ResourceManager.GetString("Evaluation_buttonDefineCost", resourceCulture);
            }
        }
        
        internal static string Evaluation_buttonEvaluationViewEvaluateModels {
            get {
                return ResourceManager.GetString("Evaluation_buttonEvaluationViewEvaluateModels", resourceCulture);
            }
        }
        
        internal static string Evaluation_listViewEvaluationViewModelsResults {
            get {
                return ResourceManager.GetString("Evaluation_listViewEvaluationViewModelsResults", resourceCulture);
            }
        }
        
        internal static string FeatureSelection_buttonCART {
            get {
                return ResourceManager.GetString("FeatureSelection_buttonCART", resourceCulture);
            }
        }
        
        internal static string FeatureSelection_buttonFeatureSelection {
            get {
                return ResourceManager.GetString("FeatureSelection_buttonFeatureSelection", resourceCulture);
            }
        }
        
        internal static string FeatureSelection_radioButtonFeatureSelection {
            get {
                return ResourceManager.GetString("FeatureSelection_radioButtonFeatureSelection", resourceCulture);
            }
        }
        
        internal static string FeatureSelection_radioButtonFeatureSelectionCART {
            get {
                return ResourceManager.GetString("FeatureSelection_radioButtonFeatureSelectionCART", resourceCulture);
            }
        }
        
        internal static string FeatureSelection_radioButtonNone {
            get {
                return ResourceManager.GetString("FeatureSelection_radioButtonNone", resourceCulture);
            }
        }
        
        internal static string FeatureSelectionAdvancedDialog_numericUpDownNumberOfVariablesInPredictorSubset {
            get {
                return ResourceManager.GetString("FeatureSelectionAdvancedDialog_numericUpDownNumberOfVariablesInPredictorSubset", resourceCulture);
            }
        }
        
        internal static string FeatureSelectionCARTAdvancedDialog_comboboxPriors {
            get {
                return ResourceManager.GetString("FeatureSelectionCARTAdvancedDialog_comboboxPriors", resourceCulture);
            }
        }
        
        internal static string FeatureSelectionCARTAdvancedDialog_numericUpDownNumOfPredictorsToExtract {
            get {
                return ResourceManager.GetString("FeatureSelectionCARTAdvancedDialog_numericUpDownNumOfPredictorsToExtract", resourceCulture);
            }
        }
        
        internal static string GeneralDialog_buttonXPCancel {
            get {
                return ResourceManager.GetString("GeneralDialog_buttonXPCancel", resourceCulture);
            }
        }
        
        internal static string GeneralDialog_buttonXPOK {
            get {
                return ResourceManager.GetString("GeneralDialog_buttonXPOK", resourceCulture);
            }
        }
        
        internal static string MissclassificationCostGridDialog_buttonXPCancel {
            get {
                return ResourceManager.GetString("MissclassificationCostGridDialog_buttonXPCancel", resourceCulture);
            }
        }
        
        internal static string MissclassificationCostGridDialog_buttonXPOK {
            get {
                return ResourceManager.GetString("MissclassificationCostGridDialog_buttonXPOK", resourceCulture);
            }
        }
        
        internal static string MissclassificationCostGridDialog_DataGridView {
            get {
                return ResourceManager.GetString("MissclassificationCostGridDialog_DataGridView", resourceCulture);
            }
        }
        
        internal static string MissingDataDefinitionDialog_buttonXPCancel {
            get {
                return ResourceManager.GetString("MissingDataDefinitionDialog_buttonXPCancel", resourceCulture);
            }
        }
        
        internal static string MissingDataDefinitionDialog_buttonXPOK {
            get {
                return ResourceManager.GetString("MissingDataDefinitionDialog_buttonXPOK", resourceCulture);
            }
        }
        
        internal static string MissingDataDefinitionDialog_checkBoxAutomaticImputation {
            get {
                return ResourceManager.GetString("MissingDataDefinitionDialog_checkBoxAutomaticImputation", resourceCulture);
            }
        }
        
        internal static string MissingDataDefinitionDialog_checkBoxCopyFormatting {
            get {
                return ResourceManager.GetString("MissingDataDefinitionDialog_checkBoxCopyFormatting", resourceCulture);
            }
        }
        
        internal static string MissingDataDefinitionDialog_checkBoxNonnumericdata {
            get {
                return ResourceManager.GetString("MissingDataDefinitionDialog_checkBoxNonnumericdata", resourceCulture);
            }
        }
        
        internal static string MissingDataDefinitionDialog_checkBoxWhiteSpaceAsMD {
            get {
                return ResourceManager.GetString("MissingDataDefinitionDialog_checkBoxWhiteSpaceAsMD", resourceCulture);
            }
        }
        
        internal static string MissingDataDefinitionDialog_radioButtonCategoricalDeleteMD {
            get {
                return ResourceManager.GetString("MissingDataDefinitionDialog_radioButtonCategoricalDeleteMD", resourceCulture);
            }
        }
        
        internal static string MissingDataDefinitionDialog_radioButtonCategoricalRecodeToMostFrequentCategory {
            get {
                return ResourceManager.GetString("MissingDataDefinitionDialog_radioButtonCategoricalRecodeToMostFrequentCategory", resourceCulture);
            }
        }
        
        internal static string MissingDataDefinitionDialog_radioButtonContinuousDeleteMD {
            get {
                return ResourceManager.GetString("MissingDataDefinitionDialog_radioButtonContinuousDeleteMD", resourceCulture);
            }
        }
        
        internal static string MissingDataDefinitionDialog_radioButtonRecodeToMean {
            get {
                return ResourceManager.GetString("MissingDataDefinitionDialog_radioButtonRecodeToMean", resourceCulture);
            }
        }
        
        internal static string MissingDataDefinitionDialog_textBoxAdditionalMissingData {
            get {
                return ResourceManager.GetString("MissingDataDefinitionDialog_textBoxAdditionalMissingData", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_BoostingTreesAdvancedDialog_numericUpDownMaximumNumberOfLevelsInTree {
            get {
                return ResourceManager.GetString("ModelBuilding_BoostingTreesAdvancedDialog_numericUpDownMaximumNumberOfLevelsInTree", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_BoostingTreesAdvancedDialog_numericUpDownMaximumNumberOfNodes {
            get {
                return ResourceManager.GetString("ModelBuilding_BoostingTreesAdvancedDialog_numericUpDownMaximumNumberOfNodes", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_BoostingTreesAdvancedDialog_numericUpDownMinimumChildNodeSizeToStop {
            get {
                return ResourceManager.GetString("ModelBuilding_BoostingTreesAdvancedDialog_numericUpDownMinimumChildNodeSizeToStop", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_BoostingTreesAdvancedDialog_numericUpDownMinimumNToStop {
            get {
                return ResourceManager.GetString("ModelBuilding_BoostingTreesAdvancedDialog_numericUpDownMinimumNToStop", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_buttonAddCustomModel {
            get {
                return ResourceManager.GetString("ModelBuilding_buttonAddCustomModel", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_buttonBuildModel {
            get {
                return ResourceManager.GetString("ModelBuilding_buttonBuildModel", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_buttonModelBuildingQuickBuildModelOnServer {
            get {
                return ResourceManager.GetString("ModelBuilding_buttonModelBuildingQuickBuildModelOnServer", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_buttonModelBuildingQuickResultFromServer {
            get {
                return ResourceManager.GetString("ModelBuilding_buttonModelBuildingQuickResultFromServer", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_buttonModelBuildingQuickViewResultsForSelectedModels {
            get {
                return ResourceManager.GetString("ModelBuilding_buttonModelBuildingQuickViewResultsForSelectedModels", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_buttonModelBuildingSelectAnnotate {
            get {
                return ResourceManager.GetString("ModelBuilding_buttonModelBuildingSelectAnnotate", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_buttonXPBoostingTree {
            get {
                return ResourceManager.GetString("ModelBuilding_buttonXPBoostingTree", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_buttonXPCART {
            get {
                return ResourceManager.GetString("ModelBuilding_buttonXPCART", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_buttonXPNeuralNetwork {
            get {
                return ResourceManager.GetString("ModelBuilding_buttonXPNeuralNetwork", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_buttonXPRandomForest {
            get {
                return ResourceManager.GetString("ModelBuilding_buttonXPRandomForest", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_buttonXPSVM {
            get {
                return ResourceManager.GetString("ModelBuilding_buttonXPSVM", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_CARTAdvancedDialog_comboboxPriors {
            get {
                return ResourceManager.GetString("ModelBuilding_CARTAdvancedDialog_comboboxPriors", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_CARTAdvancedDialog_comboboxPruning {
            get {
                return ResourceManager.GetString("ModelBuilding_CARTAdvancedDialog_comboboxPruning", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_CARTAdvancedDialog_comboboxUseVFoldCrossValidation {
            get {
                return ResourceManager.GetString("ModelBuilding_CARTAdvancedDialog_comboboxUseVFoldCrossValidation", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_CARTAdvancedDialog_numericUpDownMaximumNumberOfLevelsInTree {
            get {
                return ResourceManager.GetString("ModelBuilding_CARTAdvancedDialog_numericUpDownMaximumNumberOfLevelsInTree", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_CARTAdvancedDialog_numericUpDownMaximumNumberOfNodes {
            get {
                return ResourceManager.GetString("ModelBuilding_CARTAdvancedDialog_numericUpDownMaximumNumberOfNodes", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_CARTAdvancedDialog_numericUpDownMinimumChildNodeSizeToStop {
            get {
                return ResourceManager.GetString("ModelBuilding_CARTAdvancedDialog_numericUpDownMinimumChildNodeSizeToStop", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_CARTAdvancedDialog_numericUpDownMinimumNToStop {
            get {
                return ResourceManager.GetString("ModelBuilding_CARTAdvancedDialog_numericUpDownMinimumNToStop", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_checkBoxBoostingTrees {
            get {
                return ResourceManager.GetString("ModelBuilding_checkBoxBoostingTrees", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_checkBoxCART {
            get {
                return ResourceManager.GetString("ModelBuilding_checkBoxCART", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_checkBoxNeuralNetworks {
            get {
                return ResourceManager.GetString("ModelBuilding_checkBoxNeuralNetworks", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_checkBoxRandomForest {
            get {
                return ResourceManager.GetString("ModelBuilding_checkBoxRandomForest", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_checkBoxSVM {
            get {
                return ResourceManager.GetString("ModelBuilding_checkBoxSVM", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_CutomPMML_buttonCancel {
            get {
                return ResourceManager.GetString("ModelBuilding_CutomPMML_buttonCancel", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_CutomPMML_buttonOK {
            get {
                return ResourceManager.GetString("ModelBuilding_CutomPMML_buttonOK", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_CutomPMML_buttonOpenPMMLfile {
            get {
                return ResourceManager.GetString("ModelBuilding_CutomPMML_buttonOpenPMMLfile", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_CutomPMML_richTextBoxPMMLCode {
            get {
                return ResourceManager.GetString("ModelBuilding_CutomPMML_richTextBoxPMMLCode", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_CutomPMML_textBoxPMMLfileName {
            get {
                return ResourceManager.GetString("ModelBuilding_CutomPMML_textBoxPMMLfileName", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_listViewModelBuildingListOfModels {
            get {
                return ResourceManager.GetString("ModelBuilding_listViewModelBuildingListOfModels", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_NeuralNetworksAdvancedDialog_numericUpDownMaxHiddenUnitsMLP {
            get {
                return ResourceManager.GetString("ModelBuilding_NeuralNetworksAdvancedDialog_numericUpDownMaxHiddenUnitsMLP", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_NeuralNetworksAdvancedDialog_numericUpDownMinHiddenUnitsMLP {
            get {
                return ResourceManager.GetString("ModelBuilding_NeuralNetworksAdvancedDialog_numericUpDownMinHiddenUnitsMLP", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_NeuralNetworksAdvancedDialog_numericUpDownNetworksToRetain {
            get {
                return ResourceManager.GetString("ModelBuilding_NeuralNetworksAdvancedDialog_numericUpDownNetworksToRetain", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_NeuralNetworksAdvancedDialog_numericUpDownNetworksToTrain {
            get {
                return ResourceManager.GetString("ModelBuilding_NeuralNetworksAdvancedDialog_numericUpDownNetworksToTrain", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_RandomForestAdvancedDialog_numericUpDownMaximumNumberOfLevelsInTree {
            get {
                return ResourceManager.GetString("ModelBuilding_RandomForestAdvancedDialog_numericUpDownMaximumNumberOfLevelsInTree", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_RandomForestAdvancedDialog_numericUpDownMaximumNumberOfNodes {
            get {
                return ResourceManager.GetString("ModelBuilding_RandomForestAdvancedDialog_numericUpDownMaximumNumberOfNodes", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_RandomForestAdvancedDialog_numericUpDownMinimumChildNodeSizeToStop {
            get {
                return ResourceManager.GetString("ModelBuilding_RandomForestAdvancedDialog_numericUpDownMinimumChildNodeSizeToStop", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_RandomForestAdvancedDialog_numericUpDownMinimumNToStop {
            get {
                return ResourceManager.GetString("ModelBuilding_RandomForestAdvancedDialog_numericUpDownMinimumNToStop", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_RandomForestAdvancedDialog_numericUpDownNumberOfAdditiveTrees {
            get {
                return ResourceManager.GetString("ModelBuilding_RandomForestAdvancedDialog_numericUpDownNumberOfAdditiveTrees", resourceCulture);
            }
        }
        
        internal static string ModelBuilding_SVMAdvancedDialog_comboboxKernelType {
            get {
                return ResourceManager.GetString("ModelBuilding_SVMAdvancedDialog_comboboxKernelType", resourceCulture);
            }
        }
        
        internal static string ModelSelectAnnotate_buttonXPCancel {
            get {
                return ResourceManager.GetString("ModelSelectAnnotate_buttonXPCancel", resourceCulture);
            }
        }
        
        internal static string ModelSelectAnnotate_buttonXPOK {
            get {
                return ResourceManager.GetString("ModelSelectAnnotate_buttonXPOK", resourceCulture);
            }
        }
        
        internal static string ModelSelectAnnotate_gridStrata {
            get {
                return ResourceManager.GetString("ModelSelectAnnotate_gridStrata", resourceCulture);
            }
        }
        
        internal static string OutlierRemovalDialog_buttonXPCancel {
            get {
                return ResourceManager.GetString("OutlierRemovalDialog_buttonXPCancel", resourceCulture);
            }
        }
        
        internal static string OutlierRemovalDialog_buttonXPOK {
            get {
                return ResourceManager.GetString("OutlierRemovalDialog_buttonXPOK", resourceCulture);
            }
        }
        
        internal static string OutlierRemovalDialog_buttonXPSelectVariables {
            get {
                return ResourceManager.GetString("OutlierRemovalDialog_buttonXPSelectVariables", resourceCulture);
            }
        }
        
        internal static string OutlierRemovalDialog_checkBoxTreatNoResponseAsCategorical {
            get {
                return ResourceManager.GetString("OutlierRemovalDialog_checkBoxTreatNoResponseAsCategorical", resourceCulture);
            }
        }
        
        internal static string OutlierRemovalDialog_radioButtonMarkAsMissing {
            get {
                return ResourceManager.GetString("OutlierRemovalDialog_radioButtonMarkAsMissing", resourceCulture);
            }
        }
        
        internal static string OutlierRemovalDialog_radioButtonREcodeToBoundary {
            get {
                return ResourceManager.GetString("OutlierRemovalDialog_radioButtonREcodeToBoundary", resourceCulture);
            }
        }
        
        internal static string OutlierRemovalDialog_radioButtonRecodeToMD {
            get {
                return ResourceManager.GetString("OutlierRemovalDialog_radioButtonRecodeToMD", resourceCulture);
            }
        }
        
        internal static string OutlierRemovalDialog_radioButtonSetToNewValue {
            get {
                return ResourceManager.GetString("OutlierRemovalDialog_radioButtonSetToNewValue", resourceCulture);
            }
        }
        
        internal static string OutlierRemovalDialog_textBoxNewValue {
            get {
                return ResourceManager.GetString("OutlierRemovalDialog_textBoxNewValue", resourceCulture);
            }
        }
        
        internal static string OutlierRemovalDialog_textBoxNoResponseCategory {
            get {
                return ResourceManager.GetString("OutlierRemovalDialog_textBoxNoResponseCategory", resourceCulture);
            }
        }
        
        internal static string RecipeTab_buttonProjectNew {
            get {
                return ResourceManager.GetString("RecipeTab_buttonProjectNew", resourceCulture);
            }
        }
        
        internal static string RecipeTab_buttonProjectOpen {
            get {
                return ResourceManager.GetString("RecipeTab_buttonProjectOpen", resourceCulture);
            }
        }
        
        internal static string SimpleRandomSamplingDialog_buttonXPCancel {
            get {
                return ResourceManager.GetString("SimpleRandomSamplingDialog_buttonXPCancel", resourceCulture);
            }
        }
        
        internal static string SimpleRandomSamplingDialog_buttonXPOK {
            get {
                return ResourceManager.GetString("SimpleRandomSamplingDialog_buttonXPOK", resourceCulture);
            }
        }
        
        internal static string SimpleRandomSamplingDialog_numericUpDownApproxNumber {
            get {
                return ResourceManager.GetString("SimpleRandomSamplingDialog_numericUpDownApproxNumber", resourceCulture);
            }
        }
        
        internal static string SimpleRandomSamplingDialog_numericUpDownPercentValue {
            get {
                return ResourceManager.GetString("SimpleRandomSamplingDialog_numericUpDownPercentValue", resourceCulture);
            }
        }
        
        internal static string SimpleRandomSamplingDialog_radioButtonNumberOfCases {
            get {
                return ResourceManager.GetString("SimpleRandomSamplingDialog_radioButtonNumberOfCases", resourceCulture);
            }
        }
        
        internal static string SimpleRandomSamplingDialog_radioButtonPercentageOfCases {
            get {
                return ResourceManager.GetString("SimpleRandomSamplingDialog_radioButtonPercentageOfCases", resourceCulture);
            }
        }
        
        internal static string StepsTab_buttonClearStep {
            get {
                return ResourceManager.GetString("StepsTab_buttonClearStep", resourceCulture);
            }
        }
        
        internal static string StepsTab_buttonRedo {
            get {
                return ResourceManager.GetString("StepsTab_buttonRedo", resourceCulture);
            }
        }
        
        internal static string StepsTab_buttonRunAndValidate {
            get {
                return ResourceManager.GetString("StepsTab_buttonRunAndValidate", resourceCulture);
            }
        }
        
        internal static string StepsTab_buttonRunValidateDrop {
            get {
                return ResourceManager.GetString("StepsTab_buttonRunValidateDrop", resourceCulture);
            }
        }
        
        internal static string StepsTab_buttonSaveProject {
            get {
                return ResourceManager.GetString("StepsTab_buttonSaveProject", resourceCulture);
            }
        }
        
        internal static string StepsTab_buttonSummaryReport {
            get {
                return ResourceManager.GetString("StepsTab_buttonSummaryReport", resourceCulture);
            }
        }
        
        internal static string StepsTab_buttonUndo {
            get {
                return ResourceManager.GetString("StepsTab_buttonUndo", resourceCulture);
            }
        }
        
        internal static string StepsTab_checkboxSetOptions {
            get {
                return ResourceManager.GetString("StepsTab_checkboxSetOptions", resourceCulture);
            }
        }
        
        internal static string StepsTab_TreeViewSteps {
            get {
                return ResourceManager.GetString("StepsTab_TreeViewSteps", resourceCulture);
            }
        }
        
        internal static string StratifiedSamplingDialog_buttonStrataVariables {
            get {
                return ResourceManager.GetString("StratifiedSamplingDialog_buttonStrataVariables", resourceCulture);
            }
        }
        
        internal static string StratifiedSamplingDialog_buttonXPCancel {
            get {
                return ResourceManager.GetString("StratifiedSamplingDialog_buttonXPCancel", resourceCulture);
            }
        }
        
        internal static string StratifiedSamplingDialog_buttonXPOK {
            get {
                return ResourceManager.GetString("StratifiedSamplingDialog_buttonXPOK", resourceCulture);
            }
        }
        
        internal static string StratifiedSamplingDialog_buttonXPSpecNumOfCases {
            get {
                return ResourceManager.GetString("StratifiedSamplingDialog_buttonXPSpecNumOfCases", resourceCulture);
            }
        }
        
        internal static string StratifiedSamplingDialog_checkBoxMaxNumFromSmallStratum {
            get {
                return ResourceManager.GetString("StratifiedSamplingDialog_checkBoxMaxNumFromSmallStratum", resourceCulture);
            }
        }
        
        internal static string StratifiedSamplingDialog_gridStrata {
            get {
                return ResourceManager.GetString("StratifiedSamplingDialog_gridStrata", resourceCulture);
            }
        }
        
        internal static string StratifiedSamplingDialog_numericUpDownNumberOfCases {
            get {
                return ResourceManager.GetString("StratifiedSamplingDialog_numericUpDownNumberOfCases", resourceCulture);
            }
        }
        
        internal static string StratifiedSamplingDialog_radioButtonSelEqualNumOfCases {
            get {
                return ResourceManager.GetString("StratifiedSamplingDialog_radioButtonSelEqualNumOfCases", resourceCulture);
            }
        }
        
        internal static string StratifiedSamplingDialog_radioButtonSpecNumCasesEachStratum {
            get {
                return ResourceManager.GetString("StratifiedSamplingDialog_radioButtonSpecNumCasesEachStratum", resourceCulture);
            }
        }
        
        internal static string SystematicRandomSampling_buttonXPCancel {
            get {
                return ResourceManager.GetString("SystematicRandomSampling_buttonXPCancel", resourceCulture);
            }
        }
        
        internal static string SystematicRandomSampling_buttonXPOK {
            get {
                return ResourceManager.GetString("SystematicRandomSampling_buttonXPOK", resourceCulture);
            }
        }
        
        internal static string SystematicRandomSampling_numericUpDownKValue {
            get {
                return ResourceManager.GetString("SystematicRandomSampling_numericUpDownKValue", resourceCulture);
            }
        }
        
        internal static string TabPageOptions_buttonResetDefaults {
            get {
                return ResourceManager.GetString("TabPageOptions_buttonResetDefaults", resourceCulture);
            }
        }
        
        internal static string TabPageOptions_buttonSaveDefaults {
            get {
                return ResourceManager.GetString("TabPageOptions_buttonSaveDefaults", resourceCulture);
            }
        }
        
        internal static string TabPageOptions_checkBoxGenerateCCode {
            get {
                return ResourceManager.GetString("TabPageOptions_checkBoxGenerateCCode", resourceCulture);
            }
        }
        
        internal static string TabPageOptions_checkBoxUseDefaultSampling {
            get {
                return ResourceManager.GetString("TabPageOptions_checkBoxUseDefaultSampling", resourceCulture);
            }
        }
        
        internal static string TabPageOptions_labelFileSizeToIncludeInWK {
            get {
                return ResourceManager.GetString("TabPageOptions_labelFileSizeToIncludeInWK", resourceCulture);
            }
        }
        
        internal static string TabPageOptions_numericUpDownAutomaticSamplingSize {
            get {
                return ResourceManager.GetString("TabPageOptions_numericUpDownAutomaticSamplingSize", resourceCulture);
            }
        }
        
        internal static string TabPageOptions_numericUpDownCaseVariableMultiplier {
            get {
                return ResourceManager.GetString("TabPageOptions_numericUpDownCaseVariableMultiplier", resourceCulture);
            }
        }
        
        internal static string TabPageOptions_numericUpDownDataFileInWKSize {
            get {
                return ResourceManager.GetString("TabPageOptions_numericUpDownDataFileInWKSize", resourceCulture);
            }
        }
        
        internal static string TargetVariableTab_buttonTargetVariableDelete {
            get {
                return ResourceManager.GetString("TargetVariableTab_buttonTargetVariableDelete", resourceCulture);
            }
        }
        
        internal static string TrainingTestingSampleSelectionDialog_buttonCancel {
            get {
                return ResourceManager.GetString("TrainingTestingSampleSelectionDialog_buttonCancel", resourceCulture);
            }
        }
        
        internal static string TrainingTestingSampleSelectionDialog_buttonOK {
            get {
                return ResourceManager.GetString("TrainingTestingSampleSelectionDialog_buttonOK", resourceCulture);
            }
        }
        
        internal static string TrainingTestingSampleSelectionDialog_comboBoxModelBuildingHoldOutCode {
            get {
                return ResourceManager.GetString("TrainingTestingSampleSelectionDialog_comboBoxModelBuildingHoldOutCode", resourceCulture);
            }
        }
        
        internal static string TrainingTestingSampleSelectionDialog_comboBoxTrainingSampleCode {
            get {
                return ResourceManager.GetString("TrainingTestingSampleSelectionDialog_comboBoxTrainingSampleCode", resourceCulture);
            }
        }
        
        internal static string TrainingTestingSampleSelectionDialog_numericUpDownHoldOut {
            get {
                return ResourceManager.GetString("TrainingTestingSampleSelectionDialog_numericUpDownHoldOut", resourceCulture);
            }
        }
        
        internal static string TrainingTestingSampleSelectionDialog_radioButtonModelBuildingQuickPercentage {
            get {
                return ResourceManager.GetString("TrainingTestingSampleSelectionDialog_radioButtonModelBuildingQuickPercentage", resourceCulture);
            }
        }
        
        internal static string TrainingTestingSampleSelectionDialog_radioButtonModelbuildingQuickUserDefinedVariable {
            get {
                return ResourceManager.GetString("TrainingTestingSampleSelectionDialog_radioButtonModelbuildingQuickUserDefinedVariable", resourceCulture);
            }
        }
        
        internal static string TrainingTestingSampleSelectionDialog_radioButtonNone {
            get {
                return ResourceManager.GetString("TrainingTestingSampleSelectionDialog_radioButtonNone", resourceCulture);
            }
        }
        
        internal static string ValidDataRangeDialog_grid1 {
            get {
                return ResourceManager.GetString("ValidDataRangeDialog_grid1", resourceCulture);
            }
        }
        
        internal static string ValidDataRangeDialog_OK {
            get {
                return ResourceManager.GetString("ValidDataRangeDialog_OK", resourceCulture);
            }
        }
        
        internal static string WebSTATISTICA_JobStatus_buttonApplySelection {
            get {
                return ResourceManager.GetString("WebSTATISTICA_JobStatus_buttonApplySelection", resourceCulture);
            }
        }
        
        internal static string WebSTATISTICA_JobStatus_buttonClose {
            get {
                return ResourceManager.GetString("WebSTATISTICA_JobStatus_buttonClose", resourceCulture);
            }
        }
        
        internal static string WebSTATISTICA_JobStatus_buttonDelete {
            get {
                return ResourceManager.GetString("WebSTATISTICA_JobStatus_buttonDelete", resourceCulture);
            }
        }
        
        internal static string WebSTATISTICA_JobStatus_buttonRefresh {
            get {
                return ResourceManager.GetString("WebSTATISTICA_JobStatus_buttonRefresh", resourceCulture);
            }
        }
        
        internal static string WebSTATISTICA_JobStatus_buttonView {
            get {
                return ResourceManager.GetString("WebSTATISTICA_JobStatus_buttonView", resourceCulture);
            }
        }
        
        internal static string WebSTATISTICA_JobStatus_listViewJobStatus {
            get {
                return ResourceManager.GetString("WebSTATISTICA_JobStatus_listViewJobStatus", resourceCulture);
            }
        }
    }
}
