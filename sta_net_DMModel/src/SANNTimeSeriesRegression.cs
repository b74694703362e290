/*
 * Implements a DataMiner node that sets up and runs a SANN time series regression analysis.
 * SelectVariablesCommandMethod fills three variable groups (continuous targets, continuous inputs,
 * categorical inputs) from a native selection dialog and stores them on the view model. Edit shows
 * the WPF dialog on a copy of the parameters and keeps that copy only when the dialog closes with
 * OK. ExecuteModelBase then drives the analysis through its dialog stages (type choice, data
 * selection, strategy, results), calling Run between stages and checking which dialog was reached.
 * All three methods share the parameter object held in _Parameters.
 */
using AlreRen.DataMinerNodes.ViewModel;
using STATISTICA;
namespace AlreRen.DataMinerNodes.Model
{
  using System;
  using System.Windows.Forms;
  using System.Windows.Interop;
  using System.Runtime.InteropServices;
  using STATISTICA;
  using STATISTICADataMiner;
  using AlreRen.DataMinerNodes.Model.Support;
  using STASANN;

  //
  // SANNTimeSeriesRegression
  //

  [ComVisible(true), Guid("c9e2a4ca-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]  // This Guid is unique to 'SANNTimeSeriesRegression'
  public class SANNTimeSeriesRegression : SANNRegressionClassificationModelBase, STATISTICADataMiner.IDMNode, IModelUnitTesting
  {
    #region ModelBase Members

    /// <summary>
    /// Hides the base property and casts _Parameters to this node's view model type, so the cast
    /// throws if _Parameters holds any other view model type.
    /// </summary>
    private new AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNTimeSeriesRegression Parameters
    {
        get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNTimeSeriesRegression)_Parameters; }
        set { _Parameters = value; }
    }    

    /// <summary>
    /// Returns the same GUID as the Guid attribute on the class, in braces, so the two values have
    /// to be kept identical.
    /// </summary>
    public string CLSID        // Each class must contain a unique CLSID value.   
    {
        get 
        { 
            return "{c9e2a4ca-3d45-11d4-9ff4-00c04fa0d540}"; 
        }
    }

    /// <summary>
    /// Each read builds a new view model with default settings rather than returning the current
    /// Parameters.
    /// </summary>
    public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase  NewParameters 
    {
        get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNTimeSeriesRegression(); }
    }

