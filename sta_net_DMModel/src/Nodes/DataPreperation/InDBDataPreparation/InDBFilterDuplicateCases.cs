using STATISTICA;
namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation.InDBDataPreparation
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization.Json;
    using System.Security.Cryptography;
    using System.Runtime.InteropServices;
    using System.Windows;
    using ViewModel;
    using ViewModel.Nodes.DataPreperation.InDBDataPreparation;
    using Support;
    using InDBAnalytics;
    using STATISTICA;

    /// <summary>
    /// The InDBFilterDuplicateCases class dataminer model code.
    /// </summary>
    [ComVisible(true),
    Guid("7C0DE5DA-30B9-4DF8-AF70-F88326FB4B05"),
    ClassInterface(ClassInterfaceType.None)]
    public class InDBFilterDuplicateCases : DataPreperationModelBase,
    IModelUnitTesting, STATISTICADataMiner.IDMNode, IInDBFilterDuplicateCasesModel
    {
        /// <summary>
        /// Internal property to cast the generic parameter object to the 
        /// InDBSpecificationClass.
        /// </summary>
        /// <note>This property exists to provide a user access to the options in
        /// its actual type, after the DataMiner system has been provided with
        /// the base type parameter.</note>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBFilterDuplicateCases Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBFilterDuplicateCases)this._Parameters; }
            set { this._Parameters = value; }
        }

        /// <summary>
        /// Gets a value that is a new, empty, parameter object.
        /// </summary>
        /// <value>The new parameters.</value>
        public override ViewModel.ViewModelMainBase NewParameters { get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBFilterDuplicateCases(); } }
        #region Source and Target Variables

        /// <summary>
        /// Allows the user to select from the list of variables available.
        /// </summary>
        /// <param name="sender">The object that generated this event.</param>
        /// <param name="e">Details about this event.</param>
        public void Variables(object sender, EventArgs e)
        {
            InDBFilterDuplicateCasesSpec specs = (InDBFilterDuplicateCasesSpec)(((ViewModelEventArgs)e).Parameters);
            // Variables can only be selected when an input is connected. The structure of input 1
            // supplies the variable count for the dialog.
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet s;

                try
                {
                    bool bHasFilterVariable = false;
                    s = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bHasFilterVariable);
                }
                catch (Exception)
                {
                    // Any failure while reading the structure is handled the same way as a null
                    // structure, by showing one message.
                    s = null;
                }

                if (s == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The handle of the window containing the sender is used as the owner of the
                // native variable dialog.
                IntPtr ph = new System.Windows.Interop.WindowInteropHelper(AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                object newVal = null;
                newVal = specs.Variables;

                // The current selection is passed in by ref, so the dialog opens with it
                // preselected. It is overwritten only when the dialog returns true.
                if (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)ph, FLAGFOR_VARIABLE_DIALOG, null, Support.Resource.INDBRANDOMSAMPLING_INPUTVARIABLES_TITLE, Support.Resource.ID_SELECTVARIABLES, 0, 0, s.NumberOfVariables, ref newVal))
                {
                    specs.Variables = newVal as string;
                    // Keeps the parsed list in step with the stored string, which ExecuteModelBase
                    // and MapOutputVariable rely on.
                    specs.VariableList = this.VariablesStringToArray(specs.Variables);
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS);
                return;
            }
        }

        /// <summary>
        /// Allows the user to select from the list of variables available.
        /// </summary>
        /// <param name="sender">The object that generated this event.</param>
        /// <param name="e">Details about this event.</param>
        public void VariablesOut(object sender, EventArgs e)
        {
            InDBFilterDuplicateCasesSpec specs = (InDBFilterDuplicateCasesSpec)(((ViewModelEventArgs)e).Parameters);
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet s;

                try
                {
                    bool bHasFilterVariable = false;
                    s = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bHasFilterVariable);
                }
                catch (Exception)
                {
                    s = null;
                }

                if (s == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                IntPtr ph = new System.Windows.Interop.WindowInteropHelper(AlreRen.DataMinerNodes.Model.ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                object newVal = null;
                newVal = specs.VariablesOut;

                if (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)ph, FLAGFOR_VARIABLE_DIALOG, null, Support.Resource.INDBRANDOMSAMPLING_OUTPUTVARIABLES_TITLE, Support.Resource.ID_SELECTVARIABLES, 0, 0, s.NumberOfVariables, ref newVal))
                {
                    specs.VariablesOut = newVal as string;
                    // VariableOutList also decides which columns GenerateOutputDatasetStructure
                    // keeps, and how MapOutputVariable maps output indexes.
                    specs.VariableOutList = this.VariablesStringToArray(specs.VariablesOut);
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS);
                return;
            }
        }

        #endregion

        #region IDMNode Members

        /// <summary>
        /// Gets the CLSID of the dataminer node, so that it can be identified
        /// after it has been registered in the system.
        /// </summary>
        /// <value>The CLSID of this class.</value>
        public string CLSID
        {
            get { return "{7C0DE5DA-30B9-4DF8-AF70-F88326FB4B05}"; }
        }

        /// <summary>
        /// Gets the placement of dataminer node on the X-axis.
        /// </summary>
        /// <value>The placement of the dataminer node relative to other nodes in
        /// the dataminer project.</value>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementTransform; }
        }

        /// <summary>
        /// Returns true if the node is the InDB node.
        /// This method determines weather additional input checks, used for InDB Analytics are needed.
        /// </summary>
        public override bool IsInDBNode()
        {
            return true;
        }

        /// <summary>
        /// Gets a value indicating whether this instance has an output query.
        /// This property determines if the Output query Icon appears in the node.
        /// </summary>
        public override bool HasOutputQuery
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has an output dataset.
        /// </summary>
        public override bool HasOutputDataset
        {
            get
            {
                // A dataset is reported only when the user asked for a spreadsheet. Without
                // parameters there is none.
                return Parameters != null && ((InDBFilterDuplicateCasesSpec)Parameters.Specifications).CreateSpreadsheet;
            }
        }

        /// <summary>
        /// Gets the type of the node, which is used by the DataMiner system
        /// to place the node based on the category value.
        /// </summary>
        /// <value>The type of the node.</value>
        public STATISTICADataMiner.DMNodeType NodeType
        {
            get { return STATISTICADataMiner.DMNodeType.scDMAnalysisNode; }
        }
        #endregion

        #region IDMModel Interface Members
        public override int GetMaxNumberOfInputs(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
            return 1;
        }

        public override int GetOutputDatasetUniqueValues(STATISTICADataMiner.IDMNodeHelper DataMiner,
        STATISTICADataMiner.DataMinerNode pThisNode, STATISTICADataMiner.DMUniqueValuesOptions options,
        object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels,
        out int pValidN, out double pMean, out double pStdDev)
        {
            // The unique values of an output variable are read from the input dataset column with
            // the same name, since this node only drops columns and rows.
            int iVar = MapOutputVariable(DataMiner, pThisNode, (int)variables);
            return DataMiner.GetInputDatasetUniqueValues(pThisNode, 1, options, iVar, maxNbValues, maxVal,
                    out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
        }

        private int MapOutputVariable(STATISTICADataMiner.IDMNodeHelper DataMiner,
        STATISTICADataMiner.DataMinerNode pThisNode, int iVar)
        {
            bool bHasFilter = false;
            // iVar is one-based and indexes VariableOutList. Output variable k therefore maps to
            // the k-th selected output name, which is then looked up by name in the input dataset.
            string[] varList = new string[1] { ((InDBFilterDuplicateCasesSpec)this.Parameters.Specifications).VariableOutList[iVar - 1] };
            try
            {
                InputSpreadsheet iss = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out bHasFilter);
                if (iss == null)
                {
                    // A null structure is turned into an exception so that both failures end up as
                    // the same E_FAIL COMException below.
                    throw new Exception();
                }

                return this.VariableNamesToVariableIndexes(varList, iss, false)[0];
            }
            catch (Exception)
            {
                // Any failure, including an out-of-range iVar, is reported to the host as E_FAIL
                // with one fixed message. The original exception is discarded.
                throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
            }
        }
        #endregion

        #region Model Method Overrides

        /// <summary>
        /// Returns false if either stored selection string fails to parse. Returns true when there
        /// are no parameters at all.
        /// </summary>
        private bool CheckVars()
        {
            bool ret = true;
            if (this.Parameters != null)
            {
                try
                {
                    this.VariablesStringToArray(((InDBFilterDuplicateCasesSpec)this.Parameters.Specifications).Variables);
                    this.VariablesStringToArray(((InDBFilterDuplicateCasesSpec)this.Parameters.Specifications).VariablesOut);
                }
                catch
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Provides a mechanism for the DataMiner host to cause this node to
        /// display its user interface.
        /// </summary>
        /// <param name="bChangesMade">[out] if <c>true</c>, changes have been
        /// made to this node (i.e., it needs to be recalculated).</param>
        /// <param name="bOutputDatasetChanged">[out] if <c>true</c>, the structure
        /// of the output dataset has changed.</param>
        /// <remarks>
        /// <para>The method must be overridden in each derived class. Typically,
        /// a derrived class would create and display a window:</para>
        /// <para><code>
        /// MyToolBox.Nodes.MyNodeView wnd = new MyToolBox.Nodes.MyNodeView();
        /// try
        /// {
        ///		wnd.ShowDialog(new WindowWrapper(HandleParent), this);
        /// }
        /// finally
        /// {
        ///		wnd.Close();
        /// }
        /// </code></para>
        /// </remarks>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBFilterDuplicateCases clonedSpecs = new AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBFilterDuplicateCases();

            if (Parameters != null)
            {
                // Stored selections that cannot be parsed are dropped. The dialog then opens on
                // new, empty parameters instead of a copy.
                if (this.CheckVars())
                {
                    // The dialog edits a copy, so cancelling leaves this.Parameters untouched.
                    clonedSpecs = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBFilterDuplicateCases)this.Parameters.CreateCopy();
                }

                // Commands are wired on the copy whether it was cloned or newly created, so the
                // Variables and VariablesOut handlers are reachable from the dialog.
                clonedSpecs.WireCommands(this);

                View.Nodes.DataPreparation.InDBDataPreparation.InDBFilterDuplicateCases Popup = new AlreRen.DataMinerNodes.View.Nodes.DataPreparation.InDBDataPreparation.InDBFilterDuplicateCases();
                Popup.DataContext = clonedSpecs;
                try
                {
                    // Using STAT unit test framework - tell base model class that this is a test.
                    bool? result = Popup.ShowDialog(this.HWNDParent, this);
                    if (result.HasValue && result.Value)
                    {
                        // Only an explicit true result commits the edited copy. Both false and
                        // null keep the old parameters.
                        this.Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBFilterDuplicateCases)Popup.DataContext;
                        bChangesMade = true;
                        // Set to true or false to force a data source request 
                        // after the dialog closure which could be used by a 
                        // dependent node to reload or not.
                        bOutputDatasetChanged = true;
                    }
                }
                catch (COMException e)
                {
                    ShowErrorMessage(e.Message);
                    if (e.ErrorCode == ComExceptionCodes.E_FAIL)
                    {
                        Popup.Close();
                    }
                }
                finally
                {
                    if (Popup != null)
                    {
                        // The dialog is always closed here, even when it was already closed in the
                        // E_FAIL branch above.
                        Popup.Close();
                    }
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.ERROR_UNABLETOPROCEED);
            }
        }

        /// <summary>
        /// Executes the node code within the DataMiner environment to generate
        /// the statistics.
        /// </summary>
        /// <param name="DataMiner">An interface to access DataMiner
        /// information.</param>
        /// <param name="pThisNode">An interface to this node's dataminer
        /// information.</param>
        /// <param name="inputDescriptorArray">The input descriptor array.</param>
        /// <param name="pResultsDocs">An output parameter capable of holding 
        /// generated statistics—not supported in this instance.</param>
        /// <param name="ppOutputData">The output input descriptor (i.e.,
        /// results).
        /// </param>
        /// <exception cref="COMException">Can generate an exception.</exception>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner,
        STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray,
        StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Anything that is not an array returns with no output and no error. Only an array of
            // the wrong length raises an exception.
            if (inputDescriptorArray == null || !(inputDescriptorArray.GetType().BaseType == typeof(Array)))
            {
                return;
            }

            // Exactly one input is accepted, matching GetMaxNumberOfInputs.
            if (((Array)inputDescriptorArray).Length != 1)
            {
                throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS,
                        ComExceptionCodes.E_FAIL);
            }

            // Clones the single input descriptor, read at the array's actual lower bound, which
            // may not be zero for arrays coming in through COM.
            InputDescriptor input = ((InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0))).Clone();
            if (string.IsNullOrEmpty(input.get_InDBAnalyticsInfo().Query))
            {
                // A Default query was not defined if we are here - Hence a Data Source Define node has not directly preceeded this node.
                throw new COMException(ErrorMessages.ERROR_INPUTQUERY_EMPTY,
                                        ComExceptionCodes.E_FAIL);
            }

            InDBFilterDuplicateCasesSpec specs = (InDBFilterDuplicateCasesSpec)this.Parameters.Specifications;
            if (string.IsNullOrEmpty(specs.Variables) || string.IsNullOrEmpty(specs.VariablesOut))
            {
                throw new COMException(ErrorMessages.VARIABLES_NOT_SELECTED, ComExceptionCodes.E_FAIL);
            }

            // The parsed lists can be empty even when the strings are set, for example after
            // loading. In that case they are rebuilt from the stored strings before anything is
            // checked.
            if (specs.VariableList == null || specs.VariableList.Length == 0)
            {
                specs.VariableList = this.VariablesStringToArray(specs.Variables);
            }
            if (specs.VariableOutList == null || specs.VariableOutList.Length == 0)
            {
                specs.VariableOutList = this.VariablesStringToArray(specs.VariablesOut);
            }
            // Re-checked after parsing, because a non-empty selection string can still yield no
            // variable names.
            if (specs.VariableList == null || specs.VariableList.Length == 0 ||
                specs.VariableOutList == null || specs.VariableOutList.Length == 0)
            {
                throw new COMException(ErrorMessages.VARIABLES_NOT_SELECTED, ComExceptionCodes.E_FAIL);
            }

            string q = string.Empty;
            var queryManagement = new AlreRen.DataMinerNodes.Model.InDBAnalytics.DataManagementQuery().CreateClass(input, this) as IDataManagementQuery;
            // The two lists differ when either one has a name the other lacks. Order and
            // duplicates are ignored, so {A,B} against {B,A} counts as equal and takes the
            // single-list overload.
            if (specs.VariableList.Except(specs.VariableOutList).Any()
                || specs.VariableOutList.Except(specs.VariableList).Any())
            {
                // The duplicate-defining variables are passed separately only when they differ
                // from the output variables. Otherwise distinctness is taken over the output
                // columns alone.
                q = queryManagement.SelectDistinct(specs.VariableOutList, specs.VariableList);
            }
            else
            {
                q = queryManagement.SelectDistinct(specs.VariableOutList);
            }
            // The rewritten query replaces the incoming one on the cloned descriptor, so nodes
            // downstream see the distinct-rows query rather than the original.
            input.get_InDBAnalyticsInfo().Query = q;

            ppOutputData = input;

            if (specs.CreateSpreadsheet)
            {
                // Rows are fetched only when a spreadsheet is requested, limited to specs.MaxRows.
                // HasOutputDataset reports the same CreateSpreadsheet flag, so the two have to
                // agree.
                ppOutputData.DataSource = (InputSpreadsheet)input.get_InDBAnalyticsInfo().get_InDBQueryHelper().ExecuteQuery(q, true, specs.MaxRows, "");
            }
            else
            {
                // With no spreadsheet requested, the output carries only the query and no data
                // source.
                ppOutputData.DataSource = null;
            }
        }

        public override InputDescriptor GenerateOutputDatasetStructure(STATISTICADataMiner.IDMNodeHelper dataMiner, STATISTICADataMiner.DataMinerNode thisNode, InputDescriptor input, bool inputIsComplete)
        {
            // Works on a clone of the descriptor, so the caller's input descriptor keeps its
            // variables.
            InputDescriptor idescr = input.Clone();
            Spreadsheet iss = (Spreadsheet)(object)idescr.DataSource;
            int nVars = iss.Variables.Count;
            Array varNames = (Array)iss.VariableNames;
            InDBFilterDuplicateCasesSpec specs = (InDBFilterDuplicateCasesSpec)this.Parameters.Specifications;
            // After loading, the parsed list may not be set yet, so it is rebuilt from the stored
            // string, as ExecuteModelBase does.
            if ((specs.VariableOutList == null || specs.VariableOutList.Length == 0) && !string.IsNullOrEmpty(specs.VariablesOut))
            {
                specs.VariableOutList = this.VariablesStringToArray(specs.VariablesOut);
            }
            // Walks the variables from last to first, so that deleting variable i never shifts the
            // indexes still to be visited. With 5 variables where 2 and 4 are dropped, 4 goes
            // first, then 2, and 1, 3 and 5 keep their positions until they are checked.
            for (int i = nVars; i >= 1; i--)
            {
                bool found = false;
                // VariableNames is read with one-based indexes 1..nVars, matching the index that
                // DeleteVariables takes.
                string varName = (string)varNames.GetValue(i);
                // A variable is kept only if its name appears in VariableOutList, compared by
                // exact, case-sensitive string equality. An empty output list deletes every
                // variable.
                foreach (var v in specs.VariableOutList ?? new string[0])
                {
                    if (varName == v)
                    {
                        found = true;
                    }
                }
                if (!found)
                {
                    iss.DeleteVariables(i, i);
                }
            }

            return idescr;
        }
        #endregion
    }
}
