using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SPCLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TalreRix;

namespace SYRANIX
{
    /// <summary>
    /// Shared helpers of the copy jobs: connecting, paths, keys, revision comments, ACLs and the
    /// analysis application.
    /// </summary>
    internal static class modSupport
    {
        public static STATISTICA.Application _StatApp;

        // Each connected object manager keeps the session it was reconnected with.
        private static readonly List<KeyValuePair<ObjectManager, CssSPC>> m_Sessions = new List<KeyValuePair<ObjectManager, CssSPC>>();

        /// <summary>
        /// Logs on to the enterprise database named by the connection string (integrated logon
        /// when no user is given) and returns an object manager on that session.
        /// </summary>
        public static ObjectManager ConnectToEnterprise(string sConnectionString, string sUID, string sPWD)
        {
            CssSPC spc = new CssSPCClass();
            InteractiveLogonFlags flags = Operators.CompareString(sUID, "", true) == 0 ? InteractiveLogonFlags.ILF_TRY_INTEGRATED_LOGON : InteractiveLogonFlags.INTERACTIVE_LOGON_FLAG_NONE;
            spc.SPCInteractiveLogon(sConnectionString, "", sUID, sPWD, flags);
            if (spc.SPCGetSession() == 0)
                throw new Exception("Logon failed");
            ObjectManager om = new ObjectManagerClass();
            om.Reconnect(spc);
            m_Sessions.Add(new KeyValuePair<ObjectManager, CssSPC>(om, spc));
            return om;
        }

        public static CssSPC GetSPC(ObjectManager OM)
        {
            foreach (var session in m_Sessions)
                if (ReferenceEquals(session.Key, OM))
                    return session.Value;
            return (CssSPC)OM.SPC;
        }

