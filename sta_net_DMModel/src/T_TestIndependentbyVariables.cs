/*
 * Runs a Basic Statistics t-test for independent samples, grouped by variables, as a COM-visible
 * Data Miner analysis node with one input. The user picks two variable lists in a dialog opened
 * from the parameters view. Edit shows a modal window over a deep copy of the current parameters
 * and keeps that copy only when the dialog returns true. ExecuteModelBase starts the analysis,
 * copies the stored specifications onto the t-test dialog, adds the requested result documents and
 * can pass the summary table downstream as output data.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICADataMiner;
using System.Windows;
using System.Windows.Interop;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics;
using AlreRen.DataMinerNodes.ViewModel.T_Test;

using AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Independent.byVariables;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The Guid here is the same value that CLSID returns as a braced lowercase string.
    /// </summary>
    [ComVisible(true)]
    [Guid("C9E2A19B-3D45-11D4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class T_TestIndependentbyVariables : BasicStatsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        /// <summary>
        /// Hides the base Parameters and casts the shared _Parameters field on each read, so a
        /// field holding another type throws InvalidCastException here, while null passes through
        /// as null.
        /// </summary>
        private new BasIndependentTTestByVariables Parameters
        {
            get { return (BasIndependentTTestByVariables)this._Parameters; }
            set { this._Parameters = value; }
        }

        public string CLSID
        {
            get { return "{c9e2a19b-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Each read builds a new default parameter object.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new BasIndependentTTestByVariables(); }
        }        
       
        /// <summary>
        /// Opens the variable selection dialog for the first input and writes the chosen lists back
        /// to the specifications that arrive in the event arguments.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // Needs a helper, a node pointer and at least one connected input source; otherwise it
            // shows an error and changes nothing.
            if (this.DataMinerHelper == null || this.ThisNodePtr == null || this.DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) <= 0)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            IndependentTTestByVariablesSpecs parameters = (IndependentTTestByVariablesSpecs) e.Parameters;
            bool pInMemoryResult;
            global::STATISTICA.InputSpreadsheet spreadInput = (global::STATISTICA.InputSpreadsheet) this.DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out pInMemoryResult);
            if (spreadInput == null)
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            // The input's variable count is passed as the upper bound for both lists.
            int numberOfVariables = spreadInput.NumberOfVariables;
            object variables1 = parameters.FirstVariableString;
            object variables2 = parameters.SecondVariableString;
            // The owner handle comes from the WPF window that contains the sender.
            IntPtr handle = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            // The selection is kept only if the dialog returns true and the two lists together
            // name at least two variables, so one plus one passes and one plus zero does not.
            if (this.DataMinerHelper.VarSelDialog2(this.ThisNodePtr, 1, (int)handle, (int)this.FLAGFOR_VARIABLE_DIALOG, true, (object)null, Support.Resource.ID_TTEST_VARSELECTIONTITLE, Support.Resource.ID_TTEST_FIRSTVARIABLE, 2, 1, numberOfVariables, ref variables1, Support.Resource.ID_TTEST_SECONDVARIABLE, 2, 1, numberOfVariables, ref variables2) && this.NumberOfVariablesSpecifiedBy(variables1) + this.NumberOfVariablesSpecifiedBy(variables2) >= 2)
            {
                // The display is reset before the new strings are assigned.
                parameters.ResetDisplayOnVariableSelection();
                // The as cast yields null if the dialog hands back something other than a string.
                parameters.FirstVariableString = variables1 as string;
                parameters.SecondVariableString = variables2 as string;
            }
        }
              
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {

            // Both outputs start false, so a cancelled dialog reports no change.
            bChangesMade = false;

            bOutputDatasetChanged = false;

            // This default object is used only when no parameters have been stored yet.
            BasIndependentTTestByVariables specs = new BasIndependentTTestByVariables();

            if (Parameters != null)
            {
                // deep clone current parameters
                specs = (BasIndependentTTestByVariables)Parameters.CreateCopy();
            }

            // Binds the copy's commands to this model, which is where event_SelectVariables is
            // reached from.
            specs.WireCommands(this);

            // Weights are marked as selected if the input already carries an enabled case weight,
            // or else if the stored weight variable is enabled; otherwise they are cleared.
            if (Nodes.Modules.BasicStatistics.Support.Funcs.GetInputDescriptor(this.DataMinerHelper, this.ThisNodePtr).CaseWeight.Enabled)
            {
                specs.Specifications.WtsSelected = true;
            }
            else if (specs.WeightVariable != null && specs.WeightVariable.Enabled)
            {
                specs.Specifications.WtsSelected = true;
            }
            else
            {
                specs.Specifications.WtsSelected = false;
            }
            
            View.Nodes.Modules.BasicStatistics.T_Test.Independent.byVariables.Module regressionForm = new View.Nodes.Modules.BasicStatistics.T_Test.Independent.byVariables.Module();
            regressionForm.DataContext = specs;
            bool? dialogResult = regressionForm.ShowDialog(this.HWNDParent, this);

            if (dialogResult == true)
            {
                // The edited copy replaces the stored parameters, so a cancel leaves the originals
                // untouched.
                Parameters = (BasIndependentTTestByVariables)regressionForm.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        public STATISTICADataMiner.DMNodeType NodeType
        {
            get { return DMNodeType.scDMAnalysisNode; }
        }

        public override int GetMaxNumberOfInputs(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
            return 1;
        }

        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
			ppOutputData = null;
			// Without an array of inputs the node returns with no output and no error.
			if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
			{
				ppOutputData = null;
				return;
			}
            global::STATISTICA.InputDescriptor inputDescriptor = null;
            // A descriptor is taken only when there is exactly one input; with any other count the
            // analysis is started on null.
            if (((Array)inputDescriptorArray).Length == 1)
                inputDescriptor = (global::STATISTICA.InputDescriptor) ((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
    
            global::STATISTICA.Analysis analysis = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.kAnalysisBasicStatistics, inputDescriptor);
            ((STABasicStatistics.BasStartup) analysis.Dialog).Statistics = STABasicStatistics.BasicStatisticsConstants.BsT_TestIndependentByVariables;
            analysis.Run();
            string error = "";
            string variables = "";
            if (Parameters.Specifications.FirstVariableString != null && Parameters.Specifications.SecondVariableString != null)
            {
              // The two lists are joined with a bar, for example "A B" and "C" give "A B|C".
              variables = Parameters.Specifications.FirstVariableString + "|" + Parameters.Specifications.SecondVariableString;
            }
            // If either list is missing, the error is recorded here but thrown only after cleanup
            // at the end.
            if (variables == "")
            {
                error = ErrorMessages.ERROR_TTEST_VARIABLESELECTION;
            }
            else
            {

                STABasicStatistics.BasTTestForIndependentSamples dialog = (STABasicStatistics.BasTTestForIndependentSamples) analysis.Dialog;
                dialog.Variables = variables;

                // The weight and selection helpers run before WtsSelected is read back, since they
                // decide the analysis's case weight state.
                CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionCondition, Parameters.Specifications.UsePreviousVariableSelection);

                // The stored flag is overwritten with the actual state of the analysis.
                Parameters.Specifications.WtsSelected = analysis.CaseWeight.Enabled;
                if (Parameters.Specifications.WtsSelected)
                {

                    dialog.WeightedMoments = Parameters.Specifications.WghtdMomnts ? 1 : 0;
                    if (Parameters.Specifications.WghtdMomnts)
                    {
                        // The two degrees-of-freedom flags are always set as an opposite pair.
                        if (Parameters.Specifications.DFforWghtsType == DFforWghts.WMinus1)
                        {
                            dialog.DfEqualsWMinus1 = (1);
                            dialog.DfEqualsNMinus1 = (0);
                        }
                        else
                        {
                            dialog.DfEqualsNMinus1 = (1);
                            dialog.DfEqualsWMinus1 = (0);
                        }
                    }
                }
                else
                {
                    analysis.CaseWeight.Enabled = false;
                }

                dialog.DisplayLongVariableNames = Parameters.Specifications.DisplayLongVariableNames ? 1 : 0;

                // The separate-variance option is set only when weighted moments are unused or the
                // df type is W-1; otherwise the dialog keeps its own value.
                if (Parameters.Specifications.NotUsingWghtdMomnts)
                {
                  dialog.TTestWithSeparateVarianceEstimates = Parameters.Specifications.TTestWithSeparateVarianceEstimates ? 1 : 0;
                }
                else if (Parameters.Specifications.DFforWghtsType == DFforWghts.WMinus1)
                  {
                  dialog.TTestWithSeparateVarianceEstimates = Parameters.Specifications.TTestWithSeparateVarianceEstimates ? 1 : 0;
                  }          
                dialog.Levene = Parameters.Specifications.LevenesTest ? 1 : 0;
                dialog.BrownForsythe = Parameters.Specifications.BrownForsytheTest ? 1 : 0;

                dialog.ConfidenceIntervalForEstimates = Parameters.Specifications.ConfidenceIntervalForEstimates ? 1 : 0;

                // A value outside 0 to 1 falls back to 0.05, for example 1.5 becomes 0.05.
                if (Parameters.Specifications.PLevelForHighlighting >= 0.0 && Parameters.Specifications.PLevelForHighlighting <= 1.0)
                {
                  dialog.PLevelForHighlighting = Parameters.Specifications.PLevelForHighlighting;
                }
                else
                {
                  dialog.PLevelForHighlighting = 0.05;
                }

                // conditional settings - must occur after testing and setting of Confidence Interval for Estimates
                if (Parameters.Specifications.ConfidenceIntervalForEstimates)
                {
                  // The limit is a percentage: 0 to 100 is kept, anything else becomes 95.
                  if (Parameters.Specifications.ConfidenceLimitForEstimates >= 0.0 && Parameters.Specifications.ConfidenceLimitForEstimates <= 100.0)
                  {
                    dialog.ConfidenceLimitForEstimates = Parameters.Specifications.ConfidenceLimitForEstimates;
                  }
                  else
                  {
                    dialog.ConfidenceLimitForEstimates = 95.0;
                  }
                }

                // The summary is fetched once and serves as downstream output, as a result
                // document, or both.
                if (Parameters.Specifications.SummaryTTests || Parameters.OutputDocumentType == TTestOutputDocumentTypes.scSummaryTTests)
                {
                  var summaryResults = dialog.Summary;

                  if (Parameters.OutputDocumentType == TTestOutputDocumentTypes.scSummaryTTests)
                  {
                    ppOutputData = GenerateDownstreamDoc(summaryResults);
                  }

                  if (Parameters.Specifications.SummaryTTests)
                  {
                    pResultsDocs.Add(summaryResults);
                  }
                  summaryResults = null;
                }

                // The box-whisker plot is added only when weighted moments are not in use.
                if (Parameters.Specifications.NotUsingWghtdMomnts && Parameters.Specifications.BoxWhiskerPlot)
                {
                  pResultsDocs.Add(dialog.BoxWhiskerPlot);
                }


            }
            // Keeps the analysis reachable up to this point, then forces a collection and waits
            // for finalizers, so released COM wrappers are finalized before the method returns or
            // throws.
            GC.KeepAlive(analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Thrown after cleanup, so a missing selection surfaces as E_FAIL with its message.
            if (error != "")
                throw new COMException(error, ComExceptionCodes.E_FAIL);			
        }
    }
}
