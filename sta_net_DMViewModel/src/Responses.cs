/*
 * Response shapes for the same operations. Every response class derives from BaseResponse, which
 * holds the numeric status, the row paging counters and the error and message text. Most
 * subclasses add a typed record array with the returned items, and the empty subclasses carry only
 * the base fields. Records that derive from BaseRecord get entityId from it, while
 * CheckedOutArtifactRecord, CommitCandidateRecord and the deployment records declare their own
 * entityId and so cannot be handled as BaseRecord. Only DeploymentDescriptorRecord has behaviour,
 * which is a copy constructor.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public class BaseResponse
    {
        /// <summary>
        /// status is an int here but a string in ArtifactVersionRecord, CommitCandidateRecord,
        /// WorkListRecord and CheckedOutArtifactRecord; the row counters are ints that stay 0 when
        /// never set.
        /// </summary>
        public int status { get; set; }
        public int startRow { get; set; }
        public int endRow { get; set; }
        public int totalRows { get; set; }
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
        public string responseMessage { get; set; }
    }

    public class LoginResponse : BaseResponse
    {
        public LoginRecord[] record { get; set; }
    }

    /// <summary>
    /// Declares nothing beyond BaseResponse; like the other empty subclasses below, it only gives
    /// the operation its own type.
    /// </summary>
    public class LogoutResponse : BaseResponse { }

    public class BaseRecord
    {
        public string entityId { get; set; }
    }

    public class LoginRecord : BaseRecord
    {
        /// <summary>
        /// The token comes inside the record array, so callers read it from an element such as
        /// record[0] rather than from the response itself.
        /// </summary>
        public string apiToken { get; set; }
    }

    public class ProjectsResponse : BaseResponse
    {
        public ProjectRecord[] record { get; set; }
    }

    public class ProjectArtifactsResponse : BaseResponse
    {
        public ArtifactRecord[] record { get; set; }
    }

    public class ProjectRecord : BaseRecord
    {
        public string projectName { get; set; }
    }

    public class ArtifactRecord : BaseRecord
    {
        public string type { get; set; }
        public string path { get; set; }
        public Boolean locked { get; set; }
        public string project { get; set; }
    }

    public class ArtifactVersionRecord : BaseRecord
    {
        public string path { get; set; }
        public bool locked { get; set; }
        public string content { get; set; }
        public string encoding { get; set; }
        public string metadata { get; set; }
        public string status { get; set; }
    }       

    public class CheckoutRecord : BaseRecord 
    {
        public CheckedOutArtifactRecord[] artifacts { get; set; }
        /// <summary>
        /// projectName is a public field rather than a property, unlike the rest of these records.
        /// </summary>
        public string projectName;
    }    

    /// <summary>
    /// Does not derive from BaseRecord; it declares entityId itself, together with the checked-out
    /// content and the revision it was taken from.
    /// </summary>
    public class CheckedOutArtifactRecord
    {
        public string type { get; set; }
        public string path { get; set; }
        public bool locked { get; set; }
        public string projectName { get; set; }
        public string parentId { get; set; }
        public int checkOutFromRevision { get; set; }
        public string entityId { get; set; }
        public string content { get; set; }
        public string encoding { get; set; }
        public string metadata { get; set; }
        public string status { get; set; }
    }

    public class CommitRecord : BaseRecord
    {
        public CommitCandidateRecord[] changeList { get; set; }
    }

    public class CommitCandidateRecord
    {
        public string parentId { get; set; }
        public int parentRevision { get; set; }
        public string committedFrom { get; set; }
        public string status { get; set; }
        public string content { get; set; }
        public string path { get; set; }
        public string entityId { get; set; }
    }

    public class WorkListRecord : BaseRecord
    {
        public string status { get; set; }
        public CommitRecord commit { get; set; }
    }

    public class ListCheckoutsResponse : BaseResponse
    {
        public CheckoutRecord[] record { get; set; }
    }

    /// <summary>
    /// This singular-named response holds CheckedOutArtifactRecord items, while the plural
    /// CheckedOutArtifactsResponse holds CheckoutRecord items, the same shape as
    /// ListCheckoutsResponse.
    /// </summary>
    public class CheckedOutArtifactResponse : BaseResponse
    {
        public CheckedOutArtifactRecord[] record { get; set; }
    }

    public class CheckedOutArtifactsResponse : BaseResponse
    {        
        public CheckoutRecord[] record { get; set; }
    }

    public class UncheckedOutArtifactsResponse : BaseResponse
    {
    }

    public class ArtifactVersionResponse : BaseResponse
    {
        public ArtifactVersionRecord[] record { get; set; }
    }

    /// <summary>
    /// WorkListItemResponse, WorkListResponse and ApproveWorkListItemResponse share one shape: an
    /// array of WorkListRecord, each of which may nest a CommitRecord with its change list.
    /// </summary>
    public class WorkListItemResponse : BaseResponse
    {
        public WorkListRecord[] record { get; set; }
    }

    public class WorkListResponse : BaseResponse
    {
        public WorkListRecord[] record { get; set; }
    }

    public class UpdateArtifactResponse : BaseResponse
    {
    }

    public class AddArtifactResponse : BaseResponse
    {
    }

    public class ImportProjectResponse : BaseResponse
    {
    }

    public class CommitResponse : BaseResponse
    {
        public CommitRecord[] record { get; set; }
    }

    public class ApproveWorkListItemResponse : BaseResponse
    {
        public WorkListRecord[] record { get; set; }
    }

    public class DeployResponse : BaseResponse
    {
    }

    public class CreateDeploymentDescriptorResponse : BaseResponse
    {
        public DeploymentDescriptorRecord[] record { get; set; }
    }

    public class RetrieveDeploymentDescriptorsResponse : BaseResponse
    {
        public DeploymentDescriptorRecord[] record { get; set; }
    }

    public class RetrieveDeploymentTargetsResponse : BaseResponse
    {
        public DeploymentTargetRecord[] record { get; set; }
    }

    public class RetrieveDeploymentHistoryResponse : BaseResponse
    {
        public DeploymentHistoryRecord[] record { get; set; }
    }

    public class DeploymentTargetRecord
    {
        public string streamBaseTarget { get; set; }
        public string decisionTableOperatorName { get; set; }
        public long createTime { get; set; }
        public long lastUpdateTime { get; set; }
        public string entityId { get; set; }
    }

    public class DeploymentHistoryRecord
    {
        public string user { get; set; }
        public string action { get; set; }
        public string artifactId { get; set; }
        public string artifactVersion { get; set; }
        /// <summary>
        /// deploySuccess is text, not a Boolean, so callers compare its string value.
        /// </summary>
        public string deploySuccess { get; set; }
        public string deployMessage { get; set; }
        public DeploymentDescriptorRecord deploymentDescriptor { get; set; }
        public DeploymentDescriptorRecord oldDeploymentDescriptor { get; set; }
        public long createTime { get; set; }
        public long lastUpdateTime { get; set; }
        public string entityId { get; set; }
    }

    public class DeploymentDescriptorRecord
    {         
        public string description { get; set; }
        public string streamBaseTarget { get; set; }
        public string decisionTableOperatorName { get; set; }
        public string amsProjectName { get; set; }
        public string amsDecisionTablePath { get; set; }
        public string amsDecisionTableVersion { get; set; }
        public long createTime { get; set; }
        public long lastUpdateTime { get; set; }
        public string entityId { get; set; }

        /// <summary>
        /// Declaring the copy constructor removes the implicit parameterless one, so this explicit
        /// constructor keeps new DeploymentDescriptorRecord() available, including to code that
        /// creates instances without arguments.
        /// </summary>
        public DeploymentDescriptorRecord() { }

        /// <summary>
        /// Copies all nine members one by one, so a member added to the class must also be copied
        /// here or copies will leave it at its default. A null rhs throws NullReferenceException at
        /// the first read. The string members end up pointing to the same string instances as rhs,
        /// and because strings are immutable neither copy can alter the other's values through
        /// them.
        /// </summary>
        public DeploymentDescriptorRecord(DeploymentDescriptorRecord rhs)
        {
            this.description = rhs.description;
            this.streamBaseTarget = rhs.streamBaseTarget;
            this.decisionTableOperatorName = rhs.decisionTableOperatorName;
            this.amsProjectName = rhs.amsProjectName;
            this.amsDecisionTablePath = rhs.amsDecisionTablePath;
            this.amsDecisionTableVersion = rhs.amsDecisionTableVersion;
            this.createTime = rhs.createTime;
            this.lastUpdateTime = rhs.lastUpdateTime;
            this.entityId = rhs.entityId;
        }
    }
}
