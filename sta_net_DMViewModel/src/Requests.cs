/*
 * Request shapes for the artifact, checkout, commit, approval, import and deployment operations:
 * each class bundles one operation's arguments into public members that its constructor fills once
 * and that stay settable afterwards. The constructors only copy their arguments and check nothing,
 * so null strings or arrays pass through unchanged. The item classes at the end carry artifact and
 * descriptor content, and AddArtifactRequest, UpdateArtifactRequest and
 * CreateDeploymentDescriptorRequest wrap them.
 */
using System;
using System.Collections.Generic;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public class UncheckoutRequest
    {
        public UncheckoutRequest(string[] checkedOutArtifactIds)
        {
            // The parameter has the same name as the property, so 'this.' is required; without it
            // the parameter would be assigned to itself and the property would stay null.
            this.checkedOutArtifactIds = checkedOutArtifactIds;
        }

        public string[] checkedOutArtifactIds { get; set; }
    }

    public class UpdateArtifactRequest
    {
        public UpdateArtifactRequest(UpdateArtifactItem artifact)
        {
            this.artifact = artifact;
        }

        public UpdateArtifactItem artifact { get; set; }
    }

    public class AddArtifactRequest
    {
        public AddArtifactRequest(ArtifactItem artifact)
        {
            this.artifact = artifact;
        }

        public ArtifactItem artifact { get; set; }
    }

    public class CommitRequest
    {
        public CommitRequest(string commitMessage, string[] checkedOutArtifactIds)
        {
            this.commitMessage = commitMessage;
            this.checkedOutArtifactIds = checkedOutArtifactIds;
        }

         public string commitMessage { get; set; }
         public string[] checkedOutArtifactIds { get; set; }
    }

    public class ApproveRequest
    {
        public ApproveRequest(string approveMessage, string[] worklistItemIds)
        {
            this.approveMessage = approveMessage;
            this.worklistItemIds = worklistItemIds;
        }

         public string approveMessage { get; set; }
         public string[] worklistItemIds { get; set; }
    }

    public class DeployRequest
    {
        /// <summary>
        /// deployTime may be omitted, in which case the signature's default is stored;
        /// deploymentDescriptorId has no default and is stored as given.
        /// </summary>
        public DeployRequest(string deploymentDescriptorId, string deployTime="")
        {
            this.deploymentDescriptorId = deploymentDescriptorId;
            this.deployTime = deployTime;
        }

        public string deployTime { get; set; }
        public string deploymentDescriptorId { get; set; }
    }

    public class CheckoutRequest
    {
        public CheckoutRequest(string projectId, string[] artifactIds, Boolean ignoreAlreadyCheckedOutArtifacts)
        {
            this.projectId = projectId;
            this.artifactIds = artifactIds;
            this.ignoreAlreadyCheckedOutArtifacts = ignoreAlreadyCheckedOutArtifacts;
        }
        public string projectId { get; set; }
        public string[] artifactIds { get; set; }
        /// <summary>
        /// Unlike the other members this is a public field, not an auto-property, so reflection
        /// that enumerates only properties will not find it.
        /// </summary>
        public Boolean ignoreAlreadyCheckedOutArtifacts;
    }

    public class ImportProjectRequest
    {
        public ImportProjectRequest(string comment, string description, ArtifactItem artifact)
        {
            this.comment = comment;
            this.description = description;
            // The list is built only for a non-null artifact, as a one-element list; with null,
            // artifacts stays null rather than becoming an empty list, so readers must check for
            // null.
            if (artifact != null)
                this.artifacts = new List<ArtifactItem>() { artifact };
        }
        public string comment { get; set; }
        public string description { get; set; }
        public List<ArtifactItem> artifacts { get; set; }
}

    public class CreateDeploymentDescriptorRequest
    {
        public CreateDeploymentDescriptorRequest(DeploymentDescriptorItem deploymentDescriptor)
        {
            this.deploymentDescriptor = deploymentDescriptor;
        }

        public DeploymentDescriptorItem deploymentDescriptor { get; set; }
    }    

    public class UpdateArtifactItem
    {
        public string path { get; set; }
        public string type { get; set; }
        public string description { get; set; }
        public string content { get; set; }
        public string encoding { get; set; }
        public string metadata { get; set; }
    }

    /// <summary>
    /// Has the same six members as UpdateArtifactItem but is a distinct type, so an instance of one
    /// cannot be passed where the other is expected.
    /// </summary>
    public class ArtifactItem
    {
        public string path { get; set; }
        public string type { get; set; }
        public string description { get; set; }
        public string content { get; set; }
        public string encoding { get; set; }
        public string metadata { get; set; }
    }

    /// <summary>
    /// Holds the descriptor fields a caller supplies; the matching DeploymentDescriptorRecord in
    /// the responses adds createTime, lastUpdateTime and entityId and has no type member.
    /// </summary>
    public class DeploymentDescriptorItem
    {
        public string description { get; set; }
        public string type { get; set; }
        public string streamBaseTarget { get; set; }
        public string decisionTableOperatorName { get; set; }
        public string amsProjectName { get; set; }
        public string amsDecisionTablePath { get; set; }
        public string amsDecisionTableVersion { get; set; }
    }    
}
