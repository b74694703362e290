/*
 * Wizard page that lets the user pick a profile from a tree built over the connection held by the
 * shared m_Start object, and optionally choose between the latest and latest approved version.
 * InitializeControls connects, fills the tree, preselects the current profile when modifying and
 * sets the Finish button; tree selection keeps that button in step; NextFinish writes the chosen
 * profile ID, version and parent folder back into m_Start.ObjMonitor and m_Start before advancing.
 */
using System;
using System.Windows.Forms;

namespace Monitor
{
    class SelectProfile : UserControlDerived
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxSelectProfileProfileVersion;
        internal System.Windows.Forms.RadioButton radioButtonSelectProfileLatestApprovedVersion;
        internal System.Windows.Forms.RadioButton radioButtonSelectProfileLatestVersion;
        internal System.Windows.Forms.TreeView TreeViewSelectProfileProfiles;
        private System.Windows.Forms.GroupBox groupBoxSelectProfileProfileselection;
        private System.Windows.Forms.Label labelHelp;
        private System.Windows.Forms.ImageList imageListProfiles;
        private System.Windows.Forms.SplitContainer splitContainer;

        internal SelectProfile()
        {
            InitializeComponent();
            SetImageList();
        }

        /// <summary>
        /// Order matters: the folder icon gets index 0 and the data icon index 1, and AfterSelect
        /// treats any node with ImageIndex above 0 as a selectable profile.
        /// </summary>
        internal void SetImageList()
        {
            System.Resources.ResourceManager resManager;
            resManager = new System.Resources.ResourceManager("Monitor.MonitorResource", System.Reflection.Assembly.GetExecutingAssembly());
            imageListProfiles.TransparentColor = System.Drawing.Color.Transparent;
            imageListProfiles.Images.Clear();
            imageListProfiles.Images.Add("0", (System.Drawing.Icon)(resManager.GetObject("folder")));
            imageListProfiles.Images.Add("1", (System.Drawing.Icon)(resManager.GetObject("data")));
        }

        internal override void InitializeControls()
        {
            m_Start.buttonFinish.Text = ResourceFunctions.Resources("ID_STATISTICA_Monitor_Next");
            InitializeDialog();
            // The tree must be filled first so the current profile can be found and selected, and
            // the Finish state is computed last from that selection.
            if (m_Start.SelectAction == Action.Modify)
            {
                InitializeModifyDialog();
            }
            IntializeNextButton();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The tree selection is set from the DatabaseID of the connection's SPC object when
            // the page loads.
            Functions.SetSelection(ref TreeViewSelectProfileProfiles, 2u, ((SPCLib.ICssSPC)m_Start.SEWSSConnection.m_CssSPC).DatabaseID);
        }
        private void InitializeDialog()
        {
            TreeViewSelectProfileProfiles.Nodes.Clear();
            // The connection holder is created once and kept on m_Start, so later visits to this
            // page reuse it.
            if (m_Start.SEWSSConnection == null)
            {
                m_Start.SEWSSConnection = new SEWSSConnections();
            }
            Functions.SEWSSConnect(m_Start.STATISTICAApplication, m_Start.SEWSSConnection);
            m_Start.buttonBack.Enabled = true;
            // A non-null return is an error message; it is shown but the rest of the page still
            // sets up.
            string sError = Functions.CreateProfileMonitorTree(m_Start, TreeViewSelectProfileProfiles, TreeType.Profile, m_Start.ObjMonitor.m_profileID);

            if (sError != null)
            {
                System.Windows.Forms.MessageBox.Show(sError, MonitorResource.ID_STATISTICA);
            }
            // The version group is shown only when SDMS is enabled; collapsing Panel2 hands its
            // space to the tree.
            if (m_Start.IsSDMSEnabled)
            {
                splitContainer.Panel2Collapsed = false;
                groupBoxSelectProfileProfileVersion.Visible = true;
            }
            else
            {
                splitContainer.Panel2Collapsed = true;
                groupBoxSelectProfileProfileVersion.Visible = false;
            }
        }
        private void IntializeNextButton()
        {
            m_Start.buttonFinish.Enabled = groupBoxSelectProfileProfileVersion.Enabled = ((TreeViewSelectProfileProfiles != null) && (TreeViewSelectProfileProfiles.SelectedNode != null));
        }

        private void InitializeModifyDialog()
        {
            if (TreeViewSelectProfileProfiles != null)
            {
                System.Windows.Forms.TreeNode node = Functions.FindTreeNode(ref TreeViewSelectProfileProfiles, m_Start.ObjMonitor.m_profileID);
                if (node != null)
                {
                    TreeViewSelectProfileProfiles.SelectedNode = node;
                }
            }

        }

