/*
 * Backs the results view of a network analytics node: it lists past jobs, filters them by status,
 * tracks which job is selected and deletes a selected past result. Changing the status filter, or
 * a successful delete, calls UpdateCurrentPastResult, which asks the model interface for a job
 * list and replaces JobList once that task completes. Choosing a job sets ShowOnlySuspiciousActors
 * from the job's operation, and that flag in turn can clear OnlySuspiciousActors and
 * ResultActorClass. WireCommands has to run first, because it sets ParametersObject, which Specs
 * and the refresh depend on, and it creates DeleteCmd. The ShouldSerialize methods and XmlIgnore
 * attributes decide which state goes into XML in each serialization mode.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

using AlreRen.STATISTICA.NET.Include.Command;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics
{
    /// <summary>
    /// With ClassInterfaceType.None, no automatic class interface is generated, so COM clients
    /// reach this object through the interfaces it implements.
    /// </summary>
    [Guid( "c9e2a347-3d45-11d4-9ff4-00c04fa0d540" )]
    [ClassInterface( ClassInterfaceType.None )]
    [ComVisible( true )]
    public class NetworkAnalyticsResults : DataMiningAnalysis.Results, INetworkAnalyticsResults
    {
        public NetworkAnalyticsResults( ) : base( ) { }

        #region ShouldSerialize
        /// <summary>
        /// XmlSerializer calls a ShouldSerializeX method before writing property X. Returning false
        /// from each of these overrides keeps the inherited result sections out of this node's XML.
        /// </summary>
        public override bool ShouldSerializeSummary( ) { return false; }
        public override bool ShouldSerializeRiskEstimate( ) { return false; }
        public override bool ShouldSerializeBargraphOfPredictorImportance( ) { return false; }
        public override bool ShouldSerializePredictorImportance( ) { return false; }
        public override bool ShouldSerializeTreeGraphs( ) { return false; }
        public override bool ShouldSerializeTreeStructures( ) { return false; }
        public override bool ShouldSerializeStartTree( ) { return false; }
        public override bool ShouldSerializeEndTree( ) { return false; }
        public override bool ShouldSerializeAllSamples( ) { return false; }
        public override bool ShouldSerializePredictedValues( ) { return false; }
        public override bool ShouldSerializePredictedVsResidual( ) { return false; }
        public override bool ShouldSerializeObservedVsPredicted( ) { return false; }
        public override bool ShouldSerializeObservedVsResidual( ) { return false; }
        public override bool ShouldSerializeProbabilityPlotOfResiduals( ) { return false; }
        public override bool ShouldSerializeHistogramOfResiduals( ) { return false; }
        public override bool ShouldSerializePMML( ) { return false; }
        public override bool ShouldSerializeSVB( ) { return false; }
        public override bool ShouldSerializeCPP( ) { return false; }
        public override bool ShouldSerializeCSharp( ) { return false; }
        public override bool ShouldSerializeJava( ) { return false; }
        public override bool ShouldSerializeSAS( ) { return false; }
        public override bool ShouldSerializeSQLCSharp( ) { return false; }
        public override bool ShouldSerializeTeraData( ) { return false; }                
        public override bool ShouldSerializeUDF( ) { return false; } 
        #endregion

        #region NetworkAnalyticsSpecifications
        /// <summary>
        /// The NetworkAnalyticsSpecifications.
        /// </summary>
        public NetworkAnalyticsSpecifications Specs
        {
            // Specs is recomputed on every read, and it returns null unless ParametersObject is a
            // DataMiningViewModelMainBase whose QuickSpecifications is a
            // NetworkAnalyticsSpecifications.
            get
            {
                NetworkAnalyticsSpecifications networkAnalyticsSpecs = null;
                if (ParametersObject is DataMiningViewModelMainBase mainViewModel)
                    networkAnalyticsSpecs = mainViewModel.QuickSpecifications as NetworkAnalyticsSpecifications;
                return networkAnalyticsSpecs;
            }
        }

        #endregion

        #region JobList
        /// <summary>
        /// ShouldSerializeJobList.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeJobList( ) { return IsFlagSet( XMLSerializationIdentifiers.xmlAll ) && !IsFlagSet( XMLSerializationIdentifiers.xmlSaving ); }

        /// <summary>
        /// JobList starts as an empty list and is written to XML only when xmlAll is set and
        /// xmlSaving is not. The setter replaces the whole list, and it accepts null, which callers
        /// guard against. Adding items in place raises no notification.
        /// </summary>
        List<Job> m_oJobList = new List<Job>( );
        public List<Job> JobList
        {
            get { return m_oJobList; }
            set
            {
                m_oJobList = value;
                OnPropertyChanged( "JobList" );
            }
        }
        #endregion

        #region SelectedJobIndex
        /// <summary>
        /// The value -1 means no job is selected.
        /// </summary>
        private int m_iSelectedJobIndex = -1;
        public int SelectedJobIndex
        {
            get { return m_iSelectedJobIndex; }
            set
            {
                // Because of the equality guard, reassigning the current index neither notifies
                // nor re-evaluates the job's operation.
                if(value != m_iSelectedJobIndex)
                {
                    m_iSelectedJobIndex = value;
                    OnPropertyChanged( "SelectedJobIndex" );
                    // An index outside the list is still stored and still notifies, but it leaves
                    // ShowOnlySuspiciousActors unchanged. For example, with three jobs the index 3
                    // fails the upper-bound check.
                    if ( JobList != null
                    && (JobList.Count > 0)
                    && ( m_iSelectedJobIndex >= 0 ) 
                    && ( m_iSelectedJobIndex < JobList.Count ) )
                    {
                        string operation = JobList[m_iSelectedJobIndex].Operation;
                        // A clustering job turns the flag off, which through that setter also
                        // clears OnlySuspiciousActors. A scoring or anomaly detection job turns it
                        // on. Any other operation leaves the flag as it was.
                        if ( operation == Support.Resource.ID_NETWORKANALYTICS_CLUSTERING_OPERATION )
                        {
                            ShowOnlySuspiciousActors = false;
                        }
                        else if ( operation == Support.Resource.ID_NETWORKANALYTICS_SCORING_OPERATION || operation == Support.Resource.ID_NETWORKANALYTICS_ANOMALYDETECTION_OPERATION )
                        {
                            ShowOnlySuspiciousActors = true;
                        }
                    }
                }
            }
        }
        #endregion

        #region UpdateCurrentPastResult
        /// <summary>
        /// Update The current past result.
        /// </summary>
        /// <param name="status"></param>
        private void UpdateCurrentPastResult( RESULT_FILTER_STATUSES status )
        {
            // Every pattern check has to succeed. Without parameters, specifications or a network
            // analytics model, the call does nothing.
            if ( ParametersObject is DataMiningViewModelMainBase mainViewModel
                && Specs != null
                && mainViewModel.QuickSpecifications is NetworkAnalyticsSpecifications networkAnalyticsSpecs
                && ( ModelInterface is INetworkAnalyticsModel networkAnalyticsModel ) )
            {
                // The job list is fetched only when there is no input descriptor or when it
                // reports a negative case or variable count. If a spreadsheet with valid counts is
                // attached, nothing is fetched.
                if ( InputDescriptor == null || ( InputDescriptor.NumberOfCasesinSpreadSheet( ) < 0 )
                    || ( InputDescriptor.NumberOfVariablesinSpreadsheet( ) < 0 ) )
                {
                    // The method returns before the jobs arrive, and JobList is replaced later,
                    // when the task completes. If the task faulted, reading x.Result throws inside
                    // the continuation, not in the caller.
                    networkAnalyticsModel.GetJobList( Specs, status ).ContinueWith( x =>
                    {
                        JobList = x.Result;
                    } );
                }
            }
        }
        #endregion

        #region FilteredByStatusIndex
        /// <summary>
        /// ShouldSerializeFilteredByStatusIndex.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeFilteredByStatusIndex( ) { return IsFlagSet( XMLSerializationIdentifiers.xmlAll ) && !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ); }
        /// <summary>
        /// The index selects a status filter: 0 is none, 1 successful, 2 running and 3 failed. It
        /// is written to XML when xmlAll is set and macro recording is not.
        /// </summary>
        private int m_iFilteredByStatusIndex = 0;
        public int FilteredByStatusIndex
        {
            get { return m_iFilteredByStatusIndex; }
            set
            {
                if(value != m_iFilteredByStatusIndex)
                {
                    m_iFilteredByStatusIndex = value;
                    OnPropertyChanged( "FilteredByStatusIndex" );

                    // This keeps the matching status string in step with the index. For example, 2
                    // stores the running-status resource string. Any value outside 0 to 3 leaves
                    // the string unchanged but still triggers a refresh.
                    switch( m_iFilteredByStatusIndex )
                    {
                        case 0:
                            m_sFilteredByStatus = Support.Resource.ID_GENERIC_NONE;
                            break;
                        case 1:
                            m_sFilteredByStatus = Support.Resource.ID_NETWORKANALYTICS_JOB_STATUS_SUCCESSFUL;
                            break;
                        case 2:
                            m_sFilteredByStatus = Support.Resource.ID_NETWORKANALYTICS_JOB_STATUS_RUNNING;
                            break;
                        case 3:
                            m_sFilteredByStatus = Support.Resource.ID_NETWORKANALYTICS_JOB_STATUS_FAILED;
                            break;
                    }
                    // The cast depends on the enum declaring None, Successful, Running and Failed
                    // as 0 to 3, in the same order as the switch cases.
                    RESULT_FILTER_STATUSES status = (RESULT_FILTER_STATUSES)value;
                    UpdateCurrentPastResult( status );
                }
            }
        }
        #endregion

        #region FilteredByStatus
        /// <summary>
        /// "FilteredByStatus"
        /// </summary>
        private string m_sFilteredByStatus = null;
        public string FilteredByStatus
        {
            get
            {
                // During macro recording, the stored status string is returned in macro format;
                // otherwise it is returned as is.
                System.String ret = m_sFilteredByStatus;
                if ( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) )
                {
                    ret = Support.SupportFunctions.FormatStringForMacro( ret );
                }
                return ret;
            }
            set
            {
                // The setter writes the index field directly, bypassing the FilteredByStatusIndex
                // setter, so it raises no notification and does not refresh the job list. A string
                // that matches none of the four statuses keeps the previous index.
                m_sFilteredByStatus = value;
                if ( m_sFilteredByStatus == Support.Resource.ID_GENERIC_NONE )
                {
                    m_iFilteredByStatusIndex = 0;
                }
                else if ( m_sFilteredByStatus == Support.Resource.ID_NETWORKANALYTICS_JOB_STATUS_SUCCESSFUL )
                {
                    m_iFilteredByStatusIndex = 1;
                }
                else if ( m_sFilteredByStatus == Support.Resource.ID_NETWORKANALYTICS_JOB_STATUS_RUNNING )
                {
                    m_iFilteredByStatusIndex = 2;
                }
                else if ( m_sFilteredByStatus == Support.Resource.ID_NETWORKANALYTICS_JOB_STATUS_FAILED )
                {
                    m_iFilteredByStatusIndex = 3;
                }
            }
        }
        #endregion

        #region ShowOnlySuspiciousActors
        /// <summary>
        /// ShouldSerializeShowOnlySuspiciousActors.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeShowOnlySuspiciousActors( ) { return IsFlagSet( XMLSerializationIdentifiers.xmlAll ) && !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ); }
        /// <summary>
        /// This flag is not compared against the current value by ShouldSerialize; it is written to
        /// XML under the same rule as FilteredByStatusIndex.
        /// </summary>
        private bool m_bShowOnlySuspiciousActors = false;
        public bool ShowOnlySuspiciousActors
        {
            get { return m_bShowOnlySuspiciousActors; }
            set
            {
                if ( value != m_bShowOnlySuspiciousActors )
                {
                    m_bShowOnlySuspiciousActors = value;
                    // Turning the flag off also clears OnlySuspiciousActors, and that happens
                    // before this property's own notification is raised.
                    if ( !value )
                    {
                        OnlySuspiciousActors = false;
                    }
                    OnPropertyChanged( "ShowOnlySuspiciousActors" );
                }
            }
        }
        #endregion

        #region CreationSettings
        /// <summary>
        /// ShouldSerializeCreationSettings.
        /// </summary>
        /// <returns>ShouldSerializeCreationSettings.</returns>
        public bool ShouldSerializeCreationSettings( ) { return IsFlagSet( XMLSerializationIdentifiers.xmlSaving ); }
        /// <summary>
        /// CreationSettings is written to XML only while saving, and its setter raises no change
        /// notification.
        /// </summary>
        private CreationSettings m_oCreationSettings = null;
        public CreationSettings CreationSettings
        {
            get { return m_oCreationSettings; }
            set
            {
                m_oCreationSettings = value;
            }
        }
        #endregion

        #region SnapShot
        /// <summary>
        /// ShouldSerializeSnapShot.
        /// </summary>
        /// <returns>ShouldSerializeSnapShot.</returns>
        public bool ShouldSerializeSnapShot() { return IsFlagSet( XMLSerializationIdentifiers.xmlSaving ); }
        /// <summary>
        /// Like CreationSettings, SnapShot is written only while saving and does not notify.
        /// </summary>
        private SnapShot m_oSnapShot = null;
        public SnapShot SnapShot
        {
            get { return m_oSnapShot; }
            set {
                m_oSnapShot = value;
            }
        }
        #endregion

        #region RecentResult
        /// <summary>
        /// The recent result.
        /// </summary>
        private RecentResult m_sRecentResult = null;
        /// <summary>
        /// This property and the next few are runtime state that XmlSerializer skips, so none of
        /// them survives a save and reload.
        /// </summary>
        [XmlIgnore]
        public RecentResult RecentResult
        {
            get { return m_sRecentResult; }
            set
            {
                m_sRecentResult = value;
            }
        }
        #endregion

        #region UpdatedDataJobId
        /// <summary>
        /// The UpdatedDataJobId.
        /// </summary>
        private string m_sUpdatedDataJobId = null;
        [XmlIgnore]
        public string UpdatedDataJobId
        {
            get { return m_sUpdatedDataJobId; }
            set
            {
                m_sUpdatedDataJobId = value;
            }
        }
        #endregion

        #region Toggle operation state.
        /// <summary>
        /// The ToDoOperation.
        /// </summary>
        private bool m_bToDoOperation = true;
        [XmlIgnore]
        public bool ToDoOperation
        {
            get { return m_bToDoOperation; }
            set
            {
                m_bToDoOperation = value;
            }
        }
        #endregion

        #region IsRequestSent
        /// <summary>
        /// The IsRequestSent.
        /// </summary>
        private bool m_bIsRequestSent = false;
        [XmlIgnore]
        public bool IsRequestSent
        {
            get { return m_bIsRequestSent; }
            set
            {
                m_bIsRequestSent = value;
            }
        }
        #endregion

        #region Job 
        /// <summary>
        /// The job.
        /// </summary>
        private Job m_oJob;
        [XmlIgnore]
        public Job Job { get { return m_oJob; } set { m_oJob = value; } }
        #endregion

        #region Delete
        [XmlIgnore]
        public RelayCommand DeleteCmd { get; private set; }
        /// <summary>
        /// The argument is ignored. The method deletes by the selected job's JobId, not its Rid,
        /// and does nothing when no valid job is selected or when the model is not a network
        /// analytics model.
        /// </summary>
        public void DeleteFunction( object val )
        {
            if ( JobList != null && JobList.Count > 0
                && SelectedJobIndex >= 0 && SelectedJobIndex < JobList.Count )
            {
                String cRid = JobList[SelectedJobIndex].JobId;
                if ( ModelInterface is INetworkAnalyticsModel networkAnalyticsModel )
                {
                    networkAnalyticsModel.DeletePastResult( Specs, cRid ).ContinueWith( x =>
                    {
                        // Only a delete that reports success triggers a refresh, using the current
                        // status filter. That refresh is still subject to the input descriptor
                        // check in UpdateCurrentPastResult.
                        if ( x.Result )
                        {
                            RESULT_FILTER_STATUSES status = (RESULT_FILTER_STATUSES)FilteredByStatusIndex;
                            UpdateCurrentPastResult( status );
                        }
                    } );
                }
            }
        }
        #endregion

        #region WireCommands
        /// <summary>
        /// The base wiring runs first, then ParametersObject is set for Specs and the refresh.
        /// DeleteCmd stays null until this method has run.
        /// </summary>
        public override void WireCommands( object pMainParametersObject )
        {
            base.WireCommands( pMainParametersObject );
            ParametersObject = pMainParametersObject;
            DeleteCmd = new RelayCommand( DeleteFunction );
        }
        #endregion

        #region OnlySuspiciousActors
        private bool m_bOnlySuspiciousActors = false;
        public bool OnlySuspiciousActors
        {
            get { return m_bOnlySuspiciousActors; }
            set
            {
                if( value != m_bOnlySuspiciousActors )
                {
                    m_bOnlySuspiciousActors = value;
                    // When the flag is turned on for a clustering specification, any chosen actor
                    // class is cleared through its setter, which raises its own notification
                    // before this one.
                    if ( Specs != null
                        && Specs.Operation == Support.Resource.ID_NETWORKANALYTICS_CLUSTERING_OPERATION
                        && value
                        && ResultActorClass != null )
                    {
                        ResultActorClass = null;
                    }
                    OnPropertyChanged( "OnlySuspiciousActors" );
                }
            }
        }
        #endregion

        #region ResultActorClass
        private string m_sResultActorClass = null;
        public string ResultActorClass
        {
            get
            {
                // During macro recording, the actor class is returned in macro format, just as
                // FilteredByStatus is.
                System.String ret = m_sResultActorClass;
                if ( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) )
                {
                    ret = Support.SupportFunctions.FormatStringForMacro( ret );
                }
                return ret;
            }
            set
            {
                if ( value != m_sResultActorClass )
                {
                    m_sResultActorClass = value;
                    OnPropertyChanged( "ResultActorClass" );
                }
            }
        }
        #endregion

        #region RESULT_FILTER_STATUSES
        /// <summary>
        /// The order of these members fixes their integer values, which FilteredByStatusIndex and
        /// DeleteFunction cast to directly.
        /// </summary>
        public enum RESULT_FILTER_STATUSES
        {
            None,
            Successful,
            Running,
            Failed
        }
        #endregion
    }
}
