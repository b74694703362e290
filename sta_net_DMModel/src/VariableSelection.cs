using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using System;
using System.Linq;
using System.Runtime.InteropServices;

using STATISTICA;
using SelectionCondition = STATISTICA.SelectionCondition;

using STATISTICADataMiner;

using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Summary description for VariableSelection,
    /// which is a custom Data Miner node 
    /// for use within STATISTICA(R) 14.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a0c9-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class VariableSelection 
        : DataPreperationModelBase
        , IModelUnitTesting
        , IDMNode
    {
        protected new ViewModel.Nodes.DataPreperation.VariableSelection Parameters
        {
            // This returns null if _Parameters holds another type.
            get { return _Parameters as ViewModel.Nodes.DataPreperation.VariableSelection; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Creates an empty set of Parameters
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            // Each call returns a new, empty instance.
            get { return new ViewModel.Nodes.DataPreperation.VariableSelection(); }
        }

        private bool m_bNewNode;

        private void SetSpecsFromInputDescriptor(InputDescriptor indes)
        {
            // ReturnVarNames is forced to true only while the specs are read, so the code strings
            // arrive as variable names rather than numbers; the guard restores the caller's
            // setting even if a read throws.
            using (new RAIIGuard<bool>(
                () =>
                {
                    bool bPrev = indes.ReturnVarNames;
                    indes.ReturnVarNames = true; 
                    return bPrev;
                }, 
                bPrev => indes.ReturnVarNames = bPrev))
            {
                var specs = Parameters.Specifications;
                specs.Variables = (string)indes.get_Variables();
                specs.PredictorCodes = indes.PredictorCodesStringAll;
                specs.DependentVariableCodes = indes.DependentVariableCodesStringAll;
                specs.IsDeployment = indes.IsDeployment;
                specs.CountsVariable = indes.CountsVariableName;
                specs.CensoringVariable = indes.CensoringVariableName;
                specs.CodeForCensored = indes.get_SpecialCodeString(InputDescriptorCodeType.Censored);
                specs.CodeForComplete = indes.get_SpecialCodeString(InputDescriptorCodeType.Complete);
                specs.LearningTestingVariable = indes.LearningTestingVariableName;
                specs.CodeForLearning = indes.get_SpecialCodeString(InputDescriptorCodeType.Learning);
                specs.CodeForTest = indes.get_SpecialCodeString(InputDescriptorCodeType.Test);

                SelectionCondition selection = indes.SelectionCondition;
                ViewModel.SelectionCondition VMselection = specs.SelectionCondition;
                VMselection.Enabled = selection.Enabled;
                VMselection.IncludeExpression = selection.IncludeExpression;
                VMselection.IncludeList = selection.IncludeList;
                VMselection.ExcludeExpression = selection.ExcludeExpression;
                VMselection.ExcludeList = selection.ExcludeList;
                // The analysis node supports not selecting any cases, but that requires a mode that UI doesn't directly support.
                VMselection.SelectAll = !selection.Enabled || ((string.IsNullOrEmpty(VMselection.IncludeExpression) && String.IsNullOrEmpty(VMselection.IncludeList)));
                specs.Weight.Enabled = indes.CaseWeight.Enabled;
                specs.Weight.Variable = indes.WeightVariableName;
            }
        }

        /// <summary>
        /// Makes the analysis's InputDescriptor be in the desired state.
        /// </summary>
        private void SetInputDescriptorFromSpecs(InputDescriptor indes)
        {
            var specs = Parameters.Specifications;
            indes.set_Variables(specs.Variables);
            indes.PredictorCodesStringAll = specs.PredictorCodes;
            indes.DependentVariableCodesStringAll = specs.DependentVariableCodes;
            indes.IsDeployment = specs.IsDeployment;
            indes.set_CountsVariable(specs.CountsVariable);
            indes.set_CensoringVariable(specs.CensoringVariable);
            indes.set_SpecialCode(InputDescriptorCodeType.Censored, specs.CodeForCensored);
            indes.set_SpecialCode(InputDescriptorCodeType.Complete, specs.CodeForComplete);
            indes.set_LearningTestingVariable(specs.LearningTestingVariable);
            indes.set_SpecialCode(InputDescriptorCodeType.Learning, specs.CodeForLearning);
            indes.set_SpecialCode(InputDescriptorCodeType.Test, specs.CodeForTest);

            SelectionCondition selection = indes.SelectionCondition;
            ViewModel.SelectionCondition VMselection = specs.SelectionCondition;
            selection.Enabled = VMselection.Enabled;
            // With SelectAll set, both include fields are cleared even if the view model still
            // holds text, so the descriptor never gets a stale include filter. The exclude fields
            // below are copied either way.
            if (VMselection.SelectAll)
            {
                // The analysis node supports not selecting any cases, but that requires a mode that UI doesn't directly support.
                selection.IncludeExpression = "";
                selection.IncludeList = "";
            }
            else
            {
                selection.IncludeExpression = VMselection.IncludeExpression;
                selection.IncludeList = VMselection.IncludeList;
            }
            selection.ExcludeExpression = VMselection.ExcludeExpression;
            selection.ExcludeList = VMselection.ExcludeList;
            indes.CaseWeight.Enabled = specs.Weight.Enabled;
            indes.WeightVariableName = specs.Weight.Variable;
        }

        /// <summary>
        /// The unique identifier of this custom node
        /// </summary>
        public string CLSID
        {
            // This must match the Guid attribute on the class.
            get { return "{c9e2a0c9-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Properties of the node
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Called when a custom node is first created. This function is 
        /// called before PostLoad and before the InputDescriptor is set
        /// </summary>
        /// <param name="isNewNode">True if the node is newly created</param>
        /// <param name="pDataMiner">A Data Miner interface that provides 
        /// generic helper functions to the custom node.</param>
        /// <param name="pThisNode">The node which will be instructed to execute.</param>
        public override void OnCreate(bool isNewNode, IDMNodeHelper pDataMiner, DataMinerNode pThisNode)
        {
            // Exceptions are swallowed, so a failure here leaves m_bNewNode at its default of
            // false.
            try
            {
                base.OnCreate(isNewNode, pDataMiner, pThisNode);

                // An existing node restores its specs from its stored descriptor. A new node keeps
                // the empty parameters.
                if (!isNewNode)
                {
                    SetSpecsFromInputDescriptor(pThisNode.InputDescriptor);
                }

                m_bNewNode = isNewNode;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Done after loading, makes sure nodes that are already populated with invalid
        ///  variable names still pass through the invalid names.
        /// </summary>
        public override void PostLoad(IDMNodeHelper pDataMiner, DataMinerNode pThisNode)
        {
            base.PostLoad(pDataMiner, pThisNode);
            
            // This applies only to nodes that were not new and whose parameters were not loaded
            // from XML.
            if(!m_bNewNode && !Parameters.LoadedFromXml)
            {
                // From statistica 10, the "pass extra datasets" variable was new and not in
                // the xml by default, so don't change behavior for previously saved nodes.
                //Assumes that if you made changes to this node you'll regenerate output structure.
                Parameters.PassThruInvalidVariables = true;
            }
        }

        /// <summary>
        /// The input descriptor keeps the full variable list plus a record of which variables are
        /// selected. Only the selected ones are cloned into the returned descriptor.
        /// </summary>
        public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, InputDescriptor input, 
                                                                       bool inputIsComplete)
        {
            //Modify the input descriptor to record which variables are selected, but not to list only those variables.
            //Then Clone only the selected variables into a new input descriptor which is then passed to downstream.

            //It's important not to copy the case data, because that might be a lot of unused memory.
            if (inputIsComplete || input.DataSource.NumberOfCases > 1)
            {
                //Copy only the structure of the input spreadsheet.
                input.DataSource =
                    (InputSpreadsheet)dataMiner.CopySpreadsheetStructure("*", input.DataSource);
            }

            InputDescriptor ret = null;
            // Without a stored descriptor on this node, downstream gets a fresh descriptor over
            // the input structure, with no selection applied.
            if (thisNode.InputDescriptor != null)
            {
                ret = (InputDescriptor)thisNode.InputDescriptor.Clone(input.DataSource,
                    InputDescriptorCloneType.AllDataSelection);
            }
            else
            {
                ret = new InputDescriptor();
                ret.DataSource = input.DataSource;
            }

            return ret;
        }

        /// <summary>
        /// Commences execution of the dialog.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            //Get the input data from the connected node.
            try
            {
                bool isCompl;
                // The structure is read from input port 1. Failures are only shown to the user,
                // and the variable selection dialog below still opens.
                InputSpreadsheet InputData = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isCompl);

                //Update the node's input data
                ThisNodePtr.InputDescriptor.DataSource = InputData;

                //Update the UI
                SetInputDescriptorFromSpecs(ThisNodePtr.InputDescriptor);
            }
            catch (Exception Err)
            {
                ShowErrorMessage(Err.Message);
            }

            // A single result sets both flags, so any change made in the dialog is also treated as
            // a change to the output dataset.
            bChangesMade = bOutputDatasetChanged = DataMinerHelper.DoVariableSelection(ThisNodePtr, 1);

            if (bChangesMade)
            {
                // Refresh the specifications to respond correctly to changes made to the stuff in the node in the main UI
                SetSpecsFromInputDescriptor(ThisNodePtr.InputDescriptor);

                // After an edit, invalid variables are checked again at execution.
                Parameters.PassThruInvalidVariables = false;
            }
            
            // The cached output structure is cleared so it is rebuilt from the new selection.
            m_cachedOutputDatasetStructure = null;
        }

        /// <summary>
        /// Executes the node, passing the selected variables downstream.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            var dmArray = inputDescriptorArray as Array;
            if (dmArray == null)
            {
                ppOutputData = null;
                throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_EMPTY,
                    ComExceptionCodes.E_FAIL);
            }
            InputDescriptor inputIndes = null;
            // Exactly one upstream input is accepted. Both zero and several inputs throw.
            if (dmArray.Length == 1)
            {
                // GetValue uses the lower bound because COM arrays may not be zero-based.
                inputIndes = (InputDescriptor)dmArray.GetValue(dmArray.GetLowerBound(0));
            }
            else
            {
                throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_MULTIPLE_INPUTS,
                    ComExceptionCodes.E_FAIL);
            }

            InputDescriptor thisIndes = pThisNode.InputDescriptor;

            if (inputIndes == null)  
                throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_EMPTY,
                    ComExceptionCodes.E_FAIL);

            InputSpreadsheet input = inputIndes.DataSource;

            // If this node has a descriptor, it is pointed at the current input, the specs are
            // applied, and a selection-only clone is returned. Otherwise the input passes through
            // unchanged.
            if (thisIndes != null)
            {
                thisIndes.DataSource = input;
                SetInputDescriptorFromSpecs(thisIndes);

                ppOutputData = (InputDescriptor)thisIndes.Clone(input,
                    InputDescriptorCloneType.AllDataSelection);
            }
            else
            {
                ppOutputData = inputIndes;
            }

            // When PassThruInvalidVariables is true, no check runs, so variable names that are
            // missing from the input pass downstream unchanged.
            if (!Parameters.PassThruInvalidVariables)
            {
                // Sanity checking code. This if statement could just be removed, since these checks should be performed in the UI.
                //  But it's helpful in case this node is somehow instantiated without going through the UI.
                if (!CheckVariables1(ref input, ppOutputData.ContinuousDependentVariablesString))
                    throw new Exception(Support.Resource.INVALID_VARIABLE_SELECTION);
                if (!CheckVariables1(ref input, ppOutputData.CategoricalDependentVariablesString))
                    throw new Exception(Support.Resource.INVALID_VARIABLE_SELECTION);
                if (!CheckVariables1(ref input, ppOutputData.ContinuousPredictorsString))
                    throw new Exception(Support.Resource.INVALID_VARIABLE_SELECTION);
                if (!CheckVariables1(ref input, ppOutputData.CategoricalPredictorsString))
                    throw new Exception(Support.Resource.INVALID_VARIABLE_SELECTION);
                if (!CheckVariables1(ref input, ppOutputData.CountsVariableName))
                    throw new Exception(Support.Resource.INVALID_VARIABLE_SELECTION);
                if (!CheckVariables1(ref input, ppOutputData.LearningTestingVariableName))
                    throw new Exception(Support.Resource.INVALID_VARIABLE_SELECTION);
                if (!CheckVariables1(ref input, ppOutputData.CensoringVariableName))
                    throw new Exception(Support.Resource.INVALID_VARIABLE_SELECTION);
                if (ppOutputData.CaseWeight.Enabled)
                {
                    // The name is held as object because QuoteVarNameIfNeededSVB takes a ref
                    // object.
                    object weightVar = ppOutputData.WeightVariableName; // doesn't know it's a string, think a function call is required to support COM wrappers.
                    // A null weight name skips the check even when weighting is enabled.
                    if (weightVar != null)
                    {
                        SupportFunctions.QuoteVarNameIfNeededSVB(ref weightVar);
                        if (!CheckVariables1(ref input, (string) weightVar))
                            throw new Exception(Support.Resource.INVALID_WEIGHT_VARIABLE);
                    }
                }
            }
        }

        /// <summary>
        /// Handle transforming the model's XML to whatever is needed for the current parameters.
        /// This node writes its specs directly, so this function isn't changing the parameters, just the XML
        /// it deserialized into the model from (This function happens before its parameters are accessible).
        /// </summary>
        public override void HandleVersioning()
        {
            base.HandleVersioning();

            // Convert all legacy-loaded nodes to get the new state of passing through datasets that don't contain
            // the variables under consideration.  Never check that bit anymore.
            if (Parameters.RawSubversion() < ViewModel.SubversionCommon.SUBVERSION_2)
            {
                Parameters.PassThruInvalidVariables = true;
            }
        }
    }
}
