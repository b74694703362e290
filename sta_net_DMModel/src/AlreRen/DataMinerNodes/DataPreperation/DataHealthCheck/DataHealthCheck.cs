/*
 * Implements the Data Health Check node as a COM-visible data-mining node. It checks the input
 * connection against the node's specifications and lets the user pick variables through list
 * dialogs. It edits a copy of its parameters in a dialog and reports its output structure. When
 * run, it hands all analysis work to a new DataHealthCheckHelper. Its Parameters property casts
 * the base _Parameters field to the DataHealthCheck view model, so the editing, selection and
 * output members all read specifications from that object.
 */
using Window = System.Windows.Window;
using ModelBase = AlreRen.DataMinerNodes.Model.ModelBase;
using System;
using System.Windows;
using System.Windows.Interop;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
    /// <summary>
    /// The class is exposed to COM under a fixed GUID, with no generated class interface, so COM
    /// clients reach it only through the interfaces it implements.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a397-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DataHealthCheck : DataMinerModelBase, IModelUnitTesting, IDMNode
    {
        // Removal reasons add up per variable; 2 is the invariant code, the other values are not confirmed.
        public enum RemovalReasonTypes
        {
            /// <summary>
            /// Each value is a separate bit, so a sum of distinct reasons can be split back apart;
            /// for example, 2 + 16 = 18 contains only the invariant and NaN-redundancy bits.
            /// </summary>
            DueToPartialInvariant = 2,
            DueToPartialInvariantWithFullMissing = 8,
            DueToCompleteRedundancyNAN = 16,
            ConstantString = 32
        }

        /// <summary>
        /// The base connection check must pass first. The specification check runs only when
        /// oparams is present and carries Specifications; if either is missing, the connection is
        /// accepted on the base result alone. oparams is expected to be the DataHealthCheck view
        /// model, and any other ViewModelMainBase subtype throws at the cast.
        /// </summary>
        protected override bool CheckNodeConnection(ViewModelMainBase oparams, ref InputSpreadsheet pInput, bool bDeleteVariables)
        {
            if (base.CheckNodeConnection(oparams, ref pInput, bDeleteVariables))
            {
                if (oparams != null && ((AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DataHealthCheck)oparams).Specifications != null)
                {
                    Specifications specs = ((AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DataHealthCheck)oparams).Specifications;
                    // A failed specification check rejects the connection even though the base
                    // check passed.
                    if (!this.CheckSpecifications(ref pInput, specs, bDeleteVariables))
                        return false;
                }

                return true;
            }

            return false;
        }

        #region Properties
        /// <summary>Gets the Data Mining node's parameters</summary>
        internal AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DataHealthCheck Parameters
        {
            // The getter casts on every read, so _Parameters must hold the DataHealthCheck view
            // model by the time any member reads Parameters.
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DataHealthCheck)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>Gets the Data Mining node's CLSID</summary>
        public string CLSID
        {
            // The same GUID as the class's Guid attribute, written in braces.
            get { return "{c9e2a397-3d45-11d4-9ff4-00c04fa0d540}"; }
        }
        #endregion

        #region DataMinerModelBase Members
        public override bool HasOutputDataset
        {
            get
            {
                // Only the CleanedData and Both output types produce a downstream dataset; every
                // other output type makes this false.
                if (Parameters.Specifications.OutputType == DataHealthCheckSpec.OutputTypes.CleanedData || Parameters.Specifications.OutputType == DataHealthCheckSpec.OutputTypes.Both)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        public override ViewModelMainBase NewParameters
        {
            get
            {
                // Each read builds a new, separate parameter object.
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DataHealthCheck();
            }
        }

        /// <summary>
        /// Opens the variable selection dialog and writes the chosen variable lists back into the
        /// specification object passed in the event arguments. Nothing happens when no input data
        /// source is connected.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // sender must be a FrameworkElement inside a WPF Window, because that window's handle
            // becomes the dialog's parent.
            Window window = ModelBase.FindParent<Window>((FrameworkElement)sender);
            bool bHasHeadings = false;
            int iNumberOfVariablesInSpreadsheet = 0;
            int iNumberOfVariables = 0;
            InputSpreadsheet inputSpreadsheetStructure;
            IntPtr hWnd = new WindowInteropHelper(window).Handle;
            
            object oVariables = null;
            object oContinuous = null;
            object oCategorical = null;

            // The dialogs edit this object in place, so the caller sees the selection without any
            // return value.
            DataHealthCheckSpec specifications = (DataHealthCheckSpec)e.Parameters;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                // Get the input spreadsheet structure
                try { inputSpreadsheetStructure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bHasHeadings); }
                catch { inputSpreadsheetStructure = null; }

                // If the spreadsheet structure variable is n/a, show a message and return
                if (inputSpreadsheetStructure == null)
                {
                    // An exception from the structure query and a null result are handled the same
                    // way: an error message is shown and no dialog opens.
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Get the number of variables in the spreadsheet (Important:  don't use global variable NumberOfVariablesInSpreadsheet)
                iNumberOfVariablesInSpreadsheet = inputSpreadsheetStructure.NumberOfVariables;


                // The SummaryOnly mode uses one filtered list over all variable types. Every other
                // mode uses two lists, one for continuous and one for categorical variables.
                if (specifications.SeparationOfVariableType == DataHealthCheckSpec.SeparationOfVariableTypes.SummaryOnly)
                {
                    //  Summary type dialog
                    if (specifications.FirstVariableString != null) oVariables = specifications.FirstVariableString;

                    // The previous selection is preloaded into the dialog. It is replaced only
                    // when the dialog returns true with a non-null selection, so cancelling keeps
                    // the old string.
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hWnd, FLAGFOR_VARIABLE_DIALOG, null,
                                                        Resource.ID_DATAHEALTHCHECK_VARSELECT1LIST, Resource.ID_DATAHEALTHCHECK_VARSELECT1LISTVARS,
                                                        (int)DMSelectVarTypeValues.DMSELVAR_ALL,
                                                        (int)DMSelectedFilterValues.DMSELFILTERED,
                                                        iNumberOfVariablesInSpreadsheet,
                                                        ref oVariables)
                                                        && oVariables != null)
                    {
                        iNumberOfVariables = NumberOfVariablesSpecifiedBy(oVariables);
                        // The as cast stores null if the dialog returns something other than a
                        // string.
                        specifications.FirstVariableString = oVariables as string;
                    }
                }
                else
                {
                    //  Detail type dialog
                    if (specifications.SecondVariableString != null) oContinuous = specifications.SecondVariableString;
                    if (specifications.ThirdVariableString != null) oCategorical = specifications.ThirdVariableString;

                    // The dialog is shown again until at least one variable is chosen across both
                    // lists, or until the user cancels and VarSelDialog2 returns false.
                    while (iNumberOfVariables == 0 &&
                        DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)hWnd, FLAGFOR_VARIABLE_DIALOG,
                                                        false, null,
                                                        Resource.ID_DATAHEALTHCHECK_VARSELECT2LIST,
                                                        Resource.ID_DATAHEALTHCHECK_VARSELECTCONTVARS,
                                                        (int)DMSelectVarTypeValues.DMSELVAR_CONTINUOUS,
                                                        (int)DMSelectedFilterValues.DMSELALL,
                                                        iNumberOfVariablesInSpreadsheet,
                                                        ref oContinuous,
                                                        Resource.ID_DATAHEALTHCHECK_VARSELECTCATVARS,
                                                        (int)DMSelectVarTypeValues.DMSELVAR_CATEGORICAL,
                                                        (int)DMSelectedFilterValues.DMSELALL,
                                                        iNumberOfVariablesInSpreadsheet,
                                                        ref oCategorical)
                                                        )
                    {
                        // The count restarts at zero on each pass because the two list counts are
                        // summed afresh; for example, 0 continuous + 0 categorical gives 0, which
                        // shows the warning and loops.
                        iNumberOfVariables = 0;

                        if (oContinuous != null)
                        {
                            iNumberOfVariables += NumberOfVariablesSpecifiedBy(oContinuous);
                            specifications.SecondVariableString = oContinuous as string;
                        }
                        if (oCategorical != null)
                        {
                            iNumberOfVariables += NumberOfVariablesSpecifiedBy(oCategorical);
                            specifications.ThirdVariableString = oCategorical as string;
                        }
                        // With nothing selected, the warning is shown and the while condition
                        // reopens the dialog.
                        if (iNumberOfVariables == 0)
                        {
                            ModelBase.ShowWarningMessage(Resource.ID_DATAHEALTHCHECK_SelectAtLeastOneVariable);
                        }
                    }
                }
            }
        }
        #region Editing
        /// <summary>
        /// Runs the settings dialog on a copy of the parameters, so cancelling leaves Parameters
        /// unchanged. On acceptance, the edited copy replaces Parameters and both flags are set.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            AlreRen.DataMinerNodes.View.DataHealthCheck.DataHealthCheck view = new AlreRen.DataMinerNodes.View.DataHealthCheck.DataHealthCheck();
            if (IsInputDataSourceConnected())  // If there is an input sheet, get the number of cases
            {
                // The case count comes from input sheet 1; without an input, the dialog gets the
                // fixed count of 100 instead.
                Parameters.Specifications.NumberOfCases = this.GetInputSpreadsheet(1).NumberOfCases;
            }
            else
            {
                Parameters.Specifications.NumberOfCases = 100;
            }
            // The copy is what the view binds to and edits; Parameters itself is only touched
            // after the dialog is accepted.
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DataHealthCheck temp = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DataHealthCheck)Parameters.CreateCopy();

            // The copy's commands are bound to this node, which lets the dialog raise node events
            // such as event_SelectVariables.
            temp.WireCommands(this);
            view.DataContext = temp;
            // Set up the dialog box's owner
            var helper = new WindowInteropHelper(view);
            // The host's parent window handle is set as the owner so the dialog stays tied to the
            // host application.
            helper.Owner = new IntPtr(this.HWNDParent);
            bool? result = view.ShowDialog(this.HWNDParent, this);
            if (result.HasValue && result.Value)
            {
                // DataContext is still the edited copy, which now becomes the node's parameters.
                Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DataHealthCheck)view.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
            else
            {
                bOutputDatasetChanged = false;  // Nodes that support the CheckForModification function require this line of code.
            }
        }
        #endregion

        #region IDMNode members

        public override STATISTICADataMiner.DMNodeType NodeType
        {
            get { return STATISTICADataMiner.DMNodeType.scDMAnalysisNode; }
        }

        /// <summary>
        /// Return the number of datasets required as input to run the node
        /// </summary>
        /// <param name="DataMiner">ignored</param>
        /// <param name="pThisNode">ignored</param>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // The node accepts exactly one input dataset.
            return 1;
        }

        /// <summary>
        /// Returns the "folder" into which you want the node placed.
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get
            {
                return STATISTICADataMiner.DMNodePlacement.scDMPlacementTransform;
            }
        }

        public override global::STATISTICA.InputDescriptor GetOutputDatasetStructure
            (IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool pbIsComplete)
        {
            // If the node already has an input descriptor with a data source, it is returned as
            // the complete output structure. Otherwise the structure is read from input 1, since
            // GetMaxNumberOfInputs returns 1.
            var inputDescriptor = pThisNode.InputDescriptor;
            if (inputDescriptor != null && inputDescriptor.DataSource != null)
            {
                pbIsComplete = true;
                return (InputDescriptor)inputDescriptor;
            }

            return DataMiner.GetInputDatasetStructure(pThisNode, GetMaxNumberOfInputs(DataMiner,pThisNode), out pbIsComplete);
        }

        protected override bool ApplyVariableNameConcatenationToDownstreamDocument
        {
          // Returning false means downstream documents from this node do not get the variable-name
          // concatenation step.
          get { return false;}
        }

        /// <summary>
        /// Execute the Data Health Check Plus analysis
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // Each run gets a fresh helper, so no analysis state carries over from one execution
            // to the next.
            DataHealthCheckHelper helper = new DataHealthCheckHelper();
            helper.Execute(this, DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out ppOutputData);
        }
        #endregion

        #region IModelUnitTesting members.

        // Virtual versions of XXXFromNames() and XXXNmaes() DMNodeHelper methods
        // These must use virtual sheet #1 of the InputSpreadsheet, since that's where
        // the variable names get assigned (during DMNode execution)
        internal int[] VariableNamesToVariableIndexesLocal(string[] Variables, InputSpreadsheet pVirtualSpreadsheet)
        {
            // Always passes false as the third argument of the base name-to-index lookup.
            return VariableNamesToVariableIndexes(Variables, pVirtualSpreadsheet, false);
        }

        internal string[] VariableIndexesToVariableNamesLocal(int[] Var, InputSpreadsheet pTable, int flag)
        {
            return VariableIndexesToVariableNames(Var, pTable, flag);
        }
        #endregion
    }
    
}
