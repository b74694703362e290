/*
 * Holds the settings a user picks to run a remote workflow model: a list of servers, and for the
 * selected server its models, clusters, sinks, run option, expiry period and polling interval.
 * Selecting a server, model, cluster or sink sets off a chain of property-change notifications and
 * calls that keep the dependent values in step. Each command handler passes its request to the
 * owning model through IRunWorkflowsEvents, so WireCommands must run first or every command does
 * nothing. The ShouldSerialize methods decide what gets saved, and when the xmlrecordMacro flag is
 * set the names are written quoted and the cached lists are left out.
 * AuthenticateAndCreateKitengaObject checks the credentials, pings the server and builds a
 * session, and the sink preview depends on that session.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Newtonsoft.Json;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using TalreRix;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Models, clusters, their selected indices, refresh dates and statuses are stored on the
    /// selected ServerInfo and its selected KitengaModel, not here. Changing Servers_SelectedIndex
    /// therefore switches every one of those properties at once.
    /// </summary>
    public class RunWorkflowsSpecifications : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Starts as an empty collection rather than null, so the Count checks in GetSelectedServer
        /// and SelectServerItemIfAvailable work before any server list has been loaded.
        /// </summary>
        private ObservableCollection<ServerInfo> m_ServersList = new ObservableCollection<ServerInfo>();
        private int m_Servers_SelectedIndex;
        /// <summary>
        /// This refresh date is the only one kept on this object; the model and cluster dates are
        /// kept per server. "---" is the same placeholder the code uses for an empty model, sink or
        /// status.
        /// </summary>
        private string ServersListCreationDate = "---";
        private int m_ExpireDays;
        [XmlIgnore]
        public RunModelOption m_SelectedRunOption = RunModelOption.UseExistingResults;


        private bool m_RunNewSynchronousJobOnReconnection = true;
        private bool m_CheckExpiryPeriod = true;
        private int m_ExpireSeconds;

        /// <summary>
        /// The default expiry period works out to 0 days, 1 hour, 30 minutes and 0 seconds.
        /// </summary>
        private int m_ExpireHours = 1;
        private int m_ExpireMinutes = 30;

        private DealWithExistingInvalidResults m_DealWithInvalidResults = DealWithExistingInvalidResults.ReportErrorAndStop;

        private bool m_WarnaboutSinkDeletion = true;

        private bool m_RunAsStatisticaServerTask = false;
        /// <summary>
        /// The default of 30 lies inside the 10 to 1000 range that the PollingTime setter enforces.
        /// </summary>
        private int m_PollingTime = 30;
        private bool m_SummaryofModelExecution = true;
        private ImportData m_SBDANodeOutputSettings = new ImportData();

            #endregion

        #region Protected addins
        /// <summary>
        /// Returns null until WireCommands has stored a ViewModelMainBase as ParametersObject.
        /// While it is null, every command handler below and the GetModels call in
        /// Servers_SelectedIndex do nothing.
        /// </summary>
        protected IModel ModelInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is ViewModelMainBase)
                {
                    return (ParametersObject as ViewModelMainBase).ModelInterface;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// The command properties are excluded from XML and stay null until WireCommands creates
        /// them.
        /// </summary>
        [XmlIgnore]
        public RelayCommand GetServerCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand GetModelsCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand GetClustersCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand GetJobStatusCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand RunAsyncJobCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand ConfigureOutputCommand { get; private set; }

        [XmlIgnore]
        public RelayCommand GetSinkStatusCommand { get; private set; }

        #endregion
        #region Wire up commands
        /// <summary>
        /// Binds each command to its handler of the same name and then stores the parameters
        /// object. ModelInterface is taken from that object, so the handlers can only reach the
        /// model after this call.
        /// </summary>
        public virtual void WireCommands(object pMainParametersObject)
        {
            GetServerCommand = new RelayCommand(GetServer);
            GetModelsCommand = new RelayCommand(GetModels);
            GetJobStatusCommand = new RelayCommand(GetJobStatus);
            GetClustersCommand = new RelayCommand(GetClusters);
            RunAsyncJobCommand = new RelayCommand(RunAsyncJob);
            ConfigureOutputCommand = new RelayCommand(ConfigureOutput);
            GetSinkStatusCommand = new RelayCommand(GetSinkStatus);

            ParametersObject = pMainParametersObject; //sets also a variable in the Parameters object, to keep it.
        }

        /// <summary>
        /// Each handler passes its argument, together with a ViewModelEventArgs that wraps this
        /// view model, to the matching IRunWorkflowsEvents method. If the model does not implement
        /// that interface, the call is silently ignored.
        /// </summary>
        public void GetServer(object val)
        {
            if (this.ModelInterface != null && ModelInterface is IRunWorkflowsEvents)
            {
                (this.ModelInterface as IRunWorkflowsEvents).Parameters_event_GetServer(val, new ViewModelEventArgs(this));
            }
        }
        /// <summary>
        /// Also called with a null argument from the Servers_SelectedIndex setter when the newly
        /// selected server has no models yet.
        /// </summary>
        public void GetModels(object val)
        {
            if (this.ModelInterface != null && ModelInterface is IRunWorkflowsEvents)
            {
                (this.ModelInterface as IRunWorkflowsEvents).Parameters_event_GetModels(val, new ViewModelEventArgs(this));
            }
        }
        public void GetJobStatus(object val)
        {
            if (this.ModelInterface != null && ModelInterface is IRunWorkflowsEvents)
            {
                (this.ModelInterface as IRunWorkflowsEvents).Parameters_event_GetJobStatus(val, new ViewModelEventArgs(this));
            }
        }
        public void GetClusters(object val)
        {
            if (this.ModelInterface != null && ModelInterface is IRunWorkflowsEvents)
            {
                (this.ModelInterface as IRunWorkflowsEvents).Parameters_event_GetClusters(val, new ViewModelEventArgs(this));
            }
        }
        /// <summary>
        /// Uses the same forwarding pattern; the model decides what to do with the asynchronous job
        /// request.
        /// </summary>
        public void RunAsyncJob(object val)
        {
            if (this.ModelInterface != null && ModelInterface is IRunWorkflowsEvents)
            {
                (this.ModelInterface as IRunWorkflowsEvents).Parameters_event_RunAsyncJob(val, new ViewModelEventArgs(this));
            }
        }
        /// <summary>
        /// Called with null from the SinkSourceSelectedItem setter and from
        /// SetSinkSourceSelectedItem whenever a named model has a sink chosen or confirmed.
        /// </summary>
        public void ConfigureOutput(object val)
        {
            if (this.ModelInterface != null && ModelInterface is IRunWorkflowsEvents)
            {
                (this.ModelInterface as IRunWorkflowsEvents).Parameters_event_ConfigureOutput(val, new ViewModelEventArgs(this));
            }
        }
        /// <summary>
        /// Called with null after a cluster or sink change, as long as the selected model has a
        /// real name and not the "---" placeholder.
        /// </summary>
        public void GetSinkStatus(object val)
        {
            if (this.ModelInterface != null && ModelInterface is IRunWorkflowsEvents)
            {
                (this.ModelInterface as IRunWorkflowsEvents).Parameters_event_GetSinkStatus(val, new ViewModelEventArgs(this));
            }
        }
        #endregion

        #region Public Properties

        #region Models
        /// <summary>
        /// Reads and writes the Models collection of whatever GetSelectedServer returns, so the
        /// list follows Servers_SelectedIndex.
        /// </summary>
        public ObservableCollection<KitengaModel> Models_List
        {
            get
            {
                return GetSelectedServer.Models;
            }
            set
            {
                GetSelectedServer.Models = value;
                OnPropertyChanged("Models_List");
            }
        }
        /// <summary>
        /// XmlSerializer calls ShouldSerialize{Property} to decide whether to write a property. In
        /// this file it returns false while recording a macro, so cached server data stays out of
        /// recorded macros.
        /// </summary>
        public bool ShouldSerializeModels_List()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        /// <summary>
        /// Negative values are ignored, which includes the -1 that a list control reports when
        /// nothing is selected, so a cleared list does not wipe the stored index. A valid index is
        /// stored on the server, then every property derived from the selected model is announced.
        /// </summary>
        public int Models_SelectedIndex
        {
            get { return GetSelectedServer.SelectedModelItem; }
            set
            {
                if (value >= 0)
                {
                    GetSelectedServer.SelectedModelItem = value;
                    OnPropertyChanged("Models_SelectedIndex");
                    OnPropertyChanged("SelectedModelName");
                    OnPropertyChanged("ModelStatus");
                    OnPropertyChanged("IsModelSelected");
                    OnPropertyChanged("SinksSource");
                    // Runs after the SinksSource notification so the sink choice is worked out for
                    // the new model before the bound sink selection is refreshed.
                    SetSinkSourceSelectedItem();
                    OnPropertyChanged("SinkSourceSelectedItem");
                }
            }
        }
        public bool ShouldSerializeModels_SelectedIndex()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        /// <summary>
        /// Stored per server, so switching servers brings back that server's own refresh date.
        /// </summary>
        public string DateModelsRefreshed
        {
            get
            {
                return GetSelectedServer.ModelsListCreationDate;
            }
            set
            {
                GetSelectedServer.ModelsListCreationDate = value;
                OnPropertyChanged("DateModelsRefreshed");
            }
        }
        public bool ShouldSerializeDateModelsRefreshed()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }
        #endregion

        #region Clusters
        public ObservableCollection<Cluster> Clusters_List
        {
            get
            {
                return GetSelectedServer.Clusters;
            }
            set
            {
                GetSelectedServer.Clusters = value;
                OnPropertyChanged("Clusters_List");
            }
        }
        public bool ShouldSerializeClusters_List()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        /// <summary>
        /// Negative values are ignored. The index is stored first so that GetSelectedCluster
        /// returns the new cluster when its name is copied onto the selected model. For example,
        /// choosing index 2 sets the model's ClusterName to Clusters_List[2].Name.
        /// </summary>
        public int Clusters_SelectedIndex
        {
            get { return GetSelectedServer.SelectedClusterItem; }
            set
            {
                if (value >= 0)
                {
                    GetSelectedServer.SelectedClusterItem = value;
                    OnPropertyChanged("Clusters_SelectedIndex");
                    GetSelectedModel.ClusterName = GetSelectedCluster.Name;
                    OnPropertyChanged("CanRunModel");
                    string selectedModelName = GetSelectedModel.Name;
                    // The sink status is requested only for a real model, not for an empty or
                    // "---" name.
                    if (!string.IsNullOrEmpty(selectedModelName) && selectedModelName != "---")
                    {
                        GetSinkStatus(null);
                    }
                    // The model status is reset after the sink status request; it is reset even
                    // when no request was made.
                    ModelStatus = "---";
                }
            }
        }
        public bool ShouldSerializeClusters_SelectedIndex()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        public string DateClustersRefreshed
        {
            get
            {
                return GetSelectedServer.ClustersListCreationDate;
            }
            set
            {
                GetSelectedServer.ClustersListCreationDate = value;
                OnPropertyChanged("DateClustersRefreshed");
            }
        }
        public bool ShouldSerializeDateClustersRefreshed()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }
        #endregion

        #region Servers
        public ObservableCollection<ServerInfo> Servers_List
        {
            get
            {
                return m_ServersList;
            }
            set
            {
                m_ServersList = value;
                OnPropertyChanged("Servers_List");
            }
        }
        public bool ShouldSerializeServers_List()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        /// <summary>
        /// For example, if the server already holds 3 models, isCalled stays false and all the
        /// notifications fire. If it holds none and GetModels fills in 5, isCalled is true and the
        /// count is 5, so the notification block is skipped. If GetModels leaves the list empty,
        /// the block fires.
        /// </summary>
        public int Servers_SelectedIndex
        {
            get { return m_Servers_SelectedIndex; }
            set
            {
                if (value >= 0)
                {
                    m_Servers_SelectedIndex = value;
                    OnPropertyChanged("Servers_SelectedIndex");
                    OnPropertyChanged("IsServerSelected");
                    bool isCalled = false;
                    // When ModelInterface is null there is no one to ask, so no model request is
                    // made.
                    if (ModelInterface != null && Models_List.Count == 0)
                    {
                        isCalled = true;
                        GetModels(null);
                    }
                    if (!isCalled || (isCalled && Models_List.Count == 0))
                    {
                        OnPropertyChanged("Models_List");
                        OnPropertyChanged("Models_SelectedIndex");
                        OnPropertyChanged("SelectedModelName");
                        OnPropertyChanged("ModelStatus");
                        OnPropertyChanged("IsModelSelected");
                        OnPropertyChanged("SinksSource");
                        OnPropertyChanged("Clusters_List");
                        OnPropertyChanged("Clusters_SelectedIndex");
                        OnPropertyChanged("DateModelsRefreshed");
                        OnPropertyChanged("DateClustersRefreshed");
                        // Chooses a sink for the newly selected model before announcing
                        // SinkSourceSelectedItem and SinkStatus.
                        SetSinkSourceSelectedItem();
                        OnPropertyChanged("SinkSourceSelectedItem");
                        OnPropertyChanged("SinkStatus");
                    }
                }
            }
        }
        public bool ShouldSerializeServers_SelectedIndex()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        public string DateServersRefreshed
        {
            get
            {
                return ServersListCreationDate;
            }
            set
            {
                ServersListCreationDate = value;
                OnPropertyChanged("DateServersRefreshed");
            }
        }
        public bool ShouldSerializeDateServersRefreshed()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }
        #endregion

        #region Status Bar related Fields
        /// <summary>
        /// Reads and writes the Status of the selected model, so each model keeps its own status
        /// text.
        /// </summary>
        public string ModelStatus
        {
            get
            {
                return GetSelectedModel.Status;
            }
            set
            {
                GetSelectedModel.Status = value;
                OnPropertyChanged("ModelStatus");
            }
        }
        public bool ShouldSerializeModelStatus()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }
        #endregion
        /// <summary>
        /// While recording a macro, the getter wraps the name in double quotes, so a server called
        /// A is recorded as "A" including the quotes.
        /// </summary>
        public string SelectedServerName
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", GetSelectedServer.Name);
                }
                else
                {
                    return GetSelectedServer.Name;
                }
            }
            set
            {
                // We should attempt to restore the previously stored server in preference to just falling back to index 0 the default.
                if (Servers_List != null)
                {
                    // Selects the first server whose name matches exactly. If none matches, the
                    // current selection is left unchanged.
                    int iter = 0;
                    foreach (ServerInfo si in Servers_List)
                    {
                        if (si.Name == value)
                        {
                            Servers_SelectedIndex = iter;
                            break;
                        }
                        else
                        {
                            iter++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// While recording a macro, the "---" placeholder is written as an empty quoted string
        /// (""), while a real name is quoted as is. The setter selects the first model with a
        /// matching name and raises the sink notification again.
        /// </summary>
        public string SelectedModelName
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", GetSelectedModel.Name == "---" ? string.Empty : GetSelectedModel.Name);
                }
                else
                {
                    return GetSelectedModel.Name;
                }
            }
            set
            {
                if (Models_List != null)
                {
                    int iter = 0;
                    foreach (KitengaModel km in Models_List)
                    {
                        if (km.Name == value)
                        {
                            Models_SelectedIndex = iter;
                            OnPropertyChanged("SinkSourceSelectedItem");
                            break;
                        }
                        else
                        {
                            iter++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Setting a name runs through Clusters_SelectedIndex, so the selected model's ClusterName,
        /// CanRunModel, the sink status request and the ModelStatus reset all happen as they would
        /// for an index change. An unknown name changes nothing.
        /// </summary>
        public string SelectedClusterName
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", GetSelectedCluster.Name);
                }
                else
                {
                    return GetSelectedCluster.Name;
                }
            }
            set
            {

                if (Clusters_List != null)
                {
                    int iter = 0;
                    foreach (Cluster cs in Clusters_List)
                    {
                        if (cs.Name == value)
                        {
                            Clusters_SelectedIndex = iter;
                            break;
                        }
                        else
                        {
                            iter++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The value is stored on the selected model as selectedSink, so each model remembers its
        /// own sink. While recording a macro, the getter returns it in double quotes.
        /// </summary>
        public string SinkSourceSelectedItem
        {
            get
            {
                if (GetSelectedModel != null)
                {
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    {
                        return string.Format("\"{0}\"", GetSelectedModel.selectedSink);
                    }
                    else
                    {
                        return GetSelectedModel.selectedSink;
                    }
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Null values are ignored. For a model with a real name, ConfigureOutput runs
                // before GetSinkStatus, and the change is announced afterwards.
                if (value != null && GetSelectedModel != null)
                {
                    GetSelectedModel.selectedSink = value;
                    string selectedModelName = GetSelectedModel.Name;
                    if (!string.IsNullOrEmpty(selectedModelName) && selectedModelName != "---")
                    {
                        ConfigureOutput(null);
                        GetSinkStatus(null);
                    }
                    OnPropertyChanged("SinkSourceSelectedItem");
                }
            }
        }
        public bool ShouldSerializeSinkSourceSelectedItem()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }
        /// <summary>
        /// An alias for SinkSourceSelectedItem. Its ShouldSerialize method returns the opposite of
        /// the one for SinkSourceSelectedItem, so a recorded macro stores the sink under this name
        /// and a normal save stores it under SinkSourceSelectedItem, and only one of the two is
        /// ever written.
        /// </summary>
        public string SelectedSinkPath
        {
            get
            {
                return SinkSourceSelectedItem;
            }
            set
            {
                SinkSourceSelectedItem = value;
            }
        }
        public bool ShouldSerializeSelectedSinkPath()
        {
            return (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        /// <summary>
        /// Returns the server at Servers_SelectedIndex. If the index is out of range, for example 0
        /// on an empty list, it returns a new ServerInfo. Callers therefore never get null, but
        /// anything written to the fallback object is not kept by the next read.
        /// </summary>
        [XmlIgnore]
        public ServerInfo GetSelectedServer
        {
            get
            {
                if (Servers_SelectedIndex >= 0 && Servers_List.Count > Servers_SelectedIndex)
                    return Servers_List[Servers_SelectedIndex];
                else
                    return new ServerInfo();
            }
        }
        /// <summary>
        /// Depends on GetSelectedServer through Models_List and Models_SelectedIndex. It returns a
        /// new KitengaModel when the server has no model at that index.
        /// </summary>
        [XmlIgnore]
        public KitengaModel GetSelectedModel
        {
            get
            {
                if (Models_SelectedIndex >= 0 && Models_List.Count > Models_SelectedIndex)
                    return Models_List[Models_SelectedIndex];
                else
                    return new KitengaModel();
            }
        }
        /// <summary>
        /// Like the two properties above, but for the cluster at Clusters_SelectedIndex on the
        /// selected server.
        /// </summary>
        [XmlIgnore]
        public Cluster GetSelectedCluster
        {
            get
            {
                if (Clusters_SelectedIndex >= 0 && Clusters_List.Count > Clusters_SelectedIndex)
                    return Clusters_List[Clusters_SelectedIndex];
                else
                    return new Cluster();
            }
        }

        /// <summary>
        /// Visible to COM. The values run from 0 for SyncTaskNew through 3 for UseExistingResults,
        /// and ReconnectToAsynchronousJob is set explicitly to 4.
        /// </summary>
        [ComVisible(true)]
        [Guid("6feaf845-f3bd-418f-8f90-0486a0a0946b")]
        public enum RunModelOption
        {
            SyncTaskNew,
            SyncTaskExistingOrNew,
            AsyncTask,
            UseExistingResults,
            // names used by sta_net_DMModel; values not confirmed
            ReconnectToAsynchronousJob = 4
        }

        /// <summary>
        /// Also raises RunOptionIsUseExistingResults, because several ShouldSerialize methods and
        /// bindings depend on that derived value.
        /// </summary>
        public RunModelOption SelectedRunOption
        {
            get
            {
                return m_SelectedRunOption;
            }
            set
            {
                m_SelectedRunOption = value;
                OnPropertyChanged("SelectedRunOption");
                OnPropertyChanged("RunOptionIsUseExistingResults");
            }
        }
        public bool RunNewSynchronousJobOnReconnection
        {
            get
            {
                return m_RunNewSynchronousJobOnReconnection;
            }
            set
            {
                m_RunNewSynchronousJobOnReconnection = value;
                OnPropertyChanged("RunNewSynchronousJobOnReconnection");
            }
        }
        /// <summary>
        /// While recording a macro, this is written only when the run option is
        /// SyncTaskExistingOrNew; in a normal save it is always written.
        /// </summary>
        public bool ShouldSerializeRunNewSynchronousJobOnReconnection()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || SelectedRunOption == RunModelOption.SyncTaskExistingOrNew);
        }
        [XmlIgnore]
        public bool RunOptionIsUseExistingResults
        {
            get { if (SelectedRunOption == RunModelOption.UseExistingResults) { return true; } else { return false; } }
        }
        public bool CheckExpiryPeriod
        {
            get
            {
                return m_CheckExpiryPeriod;
            }
            set
            {
                m_CheckExpiryPeriod = value;
                OnPropertyChanged("CheckExpiryPeriod");
            }
        }
        /// <summary>
        /// While recording a macro, the expiry check flag is written only for UseExistingResults.
        /// </summary>
        public bool ShouldSerializeCheckExpiryPeriod()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || RunOptionIsUseExistingResults);
        }
        public int ExpireDays
        {
            get
            {
                return m_ExpireDays;
            }
            set
            {
                m_ExpireDays = value;
                OnPropertyChanged("ExpireDays");
            }
        }
        /// <summary>
        /// For example, while recording with UseExistingResults and CheckExpiryPeriod both true,
        /// the value is written. With either one false, it is left out. In a normal save it is
        /// always written. The same rule applies to the hours, minutes and seconds parts below.
        /// </summary>
        public bool ShouldSerializeExpireDays()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (RunOptionIsUseExistingResults && CheckExpiryPeriod)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        public int ExpireHours
        {
            get
            {
                return m_ExpireHours;
            }
            set
            {
                m_ExpireHours = value;
                OnPropertyChanged("ExpireHours");
            }
        }
        /// <summary>
        /// Uses the same rule as ExpireDays, so the four parts of the period are always written or
        /// left out together.
        /// </summary>
        public bool ShouldSerializeExpireHours()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (RunOptionIsUseExistingResults && CheckExpiryPeriod)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        public int ExpireMinutes
        {
            get
            {
                return m_ExpireMinutes;
            }
            set
            {
                m_ExpireMinutes = value;
                OnPropertyChanged("ExpireMinutes");
            }
        }
        public bool ShouldSerializeExpireMinutes()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (RunOptionIsUseExistingResults && CheckExpiryPeriod)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        public int ExpireSeconds
        {
            get
            {
                return m_ExpireSeconds;
            }
            set
            {
                m_ExpireSeconds = value;
                OnPropertyChanged("ExpireSeconds");
            }
        }
        public bool ShouldSerializeExpireSeconds()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (RunOptionIsUseExistingResults && CheckExpiryPeriod)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Visible to COM. PromptUserToRunModel is 0 and ReportErrorAndStop is 1, which is the
        /// default in m_DealWithInvalidResults.
        /// </summary>
        [ComVisible(true)]
        [Guid("3752c546-2630-4e69-af44-cfad25417cff")]
        public enum DealWithExistingInvalidResults
        {
            PromptUserToRunModel,
            ReportErrorAndStop,
        }
        public DealWithExistingInvalidResults DealWithInvalidResults
        {
            get
            {
                return m_DealWithInvalidResults;
            }
            set
            {
                m_DealWithInvalidResults = value;
                OnPropertyChanged("DealWithInvalidResults");
            }
        }
        /// <summary>
        /// While recording a macro, this is written only when the run option is UseExistingResults.
        /// </summary>
        public bool ShouldSerializeDealWithInvalidResults()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
                    || RunOptionIsUseExistingResults);
        }

        public bool WarnaboutSinkDeletion
        {
            get
            {
                return m_WarnaboutSinkDeletion;
            }
            set
            {
                m_WarnaboutSinkDeletion = value;
                OnPropertyChanged("WarnaboutSinkDeletion");
            }
        }

        // Needs to be kept in sync with similar property in the model.
        public bool RunAsStatisticaServerTask
        {
            get
            {
                return m_RunAsStatisticaServerTask;
            }
            set
            {
                m_RunAsStatisticaServerTask = value;
                OnPropertyChanged("RunAsStatisticaServerTask");
            }
        }

         /// <summary>
         /// Values outside 10 to 1000 are ignored without a notification. For example, setting 5
         /// leaves the value at 30.
         /// </summary>
         public int PollingTime
        {
            get
            {
                return m_PollingTime;
            }
            set
            {
                if (value >= 10 && value <= 1000)
                {
                    m_PollingTime = value;
                    OnPropertyChanged("PollingTime");
                }
            }
        }

        [XmlIgnore]
        public bool IsServerSelected
        {
            // Validity is left to ServerInfo.IsValid, which is also called on the fallback object
            // when nothing is selected.
            get { return GetSelectedServer.IsValid(); }
        }
        [XmlIgnore]
        public bool IsModelSelected
        {
            get { return GetSelectedModel.IsValid(); }
        }
        [XmlIgnore]
        public bool IsClusterSelected
        {
            get { return GetSelectedCluster.IsValid(); }
        }
        /// <summary>
        /// Requires both a valid model and a valid cluster. Clusters_SelectedIndex raises the
        /// change notification for this property.
        /// </summary>
        [XmlIgnore]
        public bool CanRunModel
        {
            get
            {
                if (IsModelSelected && IsClusterSelected)
                    return true;
                return false;
            }
        }

        public ObservableCollection<string> SinksSource
        {
            get
            {
                string sinkPlaceholder = "---";
                if (GetSelectedModel.IsValid() && GetSelectedModel.HDFSSinks != null)
                {
                    List<string> listSinks = new List<string>();
                    foreach (string sink in GetSelectedModel.HDFSSinks)
                    {
                        Uri sinkURIResult;
                        if (Uri.TryCreate(sink, UriKind.Absolute, out sinkURIResult))
                        {
                            listSinks.Add(sinkURIResult.LocalPath);
                        }
                    }
                    if (listSinks.Count != 0)
                    {
                        return new ObservableCollection<string>(listSinks);
                    }
                    else
                    {
                        return new ObservableCollection<string>() { sinkPlaceholder };
                    }
                }
                else
                {
                    return new ObservableCollection<string>() { sinkPlaceholder };
                }
            }
        }
        public bool ShouldSerializeSinksSource()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }
        /// <summary>
        /// The cases are checked in this order. An invalid model, or a model with no sinks, gets
        /// "---". A model that already has a sink keeps it and only reissues ConfigureOutput and
        /// GetSinkStatus. Otherwise the LocalPath of the first sink is chosen. If that first entry
        /// does not parse, nothing is set.
        /// </summary>
        public void SetSinkSourceSelectedItem()
        {
            string sinkPlaceholder = "---";
            if (GetSelectedModel.IsValid())
            {
                if (GetSelectedModel.HasNoSinks)
                {
                    // Going through the property setter means that, for a named model, the
                    // placeholder also triggers ConfigureOutput and GetSinkStatus.
                    SinkSourceSelectedItem = sinkPlaceholder;
                    return;
                }
                if (SinkSourceSelectedItem != null)
                {
                    ConfigureOutput(null);
                    GetSinkStatus(null);
                    return;
                }
                Uri sinkURIResult;
                if (Uri.TryCreate(GetSelectedModel.HDFSSinks[0], UriKind.Absolute, out sinkURIResult))
                {
                    SinkSourceSelectedItem = sinkURIResult.LocalPath;
                    return;
                }
            }
            else
            {
                SinkSourceSelectedItem = sinkPlaceholder;
            }
        }

        public bool SummaryofModelExecution
        {
            get
            {
                return m_SummaryofModelExecution;
            }
            set
            {
                m_SummaryofModelExecution = value;
                OnPropertyChanged("SummaryofModelExecution");
            }
        }
        /// <summary>
        /// True when the selected model has a non-empty asynchronous job ID.
        /// </summary>
        public bool IsAsynchJobIDAvailable()
        {
            return !string.IsNullOrEmpty(AsynchJobIDTheNodeIsMonitoring);
        }

        /// <summary>
        /// Stored on the selected model. The setter raises no change notification.
        /// </summary>
        public string AsynchJobIDTheNodeIsMonitoring
        {
            get
            {
                return GetSelectedModel.AsyncJobID;
            }
            set
            {
                GetSelectedModel.AsyncJobID = value;
            }
        }

        /// <summary>
        /// The setter raises no change notification. The value is left out of recorded macros.
        /// </summary>
        public ImportData SBDANodeOutputSettings
        {
            get { return m_SBDANodeOutputSettings; }
            set { m_SBDANodeOutputSettings = value; }
        }

        public bool ShouldSerializeSBDANodeOutputSettings()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        /// <summary>
        /// Stored per model as SelectedSinkStatus; Servers_SelectedIndex announces it when the
        /// server changes.
        /// </summary>
        public string SinkStatus
        {
            get
            {
                return GetSelectedModel.SelectedSinkStatus;
            }
            set
            {
                GetSelectedModel.SelectedSinkStatus = value;
                OnPropertyChanged("SinkStatus");
            }
        }

        public bool ShouldSerializeSinkStatus()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

        #endregion

        #region Get SelectedSink URI
        /// <summary>
        /// True only for the two synchronous options, SyncTaskNew and SyncTaskExistingOrNew.
        /// </summary>
        [XmlIgnore]
        public bool IsSynchronousRun
        {
            get { return SelectedRunOption == RunModelOption.SyncTaskExistingOrNew || SelectedRunOption == RunModelOption.SyncTaskNew ? true : false; }
        }
        /// <summary>
        /// Maps the displayed local path back to the full sink URI by text containment. The first
        /// entry in HDFSSinks order that contains the text wins. Returns an empty string when the
        /// model has no sink list or nothing matches.
        /// </summary>
        public string GetSelectedSinkURI()
        {
            string sURI = "";
            string sinkfromModel = SinkSourceSelectedItem;
            if (GetSelectedModel.HDFSSinks != null)
            {
                foreach (string sinkURI in GetSelectedModel.HDFSSinks)
                {
                    if (sinkURI.Contains(sinkfromModel))
                    {
                        sURI = sinkURI;
                        break;
                    }
                }
            }
            return sURI;
        }
        /// <summary>
        /// Uses the same search with the caller's text. PreviewThousandCasesOfSelectedSink passes
        /// the model's raw selectedSink, which never carries the macro quotes.
        /// </summary>
        public string GetSelectedSinkURI(string comparesink)
        {
            string sURI = "";
            if (GetSelectedModel.HDFSSinks != null)
            {
                foreach (string sinkURI in GetSelectedModel.HDFSSinks)
                {
                    if (sinkURI.Contains(comparesink))
                    {
                        sURI = sinkURI;
                        break;
                    }
                }
            }
            return sURI;
        }
        #endregion

        #region Kitenga Object Generation
        /// <summary>
        /// This method will generate a Kitenga Object which is used by lots of other functions in the launch file easily.
        /// </summary>
        /// <param name="str_Errors">Error string for if it is wrong</param>
        /// <param name="bGetModels">Do we also want to retrieve the Models with this operation?</param>
        /// <returns>Will return a kitenga object.</returns>
        public Kitenga AuthenticateAndCreateKitengaObject(out string str_Errors, bool bGetModels = false)
        {
            // A non-null session can come back together with a login error, so callers must check
            // str_Errors rather than only testing the result for null.
            Kitenga mKitenga = null;
            str_Errors = null;
            // This servlet path is added to the server URL unless the URL already contains it.
            string servicesUrl = "/ZettaVoxServices/ZettaVoxCommandServlet";
            string pingTest =  null;
            try
            {
                // A ServerID of 0 or below counts as no server and leads to the SERVERAUTHERROR4
                // message.
                if (GetSelectedServer != null && GetSelectedServer.ServerID > 0)
                {
                    KitengaCredentials SBDAServerCredentials = new KitengaCredentials();
                    try
                    {
                        SBDASupport.GetCredentials(GetSelectedServer.ServerID, out SBDAServerCredentials.Username, out SBDAServerCredentials.Password);
                    }
                    catch
                    {
                        // A failed credential lookup sets the error, and the null check below then
                        // skips every later step.
                        str_Errors = Resource.ID_SBDA_SERVERAUTHERROR1;
                    }
                    if (str_Errors == null)
                    {
                        if (SBDAServerCredentials.Username == string.Empty || SBDAServerCredentials.Password == string.Empty)
                        {
                            str_Errors = Resource.ID_SBDA_SERVERAUTHERROR2;
                        }
                        else
                        {
                            SBDAServer mServerRecord = SBDASupport.GetSBDAServer(GetSelectedServer.ServerID);
                            SBDAServerCredentials.URL = mServerRecord.url;
                            Uri result;
                            bool https = false;
                            // HTTPS mode is used only when the stored URL parses with an https
                            // scheme and GetOptions for the record returns 0. Any other case
                            // leaves https false.
                            if (Uri.TryCreate(SBDAServerCredentials.URL, UriKind.Absolute, out result) && result.Scheme.Equals("https", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (SBDASupport.GetOptions(mServerRecord) == 0)
                                    https = true;
                            }
                            
                            // Only a boxed true counts as a passed ping. Any other result goes to
                            // the error branch, which puts the server name and the text returned
                            // by the test into the message.
                            object objPingResult = false;
                            pingTest = mServerRecord.Test(out objPingResult);
                            if (objPingResult is bool && (bool)objPingResult)
                            {
                                if (!SBDAServerCredentials.URL.Contains(servicesUrl))
                                {
                                    SBDAServerCredentials.URL += servicesUrl;
                                }
                                // bGetModels lets a session be created before any model is chosen,
                                // for example to list models. Otherwise a real model name is
                                // required.
                                if ((bGetModels) || (!string.IsNullOrEmpty(GetSelectedModel.Name) && GetSelectedModel.Name != "---"))
                                {
                                    // The model takes the selected cluster's name only when the
                                    // model has none, so a cluster it already carries is kept.
                                    if (!string.IsNullOrEmpty(GetSelectedCluster.Name) && string.IsNullOrEmpty(GetSelectedModel.ClusterName))
                                    {
                                        GetSelectedModel.ClusterName = GetSelectedCluster.Name;
                                    }
                                    mKitenga = new Kitenga(new SessionAwareWebClient(), SBDAServerCredentials, GetSelectedModel, https);

                                    // Login error text takes priority, and the generic
                                    // SERVERAUTHERROR3 message is used only when there is no error
                                    // text but the status is ERROR.
                                    if (mKitenga.GetLoginErrors() != null)
                                    {
                                        str_Errors = mKitenga.GetLoginErrors();
                                    }
                                    else if (mKitenga.GetLoginStatus() == Kitenga.LoginStatus.ERROR)
                                    {
                                        str_Errors = Resource.ID_SBDA_SERVERAUTHERROR3;
                                    }
                                }
                                else
                                {
                                    str_Errors = Resource.ID_SBDA_MODELNOTSELECTED;
                                }
                            }
                            else
                            {
                                str_Errors = string.Format(Resource.ID_SBDA_PINGTESTERROR,mServerRecord.Name, Environment.NewLine, Environment.NewLine, pingTest);                                
                            }
                        }
                    }
                }
                else
                {
                    str_Errors = Resource.ID_SBDA_SERVERAUTHERROR4;
                }
            }
            catch (Exception ex)
            {
                // Any exception during the steps is turned into its message, so this method
                // reports failures through str_Errors rather than throwing them.
                str_Errors = ex.Message;
            }
            finally
            {
                // Ensures that a null result always comes with an error string, even on a path
                // that set neither.
                if (mKitenga == null && str_Errors == null)
                {
                    str_Errors = Resource.ID_SBDA_SERVERAUTHERROR5;
                }
            }
            return mKitenga;
        }
        /// <summary>
        /// This will return the username from the currently selected server, this is useful for changing the initial model name.
        /// </summary>
        /// <returns>String username of the selected Release Server.</returns>
        public string GetUserNameFromSelectedServer()
        {
            // The lookup is skipped when ServerID is -1, and then the username is whatever
            // KitengaCredentials starts with. If the lookup throws, the result is null.
            KitengaCredentials SBDAServerCredentials = new KitengaCredentials();
            if (this.GetSelectedServer.ServerID != -1)
            {
                try
                {
                    SBDASupport.GetCredentials(this.GetSelectedServer.ServerID, out SBDAServerCredentials.Username, out SBDAServerCredentials.Password);
                }
                catch
                {
                    SBDAServerCredentials.Username = null;
                }
            }
            return SBDAServerCredentials.Username;
        }
        #endregion

        #region Select/Restore Server item

        /// <summary>
        ///  this will select (if available) a server item in the list.
        ///  This attempts to restore the most recently used server details..
        /// </summary>
        public bool SelectServerItemIfAvailable(ServerInfo ServerItemToSelect)
        {
            // iter starts at -1 and is incremented before the comparison, so the first server is
            // index 0.
            int iter = -1;
            bool bFoundServerItem = false;
            // A nameless item or a ServerID of -1 is never matched, and the method returns false.
            if (!string.IsNullOrEmpty(ServerItemToSelect.Name) && ServerItemToSelect.ServerID != -1)
            {
                foreach (ServerInfo si in Servers_List)
                {
                    iter++;
                    // A match needs both the name and the ServerID to be equal.
                    if (si.Name == ServerItemToSelect.Name && si.ServerID == ServerItemToSelect.ServerID)
                    {
                        // The index is assigned only when it differs, because each assignment
                        // reruns the selection chain, including a possible GetModels request. The
                        // method still returns true when the server is already selected.
                        if (this.Servers_SelectedIndex != iter)
                        {
                            this.Servers_SelectedIndex = iter;
                        }
                        bFoundServerItem = true;
                        break;
                    }
                }
            }
            return bFoundServerItem;
        }
        #endregion

        #region Sink Preview
        /// <summary>
        /// Returns CSV text for up to 1000 rows of the selected sink, or null on any failure. The
        /// steps are: resolve the full sink URI, authenticate, confirm on the server that the path
        /// is a file, then download from its part-r-00000 file.
        /// </summary>
        public string PreviewThousandCasesOfSelectedSink()
        {
            string csvData = null;
            string sURI = this.GetSelectedSinkURI(this.GetSelectedModel.selectedSink);
            Uri hdfsSinkURI;
            int REST_ITERATIONSIZE = 1000;
            if (Uri.TryCreate(sURI, UriKind.Absolute, out hdfsSinkURI))
            {

                string sHasName = "http" + "://" + hdfsSinkURI.Host;                
                try
                {
                    string loginErrors = null;
                    Kitenga mKitenga = this.AuthenticateAndCreateKitengaObject(out loginErrors);
                    // The returned session is used only when login produced no error text.
                    if (loginErrors == null)
                    {
                        string str_checkiffile = null;
                        string str_localpath = hdfsSinkURI.LocalPath + "/part-r-00000";
                        bool bisFile = false;
                        string strignore = "";

                        str_checkiffile = mKitenga.CheckIfFileExistsOnServer(sURI, out bisFile, out strignore, out loginErrors, false);
                        // The download goes ahead only when the check left no error, the server
                        // status is OK and the checked path is a file.
                        if (loginErrors == null && Kitenga.GetStatus(str_checkiffile) == "OK")
                        {
                            if (bisFile)
                            {
                                csvData = HDFSSupport.DownloadPreview(HDFSSupport.FindServerIdFromUrl(sHasName), str_localpath, REST_ITERATIONSIZE);
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception during authentication, the check or the download leaves the
                    // result null.
                    csvData = null;
                }
            }
            else
            {
                csvData = null;
            }
            return csvData;
        }

        #endregion

    }
}
