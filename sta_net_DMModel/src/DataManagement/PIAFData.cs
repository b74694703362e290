/*
 * Fetches asset-frame data. The query comes from the single upstream spreadsheet when the node has
 * an input, and otherwise from the settings string kept in the node's view model. Execute turns
 * that query into a spreadsheet, asks StatPIHelper for the data, sends the main result downstream
 * and adds the helper's other result spreadsheets to the results collection. EditParameters checks
 * an upstream query spreadsheet, turns it into a string and passes it to the application's
 * get_PIAFSettings together with a from-upstream flag. GetOutputDatasetStructure runs Execute once
 * when no cached output exists. Log entries reach the debug log only when an application is
 * passed.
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
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("c9e2affb-3d45-11d4-9ff4-00c04fa0d540")]
  [ComVisible(true)]
  public class PIAFData: DataManagementSTATISTICADialogBased, IModelUnitTesting, IDMNode
  {
    /// <summary>
    /// EditParameters accepts an upstream query spreadsheet for the dialog only when it has exactly
    /// this many variables; a spreadsheet with any other count, say 19, makes it throw the
    /// cannot-display error.
    /// </summary>
    private const Int32 NO_OF_VARIABLES_V1 = 16;
    private const Int32 NO_OF_VARIABLES_V2A = 19;
    private const Int32 NO_OF_VARIABLES_V2B = 20;
    private const Int32 QSS_ATTRIBUTETYPE_COL = 17;
    private const string PIPOINT_TOKEN = "PIPoint";
    private const string STR_PI_AF_NODE_RESULTSDOC = "STAT_PI_AF_NODE_RESULTSDOC";
    /// <summary>
    /// Views the base class's _Parameters field as this node's view-model type, so both names refer
    /// to one object; the cast throws if that field holds a different non-null type.
    /// </summary>
    new private AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PIAFData Parameters
    {
      get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PIAFData)this._Parameters; } set { this._Parameters = value; }
    }
    /// <summary>
    /// Returns a new, separate view model on every call.
    /// </summary>
    public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters { get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PIAFData(); } }
    public override void GetIcon(out DMIconType pType, out object pvIcon)
    {
      pType = DMIconType.scDMIconTypeResource;
      pvIcon = 8231;
    }
    public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAcquisition; } }
    /// <summary>
    /// Same value as the class's Guid attribute, in braced form.
    /// </summary>
    public string CLSID { get { return "{c9e2affb-3d45-11d4-9ff4-00c04fa0d540}"; } }

    public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
    {
      AddLogEntry("Entered PIAFData::GetMaxNumberOfInputs()", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
      // At most one upstream node, which Execute reads as input 1.
      return 1;
    }

    public override bool RequiresInput(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
    {
      AddLogEntry("Entered PIAFData::RequiresInput()", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
      // An input is required only once the helper already counts an upstream data source; with
      // none, the node runs from its stored settings.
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
      AddLogEntry("Entered PIAFData::Edit()", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);

      STATISTICADataMiner.DataMinerNodes lUpstreamDMNodes = null;
      // The parent lookup runs only when no settings are stored on entry, so lUpstreamDMNodes
      // stays null otherwise.
      if (String.IsNullOrEmpty(this.Parameters.Specifications.Settings))
      {
        AddLogEntry("PIAFData::Edit(): No settings on the node; checking upstream.", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
        try
        {
          lUpstreamDMNodes = pThisNode.get_ParentNodes(DMNodeType.scDMAllNodeTypes);
          // With exactly one parent, index 1 addresses it; the placeholder is set only if that
          // parent is a PIEFData node.
          if (lUpstreamDMNodes != null
            && 1 == lUpstreamDMNodes.Count
            && lUpstreamDMNodes[1].IDMNode is PIEFData)
          {
            // A non-empty placeholder, present only while Edit2 runs.
            this.Parameters.Specifications.Settings = @"*";
          }
        }
        catch (Exception ex)
        {
          string lMessage = String.Format("Encountered exception while attempting to edit parameters: {0}", ex.Message);
          AddLogEntry(lMessage, DebugLog.LogLevel.Error, pThisNode.Application);
        }
      }//<-- Is PIEFData attached upstream? check upstream node types

      Edit2(hwndParent, DataMiner, pThisNode, out bChangesMade, out bOutputDatasetChanged);

      // True only if the lookup above ran and found exactly one parent of any type; Settings is
      // then reset to empty after Edit2, whatever Edit2 left in it.
      if (lUpstreamDMNodes != null && 1 == lUpstreamDMNodes.Count)
      {
        this.Parameters.Specifications.Settings = @"";
      }
    }//<--method Edit()

    public override void EditParameters(Object val, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs args)
    {
      AddLogEntry("Entered PIAFData::EditParameters()", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
      // Works on the view model carried in args, not on this.Parameters.
      AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PIAFData lParams = args.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PIAFData;

      // Tells get_PIAFSettings whether lSettings holds the upstream query or the view model's own
      // stored string.
      bool lIsSettingsFromUpstream = false;
      string lSettings = lParams.Specifications.Settings;
      string lValidatedOutputSettings = null;
      string lInitializationSettings = null;
      object lArbitrarySpreadsheet = null;

      //check for query spreadsheet upstream, unless it's the unit test.
      try
      {
        AddLogEntry("PIAFData::EditParameters(): query spreadsheet available upstream?", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
        // Any exception leaves lArbitrarySpreadsheet null, so the method goes on as if nothing
        // were upstream.
        lArbitrarySpreadsheet = this.SpreadsheetForEditFunction();
      }
      catch(Exception ex)
      {
        string lMessage = String.Format("Encountered exception while attempting to get spreadsheet for edit : {0}", ex.Message, this.ThisNodePtr.Application);
        AddLogEntry(lMessage, DebugLog.LogLevel.Error);
      }

      if (null != lArbitrarySpreadsheet)
      {
        AddLogEntry("PIAFData::EditParameters(): spreadsheet found upstream.", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
        _Spreadsheet lSpreadsheet = lArbitrarySpreadsheet as _Spreadsheet;
        StatPIHelper.StatPIHelper lPIHelper = new StatPIHelper.StatPIHelper(this.ThisNodePtr.Application);

        AddLogEntry("PIAFData::EditParameters(): Is upstream document a valid query spreadsheet?", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
        lPIHelper.ValidateAFQuerySpreadsheet(lSpreadsheet);

        // The dialog can show only a spreadsheet that has exactly NO_OF_VARIABLES_V1 variables and
        // whose entries the helper reports as all AF elements.
        if (lSpreadsheet.NumberOfVariables != NO_OF_VARIABLES_V1
          || !lPIHelper.AllEntriesAreAFElements(lSpreadsheet))
        {
          //API user UI ERROR 010 cannot configure node input/output into UI
          AddLogEntry("PIAFData::EditParameters(): Upstream parameters cannot be displayed in UI", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
          throw new Exception(AlreRen.DataMinerNodes.Model.Support.Resource.STR_PI_AF_SETTINGSCANNOTBEDISPLAYED);
        }

        // If the conversion gives an empty string, lSettings keeps the view model's stored value.
        lValidatedOutputSettings = lPIHelper.SpreadsheetToString(lSpreadsheet);

        if (!String.IsNullOrEmpty(lValidatedOutputSettings))
        {
          AddLogEntry("PIAFData::EditParameters(): valid query spreadsheet available upstream.", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
          lIsSettingsFromUpstream = true;
          lSettings = lValidatedOutputSettings;
        }

        // Throws only when both the upstream conversion and the stored value are empty.
        if (String.IsNullOrEmpty(lSettings))
        {
          AddLogEntry("PIAFData::EditParameters(): could not extract valid settings from upstream document", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
          throw new Exception(ErrorMessages.STR_PI_INVALID_QUERY);
        }

      }

      // Called on both paths; on the stored-settings path lSettings may be null or empty.
      lInitializationSettings = this.ThisNodePtr.Application.get_PIAFSettings(lIsSettingsFromUpstream, lSettings);

      if (lIsSettingsFromUpstream)
      {
        AddLogEntry("PIAFData::EditParameters(): using settings from upstream document.", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);
        // Clearing the stored string leaves the upstream document as the only query source, which
        // Execute reads whenever the node has an input.
        lParams.Specifications.Settings = null;
      }
      else
      {
        // An empty result leaves the existing stored settings untouched.
        if (!String.IsNullOrEmpty(lInitializationSettings))
        {
          AddLogEntry("PIAFData::EditParameters(): using stored settings.", DebugLog.LogLevel.Debug_Informational, this.ThisNodePtr.Application);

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

    //Execute method using DM2 ifaces
    public void Execute(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
    {
      AddLogEntry("Entered PIAFData::Execute()", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
      _Spreadsheet lSettingsDoc = null;
      // This count picks the query source: zero means the stored string, and any other count means
      // upstream input 1.
      Int32 lRoundedNumberOfInputs = DataMiner.GetInputDataSourceCount(pThisNode); // 0 if EditPanel/Unit Test/Evaluation
      StatPIHelper.StatPIHelper lPIHelper = new StatPIHelper.StatPIHelper(pThisNode.Application);
      ppOutputData = null;

      if (0 == lRoundedNumberOfInputs)
      {
        AddLogEntry("PIAFData::Execute(): attempting to use settings stored in the node.", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
        if (String.IsNullOrEmpty(this.Parameters.Specifications.Settings))
        {
          AddLogEntry("PIAFData::Execute(): no upstream settings and no settings stored in the node.", DebugLog.LogLevel.Critical, pThisNode.Application);
          throw new Exception(ErrorMessages.STR_PI_NO_QUERY_ERROR);
        }
        // The stored query string is rebuilt into a query spreadsheet for the helper.
        lSettingsDoc = lPIHelper.AssetFrameQueryStringToSpreadsheet(this.Parameters.Specifications.Settings);

      }
      else
      {
        AddLogEntry("PIAFData::Execute(): attempting to use upstream document for settings.", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
        bool lIsComplete = false;
        InputDescriptor lInputDescriptor = DataMiner.GetInputDatasetStructure(pThisNode, 1, out lIsComplete);

        if (!lIsComplete)
        {
          AddLogEntry("PIAFData::Execute(): unable to acquire upstream spreadsheet for settings.", DebugLog.LogLevel.Critical, pThisNode.Application);
          // An incomplete upstream structure is reported as a COM failure with E_FAIL.
          throw new COMException(ErrorMessages.ID_PIXX_ERRORMSG_NOAFQUERY, (Int32)ComExceptionCodes.E_FAIL);
        }
        lSettingsDoc = lInputDescriptor.DataSource as _Spreadsheet;
      }

      // The helper fills this list with the extra result documents, separate from the main result
      // it returns.
      List<Object> lResultSpreadsheets = new List<object>();
      _Spreadsheet lResultSpreadsheet = null;
      try
      {
        AddLogEntry("PIAFData::Execute(): Attempting to get attribute/tag data.", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
        lResultSpreadsheet = lPIHelper.GetAssetFrameData(lSettingsDoc, lResultSpreadsheets);
      }
      catch (PIHelperException helperEx)
      {
        AddLogEntry("PIAFData::Execute(): Exception: " + helperEx.Message, DebugLog.LogLevel.Critical, pThisNode.Application);
        // Spreadsheets collected before a PIHelperException are still published; other exception
        // types skip this step.
        if (lResultSpreadsheets.Count > 0)
        {
          AddSpreadsheetsToDocCollection(lResultSpreadsheets, pResultsDocs, pThisNode.Application);
        }
        // Rethrows with the original stack after the partial results are published.
        throw;
      }

      AddLogEntry("PIAFData::Execute(): Get results", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
      // Only the main result goes downstream; the collected documents are published afterwards.
      ppOutputData = GenerateDownstreamDoc(lResultSpreadsheet); //spits DMInterface and out-node doc
      AddSpreadsheetsToDocCollection(lResultSpreadsheets, pResultsDocs, pThisNode.Application);
    }

    private void AddSpreadsheetsToDocCollection(List<Object> docs, StaDocCollection targetCollection, _Application application)
    {
      AddLogEntry("Entered PIAFData::AddSpreadsheetsToDocCollection(): ", DebugLog.LogLevel.Debug_Informational, application);
      // A null collection, as passed by GetOutputDatasetStructure, means nothing is published.
      if (null == targetCollection)
      {
        return;
      }
      foreach (Object obj in docs)
      {
        // Entries that are not spreadsheets are logged and skipped.
        if (!(obj is _Spreadsheet))
        {
          AddLogEntry($"PIAFData::AddSpreadsheetsToDocCollection(): Skipping [{obj.GetType()} : {obj.GetHashCode()}]", DebugLog.LogLevel.Debug_Informational, application);
          continue;
        }
        _Spreadsheet doc = obj as _Spreadsheet;
        AddLogEntry($"PIAFData::AddSpreadsheetsToDocCollection(): Adding [{doc.Name}]", DebugLog.LogLevel.Debug_Informational, application);
        targetCollection.Add(doc);
      }
    }

    public InputDescriptor GetOutputDatasetStructure(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool pbIsComplete)
    {
      AddLogEntry("Entered PIAFData::GetOutputDatasetStructure(): ", DebugLog.LogLevel.Debug_Informational, pThisNode.Application);
      InputDescriptor lInputDescriptor = null;

      // With no cached output, the node executes once to build the structure, passing null for the
      // results collection. Result documents are not added to any collection in that run.
      if (null == pThisNode.InputDescriptor || null == ((_InputDescriptor)pThisNode.InputDescriptor).DataSource)
      {
        pbIsComplete = false;
        //run with dummy data but indicate incomplete triggers edit panel refresh on first input selection to node
        this.Parameters.Specifications.IsComplete = false;
        Execute(DataMiner, pThisNode, null, null, out lInputDescriptor);
        // Restored only if Execute returns; when Execute throws, IsComplete stays false because
        // nothing resets it.
        this.Parameters.Specifications.IsComplete = true;
      }
      else
      {
        pbIsComplete = true;
        lInputDescriptor = pThisNode.InputDescriptor;
      }

      return lInputDescriptor;
    }

  }//<--Class PIAFData
}
