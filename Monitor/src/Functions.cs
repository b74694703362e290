/*
 * Connects the Monitor to the SPC session of the host application, fills a WinForms TreeView with
 * the folder hierarchy and the profiles or monitors filed in each folder, searches that tree, and
 * restores the selection last made in the host's database manager. CreateProfileMonitorTree runs
 * one query, groups its rows by folder ID into a DerivedDictionaryBase of ArrayLists, and hands
 * that dictionary to the recursive PopulateProfiles, which walks the SPCFolder tree. SetSelection
 * gets an ID from the native GetLastSelected and then locates the node through FindTreeNode. The
 * other helpers convert strings to and from UTF-16 byte arrays and release the COM objects held by
 * a Start's connection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using TalreRix;
using SPCLib;
using System.Web;

namespace Monitor
{
    /// <summary>
    /// This class contain all the functions used by the Monitor,
    /// that facilitate the working of Monitor.
    /// </summary>
    /// 
    internal class Functions
    {
        internal const string Delimiter = "%&%@";

        //This function gets the last selected object in STATISTICA's Database Manager
        //arguments are strange because they are pointers, an may be null
        [DllImport("sta_emd.dll", EntryPoint = "GetLastSelected", CallingConvention = CallingConvention.StdCall),]
        internal static extern bool GetLastSelected([MarshalAs(UnmanagedType.Struct)] ref object strDatabaseId, uint allowedtypes, out int type, out int id);

        /// <summary>
        /// Rebuilds the connection objects on scon. It reads the session number and connection
        /// string from the SPC object the host returns, releases that object, opens a new
        /// CssSPCClass on the same session, and reconnects a new ObjectManager through it. The two
        /// values must be read before ReleaseComObject drops the host's object.
        /// </summary>
        internal static void SEWSSConnect(STATISTICA.Application app, SEWSSConnections scon)
        {
            if (app == null)
                throw (new Exception(ResourceFunctions.Resources("ID_STATISTICA_ErrorFindingApplicationPointer")));
            // Any connection already open on scon is closed before its fields are replaced.
            if (scon != null)
                scon.CloseSEWSSConnection();

            scon.m_ObjectManager = new TalreRix.ObjectManagerClass();
            // The host returns its SPC object through get_Parm2Ex with code 2039. Only the session
            // and the connection string are taken from it.
            scon.m_CssSPC = (SPCLib.CssSPC)app.get_Parm2Ex(2039);
            int session = scon.m_CssSPC.SPCGetSession();
            string connect = scon.m_CssSPC.SPCGetConnectionString();
            CommonFunctions.ReleaseComObject(ref scon.m_CssSPC);

            CssSPCClass css = new CssSPCClass();
            scon.m_CssSPC = css;
            // The new object joins the same session by passing back the saved connection string
            // and session number.
            css.SPCReconnect(connect, session);

            // Must follow SPCReconnect, because the ObjectManager reconnects through the CssSPC
            // that has just been connected.
            scon.m_ObjectManager.Reconnect(scon.m_CssSPC);
        }

        /// <summary>
        /// Maps a monitor type code to an image index in the tree's ImageList. "SPC" gives 2, and
        /// "SVB", any other string or null gives 1. Index 0 is left for folder nodes, and
        /// FindTreeNode uses ImageIndex 0 to tell folders apart.
        /// </summary>
        internal static int ImageForMonitor(string monitortype)
        {
            switch (monitortype)
            {
                case "SVB":
                    return 1;
                case "SPC":
                    return 2;
                default:
                    return 1;
            };
        }

        /// <summary>
        /// Adds a node for each child folder of F under NDS and recurses into it, then adds the
        /// items that profiles lists under F's own ID. Returns how many items were added in F's
        /// whole subtree. Example: folder A has its own item, child B holds 2 items and child C
        /// holds none, so the result is 3; in DeleteMonitor mode C's node is removed again.
        /// </summary>
        internal static int PopulateProfiles(TreeNode NDS, ref SPCFolder F, ref DerivedDictionaryBase profiles, TreeType tt, object oSelected)
        {
            int r = 0;
            SPCFolder c;
            TreeNode n;
            // Child folders form a linked list that starts at FirstChild and continues through
            // Next.
            for (c = F.FirstChild; c != null; c = c.Next)
            {
                n = new TreeNode(c.Name.Trim(), 0, 0);
                NDS.Nodes.Add(n);
                // The index is saved so that the recursive call and a later RemoveAt both address
                // this same node.
                int index = NDS.Nodes.IndexOf(n);
                if (tt == TreeType.DeleteMonitor)
                    n.Tag = c.ID;
                else
                    n.Tag = c.ID;

                // A folder is selected only when oSelected is exactly a FolderNode whose m_ID
                // equals this folder's ID. The exact type test means a subclass of FolderNode
                // never matches.
                if (oSelected != null && oSelected.GetType() == typeof(FolderNode))
                {
                    if (((FolderNode)oSelected).m_ID == (int)n.Tag)
                    {
                        // Needs NDS to be attached to a TreeView, otherwise n.TreeView is null.
                        // CreateProfileMonitorTree arranges this by adding the root node to tv
                        // before it calls here.
                        n.TreeView.SelectedNode = n;
                    }
                }

                int k = PopulateProfiles(NDS.Nodes[index], ref c, ref profiles, tt, oSelected);
                r += k;
                // Prunes folders whose whole subtree yielded no items, so a delete tree shows only
                // paths that lead to items.
                if (tt == TreeType.DeleteMonitor && k == 0)
                    NDS.Nodes.RemoveAt(index);
            }
            // Keys are folder IDs as strings, the same form CreateProfileMonitorTree builds from
            // each Profile's m_UID.
            if (profiles.ContainsKey(F.ID.ToString().Trim()))
            {
                System.Collections.ArrayList lst = (System.Collections.ArrayList)profiles.GetAtKey(F.ID.ToString().Trim());
                if (lst != null && lst.Count > 0)
                {
                    foreach (object o in lst)
                    {
                        n = new TreeNode(((Profile)o).m_Name, 1, 1);
                        // In DeleteMonitor mode the Tag is the integer m_PID and the node keeps
                        // image 1. Otherwise the Tag is the Profile itself and the image follows
                        // its monitor type.
                        if (tt == TreeType.DeleteMonitor)
                        {
                            n.Tag = ((Profile)o).m_PID;
                        }
                        else
                        {
                            n.Tag = o;
                            if (o.GetType() == typeof(Profile))
                            {
                                n.ImageIndex = Functions.ImageForMonitor(((Profile)o).m_MonitorType);
                                n.SelectedImageIndex = n.ImageIndex;
                            }
                        }
                        NDS.Nodes.Add(n);

                        // Items match oSelected by their ToString forms. In DeleteMonitor mode
                        // that means an oSelected whose string equals the profile ID.
                        if (oSelected != null && n.Tag.ToString() == oSelected.ToString())
                        {
                            n.TreeView.SelectedNode = n;
                        }
                        r++;
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Adds a root node for the object manager's root folder to tv and fills everything below
        /// it. Returns null on success and also when tv or the connection is missing; when the
        /// query fails it returns a localized message followed by the exception text. tv should be
        /// empty on entry, because the root is then addressed as tv.Nodes[0].
        /// </summary>
        internal static string CreateProfileMonitorTree(Start start, TreeView tv, TreeType tt, object oSelected)
        {
            if (tv == null || start.SEWSSConnection == null || start.SEWSSConnection.m_ObjectManager == null)
                return null;

            int nPermissions = 0, uid = 0;
            Resultset rs;

            uid = start.SEWSSConnection.m_CssSPC.SPCGetUserID();
            nPermissions = start.SEWSSConnection.m_CssSPC.SPCGetPermissions();

            try
            {
                // With bit 0x4 of the permission mask set, the queries return all rows. Otherwise
                // they keep only profiles assigned to the user directly through CSUINP or through
                // one of the user's groups via CSGINP and CSUSGP, and the monitor query also
                // requires CSMON.VFLG to be null.
                if ((nPermissions & 0x4) != 0)
                {
                    //Admin select
                    if (tt == TreeType.DeleteMonitor)
                        rs = (Resultset)start.SEWSSConnection.m_ObjectManager.Transaction.Execute(
                            "SELECT CSPINN.NODEID, CSPINN.PROFID, CSPROFV.PROFFLG, CSPROFV.NAME, CSPROFV.DESCR FROM CSPINN, CSPROFV WHERE CSPROFV.PROFID=CSPINN.PROFID ORDER BY 1, 4, 2"
                        );
                    else
                        rs = (Resultset)start.SEWSSConnection.m_ObjectManager.Transaction.Execute(
                            "SELECT CSMINN.NODEID, CSMINN.MONID, CSMONV.NAME, CSMONV.Mtype FROM CSMINN, CSMONV WHERE (CSMINN.MONID=CSMONV.MONID) ORDER BY 1, 3, 2, 4"
                        );
                }
                else
                {
                    if (tt == TreeType.DeleteMonitor)
                        rs = (Resultset)start.SEWSSConnection.m_ObjectManager.Transaction.Execute(
                            "SELECT CSPINN.NODEID, CSPINN.PROFID, CSPROFV.PROFFLG, CSPROFV.NAME, CSPROFV.DESCR FROM CSPINN, CSPROFV WHERE CSPROFV.PROFID=CSPINN.PROFID AND ( (CSPROFV.PROFID IN (SELECT U.PROFID FROM CSUINP U WHERE U.USERID=" + uid + "))      OR (CSPROFV.PROFID IN (SELECT G.PROFID FROM CSGINP G, CSUSGP UG2, CSGROUPV G2 WHERE            G.GROUPID=UG2.GROUPID AND G2.GROUPID=UG2.GROUPID AND UG2.USERID=" + uid + "))) ORDER BY 1, 4, 2"
                        );
                    else
                        rs = (Resultset)start.SEWSSConnection.m_ObjectManager.Transaction.Execute(
                            "SELECT CSMINN.NODEID, CSMINN.MONID, CSMON.NAME, CSMON.Mtype FROM CSMINN, CSMON, CSPROFV WHERE (CSMINN.MONID=CSMON.MONID) AND (CSPROFV.PROFID=CSMON.PROFID) AND (CSMON.VFLG Is NULL) AND ( (CSPROFV.PROFID IN (SELECT U.PROFID FROM CSUINP U WHERE U.USERID=" + uid + "))      OR (CSPROFV.PROFID IN (SELECT G.PROFID FROM CSGINP G, CSUSGP UG2, CSGROUPV G2 WHERE            G.GROUPID=UG2.GROUPID AND G2.GROUPID=UG2.GROUPID AND UG2.USERID=" + uid + "))) ORDER BY 1, 3, 2, 4"
                        );
                }
            }
            catch (Exception ee)
            {
                // A failed query is reported through the return value instead of an exception.
                return (MonitorResource.ID_STATISTICS_Monitor_UnableToExecuteQuery + " " + ee.Message);
            }
            // Rows are grouped by the Profile's m_UID, so each key holds the items of one folder
            // in the order given by the query's ORDER BY.
            DerivedDictionaryBase profiles = new DerivedDictionaryBase();
            Profile tempProfile = null;
            while (!rs.IsEOF)
            {
                if (rs != null)
                {
                    // DeleteMonitor rows build a Profile from three integers and a string. Other
                    // rows build one from two integers, a constant 0 and two strings, matching the
                    // four-column monitor query.
                    if (tt == TreeType.DeleteMonitor)
                        tempProfile = new Profile(Convert.ToInt32(rs[1].ToString()), Convert.ToInt32(rs[2].ToString()), Convert.ToInt32(rs[3].ToString()), rs[4].ToString());
                    else
                        tempProfile = new Profile(Convert.ToInt32(rs[1].ToString()), Convert.ToInt32(rs[2].ToString()), 0, rs[3].ToString(), rs[4].ToString());
                    
                    
                    // When a folder key is already present the item is appended to its list.
                    // Otherwise a new one-element list is stored under that key.
                    if (profiles.ContainsKey(tempProfile.m_UID.ToString()))
                    {
                        System.Collections.ArrayList lst = (System.Collections.ArrayList)profiles.GetAtKey(tempProfile.m_UID.ToString());
                        lst.Add(tempProfile);
                    }
                    else
                    {
                        System.Collections.ArrayList lst = new System.Collections.ArrayList();
                        lst.Add(tempProfile);
                        profiles.Add(tempProfile.m_UID.ToString(), lst);
                    }
                }
                rs.MoveNext();
            }

            SPCFolder root = start.SEWSSConnection.m_ObjectManager.RootFolder;
            tv.Nodes.Add(new TreeNode(root.Name, 0, 0));
            tv.Nodes[0].Tag = root.ID;

            // The item count returned by PopulateProfiles is not needed here.
            PopulateProfiles(tv.Nodes[0], ref root, ref profiles, tt, oSelected);
            return null;
        }

        /// <summary>
        /// Encoding.Unicode is UTF-16 little-endian with no byte order mark, so "ab" becomes 4
        /// bytes. A null string throws ArgumentNullException.
        /// </summary>
        internal static System.Array ConvertStringToBinaryFormat(string str)
        {
            return System.Text.Encoding.Unicode.GetBytes(str);
        }

        /// <summary>
        /// Reverses ConvertStringToBinaryFormat. The cast requires arr to be a byte[]; any other
        /// element type throws InvalidCastException.
        /// </summary>
        internal static string ConvertBinaryArrayToString(ref System.Array arr)
        {
            return System.Text.Encoding.Unicode.GetString((byte[])arr);
        }

        /// <summary>
        /// Encodes start.PMML as UTF-16 bytes.
        /// </summary>
        internal static System.Array CreateStringForSEWSSINITable(ref Start start)
        {
            return Functions.ConvertStringToBinaryFormat(start.PMML);

        }



        /// <summary>
        /// Releases the object manager and then the CssSPC held by start's connection, and
        /// afterwards drops the connection from start.
        /// </summary>
        internal static void ReleaseAllCOMreferences(ref Start start)
        {
            CommonFunctions.ReleaseComObject(ref start.SEWSSConnection.m_ObjectManager);
            CommonFunctions.ReleaseComObject(ref start.SEWSSConnection.m_CssSPC);
            if (start.SEWSSConnection != null)
                start.SEWSSConnection = null;
        }

        /// <summary>
        /// Searches with TreeSearchFor.Default. Under that value only User objects and plain
        /// ToString equality on non-folder nodes can match.
        /// </summary>
        internal static TreeNode FindTreeNode(ref TreeView tv, object o)
        {
            TreeNode n = null;
            TreeNodeCollection tnc = tv.Nodes;
            TreeSearchFor tt = TreeSearchFor.Default;
            if (FindTreeNode(ref tnc, o, ref n, tt))
                return n;
            return null;
        }

        /// <summary>
        /// Depth-first search that reports its hit through node. A non-null node on entry skips the
        /// search and returns true. Folder nodes (image 0) match a User by ID or trimmed name, or
        /// by ToString under SearchProfileInMonitorTree, and are searched into. Other nodes match a
        /// User the same way or a Profile's m_PID under SearchMonitorInTree, and are never
        /// descended into.
        /// </summary>
        internal static bool FindTreeNode(ref TreeNodeCollection tnc, object o, ref TreeNode node, TreeSearchFor tt)
        {
            if (tnc != null && tnc.Count > 0 && node == null)
            {
                foreach (TreeNode n in tnc)
                {
                    if (n.ImageIndex == 0)
                    {
                        // The exact type of o decides the User path. Tags are then cast to User,
                        // so in this path every tag compared must be a User.
                        if (typeof(User) == o.GetType())
                        {
                            if (n.Tag != null && (((User)n.Tag).m_ID == ((User)o).m_ID || ((User)n.Tag).m_Name.Trim() == ((User)o).m_Name.Trim()))
                            {
                                node = n;
                                return true;
                            }
                        }
                        else
                        {
                            if (tt == TreeSearchFor.SearchProfileInMonitorTree)
                            {
                                if (n.Tag.ToString() == o.ToString())
                                {
                                    node = n;
                                    return true;
                                }
                            }
                        }
                        // Recursion shares the node reference, so a hit found deeper ends the
                        // whole search.
                        TreeNodeCollection tnc0 = n.Nodes;
                        if (FindTreeNode(ref tnc0, o, ref node, tt))
                            return true;
                    }
                    else
                    {
                        if (typeof(User) == o.GetType())
                        {
                            if (n.Tag != null && (((User)n.Tag).m_ID == ((User)o).m_ID || ((User)n.Tag).m_Name.Trim() == ((User)o).m_Name.Trim()))
                            {
                                node = n;
                                return true;
                            }
                        }
                        else if (tt == TreeSearchFor.SearchMonitorInTree)
                        {
                            if (n.Tag != null && n.Tag.GetType() == typeof(Profile) && o.ToString() == ((Profile)n.Tag).m_PID.ToString())
                            {
                                node = n;
                                return true;
                            }
                        }

                        // Last-resort match by ToString. It records the node but keeps looping, so
                        // a later sibling that also matches replaces it.
                        if (n.Tag.ToString() == o.ToString())
                            node = n;
                    }
                }
            }
            if (node != null)
                return true;

            return false;
        }

        /// <summary>
        /// Same as the two-argument overload, but the caller chooses the search kind.
        /// </summary>
        internal static TreeNode FindTreeNode(ref TreeView tv, object o, TreeSearchFor tt)
        {
            TreeNode n = null;
            TreeNodeCollection tnc = tv.Nodes;
            if (FindTreeNode(ref tnc, o, ref n, tt))
                return n;
            return null;
        }

        /// <summary>
        /// Collapses the tree to its root and asks the native GetLastSelected for the object last
        /// picked in the host's database manager, limited by allowedtype. When allowedtype equals
        /// TreeType.PasteData the returned ID is matched against Profile m_PID values; otherwise it
        /// is matched by comparing tag strings. If no node is found, the first child of the root is
        /// expanded instead.
        /// </summary>
        internal static void SetSelection(ref TreeView tv, uint allowedtype, object strDatabaseId)
        {
            tv.CollapseAll();
            // Assumes the tree already holds a root node.
            tv.Nodes[0].Expand();


            int type = -1, id = -1;
            if (GetLastSelected(ref strDatabaseId, allowedtype, out type, out id))
            {
                TreeNode nd = FindTreeNode(ref tv, id, allowedtype == (uint)TreeType.PasteData ? TreeSearchFor.SearchMonitorInTree : TreeSearchFor.SearchProfileInMonitorTree);
                if (nd != null)
                {
                    nd.Expand();
                    tv.SelectedNode = nd;
                    return;
                }
            }
            if (tv.Nodes[0].Nodes.Count > 0)
                tv.Nodes[0].Nodes[0].Expand();
        }
    }
}
