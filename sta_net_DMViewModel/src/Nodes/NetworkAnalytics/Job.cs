/*
 * Holds one network-analytics job record as a bindable view model that is also visible to COM.
 * Each property is a plain backing field whose setter stores the value and then raises
 * OnPropertyChanged under the property's own name. None of the setters compares the old and new
 * values, so every assignment notifies, even when the value is the same.
 */
#region Using directives

using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics
{
    /// <summary>
    /// The fixed GUID is the identity COM clients use for this class, so changing it changes what
    /// those clients bind to.
    /// </summary>
    [Guid("74be2765-8e92-4874-bf93-9ef9d7ab292b")]
    [ComVisible(true)]
	public class Job : ViewModel.ViewModelBase, IJob
	{
        
        #region rid

        /// <summary>
        /// rid.
        /// </summary>
        private string m_sRid;

        /// <summary>
        /// Assigning the same Rid again still raises a notification, because the setter has no
        /// equality check.
        /// </summary>
        public string Rid
        {
            get
            {
                return m_sRid;
            }
            set
            {
                // The field is written before the notification, so a handler that reads Rid during
                // the event already sees the new value.
                m_sRid = value;
                OnPropertyChanged( "Rid" );
            }
        }
        #endregion

        #region jobId

        /// <summary>
        /// jobId.
        /// </summary>
        private string m_sJobId;

        public string JobId
        {
            get
            {
                return m_sJobId;
            }
            set
            {
                m_sJobId = value;
                // The string literal is the name that change listeners receive, so it has to be
                // renamed together with the property.
                OnPropertyChanged( "JobId" );
            }
        }
        #endregion

        #region operation

        /// <summary>
        /// operation.
        /// </summary>
        private string m_sOperation;

        public string Operation
        {
            get
            {
                return m_sOperation;
            }
            set
            {
                m_sOperation = value;
                OnPropertyChanged( "Operation" );
            }
        }
        #endregion

        #region summary

        /// <summary>
        /// summary.
        /// </summary>
        private string m_sSummary;

        public string Summary
        {
            get
            {
                return m_sSummary;
            }
            set
            {
                m_sSummary = value;
                OnPropertyChanged( "Summary" );
            }
        }
        #endregion

        #region createdBy

        /// <summary>
        /// createdBy.
        /// </summary>
        private string m_sCreatedBy;

        public string CreatedBy
        {
            get
            {
                return m_sCreatedBy;
            }
            set
            {
                m_sCreatedBy = value;
                OnPropertyChanged( "CreatedBy" );
            }
        }
        #endregion

        #region startTime

        /// <summary>
        /// startTime.
        /// </summary>
        private DateTime m_oStartTime;

        /// <summary>
        /// DateTime is a value type, so until it is assigned, StartTime holds default(DateTime),
        /// which is DateTime.MinValue, rather than an empty value.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return m_oStartTime;
            }
            set
            {
                m_oStartTime = value;
                OnPropertyChanged( "StartTime" );
            }
        }
        #endregion

        #region endTime

        /// <summary>
        /// endTime.
        /// </summary>
        private DateTime m_oEndTime;

        /// <summary>
        /// Like StartTime, EndTime reads as DateTime.MinValue until it is assigned, and the setter
        /// does not check it against StartTime.
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return m_oEndTime;
            }
            set
            {
                m_oEndTime = value;
                OnPropertyChanged( "EndTime" );
            }
        }
        #endregion

        #region settings

        /// <summary>
        /// settings.
        /// </summary>
        private string m_sSettings;

        public string Settings
        {
            get
            {
                return m_sSettings;
            }
            set
            {
                m_sSettings = value;
                OnPropertyChanged( "Settings" );
            }
        }
        #endregion

        #region InJobId

        /// <summary>
        /// The InJobId.
        /// </summary>
        private string m_sInJobId;

        public string InJobId
        {
            get
            {
                return m_sInJobId;
            }
            set
            {
                m_sInJobId = value;
                OnPropertyChanged( "InJobId" );
            }
        }
        #endregion

        #region OutJobId

        /// <summary>
        /// The OutJobId.
        /// </summary>
        private string m_sOutJobId;

        public string OutJobId
        {
            get
            {
                return m_sOutJobId;
            }
            set
            {
                m_sOutJobId = value;
                OnPropertyChanged( "OutJobId" );
            }
        }
        #endregion

        #region ReferenceJobIds

        /// <summary>
        /// The ReferenceJobIds.
        /// </summary>
        private string[] m_sReferenceJobIds;

        /// <summary>
        /// The setter stores the caller's array reference. Changing elements of that array in place
        /// raises no notification; only assigning a whole array does.
        /// </summary>
        public string[] ReferenceJobIds
        {
            get
            {
                return m_sReferenceJobIds;
            }
            set
            {
                m_sReferenceJobIds = value;
                OnPropertyChanged( "ReferenceJobIds" );
            }
        }
        #endregion

        #region Result

        /// <summary>
        /// The Result.
        /// </summary>
        private string m_sResult;

        public string Result
        {
            get
            {
                return m_sResult;
            }
            set
            {
                m_sResult = value;
                OnPropertyChanged( "Result" );
            }
        }
        #endregion

        #region Status

        /// <summary>
        /// The Status.
        /// </summary>
        private string m_sStatus;

        public string Status
        {
            get
            {
                return m_sStatus;
            }
            set
            {
                m_sStatus = value;
                OnPropertyChanged( "Status" );
            }
        }
        #endregion
    }
}