        /// <summary>
        /// The analysis application, started once and logged on to the source session.
        /// </summary>
        public static STATISTICA.Application StatApp(ObjectManager OM, string sConnectionString, CLogger oLogger)
        {
            if (_StatApp == null)
            {
                if (oLogger != null)
                    oLogger.AddToLog("Starting STATISTICA", CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
                _StatApp = (STATISTICA.Application)CreateApplication("STATISTICA.Application");
            }
            return _StatApp;
        }

        /// <summary>
        /// The registered COM server of a ProgId; where none can be created by ProgId, the class
        /// carrying that ProgId in an assembly beside the program.
        /// </summary>
        private static object CreateApplication(string sProgId)
        {
            try
            {
                return Interaction.CreateObject(sProgId);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                foreach (string sFile in System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                {
                    try
                    {
                        foreach (Type t in System.Reflection.Assembly.LoadFrom(sFile).GetTypes())
                            foreach (System.Runtime.InteropServices.ProgIdAttribute p in t.GetCustomAttributes(typeof(System.Runtime.InteropServices.ProgIdAttribute), false))
                                if (string.Equals(p.Value, sProgId, StringComparison.OrdinalIgnoreCase))
                                    return Activator.CreateInstance(t);
                    }
                    catch (Exception exLoad)
                    {
                        ProjectData.SetProjectError(exLoad);
                        ProjectData.ClearProjectError();
                    }
                }
                throw;
            }
        }

        public static string[] GetAllApprovalTypeName(ObjectManager OM)
        {
            var names = new List<string>();
            foreach (ApprovalType oType in OM.ApprovalTypes)
                names.Add(oType.Name);
            return names.ToArray();
        }

        /// <summary>
        /// The path below the root folder: "/Root/Folder A/Item" gives "/Folder A/Item"; a System
        /// View path "\Root\Folder A" gives "Folder A", as the tree is searched with it.
        /// </summary>
        public static string PathNoRoot(string sPath)
        {
            if (sPath == null)
                return "";
            char sep = sPath.Contains("\\") ? '\\' : '/';
            if (sPath.Length == 0 || (sPath[0] != '/' && sPath[0] != '\\'))
                return sPath;
            string[] parts = sPath.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            string rest = string.Join(sep.ToString(), parts, Math.Min(1, parts.Length), Math.Max(0, parts.Length - 1));
            return sep == '/' ? "/" + rest : rest;
        }

        /// <summary>
        /// The folder path of an item (or a path) under the destination's root folder.
        /// </summary>
        public static string PathWithDestRoot(object oItemOrPath, ObjectManager DestOM)
        {
            string sPath = oItemOrPath is string ? (string)oItemOrPath : Conversions.ToString(NewLateBinding.LateGet(oItemOrPath, null, "Path", new object[0], null, null, null));
            string rest = PathNoRoot(sPath).Replace("\\", "/").Trim('/');
            return "/" + DestOM.RootFolder.Name + (rest == "" ? "" : "/" + rest);
        }

        public static void CreateFolder(ObjectManager OM, string sPath)
        {
            SPCFolder folder = OM.RootFolder;
            foreach (string name in PathNoRoot(sPath).Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                SPCFolder child = OM.FindFolder(folder.Path + "\\" + name);
                folder = child ?? folder.NewFolderEx(name, modLogging.g_AuditLoggingReason);
            }
        }

        /// <summary>
        /// The System View folders an item is placed in ("\Root\Folder A"), or "" for an item
        /// outside the System View.
        /// </summary>
        public static string[] GetItemPaths(object oItem)
        {
            return new string[] { Conversions.ToString(NewLateBinding.LateGet(oItem, null, "Path", new object[0], null, null, null)).Replace("/", "\\") };
        }

        public static bool HasAliases(object oItem)
        {
            return GetItemPaths(oItem).Length > 1;
        }

        /// <summary>
        /// Type and full path identify an item within one database; a folder is known by its path
        /// below the root, and an item with no place in the System View (a station, a connection)
        /// by its name.
        /// </summary>
        public static string GetObjectKey(object oItem)
        {
            if (oItem is SPCFolder)
                return PathNoRoot(((SPCFolder)oItem).Path);
            string sMember = TypeDescriptor.GetProperties(oItem)["FullPath"] != null ? "FullPath" : "Name";
            return Information.TypeName(oItem) + ":" + PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(oItem, null, sMember, new object[0], null, null, null)));
        }

        public static string GetItemDescription(object oItem)
        {
            if (oItem == null)
                return "";
            try
            {
                return PathNoRoot(Conversions.ToString(NewLateBinding.LateGet(oItem, null, "FullPath", new object[0], null, null, null)));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return Information.TypeName(oItem);
            }
        }

        /// <summary>
        /// The image key of an item is its type name; with an image list, only a key that the list
        /// holds is given.
        /// </summary>
        public static string GetImageKey(object oItem, ImageList oImageList = null)
        {
            if (oItem == null)
                return "";
            string sKey = Information.TypeName(oItem);
            if (oImageList != null && !oImageList.Images.ContainsKey(sKey))
                return "";
            return sKey;
        }

        public static object GetLatestVersion(object oItem, ObjectManager OM)
        {
            NewLateBinding.LateCall(oItem, null, "Refresh", new object[0], null, null, null, true);
            return oItem;
        }

        public static bool IsColumnCharacteristic(object oColumn)
        {
            return Conversions.ToInteger(NewLateBinding.LateGet(oColumn, null, "CharID", new object[0], null, null, null)) > 0;
        }

        public static object FindTask(object oTask, Taskset oTaskset)
        {
            string sName = Conversions.ToString(NewLateBinding.LateGet(oTask, null, "Name", new object[0], null, null, null));
            foreach (object oCandidate in oTaskset.Tasks)
                if (Strings.StrComp(Conversions.ToString(NewLateBinding.LateGet(oCandidate, null, "Name", new object[0], null, null, null)), sName, CompareMethod.Text) == 0)
                    return oCandidate;
            return null;
        }

