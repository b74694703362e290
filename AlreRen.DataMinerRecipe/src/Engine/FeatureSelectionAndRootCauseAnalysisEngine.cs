using System;
using System.Collections;
using System.ComponentModel;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
//Mandatory namespaces
using DMRecipe = AlreRen.DataMinerRecipe;
using STATISTICA;
using View = AlreRen.DataMinerRecipe.View;

namespace AlreRen.DataMinerRecipe.Engine
{
    /// <summary>
    /// An instance of the AlreRen.DataMinerRecipe.Engine.FeatureSelection class is used to  
    /// make analyzes on your data.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FeatureSelectionAndRootCauseAnalysisEngine : StepBase
    {
        #region Constructors
        /// <summary>
        /// Create an instance of the new FeatureSelection class by specifying a ProjectProperties, 
        /// The current node (Node Tag and PreviousNodeTag) 
        /// and the parent node tag.
        /// </summary>
        /// <param name="projprop">Project properties.</param>
        /// <param name="node">Current node</param>
        /// <param name="parentnodetag">Parent node tag</param>
        public FeatureSelectionAndRootCauseAnalysisEngine(ref ProjectProperties projprop,
                                                          ref NodeTag node,
                                                          ref object parentnodetag)
            : base(ref projprop, ref node, ref parentnodetag)
        {
        }

        public override void ClearStep()
        {

            base.ClearStep();

        }

        #endregion


        private void AddItemsToDictionary()
        {
            //Store the number of predictors to extract.
            int numberOfPredictorsSelected = this.ProjectProperties.DataDefinitionModel.CategoricalVariables.Count +
                                             this.ProjectProperties.DataDefinitionModel.ContinuousVariables.Count;
            // The cap written here is read back in SelectedPredictors to decide how many ranked
            // rows to keep. For example, with 12 categorical and 8 continuous variables the value
            // is 20 unless the force limit is smaller.
            KeyValueCustomCollection keyvaluecollection =
                           ModelStep.Dictionary(STATISTICA.AnalysisIdentifier.ADVANCED_SCREENING_CHAID_CLASSIFICATION_TREES);
            // A step without the advanced screening dictionary cannot run this method, so it fails
            // loudly rather than keep an unbounded count.
            if (keyvaluecollection != null)
            {
                keyvaluecollection.ReplaceOrAddValueAtKey("NumberOfPredictorsToExtract",
                    Math.Min(Enums.NumberOfPredictorsToForceFeatureSelection, numberOfPredictorsSelected));
            }
            else
                throw new Exception("No dictionary found.");
        }

        /// <summary>
        /// Run the FeatureSelection and Validate if now
        /// there is an error. 
        /// This method call the AddAllWorkbookItems and 
        /// is also responsible for the ExecuteDataminerWorkspace
        /// </summary>
        /// <param name="messageID">if there is an error, the err identifier</param>
        public override void RunAndValidate(ref string messageID)
        {
            Model.DataDefinition DataDefinitionModel = ProjectProperties.DataDefinitionModel;
            ArrayList selectedpredictors_prevnode = ModelNodeForPreviousNodesForSelectedPredictors.SelectedPredictors;
            // A null AnalysisIdentifier means no ranking method was chosen, so this step takes
            // over the previous step's predictor list unchanged and opens no data file.
            if (FeatureSelectionModel.AnalysisIdentifier == null)
            {
                // Any list left from an earlier run is emptied before a copy of the previous
                // step's list replaces it.
                if (FeatureSelectionModel.SelectedPredictors != null)
                    FeatureSelectionModel.SelectedPredictors.Clear();
                FeatureSelectionModel.SelectedPredictors = selectedpredictors_prevnode == null ? null : new ArrayList(selectedpredictors_prevnode);
            }
            else{

                // The ranking branch needs a data file; without one the method returns before the
                // final predictor check and the base validation run.
                if (this.ProjectProperties.DataFileNameIfExist() == null)
                {
                    messageID = View.Message.ID_STATISTICA_DataFileNotSpecified;
                    return;
                }

                #region Define Default Dictionary

                // A method chosen without opening its advanced dialog has no settings yet, so the
                // defaults are built here before the workspace is defined.
                if (!FeatureSelectionModel.IsDictionaryDefined(FeatureSelectionModel.AnalysisIdentifier))
                {
                    DefineDefaultDictionary(FeatureSelectionModel.AnalysisIdentifier);
                }
                #endregion

                object sprsheet = ProjectProperties.Application.Spreadsheets.Open(ProjectProperties.DataFileName, false);

                
                String[] dependentVariable         = null;
                String[] independentVariable       = null;
                ArrayList selectedpredictors       = null;

                //Split the variables according to the category.
                DataDefinitionModel.SplitVariablesAccordingToCategory(ref selectedpredictors_prevnode,ref selectedpredictors);

                if (selectedpredictors != null)
                {
                    // Index 2 holds the continuous predictors and index 3 the categorical ones, as
                    // filled by SplitVariablesAccordingToCategory.
                    String[] indepContinuousVariable = (String[])selectedpredictors[2];
                    String[] indepCategoricalVariable = (String[])selectedpredictors[3];

                    #region Define AnalysisWorkspace
                    DependentVariable(ref dependentVariable, ref independentVariable, ref DataDefinitionModel);

                    string analysisWorkspace =
                        DefineDataMinerWorkspace(ref sprsheet,

                                                 View.ApplicationResource.ID_STATISTICA_STAApplication_FeatureSelectionAndRootCauseAnalysis,
                                                 dependentVariable,
                                                 independentVariable,
                                                 indepContinuousVariable,
                                                 indepCategoricalVariable,
                                                 false,
                                                 ModelStep.AnalysisIdentifier,
                                                 base.EmbedSpreadsheetInDataMinerWorkspace);
                    // The data spreadsheet is released once the workspace has been defined from
                    // it.
                    CommonFunctions.ReleaseComObject(ref sprsheet);
                    #endregion

                    Workbook analysisWorkbook = null;
                    //execute the analysisWorkspace
                    ExecuteDataminerWorkspace(analysisWorkspace, ref analysisWorkbook, true);

                    // A null workbook means the workspace produced no results, which is reported
                    // as a feature selection error.
                    if (analysisWorkbook != null)
                    {
                        Spreadsheet selectedPredictorSpreadsheet = null;

                        //Get the feature selection selected predictor spreadsheet from the 
                        //analysis workbook.
                        SelectedPredictorSpreadsheet(ref analysisWorkbook, ref selectedPredictorSpreadsheet);


                        // SelectedPredictors runs before the header and workbook items are
                        // changed, so the model list is filled even if adding items fails later.
                        if (selectedPredictorSpreadsheet != null)
                        {

                            //Extract the feature selection selected predictor spreadsheet 
                            //and save it to the project - class member
                            SelectedPredictors(ref selectedPredictorSpreadsheet);

                            Range header = selectedPredictorSpreadsheet.Header;

                            var headerText = header.Value;


                            //Add modal name with the header
                            string[] modelname =
                            {
                                (STATISTICA.AnalysisIdentifier)FeatureSelectionModel.AnalysisIdentifier == STATISTICA.AnalysisIdentifier.FEATURE_SELECTION_AND_ROOT_CAUSE_ANALYSIS 
                                                              ? DMRecipe.View.ApplicationResource.ID_STATISTICA_FeatureSelection 
                                                              : DMRecipe.View.ApplicationResource.ID_STATISTICA_AnalysisIdentifier_ModelName_AdvancedScreening,
                                DMRecipe.View.ApplicationResource.ID_STATISTICA_Method
                            };
                           

                            // The method line is appended under the existing header text, for
                            // example "Method: Feature Selection" on its own line.
                            headerText += "\n" + modelname[1] + ": " + modelname[0];
                            selectedPredictorSpreadsheet.Header.Value = headerText;

                            // With a validation sample the suffix reads "(Training sample)";
                            // without one it is null, so names and workbook items get no suffix at
                            // all.
                            string embedTrainingOnly = "(" + (this.ProjectProperties.IsValidationSampleExists ? View.ApplicationResource.ID_STATISTICA_TrainingSample : "") + ")";
                            if (!this.ProjectProperties.IsValidationSampleExists)
                                embedTrainingOnly = null;
                            
                            //Add the FeatureSelection analysis workbook with its spreadsheet to the project
                            ProjectProperties.Project.ResultWorkbook.AddAllWorkbookItems(ref analysisWorkbook,
                                                                                         View.ApplicationResource.ID_STATISTICA_FeatureSelectionAndRootCauseAnalysis_SelectedPredictor,
                                                                                         Node,
                                                                                         WorkbookExtractOptions.SmartExtraction,
                                                                                         false,
                                                                                         false,
                                                                                         embedTrainingOnly);
                            //Add the spreadsheet to the project
                            object tempvar = selectedPredictorSpreadsheet;
                            NodeTag tempvar2 = Node;
                            string temp_string = View.ApplicationResource.ID_STATISTICA_FeatureSelection_SelectedPredictorSpreadsheet + (embedTrainingOnly == null ? "" : embedTrainingOnly);
                            // The display name also serves as the item title, with the current
                            // time appended so repeated runs give different titles.
                            ProjectProperties.Project.ResultWorkbook.AddItemToWorkBook(ref tempvar, WorkbookItemType.SPREADSHEET, temp_string, ref tempvar2, temp_string + " " + DateTime.Now.ToString(), true);

                            CommonFunctions.ReleaseComObject(ref header);
                            CommonFunctions.ReleaseComObject(ref tempvar);
                        }

                        CommonFunctions.ReleaseComObject(ref selectedPredictorSpreadsheet);

                    }
                    else
                        messageID = View.Message.ID_FeatureSelection_Error;

                    // The workbook is released whether or not a predictor spreadsheet was found.
                    CommonFunctions.ReleaseComObject(ref analysisWorkbook);
                }
            }

            // This check runs for both branches, so an empty or missing list overrides any earlier
            // message with the no-predictors message.
            if (!(FeatureSelectionModel != null && FeatureSelectionModel.SelectedPredictors != null && FeatureSelectionModel.SelectedPredictors.Count > 0))
                messageID = View.Message.ID_FeatureSelection_NoPredictorsSelected;
            
            // The base validation runs last so it sees the final messageID.
            base.RunAndValidate(ref messageID);
        }

        /// <summary>
        /// Define the Default dictionary or setting
        /// based upon the advance button i.e feature selection or root will have different setting.
        /// </summary>
        /// <param name="key">key can be either feature selection or root cause</param>
        protected void DefineDefaultDictionary(object key)
        {
            // A null key means no method was chosen, so no defaults are needed.
            if (key == null)
                return;

            View.UserControl view = null;
            Type[] types = null;

            // Each method has its own advanced view; any other identifier leaves AdvanceSettings
            // as it was.
            switch ((STATISTICA.AnalysisIdentifier)key)
            {
                case STATISTICA.AnalysisIdentifier.ADVANCED_SCREENING_CHAID_CLASSIFICATION_TREES:
                    types = new Type[] { typeof(DMRecipe.View.FSCARTwithDeploymentViewAdvancedTab1) };
                    view = new View.CART(ProjectProperties, Node, types);
                    break;
                case STATISTICA.AnalysisIdentifier.FEATURE_SELECTION_AND_ROOT_CAUSE_ANALYSIS:
                    types = new Type[] { typeof(DMRecipe.View.FeatureSelectionAndRootCauseAnalysisView) };
                    view = new View.FeatureSelectionFeatureSelection(ProjectProperties, Node, types);
                    break;
                default:
                    return;
            }

            //Invoke the OK so that the appropriate defualt dictionary are define based on 
            //the category type.
            if (types != null && view != null)
            {

                // Calling OK on a view that is never shown stores its default values into the step
                // dictionary, and the options text that follows feeds the settings report.
                view.OK();

                ModelStep.AdvanceSettings = view.PrepareOptionsString();
            }
        }

        /// <summary>
        /// Get the feature selection selected predictor spreadsheet.
        /// </summary>
        /// <param name="wkb">Analysis workbook</param>
        /// <param name="spr">Selected Predictor spreadsheet</param>
        protected virtual void SelectedPredictorSpreadsheet(ref Workbook wkb, ref Spreadsheet spr)
        {
            // Feature selection puts its ranking on the first sheet; advanced screening puts its
            // important-predictors sheet at index 1.
            bool isFeatureSelection = (STATISTICA.AnalysisIdentifier)ModelStep.AnalysisIdentifier == STATISTICA.AnalysisIdentifier.FEATURE_SELECTION_AND_ROOT_CAUSE_ANALYSIS;

            if (isFeatureSelection)  //Extracting the first spreadsheet
                STASTISTICAWorkbookFunctions.ExtractFirstSpreadsheeet(ref wkb, ref spr, WorkbookExtractOptions.SmartExtraction);
            else                     //Extracting the Important predictor spreadsheet
            {
                //Important predictor spreadsheet index
                //Assuming the training spreadsheet and important predictors spreadsheet will always be on sheet index 1.
                int xlsSheetIndex = 1;
                STASTISTICAWorkbookFunctions.ExtractSpreadsheet(ref wkb, ref spr, WorkbookExtractOptions.SmartExtraction, xlsSheetIndex);
            }
        }

        /// <summary>
        /// Extract the feature selection selected predictor spreadsheet 
        /// </summary>
        /// <param name="spr">Selected Predictor spreadsheet</param>
        protected virtual void SelectedPredictors(ref Spreadsheet spr)
        {

            // The list is emptied rather than replaced so the model keeps the same list object; a
            // missing list is treated as an error.
            if (FeatureSelectionModel.SelectedPredictors != null)
                FeatureSelectionModel.SelectedPredictors.Clear();
            else
                throw new Exception("feature selection selected predictor not assigned.");

            //Select the predictor variables. Here the ranking spreadsheet which is 
            //already sorted in the decreasing order of importance is saved to 
            //the ArrayList class. To maintain the count of variable only predictor 
            //variables are stored in the the ArrayList class.

            int numberOfPredictors = 1;

            if ((STATISTICA.AnalysisIdentifier)ModelStep.AnalysisIdentifier ==
                STATISTICA.AnalysisIdentifier.FEATURE_SELECTION_AND_ROOT_CAUSE_ANALYSIS) //for FeatureSelection
            {
                // Feature selection already returns only the chosen predictors in rank order, so
                // every case is kept.
                numberOfPredictors = spr.NumberOfCases;
            }
            else //for FSCART //for ICI
            {
                // The screening output is sorted ascending on column 2 so the rows to keep come
                // first before the top N are taken.
                spr.SortDataEx("2", new object[]{SortOption.SortColumn},
                    new object[] { SpreadsheetSortType.AscendingFromTopToBottom}, false, false);
                KeyValueCustomCollection keyvaluecollection =
                           ModelStep.Dictionary(STATISTICA.AnalysisIdentifier.ADVANCED_SCREENING_CHAID_CLASSIFICATION_TREES);
                if (keyvaluecollection != null)
                {
                    ObjectWithKey keyvalueNumberofPredictorsToExtract = keyvaluecollection.GetAtKey("NumberOfPredictorsToExtract");
                    // This is the smaller of the force limit and the predictor count, as stored by
                    // AddItemsToDictionary, and at most the rows of the screening output. If the
                    // dictionary is missing, the count stays at 1.
                    numberOfPredictors = Math.Min((int)keyvalueNumberofPredictorsToExtract.Value, spr.NumberOfCases);
                }
            }
            

            // Case numbers are 1-based; names are trimmed and stripped of formatting so they match
            // the variable names.
            for (int i = 1; i <= numberOfPredictors; i++)
                FeatureSelectionModel.SelectedPredictors.Add(spr.StripFormatting(spr.get_CaseName(i).Trim()));
            
            if ((STATISTICA.AnalysisIdentifier)ModelStep.AnalysisIdentifier == STATISTICA.AnalysisIdentifier.ADVANCED_SCREENING_CHAID_CLASSIFICATION_TREES)
            {
                // Rows past the kept count are deleted so the spreadsheet added to the workbook
                // lists only the chosen predictors.
                if (numberOfPredictors < spr.NumberOfCases)
                    spr.DeleteCases(numberOfPredictors + 1, spr.NumberOfCases);
            }
        }

      

        #region Override the data miner file path
        /// <summary>
        /// Get the full path for the DataMiner file based on the identifier.
        /// </summary>
        /// Ex: In our application, The FeatureSelection data miner folder is created
        /// in any other directory therefore we have to override the BaseClass method.
        /// <param name="id">AnalysisIdentifier</param>
        /// <returns>DataMiner full file path</returns>
        internal override string DataMinerFilePath(STATISTICA.AnalysisIdentifier id)
        {
            String datamining_path = null;
            switch (id)
            {
                case STATISTICA.AnalysisIdentifier.FEATURE_SELECTION_AND_ROOT_CAUSE_ANALYSIS 
                    :
                    datamining_path = ConstantResource.ID_STATISTICA_DataMinerFile_FeatureSelectionAnalysis;
                    break;
                case STATISTICA.AnalysisIdentifier.ADVANCED_SCREENING_CHAID_CLASSIFICATION_TREES:
                case STATISTICA.AnalysisIdentifier.ADVANCED_SCREENING_CHAID_REGRESSION_TREES:

                    // Both screening identifiers use the target type to choose the file: a
                    // categorical target gets the classification trees file, and any other target
                    // gets the regression trees file.
                    if (TargetVariableType == TypeOfVariable.Categorical)
                        datamining_path = ConstantResource.ID_STATISTICA_DataMinerFile_AdvancedClassificationTrees;
                    else
                        datamining_path = ConstantResource.ID_STATISTICA_DataMinerFile_AdvancedRegressionTrees;

                    break;
                default:
                    datamining_path = null;
                    break;
            }

            // Known files live in the DataMiner folder under the application path; any other
            // identifier falls back to the base lookup.
            if (datamining_path != null)
                datamining_path = ProjectProperties.Application.Path + "\\" +
                                  DMRecipe.View.ApplicationResource.ID_STATISTICA_DataMiner_DirectoryName + "\\" +
                                  datamining_path;
            else
                datamining_path = base.DataMinerFilePath(id);


            return datamining_path;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Collection of Key Value for FeatureSelection
        /// </summary>
        internal override ArrayList ReportKeyValueCollection
        {
            get
            {
                ComponentResourceManager res_man = new ComponentResourceManager(typeof(DMRecipe.View.FeatureSelection));
                ArrayList arraylist = new ArrayList();

                // Control captions carry mnemonic ampersands. A single "&" is removed, while the
                // CART caption turns "&&" into one literal "&".
                arraylist.Add(new SpreadsheetRow(res_man.GetObject("groupBoxFeatureSelectionMethos.Text").ToString(),
                  FeatureSelectionModel.AnalysisIdentifier == null ? res_man.GetObject("radioButtonNone.Text").ToString().Replace("&", "") :
                  (STATISTICA.AnalysisIdentifier)FeatureSelectionModel.AnalysisIdentifier == STATISTICA.AnalysisIdentifier.FEATURE_SELECTION_AND_ROOT_CAUSE_ANALYSIS ? res_man.GetObject("buttonFeatureSelection.Text").ToString().Replace("&", "") :
                                                                                                                                                       res_man.GetObject("buttonCART.Text").ToString().Replace("&&", "&")));

                // The advanced block appears only when a method was chosen and its settings text
                // exists.
                if (FeatureSelectionModel.AnalysisIdentifier != null && ModelStep.AdvanceSettings != null)
                {
                    //There is a change that, there may be no setting for Advance button.
                    arraylist.Add(new SpreadsheetRow(View.Message.ID_AdvancedSetting, " ", typeof(HeaderRow)));
                    arraylist.Add(new SpreadsheetRow(ModelStep.AdvanceSettings, " ", typeof(TableRow)));
                }

                // With no predictors, the count and list rows are left out entirely rather than
                // shown as zero.
                if (FeatureSelectionModel.SelectedPredictors != null && FeatureSelectionModel.SelectedPredictors.Count > 0)
                {
                    arraylist.Add(new SpreadsheetRow(View.Message.ID_DataRedundancy_NumberOfPredictorsSelected,FeatureSelectionModel.SelectedPredictors.Count.ToString()));
                    arraylist.Add(new SpreadsheetRow(View.Message.ID_DataReduction_ListOfSelectedVariables, " ", typeof(HeaderRow)));
                    foreach (var outputvariable in FeatureSelectionModel.SelectedPredictors)
                    {
                        arraylist.Add(new SpreadsheetRow(outputvariable.ToString(), " ", typeof(TableRow)));
                    }
                }

                return arraylist;
            }
        }

        /// <summary>
        /// The FeatureSelection Model
        /// </summary>
        public virtual DMRecipe.Model.FeatureSelectionAndRootCauseAnalysis FeatureSelectionModel
        {
            get { return (DMRecipe.Model.FeatureSelectionAndRootCauseAnalysis)ModelStep; }
        }

        /// <summary>
        /// Report ID
        /// </summary>
        internal override String ReportItemID
        {
            get { return View.Message.ID_DataRedundancy_ReportID; }
        }


        /// <summary>
        /// Number Of Predictors Selected In Previous Node.
        /// </summary>
        /// <remarks>Supporting function for this class, in this case immidiate parent is Data Redundancy preceeding the Feature Selection.</remarks>
        internal virtual int NumberOfPredictorsSelectedInPreviousStep
        {
            get
            {
                // In option setting mode the previous step has not run, so the count comes from
                // the data definition of the project's first node.
                if (!ProjectProperties.OptionSettingMode)
                    return ModelNodeForPreviousNodesForSelectedPredictors.SelectedPredictors.Count;
                else
                {
                    return ((DMRecipe.Model.DataDefinition)ProjectProperties.get_StepModel(ProjectProperties.Project.FirstNode)).SelectedPredictors.Count;
                }
            }
        }

        #endregion
    }
}