    /// <summary>
    /// Expects e to be a ViewModelEventArgs carrying this node's view model, and sender to be a
    /// FrameworkElement inside a WPF Window; otherwise the casts fail.
    /// </summary>
    public override void SelectVariablesCommandMethod(object sender, EventArgs e)
    {
        // Select input variables for 
        // 1) Continuous targets
        // 2) Continuous inputs
        // 3) Categorical inputs
        bool isInputVarSelected = false;
        global::STATISTICA.InputSpreadsheet spreadsheet = null;
        AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNTimeSeriesRegression ViewModel = (AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNTimeSeriesRegression)((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters;

        // When no input data source is connected, the method returns without showing anything or
        // changing the selection.
        if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
        {
            try
            {
                //get the whole input dataset structure from DataMiner, including all columns and case names
                spreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isInputVarSelected);
            }
            catch (Exception)
            {
                // Any failure while reading the structure is handled the same way as a null
                // result: an error message, then return.
                spreadsheet = null;
            }
            if (spreadsheet == null)
            {
              ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
              return;
            }
            // The column count is the upper bound for each of the three groups passed to the
            // dialog.
            int variableCount = spreadsheet.NumberOfVariables;

            // Following object stores previous user selections
            Object continuousTargetsPreviousSelectedIndices = ViewModel.Specifications.ContinuousTargetsList;
            // These values are passed by ref, so the dialog starts from the stored selection and
            // overwrites them with the user's new choice.
            Object continuousPredictorPreviousSelectedIndices = ViewModel.Specifications.ContinuousInputsList;
            Object categoricalPredictorPreviousSelectedIndices = ViewModel.Specifications.CategoricalInputsList;

            // This retrieves the HWND handle of the window containing the WPF panel. This allows 
            // the native dialog to become modal to that window.
            IntPtr hWndParent = new WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender)).Handle;

            //
            // Open a variable select dialog for the 3 types of variables to select.
            //

            if (DataMinerHelper.VarSelDialog3(
                                            ThisNodePtr,                  // this DataMiner node pointer
                                            1,                            // which input data is requested
                                            (int)hWndParent,              // handle of the parent window
                                            (short)1,                     // allow cases selection (show 'Cases' button)
                                            false,                        // multiselection
                                            null,                         // it will always show the dialog even if the array of indices is empty
                                            AlreRen.DataMinerNodes.Model.Support.Resource.ID_SANN_VARIABLESELECTIONTITLE,                // titleText
                                            AlreRen.DataMinerNodes.Model.Support.Resource.ID_SANN_CONTINUOUSTARGETS,                     // v1Text
                                            2,                            // v1Type = 2: Continuous variables only
                                            1,                            // v1Min
                                            variableCount,                // v1Max
                                            ref continuousTargetsPreviousSelectedIndices,             // v1IndexArray
                                            AlreRen.DataMinerNodes.Model.Support.Resource.ID_SANN_CONTINUOUSPREDICTORS,                  // v2Text
                                            2,                            // v2Type
                                            0,                            // v2Min
                                            variableCount,                // v2Max
                                            ref continuousPredictorPreviousSelectedIndices,            // v2IndexArray
                                            AlreRen.DataMinerNodes.Model.Support.Resource.ID_SANN_CATEGORICALPREDICTORS,                // v3Text
                                            1,                            // v3Type
                                            0,                            // v3Min
                                            variableCount,                // v3Max
                                            ref categoricalPredictorPreviousSelectedIndices))            // v3IndexArray
            {
                // The following arrays will each either be null or will have their values filled in by the VarSelDialog
                // with the 0-BASED ordered indices of the columns in the input worksheet that are selected for the variable group.
                int[] continuousTargetsSelectedIndices = null;
                int sizeOfContinuousTargets = 0;             
                int[] continuousPredictorSelectedIndices = null;
                int sizeOfContinuousPredictors = 0;             
                int[] categoricalPredictorSelectedIndices = null;  
                int sizeOfCategoricalPredictors = 0;

                // A group the user left empty comes back as null, so its array stays null and its
                // stored list is built from null.
                if (continuousTargetsPreviousSelectedIndices != null)
                {
                    continuousTargetsSelectedIndices = SupportFunctions.ConvertToArray<int>(continuousTargetsPreviousSelectedIndices);
                    sizeOfContinuousTargets = continuousTargetsSelectedIndices.Length;         
                }
                if (continuousPredictorPreviousSelectedIndices != null)
                {
                    continuousPredictorSelectedIndices = SupportFunctions.ConvertToArray<int>(continuousPredictorPreviousSelectedIndices);
                    sizeOfContinuousPredictors = continuousPredictorSelectedIndices.Length;         
                }
                if (categoricalPredictorPreviousSelectedIndices != null)
                {
                    categoricalPredictorSelectedIndices = SupportFunctions.ConvertToArray<int>(categoricalPredictorPreviousSelectedIndices);
                    sizeOfCategoricalPredictors = categoricalPredictorSelectedIndices.Length;
                }
                // Each group is stored as the names of the 0-based columns in the spreadsheet
                // structure, not as the indices the dialog returns.
                ViewModel.Specifications.ContinuousTargetsList = this.VariableIndexesToVariableNames(continuousTargetsSelectedIndices, spreadsheet, (short)(0));
 	            ViewModel.Specifications.ContinuousInputsList = this.VariableIndexesToVariableNames(continuousPredictorSelectedIndices, spreadsheet, (short)(0));
                ViewModel.Specifications.CategoricalInputsList = this.VariableIndexesToVariableNames(categoricalPredictorSelectedIndices, spreadsheet, (short)(0));
                // Runs after all three lists are replaced, so the dependent Results properties see
                // the new selection.
                ViewModel.Results.UpdateDependentProperties();
            }
        }

    }

    /// <summary>
    /// Throws E_DM_MUST_EXECUTE before assigning the out flags when the upstream input dataset is
    /// not complete.
    /// </summary>
    protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
    {
      if (!this.IsInputDatasetComplete())
      {
        throw new COMException(null, ComExceptionCodes.E_DM_MUST_EXECUTE);
      }
      bChangesMade = false;
      bOutputDatasetChanged = false;

      // Works on a copy so that cancelling the dialog leaves the node's current Parameters
      // untouched.
      AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNTimeSeriesRegression viewModelParameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNTimeSeriesRegression)Parameters.CreateCopy();
      // Connects the copy's commands to this model, so buttons in the dialog call back into this
      // node.
      viewModelParameters.WireCommands((AlreRen.DataMinerNodes.ViewModel.IModel)this);

      AlreRen.DataMinerNodes.View.SANNTimeSeriesRegression viewDialog = new AlreRen.DataMinerNodes.View.SANNTimeSeriesRegression();
      viewDialog.DataContext = viewModelParameters;
      bool? dialogResult = viewDialog.ShowDialog(this.HWNDParent, (AlreRen.DataMinerNodes.ViewModel.IModelUnitTesting) this);
      // A null result (the dialog closed without a result) and false are both handled as cancel.
      if (dialogResult.HasValue && dialogResult.Value)
      {
        // data miner will call Execute() to update our output dataset with the new results.
        Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNTimeSeriesRegression)viewDialog.DataContext;
        // Both flags are set so that DataMiner marks the node changed and runs it again with the
        // new parameters.
        bChangesMade = true;
        bOutputDatasetChanged = true;
      }
      else
      {
        bOutputDatasetChanged = false;
      }
    }

    /// <summary>
    /// The output descriptor starts null and stays null on every early return, so the node produces
    /// no downstream data in those cases.
    /// </summary>
    public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
    { 
      ppOutputData = null;
      // Returns at once for a null argument or anything that is not an array.
      if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array)) { return; }

      InputDescriptor inputDescriptor = null;
      // The descriptor is used only when exactly one input is supplied; GetLowerBound is used
      // because the array comes through COM and may not start at index 0.
      if (((Array)inputDescriptorArray).Length == 1)
      {
        inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound((int)(0)));
      }
      // The analysis is opened even when inputDescriptor is null.
      global::STATISTICA.Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.SANNAnalysis, inputDescriptor);
      ((SANNAnalysisType)analysis.Dialog).TypeOfAnalysis =
          SANNTypeOfAnalysis.SANNTimeSeriesRegression;    
      // This first Run applies the analysis type and moves the analysis on to the data selection
      // dialog that is cast further down.
      analysis.Run();
      // The upstream descriptor's variable strings are used only when the flag is set and a
      // descriptor exists; otherwise the stored names are turned into macro strings.
      bool isInputSelect = (this.Parameters.Specifications.UsePreviousVariableSelection && (inputDescriptor != null));
      string ctn = (isInputSelect ? inputDescriptor.ContinuousDependentVariablesString : this.VariableNamesToMacroString(this.Parameters.Specifications.ContinuousTargetsList, DataMiner, pThisNode)); // Continuous targets
      string ctr = (isInputSelect ? inputDescriptor.ContinuousPredictorsString: this.VariableNamesToMacroString(this.Parameters.Specifications.ContinuousInputsList, DataMiner, pThisNode));					// Continuous inputs
      var cat = (isInputSelect ? inputDescriptor.CategoricalPredictorsString : this.VariableNamesToMacroString(this.Parameters.Specifications.CategoricalInputsList, DataMiner, pThisNode));           // Categorical inputs
      // Each group string is trimmed, and a null value becomes empty, so the length check and the
      // format call below never get null.
      if (ctn != null) 
      {
        ctn = ctn.Trim();
      }
      else
      {
        ctn =String.Empty;
      }
      if (ctr != null)
      {
        ctr = ctr.Trim();
      }
      else
      {
        ctr = String.Empty;
      }
      if (cat != null)
      {
        cat = cat.Trim();
      }
      else
      {
        cat =  String.Empty;
      }
      // Targets are required; the continuous and categorical inputs may be empty.
      if (ctn.Length == 0)
      {
        ShowErrorMessage(ErrorMessages.VARIABLES_NOT_SELECTED);
        return;
      }
      else
      {
        // Case weight and selection conditions are applied to the analysis before the data
        // selection parameters are assigned and Run is called.
        this.CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, this.Parameters.WeightVariable, this.Parameters.Specifications.UsePreviousVariableSelection);
        this.SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, this.Parameters.SelectionConditions, this.Parameters.Specifications.UsePreviousVariableSelection);
        SANNDataSelection dialog = (SANNDataSelection)analysis.Dialog;
        // The three groups are joined with '|': for example, ctn "1-2", ctr "3" and an empty cat
        // give "1-2|3|".
        string args_csv = String.Format("{0}|{1}|{2}", ctn, ctr, cat);
        AssignSANNDataSelectionParameters(dialog, this.Parameters.Specifications , args_csv);
        analysis.Run();

        // After the second Run the analysis must have reached one of the three strategy dialogs;
        // any other dialog ends execution with an error message.
        if (!(analysis.Dialog is SANNAutomaticNetworkSearch) && !(analysis.Dialog is SANNCustomNeuralNetwork) && !(analysis.Dialog is SANNSubsampling))
        {
          ModelBase.ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
          return; // analysis exited with an error, likely the user selected "Cancel" on the dialog
        }										

        // Parameters are assigned only for a strategy whose flag is set, and each cast expects
        // analysis.Dialog to be that strategy's dialog type.
        if(Parameters.Specifications.UseANSStrategy )
        {
            AssignSANNANSParameters((SANNAutomaticNetworkSearch) analysis.Dialog, this.Parameters.Specifications);
        }

        if(Parameters.Specifications.UseCNNStrategy )
        {
            AssignSANNCNNParameters((SANNCustomNeuralNetwork) analysis.Dialog, this.Parameters.Specifications);
        }

        if(Parameters.Specifications.UseSubsamplingStrategy )
        {
            AssignSANNSSParameters((SANNSubsampling) analysis.Dialog, this.Parameters.Specifications);
        }
        // The third Run moves the analysis on from the strategy stage; only a SANNResults dialog
        // allows execution to continue.
        analysis.Run();

        if (!(analysis.Dialog is SANNResults))
        {
            ModelBase.ShowErrorMessage(ErrorMessages.ANALYSIS_INTERRUPTED);
            return; // analysis exited with an error, likely the user selected "Cancel" on the dialog
        }
        // Result options are applied first, because the code generator and the downstream document
        // creator read the same SANNResults dialog afterwards.
        AssignSANNResultsParameters((SANNResults)analysis.Dialog, this.Parameters.Results, this.Parameters.Specifications, pResultsDocs);

        this.SANNCodeGenerator((SANNResults)analysis.Dialog, this.Parameters.Results, pThisNode, inputDescriptor, pResultsDocs, DataMiner);
        SANNDownStreamDocumentCreator((SANNResults)analysis.Dialog, ref ppOutputData, Parameters.OutputDocumentType, Parameters.Results);
        // Keeps the analysis object reachable until all calls on its dialog have finished.
        GC.KeepAlive(analysis); // Prevent analysis from being garbage collected until here.    
      }
    }
    #endregion

    #region IDMNode Members
    //The Placement property defines how your node appears in the Data Miner workspace
    public STATISTICADataMiner.DMNodePlacement Placement
    {
        // Places the node in the analysis group of the Data Miner workspace.
        get { return DMNodePlacement.scDMPlacementAnalysis; }
    }
    #endregion
  }
}
