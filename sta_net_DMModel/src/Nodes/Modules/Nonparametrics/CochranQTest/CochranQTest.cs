using System;

using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.CochranQTest;
using STANonparameterics = STANonparametrics;
using AlreRen.DataMinerNodes.Model.Support;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.Nonparametrics.CochranQTest
{
    using CochranQTestParameters = AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.CochranQTest.CochranQTest;
    using CochranQTestDialog = AlreRen.DataMinerNodes.View.CochranQTest;

    /// <summary>
    /// This data miner node is wrapper for STATISTICA's nonparametric Cochran Q-Test function
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a4b0-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CochranQTest : DataMinerModelBase,
        STATISTICADataMiner.IDMNode, IModelUnitTesting
    {
        #region Properties

        /// <summary>
        /// Narrowing view of the base-class parameter store; the cast fails if _Parameters holds
        /// any other view-model type.
        /// </summary>
        private CochranQTestParameters Parameters { get { return (CochranQTestParameters)_Parameters; } set { _Parameters = value; } }

        /// <summary>
        /// Defines the nature of this node
        /// </summary>
        public string CLSID { get { return "{c9e2a4b0-3d45-11d4-9ff4-00c04fa0d540}"; } }

        /// <summary>
        /// Property for the new parameters
        /// </summary>
        public override ViewModelMainBase NewParameters { get { return new CochranQTestParameters(); } }
        #endregion

        #region Functions

        /// <summary>
        /// An event delegate which is needed when show variable selection dialog in the Variable Selection Click
        /// </summary>
        /// <param name="sender">The object that fired this event</param>
        /// <param name="e">Arguments from the event</param>
        void Parameters_event_SelectVariables(object sender, EventArgs e)
        {
            bool bIsFromMsg = false;
            global::STATISTICA.InputSpreadsheet iInputSpreadSheet;

            CochranQTestSpecifications data = (CochranQTestSpecifications)((ViewModelEventArgs)e).Parameters;

            // With no input source the handler returns without any message.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)    //Checking for valid input of the data set
            {
                try
                {
                    // A failed structure read is treated the same as a null result and ends in the
                    // same error message.
                    iInputSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, Constants.INPUT_DataSET_ID, out bIsFromMsg); // For Node API 14.1 or above only
                }
                catch (Exception)
                {
                    iInputSpreadSheet = null;
                }

                if (iInputSpreadSheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }


                int nNoOfVars = iInputSpreadSheet.NumberOfVariables;
                object VarList = data.FirstVariableString;
                IntPtr hWnd = new System.Windows.Interop.WindowInteropHelper(FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;

                // The minimum of 0 lets the user confirm an empty list.
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, Constants.INPUT_DataSET_ID, (int)hWnd, (short)FLAGFOR_VARIABLE_DIALOG, null,
                                                    Resource.ID_COCHRANQTEST_VARIABLESELECTION_TITLE, Resource.ID_COCHRANQTEST_FIRSTVARIABLELIST, 0, 2, nNoOfVars, ref VarList))
                {
                    // The display is reset before the new list is stored, so it never shows
                    // entries from the previous selection.
                    data.ResetDisplayOnVariableSelection();
                    // Anything that is not a string becomes null here.
                    data.FirstVariableString = VarList as string;
                }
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
            CochranQTestParameters clonedpara = (CochranQTestParameters)Parameters.CreateCopy();
            //We need to wire the command prior to showing the window
            clonedpara.WireCommands(this);

            ((CochranQTestSpecifications)clonedpara.Specifications).event_SelectVariables += Parameters_event_SelectVariables;

            CochranQTestDialog dialog = new CochranQTestDialog();
            dialog.DataContext = clonedpara;

            //Showing as Dialogue.  Without call to WireCommands(), this will fail.
            bool? Result = dialog.ShowDialog(HWNDParent, this);

            //User clicked OK
            if (Result != null && (bool)Result)
            {
                // The copy replaces the stored parameters as a whole, including the handler
                // attached to it.
                this.Parameters = (CochranQTestParameters)dialog.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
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
            // Only a single input is used; otherwise the analysis starts with a null descriptor.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor = (global::STATISTICA.InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));
            }

            // Run must come before the dialog is read as NonCochran.
            global::STATISTICA.Analysis pAnalysis = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.NONPARAMETRICSANDDISTRIBUTIONFITTING, inputDescriptor);  // use 1601 instead of 1600 because from version V12 STATISTICA
            ((STANonparameterics.NonStartup)((global::STATISTICA._Analysis)pAnalysis).Dialog).NonparametricStatistics = STANonparameterics.NonStatistics.nonCochran;
            ((global::STATISTICA._Analysis)pAnalysis).Run();

            STANonparameterics.NonCochran pNonCochranDialog = (STANonparameterics.NonCochran)((global::STATISTICA._Analysis)pAnalysis).Dialog;

            string cVariableLabels = null;
            // Stays null when no list is chosen, so the block below is skipped.
            cVariableLabels = Parameters.Specifications.FirstVariableString;

            //Calling SetSelectionConditions and SetCaseWeights
            CaseWeight(pAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection); // caseweights from select by group
            // Weights and selection conditions are applied before variables and codes are set.
            SelectionConditions(pAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection); // selecton conditions from select by group

            if (cVariableLabels != null)
            {
                pNonCochranDialog.set_Variables(cVariableLabels);  // set the variables to over come the issue of STAEM not selecting the variables 

                // The two codes are passed as their string forms.
                pNonCochranDialog.set_CochranCode1(((CochranQTestSpecifications)Parameters.Specifications).Code1.ToString());

                pNonCochranDialog.set_CochranCode2(((CochranQTestSpecifications)Parameters.Specifications).Code2.ToString());

                // Obtain the output document
                if (((CochranQTestSpecifications)Parameters.Specifications).SummaryCochranQTest || Parameters.OutputDocumentType == CochranQTestOutputDocumentTypes.scCochranQTest)
                {
                    object SummaryStaDoc;

                    // Read once and shared between the downstream data and the results list.
                    SummaryStaDoc = pNonCochranDialog.Summary;

                    if (Parameters.OutputDocumentType == CochranQTestOutputDocumentTypes.scCochranQTest)
                        ppOutputData = ModelBase.GenerateDownstreamDoc(SummaryStaDoc);

                    if (((CochranQTestSpecifications)Parameters.Specifications).SummaryCochranQTest)
                        pResultsDocs.Add(SummaryStaDoc);

                    SummaryStaDoc = null;
                }
            }
            // Keeps the COM analysis object alive until the summary has been read.
            GC.KeepAlive(pAnalysis);
        }

        /// <summary>
        /// This property defines the placement of the node in the DataMiner Node Category Palette
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement { get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; } }
        #endregion
    }
}