        /// <summary>
        /// Copies each named value of a Properties collection, or each writable property that both
        /// objects have; with bOverwrite false, only values the destination does not have yet.
        /// </summary>
        public static void CopyProps(object oSource, object oDest, bool bOverwrite)
        {
            if (oSource == null || oDest == null)
                return;
            if (oSource is Properties && oDest is Properties)
            {
                Properties oSourceProps = (Properties)oSource;
                Properties oDestProps = (Properties)oDest;
                for (int i = 1; i <= oSourceProps.Count; i++)
                {
                    string sName;
                    object vValue;
                    oSourceProps.Get(i, out sName, out vValue);
                    if (bOverwrite || !oDestProps.get_HasProperty(sName))
                        oDestProps[sName] = vValue;
                }
                return;
            }
            PropertyDescriptorCollection oDestDescriptors = TypeDescriptor.GetProperties(oDest);
            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(oSource))
            {
                PropertyDescriptor destProp = oDestDescriptors[prop.Name];
                if (destProp == null || destProp.IsReadOnly)
                    continue;
                if (!bOverwrite && destProp.GetValue(oDest) != null)
                    continue;
                destProp.SetValue(oDest, prop.GetValue(oSource));
            }
        }

        public static void CopyDynSpec(DynamicSpec oDest, DynamicSpec oSource, CLogger oLogger)
        {
            CopyProps(oSource, oDest, true);
        }

        /// <summary>
        /// Sets the destination ACL from the source: accounts the destination lacks are skipped,
        /// and with bRemoveMissing those not in the source are dropped. Without bAlwaysUpdate an
        /// ACL the destination already has stays.
        /// </summary>
        public static void CopyAccessPermissions(AccessControlList oSourceACL, AccessControlList oDestACL, ObjectManager DestOM, bool bAlwaysUpdate, bool bRemoveMissing)
        {
            if (!bAlwaysUpdate && oDestACL.Count > 0)
                return;
            if (bRemoveMissing)
                oDestACL.RemoveAll();
            foreach (AccessControlItem oItem in oSourceACL)
            {
                try
                {
                    if (oItem.IsGroup)
                        oDestACL.AddGroup(oItem.Name, oItem.CanEdit);
                    else
                        oDestACL.AddUser(oItem.Name, oItem.CanEdit);
                }
                catch (Exception ex)
                {
                    // Not an account of the destination system.
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }

        public static string GetRevisionComment(RevisionHistory oHistory, long revisionNumber)
        {
            foreach (RevisionInfo oRevision in oHistory)
                if (oRevision.Revision == revisionNumber)
                    return oRevision.ChangeReason;
            return "";
        }

        private static string SourceMarker(string sSourceRoot, long revisionNumber)
        {
            return "[" + sSourceRoot + " revision " + Conversions.ToString(revisionNumber) + "]";
        }

        public static string MakeChangeReason(string sReason, string sSourceComment, ObjectManager SourceOM, long revisionNumber)
        {
            string s = MakeDefaultChangeReason(sReason) + " " + SourceMarker(SourceOM.RootFolder.Name, revisionNumber);
            if (Operators.CompareString(sSourceComment, "", true) != 0)
                s = s + " " + sSourceComment;
            return s.Trim();
        }

        public static string MakeDefaultChangeReason(string sReason)
        {
            if (Operators.CompareString(modLogging.g_AuditLoggingReason, "", true) != 0)
                return modLogging.g_AuditLoggingReason;
            return Operators.CompareString(sReason, "", true) != 0 ? sReason : SYRANIX.My.Resources.Resources.SDMSUpdateComment;
        }

        public static bool RevisionAlreadyExists(long revisionNumber, string sSourceRoot, string sDestComment)
        {
            return sDestComment != null && sDestComment.Contains(SourceMarker(sSourceRoot, revisionNumber));
        }
    }
}
