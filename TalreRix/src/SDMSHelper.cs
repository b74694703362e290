/*
 * Declares a COM interop view of an external helper object, covering folder lookups, revision and
 * version-string queries, approvals and reverts for profiles, monitors, binary documents and
 * standard profile sequences. Nothing is implemented in managed code: callers obtain the helper
 * from COM, cast it to this interface, and each call crosses into the COM server. The interface
 * enforces no call order; results depend on the server's state.
 */
using TalreRix;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TalreRix
{
    /// <summary>
    /// ComImport means the runtime supplies no implementation, and the Guid must equal the server's
    /// interface ID, or the cast from the COM object fails. The flags mark the interface as dual,
    /// so early-bound calls go through vtable slots in declaration order. Reordering, removing or
    /// inserting members shifts every later slot and makes calls land on the wrong server method.
    /// </summary>
    [ComImport, 
    Guid("86C68D0C-F2D2-11D4-9AD8-00B0D0759467"),
    TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public
    interface SDMSHelper
    {
        /// <summary>
        /// Each DispId is one higher than the one before, in declaration order, up to CreateFolder.
        /// Late-bound callers use these IDs, so each ID must stay with its member.
        /// </summary>
        [DispId(1610743808)]
        string RootFolderID { get; }

        /// <summary>
        /// IndexerName emits the indexer under the name FolderPath instead of Item. C# callers
        /// still index with two arguments, as in helper[hwnd, folderId].
        /// </summary>
        [IndexerName("FolderPath")]
        [DispId(1610743809)]
        string this[int hwnd, string FolderID] { get; }

        /// <summary>
        /// C# cannot declare named properties that take parameters, so parameterized getters like
        /// this one appear as ordinary methods with a get_ prefix.
        /// </summary>
        [DispId(1610743810)]
        string get_FolderName(int hwnd, string FolderID);
        [DispId(1610743811)]
        string[] get_ChildFolders(int hwnd, string FolderID);
        [DispId(1610743812)]
        DocumentHistory get_DocumentHistory(int hwnd, string DocumentID);
        [DispId(1610743813)]
        int get_CurrentDocumentRevision(int hwnd, string DocumentID);
        [DispId(1610743814)]
        string[] get_ApprovalTypes(int hwnd);
        [DispId(1610743815)]
        string get_ProfileVersionString(int hwnd, int ProfileID, int Revision);
        [DispId(1610743816)]
        string get_MonitorVersionString(int hwnd, int MonitorID, int Revision);
        [DispId(1610743817)]
        string get_ProfileDocumentID(int hwnd, int ProfileID);
        [DispId(1610743818)]
        string get_MonitorDocumentID(int hwnd, int MonitorID);
        [DispId(1610743819)]
        int get_ProfileCurrentRevision(int hwnd, int ProfileID);
        [DispId(1610743820)]
        int get_MonitorCurrentRevision(int hwnd, int MonitorID);
        [DispId(1610743821)]
        string get_ProfileCurrentVersionString(int hwnd, int ProfileID);
        [DispId(1610743822)]
        string get_MonitorCurrentVersionString(int hwnd, int MonitorID);
        [DispId(1610743823)]
        bool ApproveProfileDocument(int hwnd, int ProfileID, int Revision, string ApprovalType, string Comment);
        [DispId(1610743824)]
        bool ApproveMonitorDocument(int hwnd, int MonitorID, int Revision, string ApprovalType, string Comment);
        [DispId(1610743825)]
        bool RevertProfile(int hwnd, int ProfileID, int ToRevision);
        [DispId(1610743826)]
        bool RevertMonitor(int hwnd, int MonitorID, int ToRevision);
        [DispId(1610743827)]
        bool RevertProfileEx(int ProfileID, int ToRevision, [MarshalAs(UnmanagedType.Interface), In] DocumentRevertInfo RevertInfo);
        [DispId(1610743828)]
        bool RevertMonitorEx(int MonitorID, int ToRevision, [MarshalAs(UnmanagedType.Interface), In] DocumentRevertInfo RevertInfo);
        [DispId(1610743829)]
        SDMSDocumentProfile get_DefaultDocumentProfileForProfile(int hwnd);
        [DispId(1610743830)]
        SDMSDocumentProfile get_DefaultDocumentProfileForMonitor(int hwnd);
        [DispId(1610743831)]
        SDMSDocumentProfile get_DocumentProfileForProfile(int hwnd, int ProfileID, int Revision);
        [DispId(1610743832)]
        SDMSDocumentProfile get_DocumentProfileForMonitor(int hwnd, int MonitorID, int Revision);
        [DispId(1610743833)]
        SDMSDocumentProperties get_ProfileDocumentProperties(int hwnd, int ProfileID, int Revision);
        [DispId(1610743834)]
        SDMSDocumentProperties get_MonitorDocumentProperties(int hwnd, int MonitorID, int Revision);
        [DispId(1610743835)]
        int get_ApprovedDocumentRevision(int hwnd, string DocumentID);
        [DispId(1610743836)]
        string get_BinaryDocumentVersionString(int hwnd, int BinaryDocumentID, int Revision);
        [DispId(1610743837)]
        string get_BinaryDocumentSDMSDocumentID(int hwnd, int BinaryDocumentID);
        [DispId(1610743838)]
        int get_BinaryDocumentCurrentRevision(int hwnd, int BinaryDocumentID);
        [DispId(1610743839)]
        string get_BinaryDocumentCurrentVersionString(int hwnd, int BinaryDocumentID);
        [DispId(1610743840)]
        SDMSDocumentProfile get_DefaultDocumentProfileForBinaryDocument(int hwnd);
        [DispId(1610743841)]
        SDMSDocumentProfile get_DocumentProfileForBinaryDocument(int hwnd, int BinaryDocumentID, int Revision);
        [DispId(1610743842)]
        bool ApproveBinaryDocumentSDMSDocument(int hwnd, int BinaryDocumentID, int Revision, string ApprovalType, string Comment);
        [DispId(1610743843)]
        bool RevertBinaryDocument(int hwnd, int BinaryDocumentID, int ToRevision);
        [DispId(1610743844)]
        bool RevertBinaryDocumentEx(int BinaryDocumentID, int ToRevision, [MarshalAs(UnmanagedType.Interface), In] DocumentRevertInfo RevertInfo);
        [DispId(1610743845)]
        SDMSDocumentProperties get_BinaryDocumentSDMSDocumentProperties(int hwnd, int BinaryDocumentID, int Revision);
        [DispId(1610743846)]
        string get_CurrentUserName(int hwnd);
        [DispId(1610743847)]
        void VerifySession(string UserName, string Password, string Domain);
        [DispId(1610743848)]
        string get_StandardProfileSequenceVersionString(int hwnd, int StandardProfileSequenceID, int Revision);
        [DispId(1610743849)]
        string get_StandardProfileSequenceDocumentID(int hwnd, int StandardProfileSequenceID);
        [DispId(1610743850)]
        int get_StandardProfileSequenceCurrentRevision(int hwnd, int StandardProfileSequenceID);
        [DispId(1610743851)]
        string get_StandardProfileSequenceCurrentVersionString(int hwnd, int StandardProfileSequenceID);
        [DispId(1610743852)]
        SDMSDocumentProfile get_DefaultDocumentProfileForStandardProfileSequence(int hwnd);
        [DispId(1610743853)]
        SDMSDocumentProfile get_DocumentProfileForStandardProfileSequence(int hwnd, int StandardProfileSequenceID, int Revision);
        [DispId(1610743854)]
        bool ApproveStandardProfileSequenceDocument(int hwnd, int StandardProfileSequenceID, int Revision, string ApprovalType, string Comment);
        [DispId(1610743855)]
        bool RevertStandardProfileSequence(int hwnd, int StandardProfileSequenceID, int ToRevision);
        [DispId(1610743856)]
        bool RevertStandardProfileSequenceEx(int StandardProfileSequenceID, int ToRevision, [MarshalAs(UnmanagedType.Interface), In] DocumentRevertInfo RevertInfo);
        [DispId(1610743857)]
        SDMSDocumentProperties get_StandardProfileSequenceDocumentProperties(int hwnd, int StandardProfileSequenceID, int Revision);
        [DispId(1610743858)]
        int ApproveWithBumpingVersion(int hwnd, FolderObjectType ObjectType, int ObjectID, string ApprovalType, string Comment);
        [DispId(1610743859)]
        SDMSDocumentApprovalHistory get_ApprovalHistory(int hwnd, string DocumentID);
        [DispId(1610743860)]
        object ListUnapprovedObjects(int hwnd, [MarshalAs(UnmanagedType.Struct), In] object Folder);
        [DispId(1610743861)]
        void ApproveObjects(int hwnd, [MarshalAs(UnmanagedType.Struct), In] object Objects, string ApprovalType, string Comment, bool BumpVersion);
        [DispId(1610743862)]
        int get_ProfileApprovedDocumentRevision(int hwnd, int ProfileID);
        [DispId(1610743863)]
        int get_MonitorApprovedDocumentRevision(int hwnd, int MonitorD);
        [DispId(1610743864)]
        int get_BinDocApprovedDocumentRevision(int hwnd, int BinaryDocumentID);
        [DispId(1610743865)]
        int get_StandardProfileSequenceApprovedDocumentRevision(int hwnd, int StandardProfileSequenceID);
        [DispId(1610743866)]
        string CreateFolder(int hwnd, string ParentFolderId, string Name);
    }
}
