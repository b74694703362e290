/*
 * Acts as a COM-visible data-miner analysis node that keeps correspondence-analysis settings and
 * edits them through a WPF dialog. Edit shows the dialog over a copy of the stored parameters and
 * wires the dialog's commands back to this object, so its buttons call the selection handlers
 * below. Each handler first checks that the node has an input data source and that its spreadsheet
 * structure can be read, then opens a native selection dialog owned by the WPF window and writes
 * the user's choice into the specifications. ExecuteModelBase only checks the shape of the input
 * descriptor array and leaves the output empty.
 */
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Correspondence;
using AlreRen.DataMinerNodes.Model.Support;
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// COM exposure with a fixed Guid; ClassInterfaceType.None means no class interface is
    /// generated, so COM clients reach the object only through the interfaces it implements.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a34e-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CorrespondenceAnalysis : DataMinerModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode 
        , ViewModel.Nodes.Correspondence.ICorrespondenceAnalysisModel
    {
        /// <summary>
        /// Typed view of the base class's _Parameters field; the as-cast yields null if the stored
        /// object is of any other type.
        /// </summary>
        private ViewModel.Nodes.Correspondence.CorrespondenceAnalysis Parameters
        {
            get { return _Parameters as ViewModel.Nodes.Correspondence.CorrespondenceAnalysis; }
            set { _Parameters = value; }
        }
        /// <summary>
        /// Each read builds a fresh default parameter object, so callers never share an instance
        /// through this property.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                return new ViewModel.Nodes.Correspondence.CorrespondenceAnalysis();
            }
        }

        /// <summary>
        /// Same value as the Guid attribute on the class, in braced form, so the COM registration
        /// and the reported identity agree.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a34e-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Opens one of two variable-selection dialogs depending on the analysis type and stores
        /// the chosen variable lists in the specifications.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            ViewModel.Nodes.Correspondence.CorrespondenceAnalysis theparameters = e.Parameters as ViewModel.Nodes.Correspondence.CorrespondenceAnalysis;
            bool trans;
            CorrespondenceAnalysisSpecifications specifications = theparameters.Specifications;
            CorrespondenceAnalysisResults results = theparameters.Results;

            // Without an input data source there is nothing to choose from, so the handler returns
            // without showing anything.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) == 0)
                return;

            global::STATISTICA.InputSpreadsheet inputSpreadsheet;
            // The spreadsheet's variable count is needed to size the dialog; if the structure
            // cannot be read, an error is shown and nothing changes.
            try
            {
                inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out trans);
            }
            catch
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            // The native dialog needs an owner handle, taken from the WPF window that contains the
            // control raising the event; it is passed on as an int.
            IntPtr HWNDParent = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement)).Handle;
            int numberOfVariables_InSpreadsheet = inputSpreadsheet.NumberOfVariables;
            // A two-way correspondence analysis on raw data needs separate row and column variable
            // lists; every other setting uses a single list.
            if (specifications.CorCorrespondenceAnalysis && !specifications.InputIsFrequenciesWithoutGroupingVariables)
            {
                // The current strings go in by ref as the initial selection, and the dialog
                // overwrites them only when it returns true.
                object var1str = specifications.FirstVariableString;
                object var2str = specifications.SecondVariableString;
                if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)HWNDParent, FLAGFOR_VARIABLE_DIALOG, false, null,
                Resource.ID_CORRESPONDENCE_VARSELDLG_ROWCOL_TITLE, Resource.ID_CORRESPONDENCE_VARSELDLG_ROW_LABEL, 1, 1, numberOfVariables_InSpreadsheet, ref var1str,
                Resource.ID_CORRESPONDENCE_VARSELDLG_COL_LABEL, 1, 1, numberOfVariables_InSpreadsheet, ref var2str))
                {
                    //Ensure Display is in knock 
                    specifications.ResetDisplayOnVariableSelection();

                    //Selection made update model
                    specifications.FirstVariableString = var1str as string;
                    // The as-cast leaves the property null if the dialog hands back something
                    // other than a string.
                    specifications.SecondVariableString = var2str as string;
                    // Called only after both strings are stored, so listeners see a complete
                    // selection.
                    specifications.NotifyIsVariableSelected();
                }
            }
            else
            {
                object var1str = specifications.FirstVariableString;
                if (
                    DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)HWNDParent, FLAGFOR_VARIABLE_DIALOG, null,
                                                  Resource.ID_CORRESPONDENCE_VARSELDLG_FREQUENCIES_TITLE, Resource.ID_DATAHEALTHCHECK_VARSELECT1LIST, 1, 1,
                                                  numberOfVariables_InSpreadsheet, ref var1str))
                {
                    //Ensure Display is in knock 
                    specifications.ResetDisplayOnVariableSelection();

                    //Selection made update model
                    specifications.FirstVariableString = var1str as string;
                    specifications.NotifyIsVariableSelected();
                }
            }
        }

        /// <summary>
        /// Lets the user pick codes for the grouping variables, offering every variable currently
        /// chosen in the specifications.
        /// </summary>
        public void Parameters_SelectCodes4GroupingVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            ViewModel.Nodes.Correspondence.CorrespondenceAnalysis theparameters = e.Parameters as ViewModel.Nodes.Correspondence.CorrespondenceAnalysis;
            bool trans;
            CorrespondenceAnalysisSpecifications specifications = theparameters.Specifications;
            CorrespondenceAnalysisResults results = theparameters.Results;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) == 0)
                return;

            try
            {
                // The returned structure is discarded; the call only confirms that the input can
                // be read before a dialog opens.
                DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out trans);
            }
            catch
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            System.Windows.Window ownerWindow = ModelBase.FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
            IntPtr HWNDParent = new System.Windows.Interop.WindowInteropHelper(ownerWindow).Handle;

            // The dialog gets one space-separated variable string and a total count; for example,
            // a first list "1-3" with count 3 and a second list "5" with count 1 become "1-3 5"
            // with 4 variables.
            string varStr = null;
            int numVars = 0;
            try
            {
                varStr = specifications.FirstVariableString;
                numVars = specifications.FirstVariablesCount;
                if (
                    (specifications.CorCorrespondenceAnalysis && !specifications.InputIsFrequenciesWithoutGroupingVariables) ||
                    specifications.CorMultipleCorrespondenceAnalysis)
                {
                    varStr += string.Format(" {0}", specifications.SecondVariableString);
                    numVars += specifications.SecondVariablesCount;
                }

            }
            catch (Exception ex)
            {

                // Any exception while reading the selection or its counts is shown with the owner
                // window, together with the exception text, and the dialog is not opened.
                string message = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(ownerWindow, message);
                return;
            }

            // One slot per variable: numCodes is filled with 0 and maxCodes with 500 through
            // SupportFunctions.Populate, so with 4 variables the dialog receives {0,0,0,0} and
            // {500,500,500,500}.
            int[] numCodes = new int[numVars];
            SupportFunctions.Populate(numCodes, 0);
            int[] maxCodes = new int[numVars];
            SupportFunctions.Populate(maxCodes, 500);

            // The stored codes string seeds the dialog and is replaced only when the dialog
            // returns true; int.MinValue and int.MaxValue are passed as the range bounds.
            string codesString = specifications.Codes4GroupingVariables;
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)HWNDParent,
                 Resource.ID_CORRESPONDENCE_CODESDLG_TITLE,
            0,
                varStr as object, numCodes as object, maxCodes as object, int.MinValue, int.MaxValue, ref codesString))
            {
                specifications.Codes4GroupingVariables = codesString;
            }

        }

        /// <summary>
        /// Runs the same input and structure checks as the other handlers before resolving the
        /// owner window.
        /// </summary>
        public void Parameters_SpecifyStructureOfTable(object sender, ViewModel.ViewModelEventArgs e)
        {
            ViewModel.Nodes.Correspondence.CorrespondenceAnalysis theparameters = e.Parameters as ViewModel.Nodes.Correspondence.CorrespondenceAnalysis;
            bool trans;
            CorrespondenceAnalysisSpecifications specifications = theparameters.Specifications;
            CorrespondenceAnalysisResults results = theparameters.Results;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) == 0)
                return;

            //Get STATISTICA Input spreadsheet variables
            try
            {
                DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out trans);
            }
            catch
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            System.Windows.Window ownerWindow = ModelBase.FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
            IntPtr HWNDParent = new System.Windows.Interop.WindowInteropHelper(ownerWindow).Handle;
        }

        /// <summary>
        /// Selects the variable holding frequency counts and stores it in
        /// VariableWithFrequencyCounts.
        /// </summary>
        public void Parameters_SelectVariableWithFrequenciesCounts(object sender, ViewModel.ViewModelEventArgs e)
        {
            ViewModel.Nodes.Correspondence.CorrespondenceAnalysis theparameters = e.Parameters as ViewModel.Nodes.Correspondence.CorrespondenceAnalysis;
            bool trans;
            CorrespondenceAnalysisSpecifications specifications = theparameters.Specifications;
            CorrespondenceAnalysisResults results = theparameters.Results;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) == 0)
                return;

            try
            {
                DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out trans);
            }
            catch
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            System.Windows.Window ownerWindow = ModelBase.FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
            IntPtr HWNDParent = new System.Windows.Interop.WindowInteropHelper(ownerWindow).Handle;
            
            // The current value is the initial selection; the 2, 1, 1 arguments differ from the
            // ones used in event_SelectVariables.
            object var1str = specifications.VariableWithFrequencyCounts;
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)HWNDParent, FLAGFOR_VARIABLE_DIALOG, null,
                Resource.ID_CORRESPONDENCE_VARSELDLG_FREQUENCIES_TITLE, Resource.ID_DATAHEALTHCHECK_VARSELECT1LIST, 2, 1, 1, ref var1str))
            {
                //Ensure Display is in knock 
                specifications.ResetDisplayOnVariableSelection();
                //Selection made update model
                specifications.VariableWithFrequencyCounts = var1str as string;
            }

        }

        /// <summary>
        /// Same pattern as the frequency-count handler, but the result is stored in
        /// SupplementaryColumns.
        /// </summary>
        public void Parameters_SelectSupplementaryColumnsVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            ViewModel.Nodes.Correspondence.CorrespondenceAnalysis theparameters = e.Parameters as ViewModel.Nodes.Correspondence.CorrespondenceAnalysis;
            bool trans;
            CorrespondenceAnalysisSpecifications specifications = theparameters.Specifications;
            CorrespondenceAnalysisResults results = theparameters.Results;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) == 0)
                return;

            try
            {
                DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out trans);
            }
            catch
            {
                ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            System.Windows.Window ownerWindow = ModelBase.FindParent<System.Windows.Window>(sender as System.Windows.FrameworkElement);
            IntPtr HWNDParent = new System.Windows.Interop.WindowInteropHelper(ownerWindow).Handle;

            object var1str = specifications.SupplementaryColumns;
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)HWNDParent, FLAGFOR_VARIABLE_DIALOG, null,
                Resource.ID_CORRESPONDENCE_SUPPLEMENTARYDLG_TITLE, Resource.ID_CORRESPONDENCE_SUPPLEMENTARYDLG_LABEL, 2, 1, 1, ref var1str))
            {
                //Ensure Display is in knock 
                specifications.ResetDisplayOnVariableSelection();
                //Selection made update model
                specifications.SupplementaryColumns = var1str as string;
            }

        }  

        /// <summary>
        /// Shows the settings dialog modally and reports whether the node's parameters and output
        /// dataset changed.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // The dialog edits a copy, so cancelling leaves Parameters exactly as it was.
            ViewModel.Nodes.Correspondence.CorrespondenceAnalysis viewparameters = (Parameters as ViewModel.ViewModelMainBase).CreateCopy() as ViewModel.Nodes.Correspondence.CorrespondenceAnalysis;
            ViewModel.Nodes.Correspondence.CorrespondenceAnalysisResults results = viewparameters.Results;

            //Wire command to this model
            viewparameters.WireCommands(this);

            //Create new view object
            View.CorrespondenceAnalysis vm = new View.CorrespondenceAnalysis();

            //Bind to a copy of parameters
            vm.DataContext = viewparameters;
            //Show
            bool? resultdialog = vm.ShowDialog(HWNDParent, this);
            //Read result and if applicable save
            if (resultdialog.HasValue && resultdialog.Value)
            {
                // On OK, the edited copy bound to the dialog becomes the node's parameters, and
                // both flags are set to true.
                Parameters = vm.DataContext as ViewModel.Nodes.Correspondence.CorrespondenceAnalysis;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
                // On cancel or close, both flags stay false and the stored parameters are
                // untouched.
                bOutputDatasetChanged = false;
            }
        }

        /// <summary>
        /// The output descriptor is null on every path through this method.
        /// </summary>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // Null or anything other than an array object ends the call at once.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }
            // Only a one-element array goes further; the element is read at the array's lower
            // bound, so arrays that do not start at index zero, as COM can pass them, are read
            // correctly.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                object InputDescriptor = ((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }
        }
    }
}
