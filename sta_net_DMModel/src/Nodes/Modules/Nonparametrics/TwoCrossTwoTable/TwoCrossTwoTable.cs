/*
 * Configures and runs a nonparametric two-by-two table step in a data-mining workflow, exposed to
 * COM under the GUID that CLSID repeats. Edit shows a settings window bound to a copy of the
 * parameters, with handlers for choosing a grouping variable, opening a by-group dialog and
 * closing with OK; only an OK result stores the copy. ExecuteModelBase needs exactly one input and
 * starts a nonparametrics two-by-two analysis on it. It copies case weighting and selection
 * conditions from that input and fills the four table cells from the stored specifications.
 * Finally it emits the summary as a results document, as downstream output, or as both.
 */
using Window = System.Windows.Window;
using System;
using System.Data;
using System.Windows;
using System.Runtime.InteropServices;

using STATISTICA;
using STATISTICADataMiner;

using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoCrossTwoTable;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics;
using AlreRen.DataMinerNodes.Model.Support;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.View;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.Nonparametrics.TwoCrossTwoTable
{
    [ComVisible(true)]
    [Guid("c9e2a282-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TwoCrossTwoTable : DataMinerModelBase, IModelUnitTesting, IDMNode
    {
        #region Properties
        /// <summary>
        /// Typed view of the base _Parameters field; the getter uses an explicit cast, so it throws
        /// if the field holds a different view-model type.
        /// </summary>
        private ViewModel.Nodes.Modules.Nonparametrics.TwoCrossTwoTable.TwoCrossTwoTable Parameters
        {
            get { return (ViewModel.Nodes.Modules.Nonparametrics.TwoCrossTwoTable.TwoCrossTwoTable)this._Parameters; }
            set { this._Parameters = value; }
        }

        /// <summary>
        /// Holds the same value as the Guid attribute, wrapped in braces.
        /// </summary>
        public string CLSID
        { get { return "{c9e2a282-3d45-11d4-9ff4-00c04fa0d540}"; } }

        public override ViewModelMainBase NewParameters
        {
            get { return new ViewModel.Nodes.Modules.Nonparametrics.TwoCrossTwoTable.TwoCrossTwoTable(); }
        }
        #endregion

        #region Commands Methods
        private void Parameters_event_Selectgroupingvariable(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoCrossTwoTable.TwoCrossTwoTableSpec param = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoCrossTwoTable.TwoCrossTwoTableSpec)((ViewModelEventArgs)e).Parameters;

            bool bChanged = false;
            // Exceptions from reading the input structure are not caught here; only a null result
            // shows the error message.
            InputSpreadsheet inSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bChanged);
            if (inSheet == null)
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            Int32 numVars = inSheet.NumberOfVariables;
            // The stored grouping variable seeds the dialog and receives the new choice through
            // the ref argument.
            Object selection = param.Groupingvariable;

            IntPtr parentHandle = new WindowInteropHelper(FindParent<Window>(((FrameworkElement)sender))).Handle; ;
            // The selection dialog is owned by the window holding the clicked control, through
            // that window's native handle.
            bool result = DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (Int32)parentHandle, 1, null, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 2, 1, numVars, ref selection);

            if (result)
            {
                // The selection is read as an array of variable indexes; if the conversion yields
                // null, the stored grouping variable and its display stay as they were.
                int[] list = SupportFunctions.ConvertToArray<int>(selection);
                if (list != null)
                {
                    param.GroupingvariableDisplay.DisplayShortText = false;
                    // The table display and the stored names are built from the same index list
                    // and input structure, which keeps the two in step.
                    param.GroupingvariableDisplay = VariableListToTableDisplay(list, inSheet);
                    param.Groupingvariable = VariableIndexesToVariableNames(list, inSheet,0);
                }
            }


        }

        /// <summary>
        /// Opens the by-group dialog owned by the settings window. It binds to the settings
        /// window's DataContext, the copy being edited.
        /// </summary>
        private void Parameters_event_BygroupDialogCall(object sender, EventArgs e)
        {
            Window owner = FindParent<Window>((FrameworkElement)sender);
            new ByGroupDailog() { DataContext = owner.DataContext, Owner = owner }.ShowDialog(this.HWNDParent, this);
        }

        private void Parameters_event_DialogClose(object sender, EventArgs e)
        {
            // Closes the window containing the clicked control with a true DialogResult, which for
            // the settings window opened in Edit means the edited copy is kept; when no enclosing
            // window is found, nothing happens.
            Window parent = FindParent<Window>((FrameworkElement)sender);
            if (parent != null)
            {
                parent.DialogResult = true;
                parent.Close();
            }
        }

        #endregion

        #region DataMinerModelBase Members
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The copy isolates edits: cancelling discards it and leaves Parameters unchanged.
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoCrossTwoTable.TwoCrossTwoTable viewModel =
                (ViewModel.Nodes.Modules.Nonparametrics.TwoCrossTwoTable.TwoCrossTwoTable)this.Parameters.CreateCopy();
            viewModel.WireCommands(this);
            viewModel.Specifications.event_GroupVariableSelection += this.Parameters_event_Selectgroupingvariable;
            viewModel.Specifications.event_OpenByGroupDialog += this.Parameters_event_BygroupDialogCall;
            viewModel.Specifications.event_OkButton += this.Parameters_event_DialogClose;

            View.TwoCrossTwoTable dialog = new View.TwoCrossTwoTable();
            dialog.DataContext = viewModel;

            bool? dialogResult = dialog.ShowDialog(this.HWNDParent, this);

            if (dialogResult.HasValue && dialogResult.Value)
            {
                // DataContext is the copy assigned before the window opened, now carrying the
                // user's edits.
                this.Parameters = (ViewModel.Nodes.Modules.Nonparametrics.TwoCrossTwoTable.TwoCrossTwoTable)dialog.DataContext;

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
            // A non-array input ends the run at once, with ppOutputData left null.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                return;
            }

            InputDescriptor inputDescriptor = null;
            // With zero or several inputs, inputDescriptor stays null and the node returns with
            // no output and no documents.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor =
                    (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }
            if (inputDescriptor == null)
            {
                return;
            }

            // After Run, analysis.Dialog is read as the two-by-two panel, and case weighting and
            // selection conditions are applied to the analysis.
            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.anaNonParametrics, inputDescriptor);
            ((STANonparametrics.NonStartup)analysis.Dialog).NonparametricStatistics = STANonparametrics.NonStatistics.stNonTwoByTwoTable;
            analysis.Run();



            // Case weighting mirrors the input: the enabled flag is copied as is, while the
            // variable is copied only when it converts to a number above zero, so 3 is copied and
            // 0 leaves the analysis's own setting.
            analysis.CaseWeightSource = CaseWeightSource.caseWeightVariable;
            analysis.CaseWeight.Enabled = inputDescriptor.CaseWeight.Enabled;
            if (Convert.ToInt32(inputDescriptor.CaseWeight.Variable) > 0)
            {
                analysis.CaseWeight.Variable = inputDescriptor.CaseWeight.Variable;
            }

            // Selection conditions are copied only when they are enabled on the input; otherwise
            // the analysis keeps its own selection settings.
            if (inputDescriptor.SelectionCondition.Enabled)
            {
                analysis.SelectionCondition.Enabled = true;
                analysis.SelectionCondition.IncludeList = inputDescriptor.SelectionCondition.IncludeList;
                analysis.SelectionCondition.ExcludeList = inputDescriptor.SelectionCondition.ExcludeList;
                analysis.SelectionCondition.IncludeExpression = inputDescriptor.SelectionCondition.IncludeExpression;
                analysis.SelectionCondition.ExcludeExpression = inputDescriptor.SelectionCondition.ExcludeExpression;
            }


            STANonparametrics.NonTwoByTwo dialogOptions = (STANonparametrics.NonTwoByTwo)analysis.Dialog;

            // The four cell values come straight from the stored specifications.
            dialogOptions.TwoByTwoElement11 = this.Parameters.Specifications.TwoByTwoElement11;
            dialogOptions.TwoByTwoElement12 = this.Parameters.Specifications.TwoByTwoElement12;
            dialogOptions.TwoByTwoElement21 = this.Parameters.Specifications.TwoByTwoElement21;
            dialogOptions.TwoByTwoElement22 = this.Parameters.Specifications.TwoByTwoElement22;

            // With only Summary set, the table becomes a results document; with only the summary
            // output type, it becomes the downstream output; with both, it serves as both.
            if (this.Parameters.Specifications.Summary || this.Parameters.OutputDocumentType == TwoCrossTwoTableOutputDocumentTypes.scSummaryTable)
            {
                Object summary = dialogOptions.Summary;

                if (this.Parameters.OutputDocumentType == TwoCrossTwoTableOutputDocumentTypes.scSummaryTable)
                {
                    ppOutputData = ModelBase.GenerateDownstreamDoc(summary);
                }

                if (this.Parameters.Specifications.Summary)
                {
                    pResultsDocs.Add(dialogOptions.Summary);
                }

                summary = null;
            }

            // Keeps analysis reachable by the garbage collector until the summary has been read
            // from its dialog.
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
