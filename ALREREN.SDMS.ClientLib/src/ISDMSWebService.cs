/*
 * Declares the COM-visible contract for a web-service client. It covers connection settings
 * (endpoint, timeout, proxy and credentials), read-only error status, and remote operations on
 * sessions, users, groups, permissions, folders, documents, approvals, properties and profiles.
 * Almost every operation comes three ways: a blocking call, a Begin method that takes the same
 * inputs plus an AsyncCallback and a state object and returns an IAsyncResult, and an End method
 * that takes that IAsyncResult and yields the result and the out values. Array inputs are passed
 * as [In] ref, and FOLDER and DOCUMENT arrays are marshalled as SAFEARRAYs of IDispatch, which
 * shapes the API for COM and script callers.
 */
namespace ALREREN.SDMS.ClientLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The fixed Guid is the COM interface ID that registered clients bind to, so changing it
    /// breaks them. COM also lays out the members in declaration order, so new members belong at
    /// the end. Inserting or reordering members would make early-bound clients call the wrong slot.
    /// </summary>
    [Guid("5C66530E-5424-4749-BCCA-F91A912CF235"), ComVisible(true)]
    public interface ISDMSWebService
    {
        /// <summary>
        /// Url, Timeout and ProxyServer are plain get/set pairs with no checks in the interface, so
        /// any validation of their values has to happen in the implementing class.
        /// </summary>
        string Url
        {
            get;
            set;
        }

        /// <summary>
        /// A plain int that carries no unit, so callers and the implementing class must agree on
        /// what one step means.
        /// </summary>
        int Timeout
        {
            get;
            set;
        }

        /// <summary>
        /// Only the proxy address is readable; the proxy's user name, password and domain go in
        /// through SetProxyServerCredentials and have no getter.
        /// </summary>
        string ProxyServer
        {
            get;
            set;
        }

        /// <summary>
        /// LastException and the two flag/detail pairs below are read-only, so callers can inspect
        /// failure state but never set or clear it. COM callers see a thrown exception only as an
        /// HRESULT, so these properties give them another route to the details.
        /// </summary>
        Exception LastException{get;}

        /// <summary>
        /// Each kind of error comes as a bool flag paired with a detail object. Test the flag
        /// before reading the object, because the interface does not say what the object holds when
        /// the flag is false.
        /// </summary>
        bool SDMSErrorOccurred { get; }

        ISDMSError SDMSError { get; }

        bool WebErrorOccurred { get; }

        IWebError WebError { get; }

        /// <summary>
        /// Takes the user name, password and domain as three separate strings with no matching
        /// getters, so neither these nor the proxy credentials can be read back through this
        /// interface.
        /// </summary>
        void SetNetworkCredentials(string username, string password, string domain);

        void SetProxyServerCredentials(string username, string password, string domain);

        /// <summary>
        /// Returns all options as a single string, while SetConfigurationOptions takes a names
        /// array and a values array, so reading and writing use different shapes.
        /// </summary>
        string GetConfigurationOptions(string IDToken);

        /// <summary>
        /// Begin returns an IAsyncResult without waiting for the result. Pass that same object to
        /// the matching End method, which is where the typed result comes back. The callback and
        /// state object follow the standard .NET asynchronous programming model.
        /// </summary>
        IAsyncResult BeginGetConfigurationOptions(string IDToken, AsyncCallback callback, object asyncState);

        string EndGetConfigurationOptions(IAsyncResult asyncResult);

        /// <summary>
        /// The ref lets COM and script clients pass arrays by reference, and the [In] tells the
        /// marshaller to copy the arrays inward only. Changes made to them during the call
        /// therefore do not flow back to a COM caller's copy.
        /// </summary>
        void SetConfigurationOptions(string IDToken, [In]ref string[] optNames, [In]ref string[] optValues);

        IAsyncResult BeginSetConfigurationOptions(string IDToken, [In]ref string[] optNames, [In]ref string[] optValues, AsyncCallback callback, object asyncState);

        void EndSetConfigurationOptions(IAsyncResult asyncResult);

        /// <summary>
        /// CreateSession and LogIn are among the few calls that take no token-like first argument.
        /// Both start with a reserved string, take a bLogoutExisting flag and return a string.
        /// </summary>
        string CreateSession(string reserved, bool bLogoutExisting);

        IAsyncResult BeginCreateSession(string reserved, bool bLogoutExisting, AsyncCallback callback, object asyncState);

        string EndCreateSession(IAsyncResult asyncResult);

        /// <summary>
        /// Returns void, so when it is called through this interface its outcome can only show up
        /// as an exception or in the error properties above.
        /// </summary>
        void VerifySession(string IDToken);

        IAsyncResult BeginVerifySession(string IDToken, AsyncCallback callback, object asyncState);

        void EndVerifySession(IAsyncResult asyncResult);

        string LogIn(string reserved, string username, string pswd, bool bLogoutExisting);

        IAsyncResult BeginLogIn(string reserved, string username, string pswd, bool bLogoutExisting, AsyncCallback callback, object asyncState);

        string EndLogIn(IAsyncResult asyncResult);

        /// <summary>
        /// Takes the same kind of single string that most other calls take as their first argument.
        /// </summary>
        void LogOut(string idtoken);

        IAsyncResult BeginLogOut(string idtoken, AsyncCallback callback, object asyncState);

        void EndLogOut(IAsyncResult asyncResult);

        void KeepAlive(string idtoken);

        IAsyncResult BeginKeepAlive(string idtoken, AsyncCallback callback, object asyncState);

        void EndKeepAlive(IAsyncResult asyncResult);

        /// <summary>
        /// Same input as KeepAlive but returns an int. The signature does not define that int, so
        /// do not treat it as a count or a status without checking the implementing class.
        /// </summary>
        int KeepAlive2(string idtoken);

        IAsyncResult BeginKeepAlive2(string idtoken, AsyncCallback callback, object asyncState);

        int EndKeepAlive2(IAsyncResult asyncResult);

        string GetSDMSUserName(string idToken);

        IAsyncResult BeginGetSDMSUserName(string idToken, AsyncCallback callback, object asyncState);

        string EndGetSDMSUserName(IAsyncResult asyncResult);

        /// <summary>
        /// Takes an admin token and a user name only, so there is no way to aim at one particular
        /// session; LogOutUser2 adds an int sessionId for that.
        /// </summary>
        void LogOutUser(string IDTokenAdmin, string username);

        IAsyncResult BeginLogOutUser(string IDTokenAdmin, string username, AsyncCallback callback, object asyncState);

        void EndLogOutUser(IAsyncResult asyncResult);

        /// <summary>
        /// The two adjacent bools, enabled and integrated, are positional, so swapping them still
        /// compiles. Late-bound COM callers get no named-argument check either, so keep the order
        /// exactly as declared.
        /// </summary>
        void AddUser(string adminIDToken, string username, string password, string fullname, string description, string emailAddr, bool enabled, bool integrated, PasswordState password_state, string reasonComment);

        IAsyncResult BeginAddUser(string adminIDToken, string username, string password, string fullname, string description, string emailAddr, bool enabled, bool integrated, PasswordState password_state, string reasonComment, AsyncCallback callback, object asyncState);

        void EndAddUser(IAsyncResult asyncResult);

        /// <summary>
        /// PasswordState is passed by value here and in AddUser, so changing a user's state
        /// afterwards is a separate call rather than a field of the user details.
        /// </summary>
        void SetUserPasswordState(string AdminIDToken, string username, PasswordState state, string reasonComment);

        IAsyncResult BeginSetUserPasswordState(string AdminIDToken, string username, PasswordState state, string reasonComment, AsyncCallback callback, object asyncState);

        void EndSetUserPasswordState(IAsyncResult asyncResult);

        /// <summary>
        /// A single bool both enables and disables, so the same call reverses itself when given the
        /// opposite value.
        /// </summary>
        void EnableUser(string AdminIDToken, string username, bool enable, string reasonComment);

        IAsyncResult BeginEnableUser(string AdminIDToken, string username, bool enable, string reasonComment, AsyncCallback callback, object asyncState);

        void EndEnableUser(IAsyncResult asyncResult);

        /// <summary>
        /// The blocking form hands back idle times through an out array, but BeginGetLoggedInUsers
        /// has no out parameter. Async callers receive the idle times only from
        /// EndGetLoggedInUsers.
        /// </summary>
        string[] GetLoggedInUsers(string AdminIDToken, out double[] arrayOfIdleTimes);

        IAsyncResult BeginGetLoggedInUsers(string AdminIDToken, AsyncCallback callback, object asyncState);

        string[] EndGetLoggedInUsers(IAsyncResult asyncResult, out double[] arrayOfIdleTimes);

        string[] GetUsers(string adminIDToken, GetUsersOptions opt);

        IAsyncResult BeginGetUsers(string adminIDToken, GetUsersOptions opt, AsyncCallback callback, object asyncState);

        string[] EndGetUsers(IAsyncResult asyncResult);

        /// <summary>
        /// Takes a names array in and returns a string array plus five out arrays.
        /// BeginGetUserDetails takes only the names array, and all six outputs arrive through
        /// EndGetUserDetails.
        /// </summary>
        string[] GetUserDetails(string AdminIDToken, [In]ref string[] usernameArrayIn, out string[] fullnames, out string[] descriptions, out string[] emailAddrs, out double[] pswd_create_dt, out int[] flags);

        IAsyncResult BeginGetUserDetails(string AdminIDToken, [In]ref string[] usernameArrayIn, AsyncCallback callback, object asyncState);

        string[] EndGetUserDetails(IAsyncResult asyncResult, out string[] fullnames, out string[] descriptions, out string[] emailAddrs, out double[] pswd_create_dt, out int[] flags);

        void SetUserDetails(string AdminIDToken, string username, string fullname, string description, string emailAddr);

        IAsyncResult BeginSetUserDetails(string AdminIDToken, string username, string fullname, string description, string emailAddr, AsyncCallback callback, object asyncState);

        void EndSetUserDetails(IAsyncResult asyncResult);

        string[] GetUserGroupMemberships(string IDToken, string username);

        IAsyncResult BeginGetUserGroupMemberships(string IDToken, string username, AsyncCallback callback, object asyncState);

        string[] EndGetUserGroupMemberships(IAsyncResult asyncResult);

        /// <summary>
        /// Takes both the current and the new password plus a user name, so the same signature
        /// serves a user changing their own password and a caller acting on another user.
        /// </summary>
        void SetPassword(string IDToken, string username, string currentpassword, string newpassword, string reasonComment);

        IAsyncResult BeginSetPassword(string IDToken, string username, string currentpassword, string newpassword, string reasonComment, AsyncCallback callback, object asyncState);

        void EndSetPassword(IAsyncResult asyncResult);

        /// <summary>
        /// Returns one string array and two more through out. The Begin form takes only the token,
        /// so all three come back from EndGetGroups.
        /// </summary>
        string[] GetGroups(string IDToken, out string[] groupNames, out string[] groupDescs);

        IAsyncResult BeginGetGroups(string IDToken, AsyncCallback callback, object asyncState);

        string[] EndGetGroups(IAsyncResult asyncResult, out string[] groupNames, out string[] groupDescs);

        void AddGroup(string AdminIDToken, string groupName, bool integrated, string description, string reasonComment);

        IAsyncResult BeginAddGroup(string AdminIDToken, string groupName, bool integrated, string description, string reasonComment, AsyncCallback callback, object asyncState);

        void EndAddGroup(IAsyncResult asyncResult);

        /// <summary>
        /// The bDeleteMembers flag is the only control over what happens to the group's members,
        /// and it travels with the delete in the same call.
        /// </summary>
        void DeleteGroup(string AdminIDToken, string groupName, bool bDeleteMembers, string reasonComment);

        IAsyncResult BeginDeleteGroup(string AdminIDToken, string groupName, bool bDeleteMembers, string reasonComment, AsyncCallback callback, object asyncState);

        void EndDeleteGroup(IAsyncResult asyncResult);

        string[] GetGroupMembers(string IDToken, string groupName);

        IAsyncResult BeginGetGroupMembers(string IDToken, string groupName, AsyncCallback callback, object asyncState);

        string[] EndGetGroupMembers(IAsyncResult asyncResult);

        /// <summary>
        /// One ModifyMode covers every group and user passed in a single call, so mixing modes
        /// takes separate calls.
        /// </summary>
        void ModifyGroupMembers(string IDToken, [In]ref string[] groupNames, [In]ref string[] userNames, ModifyMode mode, string reasonComment);

        IAsyncResult BeginModifyGroupMembers(string IDToken, [In]ref string[] groupNames, [In]ref string[] userNames, ModifyMode mode, string reasonComment, AsyncCallback callback, object asyncState);

        void EndModifyGroupMembers(IAsyncResult asyncResult);

        void RenameGroup(string IDToken, string oldName, string newName);

        IAsyncResult BeginRenameGroup(string IDToken, string oldName, string newName, AsyncCallback callback, object asyncState);

        void EndRenameGroup(IAsyncResult asyncResult);

        void SetGroupDescription(string IDToken, string groupName, string groupDesc);

        IAsyncResult BeginSetGroupDescription(string IDToken, string groupName, string groupDesc, AsyncCallback callback, object asyncState);

        void EndSetGroupDescription(IAsyncResult asyncResult);

        /// <summary>
        /// permissionsFlags is a raw int rather than an enum, so the interface gives no named
        /// values for it. The result comes back as a string array plus group names through out.
        /// </summary>
        string[] GetEntitiesWithPermissionSettings(string IDToken, string docOrFolderId, int permissionsFlags, out string[] groupNames);

        IAsyncResult BeginGetEntitiesWithPermissionSettings(string IDToken, string docOrFolderId, int permissionsFlags, AsyncCallback callback, object asyncState);

        string[] EndGetEntitiesWithPermissionSettings(IAsyncResult asyncResult, out string[] groupNames);

        /// <summary>
        /// Returns Action values plus three out arrays of names, descriptions and int flags. The
        /// bool decides whether approval action names are translated, and the async form returns
        /// all four results from EndGetActions.
        /// </summary>
        Action[] GetActions(string IDToken, bool bTranslateApprovalActionNames, out string[] actionNames, out string[] actionDescriptions, out int[] actionFlags);

        IAsyncResult BeginGetActions(string IDToken, bool bTranslateApprovalActionNames, AsyncCallback callback, object asyncState);

        Action[] EndGetActions(IAsyncResult asyncResult, out string[] actionNames, out string[] actionDescriptions, out int[] actionFlags);

        void SetDocumentInheritPermissions(string IDToken, string DocId, bool bInheritPermissions, string reasonComment);

        IAsyncResult BeginSetDocumentInheritPermissions(string IDToken, string DocId, bool bInheritPermissions, string reasonComment, AsyncCallback callback, object asyncState);

        void EndSetDocumentInheritPermissions(IAsyncResult asyncResult);

        /// <summary>
        /// Mirrors SetDocumentInheritPermissions for folders, with the same bool-plus-reason shape,
        /// so the two calls are easy to confuse when passing IDs.
        /// </summary>
        void SetFolderInheritPermissions(string IDToken, string fid, bool bInheritPermissions, string reasonComment);

        IAsyncResult BeginSetFolderInheritPermissions(string IDToken, string fid, bool bInheritPermissions, string reasonComment, AsyncCallback callback, object asyncState);

        void EndSetFolderInheritPermissions(IAsyncResult asyncResult);

        /// <summary>
        /// Allow, deny and remove lists are three separate [In] ref arrays passed together on every
        /// call. Callers that only need one list still supply all three, and the interface leaves
        /// open what an empty or null array means.
        /// </summary>
        void SetPermissions(string IDToken, string userOrGroupName, string docOrFolderId, int permissionsFlags, [In]ref Action[] allowActions, [In]ref Action[] denyActions, [In]ref Action[] removeActions, string reasonComment);

        IAsyncResult BeginSetPermissions(string IDToken, string userOrGroupName, string docOrFolderId, int permissionsFlags, [In]ref Action[] allowActions, [In]ref Action[] denyActions, [In]ref Action[] removeActions, string reasonComment, AsyncCallback callback, object asyncState);

        void EndSetPermissions(IAsyncResult asyncResult);

        /// <summary>
        /// The flags go in as a single int, but permissionsFlagsOut comes back as an int array
        /// alongside the allows, inheritance and group arrays, so the output carries more than one
        /// flag value.
        /// </summary>
        Action[] GetPermissions(string IDToken, string userOrGroupName, string docOrFolderId, int permissionsFlagsIn, out int[] permissionsFlagsOut, out bool[] allows, out string[] inheritedFromFolderIds, out string[] groupNames);

        IAsyncResult BeginGetPermissions(string IDToken, string userOrGroupName, string docOrFolderId, int permissionsFlagsIn, AsyncCallback callback, object asyncState);

        Action[] EndGetPermissions(IAsyncResult asyncResult, out int[] permissionsFlagsOut, out bool[] allows, out string[] inheritedFromFolderIds, out string[] groupNames);

        /// <summary>
        /// Returns the new folder's identifier as a string, which is the same type later passed as
        /// FolderId or parentId to the folder calls below.
        /// </summary>
        string CreateFolder(string IDToken, string parentId, string newFolderName);

        IAsyncResult BeginCreateFolder(string IDToken, string parentId, string newFolderName, AsyncCallback callback, object asyncState);

        string EndCreateFolder(IAsyncResult asyncResult);

        void DeleteFolder(string IDToken, string FolderId);

        IAsyncResult BeginDeleteFolder(string IDToken, string FolderId, AsyncCallback callback, object asyncState);

        void EndDeleteFolder(IAsyncResult asyncResult);

        /// <summary>
        /// Needs both the current and the new parent, so a caller must know where the folder is
        /// now, not only where it should go.
        /// </summary>
        void MoveFolder(string IDToken, string FolderId, string currentParentId, string newParentId);

        IAsyncResult BeginMoveFolder(string IDToken, string FolderId, string currentParentId, string newParentId, AsyncCallback callback, object asyncState);

        void EndMoveFolder(IAsyncResult asyncResult);

        void RenameFolder(string IDToken, string FolderId, string newName);

        IAsyncResult BeginRenameFolder(string IDToken, string FolderId, string newName, AsyncCallback callback, object asyncState);

        void EndRenameFolder(IAsyncResult asyncResult);

        /// <summary>
        /// The SafeArray/VT_DISPATCH marshalling makes COM see FOLDER[] and DOCUMENT[] as
        /// SAFEARRAYs of IDispatch pointers, which late-bound and script clients can walk. Folders
        /// come back as the return value and documents through docArr.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        FOLDER[] GetFolderContents(string IDToken, string FolderId, int flags, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)] out DOCUMENT[] docArr);

        /// <summary>
        /// Drops docArr; EndGetFolderContents returns both arrays with the same IDispatch SAFEARRAY
        /// marshalling as the blocking form.
        /// </summary>
        IAsyncResult BeginGetFolderContents(string IDToken, string FolderId, int flags, AsyncCallback callback, object asyncState);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        FOLDER[] EndGetFolderContents(IAsyncResult asyncResult, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)] out DOCUMENT[] docArr);

        /// <summary>
        /// Returns one time as the result and a second through dtLastDocMod, both doubles. These
        /// are the same type as the two on-or-after thresholds that GetChangedContent takes.
        /// </summary>
        double GetTimeLastChange(string IDToken, [In]ref string[] arrayOfFolderParentIds, out double dtLastDocMod);

        IAsyncResult BeginGetTimeLastChange(string IDToken, [In]ref string[] arrayOfFolderParentIds, AsyncCallback callback, object asyncState);

        double EndGetTimeLastChange(IAsyncResult asyncResult, out double dtLastDocMod);

        /// <summary>
        /// Takes separate on-or-after thresholds for folders and for documents, so each can be
        /// filtered from a different point. Like GetFolderContents, it splits its results into
        /// folders returned and documents passed out.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        FOLDER[] GetChangedContent(string IDToken, int flags, double dtFolderModifiedOnOrAfter, double dtDocModifiedOnOrAfter, [In]ref string[] arrayOfFolderParentIds, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)] out DOCUMENT[] docArray);

        IAsyncResult BeginGetChangedContent(string IDToken, int flags, double dtFolderModifiedOnOrAfter, double dtDocModifiedOnOrAfter, [In]ref string[] arrayOfFolderParentIds, AsyncCallback callback, object asyncState);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        FOLDER[] EndGetChangedContent(IAsyncResult asyncResult, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)] out DOCUMENT[] docArray);

        /// <summary>
        /// A bool and an int options value control how wide the parent lookup goes, and the result
        /// uses the same IDispatch SAFEARRAY marshalling as the other FOLDER arrays.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        FOLDER[] GetFolderParents(string IDToken, string FolderId, int options, bool getAuntsAndUncles);

        IAsyncResult BeginGetFolderParents(string IDToken, string FolderId, int options, bool getAuntsAndUncles, AsyncCallback callback, object asyncState);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        FOLDER[] EndGetFolderParents(IAsyncResult asyncResult);

        /// <summary>
        /// The strategy, the ModifyMode and the approvers array are applied together, so one mode
        /// covers every approver name passed in that call.
        /// </summary>
        void SetApprovalRules(string IDToken, string FolderId, ApprovalStrategy approvalStrategy, ModifyMode mode, [In]ref string[] approverUsernames);

        IAsyncResult BeginSetApprovalRules(string IDToken, string FolderId, ApprovalStrategy approvalStrategy, ModifyMode mode, [In]ref string[] approverUsernames, AsyncCallback callback, object asyncState);

        void EndSetApprovalRules(IAsyncResult asyncResult);

        /// <summary>
        /// Besides the strategy, reports through inheritedFromFolder where the rules come from, and
        /// gives the approver names as a separate out array.
        /// </summary>
        ApprovalStrategy GetApprovalRules(string IDToken, string FolderId, out string inheritedFromFolder, out string[] approversUsernames);

        IAsyncResult BeginGetApprovalRules(string IDToken, string FolderId, AsyncCallback callback, object asyncState);

        ApprovalStrategy EndGetApprovalRules(IAsyncResult asyncResult, out string inheritedFromFolder, out string[] approversUsernames);

        void SetDefaultDocumentProfile(string IDToken, string FolderId, string profileName);

        IAsyncResult BeginSetDefaultDocumentProfile(string IDToken, string FolderId, string profileName, AsyncCallback callback, object asyncState);

        void EndSetDefaultDocumentProfile(IAsyncResult asyncResult);

        /// <summary>
        /// Returns a string and also passes a second string out through profileName, so callers get
        /// two values and should not assume they are the same.
        /// </summary>
        string GetDefaultDocumentProfile(string IDToken, string FolderId, out string profileName);

        IAsyncResult BeginGetDefaultDocumentProfile(string IDToken, string FolderId, AsyncCallback callback, object asyncState);

        string EndGetDefaultDocumentProfile(IAsyncResult asyncResult, out string profileName);

        /// <summary>
        /// Criteria come as two groups of arrays: search strings with their types, and property
        /// names with compare operators and values. The signature does not tie the arrays' lengths
        /// together. Two result caps, maxResultsTotal and maxResultsToReturn, are passed, and
        /// searchId comes back as an int, the same type GetSearchResults takes to continue the
        /// search.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        DOCUMENT[] Search(string IDToken, string FolderId, bool recursive, [In]ref string[] searchStrings, [In]ref SearchStringType[] searchStringTypes, [In]ref string[] propNames, [In]ref SearchCompareOperation[] propCompOps, [In]ref string[] propCompVals, SearchRevision revisionsToSearch, string reserved1, string reserved2, int maxResultsTotal, int maxResultsToReturn, int options, out int searchId);

        IAsyncResult BeginSearch(string IDToken, string FolderId, bool recursive, [In]ref string[] searchStrings, [In]ref SearchStringType[] searchStringTypes, [In]ref string[] propNames, [In]ref SearchCompareOperation[] propCompOps, [In]ref string[] propCompVals, SearchRevision revisionsToSearch, string reserved1, string reserved2, int maxResultsTotal, int maxResultsToReturn, int options, AsyncCallback callback, object asyncState);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        DOCUMENT[] EndSearch(IAsyncResult asyncResult, out int searchId);

        /// <summary>
        /// Each call passes its own maxResultsToReturn, so the batch size can change between calls
        /// for the same searchId. A bool comes back alongside the out documents.
        /// </summary>
        bool GetSearchResults(string IDToken, int searchId, int options, int maxResultsToReturn, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)] out DOCUMENT[] pDocArr);

        IAsyncResult BeginGetSearchResults(string IDToken, int searchId, int options, int maxResultsToReturn, AsyncCallback callback, object asyncState);

        bool EndGetSearchResults(IAsyncResult asyncResult, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)] out DOCUMENT[] pDocArr);

        /// <summary>
        /// Moves many documents but takes only one currentParentId, so every ID in docIds is
        /// described as coming from that same parent.
        /// </summary>
        void MoveDocuments(string IDToken, [In]ref string[] docIds, string currentParentId, string newParentId);

        IAsyncResult BeginMoveDocuments(string IDToken, [In]ref string[] docIds, string currentParentId, string newParentId, AsyncCallback callback, object asyncState);

        void EndMoveDocuments(IAsyncResult asyncResult);

        /// <summary>
        /// The bool marking a first call and the offset let one piece of content be sent across
        /// several calls. startOffset is typed object, so COM callers pass it as a VARIANT. The
        /// returned string is of the same type as the transactionId taken by AddDocument,
        /// AddDocument2, CheckIn and AddRendition.
        /// </summary>
        string PutDocumentBytes(string idIn, bool firstCall, object startOffset, [In]ref byte[] inBlob);

        IAsyncResult BeginPutDocumentBytes(string idIn, bool firstCall, object startOffset, [In]ref byte[] inBlob, AsyncCallback callback, object asyncState);

        string EndPutDocumentBytes(IAsyncResult asyncResult);

        /// <summary>
        /// Reads are bounded by nbToRead starting at an object-typed offset, so content can be
        /// fetched in pieces. The result is a byte array.
        /// </summary>
        byte[] GetDocumentBytes(string IDToken, string DocId, int Revision, string renditionId, object startOffset, int nbToRead);

        IAsyncResult BeginGetDocumentBytes(string IDToken, string DocId, int Revision, string renditionId, object startOffset, int nbToRead, AsyncCallback callback, object asyncState);

        byte[] EndGetDocumentBytes(IAsyncResult asyncResult);

        /// <summary>
        /// CRC32 is a signed int, so a checksum above int.MaxValue has to be passed as its
        /// two's-complement bit pattern; for example, 0xFFFFFFFF goes in as -1. FileSize is typed
        /// object here, while AddDocument2 takes a long.
        /// </summary>
        string AddDocument(string IDToken, string transactionId, string fileName, string FolderId, string Comment, string profileName, bool bMajorRevision, [In]ref string[] propNames, [In]ref string[] propValues, object FileSize, int CRC32);

        IAsyncResult BeginAddDocument(string IDToken, string transactionId, string fileName, string FolderId, string Comment, string profileName, bool bMajorRevision, [In]ref string[] propNames, [In]ref string[] propValues, object FileSize, int CRC32, AsyncCallback callback, object asyncState);

        string EndAddDocument(IAsyncResult asyncResult);

        /// <summary>
        /// Unlike AddDocument, the caller supplies DocId as an input and nothing is returned, and
        /// FileSize is a plain long instead of an object.
        /// </summary>
        void AddDocument2(string IDToken, string transactionId, string fileName, string FolderId, string Comment, string profileName, bool bMajorRevision, [In]ref string[] propNames, [In]ref string[] propValues, long FileSize, int CRC32, string DocId);

        IAsyncResult BeginAddDocument2(string IDToken, string transactionId, string fileName, string FolderId, string Comment, string profileName, bool bMajorRevision, [In]ref string[] propNames, [In]ref string[] propValues, long FileSize, int CRC32, string DocId, AsyncCallback callback, object asyncState);

        void EndAddDocument2(IAsyncResult asyncResult);

        /// <summary>
        /// Takes the same FileSize-as-object and int CRC32 pair as AddDocument. bKeepCheckedOut
        /// decides, within the same call, whether the document remains checked out afterwards.
        /// </summary>
        void CheckIn(string IDToken, string transactionId, string DocId, bool isMajorRevision, [In]ref string[] propNames, [In]ref string[] propValues, string Comment, string newProfileName, object FileSize, int CRC32, bool bKeepCheckedOut);

        IAsyncResult BeginCheckIn(string IDToken, string transactionId, string DocId, bool isMajorRevision, [In]ref string[] propNames, [In]ref string[] propValues, string Comment, string newProfileName, object FileSize, int CRC32, bool bKeepCheckedOut, AsyncCallback callback, object asyncState);

        void EndCheckIn(IAsyncResult asyncResult);

        /// <summary>
        /// CheckOut returns a single int, CheckOutMultiple returns an int array for its docIds, and
        /// CheckOutMultipleEx returns DOCUMENT objects instead, shaped by getDocsOptions.
        /// </summary>
        int CheckOut(string IDToken, string documentId, string location);

        IAsyncResult BeginCheckOut(string IDToken, string documentId, string location, AsyncCallback callback, object asyncState);

        int EndCheckOut(IAsyncResult asyncResult);

        int[] CheckOutMultiple(string IDToken, [In]ref string[] docIds, [In]ref string[] checkoutLocations);

        IAsyncResult BeginCheckOutMultiple(string IDToken, [In]ref string[] docIds, [In]ref string[] checkoutLocations, AsyncCallback callback, object asyncState);

        int[] EndCheckOutMultiple(IAsyncResult asyncResult);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        DOCUMENT[] CheckOutMultipleEx(string IDToken, [In]ref string[] docIds, [In]ref string[] checkoutLocations, int getDocsOptions);

        IAsyncResult BeginCheckOutMultipleEx(string IDToken, [In]ref string[] docIds, [In]ref string[] checkoutLocations, int getDocsOptions, AsyncCallback callback, object asyncState);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        DOCUMENT[] EndCheckOutMultipleEx(IAsyncResult asyncResult);

        /// <summary>
        /// The batch form takes only IDs; UndoCheckOut below takes a single DocId.
        /// </summary>
        void UndoCheckOutMultiple(string IDToken, [In]ref string[] docIds);

        IAsyncResult BeginUndoCheckOutMultiple(string IDToken, [In]ref string[] docIds, AsyncCallback callback, object asyncState);

        void EndUndoCheckOutMultiple(IAsyncResult asyncResult);

        void UndoCheckOut(string IDToken, string DocId);

        IAsyncResult BeginUndoCheckOut(string IDToken, string DocId, AsyncCallback callback, object asyncState);

        void EndUndoCheckOut(IAsyncResult asyncResult);

        /// <summary>
        /// Returns one DOCUMENT without a MarshalAs attribute, so COM sees it through default
        /// interface marshalling rather than in a SAFEARRAY.
        /// </summary>
        DOCUMENT GetDocument(string IDToken, string DocId, int Revision, int options);

        IAsyncResult BeginGetDocument(string IDToken, string DocId, int Revision, int options, AsyncCallback callback, object asyncState);

        DOCUMENT EndGetDocument(IAsyncResult asyncResult);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        DOCUMENT[] GetDocuments(string IDToken, int options, [In]ref string[] docIds);

        IAsyncResult BeginGetDocuments(string IDToken, int options, [In]ref string[] docIds, AsyncCallback callback, object asyncState);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        DOCUMENT[] EndGetDocuments(IAsyncResult asyncResult);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        FOLDER[] GetFolders(string IDToken, int options, [In]ref string[] fids);

        IAsyncResult BeginGetFolders(string IDToken, int options, [In]ref string[] fids, AsyncCallback callback, object asyncState);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        FOLDER[] EndGetFolders(IAsyncResult asyncResult);

        void RenameDocument(string IDToken, string documentId, string newName);

        IAsyncResult BeginRenameDocument(string IDToken, string documentId, string newName, AsyncCallback callback, object asyncState);

        void EndRenameDocument(IAsyncResult asyncResult);

        /// <summary>
        /// Takes a batch of IDs and returns nothing. GetDeletedDocuments, GetDeletedDocumentsEx and
        /// UndeleteDocuments take the same kind of string IDs.
        /// </summary>
        void MarkDocumentsDeleted(string IDToken, [In]ref string[] docIds);

        IAsyncResult BeginMarkDocumentsDeleted(string IDToken, [In]ref string[] docIds, AsyncCallback callback, object asyncState);

        void EndMarkDocumentsDeleted(IAsyncResult asyncResult);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        DOCUMENT[] GetDeletedDocuments(string IDToken, string FolderId);

        IAsyncResult BeginGetDeletedDocuments(string IDToken, string FolderId, AsyncCallback callback, object asyncState);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        DOCUMENT[] EndGetDeletedDocuments(IAsyncResult asyncResult);

        /// <summary>
        /// The blocking form takes piCookie by ref so one variable can carry the position from call
        /// to call. BeginGetDeletedDocumentsEx takes it by value and EndGetDeletedDocumentsEx
        /// returns the new value through out, so async callers must copy it from End into the next
        /// Begin themselves.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        DOCUMENT[] GetDeletedDocumentsEx(string IDToken, string FolderId, int retrieveContentFlags, int maxNbToFetch, ref int piCookie);

        IAsyncResult BeginGetDeletedDocumentsEx(string IDToken, string FolderId, int retrieveContentFlags, int maxNbToFetch, int piCookie, AsyncCallback callback, object asyncState);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        DOCUMENT[] EndGetDeletedDocumentsEx(IAsyncResult asyncResult, out int piCookie);

        /// <summary>
        /// Uses the same ref-cookie pattern as GetDeletedDocumentsEx, limited by maxNbToFetch. It
        /// also passes out a paths array beside the documents.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        DOCUMENT[] GetAbandonedDocuments(string IDToken, int maxNbToFetch, ref int piCookie, out string[] paths);

        IAsyncResult BeginGetAbandonedDocuments(string IDToken, int maxNbToFetch, int piCookie, AsyncCallback callback, object asyncState);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        DOCUMENT[] EndGetAbandonedDocuments(IAsyncResult asyncResult, out int piCookie, out string[] paths);

        /// <summary>
        /// Takes one destination folder for the whole batch of restored documents.
        /// </summary>
        void UndeleteDocuments(string IDToken, [In]ref string[] docIds, string destinationfolderId);

        IAsyncResult BeginUndeleteDocuments(string IDToken, [In]ref string[] docIds, string destinationfolderId, AsyncCallback callback, object asyncState);

        void EndUndeleteDocuments(IAsyncResult asyncResult);

        /// <summary>
        /// Returns an int array plus six out arrays for one document revision. The async form takes
        /// only the token, document and revision, and all seven results come from the End call.
        /// </summary>
        int[] GetDocumentApprovals(string IDToken, string documentId, int Revision, out string[] versionNumbers, out string[] approvers, out bool[] signatureIndicators, out double[] approvalDates, out string[] comments, out string[] approvalTypeNames);

        IAsyncResult BeginGetDocumentApprovals(string IDToken, string documentId, int Revision, AsyncCallback callback, object asyncState);

        int[] EndGetDocumentApprovals(IAsyncResult asyncResult, out string[] versionNumbers, out string[] approvers, out bool[] signatureIndicators, out double[] approvalDates, out string[] comments, out string[] approvalTypeNames);

        int[] GetDocumentHistory(string IDToken, string documentId, out string[] versionNumbers, out string[] users, out double[] dates, out string[] descriptions, out string[] comments);

        IAsyncResult BeginGetDocumentHistory(string IDToken, string documentId, AsyncCallback callback, object asyncState);

        int[] EndGetDocumentHistory(IAsyncResult asyncResult, out string[] versionNumbers, out string[] users, out double[] dates, out string[] descriptions, out string[] comments);

        /// <summary>
        /// approvalTypeName is a plain string, the same type GetApprovalTypes returns, so the names
        /// from that call can be passed here.
        /// </summary>
        void ApproveDocument(string IDToken, string approvalTypeName, string documentId, int Revision, string Comment);

        IAsyncResult BeginApproveDocument(string IDToken, string approvalTypeName, string documentId, int Revision, string Comment, AsyncCallback callback, object asyncState);

        void EndApproveDocument(IAsyncResult asyncResult);

        string[] GetApprovalTypes(string IDToken, out string[] ppbstrPermissionNames, out string[] ppbstrDescs, out Action[] ppActions);

        IAsyncResult BeginGetApprovalTypes(string IDToken, AsyncCallback callback, object asyncState);

        string[] EndGetApprovalTypes(IAsyncResult asyncResult, out string[] ppbstrPermissionNames, out string[] ppbstrDescs, out Action[] ppActions);

        /// <summary>
        /// Returns a string and reports the ApprovalStrategy through out along with per-approver
        /// arrays. The async form returns all of them from EndGetPendingApprovals.
        /// </summary>
        string GetPendingApprovals(string IDToken, string documentId, out ApprovalStrategy approvalStrategy, out string[] approvers, out bool[] grantedIndicators, out double[] grantedDates, out string[] comments);

        IAsyncResult BeginGetPendingApprovals(string IDToken, string documentId, AsyncCallback callback, object asyncState);

        string EndGetPendingApprovals(IAsyncResult asyncResult, out ApprovalStrategy approvalStrategy, out string[] approvers, out bool[] grantedIndicators, out double[] grantedDates, out string[] comments);

        string[] GetDocumentProperties(string IDToken, string documentId, int Revision, out PropertyType[] propTypes, out string[] propValues);

        IAsyncResult BeginGetDocumentProperties(string IDToken, string documentId, int Revision, AsyncCallback callback, object asyncState);

        string[] EndGetDocumentProperties(IAsyncResult asyncResult, out PropertyType[] propTypes, out string[] propValues);

        /// <summary>
        /// Follows the same transactionId, object FileSize and int CRC32 shape as AddDocument, and
        /// returns a string.
        /// </summary>
        string AddRendition(string IDToken, string documentId, string transactionId, string renditionFilename, object FileSize, int CRC32);

        IAsyncResult BeginAddRendition(string IDToken, string documentId, string transactionId, string renditionFilename, object FileSize, int CRC32, AsyncCallback callback, object asyncState);

        string EndAddRendition(IAsyncResult asyncResult);

        /// <summary>
        /// listValues is always passed, even when it may not apply; isFreeList and isSearchable are
        /// positional bools next to each other.
        /// </summary>
        void CreateProperty(string IDToken, string Name, PropertyType type, bool isFreeList, bool isSearchable, [In]ref string[] listValues);

        IAsyncResult BeginCreateProperty(string IDToken, string Name, PropertyType type, bool isFreeList, bool isSearchable, [In]ref string[] listValues, AsyncCallback callback, object asyncState);

        void EndCreateProperty(IAsyncResult asyncResult);

        string[] GetDocumentProfiles(string IDToken, out bool[] isSystem, out string[] descriptions);

        IAsyncResult BeginGetDocumentProfiles(string IDToken, AsyncCallback callback, object asyncState);

        string[] EndGetDocumentProfiles(IAsyncResult asyncResult, out bool[] isSystem, out string[] descriptions);

        /// <summary>
        /// Pairs property names with a bool array of required indicators. ModifyDocumentProfile
        /// takes the same two arrays plus a ModifyMode.
        /// </summary>
        void CreateDocumentProfile(string IDToken, string Name, string description, [In]ref string[] propNames, [In]ref bool[] isRequiredIndicators);

        IAsyncResult BeginCreateDocumentProfile(string IDToken, string Name, string description, [In]ref string[] propNames, [In]ref bool[] isRequiredIndicators, AsyncCallback callback, object asyncState);

        void EndCreateDocumentProfile(IAsyncResult asyncResult);

        void ModifyDocumentProfile(string IDToken, string Name, [In]ref string[] propNames, [In]ref bool[] isRequiredIndicators, ModifyMode mode);

        IAsyncResult BeginModifyDocumentProfile(string IDToken, string Name, [In]ref string[] propNames, [In]ref bool[] isRequiredIndicators, ModifyMode mode, AsyncCallback callback, object asyncState);

        void EndModifyDocumentProfile(IAsyncResult asyncResult);

        /// <summary>
        /// Has the same output shape as GetDocumentProfileProperties (types, int flags, list
        /// values), but without a profile name.
        /// </summary>
        string[] GetAllProperties(string IDToken, out PropertyType[] propertyTypes, out int[] propertyFlags, out string[] potentialListValues);

        IAsyncResult BeginGetAllProperties(string IDToken, AsyncCallback callback, object asyncState);

        string[] EndGetAllProperties(IAsyncResult asyncResult, out PropertyType[] propertyTypes, out int[] propertyFlags, out string[] potentialListValues);

        string[] GetDocumentProfileProperties(string IDToken, string profileName, out PropertyType[] propertyTypes, out int[] propertyFlags, out string[] potentialListValues);

        IAsyncResult BeginGetDocumentProfileProperties(string IDToken, string profileName, AsyncCallback callback, object asyncState);

        string[] EndGetDocumentProfileProperties(IAsyncResult asyncResult, out PropertyType[] propertyTypes, out int[] propertyFlags, out string[] potentialListValues);

        string[] GetSearchableProperties(string IDToken, out string[] propFriendlyNames, out int[] ppFlags);

        IAsyncResult BeginGetSearchableProperties(string IDToken, AsyncCallback callback, object asyncState);

        string[] EndGetSearchableProperties(IAsyncResult asyncResult, out string[] propFriendlyNames, out int[] ppFlags);

        void ModifyListProperty(string IDToken, string propName, int flags, bool bIsFreeList, [In]ref string[] listValues, string reasonComment);

        IAsyncResult BeginModifyListProperty(string IDToken, string propName, int flags, bool bIsFreeList, [In]ref string[] listValues, string reasonComment, AsyncCallback callback, object asyncState);

        void EndModifyListProperty(IAsyncResult asyncResult);

        void DeleteProperty(string IDToken, string propName, string reasonComment);

        IAsyncResult BeginDeleteProperty(string IDToken, string propName, string reasonComment, AsyncCallback callback, object asyncState);

        void EndDeleteProperty(IAsyncResult asyncResult);

        void RenameProperty(string IDToken, string propName, string newName, string reasonComment);

        IAsyncResult BeginRenameProperty(string IDToken, string propName, string newName, string reasonComment, AsyncCallback callback, object asyncState);

        void EndRenameProperty(IAsyncResult asyncResult);

        /// <summary>
        /// Takes only the profile name and a reason. bool[] isSystem from GetDocumentProfiles is
        /// the shown way to tell profiles apart before deleting one.
        /// </summary>
        void DeleteProfile(string IDToken, string profileName, string reasonComment);

        IAsyncResult BeginDeleteProfile(string IDToken, string profileName, string reasonComment, AsyncCallback callback, object asyncState);

        void EndDeleteProfile(IAsyncResult asyncResult);

        void RenameProfile(string IDToken, string profileName, string newName, string reasonComment);

        IAsyncResult BeginRenameProfile(string IDToken, string profileName, string newName, string reasonComment, AsyncCallback callback, object asyncState);

        void EndRenameProfile(IAsyncResult asyncResult);

        /// <summary>
        /// Returns an int of the same type as the sessionId taken by LogOutUser2.
        /// </summary>
        int GetSessionId(string idToken);

        IAsyncResult BeginGetSessionId(string idToken, AsyncCallback callback, object asyncState);

        int EndGetSessionId(IAsyncResult asyncResult);

        void LogOutUser2(string IDTokenAdmin, string username, int sessionId);

        IAsyncResult BeginLogOutUser2(string IDTokenAdmin, string username, int sessionId, AsyncCallback callback, object asyncState);

        void EndLogOutUser2(IAsyncResult asyncResult);

        /// <summary>
        /// Extends GetLoggedInUsers with session IDs, login times, idle seconds as ints and login
        /// counts, and returns all of them through the End form when called asynchronously.
        /// </summary>
        string[] GetLoggedInUsers2(string AdminIDToken, out int[] sessionIds, out double[] loginTimes, out int[] idleSecs, out int[] loginCounts, out string[] loginDescs);

        IAsyncResult BeginGetLoggedInUsers2(string AdminIDToken, AsyncCallback callback, object asyncState);

        string[] EndGetLoggedInUsers2(IAsyncResult asyncResult, out int[] sessionIds, out double[] loginTimes, out int[] idleSecs, out int[] loginCounts, out string[] loginDescs);

        /// <summary>
        /// Same as GetUserGroupMemberships plus an out array of group IDs, which comes back only
        /// through EndGetUserGroupMemberships2 in the async form.
        /// </summary>
        string[] GetUserGroupMemberships2(string IDToken, string username, out string[] arrayOfGroupIds);

        IAsyncResult BeginGetUserGroupMemberships2(string IDToken, string username, AsyncCallback callback, object asyncState);

        string[] EndGetUserGroupMemberships2(IAsyncResult asyncResult, out string[] arrayOfGroupIds);

        /// <summary>
        /// Same as GetTimeLastChange plus dtCurrentServerTime as a third double, so change times
        /// and the server's clock come from one call.
        /// </summary>
        double GetTimeLastChange2(string IDToken, [In]ref string[] arrayOfFolderParentIds, out double dtLastDocMod, out double dtCurrentServerTime);

        IAsyncResult BeginGetTimeLastChange2(string IDToken, [In]ref string[] arrayOfFolderParentIds, AsyncCallback callback, object asyncState);

        double EndGetTimeLastChange2(IAsyncResult asyncResult, out double dtLastDocMod, out double dtCurrentServerTime);

        /// <summary>
        /// Unlike GetFolderContents, both the result and docArr are typed object with no MarshalAs
        /// attribute, so COM callers receive VARIANTs and must inspect what they hold. It has no
        /// Begin/End pair, so it can only be called synchronously through this interface.
        /// </summary>
        object GetFolderContents2(string IDToken, string FolderId, int flags, out object docArr);
    }
}
