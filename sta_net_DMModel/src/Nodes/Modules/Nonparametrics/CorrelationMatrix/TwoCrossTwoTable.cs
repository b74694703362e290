using System;
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.CorrelationMatrix;
using AlreRen.DataMinerNodes.Model.Support;

using STANonparameterics = STANonparametrics;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.Nonparametrics.CorrelationMatrix
{
    using CorrelationMatrix = AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.CorrelationMatrix.CorrelationMatrix;
    using CorrelationMatrixDialog = AlreRen.DataMinerNodes.View.CorrelationMatrix;

    /// <summary>
    /// This data miner node is wrapper for STATISTICA's nonparametric correlation matrix function
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a288-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TwoCrossTwoTable : DataMinerModelBase,
        STATISTICADataMiner.IDMNode, IModelUnitTesting
    {
        #region Properties

        /// <summary>
        /// Narrowing view of the base-class parameter store; the cast fails if _Parameters holds
        /// any other view-model type.
        /// </summary>
        private CorrelationMatrix Parameters { get { return (CorrelationMatrix)_Parameters; } set { _Parameters = value; } }

        /// <summary>
        /// Defines the nature of this node
        /// </summary>
        public string CLSID { get { return "{c9e2a288-3d45-11d4-9ff4-00c04fa0d540}"; } }

        /// <summary>
        /// Property for the new parameters
        /// </summary>
        public override ViewModelMainBase NewParameters { get { return new CorrelationMatrix(); } }
        #endregion

        #region Functions

        /// <summary>
        /// An event delegate which is needed when show variable selection dialog in the Variable Selection Click
        /// </summary>
        /// <param name="sender">The object that fired this event</param>
        /// <param name="e">Arguments from the event</param>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // This local shadows the Parameters property, so everything below edits the
            // specifications carried by the event, not the node's stored parameters.
            CorrelationMatrixSpecifications Parameters = (CorrelationMatrixSpecifications)e.Parameters;
            // All three checks are needed: without a helper, a node pointer and at least one input
            // source there is no dataset to choose variables from, and control falls through to
            // the error message below.
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                bool IsDatasetFromMSA;
                global::STATISTICA.InputSpreadsheet iInputSpreadSheetData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, Constants.INPUT_DataSET_ID, out IsDatasetFromMSA);

                if (iInputSpreadSheetData != null)
                {
                    int nNoOfVars = iInputSpreadSheetData.NumberOfVariables;

                    object varlist1 = Parameters.FirstVariableString;
                    object varlist2 = Parameters.SecondVariableString;
                    object varlist3 = Parameters.ThirdVariableString;
                    int wndsize = 500;
                    short listButtonWidth = 25;
                    IntPtr hWnd = new System.Windows.Interop.WindowInteropHelper(FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;

                    // ComputeIndex 0 and 1 use two variable lists; any other index uses the single
                    // third list, matching the format chosen in ExecuteModelBase.
                    if (Parameters.ComputeIndex < 2)
                    {
                        // Pearson/Spearman correlations
                        while (DataMinerHelper.VarSelDialog2(ThisNodePtr, Constants.INPUT_DataSET_ID, (int)hWnd, (short)FLAGFOR_VARIABLE_DIALOG, true, null,
                                                        Resource.ID_TWOVARIABLELISTSELECTION_TITLE, Resource.ID_FIRSTVARIABLE_LIST,
                                                        2, 1, listButtonWidth, ref varlist1, Resource.ID_SECONDVARIABLE_LIST2,
                                                        2, 1, listButtonWidth, ref varlist2))
                        {
                            // if no variables were selected on the first list or second list then display a message to the user that atleast one variable on each list needs to be selected and show the dialog again
                            if (NumberOfVariablesSpecifiedBy(varlist1) < 1 || NumberOfVariablesSpecifiedBy(varlist2) < 1)
                            {
                                // A selection with an empty first or second list is rejected;
                                // the dialog then reopens with the user's current lists.
                                ShowErrorMessage(Model.Support.ErrorMessages.CORR_SELECT_ATLEAST_TWO_VARS);
                                continue;
                            }

                            // The lists are stored only after a selection passes the check;
                            // cancelling the dialog ends the loop and leaves the earlier strings
                            // unchanged.
                            Parameters.FirstVariableString = varlist1 as string;
                            Parameters.SecondVariableString = varlist2 as string;
                            return;
                        }
                    }
                    else
                    {
                        // Gamma-Coefficient, Kendall-Tau and One Variable with another group variable
                        if (DataMinerHelper.VarSelDialog1(ThisNodePtr, Constants.INPUT_DataSET_ID, (int)hWnd, (short)FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_VARIABLESELECTION_TITLE,
                                                    Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 2, 2, wndsize, ref varlist3))
                        {
                            // A null list leaves the previous third-variable selection in place.
                            if (varlist3 != null)
                            {
                                Parameters.ThirdVariableString = varlist3 as string;
                            }
                        }
                    }
                    // Returning here keeps the spreadsheet error below for the case where no input
                    // structure could be read.
                    return;
                }
            }
            ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// An event delegate which is needed when show variable selection dialog in the grouping Variable Selection Click
        /// </summary>
        /// <param name="sender">The object that fired this event</param>
        /// <param name="e">Arguments from the event</param>
        void Parameters_event_Selectgroupingvariable(object sender, EventArgs e)
        {
            CorrelationMatrixSpecifications data = (CorrelationMatrixSpecifications)((ViewModelEventArgs)e).Parameters;

            bool bIsFromMsg = false;

            // Unlike the variable handler, this does not first check the input source count, so it
            // depends on the helper returning null when there is no input.
            global::STATISTICA.InputSpreadsheet iInputSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, Constants.INPUT_DataSET_ID, out bIsFromMsg); // For Node API 14.1 or above only

            if (iInputSpreadSheet == null)
            {
                ShowErrorMessage(Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            int nNoOfVars = iInputSpreadSheet.NumberOfVariables;

            object cGroupingVarList = data.Groupingvariable;
            IntPtr hWnd = new System.Windows.Interop.WindowInteropHelper(FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;
            //1 integer as grouping
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr, Constants.INPUT_DataSET_ID, (int)hWnd, (short)global::STATISTICA.VariableSelectionFlags.FLAGFOR_CONTINUOUS, null,
                                             Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                                             2, 1, nNoOfVars, ref cGroupingVarList))
            {
                // The dialog returns the selection as an object; a null conversion result leaves
                // the grouping unchanged.
                int[] iGroupingVarIndices = SupportFunctions.ConvertToArray<int>(cGroupingVarList);
                if (iGroupingVarIndices != null)
                {
                    // The short-text flag is set on the display object that is about to be
                    // replaced by the next line.
                    data.GroupingvariableDisplay.DisplayShortText = false;
                    data.GroupingvariableDisplay = VariableListToTableDisplay(iGroupingVarIndices, iInputSpreadSheet);
                    // The grouping is stored as names from the 0-based indices, so it does not
                    // depend on column positions.
                    data.Groupingvariable = VariableIndexesToVariableNames(iGroupingVarIndices, iInputSpreadSheet, 0);
                }
            }
        }

        /// <summary>
        /// An event delegate which is needed when show variable selection dialog in the by group Variable Selection Click
        /// </summary>
        /// <param name="sender">The object that fired this event</param>
        /// <param name="e">Arguments from the event</param>
        void Parameters_event_BygroupDialogCall(object sender, EventArgs e)
        {
            System.Windows.Window Parent = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);

            ByGroupDailog Bigrp = new ByGroupDailog();
            // The by-group dialog binds to the copy being edited in Edit, which is the
            // settings window's data context.
            Bigrp.DataContext = Parent.DataContext;
            Bigrp.Owner = Parent;
            Bigrp.ShowDialog(HWNDParent, this);
        }

        /// <summary>
        /// An event delegate which is needed when click OK on the dialog
        /// </summary>
        /// <param name="sender">The object that fired this event</param>
        /// <param name="e">Arguments from the event</param>
        void Parameters_event_DialogClose(object sender, EventArgs e)
        {
            System.Windows.Window win = FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            if (win != null)
            {
                // Setting DialogResult to true is what makes Edit treat the close as OK and keep
                // the edited copy.
                win.DialogResult = true;
                win.Close();
            }
        }

        /// <summary>
        /// This function will be called from Settings button in DataMiner workspace, we intend to show Node to setup all parameters for the module in order to executing it after setting is closed.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Editing happens on a copy so that cancelling leaves the stored parameters untouched.
            CorrelationMatrix clonedpara = (CorrelationMatrix)Parameters.CreateCopy();
            //We need to wire the command prior to showing the window
            clonedpara.WireCommands(this);

            ((CorrelationMatrixSpecifications)clonedpara.Specifications).event_GroupVariableSelection += Parameters_event_Selectgroupingvariable;
            ((CorrelationMatrixSpecifications)clonedpara.Specifications).event_OpenByGroupDialog += Parameters_event_BygroupDialogCall;
            ((CorrelationMatrixSpecifications)clonedpara.Specifications).event_OkButton += Parameters_event_DialogClose;

            // The handlers above are attached only to the copy, so they stay with it whether it is
            // kept or dropped.
            CorrelationMatrixDialog dialog = new CorrelationMatrixDialog();
            dialog.DataContext = clonedpara;

            //Showing as Dialogue.  Without call to WireCommands(), this will fail.
            bool? Result = dialog.ShowDialog(HWNDParent, this);

            //User clicked OK
            if (Result != null && (bool)Result)
            {
                // The copy replaces the stored parameters as a whole, including the event handlers
                // attached to it.
                this.Parameters = (CorrelationMatrix)dialog.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
                // bChangesMade stays false from its initial value, so on cancel neither flag is
                // raised.
                bOutputDatasetChanged = false;
            }
        }

        /// <summary>
        /// The main execution function of the node.  This method provides the primary interface between the DataMiner Workspace and Add-In Nodes.
        /// When Compute is invoked on the node, this function is called first.
        /// </summary>
        /// <param name="DataMiner">The parent DataMiner Workspace object.  The DataMiner object provides access to certain helper functions useful for extracting data inputs.</param>
        /// <param name="pThisNode">The node pointer.  This pointer is required by some helper functions.</param>
        /// <param name="inputDescriptorArray">An array of input StaDocuments</param>
        /// <param name="pResultsDocs">Collection of output StaDocuments.</param>
        /// <param name="ppOutputData">A data source that is passed to the next node (downstream node).</param>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray,
            global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Any input that is not an array-derived type returns with no output and no results.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array)) // validate the array type
            { return; }

            global::STATISTICA.InputDescriptor inputDescriptor = null;
            // Only a single input is used; with zero or several inputs the descriptor stays null
            // and the analysis starts without one.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                // COM arrays need not start at index 0, so the element is read at the array's own
                // lower bound.
                inputDescriptor = (global::STATISTICA.InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));
            }

            // The statistic is picked and Run is called before the rank-correlation dialog is
            // read, since Dialog only turns into that type after Run.
            global::STATISTICA.Analysis pAnalysis = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.NONPARAMETRICSANDDISTRIBUTIONFITTING, inputDescriptor);  // use 1601 instead of 1600 because from version V12 STATISTICA
            ((STANonparameterics.NonStartup)((global::STATISTICA._Analysis)pAnalysis).Dialog).NonparametricStatistics = STANonparameterics.NonStatistics.nonRankCorrelations;
            ((global::STATISTICA._Analysis)pAnalysis).Run();

            STANonparameterics.NonRankCorrelations pNonRankDialog = (STANonparameterics.NonRankCorrelations)((global::STATISTICA._Analysis)pAnalysis).Dialog;

            string cVariableLabels = null;
            // Two-list form "A | B" used for the two-list formats; ComputeIndex 2 overwrites it
            // with the third list.
            cVariableLabels = string.Format("{0} | {1}", Parameters.Specifications.FirstVariableString, Parameters.Specifications.SecondVariableString);

            //Calling SetSelectionConditions and SetCaseWeights
            CaseWeight(pAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection); // caseweights from select by group
            // Case weights are applied before selection conditions, and both before variables and
            // outputs are set.
            SelectionConditions(pAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection); // selecton conditions from select by group

            // Set the compute type
            if (((CorrelationMatrixSpecifications)Parameters.Specifications).ComputeIndex == 0)
            {
                // A ComputeIndex outside 0–2 sets no ResultsTableFormat, so the analysis keeps its
                // own default.
                pNonRankDialog.ResultsTableFormat = STANonparameterics.NonSpearmanCompute.nonSpreadsheet;
            }
            else if (((CorrelationMatrixSpecifications)Parameters.Specifications).ComputeIndex == 1)
            {
                pNonRankDialog.ResultsTableFormat = STANonparameterics.NonSpearmanCompute.nonSpearmanTable;
            }
            else if (((CorrelationMatrixSpecifications)Parameters.Specifications).ComputeIndex == 2)
            {
                cVariableLabels = string.Format("{0}", Parameters.Specifications.ThirdVariableString);
                pNonRankDialog.ResultsTableFormat = STANonparameterics.NonSpearmanCompute.nonOneVariable;
            }

            // Select variables
            pNonRankDialog.PLevelForHighlighting = ((CorrelationMatrixSpecifications)Parameters.Specifications).Pvalue;
            // With no variables nothing is requested and no downstream data is set.
            if (cVariableLabels != null && cVariableLabels.Length > 0)
            {
                // Variables are set explicitly here rather than left to the by-group setup.
                pNonRankDialog.set_Variables(cVariableLabels);  // set the variables to over come the issue of STAEM not selecting the variables and only doing the select by group

                // Obtain the output document Spearman rank
                if (((CorrelationMatrixSpecifications)Parameters.Specifications).SpearmanRank || Parameters.OutputDocumentType == CorrelationMatrixOutputDocumentTypes.scSpearmanRankR)
                {
                    // The document is read once and shared, so the downstream data and the results
                    // list use the same object.
                    object SpearmanStaDoc = pNonRankDialog.SpearmanRankR;
                    if (Parameters.OutputDocumentType == CorrelationMatrixOutputDocumentTypes.scSpearmanRankR)
                        ppOutputData = ModelBase.GenerateDownstreamDoc(SpearmanStaDoc);

                    if (((CorrelationMatrixSpecifications)Parameters.Specifications).SpearmanRank)
                        pResultsDocs.Add(SpearmanStaDoc);

                    // Later blocks can overwrite ppOutputData, but only the block whose type
                    // matches OutputDocumentType ever sets it.
                    SpearmanStaDoc = null;
                }

                // Obtain the output document Scatterplot matrix
                if (((CorrelationMatrixSpecifications)Parameters.Specifications).Summary)
                    pResultsDocs.Add(pNonRankDialog.ScatterplotMatrix);

                // Obtain the output document Gamma
                if (((CorrelationMatrixSpecifications)Parameters.Specifications).Gamma || Parameters.OutputDocumentType == CorrelationMatrixOutputDocumentTypes.scGamma)
                {
                    // Read only when Gamma is ticked or chosen as the downstream data.
                    object GammaStaDoc = pNonRankDialog.Gamma;
                    if (Parameters.OutputDocumentType == CorrelationMatrixOutputDocumentTypes.scGamma)
                        ppOutputData = ModelBase.GenerateDownstreamDoc(GammaStaDoc);

                    if (((CorrelationMatrixSpecifications)Parameters.Specifications).Gamma)
                        pResultsDocs.Add(GammaStaDoc);

                    GammaStaDoc = null;
                }

                // Obtain the output document Kendall-Tau
                if (((CorrelationMatrixSpecifications)Parameters.Specifications).KendallTau || Parameters.OutputDocumentType == CorrelationMatrixOutputDocumentTypes.scKendallTau)
                {
                    // Same read-once pattern as Spearman and Gamma.
                    object KendallTauStaDoc = pNonRankDialog.KendallTau;
                    if (Parameters.OutputDocumentType == CorrelationMatrixOutputDocumentTypes.scKendallTau)
                        ppOutputData = ModelBase.GenerateDownstreamDoc(KendallTauStaDoc);

                    if (((CorrelationMatrixSpecifications)Parameters.Specifications).KendallTau)
                        pResultsDocs.Add(KendallTauStaDoc);

                    KendallTauStaDoc = null;
                }
            }
            // Keeps the COM analysis object alive until every document has been read from its
            // dialog.
            GC.KeepAlive(pAnalysis);
        }

        /// <summary>
        /// This property defines the placement of the node in the DataMiner Node Category Palette
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement { get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; } }
        #endregion

    }


}
