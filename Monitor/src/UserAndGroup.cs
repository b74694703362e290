using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Monitor
{
    /// <summary>
    /// Page of the Create path: the users and groups that get access to the new monitor. The left
    /// tree lists the enterprise's groups and users; Add moves the selected one into the right list,
    /// where a tick gives edit rights. Next keeps the list in ObjMonitor.m_GroupUserList for the
    /// attach page.
    /// </summary>
    internal class UserAndGroup : UserControlDerived
    {
        private TreeView treeViewAll;
        private TreeView treeViewSelected;
        private Button buttonAdd;
        private Button buttonRemove;
        private Label labelHelp;
        private ImageList imageListUsers;

        internal UserAndGroup()
        {
            InitializeComponent();
            ResourceManager resources = new ResourceManager("Monitor.MonitorResource", Assembly.GetExecutingAssembly());
            imageListUsers.Images.Add("0", (Icon)resources.GetObject("folder"));
            imageListUsers.Images.Add("1", (Icon)resources.GetObject("data"));
        }

        internal override void InitializeControls()
        {
            m_Start.buttonFinish.Text = ResourceFunctions.Resources("ID_STATISTICA_Monitor_Next");
            m_Start.buttonFinish.Enabled = true;
            m_Start.buttonBack.Enabled = true;
            if (treeViewAll.Nodes.Count > 0)
                return;

            // groups, then the users one by one
            TreeNode groups = new TreeNode(ResourceFunctions.Resources("ID_STATISTICS_Monitor_Groups"), 0, 0);
            foreach (TalreRix.UserGroup g in m_Start.SEWSSConnection.m_ObjectManager.UserGroups)
                groups.Nodes.Add(Leaf(new User(g.ID, g.Name, TalreRix.SPC_UserType.etUserGroup)));
            TreeNode users = new TreeNode(ResourceFunctions.Resources("ID_STATISTICS_Monitor_AllUsers"), 0, 0);
            foreach (TalreRix.User u in m_Start.SEWSSConnection.m_ObjectManager.Users)
                users.Nodes.Add(Leaf(new User(u.ID, u.Name, TalreRix.SPC_UserType.etUser)));
            treeViewAll.Nodes.Add(groups);
            treeViewAll.Nodes.Add(users);
            treeViewAll.ExpandAll();
        }

        private static TreeNode Leaf(User user)
        {
            string text = user.m_Type == TalreRix.SPC_UserType.etUserGroup ? user.m_Name + " (" + ResourceFunctions.Resources("ID_STATISTICS_Monitor_Groups") + ")" : user.m_Name;
            TreeNode n = new TreeNode(text, 1, 1);
            n.Tag = user;
            return n;
        }

        private void buttonAdd_Click(object sender, System.EventArgs e)
        {
            TreeNode n = treeViewAll.SelectedNode;
            if (n == null)
            {
                MessageBox.Show(ResourceFunctions.Resources("ID_STATISTICA_Monitor_UserAndGroup_NoItemSelected"), ResourceFunctions.Resources("ID_STATISTICA"));
                return;
            }
            if (n.Tag == null)
            {
                MessageBox.Show(ResourceFunctions.Resources("ID_STATISTICA_Monitor_UserAndGroup_NoValidGroupSelected"), ResourceFunctions.Resources("ID_STATISTICA"));
                return;
            }
            if (Functions.FindTreeNode(ref treeViewSelected, n.Tag) != null)
            {
                MessageBox.Show(ResourceFunctions.Resources("ID_STATISTICA_Monitor_UserAndGroup_UserGroupAlreadyExists"), ResourceFunctions.Resources("ID_STATISTICA"));
                return;
            }
            treeViewSelected.Nodes.Add(Leaf((User)n.Tag));
        }

        private void buttonRemove_Click(object sender, System.EventArgs e)
        {
            if (treeViewSelected.SelectedNode != null)
                treeViewSelected.SelectedNode.Remove();
        }

        internal override void NextFinish()
        {
            ArrayList list = new ArrayList();
            foreach (TreeNode n in treeViewSelected.Nodes)
            {
                User user = (User)n.Tag;
                user.m_IsChecked = n.Checked;
                list.Add(user);
            }
            m_Start.ObjMonitor.m_GroupUserList = list;
            m_Start.NextFinish();
        }

        internal override string HelpID
        {
            get { return "ID_Deployment_HelpID_UserAndGroup"; }
        }

        private void InitializeComponent()
        {
            imageListUsers = new ImageList();
            treeViewAll = new TreeView();
            treeViewSelected = new TreeView();
            buttonAdd = new Button();
            buttonRemove = new Button();
            labelHelp = new Label();
            SuspendLayout();
            imageListUsers.TransparentColor = Color.Transparent;
            treeViewAll.Name = "treeViewAll";
            treeViewAll.Location = new Point(8, 8);
            treeViewAll.Size = new Size(206, 300);
            treeViewAll.HideSelection = false;
            treeViewAll.ImageList = imageListUsers;
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Text = "&Add >";
            buttonAdd.Location = new Point(220, 120);
            buttonAdd.Size = new Size(72, 24);
            buttonAdd.Click += new System.EventHandler(buttonAdd_Click);
            buttonRemove.Name = "buttonRemove";
            buttonRemove.Text = "< &Remove";
            buttonRemove.Location = new Point(220, 152);
            buttonRemove.Size = new Size(72, 24);
            buttonRemove.Click += new System.EventHandler(buttonRemove_Click);
            treeViewSelected.Name = "treeViewSelected";
            treeViewSelected.Location = new Point(298, 8);
            treeViewSelected.Size = new Size(206, 300);
            treeViewSelected.CheckBoxes = true;
            treeViewSelected.HideSelection = false;
            treeViewSelected.ImageList = imageListUsers;
            labelHelp.Name = "labelHelp";
            labelHelp.Text = "Ticked users and groups may edit the monitor.";
            labelHelp.Location = new Point(8, 316);
            labelHelp.Size = new Size(496, 36);
            Controls.Add(treeViewAll);
            Controls.Add(buttonAdd);
            Controls.Add(buttonRemove);
            Controls.Add(treeViewSelected);
            Controls.Add(labelHelp);
            Name = "UserAndGroup";
            Size = new Size(512, 360);
            ResumeLayout(false);
        }
    }
}
