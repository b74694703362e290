using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;

using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;
using TalreRix;
using STATISTICA;
using STATISTICADataMiner;

namespace AlreRen.DataMinerNodes.Model
{
  /// <summary>
  /// Data Miner Node Model class for the Load Model node; where you can manage existing 
  /// models or deploy new models.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a384-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class RunWorkflows : ModelBase, IModelUnitTesting, IDMNode, ViewModel.IRunWorkflowsEvents
  {
    private const string strUnknownCluster = "Unknown cluster";
    private const string strmsg = "msg";
    private const string strNotRunning = "Not Running";
    private const string strRunning = "Running";
    private const string strOK = "OK";
    private const string strReportStatusAsErrors = "Report status as errors";

    /// <summary>
    /// Reference to the import dialog host element
    /// </summary>
    private AlreRen.DataMinerNodes.View.ImportDataHost host = null;

    /// <summary>
    /// The collection used to update the import dialog
    /// </summary>
    private COLLECTIONLib.IXCollection objCollection = null;

    /// <summary>
    /// The temp file path to the 1000 lines of SBDA output file
    /// </summary>
    private string strTempFilePath = null;

    #region Public methods

    /// <summary>
    /// Extern static function to clean the memory previously used to obatain 
    /// the preview data from the imported file.
    /// </summary>
    [DllImport("stl_tab.dll")]
    public static extern void FreeImportDlgCloseFile();

    /// <summary>
    /// Extern static function that calls the update function on the control hosted in the window.
    /// </summary>
    /// <param name="hwndparent">parent window handle</param>
    [DllImport("stl_tab.dll")]
    public static extern void FreeImportDlgUpdate(IntPtr hwndparent);

    /// <summary>
    /// Returns a boolean when the model generates an output dataset
    /// </summary>
    public virtual bool HasOutputDataset
    {
      get { return true; }
    }

    #endregion Public methods

    /// <summary>
    /// Parameterrs for this workflow
    /// </summary>
    private AlreRen.DataMinerNodes.ViewModel.RunWorkflows Parameters
    {
      get { return (AlreRen.DataMinerNodes.ViewModel.RunWorkflows)_Parameters; }
      set { _Parameters = value; }
    }

    /// <summary>
    /// Clears the output import settings and the cached preview shown in the downstream tab
    /// </summary>
    /// <param name="parameters">The workflow specifications</param>
    public void RefreshDownstreamTab(AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs parameters)
    {
      if (parameters != null)
      {
        // Clears the field before the dialog refresh so that UpdateImportDlg makes a fresh empty
        // temp file. The old file is deleted only once the dialog no longer uses it.
        string oldTempFile = strTempFilePath;
        strTempFilePath = null;
        parameters.SBDANodeOutputSettings.Specifications = new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.ImportDataSpecifications();
        UpdateImportDlg(parameters, false);
        DeleteFile(oldTempFile);
      }
    }

    /// <summary>
    /// Get a new instance of the parameters for this node.  Important when a new icon is placed onto the workspace.
    /// </summary>
    public override ViewModel.ViewModelMainBase NewParameters
    {
      get
      {
        //
        // If there are existing parameters, the client is requesting a new instance 
        // created via the new oeprator.
        //
        if (Parameters != null)
        {
           //
          // Refresh the downstream tab with no connection
          //
          RefreshDownstreamTab(Parameters.Specifications);
        }
         //
        // Create a new instance
        //
        return new ViewModel.RunWorkflows();
      }
    }

    #region IDMNode Members
    /// <summary>
    /// Interface method that returns the GUID of the DM API node being used.
    /// </summary>
    public string CLSID
    {
      get { return "{c9e2a384-3d45-11d4-9ff4-00c04fa0d540}"; }
    }
    #endregion

    #region IDMNode Members (continued)

    /// <summary>
    /// Return the node type as a data importer.
    /// </summary>
    public DMNodeType NodeType
    {
      get { return DMNodeType.scDMAnalysisNode; }
    }

    /// <summary>
    /// Indicates the maximum number of input connections to this node.
    /// </summary>
    /// <param name="DataMiner">DM helper class instance</param>
    /// <param name="pThisNode">Node instance</param>
    public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
    {
      // A data importer takes no inputs, so none can be connected.
      return 0;
    }

    /// <summary>
    /// Strictly for customizing the DM canvas icon.
    /// </summary>
    /// <param name="iconType">Type of icon on canvas (blob, bitmap)</param>
    /// <param name="pvIcon">Icon OBJECT</param>
    public override void GetIcon(out DMIconType pType, out object pvIcon)
    {
      pType = DMIconType.scDMIconTypeResource;
      pvIcon = 61154;
    }

    /// <summary>
    /// Returns the docking location of the node on the DM canvas; 
    /// certain nodes are only permitted to have inbound or outbound connections, 
    /// but not both, such as Data Importers and Data Exporters.
    /// </summary>
    public DMNodePlacement Placement
    {
      get { return DMNodePlacement.scDMPlacementAnalysis; }
    }

    #endregion

    #region Paramters events

    /// <summary>
    /// Parameters event sink for when the user wishes to set download preview data, etc
    /// </summary>
    /// <param name="Parameters">The Export Parameters</param>
    public void UpdateImportDlg(AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs parameters, bool bDownloadPreview)
    {
      if (parameters != null && host != null)
      {
        Window w = null;
        Cursor oldCursor = null;
        bool bUsedAtMostRecent = false;
        w = FindParent<Window>(host);
        if (w != null)
        {
          oldCursor = w.Cursor;
          w.Cursor = Cursors.Wait;
        }
        string oldTempFile = strTempFilePath;

        #region update preview
        if (bDownloadPreview)
        {
          strTempFilePath = parameters.PreviewThousandCasesOfSelectedSink();
        }
        // When no preview was downloaded, an empty temp file gives the dialog a real path to open.
        // The flag then makes SBDAResPath show "---", so the dialog never names a sink whose data
        // it is not showing.
        if (string.IsNullOrEmpty(strTempFilePath))
        {
          strTempFilePath = Path.GetTempFileName();
          bUsedAtMostRecent = true;
        }
        objCollection = new COLLECTIONLib.Collection();
        objCollection.Add(strTempFilePath, "FilePath");
        if (parameters.SinkSourceSelectedItem != null && !bUsedAtMostRecent)
        {
          objCollection.Add(parameters.SinkSourceSelectedItem, "SBDAResPath");
        }
        else
        {
          objCollection.Add("---", "SBDAResPath");
        }
        #endregion

        // The collection goes to the native dialog by ref, so the call may hand back a different
        // object. The read-back below uses oldCollection for that reason, not objCollection.
        object oldCollection = objCollection;
        AlreRen.DataMinerNodes.ViewModel.Support.TextImportPInvoke.FreeImportDlgData(IntPtr.Zero, ref oldCollection);
        FreeImportDlgUpdate(host.m_hwnd);

        #region update sbda output settings from dialog
        //
        // BUG 36051
        // We need to collect the changes made to the data previw dialog
        // and update node settings
        // 
        LoadBackSBDAOutputSettingsFromDilaog(parameters, oldCollection);
        #endregion

        // The old temp file is deleted only after the dialog has been pointed at the new path, so
        // the dialog never refers to a file that is already gone.
        if (oldTempFile != null)
        {
          DeleteFile(oldTempFile);
        }
        if (w != null)
        {
          w.Cursor = oldCursor;
        }
      }
    }

    /// <summary>
    /// Parameters event sink for when the user wishes to "Configure output"
    /// </summary>
    /// <param name="Parameters">The Export Parameters</param>
    public void Parameters_event_ConfigureOutput(Object sender, EventArgs e)
    {
      var parameters = (AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs)((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters;
      if (parameters != null)
      {
        UpdateImportDlg(parameters, true);
      }
    }

    /// <summary>
    /// Parameters event sink for when the user wishes to "Get a list of servers"
    /// </summary>
    /// <param name="sender">the sendder</param>
    /// <param name="e">parameters for this event</param>
    public void Parameters_event_GetServer(Object sender, EventArgs e)
    {
      var parameters = (AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs)((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters;
      Cursor oldCursor = null;
      UserControl uctrl = null;
      if (sender != null && sender is System.Windows.FrameworkElement)
      {
        uctrl = FindParent<UserControl>(sender as System.Windows.FrameworkElement);
        oldCursor = uctrl.Cursor;
        uctrl.Cursor = Cursors.Wait;
      }
      try
      {
        SBDAServers sbdServers = AlreRen.DataMinerNodes.ViewModel.Support.SBDASupport.GetSBDAServers();
        List<ServerInfo> listSbdaServers = null;

        //
        // Fill up the server list 
        // ignore the offline servers

        foreach (SBDAServer sbdaServer in sbdServers)
        {
          ServerInfo serverInfo = new ServerInfo();
          serverInfo.Name = sbdaServer.Name;
          serverInfo.URL = sbdaServer.url;
          serverInfo.ServerID = sbdaServer.ID;
          if (listSbdaServers == null)
          {
            listSbdaServers = new List<ServerInfo>();
          }
          listSbdaServers.Add(serverInfo);
        }

        if (listSbdaServers != null)
        {
          var currentSelectedServer = parameters.GetSelectedServer;
          parameters.Servers_List = new ObservableCollection<ServerInfo>(listSbdaServers.ToList<ServerInfo>());
          parameters.DateServersRefreshed = DateTime.Now.ToString();

          //
          // Attempt to select the server that was selected when the node was saved
          // (if no longer in the list, select Please Select, otherwise select 
          // the selected server).  Only do this on reconnection
          //

          if (string.IsNullOrEmpty(currentSelectedServer.Name) && currentSelectedServer.ServerID == -1)
          {
            parameters.Servers_SelectedIndex = 0;
          }
          else
          {
            //
            // Iterate through the servers list to get the index of a server whose ID
            // matches that of the selected server (if one exists)
            //
            int serverInListIndex = -1;
            int index = 0;
            // sbdServers is walked in the same order the list was built, so the index lines up. If
            // several servers match, the last one wins. With no match the selected index is left
            // unchanged.
            foreach (SBDAServer sbdaServer in sbdServers)
            {
              if (currentSelectedServer.ServerID == sbdaServer.ID)
              {
                serverInListIndex = index;
              }
              index++;
            }
            if (serverInListIndex != -1)
            {
              parameters.Servers_SelectedIndex = serverInListIndex;
            }
          }
        }
        return;
      }
      catch
      {
        //
        // Server error warning
        //
        ShowErrorMessage(Model.Support.Resource.ID_SBDA_ENTERPRISESBDAERRORS);
        return;
      }
      finally
      {
        if (uctrl != null)
        {
          uctrl.Cursor = oldCursor;
        }
      }
    }

    /// <summary>
    /// Gets a list of models
    /// </summary>
    /// <param name="parameters">The workflow specifications</param>
    /// <param name="kitobj">Kitenga object</param>
    public void GetModels(AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs parameters, ref AlreRen.DataMinerNodes.ViewModel.Kitenga kitobj)
    {
      if (parameters != null && kitobj != null)
      {
        //
        // Bug 37390: Can't notice when a model has been removed on the fly 
        //
        int oldSelectedIndex = (int)parameters.Models_SelectedIndex;
        parameters.Models_List = kitobj.GetModels();
        if (parameters.Models_List != null)
        {
          if (parameters.Models_List.Count == 0)
          {
            //
            // If list if empty, report that there are no models to be listed
            //
            ShowErrorMessage(Model.Support.Resource.ID_SBDA_NOMODELSONSERVER);
          }
          else
          {
            //
            // Bug 36313 : Node does not remember the past model selected
            // Set the index of the selected item to oldSelectedIndex if there is one
            //
            if (oldSelectedIndex >= 0 && parameters.Models_List.Count > oldSelectedIndex)
            {
              parameters.Models_SelectedIndex = oldSelectedIndex;
            }
            else
            {
              parameters.Models_SelectedIndex = 0;
            }
            parameters.DateModelsRefreshed = DateTime.Now.ToString();
          }
        }
      }
    }

    /// <summary>
    /// Parameters event sink for when the user wishes to "Get lists of models"
    /// </summary>
    /// <param name="Parameters">The Export Parameters</param>
    public void Parameters_event_GetModels(Object sender, EventArgs e)
    {
      var parameters = (AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs)((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters;
      Cursor oldCursor = null;
      UserControl uctrl = null;
      Window win = null;

      if (sender != null && sender is System.Windows.FrameworkElement)
      {
        uctrl = FindParent<UserControl>(sender as System.Windows.FrameworkElement);
        if (uctrl != null)
        {
          oldCursor = uctrl.Cursor;
          uctrl.Cursor = Cursors.Wait;
        }
      }
      else if (host != null)
      {
        win = FindParent<Window>(host);
        if (win != null)
        {
          oldCursor = win.Cursor;
          win.Cursor = Cursors.Wait;
        }
      }


      string strErrors = null;
      bool bUseExistingConnection = true;
      // Reuses the existing connection, while the other handlers reconnect each time.
      var kitobj = parameters.AuthenticateAndCreateKitengaObject(out strErrors, bUseExistingConnection);
      if (strErrors == null)
      {
        //
        // Trigger Galaxy Loads on the following conditions
        // 1. Get Server button is chosen (no fsource)
        //
        // Not triggered on 1. selection of alternate servers at runtime
        // or 2. option selection 
        //

        if (sender == null)
        {
          GetClusters(parameters, ref kitobj);
        }
        GetModels(parameters, ref kitobj);
      }
      else
      {
        //
        // Error in starting the process
        // Attempt to clear the cached preview
        // 
        if (!string.IsNullOrEmpty(strTempFilePath))
        {
          RefreshDownstreamTab(parameters);
        }
        ShowErrorMessage(strErrors);
      }
      if (uctrl != null)
      {
        uctrl.Cursor = oldCursor;
      }
      else if (win != null)
      {
        win.Cursor = oldCursor;
      }
    }

    /// <summary>
    /// Parameters event sink for when the user wishes to "Get Job Status"
    /// </summary>
    /// <param name="Parameters">The Export Parameters</param>
    public void Parameters_event_GetJobStatus(Object sender, EventArgs e)
    {
      var parameters = (AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs)((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters;
      string strErrors = null;

      //
      // Authenticate 
      //
      var kitobj = parameters.AuthenticateAndCreateKitengaObject(out strErrors, false);
      if (strErrors == null)
      {
        //
        // Authenticated OK
        //
        string strJobID = "";
        string strStatus = kitobj.GetModelRunStatus(ref strJobID);
        if (!string.IsNullOrEmpty(strStatus))
        {
          var nodex = XMLParser.GetNodeValue(strStatus, strmsg);
          if (nodex.Count >= 1)
          {
            if (nodex[0].Contains(strUnknownCluster))
            {
              ModelBase.ShowErrorMessage(Model.Support.Resource.ID_SBDA_CLUSTERUNKNOWN);
            }
            else
            {
              ModelBase.ShowErrorMessage(nodex[0]);
            }
          }
        }
        else
        {
          //
          // Set the status of the model run status at the server
          //
          parameters.ModelStatus = strJobID;
        }
      }
      else
      {
        ModelBase.ShowErrorMessage(strErrors);
      }
    }

    /// <summary>
    /// Parameters event sink for when the user wishes to "Get Sink Status"
    /// </summary>
    /// <param name="Parameters">The Export Parameters</param>
    public void Parameters_event_GetSinkStatus(Object sender, EventArgs e)
    {
      var parameters = (AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs)((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters;
      string strErrors = null;

      //
      // Authenticate 
      //
      var kitobj = parameters.AuthenticateAndCreateKitengaObject(out strErrors, false);
      if (strErrors == null)
      {
        bool fileExists = false;
        string strdate = "";
        string strStatus = string.Empty;
        if (string.IsNullOrEmpty(parameters.GetSelectedSinkURI()))
        {
          strStatus = Model.Support.Resource.ID_SBDA_SELECTEDMODELHASNOSINKS;
        }
        else
        {
          kitobj.CheckIfFileExistsOnServer(parameters.GetSelectedSinkURI(), out fileExists, out strdate, out strErrors, false);
          if (strErrors == null)
          {
            if (fileExists)
            {
              // The server's date is Unix time in text form. Convert.ToInt64 throws if it is not a
              // number.
              DateTime dateLWT = Kitenga.ConvertUnixTimeToDateTime(Convert.ToInt64(strdate));
              strStatus = string.Format(Model.Support.Resource.ID_SBDA_SELECTEDSINKEXISTSONSERVER,
                dateLWT);
            }
            else
            {
              strStatus = Model.Support.Resource.ID_SBDA_SELECTEDSINKDOESNOTEXISTONSERVER;
            }
          }
          else
          {
            //
            // The cluster name may have been "Reset" by the SelectedModelHasBeenResetByUser flag
            //
            if (strErrors == strUnknownCluster)
            {
              strErrors += " : " + parameters.SelectedClusterName;
            }

            //
            // An error occurred, log the error string as the status string
            //
            strStatus = strErrors;
          }
          // Every checked sink also gets the time of the check.
          strStatus += "\n" + string.Format(Model.Support.Resource.ID_SBDA_SINKSTATUSLASTCHECKED,
             DateTime.Now.ToString());
        }
        //
        // Set the status of the model as either ID_SBDA_SELECTEDMODELHASNOSINKS 
        // or ID_SBDA_SELECTEDSINKEXISTSONSERVER or ID_SBDA_SELECTEDSINKDOESNOTEXISTONSERVER
        // or the eeror
        //
        parameters.SinkStatus = strStatus;
      }
      else
      {
        ModelBase.ShowErrorMessage(strErrors);
      }
    }

    /// <summary>
    /// Gets a list of available clusters that the server in question can deploy the model
    /// </summary>
    /// <param name="parameters">The workflow specifications</param>
    /// <param name="kitobj">Kitenga object</param>
    public void GetClusters(AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs parameters, ref AlreRen.DataMinerNodes.ViewModel.Kitenga kitobj)
    {
      if (parameters != null && kitobj != null)
      {
        //
        // Bug 37390: Can't notice when a model has been removed on the fly 
        //
        int oldSelectedIndex = (int)parameters.Clusters_SelectedIndex;
        parameters.Clusters_List = kitobj.GetAvailableClustersList();
        if (oldSelectedIndex >= 0 && parameters.Clusters_List.Count > oldSelectedIndex)
        {
          parameters.Clusters_SelectedIndex = oldSelectedIndex;
        }
        else
        {
          parameters.Clusters_SelectedIndex = 0;
        }
        parameters.DateClustersRefreshed = DateTime.Now.ToString();
      }
    }

    /// <summary>
    /// Parameters event sink for when the user wishes to "Get lists of clusters"
    /// </summary>
    /// <param name="Parameters">The Export Parameters</param>
    public void Parameters_event_GetClusters(Object sender, EventArgs e)
    {
      var parameters = (AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs)((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters;
      string strErrors = null;
      bool bUseExistingConnection = false;

      //
      // Authenticate 
      //
      var kitobj = parameters.AuthenticateAndCreateKitengaObject(out strErrors, bUseExistingConnection);
      if (strErrors == null)
      {
        //
        // Authenticated OK
        //

        GetClusters(parameters, ref kitobj);
      }
      else
      {
        ModelBase.ShowErrorMessage(strErrors);
      }
    }

    public void WarnAndRunKitengaModel(ref AlreRen.DataMinerNodes.ViewModel.Kitenga kitobj,
      ref AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs parameters,
      out string strErrors, out List<string> jobDetails, List<string> Status)
    {
      strErrors = null;
      jobDetails = null;
      if (Status == null)
      {
        Status = new List<string>();
      }
      // Defaults to OK, so when no sinks exist the job starts with no prompt.
      MessageBoxResult OkToDelete = System.Windows.MessageBoxResult.OK;
      string sinkNamesWhichExists = string.Empty;
      if (parameters.SelectedRunOption == ViewModel.RunWorkflowsSpecifications.RunModelOption.AsyncTask)
      {
        sinkNamesWhichExists = kitobj.GetAllSinkNames(ref strErrors);
        if (!string.IsNullOrEmpty(sinkNamesWhichExists))
        {
          //
          // Warn about sink file deletion only in the case of run new job and not 
          // term current run + run new job
          // 
          OkToDelete = MessageBoxOKCANCEL(string.Format(
              Model.Support.Resource.ID_SBDA_FILEPATHSEXISTS,
              "\r\n\r\n", sinkNamesWhichExists, "\r\n\r\n"));
        }
        else if (null != strErrors && strErrors == strUnknownCluster)
        {
          //
          // The cluster name may have been "Reset" by the SelectedModelHasBeenResetByUser flag
          //

          strErrors += " : " + parameters.SelectedClusterName;
          // No is neither OK nor Cancel. The method then runs nothing and leaves strErrors holding
          // the cluster message.
          OkToDelete = MessageBoxResult.No;
        }
      }
      else if (parameters.WarnaboutSinkDeletion || parameters.RunAsStatisticaServerTask)
      {
        sinkNamesWhichExists = kitobj.GetAllSinkNames(ref strErrors);
        if (!string.IsNullOrEmpty(sinkNamesWhichExists))
        {
          // Server tasks only log the overwritten sinks to Status. Interactive runs ask the user
          // before existing sinks are replaced.
          string errormsg = parameters.RunAsStatisticaServerTask
            ? string.Format(Model.Support.Resource.ID_SBDA_FILESERASED,
           "\r\n", sinkNamesWhichExists)
            : string.Format(
            Model.Support.Resource.ID_SBDA_FILEPATHSEXISTS,
              "\r\n\r\n", sinkNamesWhichExists, "\r\n\r\n");
          if (parameters.RunAsStatisticaServerTask)
          {
            Status.Add(errormsg);
          }
          else
          {
            //
            // On normal runs, gather the user's consent for deleting the existing
            // sink
            //
            OkToDelete = MessageBoxOKCANCEL(errormsg);
          }
        }
        else if (null != strErrors && strErrors == strUnknownCluster)
        {
          //
          // The cluster name may have been "Reset" by the SelectedModelHasBeenResetByUser flag
          //

          strErrors += " : " + parameters.SelectedClusterName;
          OkToDelete = MessageBoxResult.No;
        }
      }

      if (OkToDelete == System.Windows.MessageBoxResult.OK)
      {
        //
        // When A new job or reconnect is chosen, reset the status of k the parameters object
        // (such that it does not match the Job ID of the parameters object).  This causes the next
        // reconnection to do a fresh CreateModel rather a ReconnectToModel
        //
        if (parameters.SelectedRunOption == ViewModel.RunWorkflowsSpecifications.RunModelOption.AsyncTask
          || parameters.SelectedRunOption == ViewModel.RunWorkflowsSpecifications.RunModelOption.ReconnectToAsynchronousJob)
        {
          // Clearing the running ID makes RunModel create a new job instead of reconnecting to the
          // one that was tracked.
          kitobj.ResetCurrentRunningModelID();
        }

        //
        // Start a new job
        //
        strErrors = null;
        bool bIsModelCancelled = false;
        string status = kitobj.RunModel(true, parameters.PollingTime,
          parameters.SelectedRunOption, this.ThisNodePtr.Application, ref jobDetails,
          ref strErrors, ref bIsModelCancelled, parameters.RunAsStatisticaServerTask, true);
        if (status != null)
        {
          if (bIsModelCancelled == false)
          {
            if (parameters.IsSynchronousRun || parameters.SelectedRunOption ==
              ViewModel.RunWorkflowsSpecifications.RunModelOption.ReconnectToAsynchronousJob)
            {
              //
              // Synchronous job started
              //

              try
              {
                string strcompliant = Kitenga.GetStatus(status);
                // When the server reports ERROR, its response message is shown instead. strErrors
                // becomes the report-as-errors marker, so the summary shows only the server's
                // text.
                if (strErrors == "ERROR")
                {
                  if (strcompliant == strErrors)
                  {
                    strcompliant = kitobj.GetResponseMessage(status);
                    strErrors = strReportStatusAsErrors;
                  }
                }
                if (!string.IsNullOrEmpty(strcompliant))
                {
                  Status.Add(strcompliant);
                }
              }
              catch
              {
                if (strErrors == null)
                {
                  strErrors = status;
                }
              }
            }
            else
            {
              //
              // Asynchronous job started
              //
              if (strErrors == null)
              {
                // An asynchronous start returns right away, with the status string as the only
                // Status entry.
                Status.Add(status);
                return;
              }
            }

          }
          else
          {
            strErrors = Model.Support.Resource.ID_SBDA_JOBKILLEDBYUSER;
            return;
          }
        }
      }
      else if (OkToDelete == System.Windows.MessageBoxResult.Cancel)
      {
        // Only Cancel sets this message. A No result leaves whatever strErrors already held.
        strErrors = Model.Support.Resource.ID_SBDA_CANCELLEDATUSERREQUEST;
      }
    }


    /// <summary>
    /// Run the model using settings from the parameters objects; if possible.
    /// </summary>
    /// <param name="parameters">Parameters</param>
    /// <param name="jobDetails">Details of the job</param>
    /// <param name="strErrors">Error string if any</param>
    /// <param name="Status">Status array of this job</param>
    public void RunKitengaModelUsingParametersObject(AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs parameters,
      out List<string> jobDetails, out string strErrors, out List<string> Status)
    {
      strErrors = null;
      Status = new List<string>();
      jobDetails = null;
      if (parameters != null)
      {

        //
        // Authenticate; note the connection gets refreshed everytime the user clicks this button
        //
        var kitobj = parameters.AuthenticateAndCreateKitengaObject(out strErrors, false);
        if (strErrors == null)
        {
          //
          // Authenticated OK
          //
          if (!string.IsNullOrEmpty(parameters.SelectedClusterName))
          {
            //
            // Bug 36329: Cluster Selection check
            //
            bool bIsModelCancelled = false;

            // Runs only while the selected model is unchanged on the server and the node's saved
            // sinks match the server's. Otherwise strErrors carries the reason those checks set.
            if (!kitobj.SelectedModelCreationDateHasChangedOnServer(ref strErrors)
              &&
              kitobj.CurrentSinksSavedOnNodeMatchWithServerSinks(ref strErrors))
            {
              switch (parameters.SelectedRunOption)
              {

                case ViewModel.RunWorkflowsSpecifications.RunModelOption.SyncTaskNew:
                  {
                    WarnAndRunKitengaModel(ref kitobj, ref parameters, out strErrors, out jobDetails, Status);
                  }
                  break;

                //
                // This option checks to see whether the job has expired
                // and if it has, run a new Job.  Otherwise, just give back results
                // from the previous run
                //

                case ViewModel.RunWorkflowsSpecifications.RunModelOption.SyncTaskExistingOrNew:
                  {
                    string jobStatus = "";
                    // The status text is matched by substring. Anything that contains neither "Not
                    // Running" nor "Running" is treated as an error and returned as strErrors.
                    kitobj.GetModelRunStatus(ref jobStatus);
                    // "Not Running" is tested first because it also contains "Running".
                    if (jobStatus.Contains(strNotRunning))
                    {

                      if (parameters.RunNewSynchronousJobOnReconnection == true)
                      {
                        WarnAndRunKitengaModel(ref kitobj, ref parameters,
                                  out strErrors, out jobDetails, Status);
                      }
                      else
                      {
                        strErrors = Model.Support.Resource.ID_SBDA_NOJOBFOUNDTORECONNECT;
                      }
                    }
                    else if (jobStatus.Contains(strRunning))
                    {
                      string compliantstatus = null;
                      bool jobTerminated = false;

                      global::STATISTICA.ProgressBar pb = null;
                      try
                      {

                        if (this.ThisNodePtr.Application != null)
                        {
                          pb =
                            this.ThisNodePtr.Application.AddProgressBar(Model.Support.Resource.ID_SBDA_PROGRESSBARCOMMENT2,
                            1, 100, true, false);
                          // The bar is set to 1 of 100 so it shows activity before polling starts.
                          // The finally block below removes it even if polling throws.
                          pb.IncreaseCounter(1);
                        }

                        kitobj.PollForJobStatus(parameters.PollingTime,
                          ref compliantstatus, ref strErrors, ref bIsModelCancelled, pb, Model.Support.Resource.ID_SBDA_PROGRESSBARCOMMENT2, parameters.RunAsStatisticaServerTask);
                      }
                      finally
                      {
                        if (pb != null)
                        {
                          pb.Remove();
                        }
                      }
                      if (bIsModelCancelled == false)
                      {
                        //
                        // Fill up the job details spreadsheet
                        //

                        jobDetails = kitobj.GetJobDetailsForTheCurrentlyCompletedModel(compliantstatus);
                        Status.Add(Kitenga.GetStatus(compliantstatus));

                      }
                      else
                      {
                        strErrors = Model.Support.Resource.ID_SBDA_JOBKILLEDBYUSER;
                        return;
                      }
                    }
                    else
                    {
                      //
                      // Error occurred in the function 
                      //
                      strErrors = jobStatus;
                      return;
                    }
                  }
                  break;

                //
                // Runs a new asynchronous job; 
                // if there are existing jobs running, warm to terminate the job (in
                // which case the job is terminated) or fails
                //


                case ViewModel.RunWorkflowsSpecifications.RunModelOption.AsyncTask:
                  {
                    string jobStatus = "";

                    if (parameters.IsAsynchJobIDAvailable() == true)
                    {
                      kitobj.CurrentRunningModelID = parameters.AsynchJobIDTheNodeIsMonitoring;
                      kitobj.GetModelRunStatus(ref jobStatus);
                    }

                    // With no saved job ID, a new job starts straight away. With a saved ID, one
                    // starts only if the server reports that job as not running.
                    if (parameters.IsAsynchJobIDAvailable()==false || jobStatus.Contains(strNotRunning))
                    {
                      WarnAndRunKitengaModel(ref kitobj, ref parameters,
                        out strErrors, out jobDetails, Status);

                      //
                      // Bug36934: Save the job ID to the node (given that a new job has successfully started)
                      //                  

                      if (kitobj.CurrentRunningModelID != null)
                      {
                        parameters.AsynchJobIDTheNodeIsMonitoring = kitobj.CurrentRunningModelID;
                      }
                    }
                    else if (jobStatus.Contains(strRunning))
                    {
                      strErrors = Model.Support.Resource.ID_SBDA_ASYNCJOBRUNNING;
                    }
                    else
                    {
                      //
                      // Error occurred in the function 
                      //
                      strErrors = jobStatus;
                      return;
                    }
                  }
                  break;

                //
                // This option checks to see whether the model has expired
                // and if it has, run a new Job.  Otherwise, either create a new asynch job
                // or connect to pre-existing job
                //


                case ViewModel.RunWorkflowsSpecifications.RunModelOption.UseExistingResults:
                  {

                    bool isSinkObsolete = false;
                    string jobStatus = "";

                    if (parameters.IsAsynchJobIDAvailable() == true)
                    {
                      kitobj.CurrentRunningModelID = parameters.AsynchJobIDTheNodeIsMonitoring;
                      kitobj.GetModelRunStatus(ref jobStatus);
                    }

                    //
                    // Reconnect or run as new?
                    //


                    if (string.IsNullOrEmpty(jobStatus) || jobStatus.Contains(strNotRunning))
                    {

                      kitobj.CheckIfModelInputSourceIsRecentThanResultSinks(ref isSinkObsolete, ref strErrors);

                      if (null == strErrors)
                      {
                        if (isSinkObsolete == false)
                        {
                          //
                          // Check if a sink p resent which is inline with the expiration period as set by the user
                          //
                          List<string> status = null;
                          // The expiry goes out as "days:hours:minutes:seconds" with no padding.
                          // For example, 2 days, 0 hours, 30 minutes and 0 seconds is sent as
                          // "2:0:30:0".
                          kitobj.SearchForExistingResultsOnServer(parameters.ExpireDays + ":" +
                                                                  parameters.ExpireHours + ":" +
                                                                  parameters.ExpireMinutes + ":" +
                                                                  parameters.ExpireSeconds,
                                                                 parameters.CheckExpiryPeriod, parameters.GetSelectedSinkURI(),
                                                                 ref status, ref strErrors);
                          if (null == strErrors)
                          {

                            // The results count as valid only if some entry equals "OK" exactly.
                            // Otherwise the server's messages are copied into Status and the user
                            // decides.
                            if (!IsStatusOK(status))
                            {
                              //
                              // Append the status obtained 
                              //
                              foreach (var item in status)
                              {
                                Status.Add(item);
                              }


                              //
                              // The sink has expired
                              //
                              MessageBoxResult OkToDeleteToReconnectToExpiredSink = System.Windows.MessageBoxResult.No;
                              var mode = parameters.DealWithInvalidResults;
                              switch (mode)
                              {
                                case ViewModel.RunWorkflowsSpecifications.DealWithExistingInvalidResults.PromptUserToRunModel:
                                  {
                                    string message = null;
                                    if (status != null && status.Count >= 1)
                                    {
                                      message = status[0];
                                    }
                                    else
                                    {
                                      message = Model.Support.Resource.ID_SBDA_ERROROCCUREDWHILESERCHINGSERVERFORRESULTS;
                                    }

                                    // The fallback message is added only when the server sent no
                                    // status list. Otherwise the server's lines were already
                                    // appended above.
                                    if (null == status)
                                    {
                                      //
                                      // Only append this to the status if no informative server message is available
                                      Status.Add(message);
                                    }

                                    // Server tasks run with no one to answer a prompt. The result
                                    // stays No, and the run then ends with the report-as-errors
                                    // marker.
                                    if (parameters.RunAsStatisticaServerTask == false)
                                    {
                                      OkToDeleteToReconnectToExpiredSink =
                                        MessageBoxOKCANCEL(message +
                                          string.Format(Model.Support.Resource.ID_SBDA_CLICKOKTOSTARTNEWJOB,
                                          "\r\n\r\n"));
                                    }
                                  }
                                  break;
                                case ViewModel.RunWorkflowsSpecifications.DealWithExistingInvalidResults.ReportErrorAndStop:
                                  {
                                    OkToDeleteToReconnectToExpiredSink = MessageBoxResult.No;
                                  }
                                  break;
                                default:
                                  break;
                              }

                              // Any answer other than OK ends without a new job: Cancel, Ignore,
                              // or an unanswered server task. That includes the default mode,
                              // where the result stays No.
                              if (OkToDeleteToReconnectToExpiredSink == System.Windows.MessageBoxResult.OK)
                              {
                                WarnAndRunKitengaModel(ref kitobj, ref parameters,
                                  out strErrors, out jobDetails, Status);
                                return;
                              }
                              else
                              {

                                // This marker tells the status spreadsheet to show the error
                                // header without repeating the marker text itself.
                                strErrors = strReportStatusAsErrors;
                                return;
                              }
                            }
                            else
                            {

                              //
// Append the status obtained 
//
                              foreach (var item in status)
                              {
                                Status.Add(item);
                              }
                            }

                          }
                        }
                        else //sink older than input source
                        {
                          MessageBoxResult OkToDeleteToReconnectToExpiredSink = System.Windows.MessageBoxResult.No;
                          Status.Add(Model.Support.Resource.ID_SBDA_MODELINPUTISNEWER);
                          var mode = parameters.DealWithInvalidResults;
                          switch (mode)
                          {
                            case ViewModel.RunWorkflowsSpecifications.DealWithExistingInvalidResults.PromptUserToRunModel:
                              {
                                string message = parameters.RunAsStatisticaServerTask ? Model.Support.Resource.ID_SBDA_MODELINPUTISNEWER
                                    :
                                    Model.Support.Resource.ID_SBDA_MODELINPUTISNEWER +
                                        Model.Support.Resource.ID_SBDA_CLICKOKTOSTARTNEWJOB;
                                if (parameters.RunAsStatisticaServerTask == false)
                                {
                                  OkToDeleteToReconnectToExpiredSink = MessageBoxOKCANCEL(message);
                                }
                              }
                              break;
                            case ViewModel.RunWorkflowsSpecifications.DealWithExistingInvalidResults.ReportErrorAndStop:
                              {
                                OkToDeleteToReconnectToExpiredSink = MessageBoxResult.No;
                              }
                              break;
                            default:
                              break;
                          }

                          if (OkToDeleteToReconnectToExpiredSink == System.Windows.MessageBoxResult.OK)
                          {
                            WarnAndRunKitengaModel(ref kitobj, ref parameters,
                              out strErrors, out jobDetails, Status);
                            return;
                          }
                          else
                          {

                            strErrors = strReportStatusAsErrors;
                            return;
                          }
                        }
                      }
                      else
                      {
                        //
                        // Following sink check run as a fresh job
                        // (or reports the server error)
                        //
                        if (strErrors.Contains(
                          Model.Support.Resource.ID_SBDA_SINKFILEHASBEENDELETED2))
                        {
                          MessageBoxResult OkToDeleteToReconnectToExpiredSink = System.Windows.MessageBoxResult.No;
                          var mode = parameters.DealWithInvalidResults;
                          switch (mode)
                          {
                            case ViewModel.RunWorkflowsSpecifications.DealWithExistingInvalidResults.PromptUserToRunModel:
                              {
                                var errormsg = parameters.RunAsStatisticaServerTask
                                  ? strErrors
                                  : strErrors +
                                  Model.Support.Resource.ID_SBDA_CLICKOKTOSTARTNEWJOB;
                                Status.Add(errormsg);
                                if (parameters.RunAsStatisticaServerTask == false)
                                {
                                  OkToDeleteToReconnectToExpiredSink =
                                    MessageBoxOKCANCEL(errormsg);
                                }
                              }
                              break;
                            case ViewModel.RunWorkflowsSpecifications.DealWithExistingInvalidResults.ReportErrorAndStop:
                              {
                                OkToDeleteToReconnectToExpiredSink = MessageBoxResult.No;
                              }
                              break;
                            default:
                              break;
                          }

                          // Without consent, the method returns with strErrors still holding the
                          // sink-deleted message.
                          if (OkToDeleteToReconnectToExpiredSink != System.Windows.MessageBoxResult.OK)
                          {
                            return;
                          }

                          // The server message is kept in Status before WarnAndRunKitengaModel
                          // overwrites strErrors.
                          Status.Add(strErrors);
                          WarnAndRunKitengaModel(ref kitobj, ref parameters,
                            out strErrors, out jobDetails, Status);
                          return;
                        }
                        else
                        {
                          return;
                        }
                      }
                    }
                    else if (jobStatus.Contains(strRunning))
                    {
                      strErrors = Model.Support.Resource.ID_SBDA_ASYNCJOBRUNNING;
                    }
                    else
                    {
                      //
                      // Error occurred in the function 
                      //
                      strErrors = jobStatus;
                      return;
                    }
                  }
                  break;
              }
            }
          }
          else
          {
            strErrors = Model.Support.Resource.ID_SBDA_CLUSTERNOTSELECTED;
          }
        }
      }
    }

    /// <summary>
    /// Returns true when any entry equals "OK" exactly. A null or empty list gives false.
    /// </summary>
    public bool IsStatusOK(List<string> pStatus)
    {
      bool isOK = false;
      if (pStatus != null)
      {
        foreach (var item in pStatus)
        {
          if (item == strOK)
          {
            isOK = true;
            break;
          }
        }
      }
      return (isOK);
    }

    /// <summary>
    /// Parameters event sink for when the user wishes to "Deply Model"
    /// </summary>
    /// <param name="Parameters">The Export Parameters</param>
    public void Parameters_event_RunAsyncJob(Object sender, EventArgs e)
    {
      var parameters = (AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs)((AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs)e).Parameters;
      string strErrors = null;
      List<string> jobDetails = null;
      List<string> Status = null;
      var selectedOption = parameters.SelectedRunOption;
      // Forces the asynchronous path regardless of the saved choice, so this button always starts
      // or checks a background job. The user's option is put back right after the run.
      parameters.m_SelectedRunOption = AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecifications.RunModelOption.AsyncTask;
      RunKitengaModelUsingParametersObject(parameters, out jobDetails, out strErrors, out Status);
      parameters.m_SelectedRunOption = selectedOption;
      if (strErrors != null)
      {
        ShowErrorMessage(strErrors);
      }
      else if (Status != null)
      {
        foreach (var stra in Status)
        {
          // Entries other than "OK" are shown one message box each.
          if (stra != strOK)
          {
            ShowErrorMessage(stra);
          }
        }
      }
    }
    /// <summary>
    /// Load the settings from the dialog to the node settings
    /// </summary>
    /// <param name="parameters">parameters to be loaded into</param>
    /// <param name="oCollection">spec collectio from prevuie dialog</param>
    public void LoadBackSBDAOutputSettingsFromDilaog(AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs parameters, Object oCollection)
    {
      if (host != null)
      {
        AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.ImportData importDataSettings = parameters.SBDANodeOutputSettings;
        AlreRen.DataMinerNodes.ViewModel.Support.TextImportPInvoke.FreeImportDlgData(host.m_hwnd, ref oCollection);
        var objCollection = oCollection as COLLECTIONLib.IXCollection;

        if (objCollection != null)
        {
          // The temp preview path is removed before the settings are copied back, so it is never
          // stored with the node.
          if (objCollection.get_Exists("FilePath"))
          {
            objCollection.Remove("FilePath");
          }
          importDataSettings.Specifications.UpdateData(objCollection);
        }
      }
    }

    #endregion

    #region UI Event Sinks (Edit, Help, Run, Load)

    /// <summary>
    /// Invokes the main UI for this node's settings
    /// </summary>
    /// <param name="bChangesMade">out any changes made by the client</param>
    /// <param name="bOutputDatasetChanged">out any changes made to the output dataset format</param>
    protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
    {
      //
      // Initially changes made and output dataset changed are 
      // false until we changes have actually been made.  
      //
      bChangesMade = false;
      bOutputDatasetChanged = false;

      //
      // Make a deep clone of a WorkingParameters for edits, passing the working
      // copy to the module.  The client may "cancel" edits 
      // and in that case the changes should not be applied... otherwise
      // they should (in WPF attributes must change for the binding code
      // to see it, which triggers visual updates).
      //
      AlreRen.DataMinerNodes.ViewModel.RunWorkflows parameters = (AlreRen.DataMinerNodes.ViewModel.RunWorkflows)Parameters.CreateCopy();
      parameters.WireCommands(this);

      //
      // Create the User Interface and assign the parameters to it
      // 
      AlreRen.DataMinerNodes.View.Nodes.Modules.SBDA.RunWorkflows.Module module =
        new AlreRen.DataMinerNodes.View.Nodes.Modules.SBDA.RunWorkflows.Module();
      module.DataContext = parameters;

      #region setup import dialog

      strTempFilePath = parameters.Specifications.PreviewThousandCasesOfSelectedSink();
      if (string.IsNullOrEmpty(strTempFilePath))
      {
        strTempFilePath = Path.GetTempFileName();
      }
      objCollection = new COLLECTIONLib.Collection();
      // The saved import settings are written first so they seed the dialog. FilePath and
      // SBDAResPath are added after them.
      parameters.Specifications.SBDANodeOutputSettings.Specifications.BuildData(ref objCollection);
      objCollection.Add(strTempFilePath, "FilePath");
      if (parameters.Specifications.SinkSourceSelectedItem != null)
      {
        objCollection.Add(parameters.Specifications.SinkSourceSelectedItem, "SBDAResPath");
      }
      else
      {
        objCollection.Add("---", "SBDAResPath");
      }
      #endregion

      //
      // Pass the DataManagementParameters as the basis of the user interface
      // 
      object oSpecColl = objCollection;
      AlreRen.DataMinerNodes.ViewModel.Support.TextImportPInvoke.FreeImportDlgData(IntPtr.Zero, ref oSpecColl);

      //
      // Determine if the user canceled the dialog.  0 = cancel, 1 = OK
      // 
      host = module.FindName("_ImportDataHost") as AlreRen.DataMinerNodes.View.ImportDataHost;
      var bDlgResult = module.ShowDialog(this.HWNDParent, this);

      //
      // Even under "OK" circumstances the WPF child-Windows returns false
      // if a control has focus because the window gets closed.  The control notifies
      // the node when its property has been successfully set.
      //
      if (bDlgResult.HasValue && bDlgResult.Value == true)
      {
        #region update sbda output settings from dialog
        //
        // BUG 36051
        // We need to collect the changes made to the data previw dialog
        // and update node settings
        // 
        LoadBackSBDAOutputSettingsFromDilaog(((AlreRen.DataMinerNodes.ViewModel.RunWorkflows)((AlreRen.DataMinerNodes.View.Nodes.Modules.SBDA.RunWorkflows.Module)module).DataContext).Specifications, oSpecColl);
        #endregion
        //
        // Replace this instance's parameters with the ones that came from the User Interface module.
        // 
        Parameters = (AlreRen.DataMinerNodes.ViewModel.RunWorkflows)((AlreRen.DataMinerNodes.View.Nodes.Modules.SBDA.RunWorkflows.Module)module).DataContext;

        //
        // Let to the client know there should be a redraw because changes were made that 
        // visually alter this file node in workflows, etc
        // 
        bChangesMade = true;
        bOutputDatasetChanged = true;   // the output dataset could have changed given Fsource changed
      }
      //
      // Release supporting resources
      //
      ReleaseOnDialogClose();
    }

    /// <summary>
    /// Release any files or streams used in this node
    /// </summary>
    public void ReleaseOnDialogClose()
    {
      host = null;
      objCollection = null;
      FreeImportDlgCloseFile();
      // The path is cleared only when the delete succeeds. If it fails, the path stays so a later
      // cleanup can try again.
      if (DeleteFile(strTempFilePath))
      {
        strTempFilePath = null;
      }
    }

    /// <summary>
    /// Creates an output spreadsheet from the stream of bytes returned from the RESTful service
    /// </summary>
    /// <param name="parameters"></param>
    /// <param name="statApp"></param>
    /// <param name="ppOutputData"></param>
    /// <param name="strErrors"></param>
    public void CreateOutputSpreadsheet(AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecs parameters, global::STATISTICA._Application statApp, out global::STATISTICA.InputDescriptor ppOutputData, out string strErrors)
    {
      ppOutputData = null;
      strErrors = null;
      if (parameters != null)
      {
        try
        {
          var currentSelectedSink = parameters.GetSelectedSinkURI();
          Uri outputPath;
          if (Uri.TryCreate(currentSelectedSink, UriKind.Absolute, out outputPath))
          {
            //
            // Get the server id from the URL  
            //
            int serverId = HDFSSupport.FindServerIdFromUrl("http" + "://" + outputPath.Host);
            //
            // Add '/part-r-00000' to the url
            // if the import settings are empty 
            // (so that we get a preview from the user)
            //
            if (string.IsNullOrEmpty(parameters.SBDANodeOutputSettings.Specifications.FormatString))
            {
              // Reads up to 1000 lines of the reducer output under the sink. A LocalPath of
              // "/out/run1" reads "/out/run1/part-r-00000".
              strTempFilePath = HDFSSupport.DownloadPreview(serverId, outputPath.LocalPath + "/"
                + "part-r-00000", 1000);
              if (!string.IsNullOrEmpty(strTempFilePath))
              {
                parameters.SBDANodeOutputSettings.Specifications.FormatString = "T?";
              }
              else
              {
                strErrors = Model.Support.Resource.ID_SBDA_OUTPUTDOESNOTEXIST;
              }
            }
            if (null == strErrors)
            {
              //
              // Download the file from the url
              //


              var dataResult = HDFSSupport.StreamFromHdfs(serverId, outputPath.LocalPath + "/"
                + "part-r-00000");
              try
              {
                SpreadsheetImporter.SpreadsheetImporterClass spec = new SpreadsheetImporter.SpreadsheetImporterClass();
                spec.StatisticaApp = statApp.Application;
                parameters.SBDANodeOutputSettings.Specifications.BuildImporter(ref spec);
                if (null != statApp)
                {
                  _Spreadsheet sheet = spec.Import3(dataResult) as _Spreadsheet;
                  InputDescriptor spec2 = new InputDescriptor();
                  ppOutputData = spec2.Clone(sheet, InputDescriptorCloneType.Copy) as InputDescriptor;
                }
              }
              finally
              {
                // The COM stream is released even when the import throws.
                Marshal.ReleaseComObject(dataResult);
              }
            }
          }
        }
        catch (COMException ce)
        {
          //throw to outside world
          throw ce;
        }
        catch (Exception e)
        {
          strErrors = e.Message;
        }
        finally
        {
          //
          // Remove any temporary spreadsheets or files created
          //
          if (DeleteFile(strTempFilePath))
          {
            strTempFilePath = null;
          }
        }
      }
    }

    /// <summary>
    /// Construct the status spreadsheet that reports any errors or successful messages
    /// when running the model.
    /// </summary>
    /// <param name="Status">STring from the server</param>
    /// <param name="jobDetails">Job details from the server</param>
    /// <returns>Outgoing spreadsheet</returns>
    private _Spreadsheet CreateRunStatusSpreadsheet(string ErrorStatus, List<string> jobDetails, List<string> Status)
    {
      string str1 = null;

      double WidthOfCol = 100;

      _Spreadsheet spread = new Spreadsheet();
      string startTimeStr = "startTime - ";
      string endTimeStr = "endTime - ";

      string userName = ((AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecifications)(Parameters.Specifications)).GetUserNameFromSelectedServer();

      //
      //  leave one row and column available for adding any missing information
      //
      if (spread.NumberOfCases > 1)
      {
        spread.DeleteCases(2, spread.NumberOfCases);
      }
      if (spread.NumberOfVariables > 1)
      {
        spread.DeleteVariables(2, spread.NumberOfVariables);
      }

      //
      //  write any error information in the cell if it exists; else a successful result
      //

      spread[1] = Model.Support.Resource.ID_SBDA_RUNSTATUSANDERROR;
      spread.get_Variable(1).ColumnWidth = WidthOfCol;
      global::STATISTICA.Range range = spread.get_Range("C1R1:C1R1");
      if (string.IsNullOrEmpty(ErrorStatus))
      {
        str1 = Model.Support.Resource.ID_SBDA_SUCCESSFULRUN;
        range.StaFont.Background = 51200; //green
        spread.set_Value(1, 1, str1);
        if (userName != null)
        {
          spread.AddCases(spread.NumberOfCases, 1);
          spread.set_Value(spread.NumberOfCases, 1, string.Format("{0}{1}", Model.Support.Resource.ID_SBDA_USER, userName));
        }
      }
      else if (ErrorStatus == Model.Support.Resource.ID_SBDA_ASYNCJOBRUNNING)
      {
        //
        // No formatting used in this case
        //
        spread.set_Value(1, 1, ErrorStatus);
      }
      else
      {
        str1 = Model.Support.Resource.ID_SBDA_ERRRORSONNODERUN;
        range.StaFont.Background = 255; //red
        spread.set_Value(1, 1, str1);
        if (userName != null)
        {
          spread.AddCases(spread.NumberOfCases, 1);
          spread.set_Value(spread.NumberOfCases, 1, string.Format("{0}{1}", Model.Support.Resource.ID_SBDA_USER, userName));
        }
        // The marker itself is not written. The real messages come from Status below.
        if (ErrorStatus != strReportStatusAsErrors)
        {
          spread.AddCases(spread.NumberOfCases, 1);
          spread.set_Value(spread.NumberOfCases, 1, ErrorStatus);
        }
      }

      //
      // Write the details of the estimation as reported by the server
      //

      if (Status != null)
      {
        foreach (var item in Status)
        {
          // "OK" entries are left out because they only mark success.
          if (!string.IsNullOrEmpty(item) && item != strOK)
          {
            spread.AddCases(spread.NumberOfCases, 1);
            spread.set_Value(spread.NumberOfCases, 1, item);
          }
        }
      }

      //
      // Fill up the data
      //
      spread.Name = string.Format(Model.Support.Resource.ID_SBDA_RUNMODELSUMMARY,
           DateTime.Now.ToString());
      if (jobDetails != null)
      {
        foreach (var job in jobDetails)
        {
          if (!(string.IsNullOrEmpty(job)))
          {
            spread.AddCases(spread.NumberOfCases, 1);
            string strmodifiedjob = null;

            // A start or end value of "0" is written as it came. Any other value is read as Unix
            // time. If a line holds both labels, the end time wins.
            if (job.Contains(startTimeStr))
            {
              string strStartOnly = job.Replace(startTimeStr,
                string.Empty);
              if (strStartOnly != "0")
              {
                DateTime dtStart = Kitenga.ConvertUnixTimeToDateTime(Convert.ToInt64(strStartOnly));
                strmodifiedjob = startTimeStr + dtStart.ToString();
              }

            }

            if (job.Contains(endTimeStr))
            {
              string strEndOnly = job.Replace(endTimeStr,
                string.Empty);
              if (strEndOnly != "0")
              {
                DateTime dtEnd = Kitenga.ConvertUnixTimeToDateTime(Convert.ToInt64(strEndOnly));
                strmodifiedjob = endTimeStr + dtEnd.ToString();
              }
            }
            spread.set_Value(spread.NumberOfCases,
              1, strmodifiedjob != null ? strmodifiedjob : job);
          }
        }
        // The sink list is written only when job details exist.
        spread.AddCases(spread.NumberOfCases, 1);

        spread.set_Value(spread.NumberOfCases, 1, string.Format(Model.Support.Resource.ID_SBDA_SINKSAVAILABLEINMODEL,
          ((AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecifications)(Parameters.Specifications)).GetSelectedModel.Name));
        foreach (var sink in ((AlreRen.DataMinerNodes.ViewModel.RunWorkflowsSpecifications)(Parameters.Specifications)).GetSelectedModel.HDFSSinks)
        {
          spread.AddCases(spread.NumberOfCases, 1);
          spread.set_Value(spread.NumberOfCases, 1, "\t" + sink);
        }
      }

      return spread;

    }
    /// <summary>
    /// The "Execute" will be called via a DM "Run" command or automatically by some internal
    /// DM process.  However, in WPF the class method .DefaultExecution will be deferred.
    /// </summary>
    /// <param name="DataMiner"></param>
    /// <param name="pThisNode"></param>
    /// <param name="inputDescriptorArray"></param>
    /// <param name="pResultsDocs"></param>
    /// <param name="ppOutputData"></param>
    public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
    {
      //
      // Default return values
      //

      ppOutputData = null;

      string strErrors = null;
      List<string> Status = null;
      List<string> jobDetails = null;

      try
      {

        //
        // Bug 36309
        // It may not be possible to reconnect in future as the object model is not alive 
        // (not because of the node bug Bug 36066, but because the way 
        // DM sops nodes)
        // 
        //
        if (!AlreRen.DataMinerNodes.ViewModel.Support.SBDASupport.IsObjectManagerAvailable())
        {
          ObjectManager newObjectManager = new ObjectManager();
          newObjectManager.Reconnect(pThisNode.Application);
          AlreRen.DataMinerNodes.ViewModel.Support.SBDASupport.ObjectManager = newObjectManager;
        }

        RunKitengaModelUsingParametersObject(Parameters.Specifications, out jobDetails, out strErrors, out Status);

        //
        // Authenticated OK, now run the model and obtain status
        //
        if (strErrors == null)
        {
          if (Status != null)
          {
            // The output spreadsheet is built only when some status entry is "OK". Errors from
            // building it still reach the summary below.
            if (IsStatusOK(Status))
            {
              CreateOutputSpreadsheet(Parameters.Specifications, pThisNode.Application, out ppOutputData, out strErrors);
            }
          }
        }

        // The summary is added even when the run failed, so errors show up in the results.
        if ((Parameters.Specifications).SummaryofModelExecution)
        {
          pResultsDocs.Add(CreateRunStatusSpreadsheet(strErrors, jobDetails, Status));
        }
      }
      catch (COMException e)
      {
        //
        // Port this to a node view execution list when DM-API is able to communicate that 
        // back to the client
        //
        throw e;
      }
    }
    #endregion

    /// <summary>
    /// Displays an Ok Cancel messageBox to prevent user to delete a results file.
    /// </summary>
    /// <param name="str">The msg to be displayed to the user.</param>
    public MessageBoxResult MessageBoxOKCANCEL(string str, MessageBoxImage image = MessageBoxImage.Exclamation)
    {
      return MessageBox.Show(str,
      Model.Support.Resource.ID_MESSAGEBOX_TITLE,
        MessageBoxButton.OKCancel, image);
    }

    /// <summary>
    /// Deletes the particular file 
    /// </summary>
    /// <param name="filepath">Filepath of the Delete File</param>
    private bool DeleteFile(string filepath)
    {
      bool deleteOK = false;
      try
      {
        // A null or empty path gives false. Any exception from File.Delete is swallowed, and the
        // method returns false.
        if (!string.IsNullOrEmpty(filepath))
        {
          File.Delete(filepath);
          deleteOK = true;
        }
      }
      catch
      {

      }
      return (deleteOK);
    }
  }
}
