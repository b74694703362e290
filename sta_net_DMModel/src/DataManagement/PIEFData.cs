/*
 * Fetches event-frame data. The query comes from the single upstream spreadsheet when the node has
 * an input, and otherwise from the settings string kept in its view model. EditParameters checks
 * an upstream query spreadsheet, turns it into a string and passes it with a from-upstream flag to
 * the application's get_PIEFSettings, clearing the stored string when upstream supplies the query.
 * Execute builds or reads the query spreadsheet, asks StatPIHelper for the data, sends the main
 * result downstream and adds the other result spreadsheets to the results collection. Those are
 * also added when the helper throws after collecting some. Log entries reach the debug log only
 * when an application is passed.
 */
using AlreRen.DataMinerNodes.ViewModel;
using STATISTICA;
using STATISTICADataMiner;
using StatPIHelper;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("c9e2a535-3d45-11d4-9ff4-00c04fa0d540")]
  [ComVisible(true)]
  public class PIEFData: DataManagementSTATISTICADialogBased, IModelUnitTesting, IDMNode
  {
    /// <summary>
    /// Views the base class's _Parameters field as the event-frame view model; the cast throws if
    /// that field holds a different non-null type.
    /// </summary>
    new private AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PIEFData Parameters
    {
      get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PIEFData)this._Parameters; }
      set { this._Parameters = value; }
    }
    private const Int32 NO_OF_VARS_SETTINGS = 7;
    private const Int32 NO_OF_CASES_SETTINGS = 1;
    private const string STR_PI_EF_NODE_RESULTSDOC = "STAT_PI_EF_NODE_RESULTSDOC";
    /// <summary>
    /// Returns a new, separate view model on every call.
    /// </summary>
    public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters { get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PIEFData(); } }
    public override void GetIcon(out DMIconType pType, out Object pvIcon)
    {
      pType = DMIconType.scDMIconTypeResource;
      // Same resource icon value as the PIAFData node.
      pvIcon = 8231;
    }
    public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAcquisition; } }
    /// <summary>
    /// Same value as the class's Guid attribute, in braced form.
    /// </summary>
    public string CLSID { get { return "{c9e2a535-3d45-11d4-9ff4-00c04fa0d540}"; } }

    public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
    {
      AddLogEntry("Entered PIEFData::GetMaxNumberOfInputs()", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
      return 1;
    }

    public override bool RequiresInput(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
    {
      AddLogEntry("Entered PIEFData::RequiresInput()", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
      // An input is required only once the helper counts an upstream data source; with none,
      // Execute uses the stored settings.
      if (DataMiner.GetInputDataSourceCount(pThisNode) == 0)
      {
        //No upstream doc.
        return false;
      }
      else
      {
        return true;
      }
    }

    public override void Edit(Int32 hwndParent, IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool bChangesMade, out bool bOutputDatasetChanged)
    {
      AddLogEntry("Entered PIEFData::Edit()", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
      // Goes straight to Edit2 and leaves Settings unchanged.
      Edit2(hwndParent, DataMiner, pThisNode, out bChangesMade, out bOutputDatasetChanged);
    }//<--method Edit()

    public override void EditParameters(Object val, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs args)
    {
      AddLogEntry("Entered PIEFData::EditParameters()", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
      // Works on the view model carried in args, not on this.Parameters.
      AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PIEFData lParams = args.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PIEFData;

      string lSettings = lParams.Specifications.Settings;
      string lValidatedOutputSettings = null;
      string lInitializationSettings = null;
      bool lIsSettingsFromUpstream = false;
      object lArbitrarySpreadsheet = null;

      //check for query spreadsheet upstream, unless it's the unit test.
      try
      {
        AddLogEntry("PIEFData::EditParameters(): query spreadsheet available upstream?", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
        // Any exception leaves lArbitrarySpreadsheet null, so editing goes on as if nothing were
        // upstream.
        lArbitrarySpreadsheet = this.SpreadsheetForEditFunction();
      }
      catch (Exception ex)
      {
        string lMessage = String.Format("Encountered exception while attempting to get spreadsheet for edit : {0}", ex.Message);
        AddLogEntry(lMessage, DebugLog.LogLevel.Error);
      }


      if (null != lArbitrarySpreadsheet)
      {
        AddLogEntry("PIEFData::EditParameters(): spreadsheet found upstream.", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
        StatPIHelper.StatPIHelper lPIHelper = new StatPIHelper.StatPIHelper(this.ThisNodePtr.Application);
        // There is no variable-count check here; acceptance of the upstream spreadsheet rests on
        // the helper's event-frame validation.
        lPIHelper.ValidateEFQuerySpreadsheet(lArbitrarySpreadsheet as _Spreadsheet);
        lValidatedOutputSettings = lPIHelper.SpreadsheetToString(lArbitrarySpreadsheet as _Spreadsheet);

        // If the conversion gives an empty string, lSettings keeps the view model's stored value.
        if (!String.IsNullOrEmpty(lValidatedOutputSettings))
        {
          AddLogEntry("PIEFData::EditParameters(): valid query spreadsheet available upstream.", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
          lIsSettingsFromUpstream = true;
          lSettings = lValidatedOutputSettings;
        }

        // Throws only when both the upstream conversion and the stored value are empty.
        if (String.IsNullOrEmpty(lSettings))
        {
          AddLogEntry("PIEFData::EditParameters(): could not extract valid settings from upstream document.", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
          throw new Exception(ErrorMessages.STR_PI_INVALID_QUERY);
        }

      }

      // Called on both paths; with the flag false, lSettings is the stored string, which may be
      // null.
      lInitializationSettings = this.ThisNodePtr.Application.get_PIEFSettings(lIsSettingsFromUpstream, lSettings);

      if (lIsSettingsFromUpstream)
      {
        AddLogEntry("PIEFData::EditParameters(): using settings from upstream document.", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
        // Clearing the stored string leaves the upstream document as the only source, which
        // Execute reads when the node has an input.
        lParams.Specifications.Settings = null;
      }
      else
      {
        // An empty result keeps the existing stored settings.
        if (!String.IsNullOrEmpty(lInitializationSettings))
        {
          AddLogEntry("PIEFData::EditParameters(): using stored settings.", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
          lParams.Specifications.Settings = lInitializationSettings;
        }
      }

    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void AddLogEntry(string sEntry, DebugLog.LogLevel logLevel = DebugLog.LogLevel.Error, _Application application = null)
    {
      DebugLog.DbgLog lLog = application?.DebugLog as DebugLog.DbgLog;
      if (lLog != null)
      {
        lLog.LogEntry(Process.GetCurrentProcess().Id, Thread.CurrentThread.GetHashCode(), logLevel, sEntry);
        Marshal.ReleaseComObject(lLog);
      }
    }

    public override void Execute(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
    {
      AddLogEntry("Entered PIEFData::Execute()", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
      _Spreadsheet lSettingsDoc = null;
      // Zero means the stored query string is used; any other count means upstream input 1
      // supplies the query spreadsheet.
      Int32 lRoundedNumberOfInputs = DataMiner.GetInputDataSourceCount(pThisNode); // 0 if EditPanel/Unit Test/Evaluation
      StatPIHelper.StatPIHelper lPIHelper = new StatPIHelper.StatPIHelper(pThisNode.Application);
      ppOutputData = null;

      if (0 == lRoundedNumberOfInputs)
      {
        AddLogEntry("PIEFData::Execute(): attempting to use settings stored in the node.", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
        if (String.IsNullOrEmpty(this.Parameters.Specifications.Settings))
        {
          AddLogEntry("PIEFData::Execute(): no upstream settings and no settings stored in the node.", DebugLog.LogLevel.Critical, pThisNode.Application);
          throw new Exception(ErrorMessages.STR_PI_NO_QUERY_ERROR);
        }
        // The stored string is rebuilt into an event-frame query spreadsheet.
        lSettingsDoc = lPIHelper.EventFrameQueryStringToSpreadsheet(this.Parameters.Specifications.Settings);
      }
      else
      {
        AddLogEntry("PIEFData::Execute(): attempting to use upstream document for settings.", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
        bool lIsComplete = false;
        InputDescriptor lInputDescriptor = DataMiner.GetInputDatasetStructure(pThisNode, 1, out lIsComplete);

        if (!lIsComplete)
        {
          AddLogEntry("PIEFData::Execute(): unable to acquire upstream spreadsheet for settings.", DebugLog.LogLevel.Critical, pThisNode.Application);
          // An incomplete upstream structure becomes a COM failure with E_FAIL.
          throw new COMException(ErrorMessages.ID_PIXX_ERRORMSG_NOEFQUERY, (Int32)ComExceptionCodes.E_FAIL);
        }
        lSettingsDoc = lInputDescriptor.DataSource as _Spreadsheet;

      }

      // The helper adds its extra result documents here; the main result comes back as the return
      // value.
      List<Object> lResultSpreadsheets = new List<object>();
      _Spreadsheet lResultSpreadsheet = null;
      try
      {
        AddLogEntry("PIEFData::Execute(): Attempting to get event frame data.", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
        lResultSpreadsheet = lPIHelper.GetEventFrameData(lSettingsDoc, lResultSpreadsheets, true);
      }
      catch (PIHelperException helperEx)
      {
        AddLogEntry("PIEFData::Execute(): Exception: " + helperEx.Message, DebugLog.LogLevel.Critical, pThisNode.Application);
        // Spreadsheets gathered before a PIHelperException are still published, then the exception
        // is rethrown with its stack; other exception types skip this.
        if (lResultSpreadsheets.Count > 0)
        {
          AddSpreadsheetsToDocCollection(lResultSpreadsheets, pResultsDocs, pThisNode.Application);
        }
        throw;
      }

      AddLogEntry("PIEFData::Execute(): Get results", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
      // The main result goes downstream first; the other documents are published after it.
      ppOutputData = GenerateDownstreamDoc(lResultSpreadsheet); //spits DMInterface and out-node doc
      AddSpreadsheetsToDocCollection(lResultSpreadsheets, pResultsDocs, pThisNode.Application);
    }

    private void AddSpreadsheetsToDocCollection(List<Object> docs, StaDocCollection targetCollection, _Application application)
    {
      AddLogEntry("Entered PIEFData::AddSpreadsheetsToDocCollection(): ", DebugLog.LogLevel.Debug_Informational, application);
      // Requires a non-null targetCollection whenever docs contains a spreadsheet, since each
      // spreadsheet is added to it.
      foreach (Object obj in docs)
      {
        // Entries that are not spreadsheets are logged and left out.
        if (!(obj is _Spreadsheet))
        {
          AddLogEntry($"PIEFData::AddSpreadsheetsToDocCollection(): Skipping [{obj.GetType()} : {obj.GetHashCode()}]", DebugLog.LogLevel.Debug_Informational, application);
          continue;
        }
        _Spreadsheet doc = obj as _Spreadsheet;
        AddLogEntry($"PIEFData::AddSpreadsheetsToDocCollection(): Adding [{doc.Name}]", DebugLog.LogLevel.Debug_Informational, application);
        targetCollection.Add(doc);
      }
    }

  }//<--Class PIEFData
}
