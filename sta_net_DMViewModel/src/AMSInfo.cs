/*
 * Carries connection and check-in settings as plain settable properties. These are the server
 * address, credentials, project and folder, and flags with comments for automatic commit and
 * approval, plus push target fields. Neither constructor sets pushToStreamBase or the two
 * streamBaseTarget strings, so they start as false and null.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    public class AMSInfo
    {
        public string url { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string projectName { get; set; }
        public string folderName { get; set; }
        public bool autoCommit { get; set; }
        public string autoCommitComment { get; set; }
        public bool autoApprove { get; set; }
        public string autoApproveComment { get; set; }
        public bool pushToStreamBase { get; set; }
        public string streamBaseTargetServiceName { get; set; }
        public string streamBaseTargetOperator { get; set; }

        /// <summary>
        /// A plain new AMSInfo() binds here rather than to the all-optional constructor, because C#
        /// prefers the overload that needs no default arguments; either way the strings start empty
        /// and both flags false.
        /// </summary>
        public AMSInfo()
        {
            url = "";
            username = "";
            password = "";
            projectName = "";
            folderName = "";
            autoCommit = false;
            autoCommitComment = "";
            autoApprove = false;
            autoApproveComment = "";
        }

        public AMSInfo(string pURL = "", string pUsername = "", string pPassword = "", string pProjectName = "", string pFolderName = "", bool pAutoCommit = false, string pAutoCommitComment = "", bool pAutoApprove = false, string pAutoApproveComment = "")
        {
            url = pURL;
            username = pUsername;
            password = pPassword;
            projectName = pProjectName;
            folderName = pFolderName;
            autoCommit = pAutoCommit;
            autoCommitComment = pAutoCommitComment;
            autoApprove = pAutoApprove;
            autoApproveComment = pAutoApproveComment;
        }
    }
}
