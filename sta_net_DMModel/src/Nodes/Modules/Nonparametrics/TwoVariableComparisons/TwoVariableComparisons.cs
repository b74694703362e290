/*
 * Configures and runs a nonparametric comparison of two dependent variables as a COM-visible data
 * miner node. Edit works on a copy of the stored parameters, attaches handlers for the
 * variable-selection and box-whisker dialogs to that copy, and keeps the copy only when the main
 * dialog returns OK. CheckAndDeleteNodeSpecifications checks the box-whisker variable list against
 * the first input's spreadsheet structure, and either clears the list or reports failure.
 * ExecuteModelBase starts a Nonparametrics analysis on the single input and passes the two chosen
 * variables as one "first | third" string. It applies weighting and selection conditions, then
 * adds the sign test, Wilcoxon and box-whisker results to the result documents, and may turn one
 * test result into the downstream output. All state is read through the Parameters property, which
 * casts the _Parameters field.
 */
using Window = System.Windows.Window;
using STANonparametrics;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons;
using System;
using System.Windows;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.Nonparametrics.TwoVariableComparisons
{
    /// <summary>
    /// Implements the Two-Variable Comparisons module interface.
    /// </summary>
    [System.Runtime.InteropServices.Guid("c9e2a4ab-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class TwoVariableComparisons : DataMinerModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        /// <summary>
        /// Gets or Sets the current parameters.
        /// </summary>
        private ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisons Parameters
        {
            get
            {
                // This is a direct cast, so a value of another type throws InvalidCastException,
                // and a null field returns null.
                return (ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisons)_Parameters;
            }
            set
            {
                _Parameters = value;
            }
        }


        /// <summary>
        /// Returns CLSID of Nonparametrics node.
        /// </summary>
        public string CLSID
        {
            get
            {
                // This is the same GUID as the class's Guid attribute, written in braced form.
                return "{c9e2a4ab-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Get current form view parameters as a <c>TwoVariableComparisons</c>
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                // Each read builds a new default view model; it never returns the stored
                // Parameters.
                return new ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisons();
            }


        }

        /// <summary>
        /// Check for the scenarios for which analysis can run and delete specifications which are not able to run
        /// </summary>
        public override bool CheckAndDeleteNodeSpecifications(ViewModelMainBase parameter, bool bDeleteSpecsBasedOnData)
        {
            // The base check runs first, and its return value is ignored.
            base.CheckAndDeleteNodeSpecifications(parameter, bDeleteSpecsBasedOnData);

            bool pbInputMetaChanged = false;
            InputSpreadsheet pSource = null;

            // Without at least one input data source there is no structure to check the
            // specifications against, so the method reports failure.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                pSource = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbInputMetaChanged);
            }
            else
            {
                return false;
            }

            ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisonsSpecifications twoVariableComparisionSpecifications = (ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisonsSpecifications)((DataMiningViewModelMainBase)parameter).QuickSpecifications;
            // When clearing is allowed, change notifications are switched off and their prior
            // state is kept in bToggle, so that setting the list to null raises no events; the
            // state is restored before returning true.
            bool bToggle = true;
            if (bDeleteSpecsBasedOnData)
            {
                bToggle = twoVariableComparisionSpecifications.EnableOnProperyChangeEvents(false);
                
            }
            // The third argument is the inverse of bDeleteSpecsBasedOnData. In delete mode an
            // invalid list is cleared and the method still succeeds; in check mode it returns
            // false at once, with no notification state to restore.
            if (!CheckVariables(ref pSource, twoVariableComparisionSpecifications.BoxWhiskerPlotVariableList, !bDeleteSpecsBasedOnData))
            {
                if (bDeleteSpecsBasedOnData)
                {
                    twoVariableComparisionSpecifications.BoxWhiskerPlotVariableList = null;
                }
                else
                {
                    return false;
                }
            }
            if (bDeleteSpecsBasedOnData)
            {
                twoVariableComparisionSpecifications.EnableOnProperyChangeEvents(bToggle);
            }
            // Only the box-whisker list is checked here; the first and third variable strings are
            // not checked against the data.
            return true;
        }

        #region Events
        /// <summary>
        /// Handles event_Boxvariable: it opens a single-list variable dialog prefilled with the
        /// current box-whisker list and stores the chosen variables back as names.
        /// </summary>
        void _Parameters__SelectBoxVariable(object sender, EventArgs e)
        {
            ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisonsSpecifications specs = (ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisonsSpecifications)((ViewModelEventArgs)e).Parameters;

            bool pbInputMetaChanged = false;
            // Unlike Parameters_event_SelectVariables, this handler neither checks the input count
            // nor catches exceptions; it handles only a null result.
            InputSpreadsheet pSource = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbInputMetaChanged);

            if (pSource == null)
            {
                ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            int nNumOfVars = pSource.NumberOfVariables;

            //Setting the System.Object for the output of the method and preparing to display the default variables
            object result = specs.BoxWhiskerPlotVariableList;

            // The dialog's parent handle comes from the WPF window that contains the sender, so
            // the sender must be a FrameworkElement inside a Window.
            IntPtr HWND = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

            // result carries the current selection into the dialog and receives the new one
            // through ref; the specification changes only when the dialog returns true.
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr,
                1,
                (int)HWND,
                (short)1,
                 null,
                 Support.Resource.ID_COMPAREMULTIPLEINDEPENDENT_BOXWHISKERPLOT,
                 Support.Resource.ID_SELECTEDPLOTVARIABLES,
                 0,
                 1,
                 nNumOfVars,
                 ref result))
            {
                // When the returned object cannot be converted to an int array, the result is null
                // and the existing list is kept.
                var vNumbers = SupportFunctions.ConvertToArray<int>(result);
                if (vNumbers != null)
                {
                    //Variable indexes are returned as an integer array
                    specs.BoxWhiskerPlotVariableList = VariableIndexesToVariableNames(vNumbers, pSource, 0);
                }
            }


        }

        /// <summary>
        /// Handles event_SelectVariables: it opens a two-list dialog whose first list edits
        /// FirstVariableString and whose second list edits ThirdVariableString.
        /// </summary>
        private void Parameters_event_SelectVariables(object sender, EventArgs e)
        {


            bool pbInputMetaChanged = false;
            InputSpreadsheet pSource;
            ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisonsSpecifications specs = (ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisonsSpecifications)((ViewModelEventArgs)e).Parameters;
            //If there is any datasource connected to this node then connecting to the datasource information variable
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // An exception while reading the structure is treated like a null structure: the
                // same error is shown and nothing changes.
                try
                {
                    pSource = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out pbInputMetaChanged);
                }
                catch (Exception)
                {
                    pSource = null;
                }
                if (pSource == null)
                {
                    ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int nNumOfVars = pSource.NumberOfVariables;

                //Setting the System.Object for the output of the method and preparing to display the default variables
                object result1 = specs.FirstVariableString;
                object result2 = specs.ThirdVariableString;

                IntPtr HWND = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                if (DataMinerHelper.VarSelDialog2(
                    ThisNodePtr,
                    1,
                    (int)HWND,
                    FLAGFOR_VARIABLE_DIALOG,
                    true,
                    null,
                    Support.Resource.ID_COMPARETWODEPENDENT_VARIABLESELECTION_TITLE,
                    Support.Resource.ID_COMPARETWODEPENDENT_FIRSTVARIABLELIST,
                    2,
                    1,
                    nNumOfVars,
                    ref result1,
                    Support.Resource.ID_COMPARETWODEPENDENT_SECONDVARIABLELIST,
                    2,
                    1,
                    nNumOfVars,
                    ref result2))
                {
                    // The display is reset before the new strings are assigned, so that state tied
                    // to the old selection is discarded first.
                    specs.ResetDisplayOnVariableSelection();

                    // The "as string" casts give null if the dialog returns a non-string, which
                    // clears that variable.
                    specs.FirstVariableString = result1 as string;
                    specs.ThirdVariableString = result2 as string;
                }
            }
        }

        

        /// <summary>
        /// Opens the box-whisker plot type dialog bound to the same specifications object, so
        /// choices made there write directly into the copy being edited.
        /// </summary>
        private void BoxWhiskerPlotCommandMethod(object sender, EventArgs e)
        {
            ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisonsSpecifications specs = (ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisonsSpecifications)((ViewModelEventArgs)e).Parameters;
            var Current = FindParent<Window>((FrameworkElement)sender);
            var dialog = new BoxWhiskerType { DataContext = specs, Owner = Current };
            dialog.ShowDialog(HWNDParent, this);
        }

        /// <summary>
        /// Handles OK in the box-whisker type dialog. Setting DialogResult to true marks
        /// acceptance, and if no parent window is found nothing happens.
        /// </summary>
        private void BoxWhiskerPlotDialogOKCommandMethod(object sender, EventArgs e)
        {
            //Close the box-whisker plot type window
            Window Box = FindParent<Window>((FrameworkElement)sender);
            if (Box != null)
            {
                Box.DialogResult = true;
                Box.Close();
            }
        }
        #endregion

        /// <summary>
        /// Shows the Two-Variable Comparisons dialog for editing the node parameters.
        /// </summary>
        /// <param name="bChangesMade">Set to false if editing is cancelled.</param>
        /// <param name="bOutputDatasetChanged">Set to false if editing is cancelled.</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both outputs start false, so a cancelled dialog reports no change.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Edit works on a copy, so cancelling leaves Parameters untouched. The event handlers
            // are attached only to this copy.
            ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisons twoVariableComparisonsVM = (ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisons)Parameters.CreateCopy();
            twoVariableComparisonsVM.WireCommands(this);
            twoVariableComparisonsVM.Specifications.event_Boxvariable += new EventHandler(this._Parameters__SelectBoxVariable);
            twoVariableComparisonsVM.Specifications.event_SelectVariables += new EventHandler(Parameters_event_SelectVariables);
            twoVariableComparisonsVM.Specifications.event_BoxWhiskerPlotClicked+=new EventHandler(BoxWhiskerPlotCommandMethod);
            twoVariableComparisonsVM.Specifications.event_BoxWhiskerPlotDialogOKClicked += new EventHandler(BoxWhiskerPlotDialogOKCommandMethod);

            var window = new View.TwoVariableComparisons();
            window.DataContext = twoVariableComparisonsVM;

            bool? dialogResult = window.ShowDialog(HWNDParent, this);

            //If Cancel button was clicked dialogResults would be false for the Advanced view dialog box
            if (dialogResult.HasValue && dialogResult.Value)
            {
                // On OK the edited copy replaces Parameters and both flags report a change.
                Parameters = (ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons.TwoVariableComparisons)window.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
                bOutputDatasetChanged = false;
            }
        }
                
        /// <summary>
        /// Executes the node in the IB mode.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            //The output of the node stays null unless a downstream document is requested
            ppOutputData = null;
            // The input must be an array (one-dimensional typed arrays have Array as their base
            // type); otherwise the method returns with no output and no results.
            if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(Array)))
            {
                return;
            }

            InputDescriptor source = null;
            // Only an array of exactly one descriptor is used. Any other length leaves source
            // null, and the analysis is started with a null source. GetLowerBound handles arrays
            // that do not start at zero.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                source = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            // The analysis is switched to comparing two dependent samples, and Run moves it to the
            // next dialog. The cast to NonTwoVariables depends on that step.
            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.scNonparametrics, source);
            ((NonStartup)analysis.Dialog).NonparametricStatistics = NonStatistics.scNonComparingTwoDependentSamples;
            analysis.Run();
            NonTwoVariables nonTwoVariables = (NonTwoVariables)analysis.Dialog;
            string VarString = null;
            // VarString joins the two selections. For example, "3" and "5" give "3 | 5", and a
            // null third string gives "3 | ". It stays null only when both are null.
            if (Parameters.Specifications.FirstVariableString != null || Parameters.Specifications.ThirdVariableString != null)
            {
                VarString = string.Format("{0} | {1}",
                            Parameters.Specifications.FirstVariableString,
                            Parameters.Specifications.ThirdVariableString);
            }

            // Weighting and selection conditions are applied even when no variables are selected
            // and no results are produced.
            CaseWeight(analysis, DataMiner, pThisNode, source, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(analysis, DataMiner, pThisNode, source, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            //If string is not having any default value, then running analysis is not required as it has no input varible selected
            if(null != VarString)
            {
                nonTwoVariables.set_Variables(VarString);
                nonTwoVariables.PLevelForHighlighting = Parameters.Specifications.Pvalue;
                // A test runs when it is checked for the report or chosen as the output type. For
                // example, with SignTest false and OutputDocumentType scSignTest, the result
                // becomes ppOutputData but is not added to pResultsDocs.
                if (Parameters.Specifications.SignTest || Parameters.OutputDocumentType == TwoVariableComparisonsOutputDocumentTypes.scSignTest)
                {
                    object signTestResults = nonTwoVariables.SignTest;
                    if (Parameters.OutputDocumentType == TwoVariableComparisonsOutputDocumentTypes.scSignTest)
                    {
                        ppOutputData = GenerateDownstreamDoc(signTestResults);
                    }
                    if (Parameters.Specifications.SignTest)
                    {
                        pResultsDocs.Add(signTestResults);
                    }
                    signTestResults = null;

                }
                // The Wilcoxon test follows the same rule. OutputDocumentType holds a single
                // value, so at most one of the two blocks sets ppOutputData.
                if (Parameters.Specifications.WilcoxonMatchedPairsTest || Parameters.OutputDocumentType == TwoVariableComparisonsOutputDocumentTypes.scWilcoxonMatchedPairsTest)
                {
                    object wilcoxonResults = nonTwoVariables.WilcoxonMatchedPairsTest;
                    if (Parameters.OutputDocumentType == TwoVariableComparisonsOutputDocumentTypes.scWilcoxonMatchedPairsTest)
                    {
                        ppOutputData = GenerateDownstreamDoc(wilcoxonResults);
                    }
                    if (Parameters.Specifications.WilcoxonMatchedPairsTest)
                    {
                        pResultsDocs.Add(wilcoxonResults);
                    }
                    wilcoxonResults = null;

                }

                // The plot is added whenever BoxWhisker is set. With an empty or null variable
                // list, ResultsVariables and ResultsOption are left as they were.
                if (Parameters.Specifications.BoxWhisker)
                {
                    //Type Name of plot variables is passed as a parameter to the implicit method of view object that represents boxwhisker document in Nonparametrics
                    if (Parameters.Specifications.BoxWhiskerPlotVariableList != null && Parameters.Specifications.BoxWhiskerPlotVariableList.Length > 0)
                    {
                        nonTwoVariables.ResultsVariables = VariableNamesToMacroString(Parameters.Specifications.BoxWhiskerPlotVariableList, DataMiner, pThisNode);

                        //Type Int as  a parameter that sets the plot resulting box-whisker plot
                        if (Parameters.Specifications.BWPlotTypeMedianQR)
                        {
                            nonTwoVariables.ResultsOption = 1; //Median/Quartile
                        }
                        if (Parameters.Specifications.BWPlotTypeMeanSESD)
                        {
                            nonTwoVariables.ResultsOption = 2; //Mean/SE/SD
                        }
                        if (Parameters.Specifications.BWPlotTypeMeanSDSD)
                        {
                            nonTwoVariables.ResultsOption = 3; //Mean/SD
                        }
                        if (Parameters.Specifications.BWPlotTypeMeanSESE)
                        {
                            nonTwoVariables.ResultsOption = 4; //Mean/SE
                        }

                    }

                    // Reading BoxWhiskerPlot yields the plot document, which is added to the
                    // results.
                    pResultsDocs.Add(nonTwoVariables.BoxWhiskerPlot);

                }
            }

            // Keeps the analysis object reachable until this point, so it cannot be collected
            // while its dialog and result objects are in use.
            GC.KeepAlive(analysis);
            return;
        }

        /// <summary>
        /// Gets an indexer that suggests node placement on the Nodes palette. 
        /// </summary>
        public DMNodePlacement Placement
        {
            get
            {
                // Places the node among analysis nodes on the Nodes palette.
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

    }
}
