/*
 * Runs an in-database feature selection node. The user picks one dependent variable, continuous or
 * categorical, and at least two predictors; execution then fits a one-level CHAID regression or
 * classification tree and keeps the first K rows of its predictor table.
 * SelectVariablesCommandMethod repeats the variable dialog until the selection is valid and writes
 * the four variable strings into the specifications that Edit is working on. Edit works on a copy
 * and replaces Parameters only when the dialog is accepted. ExecuteModelBase configures and runs
 * the inner tree, trims its spreadsheet, and can add a summary, an importance chart and a report
 * to the results. It then outputs either a document built from that spreadsheet or a copy of the
 * input descriptor limited to the kept predictors, the mode that HasOutputQuery and
 * GenerateOutputDatasetStructure describe as a pass-through of the input structure.
 */
using Window = System.Windows.Window;
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using STATISTICA;
using SolteNor;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using System.Web;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics.Trees;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.InDBAnalytics
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a27f-3d45-11d4-9ff4-00c04fa0d540")]
    public class InDBFeatureSelection : InDBDataMinerModelBase, IModelUnitTesting, IDMNode, ViewModel.IFeatureSelectionModel
    {
        /// <summary>
        ///     Determines whether this node is a data mining node.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if this is a data mining node;
        ///     otherwise <c>false</c>.
        /// </returns>
        public override Boolean IsInDBNode()
        {
            return true;
        }

        #region Internal

        /// <summary>
        ///     Gets or sets the node's parameters.
        /// </summary>
        /// <value>
        ///     The parameters.
        /// </value>
        private ViewModel.Nodes.Modules.InDBAnalytics.InDBFeatureSelection Parameters
        {
            // The shared base field is cast on every read, so _Parameters must hold this node's
            // feature selection view model; any other type throws InvalidCastException here.
            get { return (ViewModel.Nodes.Modules.InDBAnalytics.InDBFeatureSelection)_Parameters; }
            set { _Parameters = value; }
        }

        #endregion

        #region IDMNode Members

        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Only the output type that passes a reduced input descriptor downstream counts as an
        /// output query; with null Parameters or any other output type it is false. When it is
        /// true, the base GetOutputDatasetUniqueValues reads unique values through
        /// GetInputDatasetUniqueValues instead of from the node's own descriptor.
        /// </summary>
        public override Boolean HasOutputQuery
        {
            get
            {
                if (Parameters != null && Parameters.OutputDocumentType == ViewModel.Nodes.FeatureSelection.FeatureSelectionOutputDocumentTypes.scFeatureSelectedInputDescriptor)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Generates the structure of the output SPREADSHEET dataset(query results) for this node, given an structure of the input data along with PMML information (if such flows into this node)
        /// </summary>
        /// <param name="dataMiner">Helper object that allows the algorithm to get to other data mining setup aspects</param>
        /// <param name="thisNode">Current data mining node</param>
        ///  <param name="input">Structure of the Input Spreadsheet</param>
        /// <param name="inputIsComplete">The completeness of the PMML information</param>
        /// <returns>Structure of the SPREADSHEET dataset</returns>
        public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, InputDescriptor input, bool inputIsComplete)
        {
            // In pass-through mode the announced downstream structure is the input structure
            // unchanged, matching ExecuteModelBase, which clones the input's general structure; in
            // the other modes no structure is announced before execution and null is returned.
            if (HasOutputQuery == true)
            {
                return input;
            }
            return null;
        }

        public string CLSID
        {
            // Must equal the Guid attribute on the class, wrapped in braces.
            get { return "{c9e2a27f-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        #endregion

        public override ViewModel.ViewModelMainBase NewParameters
        {
            // Returns a fresh default view model on each read; ExecuteModelBase uses the same
            // property on the inner tree to start it from its defaults.
            get { return new ViewModel.Nodes.Modules.InDBAnalytics.InDBFeatureSelection(); }
        }

        public virtual void SelectCountVariableCommandMethod(object sender, EventArgs e)
        {
            // Forwards to the base SelectCountVariable with the specifications carried in the
            // event args, which belong to the copy being edited and not to the stored Parameters.
            SelectCountVariable(sender, ((ViewModel.Nodes.Modules.InDBAnalytics.InDBFeatureSelection)((ViewModel.ViewModelEventArgs)e).Parameters).Specifications);
        }

        public virtual void SelectVariablesCommandMethod(object sender, EventArgs e)
        {
            // Works on the specifications inside the event args, so changes land in the copy
            // edited by Edit and are kept only if that dialog is accepted.
            ViewModel.Nodes.Modules.InDBAnalytics.InDBFeatureSelectionSpecifications currentSpecifications = ((ViewModel.Nodes.Modules.InDBAnalytics.InDBFeatureSelection)((ViewModel.ViewModelEventArgs)e).Parameters).Specifications;
            bool bErrorControl = false;
            // With no connected input source the command does nothing and the current selection
            // stays as it is.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet currentInputStructure;
                try
                {
                    // A thrown exception and a null result are handled alike: both show the same
                    // error and leave the specifications unchanged.
                    currentInputStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bErrorControl);
                }
                catch (Exception)
                {
                    currentInputStructure = null;
                }
                if (currentInputStructure == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                // The variable count is passed to the dialog for both predictor lists, while the
                // two dependent lists get 1 in the same position.
                int iNumberOfVariables = currentInputStructure.NumberOfVariables;
                // The current strings are passed by reference, so the dialog opens with the
                // previous selection and, on a retry after an error, with the user's last attempt.
                object firstVariableString = currentSpecifications.FirstVariableString;
                object secondVariableString = currentSpecifications.SecondVariableString;
                object thirdVariableString = currentSpecifications.ThirdVariableString;
                object fourthVariableString = currentSpecifications.FourthVariableString;
                // The dialog is parented to the WPF window that contains the control raising the
                // command.
                var windowHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                // Repeats until the selection passes the checks below; cancelling the dialog
                // returns at once and discards everything picked during this loop.
                while (true)
                {
                    if (DataMinerHelper.VarSelDialog4(ThisNodePtr, 1, (Int32)windowHandle, FLAGFOR_VARIABLE_DIALOG, false, null,
                     AlreRen.DataMinerNodes.Model.Support.Resource.ID_PREDICTORSCREENING_VARIABLESELECTION_TITLE,
                     AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSDEPENDENT, 2, 0, 1, ref firstVariableString,
                     AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALDEPENDENT, 1, 0, 1, ref secondVariableString,
                     AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR, 2, 0, iNumberOfVariables, ref thirdVariableString,
                     AlreRen.DataMinerNodes.Model.Support.Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR, 1, 0, iNumberOfVariables, ref fourthVariableString) != true) return;
                    // check Min one P  Max One dependant var our selected var
                    var cntVar = NumberOfVariablesSpecifiedBy(secondVariableString);
                    // cnt2 and cntVar count the continuous and categorical dependents, cntPrd and
                    // cntPrd2 the continuous and categorical predictors, following the dialog's
                    // list order.
                    var cnt2 = NumberOfVariablesSpecifiedBy(firstVariableString);
                    var cntPrd = NumberOfVariablesSpecifiedBy(thirdVariableString);
                    var cntPrd2 = NumberOfVariablesSpecifiedBy(fourthVariableString);
                    // Requires at least one dependent and at least two predictors in total; the
                    // cntPrd > 0 || cntPrd2 > 0 part always holds once the sum is 2 or more. For
                    // example, one continuous dependent with one continuous and one categorical
                    // predictor passes, while one dependent with a single predictor shows the
                    // dependent-and-two-predictors error and reopens the dialog.
                    if (cnt2 + cntVar > 0 && ((cntPrd > 0 || cntPrd2 > 0) && (cntPrd + cntPrd2 >= 2)))
                    {
                        // A second check allows only one dependent across both dependent lists;
                        // picking one continuous and one categorical dependent gives 2 and the
                        // only-one-dependent error, after which the dialog reopens.
                        if (cnt2 + cntVar <= 1) 
                            break;
                        ShowErrorMessage(ErrorMessages.ERROR_INDBFEATURESELECTION_SELECTONLYONEDEPENDENT);
                    }
                    else
                        ShowErrorMessage(ErrorMessages.ERROR_ONEDEPANDTWOPREDICTOR);
                }
                // Reached only after a valid selection; the display state is reset before the four
                // new strings are stored.
                currentSpecifications.ResetDisplayOnVariableSelection();
                currentSpecifications.FirstVariableString = firstVariableString as string;
                currentSpecifications.SecondVariableString = secondVariableString as string;
                currentSpecifications.ThirdVariableString = thirdVariableString as string;
                currentSpecifications.FourthVariableString = fourthVariableString as string;
            }
        }



        /// <summary>
        /// Edits a copy of the parameters so that cancelling the dialog leaves the stored
        /// parameters untouched; only an accepted dialog replaces them and reports the change.
        /// The output dataset flag is reported false on every path.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            var ParametersToBeEdited = (ViewModel.Nodes.Modules.InDBAnalytics.InDBFeatureSelection)Parameters.CreateCopy();
            // The copy's commands are wired to this model, so the variable selection handlers
            // receive the copy through their event args.
            ParametersToBeEdited.WireCommands(this);

            var optionsDialog = new View.Nodes.Modules.InDBAnalytics.FeatureSelection { DataContext = ParametersToBeEdited };
            var response = optionsDialog.ShowDialog(HWNDParent, this);
            if (response == true)
            {
                // The dialog's DataContext is the edited copy, which becomes the stored
                // parameters.
                Parameters = (ViewModel.Nodes.Modules.InDBAnalytics.InDBFeatureSelection)optionsDialog.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = false;
            }
            else
            {
                bOutputDatasetChanged = false;
            }
        }

        protected override bool ApplyVariableNameConcatenationToDownstreamDocument
        {
            get { return false; }
        }
        /// <param name="DataMiner">
        /// This is the data mining helper interface allowing
        ///  the algorithm to get to other data mining setup aspects
        /// </param>
        /// <param name="pThisNode">
        ///  The current data mining node
        /// </param>
        /// <param name="inputDescriptorArray">
        /// This can be of type STATISTICA.InputDescriptor, an array of InputDescriptor objects or null,
        /// depending on the current node placement: If the current node follows (is passed data
        /// from, is read by) an input node, then the input data for the current node is the
        /// output descriptor of the upstream nut; if there are more than one input nodes
        /// connected to the current node, then this parameter returns an array of InputDescriptor
        /// objects; if the current node is the first node (typically, an input node), then
        /// this parameter returns null.
        /// </param>
        /// <param name="pResultsDocs">
        /// For all nodes that have results/visualization output, this object must be populated
        /// with the appropriate results document(s) for preview in the user interface
        /// </param>
        /// <param name="ppOutputData">
        /// Output dataset or modified input dataset
        /// </param>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode,
                                            object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs,
                                            out InputDescriptor ppOutputData)
        {
            // Null is the output whenever execution stops early or the chosen output type is not
            // handled below.
            ppOutputData = null;

            IInDBTree inDBTree = null;
            // A continuous dependent takes precedence: the regression tree is used when the first
            // list is non-empty, even if the categorical list also has entries, and classification
            // only otherwise. With both lists empty the method returns and produces no results.
            if (Parameters.Specifications.FirstVariablesCount > 0)
            {
                inDBTree = new InDBChaidRegressionModel();
            }
            else if(Parameters.Specifications.SecondVariablesCount > 0)
            {
                inDBTree = new InDBChaidClassificationModel();
            }
            else
            {
                // No dependent lists has elements !!  we can't create neither the CHAID Classification or CHAID Regression Trees models
                return;
            }

            // Set parameters
            ((ModelBase)inDBTree).Parameters = ((ModelBase)inDBTree).NewParameters;
            // The inner tree starts from its default parameters; its CHAID specification then gets
            // the dependent as its first list, the node's fourth list as its second list and the
            // node's third list as its third.
            var parameters = (((ModelBase)inDBTree).Parameters as ViewModel.DataMiningViewModelMainBase).QuickSpecifications as ViewModel.Nodes.ITrees.ItreesCHAIDSpecification;
            // The same dependent list that chose the tree type is passed as the tree's dependent.
            if(Parameters.Specifications.FirstVariablesCount > 0)
                parameters.FirstVariableList = (Parameters.Specifications.FirstVariableList);
            else
                parameters.FirstVariableList = (Parameters.Specifications.SecondVariableList);
            parameters.SecondVariableList = (Parameters.Specifications.FourthVariableList);
            parameters.ThirdVariableList = (Parameters.Specifications.ThirdVariableList);
            // The interval count for continuous variables comes from the node's cut setting.
            parameters.InDatabaseAnalyticsSpecificationsObject.IntervalComputationSpecificationsObject.NumberofIntervalsForContinuousVariables = Parameters.Specifications.NumberofCutsContinuousPredictor;
   
            // The tree is limited to one level with stop sizes of 1; only its predictor importance
            // output is used below.
            parameters.MinimumNToStop = 1;
            parameters.MinimumChildNodeSizeToStop = 1;
            parameters.MaximumNumberOfLevelsInTree = 1;
            var resultsParameters = (((ModelBase)inDBTree).Parameters as ViewModel.DataMiningViewModelMainBase).BaseResults as ViewModel.Nodes.ITrees.ItreesCRTResults;

            // Set result parameters
            resultsParameters.Summary = false;
            // Every inner-tree result except PredictorImportance is switched off, so predictor
            // importance is the only result the inner run is asked for.
            resultsParameters.RiskEstimate = false;
            resultsParameters.BargraphOfPredictorImportance = false;
            resultsParameters.PredictorImportance = true;
            resultsParameters.TreeGraphs = false;
            resultsParameters.TreeStructures = false;
            resultsParameters.AnalysisDataSet = false;
            resultsParameters.PredictedValues = false;
            resultsParameters.PMML = false;            
            resultsParameters.SVB = false;
            resultsParameters.CPP = false;
            resultsParameters.CSharp = false;
            resultsParameters.Java = false;
            resultsParameters.SAS = false;
            resultsParameters.SQLCSharp = false;
            resultsParameters.TeraData = false;
            resultsParameters.UDF = false;
            resultsParameters.Rules = false;
            resultsParameters.JavaMapReduce = false;
            resultsParameters.PredictedVsObservedByClasses = false;
            resultsParameters.MisclassificationCostMatrix = false;
            resultsParameters.GrowTree=false;
            resultsParameters.TreeBrower=false;
            resultsParameters.TreeLayout=false;
            resultsParameters.ScrollableTree=false;
            resultsParameters.AdvancedScrollableTree=false;
            resultsParameters.TerminalNodes=false;
            resultsParameters.PredictorStatisticsForAllNodes=false;
            resultsParameters.ImportanceGraph=false;
            resultsParameters.PMML4_2 = false;

            // The inner tree writes into its own collection, so none of its documents reach
            // pResultsDocs unless added below; its outputDataSet is not read.
            var resultStaColl = new StaDocCollectionClass();
            InputDescriptor outputDataSet;
            ((ModelBase)inDBTree).Execute(DataMiner, pThisNode, inputDescriptorArray, resultStaColl, out outputDataSet);
            // If the inner run produced no document, nothing is added to the results and the
            // output stays null.
            if (resultStaColl != null && resultStaColl.Count >= 1)
            {
                // Each row of this spreadsheet is read below as one predictor, with the
                // predictor's name as the case name.
                var spreadsheet = resultStaColl.Spreadsheets[1] as _Spreadsheet;
                // Keeps all variables and only cases 1 to K, where K is SelectKBestPredictors;
                // with K = 5 the case range is "1-5". The subset replaces the full table for every
                // later step.
                spreadsheet = spreadsheet.get_SubsetEx("*", false, false, "", string.Format("1-{0}", Parameters.Results.SelectKBestPredictors), "", "");
                if (Parameters.Results.Summary)
                    pResultsDocs.Add(spreadsheet);

                var app = pThisNode.Application;
                if (Parameters.Results.PredictorImportance)
                {
                    // The chart works on a further copy, so sorting by the second column does not
                    // reorder the trimmed spreadsheet whose case names are read below.
                    var copySpreadSheetData =
                        spreadsheet.get_Subset("*", "", "", "", "");
                    copySpreadSheetData.SortData("2");
                    var napp = (_Application)pThisNode.Application;
                    // A bar plot of column 2 of the sorted copy is built; its title names the
                    // dependent from whichever list chose the tree type.
                    var plot = napp.Analysis(AnalysisIdentifier.STA_BarColumnPlot,
                                             copySpreadSheetData).Dialog as BarColumnPlot;
                    plot.Variables = @"2";
                    plot.GraphType = TypeOfBarColumnPlot.Bar;
                    StatsGraphsOptions opts = plot.Options;
                    opts.DisplayDefaultTitle =false;
                    opts.Title = string.Format(AlreRen.DataMinerNodes.Model.Support.Resource.ID_INDBFEATURESELECTION_IMPORTANCEPLOT_TITLE,Parameters.Specifications.FirstVariablesCount > 0 ?Parameters.Specifications.FirstVariableString: Parameters.Specifications.SecondVariableString );
                    opts.DisplayCaseLabels = CaseLabelType.VariableName;
                    opts.DisplayCaseLabelsOnOff =false;
                    opts.AutoUpdateType = TypeOfGraphAutoUpdate.MtlOnChange;
                    opts.XYAxisPosition = PlotOrientation.Vertical;
                    var graph = (plot.Graphs as StaDocuments)[1] as SolteNor.Graph;
                    try
                    {
                        // Removing title 3 is attempted and any failure is ignored, so the graph
                        // is added to the results either way.
                        graph.Titles.Remove(3); // remove the automatic title from the graph
                    }
                    catch
                    {
                    }
                    pResultsDocs.Add(graph);
                }

                var selectedVariables = new List<string>();
                // The case names of the trimmed spreadsheet become the selected predictors, which
                // both the report and the reduced descriptor need; when neither option is set the
                // list stays empty.
                if (Parameters.Results.BestKPredictors || Parameters.OutputDocumentType == ViewModel.Nodes.FeatureSelection.FeatureSelectionOutputDocumentTypes.scFeatureSelectedInputDescriptor)
                {
                    selectedVariables = new List<string>();
                    for (Int32 i = 1; i <= spreadsheet.NumberOfCases; i++)
                    {
                        selectedVariables.Add(spreadsheet.get_CaseName(i));
                    }
                }

                if (Parameters.Results.BestKPredictors)
                {
                    var report = app.Reports.New(Type.Missing) as Report;
                    // Each predictor found in the selected list is added in quotes and followed by
                    // a newline; a string with no match stays null, which string.Format renders as
                    // empty text.
                    string continuousPredictors = null, categoricalPredictors = null;
                    if (Parameters.Specifications.ThirdVariablesCount > 0)
                    {
                        foreach (string variable in Parameters.Specifications.ThirdVariableList)
                        {
                            if (selectedVariables.Contains(variable))
                                categoricalPredictors += string.Format("\"{0}\"\n", variable);
                        }
                    }

                    if (Parameters.Specifications.FourthVariablesCount > 0)
                    {
                        foreach (string variable in Parameters.Specifications.FourthVariableList)
                        {
                            if (selectedVariables.Contains(variable))
                                continuousPredictors += string.Format("\"{0}\"\n", variable);
                        }
                    }
                    // The report format receives a type label and the dependent's name, both taken
                    // from whichever list chose the tree, followed by the two predictor strings.
                    report.SelectionText = string.Format(Model.Support.Resource.ID_InDBFeatureSelection_BestKReport,
                                                         Parameters.Specifications.FirstVariablesCount > 0 ? Model.Support.Resource.ID_InDBFeatureSelection_BestKReport_Continuous : Model.Support.Resource.ID_InDBFeatureSelection_BestKReport_Categorical,
                                                         Parameters.Specifications.FirstVariablesCount > 0
                                                             ? Parameters.Specifications.FirstVariableString
                                                             :
                                                                 Parameters.Specifications.SecondVariableString,
                                                         categoricalPredictors,
                                                         continuousPredictors);
                    pResultsDocs.Add(report);
                }

                // Any output type other than the two handled here leaves ppOutputData null.
                switch (Parameters.OutputDocumentType)
                {
                    case ViewModel.Nodes.FeatureSelection.FeatureSelectionOutputDocumentTypes.scSummaryBestKPredictors:
                        // The downstream document is built from the trimmed importance
                        // spreadsheet.
                        ppOutputData = (InputDescriptor) GenerateDownstreamDoc(spreadsheet);

                        return;
                    case ViewModel.Nodes.FeatureSelection.FeatureSelectionOutputDocumentTypes.scFeatureSelectedInputDescriptor:
                        InputDescriptor inputDescriptor = inputDescriptorArray as InputDescriptor;
                        // Exactly one upstream descriptor is expected, alone or in an array; with
                        // any other count no output dataset is produced.
                        if (inputDescriptor == null && inputDescriptorArray is Array && ((Array)inputDescriptorArray).Length == 1)
                            inputDescriptor = (InputDescriptor) ((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));   
                        if (inputDescriptor == null)
                            break;
                       // Only the general structure is cloned, and variable roles are then set
                       // from the specifications, so the downstream descriptor carries the
                       // dependent and only those predictors found in selectedVariables.
                       var inputDes3 = inputDescriptor.Clone(Type.Missing,
                                                     InputDescriptorCloneType.GeneralStructureOnly);

                        if (Parameters.Specifications.FirstVariablesCount > 0)
                        {
                            inputDes3.set_ContinuousDependentVariables(Parameters.Specifications.FirstVariableString);
                        }
                        if (Parameters.Specifications.SecondVariablesCount > 0)
                        {
                            inputDes3.set_CategoricalDependentVariables(Parameters.Specifications.SecondVariableString);
                        }
                        if (Parameters.Specifications.ThirdVariablesCount > 0) // cont preds
                        {
                            // Selected names are appended in quotes, separated by spaces, in list
                            // order; with A and C kept out of A, B and C, vars becomes ` "A" "C"`
                            // with a leading space. If no name in the list was kept, the setter is
                            // skipped.
                            string vars = "";
                            foreach (var selectedvar in Parameters.Specifications.ThirdVariableList)
                            {
                                if(selectedVariables.Contains(selectedvar))
                                    vars = string.Format("{0} \"{1}\"", vars, selectedvar);
                            }
                            if(!string.IsNullOrEmpty(vars)) inputDes3.set_ContinuousPredictors(vars);
                        }

                        if (Parameters.Specifications.FourthVariablesCount > 0) // cat preds)
                        {
                            // Same rule as above, applied to the fourth list and set as
                            // categorical predictors.
                            string vars = "" ;
                            foreach (var selectedvar in Parameters.Specifications.FourthVariableList)
                            {
                                if (selectedVariables.Contains(selectedvar))
                                    vars = string.Format("{0} \"{1}\"", vars, selectedvar);
                            }
                            if (!string.IsNullOrEmpty(vars)) inputDes3.set_CategoricalPredictors(vars);
                        }
                        ppOutputData = inputDes3;
                        break;
                }
            }
        }

   

    }
}