        internal override void NextFinish()
        {
            base.NextFinish();

            // Preconditions: the node Tag text parses as an int and the node has a parent whose
            // Tag is a boxed int, else Parse or the cast throws.
            if ((TreeViewSelectProfileProfiles != null) && (TreeViewSelectProfileProfiles.SelectedNode != null))
            {
                m_Start.ObjMonitor.m_profileID = int.Parse(TreeViewSelectProfileProfiles.SelectedNode.Tag.ToString().Trim());
                // Latest version maps to the last revision; otherwise the latest approved revision
                // is stored.
                m_Start.ObjMonitor.m_ProfileVersion  = (radioButtonSelectProfileLatestVersion.Checked == true) ? TalreRix.DocumentRevisionConstant
                .pp_rdocLastRevision : TalreRix.DocumentRevisionConstant.pp_rdocLatestApprovedRevision;
                m_Start.m_SelectedFolderForSelectedProfile = new FolderNode(
                      (int)TreeViewSelectProfileProfiles.SelectedNode.Parent.Tag,
                      TreeViewSelectProfileProfiles.SelectedNode.Parent.Text.Trim());
                m_Start.NextFinish();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ResourceFunctions.Resources("ID_STATISTICA_Monitor_CreateMonitor_NoMonitorName"), ResourceFunctions.Resources("ID_STATISTICA"));
            }
        }

        private void TreeViewSelectProfileProfiles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_Start.buttonFinish.Enabled = groupBoxSelectProfileProfileVersion.Enabled = ((TreeViewSelectProfileProfiles != null) && (TreeViewSelectProfileProfiles.SelectedNode != null));
            // This overrides the line above for Finish: a folder node (image 0) leaves the version
            // group enabled but Finish disabled, while a data node (image 1) enables both.
            m_Start.buttonFinish.Enabled = (TreeViewSelectProfileProfiles.SelectedNode != null && (int)TreeViewSelectProfileProfiles.SelectedNode.ImageIndex > 0) ? true : false;
        }

        internal override string HelpID
        {
            get
            {
                return "ID_Deployment_HelpID_SelectProfile";
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectProfile));
            this.groupBoxSelectProfileProfileVersion = new System.Windows.Forms.GroupBox();
            this.radioButtonSelectProfileLatestApprovedVersion = new System.Windows.Forms.RadioButton();
            this.radioButtonSelectProfileLatestVersion = new System.Windows.Forms.RadioButton();
            this.TreeViewSelectProfileProfiles = new System.Windows.Forms.TreeView();
            this.imageListProfiles = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxSelectProfileProfileselection = new System.Windows.Forms.GroupBox();
            this.labelHelp = new System.Windows.Forms.Label();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.groupBoxSelectProfileProfileVersion.SuspendLayout();
            this.groupBoxSelectProfileProfileselection.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSelectProfileProfileVersion
            // 
            this.groupBoxSelectProfileProfileVersion.Controls.Add(this.radioButtonSelectProfileLatestApprovedVersion);
            this.groupBoxSelectProfileProfileVersion.Controls.Add(this.radioButtonSelectProfileLatestVersion);
            resources.ApplyResources(this.groupBoxSelectProfileProfileVersion, "groupBoxSelectProfileProfileVersion");
            this.groupBoxSelectProfileProfileVersion.Name = "groupBoxSelectProfileProfileVersion";
            this.groupBoxSelectProfileProfileVersion.TabStop = false;
            // 
            // radioButtonSelectProfileLatestApprovedVersion
            // 
            resources.ApplyResources(this.radioButtonSelectProfileLatestApprovedVersion, "radioButtonSelectProfileLatestApprovedVersion");
            this.radioButtonSelectProfileLatestApprovedVersion.Name = "radioButtonSelectProfileLatestApprovedVersion";
            // 
            // radioButtonSelectProfileLatestVersion
            // 
            this.radioButtonSelectProfileLatestVersion.Checked = true;
            resources.ApplyResources(this.radioButtonSelectProfileLatestVersion, "radioButtonSelectProfileLatestVersion");
            this.radioButtonSelectProfileLatestVersion.Name = "radioButtonSelectProfileLatestVersion";
            this.radioButtonSelectProfileLatestVersion.TabStop = true;
            // 
            // TreeViewSelectProfileProfiles
            // 
            resources.ApplyResources(this.TreeViewSelectProfileProfiles, "TreeViewSelectProfileProfiles");
            this.TreeViewSelectProfileProfiles.HideSelection = false;
            this.TreeViewSelectProfileProfiles.ImageList = this.imageListProfiles;
            this.TreeViewSelectProfileProfiles.Name = "TreeViewSelectProfileProfiles";
            this.TreeViewSelectProfileProfiles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewSelectProfileProfiles_AfterSelect);
            // 
            // imageListProfiles
            // 
            this.imageListProfiles.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageListProfiles, "imageListProfiles");
            this.imageListProfiles.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupBoxSelectProfileProfileselection
            // 
            resources.ApplyResources(this.groupBoxSelectProfileProfileselection, "groupBoxSelectProfileProfileselection");
            this.groupBoxSelectProfileProfileselection.Controls.Add(this.splitContainer);
            this.groupBoxSelectProfileProfileselection.Name = "groupBoxSelectProfileProfileselection";
            this.groupBoxSelectProfileProfileselection.TabStop = false;
            // 
            // labelHelp
            // 
            resources.ApplyResources(this.labelHelp, "labelHelp");
            this.labelHelp.Name = "labelHelp";
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.TreeViewSelectProfileProfiles);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.groupBoxSelectProfileProfileVersion);
            this.splitContainer.Panel2Collapsed = true;
            // 
            // SelectProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.groupBoxSelectProfileProfileselection);
            this.Name = "SelectProfile";
            this.groupBoxSelectProfileProfileVersion.ResumeLayout(false);
            this.groupBoxSelectProfileProfileselection.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
