/*
 * Configures and runs a t-test for dependent samples as a single-input analysis node. Edit shows a
 * dialog on a copy of the stored settings and keeps that copy only when the dialog returns true.
 * event_SelectVariables lets the user pick the two variable lists for the settings object that
 * arrives in the event. ExecuteModelBase reads the stored Parameters, sets options on the analysis
 * dialog object, runs cleanup, and adds the requested summary and box-whisker documents to the
 * results. Edit replaces the shared Parameters, and ExecuteModelBase reads it and also writes
 * WtsSelected back into it.
 */
using Window = System.Windows.Window;
using System;
using System.Windows;
using System.Runtime.InteropServices;
using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.T_Test;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Dependent;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Main class of the node.
    /// </summary>
	[ComVisible(true), Guid("c9e2a19d-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class T_TestDependentSamples : BasicStatsModelBase, IModelUnitTesting, IDMNode
    {
        #region Private properties
        /// <summary>
        /// Typed view of the base _Parameters field; the getter throws InvalidCastException if
        /// _Parameters holds another non-null type.
        /// </summary>
        private BasTTestForDependentSamples Parameters
        {
            get
            {
                return (BasTTestForDependentSamples)_Parameters;
            }
            set
            {
                _Parameters = value;
            }
        }
        #endregion

        #region Public properties 
		/// <summary>
        /// GUID of the node.
        /// </summary>
		public string CLSID
        {
            // Same value as the Guid attribute on the class, in braces.
            get { return "{c9e2a19d-3d45-11d4-9ff4-00c04fa0d540}"; }
        }
        #endregion        

        #region Public overriden member functions
        /// <summary>
        /// This is called by the ViewModel class so that specific instances can instantiate their own version of the ViewModel.
        /// </summary>
        /// <returns>An instance specific ViewModel instance.</returns>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                // Each read returns a new, unconfigured settings object.
                return new BasTTestForDependentSamples();
            }
        }

        /// <summary>
        /// Works on the DependentTTestSpecs passed in the event, not on the node's Parameters
        /// property, which the local variable declared below hides.
        /// </summary>
        public override void event_SelectVariables(Object sender, ViewModelEventArgs e)
        {
            if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
            {
                DependentTTestSpecs Parameters = (DependentTTestSpecs)e.Parameters;
                bool bDescriptorHasDataChanged = false;
                // The structure is read only for its variable count, which is passed to the
                // selection dialog.
                InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bDescriptorHasDataChanged);
                if (inputSpreadsheet != null)
                {
                    int NumberOfVariables = inputSpreadsheet.NumberOfVariables;
                    object firstVariableObject = Parameters.FirstVariableString;
                    object secondVariableObject = Parameters.SecondVariableString;
                    // The handle of the WPF window that contains the sender is passed to the
                    // selection dialog, cast to int.
                    IntPtr hMenu = new System.Windows.Interop.WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                    // The loop reopens the dialog while it returns true and the choice is too
                    // small, so the user gets another try. When the dialog returns false, the loop
                    // ends and the method returns with nothing changed.
                    while (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)hMenu, FLAGFOR_VARIABLE_DIALOG, true, null, AlreRen.DataMinerNodes.Model.Support.Resource.ID_TWOVARIABLELISTSELECTION_TITLE, AlreRen.DataMinerNodes.Model.Support.Resource.ID_FIRSTVARIABLE_LIST, (int)2, 1, NumberOfVariables, ref firstVariableObject, AlreRen.DataMinerNodes.Model.Support.Resource.ID_SECONDVARIABLE_LIST_OPTIONAL, (int)2, 0, NumberOfVariables, ref secondVariableObject))
                    {
                        // Example: one variable in the first list and none in the second gives 1 +
                        // 0 < 2, so the error is shown and the dialog opens again.
                        if (NumberOfVariablesSpecifiedBy(firstVariableObject) + NumberOfVariablesSpecifiedBy(secondVariableObject) < 2)
                        {
                            ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.CORR_SELECT_ATLEAST_TWO_VARS);
                        }
                        else
                        {
                            // The display is reset before the new variable strings are stored.
                            Parameters.ResetDisplayOnVariableSelection();
                            Parameters.FirstVariableString = firstVariableObject as string;
                            Parameters.SecondVariableString = secondVariableObject as string;
                            return;
                        }
                    }
                    // Reached on cancel. This skips the spreadsheet error below, which only runs
                    // when there is no helper, no node, no input source or no spreadsheet
                    // structure.
                    return;
                }
            }
            ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
        }
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            // The dialog edits a copy, so a cancelled dialog leaves the stored Parameters
            // untouched.
            BasTTestForDependentSamples BasicTSParameters = new BasTTestForDependentSamples();
            if (Parameters != null)
            {
                BasicTSParameters = (BasTTestForDependentSamples)Parameters.CreateCopy();
            }
            // Wires the copy's commands to this node before the dialog binds to it.
            BasicTSParameters.WireCommands(this);
            InputDescriptor inputDescriptor = (InputDescriptor)Funcs.GetInputDescriptor(DataMinerHelper, ThisNodePtr);
            // Weights count as selected if the input descriptor has case weights enabled or the
            // node's own weight variable is enabled; otherwise the flag is cleared.
            if (inputDescriptor.CaseWeight.Enabled)
            {
                BasicTSParameters.Specifications.WtsSelected = true;
            }
            else if (BasicTSParameters.WeightVariable != null && BasicTSParameters.WeightVariable.Enabled)
            {
                BasicTSParameters.Specifications.WtsSelected = true;
            }
            else
            {
                BasicTSParameters.Specifications.WtsSelected = false;
            }
            Module Window_BasDialog_T_TestDependent = new Module();
            Window_BasDialog_T_TestDependent.DataContext = BasicTSParameters;
            // Both outputs stay false unless the result is exactly true; null and false are
            // treated the same.
            bool? Result = Window_BasDialog_T_TestDependent.ShowDialog(HWNDParent, this);
            if (Result != null)
            {
                if (Result == true)
                {
                    // The DataContext is read back rather than the local variable, so the stored
                    // object is whatever the dialog left bound.
                    Parameters = (BasTTestForDependentSamples)Window_BasDialog_T_TestDependent.DataContext;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
            }
        }

        #endregion
        public DMNodeType NodeType { get { return DMNodeType.scDMAnalysisNode; } }
        /// <summary>
        /// Only one input source is accepted, which matches the single-element check in
        /// ExecuteModelBase.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode) { return 1; }
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, Object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Anything that is not a one-dimensional reference-type array, such as object[],
            // returns with no output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }
            InputDescriptor inputDescriptor = null;
            // A descriptor is taken only when the array holds exactly one element, read at its
            // lower bound; otherwise null is passed to the analysis.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }
            Analysis objStatAnalysis = pThisNode.Application.Analysis(AnalysisIdentifier.STA_dxT_Test_t_for_dependent_samples, inputDescriptor);
            ((STABasicStatistics.BasStartup)objStatAnalysis.Dialog).Statistics = STABasicStatistics.BasicStatisticsConstants.Basic_T_Test_Dependent;
            // The analysis runs before any options are set on the dialog object below.
            objStatAnalysis.Run();
            String ErrorMessageReset = "";
            String VariablesField = "";
            if (Parameters.Specifications.FirstVariableString != null)
            {
                // Example: "A" and "B" give "A|B"; a null second string gives "A|". The field can
                // only stay empty when FirstVariableString is null.
                VariablesField = Parameters.Specifications.FirstVariableString + "|" + Parameters.Specifications.SecondVariableString;
            }


            if (VariablesField == "")
            {
                // The error is stored rather than thrown here, so cleanup still happens before the
                // exception.
                ErrorMessageReset = ErrorMessages.SELECT_MORE_FIRST_VARIABLES;
            }
            else
            {
                STABasicStatistics.BasTTestForDependentSamples dependentTTest = (STABasicStatistics.BasTTestForDependentSamples)objStatAnalysis.Dialog;
                dependentTTest.Variables = VariablesField;

                // Both calls take UsePreviousVariableSelection and run before the weight flag is
                // read back below.
                CaseWeight(objStatAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);

                SelectionConditions(objStatAnalysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

                // Overwrites the dialog's value with the analysis state after the calls above.
                // Weighted-moment options are sent only when this is true.
                Parameters.Specifications.WtsSelected = objStatAnalysis.CaseWeight.Enabled;
                if (Parameters.Specifications.WtsSelected)
                {
                    dependentTTest.WeightedMoments = (Parameters.Specifications.WghtdMomnts) ? 1 : 0;
                    if (Parameters.Specifications.WghtdMomnts)
                    {
                        // The two degrees-of-freedom flags are always set as an exclusive 1/0
                        // pair; any type other than WMinus1 selects N minus 1.
                        if (Parameters.Specifications.DFforWghtsType == DFforWghts.WMinus1)
                        {
                            dependentTTest.DfEqualsWMinus1 = 1;
                            dependentTTest.DfEqualsNMinus1 = 0;
                        }
                        else
                        {
                            dependentTTest.DfEqualsNMinus1 = 1;
                            dependentTTest.DfEqualsWMinus1 = 0;
                        }
                    }
                }
                else
                {
                    objStatAnalysis.CaseWeight.Enabled = false;
                }
                // Any deletion type other than Pairwise falls back to casewise, again as an
                // exclusive pair.
                if (Parameters.Specifications.MDDeletionType == MDDeletion.Pairwise)
                {
                    dependentTTest.PairwiseDeletionOfMD = 1;
                    dependentTTest.CasewiseDeletionOfMD = 0;
                }
                else
                {
                    dependentTTest.CasewiseDeletionOfMD = 1;
                    dependentTTest.PairwiseDeletionOfMD = 0;
                }
                // The detailed table and the matrix of tests are mutually exclusive; confidence
                // limits are only sent with the detailed table.
                if (Parameters.Specifications.Statistics.DisplayFormatType == DisplayFormat.Display_DetailedResults)
                {
                    dependentTTest.DisplayDetailedTableOfResults = 1;
                    dependentTTest.DisplayMatrixOfTTestsMeans = 0;
                    dependentTTest.ConfidenceIntervalForEstimates = (Parameters.Specifications.ConfidenceIntervalForEstimates) ? 1 : 0;
                    if (Parameters.Specifications.ConfidenceIntervalForEstimates)
                    {
                        // Out-of-range limits fall back to 95.0, e.g. 150 gives 95.0.
                        if (Parameters.Specifications.ConfidenceLimitForEstimates >= 0.0 && Parameters.Specifications.ConfidenceLimitForEstimates <= 100.0)
                        {
                            dependentTTest.ConfidenceLimitForEstimates = Parameters.Specifications.ConfidenceLimitForEstimates;
                        }
                        else
                        {
                            dependentTTest.ConfidenceLimitForEstimates = 95.0;
                        }
                    }
                }
                else
                {
                    dependentTTest.DisplayDetailedTableOfResults = 0;
                    dependentTTest.DisplayMatrixOfTTestsMeans = 1;
                }

                dependentTTest.DisplayLongVariableNames = Parameters.Specifications.DisplayLongVariableNames ? 1 : 0;

                // Must lie in 0 to 1; e.g. 5 falls back to 0.05.
                if (Parameters.Specifications.PLevelForHighlighting >= 0.0 && Parameters.Specifications.PLevelForHighlighting <= 1)
                {
                    dependentTTest.PLevelForHighlighting = Parameters.Specifications.PLevelForHighlighting;
                }
                else
                {
                    dependentTTest.PLevelForHighlighting = 0.05;
                }

                // Check to see if the Results from this node
                // will be displayed.
                if (Parameters.Specifications.SummaryTTests || Parameters.OutputDocumentType == TTestOutputDocumentTypes.scSummaryTTests)
                {
                    // The summary document is fetched once and can serve as the downstream output,
                    // a displayed result, or both.
                    Object resultsDoc = dependentTTest.Summary;

                    if (Parameters.OutputDocumentType == TTestOutputDocumentTypes.scSummaryTTests)
                    {
                        ppOutputData = GenerateDownstreamDoc(resultsDoc);
                    }
                    if (Parameters.Specifications.SummaryTTests)
                    {
                        pResultsDocs.Add(resultsDoc);
                    }

                    resultsDoc = null;
                }

                // Box-whisker plots are produced only without weighted moments. Any BoxWhisker
                // value not matched below keeps option 4.
                if (Parameters.Specifications.NotUsingWghtdMomnts && Parameters.Specifications.BoxWhiskerPlot)
                {
                    int ResultsOption = 4;
                    if (Parameters.Specifications.BoxWhisker == BoxWhisker.Median_Quartiles_Range)
                    {
                        ResultsOption = 1;
                    }
                    else if (Parameters.Specifications.BoxWhisker == BoxWhisker.Mean_SE_SD)
                    {
                        ResultsOption = 2;
                    }
                    else if (Parameters.Specifications.BoxWhisker == BoxWhisker.Mean_SD)
                    {
                        ResultsOption = 3;
                    }
                    dependentTTest.ResultsOption = ResultsOption;
                    pResultsDocs.Add(dependentTTest.BoxWhiskerPlots);
                }
            }
            // Keeps the analysis reachable until here, then forces a collection and waits for
            // finalizers so the COM wrappers no longer referenced are finalized before returning.
            GC.KeepAlive(objStatAnalysis); // Okay at this point to clean-up unmanaged code
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (ErrorMessageReset != "")
            {
                // Thrown only when no variables were set, after cleanup, with E_FAIL as the
                // HRESULT.
                throw new System.Runtime.InteropServices.COMException(ErrorMessageReset, ComExceptionCodes.E_FAIL);
            }
        }
    }
}
