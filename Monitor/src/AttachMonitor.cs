/*
 * Wizard page that places a deployed model as a monitor in a folder tree, either creating a new
 * monitor under a chosen folder or rewriting an existing monitor chosen in the tree.
 * InitializeControls opens a connection if needed, builds the tree and sets labels for the current
 * mode. Clicking Attach checks the selected node by its image index and Tag. WrapAttachMonitor
 * then minimizes the wizard and runs AttachMonitorToNode or ModifyMonitor; on a positive ID it
 * updates the tree, locks the page and closes the connection. Both paths reconnect, ask the object
 * manager for update info, fill the monitor's SVB text and extra data from state held on m_Start,
 * and save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using STATISTICA;
using STATISTICA_SPC;
using TalreRix;
using File = System.IO.File;
using Label = System.Windows.Forms.Label;

namespace Monitor
{
    internal class AttachMonitor : UserControlDerived
    {
        internal GroupBox groupBoxAttachMonitorName;

        internal Button buttonAttachMonitorAttach;

        /// <summary>
        /// Node Tag holds a folder ID parsed as an integer in Add mode and a Profile in Modify
        /// mode, and the click handler and WrapAttachMonitor read it by that per-mode type.
        /// </summary>
        internal TreeView treeViewAttachMonitorSelectAttachTo;

        /// <summary>
        /// Image indices mark the node kind: 0 for a folder, 1 and 2 for the two monitor kinds
        /// loaded as svbmon and qcmon; selections are checked against these indices.
        /// </summary>
        internal ImageList imageListAttachMonitor;

        private Label labelHelp;

        private IContainer components;

        internal AttachMonitor()
        {
            InitializeComponent();
            SetImageList();
        }

        internal void SetImageList()
        {
            ResourceManager resources = new ResourceManager("Monitor.MonitorResource",
                Assembly.GetExecutingAssembly());
            this.imageListAttachMonitor.TransparentColor = System.Drawing.Color.Transparent;
            // Clearing first makes the three icons added below take indices 0, 1 and 2 whatever
            // images were applied in InitializeComponent, and every node check depends on those
            // exact indices.
            this.imageListAttachMonitor.Images.Clear();

            this.imageListAttachMonitor.Images.Add("0", (System.Drawing.Icon) resources.GetObject("folder"));
            this.imageListAttachMonitor.Images.Add("1", (System.Drawing.Icon) resources.GetObject("svbmon"));
            this.imageListAttachMonitor.Images.Add("2", (System.Drawing.Icon) resources.GetObject("qcmon"));
        }

        internal override void InitializeControls()
        {
            // Modify mode can arrive here without a connection, so one is created and opened
            // before the tree is built from it.
            if (m_Start.SelectAction == Action.Modify && m_Start.SEWSSConnection == null)
            {
                m_Start.SEWSSConnection = new SEWSSConnections();
                Functions.SEWSSConnect(m_Start.STATISTICAApplication, m_Start.SEWSSConnection);
            }

            // A tree that fails to build closes the whole wizard rather than leaving an empty
            // page.
            if (!this.InitializeTree())
            {
                m_Start.Close();
                return;
            }

            m_Start.buttonFinish.Text = ResourceFunctions.Resources("ID_STATISTICA_Monitor_Finish");

            m_Start.buttonBack.Enabled = true;

            if (m_Start.SelectAction == Action.Modify)
                InitializeOnModify();
            else
                InitializeOnCreateNew();

            
        }

        /// <summary>
        /// Native export that fills a VARIANT (UnmanagedType.Struct on an object) with the name
        /// used to register the refresh window message.
        /// </summary>
        [DllImport("sta_emd.dll")]
       internal static extern bool GetRefreshEnterpriseManagerIDFromDll([MarshalAs(UnmanagedType.Struct)] ref Object strOutResource);
        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttachMonitor));
            this.buttonAttachMonitorAttach = new System.Windows.Forms.Button();
            this.treeViewAttachMonitorSelectAttachTo = new System.Windows.Forms.TreeView();
            this.imageListAttachMonitor = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxAttachMonitorName = new System.Windows.Forms.GroupBox();
            this.labelHelp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonAttachMonitorAttach
            // 
            resources.ApplyResources(this.buttonAttachMonitorAttach, "buttonAttachMonitorAttach");
            this.buttonAttachMonitorAttach.Name = "buttonAttachMonitorAttach";
            this.buttonAttachMonitorAttach.Click += new System.EventHandler(this.buttonAttachMonitorAttach_Click);
            // 
            // treeViewAttachMonitorSelectAttachTo
            // 
            resources.ApplyResources(this.treeViewAttachMonitorSelectAttachTo, "treeViewAttachMonitorSelectAttachTo");
            this.treeViewAttachMonitorSelectAttachTo.HideSelection = false;
            this.treeViewAttachMonitorSelectAttachTo.ImageList = this.imageListAttachMonitor;
            this.treeViewAttachMonitorSelectAttachTo.Name = "treeViewAttachMonitorSelectAttachTo";
            // 
            // imageListAttachMonitor
            // 
            this.imageListAttachMonitor.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageListAttachMonitor, "imageListAttachMonitor");
            this.imageListAttachMonitor.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupBoxAttachMonitorName
            // 
            resources.ApplyResources(this.groupBoxAttachMonitorName, "groupBoxAttachMonitorName");
            this.groupBoxAttachMonitorName.Name = "groupBoxAttachMonitorName";
            this.groupBoxAttachMonitorName.TabStop = false;
            // 
            // labelHelp
            // 
            resources.ApplyResources(this.labelHelp, "labelHelp");
            this.labelHelp.Name = "labelHelp";
            // 
            // AttachMonitor
            // 
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.buttonAttachMonitorAttach);
            this.Controls.Add(this.treeViewAttachMonitorSelectAttachTo);
            this.Controls.Add(this.groupBoxAttachMonitorName);
            this.Name = "AttachMonitor";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        internal bool InitializeTree()
        {
            // Cleared first so a repeated call does not append a second copy of the tree.
            treeViewAttachMonitorSelectAttachTo.Nodes.Clear();
            Object ignoreFolderID = m_Start.m_SelectedFolderForSelectedProfile;
            // The folder selected for the profile is passed to the builder; a non-null return is
            // an error text, which is shown, and false makes InitializeControls close the wizard.
            string strErr = Functions.CreateProfileMonitorTree(m_Start, (TreeView) treeViewAttachMonitorSelectAttachTo,
                TreeType.Monitor, ignoreFolderID);
            if (strErr != null)
            {
                MessageBox.Show(strErr, MonitorResource.ID_STATISTICA);
                return false;
            }
            return true;
        }

        internal override string HelpID
        {
            get
            {
                return m_Start.SelectAction == Action.Modify
                    ? "ID_Deployment_HelpID_AttachMonitor_Modify"
                    : "ID_Deployment_HelpID_AttachMonitor_New";
            }
        }

        internal bool IsMonitorAttached
        {
            // No separate flag is kept: WrapAttachMonitor disables the Attach button only after a
            // successful attach or modify, so a disabled button means a monitor was attached.
            get { return !buttonAttachMonitorAttach.Enabled; }
        }

        private void RefreshEnterpriseManager()
        {
            // Starts as a string so the VARIANT passed to native code is a string; the filled
            // value is read back with ToString.
            object strOutvalue = "";
            GetRefreshEnterpriseManagerIDFromDll(ref strOutvalue);
            // RegisterWindowMessage returns the same ID for the same string in every process, and
            // 0xFFFF is the Win32 HWND_BROADCAST handle, so top-level windows registered for that
            // name receive the request.
            uint msgID = Win32.RegisterWindowMessage(strOutvalue.ToString());
            Win32.PostMessage(0xFFFF, (int) msgID, 0, 0);
        }

        private void buttonAttachMonitorAttach_Click(Object sender, EventArgs e)
        {
            // Every later check reads SelectedNode, so nothing proceeds without a selection.
            if (this.treeViewAttachMonitorSelectAttachTo.SelectedNode == null)
            {
                MessageBox.Show(ResourceFunctions.Resources("ID_STATISTICA_Monitor_AttachMonitor_NoNodeSelected"),
                    ResourceFunctions.Resources("ID_STATISTICA"));
                return;
            }

            // Add mode requires a folder that is not the root and has no child with the new
            // monitor's name.
            if (m_Start.SelectAction == Action.Add)
            {
                // Image index 1 marks an existing monitor node, which cannot hold another monitor.
                if (this.treeViewAttachMonitorSelectAttachTo.SelectedNode.ImageIndex == 1)
                {
                    MessageBox.Show(
                        ResourceFunctions.Resources("ID_STATISTICA_Monitor_AttachMonitor_CannotAttachToMonitor"),
                        ResourceFunctions.Resources("ID_STATISTICA"));
                    return;
                }

                // The folder ID is parsed from Tag, and 0 identifies the root node, which is
                // refused.
                if ((m_Start.SelectAction == Action.Add) &&
                    (Int32.Parse(this.treeViewAttachMonitorSelectAttachTo.SelectedNode.Tag.ToString()) == 0))
                {
                    MessageBox.Show(
                        ResourceFunctions.Resources("ID_STATISTICA_Monitor_AttachMonitor_CannotAttachToRootNode"),
                        ResourceFunctions.Resources("ID_STATISTICA"));
                    return;
                }

                if (((this.treeViewAttachMonitorSelectAttachTo.SelectedNode != null) &&
                     (this.treeViewAttachMonitorSelectAttachTo.SelectedNode.Nodes != null)) &&
                    (this.treeViewAttachMonitorSelectAttachTo.SelectedNode.Nodes.Count > 0))
                {
                    // Names are compared with exact, case-sensitive equality: a child "Line A"
                    // blocks the name "Line A" but not "line a".
                    foreach (TreeNode tn in this.treeViewAttachMonitorSelectAttachTo.SelectedNode.Nodes)
                    {
                        if (tn.Text == m_Start.ObjMonitor.m_MonitorName)
                        {
                            MessageBox.Show(
                                ResourceFunctions.Resources(
                                    "ID_STATISTICA_Monitor_AttachMonitor_MonitorNameAlreadyExists"),
                                ResourceFunctions.Resources("ID_STATISTICA"));
                            return;
                        }
                    }
                }
            }
            else if (m_Start.SelectAction == Action.Modify)
            {
                // Modify mode accepts only a monitor with image index 1; folders (0) and index 2
                // monitors are refused.
                if (this.treeViewAttachMonitorSelectAttachTo.SelectedNode.ImageIndex == 0)
                {
                    MessageBox.Show(ResourceFunctions.Resources("ID_STATISTICA_Monitor_AttachMonitor_NodeIsNotMonitor"),
                        ResourceFunctions.Resources("ID_STATISTICA"));
                    return;
                }
                else if (this.treeViewAttachMonitorSelectAttachTo.SelectedNode.ImageIndex == 2)
                {
                    MessageBox.Show(
                        ResourceFunctions.Resources("ID_STATISTICA_Monitor_AttachMonitor_NodeIsNotValidMonitor"),
                        ResourceFunctions.Resources("ID_STATISTICA"));
                    return;
                }
            }

            // Any mode other than Add takes the modify path.
            WrapAttachMonitor(m_Start.SelectAction == Action.Add);
        }

        private void WrapAttachMonitor(bool addMonitor)
        {
            // The wizard stays minimized while the object manager's dialogs run, and finally
            // restores it on every exit.
            m_Start.Minimize();
            ProgressBarDlg.AsyncProgress pdlg = null;
            string inform = null;
            try
            {
                // Without PMML nothing is deployed; returning inside try still runs finally but
                // skips RefreshEnterpriseManager below.
                if (m_Start.PMML == null)
                    return;

                int retID = -1;
                // Auto-update is forced on when an MSPC model is present and otherwise keeps its
                // earlier value.
                m_Start.ObjMonitor.m_AutopdateData = m_Start.m_MSPC != null || m_Start.ObjMonitor.m_AutopdateData;
                if (addMonitor)
                {
                    // The Tag is the target folder ID here; in the modify branch it is the Profile
                    // whose m_PID names the monitor to rewrite.
                    m_Start.ObjMonitor.m_FolderID = int.Parse(this.treeViewAttachMonitorSelectAttachTo.SelectedNode.Tag.ToString());
                    retID = AttachMonitorToNode(ref m_Start, ref pdlg);
                }
                else
                {
                    m_Start.ObjMonitor.m_MonitorID =
                        ((Profile) this.treeViewAttachMonitorSelectAttachTo.SelectedNode.Tag).m_PID;
                    retID = ModifyMonitor(ref pdlg);
                }

                // Only a positive ID counts as success. AttachMonitorToNode returns 0 on a cancel
                // or error and -1 when no extra data is produced; ModifyMonitor returns -1 on
                // failure.
                if (retID > 0)
                {
                    inform = SetMonitorInTree();
                    // Disabling Attach and Back locks the page, and IsMonitorAttached later reads
                    // this button state.
                    this.buttonAttachMonitorAttach.Enabled = false;
                    m_Start.buttonBack.Enabled = false;
                    m_Start.SEWSSConnection.CloseSEWSSConnection();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (pdlg != null)
                    pdlg.DestroyDialog();

                m_Start.Maximize();
                // The result message is shown only after the progress dialog is destroyed and the
                // wizard restored.
                if (inform != null)
                    MessageBox.Show(inform, MonitorResource.ID_STATISTICA);
            }

            // Reached whenever no exception escapes, including after a cancelled or failed attach.
            RefreshEnterpriseManager();

        }

        private string UpdateExtraData(ref ProgressBarDlg.AsyncProgress pDlg, string mspcxml)
        {
            // With an MSPC model the extra data is generated from the monitor's current extra data
            // once any progress dialog is torn down; otherwise the PMML text is used and mspcxml
            // is ignored. A null result makes both callers abort with -1.
            if (m_Start.m_MSPC != null)
            {
                if (pDlg != null)
                    pDlg.DestroyDialog();

                return m_Start.m_MSPC.MSPCDeploymentCode(ref mspcxml);
            }

            return m_Start.PMML;
        }

        private string SetMonitorInTree()
        {
            string[] resources = ResourceFunctions.Resources("ID_STATISTICA_MonitorQualifier",
                "ID_STATISTICA_MonitorSection", "ID_STATISTICA_Monitor_Name", "ID_STATISTICA_Monitor_ID");
            string retString = "";
            if (m_Start.SelectAction == Action.Add)
            {
                // The new node uses image index 1 and carries the profile ID as Tag, so later
                // clicks treat it as a monitor.
                TreeNode monNode = new TreeNode(m_Start.ObjMonitor.m_MonitorName, 1, 1);
                monNode.Tag = m_Start.ObjMonitor.m_profileID;
                this.treeViewAttachMonitorSelectAttachTo.SelectedNode.Nodes.Add(monNode);
                retString = ResourceFunctions.Resources("ID_STATISTICA_Monitor_AttachMonitor_MonitorSuccessfullyCreated");
            }
            else if (m_Start.SelectAction == Action.Modify)
            {
                // On modify, the name in the message is taken from the selected node's text.
                m_Start.ObjMonitor.m_MonitorName = this.treeViewAttachMonitorSelectAttachTo.SelectedNode.Text;
                retString = ResourceFunctions.Resources("ID_STATISTICA_Monitor_AttachMonitor_MonitorSuccessfullyModified");
            }

            // Produces the success text, a newline, the third resource (the name label), " : ",
            // the monitor name and a trailing newline.
            retString = retString + "\n" + resources[2] + " : " + m_Start.ObjMonitor.m_MonitorName + "\n";
            m_Start.buttonFinish.Enabled = true;
            return retString;
        }

        /// <summary>
        /// A reason is asked for only when system options and an audit log exist and both
        /// RequireReason and Monitor are set; otherwise the result is null with bExit false.
        /// </summary>
        private string AuditLogReason(ref ProgressBarDlg.AsyncProgress pDlg, ref bool bExit)
        {
            string reason = null;
            bExit = false;
            if (m_Start.SEWSSConnection.m_ObjectManager.SystemOptions != null)
                if (m_Start.SEWSSConnection.m_ObjectManager.SystemOptions.AuditLog != null)
                    if (m_Start.SEWSSConnection.m_ObjectManager.SystemOptions.AuditLog.RequireReason)
                        if (m_Start.SEWSSConnection.m_ObjectManager.SystemOptions.AuditLog.Monitor)
                        {
                            // The progress dialog is destroyed before the modal reason dialog
                            // opens, and a new one is handed back through pDlg before returning.
                            if (pDlg != null)
                                pDlg.DestroyDialog();

                            AuditReason ark = new AuditReason();
                            DialogResult res;
                            // After OK with blank or whitespace text the dialog reopens; the loop
                            // ends on a non-blank OK or on Cancel, which closing the form with its
                            // close box also yields.
                            do
                            {
                                res = ark.ShowDialog(this.Parent.Parent);
                                if (res == DialogResult.OK)
                                    if (ark.Reason != null)
                                        if (ark.Reason.Trim() != "")
                                        {
                                            reason = ark.Reason;
                                            break;
                                        }
                            } while (res != DialogResult.Cancel);

                            // Cancel leaves the reason null, and bExit tells the caller to stop.
                            if (reason == null)
                                bExit = true;

                            pDlg = ProgressBarDlg.ShowAsyncProgress(false, this.Parent.Parent);
                            return reason;
                        }

            return null;
        }

        private int AttachMonitorToNode(ref Start start, ref ProgressBarDlg.AsyncProgress pDlg)
        {
            try
            {
                if (pDlg != null)
                    pDlg.DestroyDialog();

                // The connection is closed and reopened so the monitor is created on a newly
                // opened connection.
                m_Start.SEWSSConnection.CloseSEWSSConnection();
                Functions.SEWSSConnect(m_Start.STATISTICAApplication, m_Start.SEWSSConnection);

                Object ud;
                // A false return from the update prompt is a cancel and yields 0, which the caller
                // treats as no attach.
                if (m_Start.SEWSSConnection.m_ObjectManager.PromptForUpdateInfo((int) Handle, FolderObjectType.cssMonitor,
                    out ud) == false)
                {
                    return 0;
                }

                MonitorUpdateInfo updateInfo = (MonitorUpdateInfo) ud;
                MonitorCreateInfoClass mci = new MonitorCreateInfoClass();
                mci.Name = m_Start.ObjMonitor.m_MonitorName;
                mci.MonitorType = MonitorType.cmtURA;
                mci.Profile = m_Start.ObjMonitor.m_profileID;
                mci.ProfileDocumentRevision = (int) m_Start.ObjMonitor.m_ProfileVersion;
                // A null update info leaves the create info without an audit reason and later
                // selects plain Save instead of SaveEx.
                if (updateInfo != null)
                {
                    mci.AuditLogReason = updateInfo.AuditLogReason;
                }
                
                TalreRix.Monitor mon = (TalreRix.Monitor) m_Start.SEWSSConnection.m_ObjectManager.Monitors.AddEx(mci);

                // AutoSave is turned off before the properties are set, and the one Save or SaveEx
                // below commits them.
                mon.AutoSave = false;
                // GetSVBText fills the placeholders in m_Start.SVBCode; the subtype comes from the
                // kind of code chosen earlier in the wizard.
                mon.SVBText = this.GetSVBText(mon.ID);
                mon.SVBMonitorSubType = GetSVBMonitorSubType(m_Start.IndexOfSVBCode);
                string xmlStr = UpdateExtraData(ref pDlg, mon.ExtraData);

                // Without extra data the result is -1 and the monitor is not saved.
                if (xmlStr == null)
                {
                    mon = null;
                    mci = null;
                    return -1;
                }

                mon.ExtraData = xmlStr;

                mon.AutoUpdateProperties.Enabled = m_Start.ObjMonitor.m_AutopdateData;

                CommonFunctions.ReleaseComObject(ref mci);

                // Each entry goes into the access list with its checked flag, groups through
                // AddGroup and users through AddUser.
                if (m_Start.ObjMonitor.m_GroupUserList != null)
                    foreach (User usr in m_Start.ObjMonitor.m_GroupUserList)
                    {
                        if (usr.m_Type == SPC_UserType.etUserGroup)
                        {
                            mon.AccessControlList.AddGroup(usr.m_Name, usr.m_IsChecked);
                        }
                        else
                        {
                            mon.AccessControlList.AddUser(usr.m_Name, usr.m_IsChecked);
                        }
                    }

                Object folderId = new Object();
                folderId = m_Start.ObjMonitor.m_FolderID;
                // The monitor's Path is copied from the folder found by the ID parsed from the
                // selected node.
                SPCFolder folder = m_Start.SEWSSConnection.m_ObjectManager.FindFolder(folderId);
                mon.Path = folder.Path;

                // The ID is read before the reference is released below.
                int retValue = mon.ID;

                if (updateInfo != null)
                {
                    mon.SaveEx(updateInfo);
                }
                else
                {
                    mon.Save();
                }

                updateInfo = null;
                CommonFunctions.ReleaseComObject(ref mon);

                return retValue;
            }
            catch (Exception ex1)
            {
                // Any exception is shown to the user and reported as 0, so WrapAttachMonitor
                // treats it as no attach.
                MessageBox.Show(ex1.Message, MonitorResource.ID_STATISTICA_Monitor_CreationError, MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return 0;
            }
            finally
            {
                try
                {
                    // Refresh errors are swallowed so they cannot replace the result already
                    // returned or handled.
                    m_Start.SEWSSConnection.m_ObjectManager.Refresh();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// CustomSVB and any unlisted value both map to smstUnknown.
        /// </summary>
        internal static SVBMonitorSubType GetSVBMonitorSubType(TypeOfSVBCode svbcode)
        {
            switch (svbcode)
            {
                case TypeOfSVBCode.CustomSVB:
                    return SVBMonitorSubType.smstUnknown;
                case TypeOfSVBCode.DataMinerRecipeProjects:
                    return SVBMonitorSubType.smsbDMRMQC;
                case TypeOfSVBCode.DataMiningModels:
                    return SVBMonitorSubType.smstMiningQC;
                case TypeOfSVBCode.MSPCModels:
                    return SVBMonitorSubType.smsbMSPCQC;
                default:
                    return SVBMonitorSubType.smstUnknown;
            }
        }

        private string GetSVBText(int iMonitorID)
        {
            string[] resources = ResourceFunctions.Resources("ID_STATISTICA_MonitorQualifier",
                "ID_STATISTICA_MonitorSection");
            // The placeholders are replaced in m_Start.SVBCode itself, so no tokens are left after
            // one call; ModifyMonitor reloads the code through DefaultSVBCode first. For example,
            // REPLACE_WITH_MONITOR_QUALIFIER becomes the qualifier resource wrapped in double
            // quotes.
            m_Start.SVBCode = m_Start.SVBCode.Replace("REPLACE_WITH_MONITOR_QUALIFIER", "\"" + resources[0] + "\"");
            m_Start.SVBCode = m_Start.SVBCode.Replace("REPLACE_WITH_MONITOR_SELECTION", "\"" + resources[1] + "\"");
            return m_Start.SVBCode;
        }

        internal override void NextFinish()
        {
            bool bClose = false;
            // Closing without an attached monitor needs a Yes answer; with a monitor attached the
            // wizard closes directly.
            if (!this.IsMonitorAttached)
            {
                string[] s = ResourceFunctions.Resources("ID_STATISTICA_MonitorNotAttachedDoYouClose", "ID_STATISTICA");
                DialogResult dr = MessageBox.Show(s[0], s[1], MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes) bClose = true;
            }
            else
            {
                bClose = true;
            }

            if (bClose)
                m_Start.Close();
        }

        private int ModifyMonitor(ref ProgressBarDlg.AsyncProgress pDlg)
        {
            // A negative ID means the selected node gave no usable monitor, so nothing is opened.
            if (m_Start.ObjMonitor.m_MonitorID < 0)
            {
                MessageBox.Show(ResourceFunctions.Resources("ID_STATISTICA_Monitor_AttachMonitor_SelectedNodeMonitorIDNotValid"),
                    ResourceFunctions.Resources("ID_STATISTICA"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }

            m_Start.SEWSSConnection.CloseSEWSSConnection();
            Functions.SEWSSConnect(m_Start.STATISTICAApplication, m_Start.SEWSSConnection);

            if (pDlg != null)
                pDlg.DestroyDialog();

            Object ud;
            // Cancelling the update prompt returns -1; a non-null answer is later passed to
            // SaveEx.
            if (m_Start.SEWSSConnection.m_ObjectManager.PromptForUpdateInfo((int) Handle, FolderObjectType.cssMonitor,
                out ud) == false)
            {
                return -1;
            }


            // The existing monitor is looked up by the ID taken from the selected profile node.
            TalreRix.Monitor mon = (TalreRix.Monitor) m_Start.SEWSSConnection.m_ObjectManager.Monitors.get_ItemByID(m_Start.ObjMonitor
                .m_MonitorID);
            mon.AutoSave = false;

            // Reloading the SVB code restores the placeholder tokens before GetSVBText fills them.
            DefaultSVBCode();
            string xmlStr = UpdateExtraData(ref pDlg, mon.ExtraData);
            if (xmlStr == null)
            {
                mon = null;
                return -1;
            }

            mon.ExtraData = xmlStr;
            mon.SVBText = this.GetSVBText(m_Start.ObjMonitor.m_MonitorID);
            mon.AutoUpdateProperties.Enabled = m_Start.ObjMonitor.m_AutopdateData;

            if (ud != null)
            {
                mon.SaveEx((MonitorUpdateInfo) ud);
            }
            else
            {
                mon.Save();
            }

            ud = null;
            CommonFunctions.ReleaseComObject(ref mon);
            // Returns the monitor's own ID, which WrapAttachMonitor counts as success when it is
            // positive.
            return m_Start.ObjMonitor.m_MonitorID;
        }

        private void DefaultSVBCode()
        {
            string pathToSVB = null;

            // A non-zero analysis ID builds the path from the application folder, the data miner
            // folder name and a file name looked up under the key ID_STATISTICA_SVB_ plus the
            // analysis type name.
            if ((int) m_Start.AnalysisID != 0)
            {
                pathToSVB = ((_Application)m_Start.STATISTICAApplication).Path + "\\" + ResourceFunctions.ID_STATISTICA_DataMinerFolderName +
                            "\\" + ResourceFunctions.Resources("ID_STATISTICA_SVB_" +
                                AddCreateMonitor.GetTypeOfIndex(m_Start.AnalysisID, m_Start).ToString());
            }
            else if (m_Start.m_CustomDeployment != null)
            {
                // A custom deployment with a blank path uses its embedded deployment code and
                // returns at once.
                pathToSVB = m_Start.CustomPathToSVB;
                if (pathToSVB == null || pathToSVB.Trim().Length < 1)
                {
                    m_Start.SVBCode = m_Start.CustomSVBDeploymentCode;
                    return;
                }
            }

            // When the path is null or the file is missing, SVBCode keeps its previous value.
            if (pathToSVB != null && File.Exists(pathToSVB))
            {
                m_Start.SVBCode = new StreamReader(pathToSVB).ReadToEnd();
            }
        }

        private void InitializeOnCreateNew()
        {
            this.buttonAttachMonitorAttach.Text = ResourceFunctions.Resources("ID_STATISTICA_Monitor_Attach");
            this.labelHelp.Text = ResourceFunctions.Resources("ID_STATISTICA_Monitor_Attach_Help");
        }

        private void InitializeOnModify()
        {
            this.buttonAttachMonitorAttach.Text = ResourceFunctions.Resources("ID_STATISTICA_Monitor_Modify");
            this.labelHelp.Text = ResourceFunctions.Resources("ID_STATISTICA_Monitor_Modify_Help");
            // With a non-negative profile ID the tree is collapsed, that profile's node is
            // selected and Finish is enabled; if no node is found, nothing is selected.
            if (m_Start.ObjMonitor.m_profileID >= 0)
            {
                this.treeViewAttachMonitorSelectAttachTo.CollapseAll();
                TreeNode tn = Functions.FindTreeNode(ref this.treeViewAttachMonitorSelectAttachTo,
                    m_Start.ObjMonitor.m_profileID, TreeSearchFor.SearchProfileInMonitorTree);
                if (tn != null)
                {
                    this.treeViewAttachMonitorSelectAttachTo.SelectedNode = tn;
                    m_Start.buttonFinish.Enabled = true;
                }
            }
            else
            {
                // Without a profile, the selection falls to the data mining folder for the
                // connected database.
                Functions.SetSelection(ref this.treeViewAttachMonitorSelectAttachTo, (uint) TreeFolderType.DataMining,
                    m_Start.SEWSSConnection.m_CssSPC.DatabaseID);
            }
        }        
    }
}
