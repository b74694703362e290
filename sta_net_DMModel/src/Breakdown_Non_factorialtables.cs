/*
 * Configures and runs a basic-statistics breakdown of dependent variables over a grouping variable
 * as a COM-visible data-mining analysis node. The user picks variables through
 * event_SelectVariables and edits options on a copy of the node's parameters in Edit.
 * ExecuteModelBase then copies those parameters onto the host analysis dialog, one setting at a
 * time. The summary table it produces can go to the results folder, be passed downstream as the
 * node's output dataset, or both. The Parameters property is the state these methods share; it is
 * replaced only when the edit dialog is accepted.
 */
using System;
using System.Windows.Interop;
using System.Windows;
using AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.Non_factorialtables;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Nodes;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;

namespace AlreRen.DataMinerNodes.Model
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a1a3-3d45-11d4-9ff4-00c04fa0d540")]
    public class Breakdown_Non_factorialtables : BasicStatsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, INonFactorialBreakdown
    {
        /// <summary>
        /// Typed view of the base class's _Parameters; the getter casts, so a stored object of any
        /// other type throws InvalidCastException on first access.
        /// </summary>
        private ViewModel.BasUniqueCombinationBreakdown Parameters
        {
            get { return (ViewModel.BasUniqueCombinationBreakdown)this._Parameters; }
            set { this._Parameters = value; }
        }

        /// <summary>
        /// Returns the same identifier as the class's Guid attribute, in brace form; the two must
        /// stay identical for the node to be found under its registered class ID.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a1a3-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Hands out a fresh default parameter object each time, with no link to the node's current
        /// Parameters.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters
        {
            get { return new ViewModel.BasUniqueCombinationBreakdown(); }
        }

        #region IModelUnitTesting Members

        /// <summary>
        /// Turns on all 26 statistic flags; e must be a ViewModelEventArgs carrying
        /// BreakdownNonfactorialtablesSpecs, or the casts throw.
        /// </summary>
        public void Parameters_event_SelectAllStats(object sender, EventArgs e)
        {
            var specsP = (BreakdownNonfactorialtablesSpecs)((ViewModelEventArgs)e).Parameters;
            specsP.STDV = true;
            specsP.Variance = true;
            specsP.CIforSampleSD = true;
            specsP.CoeffVariation = true;
            specsP.StdErrMean = true;
            specsP.ConfLimitsforMeans = true;
            specsP.Skewness = true;
            specsP.StdErrSkewness = true;
            specsP.Kurtosis = true;
            specsP.StdErrKurtosis = true;
            specsP.ValidN = true;
            specsP.PercentValidN = true;
            specsP.PercentValidObs = true;
            specsP.Sums = true;
            specsP.PercentValidSums = true;
            specsP.Mode = true;
            specsP.MedianAndQuartiles = true;
            specsP.GMean = true;
            specsP.HMean = true;
            specsP.Mean = true;
            specsP.Range = true;
            specsP.MinMax = true;
            specsP.PercentileBoundaries = true;
            specsP.TrimmedMean = true;
            specsP.WinsorizedMean = true;
            specsP.GrubbsTest = true;
        }
        /// <summary>
        /// Restores defaults: only STDV, ValidN and Mean stay on and the other 23 flags are
        /// cleared, so this list must mirror the one in Parameters_event_SelectAllStats when a
        /// statistic is added.
        /// </summary>
        public void Parameters_event_ResetToDefault(object sender, EventArgs e)
        {
            var specsP = (BreakdownNonfactorialtablesSpecs)((ViewModelEventArgs)e).Parameters;
            specsP.STDV = true;
            specsP.Variance = false;
            specsP.CIforSampleSD = false;
            specsP.CoeffVariation = false;
            specsP.StdErrMean = false;
            specsP.ConfLimitsforMeans = false;
            specsP.Skewness = false;
            specsP.StdErrSkewness = false;
            specsP.Kurtosis = false;
            specsP.StdErrKurtosis = false;
            specsP.ValidN = true;
            specsP.PercentValidN = false;
            specsP.PercentValidObs = false;
            specsP.Sums = false;
            specsP.PercentValidSums = false;
            specsP.Mode = false;
            specsP.MedianAndQuartiles = false;
            specsP.GMean = false;
            specsP.HMean = false;
            specsP.Mean = true;
            specsP.Range = false;
            specsP.MinMax = false;
            specsP.PercentileBoundaries = false;
            specsP.TrimmedMean = false;
            specsP.WinsorizedMean = false;
            specsP.GrubbsTest = false;
        }

        #endregion

        /// <summary>
        /// Select the variables for the analysis
        /// </summary>
        /// <param name="sender">Used to find parent to be window owner</param>
        /// <param name="e">Container for passing model parameters to modal dialog, via codebehind, for variable selection</param>
        public override void event_SelectVariables(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            // Needs a helper, a node pointer and at least one connected input; if any is missing,
            // control falls through to the error message.
            if (DataMinerHelper != null && ThisNodePtr != null && DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                var specs = (BreakdownNonfactorialtablesSpecs)e.Parameters;
                bool IsInputDataFiltered = false;
                // Reads the structure of input 1, whose variable count is the upper limit for both
                // variable lists in the dialog.
                global::STATISTICA.InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out IsInputDataFiltered);
                if (inputSpreadsheet != null)
                {
                    int VarCount = inputSpreadsheet.NumberOfVariables;
                    // Held as object because the dialog takes both lists by ref and may replace
                    // them; they are cast back with as string, giving null if the dialog returns a
                    // non-string.
                    object firstVariablesInAnalysis = specs.FirstVariableString;
                    object secondVariablesInAnalysis = specs.SecondVariableString;
                    // The sender's parent window owns the modal dialog through its native handle,
                    // so the dialog stays above the node editor.
                    var parent = FindParent<System.Windows.Window>((FrameworkElement)sender);

                    bool acceptChanges = DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)(new WindowInteropHelper(parent).Handle), FLAGFOR_VARIABLE_DIALOG, false, null, Resource.ID_BREAKDOWN_VARSEL_TITLE, Resource.ID_DEPENDENTVARS_TITLE, 2, 1, VarCount, ref firstVariablesInAnalysis, Resource.ID_GROUPINGVAR_TITLE, 1, 1, VarCount, ref secondVariablesInAnalysis);

                    // Selections are stored only if the user accepts and the two lists together
                    // name at least two variables. For example, one dependent plus one grouping
                    // variable gives 1 + 1 = 2 and passes, while a cancelled dialog leaves specs
                    // untouched.
                    if (acceptChanges && ( NumberOfVariablesSpecifiedBy(firstVariablesInAnalysis) + NumberOfVariablesSpecifiedBy(secondVariablesInAnalysis) >= 2 ))//Must specify at least 2 variables
                    {
                        // Display settings are reset before the new variable strings are stored,
                        // so they are never left tied to the previous selection.
                        specs.ResetDisplayOnVariableSelection();
                        specs.FirstVariableString = firstVariablesInAnalysis as string;
                        specs.SecondVariableString = secondVariablesInAnalysis as string;
                    }
                    // Once the spreadsheet structure is read, the method returns whether or not
                    // the user accepted; the error is shown only when that structure can't be
                    // obtained.
                    return;
                }
            }
            ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        }

        /// <summary>
        /// This function displays the edit dialog, runs the unit tests, and 
        /// updates the ui elements and item data for the input and output 
        /// nodes affected by this node.
        /// </summary>
        /// <param name="bChangesMade"></param>
        /// <param name="bOutputDatasetChanged"></param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both outputs start false so that a cancelled dialog reports no change.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Edits go to a copy of the stored parameters, so cancelling leaves this.Parameters
            // unchanged; without stored parameters a new default object is edited instead.
            BasUniqueCombinationBreakdown parametersViewModel = new ViewModel.BasUniqueCombinationBreakdown();
            if (this.Parameters != null)
            {
                parametersViewModel = (BasUniqueCombinationBreakdown)this.Parameters.CreateCopy();
            }
            // Binds the copy's commands to this node, which routes SelectAllStats, ResetToDefault
            // and variable selection back to the handlers above.
            parametersViewModel.WireCommands(this);


            //Initialize weights status based on whether the incoming dataset has weights.
            if (Funcs.GetInputDescriptor(DataMinerHelper, ThisNodePtr).CaseWeight.Enabled)
            {
                // Weights on the incoming dataset take precedence; the node's own enabled weight
                // variable is checked only when the input has none.
                parametersViewModel.Specifications.WtsSelected = true;
            }
            else if (parametersViewModel.WeightVariable != null && parametersViewModel.WeightVariable.Enabled)
            {
                parametersViewModel.Specifications.WtsSelected = true;
            }
            else
            {
                parametersViewModel.Specifications.WtsSelected = false;
            }

            // The dialog works directly on the copy through DataContext, so whatever it changes is
            // what gets stored on acceptance.
            Module wnd = new Module();
            wnd.DataContext = parametersViewModel;


            //Code to Show the dialog
            bool? bDialogResult = wnd.ShowDialog(HWNDParent,this);

            // ShowDialog returns a nullable bool; only an explicit true counts as acceptance, and
            // null or false discards the copy.
            if (bDialogResult.HasValue && bDialogResult.Value)
            {
                // Stores the edited copy and reports that both parameters and output dataset
                // changed, so downstream nodes see the output as changed.
                this.Parameters = (BasUniqueCombinationBreakdown)wnd.DataContext;

                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }


        #region STATISTICADataMiner.IDMNode Members
        /// <summary>
        /// Identifies the node to the host as an analysis node.
        /// </summary>
        public STATISTICADataMiner.DMNodeType NodeType {
            get { return DMNodeType.scDMAnalysisNode2; }
        }

        /// <summary>
        /// Exactly one input dataset may be connected; ExecuteModelBase reads only an array of
        /// length 1.
        /// </summary>
        public override int GetMaxNumberOfInputs(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
            return 1;
        }

        /// <summary>
        /// Places the node among the analysis nodes.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {   

            // Output stays null unless the summary is chosen as the output document further down.
            ppOutputData = null;
            // Expects a one-dimensional array of input descriptors; anything else returns quietly
            // with no results and no error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }
            global::STATISTICA.InputDescriptor ipd = null;
            // Only a single input is used. The element is read at GetLowerBound(0), not at 0,
            // because an array passed in through COM can start at 1. With any other length, ipd
            // stays null and the analysis is created without an input descriptor.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                ipd = ((global::STATISTICA.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)));
            }
            global::STATISTICA.Analysis analysis = pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.scBasicStatistics, ipd);

            ((STABasicStatistics.BasStartup)analysis.Dialog).Statistics = STABasicStatistics.BasicStatisticsConstants.scBasUniqueCombinationBreakdown;

            // After Run, the analysis's current dialog is cast to the unique-combination breakdown
            // dialog below, so this call must come before that cast.
            analysis.Run();

            string strErrorMessage = "";
            string variables = "";

            // Both lists are required and joined with '|'. For example, "A B" and "C" become "A
            // B|C". If either list is null, variables stays empty and the run ends with the
            // selection error.
            if (Parameters.Specifications.FirstVariableString != null && Parameters.Specifications.SecondVariableString != null)
            {
                variables = Parameters.Specifications.FirstVariableString + '|' + Parameters.Specifications.SecondVariableString;
            }

            if (variables == "")
                strErrorMessage = ErrorMessages.ERROR_TTEST_VARIABLESELECTION;
            else
            {
                STABasicStatistics.BasUniqueCombinationBreakdown myDialog = (STABasicStatistics.BasUniqueCombinationBreakdown)analysis.Dialog;
                myDialog.set_Variables(variables);


                // Weighting and selection conditions are applied before WtsSelected is read back,
                // so the flag reflects the analysis's actual weight state rather than the value
                // from Edit.
                CaseWeight(analysis, DataMiner, pThisNode, ipd, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                SelectionConditions(analysis, DataMiner, pThisNode, ipd, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

                Parameters.Specifications.WtsSelected = analysis.CaseWeight.Enabled;
                if (Parameters.Specifications.WtsSelected)
                {

                    // The weighted-moment and degrees-of-freedom options are sent only when
                    // weights are active. WMinus1 picks W-1; any other DFforWghts value picks N-1,
                    // and the two flags are always set as opposite values.
                    myDialog.WeightedMoments = Parameters.Specifications.WghtdMomnts ? 1 : 0;

                    if (Parameters.Specifications.WghtdMomnts)
                    {
                        if (Parameters.Specifications.DFforWghtsType == DFforWghts.WMinus1)
                        {
                            myDialog.DfEqualsWMinus1 = 1;
                            myDialog.DfEqualsNMinus1 = 0;
                        }
                        else
                        {
                            myDialog.DfEqualsNMinus1 = 1;
                            myDialog.DfEqualsWMinus1 = 0;
                        }
                    }
                }
                else
                {
                    // Weights are switched off explicitly so the analysis doesn't run weighted
                    // when the node's specs say otherwise.
                    analysis.CaseWeight.Enabled = false;
                }

                // Dialog options take 1/0 integers, so each bool specification is converted with
                // ?: in the same way.
                myDialog.Sorted = Parameters.Specifications.Sorted ? 1 : 0;
                myDialog.IncludeMD = Parameters.Specifications.IncludeMD ? 1 : 0;
                myDialog.ShowTotal = Parameters.Specifications.ShowTotal ? 1 : 0;
                myDialog.ValidN = Parameters.Specifications.ValidN ? 1 : 0;
                myDialog.PercentValidN = Parameters.Specifications.PercentValidN ? 1 : 0;
                myDialog.PercentOfValidObservation = Parameters.Specifications.PercentValidObs ? 1 : 0;
                myDialog.Sums = Parameters.Specifications.Sums ? 1 : 0;
                myDialog.PercentSums = Parameters.Specifications.PercentValidSums ? 1 : 0;
                myDialog.MinimumMaximum = Parameters.Specifications.MinMax ? 1 : 0;
                myDialog.StandardDeviations = Parameters.Specifications.STDV ? 1 : 0;
                myDialog.CoefficientofVariation = Parameters.Specifications.CoeffVariation ? 1 : 0;
                myDialog.Variances = Parameters.Specifications.Variance ? 1 : 0;
                myDialog.StandardErrorsOfMeans = Parameters.Specifications.StdErrMean ? 1 : 0;
                myDialog.ConfLimitsForMeans = Parameters.Specifications.ConfLimitsforMeans ? 1 : 0;

                if (Parameters.Specifications.ConfLimitsforMeans)
                {
                    // Confidence levels are percentages. A value outside 0–100 falls back to 95,
                    // so 150 becomes 95 while 99 is passed through unchanged.
                    if ( Parameters.Specifications.LimitsForMeans >= 0 && Parameters.Specifications.LimitsForMeans <= 100)
                    {
                        myDialog.ConfidenceLevel = Parameters.Specifications.LimitsForMeans;
                    }
                    else
                    {
                        myDialog.ConfidenceLevel = 95;
                    }
                }

                myDialog.ConfLimitsForSD = Parameters.Specifications.CIforSampleSD ? 1 : 0;

                if (Parameters.Specifications.CIforSampleSD)
                {
                    // The standard deviation interval is checked with the same 0–100 rule and the
                    // same fallback to 95.
                    if (Parameters.Specifications.IntervalForSampleSD >= 0 && Parameters.Specifications.IntervalForSampleSD <= 100)
                    {
                        myDialog.ConfidenceLevelSD = Parameters.Specifications.IntervalForSampleSD;
                    }
                    else
                    {
                        myDialog.ConfidenceLevelSD = 95;
                    }
                }

                if (Parameters.Specifications.TrimmedMean)
                {
                    myDialog.TrimmedMean = 1;
                    // The trim percentage is sent only when the trimmed mean is enabled; otherwise
                    // the dialog keeps whatever percentage it already holds.
                    myDialog.TrimPercentCasesForTrimmedMean = Parameters.Specifications.TMeanPercentCases;
                }
                else
                {
                    myDialog.TrimmedMean = 0;
                }

                if (Parameters.Specifications.WinsorizedMean)
                {
                    myDialog.WinsorizedMean = 1;
                    // Likewise, the Winsorizing percentage is sent only with the Winsorized mean
                    // enabled.
                    myDialog.TrimPercentCasesForWinsorizedMean = Parameters.Specifications.WMeanPercentCases;
                }
                else
                {
                    myDialog.WinsorizedMean = 0;
                }
                myDialog.GrubbsTest = Parameters.Specifications.GrubbsTest ? 1 : 0;
                myDialog.MediansAndQuartiles = Parameters.Specifications.MedianAndQuartiles ? 1 : 0;

                if (Parameters.Specifications.PercentileBoundaries)
                {
                    myDialog.UserDefinedPercentiles = 1;
                    // Only the options of the selected boundary style are set. With any other
                    // PercentileOptions value, user percentiles are switched on and no boundaries
                    // are supplied.
                    if (Parameters.Specifications.PercentileBoundariesType == PercentileOptions.TwoBoundaries)
                    {
                        myDialog.FirstPercentile = Parameters.Specifications.FirstPercentile;
                        myDialog.SecondPercentile = Parameters.Specifications.SecondPercentile;
                    }
                    else if (Parameters.Specifications.PercentileBoundariesType == PercentileOptions.ListOfBoundaries)
                    {
                        myDialog.ListOfBoundaries = 1;
                        myDialog.set_Boundaries(Parameters.Specifications.PercentileBoundaryList);
                    }

                    else if (Parameters.Specifications.PercentileBoundariesType == PercentileOptions.Intervals)
                    {
                        myDialog.Intervals = 1;
                        myDialog.IntervalValue = Parameters.Specifications.PercentileIntervals;
                    }
                }
                else
                {
                    myDialog.UserDefinedPercentiles = 0;
                }

                myDialog.Range = Parameters.Specifications.Range ? 1 : 0;
                myDialog.GeometricMean = Parameters.Specifications.GMean ? 1 : 0;
                myDialog.HarmonicMean = Parameters.Specifications.HMean ? 1 : 0;
                myDialog.Mean = Parameters.Specifications.Mean ? 1 : 0;
                myDialog.Mode = Parameters.Specifications.Mode ? 1 : 0;
                myDialog.Skewness = Parameters.Specifications.Skewness ? 1 : 0;
                myDialog.StandardErrorOfSkewness = Parameters.Specifications.StdErrSkewness ? 1 : 0;
                myDialog.Kurtosis = Parameters.Specifications.Kurtosis ? 1 : 0;
                myDialog.StandardErrorOfKurtosis = Parameters.Specifications.StdErrKurtosis ? 1 : 0;
                // Results cover the same "dependent|grouping" string that was given to
                // set_Variables.
                myDialog.ResultsVariables = variables;

                //Mine the summary statistics
                if (Parameters.Specifications.SummaryStatistics || Parameters.OutputDocumentType == BreakdownNonfactorialOutputDocumentTypes.scBreakdownDescriptives)
                {                    
                    object ipdtableDataDoc = myDialog.Summary;
                    if (Parameters.OutputDocumentType == BreakdownNonfactorialOutputDocumentTypes.scBreakdownDescriptives)
                    {
                        // When the descriptives summary is the chosen output type, it becomes the
                        // dataset passed to downstream nodes through ppOutputData.
                        global::STATISTICA.InputDescriptor ipdViewedDoc = ModelBase.GenerateDownstreamDoc(ipdtableDataDoc);
                        ppOutputData = ipdViewedDoc;
                    }
                    //Add document to downstream folder
                    if (Parameters.Specifications.SummaryStatistics)
                    {     
                        pResultsDocs.Add(ipdtableDataDoc);
                    }
                    // Drops the local reference so the document isn't held once the collection
                    // below runs.
                    ipdtableDataDoc = null;
                }
            }

            //Release the analysis
            GC.KeepAlive(analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();


            // The selection error is raised only after cleanup, as a COMException with E_FAIL, so
            // the host receives a failed result.
            if (strErrorMessage != "")
            {
                throw new System.Runtime.InteropServices.COMException(strErrorMessage, ComExceptionCodes.E_FAIL);
            }
        }
        #endregion
    }
}
