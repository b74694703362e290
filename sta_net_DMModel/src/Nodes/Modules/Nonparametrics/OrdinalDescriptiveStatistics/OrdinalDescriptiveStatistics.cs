/*
 * Configures and runs a nonparametric ordinal descriptive statistics step in a data-mining
 * workflow, exposed to COM under the GUID that CLSID repeats. Edit works on a copy of the node's
 * parameters and hooks the variable-selection and box-whisker handlers onto that copy's
 * specifications. It then shows the settings window, and only an OK result replaces Parameters
 * with the edited copy. ExecuteModelBase later reads those stored parameters: it starts a
 * nonparametrics analysis on the input and passes the chosen variables and percentile bounds. It
 * adds the summary table and box-whisker plot to the results, and the summary also becomes the
 * downstream output when the output type asks for it.
 */
using Window = System.Windows.Window;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using System;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics;
using System.Windows;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;


namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics
{
    /// <summary>
    /// The GUID here and the CLSID string hold the same value, braces aside, so a change to one
    /// needs the same change to the other to keep them matching.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a4b5-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class OrdinalDescriptiveStatistics : DataMinerModelBase, IModelUnitTesting, IDMNode
    {
        #region Properties
        /// <summary>
        /// Typed view of the base class's _Parameters field; the getter uses an explicit cast, so
        /// it throws if the field holds a different view-model type, and the setter stores the
        /// value without any check.
        /// </summary>
        private ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics.OrdinalDescriptiveStatistics Parameters
        {
            get
            {
                return (ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics.OrdinalDescriptiveStatistics)this._Parameters;
            }
            set
            {
                this._Parameters = value;
            }
        }

        public string CLSID
        {
            get
            {
                return "{c9e2a4b5-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        public override ViewModelMainBase NewParameters
        {
            // Each read builds a new default view model, so callers get a fresh instance rather
            // than shared state.
            get { return new ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics.OrdinalDescriptiveStatistics(); }
        }
        #endregion

        #region Event Handlers
        #region Commands Methods
        /// <summary>
        /// command for showing variable selection dialog
        /// </summary>
        private void Parameters_event_SelectVariables(object sender, EventArgs e)
        {
            //this method communicates requirement for selecting
            //input fields to be submitted for analysis

            bool bChanged = false;
            InputSpreadsheet inSheet;
            var param = (ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics.OrdinalDescriptiveStatisticsSpecifications)((ViewModelEventArgs)e).Parameters;

            // With no input source connected, the handler returns without any message and the
            // current selection is left unchanged.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // Any exception from reading the input structure is folded into the null case, so
                // the user sees one error message instead of an unhandled exception.
                try
                {
                    inSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bChanged);
                }
                catch (Exception)
                {
                    inSheet = null;
                }

                if (inSheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                Int32 numVars = inSheet.NumberOfVariables;
                // The current selection string seeds the dialog and is overwritten in place
                // through the ref argument.
                Object selection = param.FirstVariableString;

                // The native handle of the window holding the clicked control becomes the owner of
                // the selection dialog.
                IntPtr parentHandle = new WindowInteropHelper(FindParent<Window>(((FrameworkElement)sender))).Handle; ;
                bool result = DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (Int32)parentHandle, FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_ORDINALDESCRIPTIVESTATISTICS_VARIABLESELECTION_TITLE, Resource.ID_ORDINALDESCRIPTIVESTATISTICS_FIRSTVARIABLELIST, 2, 1, numVars, ref selection);

                if (result)
                {
                    // Display state is reset before the new string is stored; if the returned
                    // selection is not a string, FirstVariableString becomes null and
                    // ExecuteModelBase then skips all variable-dependent output.
                    param.ResetDisplayOnVariableSelection();
                    param.FirstVariableString = selection as string;

                }
            }
        }

        /// <summary>
        /// The owner window is found from the sender, the button that runs the command.
        /// </summary>
        private void BoxWhiskerPlotCommandMethod(object sender, EventArgs e)
        {
            ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics.OrdinalDescriptiveStatisticsSpecifications param = (ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics.OrdinalDescriptiveStatisticsSpecifications)((ViewModelEventArgs)e).Parameters;

            Window owner = FindParent<Window>(((FrameworkElement)sender));

            // The box-whisker dialog binds to the same specifications object as the settings
            // window, so its edits land directly in the copy being edited and are kept only if the
            // settings window later closes with OK.
            new BoxWhiskerType() { DataContext = param, Owner = owner }.ShowDialog(this.HWNDParent, this);
        }


        private void BoxWhiskerPlotDialogOKCommandMethod(object sender, EventArgs e)
        {
            // Closes whichever window contains the clicked control with a true DialogResult; when
            // no enclosing window is found, nothing happens.
            Window parent = FindParent<Window>((FrameworkElement)sender);
            if (parent != null)
            {
                parent.DialogResult = true;
                parent.Close();
            }
        }
        #endregion
        #endregion
        #region DataMinerModelBase Members
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Editing happens on a copy, so cancelling the window leaves the stored Parameters
            // untouched.
            ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics.OrdinalDescriptiveStatistics viewModel =
                (ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics.OrdinalDescriptiveStatistics)this.Parameters.CreateCopy();
            viewModel.WireCommands(this);
            // Handlers attach to the copy's specifications, the object the window binds to, so the
            // window's commands reach this node.
            viewModel.Specifications.event_SelectVariables += this.Parameters_event_SelectVariables;
            viewModel.Specifications.event_BoxWhiskerPlotClicked += this.BoxWhiskerPlotCommandMethod;
            viewModel.Specifications.event_BoxWhiskerPlotDialogOKClicked += this.BoxWhiskerPlotDialogOKCommandMethod;


            View.OrdinalDescriptiveStatistics dialog = new View.OrdinalDescriptiveStatistics();
            dialog.DataContext = viewModel;

            bool? dialogResult = dialog.ShowDialog(this.HWNDParent, this);

            if (dialogResult.HasValue && dialogResult.Value)
            {
                // DataContext is the same copy assigned before the window opened, now holding the
                // user's edits.
                this.Parameters = (ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics.OrdinalDescriptiveStatistics)dialog.DataContext;

                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
                bOutputDatasetChanged = false;
            }
        }


        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Anything other than an array of inputs ends the run with no output document.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                return;
            }

            InputDescriptor inputDescriptor = null;
            if (((Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor =
                    (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }
            // The startup panel is switched to descriptive statistics before Run, and after Run
            // analysis.Dialog is read as the descriptives panel.
            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.anaNonParametrics, inputDescriptor);
            ((STANonparametrics.NonStartup)analysis.Dialog).NonparametricStatistics = STANonparametrics.NonStatistics.stNonDescriptives;
            analysis.Run();
            STANonparametrics.NonDescriptives dialogOptions = (STANonparametrics.NonDescriptives)analysis.Dialog;

            string inpVariables = null;

            // Stays null when no list is chosen, so the branch below is skipped.
            inpVariables = this.Parameters.Specifications.FirstVariableString;

            // Case weight and selection conditions come from the stored parameters, and
            // UsePreviousVariableSelection is passed to both helpers.
            CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, this.Parameters.WeightVariable, this.Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, this.Parameters.SelectionConditions, this.Parameters.Specifications.UsePreviousVariableSelection);

            if (inpVariables != null)
            {
                dialogOptions.set_Variables(inpVariables);
                dialogOptions.FirstPercentile = this.Parameters.Specifications.FirstPercentileBoundary;
                dialogOptions.SecondPercentile = this.Parameters.Specifications.SecondPercentileBoundary;

                // The summary is fetched once when either consumer needs it: it becomes the
                // downstream output when OutputDocumentType is the summary type, a results
                // document when the Summary flag is set, or both.
                if (this.Parameters.Specifications.SummaryOrdinalDescriptiveStatistics
                    || this.Parameters.OutputDocumentType == OrdinalDescriptiveStatisticsOutputDocumentTypes.scSummaryOrdinalDescriptiveStatistics)
                {
                    Object summary = dialogOptions.Summary;

                    if (this.Parameters.OutputDocumentType == OrdinalDescriptiveStatisticsOutputDocumentTypes.scSummaryOrdinalDescriptiveStatistics)
                    {
                        ppOutputData = ModelBase.GenerateDownstreamDoc(summary);
                    }

                    if (this.Parameters.Specifications.SummaryOrdinalDescriptiveStatistics)
                    {
                        pResultsDocs.Add(summary);
                    }

                    summary = null;
                }

                if (this.Parameters.Specifications.BoxWhisker)
                {
                    dialogOptions.ResultsVariables = (Object)inpVariables;

                    // The checks are not exclusive, so the last true flag wins: with MedianQR and
                    // MeanSESE both set, ResultsOption ends as 4, and with none set it is not
                    // assigned here.
                    if (this.Parameters.Specifications.BWPlotTypeMedianQR)
                    {
                        dialogOptions.ResultsOption = 1;
                    }
                    if (this.Parameters.Specifications.BWPlotTypeMeanSESD)
                    {
                        dialogOptions.ResultsOption = 2;
                    }
                    if (this.Parameters.Specifications.BWPlotTypeMeanSDSD)
                    {
                        dialogOptions.ResultsOption = 3;
                    }
                    if (this.Parameters.Specifications.BWPlotTypeMeanSESE)
                    {
                        dialogOptions.ResultsOption = 4;
                    }

                    pResultsDocs.Add(dialogOptions.BoxWhiskerPlot);
                }
            }

            // Keeps analysis reachable by the garbage collector up to this point, after all
            // documents have been read from its dialog.
            GC.KeepAlive(analysis);
        }
        #endregion

        #region IDMNode Members
        public DMNodePlacement Placement
        {
            // Reports this node as an analysis node in the workflow.
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }
        #endregion
    }
}
