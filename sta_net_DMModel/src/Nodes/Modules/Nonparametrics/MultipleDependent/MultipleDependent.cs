/*
 * Defines a Data Miner node that edits and runs a Friedman nonparametric analysis on several
 * dependent variables through the STATISTICA nonparametrics module. Edit works on a copy of the
 * view-model parameters and attaches handlers to the copy's specifications. Those handlers open
 * the variable-selection, by-group and box-whisker dialogs and close them. Edit then keeps or
 * discards the copy depending on how the main dialog ends. ExecuteModelBase builds the analysis
 * from the input descriptor, applies case weights and selection conditions, and sets the chosen
 * variables. It then adds the summary and the box-whisker plot to the results and can pass the
 * summary downstream.
 */
using Window = System.Windows.Window;
using System;
using System.Runtime.InteropServices;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.Nonparametrics.MultipleIndependent;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleDependent;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.View;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.Nonparametrics.MultipleDependent
{
    /// <summary>
    /// Exposed to COM under a fixed GUID with no generated class interface; CLSID below repeats the
    /// same GUID in braces, so both must be changed together.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a291-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MultipleDependent : DataMinerModelBase, IModelUnitTesting, IDMNode
    {

        /// <summary>
        /// Typed view over the base _Parameters field; the getter casts on every read, so
        /// _Parameters must hold this node's view-model type or the cast throws.
        /// </summary>
        ViewModel.Nodes.Modules.Nonparametrics.MultipleDependent.MultipleDependent Parameters { get => (ViewModel.Nodes.Modules.Nonparametrics.MultipleDependent.MultipleDependent)_Parameters; set => _Parameters = value; }
        public string CLSID => "{c9e2a291-3d45-11d4-9ff4-00c04fa0d540}";
       
        /// <summary>
        /// Returns a new default view model on each access rather than a shared instance.
        /// </summary>
        public override ViewModelMainBase NewParameters => new ViewModel.Nodes.Modules.Nonparametrics.MultipleDependent.MultipleDependent();

    
        /// <summary>
        /// This method is to handle selection of single Box Variable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void _Parameters__SelectBoxVariable(object sender, EventArgs e)
        {
            // The event args must be a ViewModelEventArgs carrying
            // MultipleDependentSpecifications, otherwise the cast throws.
            MultipleDependentSpecifications mSpecifications = (MultipleDependentSpecifications)((ViewModel.ViewModelEventArgs)(e)).Parameters;

            bool InputFileHasBeenModified = false;
            global::STATISTICA.InputSpreadsheet pSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out InputFileHasBeenModified);
            if (pSpreadsheet == null) { ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure); return; }
            int NumberOfVariables = pSpreadsheet.NumberOfVariables;
            // The current selection seeds the dialog through the ref argument, so it opens with
            // the existing choice and returns the new one in the same variable.
            object IResult = mSpecifications.FirstVariableString;

            // The parent handle comes from the WPF window that contains the sender, cast to int
            // because the helper takes an int handle.
            int HandleOfParentWindow = (int)new WindowInteropHelper(FindParent<Window>((System.Windows.FrameworkElement)(sender))).Handle;

            if (this.DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)(HandleOfParentWindow), FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 2, 2, NumberOfVariables, ref IResult))
            {
                // Written back only when the dialog returns true; `as string` stores null if the
                // result is not a string.
                mSpecifications.FirstVariableString = IResult as string;
            }
        }

        /// <summary>
        /// To hanle selection of grouping variable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Parameters_event_Selectgroupingvariable(object sender, EventArgs e)
        {
            MultipleDependentSpecifications mSpecifications = (MultipleDependentSpecifications)((ViewModel.ViewModelEventArgs)(e)).Parameters;

            bool InputFileHasBeenModified = false;
            global::STATISTICA.InputSpreadsheet pSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out InputFileHasBeenModified);
            if (pSpreadsheet == null) { ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure); return; }
            int NumberOfVariables = pSpreadsheet.NumberOfVariables;
            object IResult = mSpecifications.Groupingvariable;

            int HandleOfParentWindow = (int)new WindowInteropHelper(FindParent<Window>((System.Windows.FrameworkElement)(sender))).Handle;
            if (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)(HandleOfParentWindow), 1, null, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_RANDOMSAMPLING_VARIABLES, 1, 1, NumberOfVariables, ref IResult))
            {
                // The dialog result is turned into an int array of variable indexes; if the
                // conversion yields null, the previous grouping selection is left as it was.
                int[] outputArray = SupportFunctions.ConvertToArray<int>(IResult);
                if (outputArray != null)
                {
                    mSpecifications.GroupingvariableDisplay.DisplayShortText = false;
                    mSpecifications.GroupingvariableDisplay = VariableListToTableDisplay(outputArray, pSpreadsheet);

                    // Both the table display and the stored names are built from the same index
                    // array and spreadsheet, so they stay in step.
                    mSpecifications.Groupingvariable = VariableIndexesToVariableNames(outputArray, pSpreadsheet, 0);
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

        }
        /// <summary>
        /// ByGroup Dialog Call
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Parameters_event_BygroupDialogCall(object sender, EventArgs e)
        {
            Window parent = ModelBase.FindParent<Window>((System.Windows.FrameworkElement)sender);
            // Binds to the whole Parameters object, which during Edit is the working copy, so
            // by-group changes land in the copy and are dropped if the main dialog is cancelled.
            ByGroupDailog grpdialog = new ByGroupDailog() { DataContext = Parameters, Owner = parent };      
            grpdialog.ShowDialog(this.HWNDParent, this);
        }

     
        /// <summary>
        /// Close Parent Dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Parameters_event_DialogClose(object sender, EventArgs e)
        {
            // Setting DialogResult to true is what lets the code that showed this dialog treat the
            // close as accepted; without a parent window nothing happens.
            Window parent = ModelBase.FindParent<Window>((System.Windows.FrameworkElement)sender);
            if (parent != null)
            {
                parent.DialogResult = true;
                parent.Close();
            }
        }

        private void BoxWhiskerPlotCommandMethod(object sender, EventArgs e)
        {
            MultipleDependentSpecifications msp = (MultipleDependentSpecifications)((ViewModel.ViewModelEventArgs)(e)).Parameters;
            Window parent = ModelBase.FindParent<Window>((System.Windows.FrameworkElement)sender);
            // This dialog binds to the specifications object alone, so the plot-type choices are
            // written straight into the working copy's specifications.
            BoxWhiskerType bwt = new BoxWhiskerType() { DataContext = msp, Owner = parent };
            bwt.ShowDialog(HWNDParent, this);
        }
        /// <summary>
        /// Closes the box-whisker dialog as accepted, the same way the OK handler closes the
        /// parameter dialog.
        /// </summary>
        private void BoxWhiskerPlotDialogOKCommandMethod(object sender, EventArgs e)
        {
            Window parent = ModelBase.FindParent<Window>((System.Windows.FrameworkElement)sender);
            if (parent != null)
            {
                parent.DialogResult = true;
                parent.Close();
            }
        }

        
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)

        {
            // These defaults are what the caller sees if the dialog is cancelled.
            bChangesMade = false;
            bOutputDatasetChanged = false;


            // Edits happen on a copy so that a cancel leaves the stored parameters untouched; the
            // handlers below are attached to the copy only.
            ViewModel.Nodes.Modules.Nonparametrics.MultipleDependent.MultipleDependent copyOfParameters = (ViewModel.Nodes.Modules.Nonparametrics.MultipleDependent.MultipleDependent)Parameters.CreateCopy();
            copyOfParameters.WireCommands(this);


            ((MultipleDependentSpecifications)copyOfParameters.Specifications).event_Boxvariable += new EventHandler(_Parameters__SelectBoxVariable);

            //ByGroup Dialog implementation
            ((ViewModel.Nodes.Modules.Nonparametrics.NonparametricsSpecifications)copyOfParameters.Specifications).event_GroupVariableSelection += new EventHandler(this.Parameters_event_Selectgroupingvariable);
            ((ViewModel.Nodes.Modules.Nonparametrics.NonparametricsSpecifications)copyOfParameters.Specifications).event_OpenByGroupDialog += new EventHandler(this.Parameters_event_BygroupDialogCall);
            ((ViewModel.Nodes.Modules.Nonparametrics.NonparametricsSpecifications)copyOfParameters.Specifications).event_OkButton += new EventHandler(this.Parameters_event_DialogClose);

            ((MultipleDependentSpecifications)copyOfParameters.Specifications).event_BoxWhiskerPlotClicked += new EventHandler(BoxWhiskerPlotCommandMethod);
            ((MultipleDependentSpecifications)copyOfParameters.Specifications).event_BoxWhiskerPlotDialogOKClicked += new EventHandler(BoxWhiskerPlotDialogOKCommandMethod);
            
            AlreRen.DataMinerNodes.View.MultipleDependent theDialog = new AlreRen.DataMinerNodes.View.MultipleDependent();

            // Parameters points at the copy while the dialog is open, so handlers that read
            // Parameters (the by-group dialog) work on the copy.
            ViewModel.Nodes.Modules.Nonparametrics.MultipleDependent.MultipleDependent originalParameters = this.Parameters;
            this.Parameters = copyOfParameters;
            theDialog.DataContext = copyOfParameters;

            System.Nullable<bool> IsOk = theDialog.ShowDialog(this.HWNDParent, this);

            if (IsOk == true)
            {
                // The DataContext is the copy set above, so accepting keeps every edit made during
                // the dialog.
                this.Parameters = (ViewModel.Nodes.Modules.Nonparametrics.MultipleDependent.MultipleDependent)(theDialog.DataContext);
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
                bOutputDatasetChanged = false;
                // Restores the original object; bChangesMade keeps its false default.
                this.Parameters = originalParameters;
            }
            return;
        }
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Anything that is not an array leaves ppOutputData null and runs nothing.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array)) { return; }
            InputDescriptor idIDIn = null;

            // Only a single input is used; with zero or several descriptors idIDIn stays null and
            // is still passed to the analysis.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Reads from the lower bound rather than index 0, because arrays arriving through
                // COM need not start at zero.
                idIDIn = (InputDescriptor)(((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)));
            }

            // The Friedman statistic must be chosen on the startup dialog before Run, since Run
            // moves the analysis on to the results dialog cast below.
            Analysis pAnalysis = (Analysis)(pThisNode.Application.Analysis(AnalysisIdentifier.sanonNonparametricStatisticsGroup, idIDIn));
            ((STANonparametrics.NonStartup)pAnalysis.Dialog).NonparametricStatistics = STANonparametrics.NonStatistics.sanonStatistics_Friedman;

            pAnalysis.Run();
            STANonparametrics.NonFriedman ANOVAKruskal = (STANonparametrics.NonFriedman)(pAnalysis.Dialog);

            string B = null;

          
                B = Parameters.Specifications.FirstVariableString;

            // Case weights and selection conditions are applied after Run and before the variables
            // are set; both take the flag that decides whether to reuse the previous variable
            // selection.
            CaseWeight(pAnalysis, DataMiner, pThisNode, idIDIn, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(pAnalysis, DataMiner, pThisNode, idIDIn, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
            // B stays null when no variables were picked, so this block is skipped.
            if (B != null)
            {
              
                
                ANOVAKruskal.set_Variables(B);

                // The summary is produced when it is shown or sent downstream. For example, with
                // Summary false and output type scSummary, it is only passed downstream and is not
                // added to the results.
                if (Parameters.Specifications.Summary || Parameters.OutputDocumentType == ViewModel.Nodes.Modules.Nonparametrics.MultipleDependent.MultipleDependentOutputDocumentTypes.scSummary)
                {

                    object output = ANOVAKruskal.Summary;
                  
                    if (Parameters.OutputDocumentType == ViewModel.Nodes.Modules.Nonparametrics.MultipleDependent.MultipleDependentOutputDocumentTypes.scSummary)
                    {
                        ppOutputData = GenerateDownstreamDoc(output);
                    }

                    if (Parameters.Specifications.Summary)
                    {
                        pResultsDocs.Add(output);
                    }
                    // Drops the local reference to the summary object once it has been handed on.
                    output = null;

                }
                // The four checks run in order, so when several flags are true the last one wins.
                // With MedianQR and MeanSDSD both true, ResultsOption ends at 3, and with none
                // true it is not set here.
                if (Parameters.Specifications.BoxWhisker)
                {
                    if (Parameters.Specifications.BWPlotTypeMedianQR)
                    {
                        ANOVAKruskal.ResultsOption = 1;
                    }
                    if (Parameters.Specifications.BWPlotTypeMeanSESD)
                    {
                        ANOVAKruskal.ResultsOption = 2;
                    }
                    if (Parameters.Specifications.BWPlotTypeMeanSDSD)
                    {
                        ANOVAKruskal.ResultsOption = 3;
                    }
                    if (Parameters.Specifications.BWPlotTypeMeanSESE)
                    {
                        ANOVAKruskal.ResultsOption = 4;
                    }
                    pResultsDocs.Add(ANOVAKruskal.BoxWhiskerPlot);
                }




            }
            // Keeps the COM analysis object reachable until the end, so it is not collected while
            // its dialog objects are still in use above.
            GC.KeepAlive(pAnalysis);
        }

        
        #region IDataMinerFormat implementation        

        /// <summary>
        /// Places the node among the analysis nodes.
        /// </summary>
        public DMNodePlacement Placement => DMNodePlacement.scDMPlacementAnalysis;

       
        #endregion
    }
}
