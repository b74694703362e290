/*
 * Writes the selected columns of an upstream in-database query into a database table, either a
 * named persistent table or a temporary one, and passes a descriptor downstream. Variables and
 * Edit run the dialogs that choose columns and destination, and Edit asks before overwriting a
 * table whose destination settings changed. CheckVars is shared by Edit and ExecuteModelBase to
 * confirm that the stored names still resolve against the input. ExecuteModelBase validates the
 * settings, builds SQL through an IDataManagementQuery, then either recreates the table or appends
 * rows to it. Depending on the options it repoints the downstream query at that table and
 * materialises a spreadsheet. GenerateOutputDatasetStructure trims the structure shown downstream
 * to the chosen columns.
 */
using STATISTICA = global::STATISTICA;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.Model.InDBAnalytics;
using AlreRen.DataMinerNodes.Model.DataManagement.InDBDataManagement;
using System.Windows.Forms;


namespace AlreRen.DataMinerNodes.Model.DataManagement.InDBDataManagement
{
  [ComVisible(true)]
  [Guid("8cccdf22-7ea5-47e4-aa04-a70c3da45c35")]
  [ClassInterface(ClassInterfaceType.None)]
  public class InDBWriteToDatabaseNode : DataManagementModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.IInDBWriteToDatabaseModel
  {
    /// <summary>
    /// Typed view over the base's _Parameters; reading it throws if a different view model type was
    /// stored there.
    /// </summary>
    private AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabase Parameters
    {
      get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabase) this._Parameters; }
      set { this._Parameters = value; }
    }
    public override ViewModelMainBase NewParameters
    {
      get { return (new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabase()); }
    }

    /// <summary>
    /// The selected variables are kept both as a string and as a parsed list, and both are updated
    /// together when the dialog is confirmed.
    /// </summary>
    public void Variables(object sender, EventArgs e)
    {
      AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabaseSpec Specifications = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabaseSpec)((ViewModelEventArgs)e).Parameters;
      if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
      {
        global::STATISTICA.InputSpreadsheet InputSpreadsheet;
        try
        {
          bool bIsInDBDataWithSQLQuery = false;
          InputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsInDBDataWithSQLQuery);
        }
        catch (Exception) { InputSpreadsheet = null; }
        if (InputSpreadsheet == null)
        {
          ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
          return;
        }

        var windowHelper = new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender));
        System.IntPtr hwndDlg = windowHelper.Handle;

        object obj = null;
        // The stored keyword "ALL", compared case-insensitively, is passed to the dialog as "*";
        // any other value is passed unchanged.
        obj = string.Equals("ALL", Specifications.Variables, StringComparison.OrdinalIgnoreCase) ? "*" : Specifications.Variables;
        // The dialog allows zero up to all input variables; on cancel the specifications are left
        // as they were.
        if (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hwndDlg, base.FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_SELECTVARIABLES, 0, 0,
                    InputSpreadsheet.NumberOfVariables, ref obj))
        {
          Specifications.Variables = obj as string;
          Specifications.VariableList = this.VariablesStringToArray(Specifications.Variables);
        }
      }
      else
      {
        ModelBase.ShowErrorMessage(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS);
        return;
      }
    }
    public STATISTICADataMiner.DMNodePlacement Placement
    {
      get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementReport; }
    }
    public string CLSID
    {
      get { return "{8cccdf22-7ea5-47e4-aa04-a70c3da45c35}"; }
    }
    public override bool IsInDBNode()
    {
      return true;
    }
    public override bool HasOutputQuery
    {
      get { return true; }
    }
    /// <summary>
    /// A spreadsheet output is advertised only when the user asked for one; before parameters exist
    /// it reports false.
    /// </summary>
    public override bool HasOutputDataset
    {
      get {
        if (this.Parameters != null)
          return ((AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabaseSpec)this.Parameters.Specifications).CreateSpreadsheet;
        else
          return false;
          }
    }
    public STATISTICADataMiner.DMNodeType NodeType
    {
      get { return STATISTICADataMiner.DMNodeType.scDMAnalysisNode; }
    }
    public override int GetMaxNumberOfInputs(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
    {
      return 1;
    }

    /// <summary>
    /// Returns false only when the stored names fail to resolve to column indexes of input 1, and
    /// returns true when there are no parameters. A missing input structure raises a COMException
    /// that is not caught here.
    /// </summary>
    private bool CheckVars()
    {
      bool bStatus = true;
      if (this.Parameters != null)
      {
        AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabaseSpecifications Specifications = this.Parameters.Specifications;

        bool bIsInDBDataWithSQLQuery = false;
        global::STATISTICA.InputSpreadsheet InputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsInDBDataWithSQLQuery);
        if (InputSpreadsheet == null)
        {
          throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
        }
        try
        {
          int[] arrVars = this.VariableNamesToVariableIndexes(this.VariablesStringToArray(Specifications.Variables), InputSpreadsheet);
        }
        catch
        {
          bStatus = false;
        }
      }
      return bStatus;
    }

    protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
    {
      bChangesMade = false;
      bOutputDatasetChanged = false;

      AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabase storedParams = new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabase();
      AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabase newParams = new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabase();
      if (this.Parameters != null)
      {
        storedParams = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabase)Parameters.CreateCopy();

        // Names that no longer resolve are cleared in the copy, so the dialog opens with an empty
        // selection instead of stale names.
        if (!CheckVars())
        {
          storedParams.Specifications.Variables = "";
          storedParams.Specifications.VariableList = this.VariablesStringToArray(storedParams.Specifications.Variables);
        }
        storedParams.WireCommands(this);
        bool? bResult = null;
        DialogResult yesno = DialogResult.None;
        // Each pass builds a fresh view on the same storedParams. The loop repeats only when the
        // overwrite prompt is answered No, so the user returns to their pending edits.
        do
        {
          yesno = DialogResult.Yes;
          AlreRen.DataMinerNodes.View.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabase view = new View.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabase();
          view.DataContext = storedParams;
          try
          {
            bResult = view.ShowDialog(this.HWNDParent, this);
            newParams = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteToDatabase)view.DataContext;

          if (bResult != null && (bool)bResult)
          {
            if (newParams.Specifications.DestinationType == AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement.InDBWriteBackDestinationOptions.PersistentTable)
            {
              if (newParams.Specifications.OverwriteExistingTable && !string.IsNullOrEmpty(newParams.Specifications.DestinationTableName))
              {
                // The prompt appears only when a named persistent table would be overwritten and
                // the overwrite flag, destination type or table name differs from the saved
                // settings. Reopening and accepting unchanged settings therefore skips it.
                if ((newParams.Specifications.OverwriteExistingTable != this.Parameters.Specifications.OverwriteExistingTable) || 
                    (newParams.Specifications.DestinationType != this.Parameters.Specifications.DestinationType) || 
                    (newParams.Specifications.DestinationTableName != this.Parameters.Specifications.DestinationTableName))
                {
                  yesno = MessageBox.Show(Resource.INDBWRITETODATABASE_OVERWRITE_MESSAGE, Resource.INDBWRITETODATABASE_OVERWRITE_TITLE, MessageBoxButtons.YesNo);
                }
              }
            }
          }
          
          }
          catch (COMException ex)
          {
            // A COM error ends Edit without applying anything; the finally block still closes the
            // view.
            ShowErrorMessage(ex.Message);
            if (ex.ErrorCode == ComExceptionCodes.E_FAIL)
              view.Close();
            return;
          }
          finally
          {
            if (view != null)
            {
              view.Close();
            }
          }
        } while (yesno != DialogResult.Yes);
        // bResult holds the outcome of the last pass; newParams replaces the stored parameters
        // only when that pass was accepted.
        if (bResult.HasValue && (bool)bResult)
        {
          this.Parameters = newParams;
          bChangesMade = true;
          bOutputDatasetChanged = true;
        }
      }
      else
      {
        ModelBase.ShowErrorMessage(ErrorMessages.ERROR_UNABLETOPROCEED);
      }
    }

    public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
    {
      ppOutputData = null;
      // Input that is missing or not an array produces no output and no error.
      if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
      {
        return;
      }

      // Exactly one input is accepted. The element is read at the array's lower bound, so arrays
      // that do not start at zero also work, and all later changes go to the Clone result.
      if (((System.Array)inputDescriptorArray).Length != 1)
        throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS, ComExceptionCodes.E_FAIL);

      global::STATISTICA.InputDescriptor inputDescriptor = ((global::STATISTICA.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0))).Clone(System.Type.Missing, 0);
      // Checks run in a fixed order: a non-empty input query, a non-empty variable string, names
      // that resolve, a non-empty parsed list, and a table name when the destination is
      // persistent.
      if (string.IsNullOrEmpty(inputDescriptor.get_InDBAnalyticsInfo(true).Query))
        throw new COMException(ErrorMessages.ERROR_INPUTQUERY_EMPTY, ComExceptionCodes.E_FAIL);
      if (string.IsNullOrEmpty(Parameters.Specifications.Variables))
        throw new COMException(ErrorMessages.VARIABLES_NOT_SELECTED, ComExceptionCodes.E_FAIL);
      if (!CheckVars())
        throw new COMException(Resource.INDBWRITETODATABASE_MISSINGVARIABLESERROR, ComExceptionCodes.E_FAIL);
      Parameters.Specifications.VariableList = this.VariablesStringToArray(Parameters.Specifications.Variables);
      if (Parameters.Specifications.VariableList == null || Parameters.Specifications.VariableList.Length == 0)
        throw new COMException(ErrorMessages.VARIABLES_NOT_SELECTED, ComExceptionCodes.E_FAIL);
      if (Parameters.Specifications.DestinationType == InDBWriteBackDestinationOptions.PersistentTable && string.IsNullOrEmpty(Parameters.Specifications.DestinationTableName))
        throw new COMException(Resource.INDBWRITETODATABASE_NOTABLENAME, ComExceptionCodes.E_FAIL);

      IDataManagementQuery predictionFormulaMapper = new DataManagementQuery().CreateClass(inputDescriptor, this) as IDataManagementQuery;
      bool bCreateSpreasdSheet = false;
      string strDropQuery = string.Empty;
      string strInitQuery = string.Empty;
      string tableName = string.Empty;

      if (Parameters.Specifications.DestinationType == InDBWriteBackDestinationOptions.PersistentTable)
      {
        tableName = Parameters.Specifications.DestinationTableName;
      }
      else
      {
        // A temporary table gets a generated name, and its DROP statement is registered as
        // finalization SQL on the query helper.
        predictionFormulaMapper.CreateTempTable(out tableName);
        inputDescriptor.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).AddFinalizationSQL(predictionFormulaMapper.DropTable(tableName));
      }
      bCreateSpreasdSheet = false;
      // The table is treated as existing when the lookup query returns at least one row with a
      // non-empty first cell.
      strDropQuery = predictionFormulaMapper.CheckForTableName(tableName);
      global::STATISTICA.Spreadsheet aSpreadsheet = (global::STATISTICA.Spreadsheet)inputDescriptor.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).ExecuteQuery(strDropQuery,
                       true, 0, "");
      if (aSpreadsheet.Cases.Count > 0 && !string.IsNullOrEmpty(aSpreadsheet.get_Text(1,1)))
      {
        bCreateSpreasdSheet = true;
      }
      if (bCreateSpreasdSheet)
      {
        // An existing table is dropped and rebuilt when overwrite is on or it is temporary;
        // otherwise rows are appended. For example, an existing persistent table with overwrite
        // off gets InsertInto, while a missing one gets CreateTableFromSelect.
        if (Parameters.Specifications.OverwriteExistingTable || Parameters.Specifications.DestinationType == InDBWriteBackDestinationOptions.TempTable)
        {
          strDropQuery = predictionFormulaMapper.DropTable(tableName);
          inputDescriptor.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).ExecuteQuery(strDropQuery,
                            false, 0, "");
          bCreateSpreasdSheet = false;
        }
      }
      if (bCreateSpreasdSheet)
      {
        strInitQuery = predictionFormulaMapper.InsertInto(Parameters.Specifications.VariableList, tableName);
      }
      else
      {
        strInitQuery = predictionFormulaMapper.CreateTableFromSelect(Parameters.Specifications.VariableList, tableName); 
      }
      inputDescriptor.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).ExecuteQuery(strInitQuery,
                                    false, 0, "");

      // The original query is captured before it may be replaced, so the non-TableQuery
      // spreadsheet still reads the upstream data.
      string lCurrQuery = inputDescriptor.get_InDBAnalyticsInfo(true).Query;

      strInitQuery = predictionFormulaMapper.Select(Parameters.Specifications.VariableList, tableName);

      // With TableQuery output, downstream nodes read a SELECT of the chosen columns from the
      // written table instead of the original query.
      if (Parameters.Specifications.DownstreamOutput == InDBWriteBackOutputOptions.TableQuery)
      {
        inputDescriptor.get_InDBAnalyticsInfo(true).Query = strInitQuery;
      }
      
      ppOutputData = inputDescriptor;

      // The optional spreadsheet is fetched with at most MaxRows rows from whichever query the
      // output mode selects.
      if (Parameters.Specifications.CreateSpreadsheet)
      {
        if (Parameters.Specifications.DownstreamOutput == InDBWriteBackOutputOptions.TableQuery)
          ppOutputData.DataSource = (global::STATISTICA.InputSpreadsheet)inputDescriptor.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).
                                        ExecuteQuery(strInitQuery, true, Parameters.Specifications.MaxRows, "");
        else 
          ppOutputData.DataSource = (global::STATISTICA.InputSpreadsheet)inputDescriptor.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).
                                        ExecuteQuery(lCurrQuery, true, Parameters.Specifications.MaxRows, "");
      }
      else
        ppOutputData.DataSource = null;
    }
    
    /// <summary>
    /// In TableQuery mode, every column not in VariableList is removed from the Clone result; in
    /// the other mode the structure passes through unchanged.
    /// </summary>
    public override global::STATISTICA.InputDescriptor GenerateOutputDatasetStructure(STATISTICADataMiner.IDMNodeHelper dataMiner, STATISTICADataMiner.DataMinerNode thisNode, global::STATISTICA.InputDescriptor input, bool inputIsComplete)
    {
      global::STATISTICA.InputDescriptor inputDescriptor = input.Clone(System.Type.Missing, 0);
      if (Parameters.Specifications.DownstreamOutput == InDBWriteBackOutputOptions.TableQuery)
      {
        int iVarCount = ((global::STATISTICA.Spreadsheet)inputDescriptor.DataSource).Variables.Count;
        Array variableNames = (Array)((global::STATISTICA.Spreadsheet)inputDescriptor.DataSource).VariableNames;
        // Columns are scanned from last to first so deletions do not shift the positions still to
        // be visited. For example, with three columns where only the second is selected, column 3
        // is deleted and then column 1. The names array is read with the same 1-based position.
        for (int iVar = iVarCount; iVar >= 1; iVar--)
        {
          bool bFound = false;
          string lStr = (string)variableNames.GetValue(iVar);
          foreach (string lStr2 in Parameters.Specifications.VariableList)
          {
            if (lStr == lStr2)
            {
              bFound = true;
            }
          }
          if (!bFound)
          {
             ((global::STATISTICA.Spreadsheet)inputDescriptor.DataSource).DeleteVariables(iVar, iVar);
          }
          
        }
      }
      return inputDescriptor;
    }
  }
}
