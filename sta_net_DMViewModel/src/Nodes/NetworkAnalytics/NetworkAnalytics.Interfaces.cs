/*
 * Declares the contracts for a network analytics node. A non-COM model interface holds the
 * operations: a password conversion, handlers with a sender and EventArgs shape, and asynchronous
 * queries. Each query takes the specifications object and returns a Task that wraps a list, a
 * bool, the creation settings or a snapshot. COM-visible interfaces then describe job records, the
 * node's specifications, results and home, and the result filter settings. A plain interface
 * describes relationship classes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics
{
    /// <summary>
    /// Hidden from COM. Its Task-returning members complete asynchronously, so callers must await
    /// them before using the lists, settings or snapshot they produce.
    /// </summary>
    [ComVisible(false)]
    public interface INetworkAnalyticsModel
    {
        /// <summary>
        /// Turns a SecureString into an ordinary String. The result is an immutable managed string
        /// that, unlike the input, the caller cannot clear or dispose.
        /// </summary>
        String Convert2UnsecuredPassword(SecureString password);
        void _Parameters_TestConnection(object sender, System.EventArgs e);
        void PopulateNetworkNumOfActorsAndRelationships(NetworkAnalyticsSpecifications specs);
        System.Threading.Tasks.Task<List<string>> GetActorClassList(NetworkAnalyticsSpecifications specs);
        System.Threading.Tasks.Task<List<string>> GetEntityClassPropertyList(NetworkAnalyticsSpecifications specs, string className, string superClassName);
        void _Parameters_SelectCodes(object sender, System.EventArgs e);
        System.Threading.Tasks.Task<List<RelationshipClass>> GetRelationshipClassList(NetworkAnalyticsSpecifications specs);
        /// <summary>
        /// Besides the specifications, this takes a status value whose type is nested inside
        /// NetworkAnalyticsResults, so callers must reference that class to build the argument.
        /// </summary>
        System.Threading.Tasks.Task<List<Job>> GetJobList(NetworkAnalyticsSpecifications specs, NetworkAnalyticsResults.RESULT_FILTER_STATUSES status);
        System.Threading.Tasks.Task<bool> DeletePastResult(NetworkAnalyticsSpecifications specs, string jobId);
        System.Threading.Tasks.Task<CreationSettings> GetCreationSettings(NetworkAnalyticsSpecifications specs);
        System.Threading.Tasks.Task<SnapShot> GetSnapShot(NetworkAnalyticsSpecifications specs);
    }

    #region Job Interface

    /// <summary>
    /// Visible to COM but without a GuidAttribute, so the runtime generates the interface
    /// identifier from the type itself. Renaming the interface or changing its members changes the
    /// identifier that COM clients bound to.
    /// </summary>
    [ComVisible(true)]
    public interface IJob
    {
        string Rid { get; set; }
        string JobId { get; set; }
        string Summary { get; set; }
        string Operation { get; set; }
        string CreatedBy { get; set; }
        System.DateTime StartTime { get; set; }
        System.DateTime EndTime { get; set; }
        string Settings { get; set; }
        string InJobId { get; set; }
        string OutJobId { get; set; }
        /// <summary>
        /// A string array, which COM interop marshals as a SAFEARRAY by default.
        /// </summary>
        string[] ReferenceJobIds { get; set; }
        string Result { get; set; }
        string Status { get; set; }
    }
    #endregion Job Interface

    [ComVisible(true)]
    [GuidAttribute("c9e2a342-3d45-11d4-9ff4-00c04fa0d540")]
    public interface INetworkAnalytics
    {
        NetworkAnalyticsSpecifications Specifications { get; }
        NetworkAnalyticsResults Results { get; }
        Home Home { get; }
    }

    /// <summary>
    /// Besides two service URL strings and the user name, the password and database hash are held
    /// only as strings named Encrypted. The other settings fall into groups: source actor class
    /// with threshold, coding, scoring, anomaly detection, K and depth, and a directed flag per
    /// operation.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("c9e2a344-3d45-11d4-9ff4-00c04fa0d540")]
    public interface INetworkAnalyticsSpecifications
    {
        string OrientDBServiceURL { get; set; }
        string NetworkAnalyticsServiceURL { get; set; }
        string Username { get; set; }
        string EncryptedPassword { get; set; }
        string EncryptedDbHash { get; set; }
        System.String Network { get; set; }
        int NumberOfActors { get; set; }
        int NumberOfRelationships { get; set; }
        System.String Operation { get; set; }
        bool ShowSeparateClusters { get; set; }
        System.String SourceActorClass { get; set; }
        System.String SourceActorClassProperty { get; set; }
        double SourceThreshold { get; set; }

        string CodeType { get; set; }
        double ContinuousCodeThreshold { get; set; }

        string CategoricalNorthCode { get; set; }
        string CategoricalSouthCode { get; set; }

        string ScoringTargetActorClass { get; set; }
        /// <summary>
        /// Scoring and anomaly detection share one four-member shape: a target actor class, a bool,
        /// a threshold and a top-percent value. The interface lets the bool and both numbers be set
        /// at once.
        /// </summary>
        bool ScoringUseTargetTopPercentages { get; set; }
        double ScoringTargetThreshold { get; set; }
        double ScoringTargetTopPercents { get; set; }

        string AnomalyDetectionTargetActorClass { get; set; }
        bool AnomalyDetectionUseTargetTopPercentages { get; set; }
        double AnomalyDetectionTargetThreshold { get; set; }
        double AnomalyDetectionTargetTopPercents { get; set; }

        int KThreshold { get; set; }
        int Depth { get; set; }
        bool UseArithmeticMean { get; set; }

        bool ClusteringIsRelationshipDirected { get; set; }
        bool ScoringIsRelationshipDirected { get; set; }
        bool AnomalyDetectionIsRelationshipDirected { get; set; }
    }

    /// <summary>
    /// Generic List&lt;string&gt; members cannot be exposed through COM interop. This interface
    /// therefore serves managed callers, such as the Task&lt;List&lt;RelationshipClass&gt;&gt;
    /// returned by GetRelationshipClassList.
    /// </summary>
    public interface IRelationshipClass
    {
        string Name { get; set; }
        List<string> Properties { get; set; }
        string WeightProperty { get; set; }
    }

    [ComVisible(true)]
    [Guid("c9e2a346-3d45-11d4-9ff4-00c04fa0d540")]
    public interface INetworkAnalyticsResults
    {
        System.String FilteredByStatus { get; set; }
        bool OnlySuspiciousActors { get; set; }
        System.String ResultActorClass { get; set; }
    }
}
