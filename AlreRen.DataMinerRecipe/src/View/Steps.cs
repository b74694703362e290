/*
 * Hosts the recipe step editor: a tree of step nodes with a help panel below it, a tab control
 * showing the pages built for the selected node, and buttons for save, undo, redo, clear and
 * run-and-validate. AddStepTabPage creates each node's step, advance and option pages and stores
 * them in the ProjectProperties.TabPagesDefined dictionary keyed by the node, and DisplayTab,
 * TabsForSteps, TabPage and CurrentStepTab later read that same dictionary. Running a node
 * validates its advance and option pages and then its step page against one shared message ID,
 * recolours the node and moves the tree selection onward. RunToCompletion repeats this along the
 * chain of siblings and children, and the option-setting checkbox is copied into
 * ProjectProperties.OptionSettingMode and switches off running, clearing, undo and redo wherever
 * the enable logic is reapplied.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Core.Enums;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Tab page holding the steps tree and the per-node step pages; its page lists live in
    /// ProjectProperties rather than in this object.
    /// </summary>
    [ComVisible(false)]
    public class Steps : TabPage
    {
        /// <summary>
        /// Tree of step nodes; each node's Tag is the NodeTag used as the key into the tab-page
        /// dictionary.
        /// </summary>
        private TreeControl treeViewSteps;
        private System.Windows.Forms.Button buttonSaveProject;
        /// <summary>
        /// Internal rather than private, so other classes can reach this button directly.
        /// </summary>
        internal ContextMenuButton buttonSummaryReport;
        private System.Windows.Forms.Button buttonRedo;
        private System.Windows.Forms.Button buttonUndo;
        private System.Windows.Forms.Button buttonClearStep;
        private System.Windows.Forms.Button buttonRunAndValidate;
        /// <summary>
        /// Panel that shows help text; HelpTextToDisplay writes into it.
        /// </summary>
        private HelpPanel textBoxHelp;
        private IContainer components;
        private System.Windows.Forms.Button buttonRunValidateDrop;
        /// <summary>
        /// When checked, the view is in option-setting mode: run, clear, undo and redo are disabled
        /// by the enable logic below.
        /// </summary>
        private System.Windows.Forms.CheckBox checkboxSetOptions;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerTreeHelp;
        /// <summary>
        /// Shows the pages of the currently selected node; DisplayTab replaces its contents on each
        /// call.
        /// </summary>
        private TabControl tabControlSteps;
        /// <summary>
        /// Set true only while DisplayTab calls UpdateTabPage on a freshly added page, so pages can
        /// tell that call apart from a user tab switch.
        /// </summary>
        private bool m_AddingTabPagesOnSelectionThroughTree = false;
        public Steps()
        {
        
            // The controls must exist before the tree is touched on the next line.
            InitializeComponent();
            // Starts with no previous node, so the tree treats the first selection as having no
            // predecessor.
            treeViewSteps.PreviousNode = null;
            AddMouseMoveEventsForControl();
        }

        /// <summary>
        /// Builds and lays out the controls: the main splitter holds a second splitter (tree and
        /// checkbox above, help panel below) on the left and the tab control on the right, with the
        /// buttons added directly to the page. Layout is suspended while properties are applied and
        /// resumed at the end.
        /// </summary>
        public void InitializeComponent()
        {
            components = new Container();
          
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Steps));
            tabControlSteps = new TabControl();
            treeViewSteps = new TreeControl();
            buttonSaveProject = new System.Windows.Forms.Button();
            buttonSummaryReport = new ContextMenuButton();
            buttonRedo = new System.Windows.Forms.Button();
            buttonUndo = new System.Windows.Forms.Button();
            buttonClearStep = new System.Windows.Forms.Button();
            buttonRunAndValidate = new System.Windows.Forms.Button();
            textBoxHelp = new HelpPanel();
            buttonRunValidateDrop = new System.Windows.Forms.Button();
            checkboxSetOptions = new System.Windows.Forms.CheckBox();
            splitContainerMain = new System.Windows.Forms.SplitContainer();
            splitContainerTreeHelp = new System.Windows.Forms.SplitContainer();
            splitContainerMain.Panel1.SuspendLayout();
            splitContainerMain.Panel2.SuspendLayout();
            splitContainerMain.SuspendLayout();
            splitContainerTreeHelp.Panel1.SuspendLayout();
            splitContainerTreeHelp.Panel2.SuspendLayout();
            splitContainerTreeHelp.SuspendLayout();
            SuspendLayout();
            // 
            // tabControlSteps
            // 
            resources.ApplyResources(tabControlSteps, "tabControlSteps");
            tabControlSteps.Name = "tabControlSteps";
            tabControlSteps.SelectedIndex = 0;
            tabControlSteps.SelectedIndexChanged += tabControlSteps_SelectedIndexChanged;
            // 
            // treeViewSteps
            // 
            resources.ApplyResources(treeViewSteps, "treeViewSteps");
            treeViewSteps.BorderStyle = BorderStyle.FixedSingle;
            treeViewSteps.HideSelection = false;
            treeViewSteps.Name = "treeViewSteps";
            treeViewSteps.PreviousNode = null;
            // 
            // buttonSaveProject
            // 
            buttonSaveProject.BackColor = SystemColors.Control;
            buttonSaveProject.BackgroundImage = AlreRen.Properties.Resources.Save;
            resources.ApplyResources(buttonSaveProject, "buttonSaveProject");
            buttonSaveProject.ForeColor = Color.Black;
            buttonSaveProject.Image = AlreRen.Properties.Resources.drop_ar;
            buttonSaveProject.Name = "buttonSaveProject";
            buttonSaveProject.UseVisualStyleBackColor = false;
            buttonSaveProject.MouseDown += buttonSaveRecipeDrop_MouseDown;
            // 
            // buttonSummaryReport
            // 
            buttonSummaryReport.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            buttonSummaryReport.BackgroundImage = AlreRen.Properties.Resources.B_TABLE;
            resources.ApplyResources(buttonSummaryReport, "buttonSummaryReport");
            buttonSummaryReport.ForeColor = Color.Black;
            buttonSummaryReport.Image = AlreRen.Properties.Resources.drop_ar;
            buttonSummaryReport.Name = "buttonSummaryReport";
            buttonSummaryReport.UseVisualStyleBackColor = false;
            
            // 
            // buttonRedo
            // 
            resources.ApplyResources(buttonRedo, "buttonRedo");
            buttonRedo.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            buttonRedo.BackgroundImage = AlreRen.Properties.Resources.Redo;
            buttonRedo.ForeColor = Color.Black;
            buttonRedo.Name = "buttonRedo";
            buttonRedo.UseVisualStyleBackColor = false;
            buttonRedo.Click += buttonRedo_Click;
            // 
            // buttonUndo
            // 
            resources.ApplyResources(buttonUndo, "buttonUndo");
            buttonUndo.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            buttonUndo.BackgroundImage = AlreRen.Properties.Resources.Undo;
            buttonUndo.ForeColor = Color.Black;
            buttonUndo.Name = "buttonUndo";
            buttonUndo.UseVisualStyleBackColor = false;
            buttonUndo.Click += buttonUndo_Click;
            // 
            // buttonClearStep
            // 
            resources.ApplyResources(buttonClearStep, "buttonClearStep");
            buttonClearStep.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            buttonClearStep.BackgroundImage = AlreRen.Properties.Resources.red;
            buttonClearStep.ForeColor = Color.Black;
            buttonClearStep.Name = "buttonClearStep";
            buttonClearStep.UseVisualStyleBackColor = false;
            buttonClearStep.Click += buttonClearStep_Click;
            // 
            // buttonRunAndValidate
            // 
            resources.ApplyResources(buttonRunAndValidate, "buttonRunAndValidate");
            buttonRunAndValidate.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            buttonRunAndValidate.BackgroundImage = AlreRen.Properties.Resources.green1;
            buttonRunAndValidate.ForeColor = Color.Black;
            buttonRunAndValidate.Name = "buttonRunAndValidate";
            buttonRunAndValidate.UseVisualStyleBackColor = false;
            buttonRunAndValidate.Click += buttonRunAndValidate_Click;
            // 
            // textBoxHelp
            // 
            resources.ApplyResources(textBoxHelp, "textBoxHelp");
            textBoxHelp.Name = "textBoxHelp";
            // 
            // buttonRunValidateDrop
            // 
            resources.ApplyResources(buttonRunValidateDrop, "buttonRunValidateDrop");
            buttonRunValidateDrop.Image = AlreRen.Properties.Resources.drop_ar;
            buttonRunValidateDrop.Name = "buttonRunValidateDrop";
            buttonRunValidateDrop.UseVisualStyleBackColor = true;
            buttonRunValidateDrop.MouseDown += buttonRunValidateDrop_MouseDown;
            // 
            // checkboxSetOptions
            // 
            resources.ApplyResources(checkboxSetOptions, "checkboxSetOptions");
            checkboxSetOptions.Name = "checkboxSetOptions";
            checkboxSetOptions.UseVisualStyleBackColor = true;
            checkboxSetOptions.CheckedChanged += checkboxSetOptions_CheckedChanged;
            // 
            // splitContainerMain
            // 
            resources.ApplyResources(splitContainerMain, "splitContainerMain");
            splitContainerMain.FixedPanel = FixedPanel.Panel1;
            splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            splitContainerMain.Panel1.Controls.Add(splitContainerTreeHelp);
            // 
            // splitContainerMain.Panel2
            // 
            splitContainerMain.Panel2.Controls.Add(tabControlSteps);
            // 
            // splitContainerTreeHelp
            // 
            resources.ApplyResources(splitContainerTreeHelp, "splitContainerTreeHelp");
            splitContainerTreeHelp.FixedPanel = FixedPanel.Panel2;
            splitContainerTreeHelp.Name = "splitContainerTreeHelp";
            // 
            // splitContainerTreeHelp.Panel1
            // 
            splitContainerTreeHelp.Panel1.Controls.Add(treeViewSteps);
            splitContainerTreeHelp.Panel1.Controls.Add(checkboxSetOptions);
            // 
            // splitContainerTreeHelp.Panel2
            // 
            splitContainerTreeHelp.Panel2.Controls.Add(textBoxHelp);
            // 
            // Steps
            // 
            Controls.Add(splitContainerMain);
            Controls.Add(buttonRunValidateDrop);
            Controls.Add(buttonRedo);
            Controls.Add(buttonUndo);
            Controls.Add(buttonClearStep);
            Controls.Add(buttonRunAndValidate);
            Controls.Add(buttonSummaryReport);
            Controls.Add(buttonSaveProject);
            Name = "Steps";
            resources.ApplyResources(this, "$this");
            splitContainerMain.Panel1.ResumeLayout(false);
            splitContainerMain.Panel2.ResumeLayout(false);
            splitContainerMain.ResumeLayout(false);
            splitContainerTreeHelp.Panel1.ResumeLayout(false);
            splitContainerTreeHelp.Panel1.PerformLayout();
            splitContainerTreeHelp.Panel2.ResumeLayout(false);
            splitContainerTreeHelp.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// This function should be called whenever we are initializing steps from arraylist
        /// i.e. When recipe is loaded and when Summary report gets edited
        /// </summary>
        public override void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag)
        {
            // The base call runs first so ProjectProperties is available before the option mode is
            // copied from the checkbox.
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
			// Keeps the project's option mode in step with the checkbox when a recipe is loaded or
			// the report is edited.
			if(ProjectProperties != null) ProjectProperties.OptionSettingMode = checkboxSetOptions.Checked;
            // The page itself stands in as the parent of the top-level tree nodes.
            object oparentnodetag = this; //since parent node is null
            treeViewSteps.InitializeStepsTree(ref oparentnodetag);
        }

        /// <summary>
        /// Sets the tree to a fixed 190 by 218 and makes the help panel 4 pixels narrower than the
        /// tree, for example 186 wide, keeping its height.
        /// </summary>
        private void RedimensionControls()
        {
            treeViewSteps.Size = new Size(190, 218);
            Size sth = textBoxHelp.Size;
            sth.Width = treeViewSteps.Size.Width - 4;
            textBoxHelp.Size = sth;
        }

        internal void ClearStepsTab()
        {
            // Drops the displayed pages and all tree nodes; the page lists stored in
            // ProjectProperties are left as they are.
            tabControlSteps.TabPages.Clear();
            treeViewSteps.ClearTreeNodes();
        }

        /// <summary>
        /// Creates the step, advance and option tabs for the node and registers them.
        /// </summary>
        /// <param name="nodetag">nodeTag</param>
        /// <returns>always false</returns>
        public bool AddStepTabPage(ref object parentnodetag, ref NodeTag nodetag)
        {
            // Counts one page for the step view, one for the option tab and one per advance tab
            // type; for instance 2 advance types with both view and option types set give 4 pages.
            int numoftabs = 0;
            if (nodetag.ViewClassType != null)
                numoftabs++;
            if (nodetag.OptionTabType != null)
                numoftabs++;
            if (nodetag.AdvanceTabsType != null)
                numoftabs = numoftabs + nodetag.AdvanceTabsType.Length;
            TabPage[] objViewArray = new TabPage[numoftabs];
            object nodetag1 = nodetag;
            object tag1 = this.Tag;
            // Index 0 always holds the step page, whose first element TabPage and CurrentStepTab
            // later return.
            objViewArray[0] = (TabPage)Activator.CreateInstance(nodetag.ViewClassType); //going to create the first Step tab
            if (nodetag.AdvanceTabsType != null)
            {
                // Advance pages fill indices 1 through the number of advance types; with 2 types
                // they go to 1 and 2.
                for (int i = 1; i <= (nodetag.AdvanceTabsType.Length); i++)
                {
                    objViewArray[i] = (TabPage)Activator.CreateInstance((Type)nodetag.AdvanceTabsType.GetValue(i - 1));

                    // During project loading, each advance page is filled from the saved
                    // dictionary of the node's step model, skipped when that dictionary is null or
                    // empty.
                    if (ProjectProperties.IsProjectLoading)
                    {
                        KeyValueCustomCollection dictionaryadv = ((StepModelBase)(ProjectProperties.get_StepModel(nodetag))).Dictionary(null);
                        if (dictionaryadv != null && dictionaryadv.Count > 0)
                            ((StepTabBase)objViewArray[i]).InitializeTabControlFromDictionary(ref dictionaryadv);
                    }
                }
            }
            // The option page takes the final slot, index 3 in the four-page example.
            if (nodetag.OptionTabType != null)
                objViewArray[objViewArray.Length - 1] = (TabPage)Activator.CreateInstance(nodetag.OptionTabType); //going to create the last Step tab
            if (objViewArray != null)
            {
                for (int iViewCntr = 0; iViewCntr < objViewArray.Length; iViewCntr++)
                {
                    string strTabPageName = "";
                    // Naming follows position: index 0 takes the node name, middle indices the
                    // advance-tab name, and the last index the options name, so the four-page
                    // example yields NodeName, advance, advance, options.
                    if (iViewCntr == 0)
                        strTabPageName = nodetag.NodeName; // The Node name must be equal to Tab Page name of the step tab
                    else if (iViewCntr < objViewArray.Length - 1)
                        strTabPageName = ApplicationResource.ID_STATISTICA_AdvanceTabName;
                    else
                        strTabPageName = ApplicationResource.ID_STATISTICA_StepOptions; // At the last index the tab page is Options tab
                    // Every page gets the same tag, node and parent; only index 0 is flagged as
                    // the step tab.
                    objViewArray[iViewCntr].InitializeProperties(ref tag1, ref nodetag1, strTabPageName, (iViewCntr == 0) ? true : false, ref parentnodetag);
                }
                // Registers the pages under the node in the shared dictionary so the other lookup
                // methods can find them.
                m_TabPagesDefined.Add(nodetag1, objViewArray);
            }
            return false;
        }

        /// <summary>
        /// Does nothing to the tab control when the node has no registered pages, but still
        /// refreshes the button states.
        /// </summary>
        public void DisplayTab(ref NodeTag node)
        {
            TabPage[] tabarray = (TabPage[])(m_TabPagesDefined.GetAtKey(node));
            if (tabarray != null)
            {
                // Clears the currently shown pages before adding the ones for this node.
                tabControlSteps.RemoveAllTabPages();
                foreach (TabPage tabPage in tabarray)
                {
                    tabControlSteps.TabPages.Add(tabPage);
                    // The flag brackets each UpdateTabPage call so the page can tell it was
                    // refreshed because the node was selected in the tree.
                    m_AddingTabPagesOnSelectionThroughTree = true;
                    tabPage.UpdateTabPage(null);
                    m_AddingTabPagesOnSelectionThroughTree = false;
                }

                // Help text comes from whichever page the tab control selected after the pages
                // were added.
                if (tabControlSteps.SelectedTab != null)
                    ((StepTabBase)(tabControlSteps.SelectedTab)).HelpText();
            }
            EnableDisableControls(ref node);
            // Overrides the value set by EnableDisableControls: running is enabled only for a step
            // model that is not yet validated and only outside option-setting mode. A node whose
            // step model is missing makes this line throw.
            this.EnableRunAndValidate = !((StepModelBase)ProjectProperties.get_StepModel(node)).IsValidated && !(checkboxSetOptions.Checked);
        }

        /// <summary>
        /// Method is to enable and disable controls like buttonClearStep
        /// </summary>
        internal void EnableDisableControls(ref NodeTag node)
        {

            // Null node leaves all control states unchanged.
            if (node == null)
                return;

            bool bCheck = checkboxSetOptions.Checked;

            // Setting this property also refreshes the undo and redo buttons.
            EnableRunAndValidate = !bCheck;
            buttonClearStep.Enabled = !(bCheck);
        }

        /// <summary>
        /// Advance pages are requested with tab kind 1.
        /// </summary>
        public virtual void AdvanceTabsForSteps(ref ArrayList list, NodeTag node)
        {
            TabsForSteps(ref list, node, 1);
        }

        /// <summary>
        /// Kind 1 collects pages whose exact type is one of the node's advance tab types, kind 2
        /// collects the page whose type is the option tab type; any other kind adds nothing. Every
        /// registered page must be a StepTabBase, since the loop casts each one.
        /// </summary>
        public virtual void TabsForSteps(ref ArrayList list, NodeTag node, int typeoftab)
        {
            TabPage[] tabarray = (TabPage[])(m_TabPagesDefined.GetAtKey(node));
            if (tabarray != null)
            {
                foreach (StepTabBase tabPage in tabarray)
                {
                    if (typeoftab == 1 && IsTypeMatchInAdvanceTabArray(tabPage.GetType(), node.AdvanceTabsType))
                        list.Add(tabPage);
                    else if (typeoftab == 2 && IsTypeMatchInAdvanceTabArray(tabPage.GetType(), new Type[] { node.OptionTabType }))
                        list.Add(tabPage);
                }
            }
        }

        /// <summary>
        /// Compares types for exact equality, so a subclass of a listed type does not match; a null
        /// array matches nothing.
        /// </summary>
        public virtual bool IsTypeMatchInAdvanceTabArray(Type type, Type[] searchin)
        {
            if (searchin == null)
                return false;
            foreach (Type tp in searchin)
            {
                if (tp == type)
                    return true;
            }
            return false;
        }

        internal void UnDoReDoButtonState()
        {
            // Each button is enabled only when its project stack exists, holds at least one entry,
            // and option-setting mode is off.
            buttonRedo.Enabled = ((ProjectProperties.Project.RedoStack != null && ProjectProperties.Project.RedoStack.Count > 0) && !checkboxSetOptions.Checked);
            buttonUndo.Enabled = ((ProjectProperties.Project.UndoStack != null && ProjectProperties.Project.UndoStack.Count > 0) && !checkboxSetOptions.Checked);
        }

        /// <summary>
        /// Adds the nodes under the target-variable node to the tree by traversal, but only when
        /// its first child is not already present.
        /// </summary>
        internal virtual void AddStepsNodeAfterTraversing()
        {
            if (ProjectProperties.TargetVariableNode != null && ProjectProperties.TargetVariableNode.FirstChild != null)
            {
                TreeNode stepnode = null;
                StepsTree.FindNode(ProjectProperties.TargetVariableNode.FirstChild, StepsTree.Nodes, ref stepnode);
                if (stepnode != null)
                    return;
                object nodetag1 = ProjectProperties.TargetVariableNode.FirstChild;
                object parentnodetag1 = this;
                StepsTree.AddNodesByTraversing(ref nodetag1, ref parentnodetag1);
            }

        }

        /// <summary>
        /// This method is called after every undo and redo step.
        /// First if any step required add in Node Traversing is added than nodes and steps are referenced after that the tree nodes are seleted
        /// and finally the Undo and Redo buttons are enabled or disabled as per the requirement.
        /// </summary>
        protected virtual void PostUndoRedoStep()
        {
            // Missing nodes are restored first so the following referencing and recolouring can
            // find them in the tree.
            AddStepsNodeAfterTraversing();
            Steps steps = this;
            // Lets the project re-point nodes and pages at the objects now current after the undo
            // or redo.
            ProjectProperties.ReferenceNodeAfterUndoRedo(ref steps);
            System.Collections.ArrayList nodescollection = null;
            ProjectProperties.Project.NodesCollection(ref nodescollection);
            // Recolours tree images only; an empty or null collection leaves colours as they were.
            if (nodescollection != null && nodescollection.Count > 0)
                StepsTree.ChangeOnlyTreeNodesColor(ref nodescollection);
            // An orange selection moves forward to its next sibling when that sibling is not
            // white.
            if (StepsTree.SelectedNode.ImageIndex == (int)NodeColor.Orange)
            {
                if (StepsTree.SelectedNode.NextNode != null && StepsTree.SelectedNode.NextNode.ImageIndex != (int)NodeColor.White)
                    StepsTree.SelectedNode = StepsTree.SelectedNode.NextNode;
            }
            else if (StepsTree.SelectedNode.ImageIndex == (int)NodeColor.White)
            {
                // A white selection walks back to the previous sibling, or the parent when there
                // is none, until it reaches a non-white node or the first root node; for instance
                // a white third child whose second sibling is white and first sibling is green
                // ends on the first sibling.
                TreeNode node = StepsTree.SelectedNode;
                do
                {
                    if (node.ImageIndex == (int)NodeColor.White)
                    {
                        if (node.PrevNode == null)
                            node = node.Parent;
                        else
                            node = node.PrevNode;
                    }
                } while ((node.ImageIndex == (int)NodeColor.White) && !(node == StepsTree.Nodes[0]));
                // The walk can stop on a white first root node, in which case the selection is
                // left unchanged.
                if (node != null && node.ImageIndex != (int)NodeColor.White)
                    StepsTree.SelectedNode = node;

            }


            // Runs last so the button states match the stacks after the undo or redo.
            UnDoReDoButtonState();
        }

        /// <summary>
        /// Points every page of the node and the tree at the given node object, then re-adds the
        /// entry so the dictionary key is this same object.
        /// </summary>
        internal void ReferenceNode(ref NodeTag node)
        {
            //Referencing modelnodetag of step tabs...
            TabPage[] tabarray = (TabPage[])(m_TabPagesDefined.GetAtKey(node));
            if (tabarray != null)
            {
                foreach (TabPage tabPage in tabarray)
                {
                    object nodetagobj = node;
                    tabPage.ReferenceNodeTag(ref nodetagobj);
                }
            }

            treeViewSteps.ReferenceNode(ref node);
            // Referencing key objects in View...
            m_TabPagesDefined.Remove(node);
            m_TabPagesDefined.Add(node, tabarray);
        }


        /// <summary>
        /// Starts from the node selected in the tree and runs forward until a node fails to turn
        /// green or the chain ends.
        /// </summary>
        protected virtual void RunToCompletion()
        {
            NodeTag startNode = null;
            if (StepsTree.SelectedNode.Tag != null)
                startNode = (NodeTag)(StepsTree.SelectedNode.Tag);
            ArrayList listofNodeTag = new ArrayList();
            // The flag is set only for the duration of the run and cleared before the selection
            // moves.
            ProjectProperties.RunToCompletion = true;
            NodeTag ntLastNode = null;
            // Collects every visited node into the list and reports where the run stopped.
            RunRecursively(ref startNode, ref listofNodeTag, ref ntLastNode);

            // Recolours only the nodes that were actually visited.
            StepsTree.ChangeOnlyTreeNodesColor(ref listofNodeTag);
            ProjectProperties.RunToCompletion = false;
            if (ntLastNode != null)
            {
                TreeNode currentnode = null;
                // Selecting the tree node where the run stopped leaves the tree pointing at that
                // node.
                StepsTree.FindNode(ntLastNode, StepsTree.Nodes, ref currentnode);
                //set node to the last treenode, the control will do the run command for us
                if (currentnode != null)
                    StepsTree.SelectedNode = currentnode;
            }
        }

        /// <summary>
        /// Walks the node chain: a target-variable node descends to its first child, a target node
        /// recurses into its children and then moves to its next sibling, and any other node moves
        /// to its next sibling only when it validated green.
        /// </summary>
        private void RunRecursively(ref NodeTag node, ref ArrayList list, ref NodeTag ntLastNode)
        {
            while (node != null)
            {
                // A failing node is swallowed so the run can still record it and decide where to
                // go next.
                try
                {
                    this.RunAndValidate(ref node);

                }
                catch
                {

                }
                if (node != null)
                    list.Add(node);

                // A target-variable node's children are run next; its siblings are not visited.
                if (node.ID == StepID.TargetVariable)
                    node = node.FirstChild;
                //If the current nodetag is of the type Target then it requires traversing up the chain
                else if (node.ID == StepID.Target)
                {
                    NodeTag t = node;
                    NodeTag firstNode = node.FirstChild;
                    // The recursion may set the last node deep inside the children, but a
                    // following sibling continues the outer walk.
                    RunRecursively(ref firstNode, ref list, ref ntLastNode);
                    if (t.NextSibling != null)
                        node = t.NextSibling;
                    else
                    {
                        ntLastNode = node;
                        node = null;
                    }
                }
                else
                {
                    // The next sibling is marked yellow before it is run; a non-green node ends
                    // the run and becomes the last node.
                    if (node.Color == NodeColor.Green && node.NextSibling != null)
                    {
                        node = node.NextSibling;
                        node.Color = NodeColor.Yellow;
                    }
                    else
                    {
                        ntLastNode = node;
                        node = null;
                    }

                }

            }
        }

        /// <summary>
        /// Despite the name, this validates the node's option page (tab kind 2), writing into the
        /// same message ID as the other pages.
        /// </summary>
        protected virtual void RunAndValidateView(ref NodeTag node, ref string messageID)
        {
            ArrayList listView = new ArrayList();
            this.TabsForSteps(ref listView, node, 2);
            if (listView != null)
            {
                foreach (object tabText in listView)
                    ((StepTabBase)tabText).RunAndValidate(ref messageID);
            }
        }

        /// <summary>
        /// Validation order is advance pages, then the option page, then the step page; all share
        /// one message ID, so the first page to set it marks the node as failed.
        /// </summary>
        protected virtual void RunAndValidate(ref NodeTag node)
        {

            string strMessageID = null;
            StepTabBase tab = null;
            if (node != null)
                tab = this.TabPage(ref node);
            // A node without registered pages is skipped entirely.
            if (tab != null)
            {
                if (node != null)
                {
                    RunAndValidateAdvance(ref node, ref strMessageID);
                    RunAndValidateView(ref node, ref strMessageID);
                }
                tab.HelpText();
                tab.RunAndValidate(ref strMessageID);
                // A null message ID means every page passed.
                if (strMessageID == null)
                {
                    bool bTargetAndTargetVariableNode = false;
                    // Target and target-variable nodes never turn green here; other nodes turn
                    // green only if their step model reports validated, otherwise yellow.
                    if (node.ID != StepID.Target && node.ID != StepID.TargetVariable)
                    {
                        StepModelBase stpBase = (StepModelBase)ProjectProperties.get_StepModel(node);
                        if (stpBase != null && stpBase.IsValidated)
                        {
                            node.Color = NodeColor.Green;
                            bTargetAndTargetVariableNode = true;
                        }
                    }

                    if (!bTargetAndTargetVariableNode)
                    {
                        node.Color = NodeColor.Yellow;
                    }
                    // Moves the tree selection only after a successful run.
                    MoveToNextNode(ref node);
                }
                // Help text is refreshed again so it reflects the result of the run.
                tab.HelpText();
                
            }
        }


        /// <summary>
        /// Returns the step page, element 0 of the node's array, or null when the node has no pages
        /// or an empty array.
        /// </summary>
        internal StepTabBase TabPage(ref NodeTag node)
        {
            Array StepPagesView = (Array)m_TabPagesDefined.GetAtKey(node);
            if (StepPagesView != null && StepPagesView.Length > 0)
                return (StepTabBase)StepPagesView.GetValue(0);
            else
                return null;
        }
        /// <summary>
        /// Runs each matching advance page with its own type, writing into the shared message ID.
        /// </summary>
        protected virtual void RunAndValidateAdvance(ref NodeTag node, ref string messageID)
        {
            ArrayList listAdvance = new ArrayList();
            this.AdvanceTabsForSteps(ref listAdvance, node); 
            //gets all the activated advance tabs for the node
            if (listAdvance != null)
            {
                foreach (object tabAdv in listAdvance)
                    ((StepTabBase)tabAdv).RunAndValidateAdvanceTab(ref messageID, tabAdv.GetType());
            }
        }
        /// <summary>
        /// Maps each known control to its tooltip text; any other control falls back to the base
        /// lookup.
        /// </summary>
        protected override string GetTextToolTip(Control c)
        {
            if (c == treeViewSteps)
                return ToolTips.StepsTab_TreeViewSteps;
            if (c == buttonSaveProject)
                return ToolTips.StepsTab_buttonSaveProject;
            if (c == buttonSummaryReport)
                return ToolTips.StepsTab_buttonSummaryReport;
            if (c == buttonRedo)
                return ToolTips.StepsTab_buttonRedo;
            if (c == buttonUndo)
                return ToolTips.StepsTab_buttonUndo;
            if (c == buttonClearStep)
                return ToolTips.StepsTab_buttonClearStep;
            if (c == buttonRunAndValidate)
                return ToolTips.StepsTab_buttonRunAndValidate;
            if (c == buttonRunValidateDrop)
                return ToolTips.StepsTab_buttonRunValidateDrop;
            if (c == checkboxSetOptions)
                return ToolTips.StepsTab_checkboxSetOptions;
            return base.GetTextToolTip(c);
        }

        /// <summary>
        /// Updates the node images for option setting and the state of the controls,
        /// if bCheck is false or the option setting checkbox is checked.
        /// </summary>
        /// <param name="bCheck"></param>
        internal void SetNodesColorForOptionSetting(bool bCheck)
        {
            // Skipped only when bCheck is true and the checkbox is unchecked; a false argument
            // always applies the node images.
            if (bCheck == false || (bCheck == true && checkboxSetOptions.Checked))
            {
                treeViewSteps.SetNodeImageForOptionsSetting();
                // Uses the node of the currently selected step page to refresh the control states.
                NodeTag ntag = (NodeTag)CurrentStepTab.NodeTag;
                EnableDisableControls(ref ntag);
            }
        }
        /// <summary>
        /// Serializing project
        /// </summary>
        protected virtual void buttonSaveProject_Click(object sender, EventArgs e)
        {
            // A failed save shows an error only when the project recorded an error message.
            if (!Save(false, null))
                if (ProjectProperties.CurrentErrorMessage != null)
                    Resource.MessageBoxOK(ProjectProperties.CurrentErrorMessage, ProjectProperties);
        }

        /// <summary>
        /// The progress bar is started before and always stopped in finally; any exception from the
        /// undo is swallowed.
        /// </summary>
        internal void buttonUndo_Click(object sender, EventArgs e)
        {
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                ProjectProperties.ProgressBar.Start();

            try
            {
                ProjectProperties.ProgressBar.ShowStatus(Message.ID_STATISTICA_PROGRESSBAR_ClearStep);
                ProjectProperties.UndoStep();
                // Resyncs tree, pages, colours and buttons with the restored project state.
                PostUndoRedoStep();
            }
            catch
            {
            }
            finally
            {
                if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                    ProjectProperties.ProgressBar.Stop();
            }
        }

        /// <summary>
        /// Mirrors the undo handler, with the redo stack and the same status message.
        /// </summary>
        internal void buttonRedo_Click(object sender, EventArgs e)
        {
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                ProjectProperties.ProgressBar.Start();
            try
            {
                ProjectProperties.ProgressBar.ShowStatus(Message.ID_STATISTICA_PROGRESSBAR_ClearStep);
                ProjectProperties.RedoStep();
                PostUndoRedoStep();
            }
            catch
            {
            }
            finally
            {
                if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                    ProjectProperties.ProgressBar.Stop();
            }
        }

        /// <summary>
        /// Clears the step behind the selected tree node and refreshes its help text, swallowing
        /// any failure.
        /// </summary>
        internal void buttonClearStep_Click(object sender, EventArgs e)
        {
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                ProjectProperties.ProgressBar.Start();

            try
            {
                ProjectProperties.ProgressBar.ShowStatus(Message.ID_STATISTICA_PROGRESSBAR_ClearStep);
                CurrentStepTab.ClearStep();
                CurrentStepTab.HelpText();
            }
            catch
            {
            }
            finally
            {
                if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                    ProjectProperties.ProgressBar.Stop();
            }
        }

        /// <summary>
        /// Exceptions are caught inside, so the progress bar is still stopped afterwards and focus
        /// returns to this page.
        /// </summary>
        internal void buttonRunAndValidate_Click(object sender, EventArgs e)
        {
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                ProjectProperties.ProgressBar.Start();

            try
            {
                NodeTag node = (NodeTag)CurrentStepTab.NodeTag;
                RunAndValidate(ref node);
            }
            catch (Exception)
            {
                
            }
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                ProjectProperties.ProgressBar.Stop();
            this.Focus();
        }
        /// <summary>
        /// Moving to next subsequent node
        /// </summary>
        private void MoveToNextNode(ref NodeTag node)
        {
            // Acts on the tree's selected node: it advances when that node is green, or when it is
            // a target that is not white.
            if (((NodeTag)StepsTree.SelectedNode.Tag).Color == NodeColor.Green || ((((NodeTag)StepsTree.SelectedNode.Tag).ID == StepID.Target) && ((NodeTag)StepsTree.SelectedNode.Tag).Color != NodeColor.White))
            {
                if (StepsTree.SelectedNode.NextNode != null)
                {
                    // A target-variable next sibling is entered rather than selected: the
                    // selection jumps to its first child, or to that child's first child when that
                    // one is also not white. It stays put if the target variable or its first
                    // child is white.
                    if (((NodeTag)StepsTree.SelectedNode.NextNode.Tag).ID == StepID.TargetVariable)
                    {
                        if (((NodeTag)StepsTree.SelectedNode.NextNode.Tag).Color != NodeColor.White)
                        {
                            if (StepsTree.SelectedNode.NextNode.FirstNode != null && ((NodeTag)StepsTree.SelectedNode.NextNode.FirstNode.Tag).Color != NodeColor.White)
                            {
                                if (StepsTree.SelectedNode.NextNode.FirstNode.FirstNode != null && ((NodeTag)StepsTree.SelectedNode.NextNode.FirstNode.FirstNode.Tag).Color != NodeColor.White)
                                    StepsTree.SelectedNode = StepsTree.SelectedNode.NextNode.FirstNode.FirstNode;
                                else
                                    StepsTree.SelectedNode = StepsTree.SelectedNode.NextNode.FirstNode;
                            }
                        }
                    }
                    else
                    {
                        StepsTree.SelectedNode = StepsTree.SelectedNode.NextNode;
                    }
                }
                else
                {
                    // At the end of a sibling list, a target node moves into its own first child
                    // when that child is not white.
                    if (((NodeTag)StepsTree.SelectedNode.Tag).ID == StepID.Target && StepsTree.SelectedNode.FirstNode != null && ((NodeTag)StepsTree.SelectedNode.FirstNode.Tag).Color != NodeColor.White)
                    {

                        StepsTree.SelectedNode = StepsTree.SelectedNode.FirstNode;
                    }

                }
            }
            else
            {
                // Otherwise, a target node passed in still moves the selection to its first child,
                // located in the tree by its tag.
                if (node != null && node.ID == StepID.Target)
                {
                    TreeNode currentnode = null;
                    StepsTree.FindNode(node, StepsTree.Nodes, ref currentnode);
                    if (currentnode != null && currentnode.FirstNode != null)
                        StepsTree.SelectedNode = currentnode.FirstNode;
                }
            }
        }

        /// <summary>
        /// Shows a one-item menu for running to completion just below the button's left edge when
        /// the mouse is pressed.
        /// </summary>
        private void buttonRunValidateDrop_MouseDown(object sender, MouseEventArgs e)
        {
            string[] strMenuItemText = { ApplicationResource.ID_STATISTICA_RunToCompletion };
            MenuItem[] miMenuItem = { new MenuItem(strMenuItemText[0], RunToCompletion_Click) };

            System.Windows.Forms.Button ctrlSender = (System.Windows.Forms.Button)sender;
            ContextMenu dropDownCmsMenu = new ContextMenu(miMenuItem);
            Point location = new Point(ctrlSender.ClientRectangle.Left, ctrlSender.ClientRectangle.Bottom);
            dropDownCmsMenu.Show(ctrlSender, location);
        }

        /// <summary>
        /// Same drop-down approach, offering Save and Save As.
        /// </summary>
        private void buttonSaveRecipeDrop_MouseDown(object sender, MouseEventArgs e)
        {
            string[] strMenuItemText = { ApplicationResource.ID_STATISTICA_Save, ApplicationResource.ID_STATISTICA_SaveAs };
            MenuItem[] miMenuItem = { new MenuItem(strMenuItemText[0], Save_Click), new MenuItem(strMenuItemText[1], SaveAs_Click) };
            System.Windows.Forms.Button ctrlSender = (System.Windows.Forms.Button)sender;
            ContextMenu dropDownCmsMenu = new ContextMenu(miMenuItem);
            Point location = new Point(ctrlSender.ClientRectangle.Left, ctrlSender.ClientRectangle.Bottom);
            dropDownCmsMenu.Show(ctrlSender, location);
        }
       

        /// <summary>
        /// Passes the real event args, unlike DisplayTab, which refreshes pages with null.
        /// </summary>
        private void tabControlSteps_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlSteps.SelectedTab != null)
                ((TabPage)(tabControlSteps.SelectedTab)).UpdateTabPage(e);
        }

        /// <summary>
        /// Forwards to the button handler with null sender and args.
        /// </summary>
        internal void RunAndValidate_Click(object sender, EventArgs e)
        {
            buttonRunAndValidate_Click(null, null);
        }

        /// <summary>
        /// Wraps the run to completion in the progress bar start and stop.
        /// </summary>
        internal void RunToCompletion_Click(object sender, EventArgs e)
        {
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                ProjectProperties.ProgressBar.Start();
            RunToCompletion();
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                ProjectProperties.ProgressBar.Stop();
        }

        protected void Save_Click(object sender, EventArgs e)
        {
            buttonSaveProject_Click(null, null);
        }

        protected void SaveAs_Click(object sender, EventArgs e)
        {
            // A failed Save As shows the recorded error message even when it is null.
            if (!Save(true, null))
                Resource.MessageBoxOK(ProjectProperties.CurrentErrorMessage, ProjectProperties);
        }

        /// <summary>
        /// Clears any previous error before saving so the callers only report an error from this
        /// attempt; returns the project's save result.
        /// </summary>
        internal bool Save(bool bSaveAs, string sFilename)
        {
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
            {
                ProjectProperties.ProgressBar.Start(false);
                ProjectProperties.ProgressBar.ShowStatus(Message.ID_STATISTICA_DMR_Saving);
            }
            ProjectProperties.CurrentErrorMessage = null;
            bool bIsSaved = ProjectProperties.SaveProject(false, bSaveAs, sFilename);
            if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                ProjectProperties.ProgressBar.Stop();
            return bIsSaved;
        }

        private void checkboxSetOptions_CheckedChanged(object sender, EventArgs e)
        {
            // Mode is stored in the project first so the recolouring below sees it.
            ProjectProperties.OptionSettingMode = checkboxSetOptions.Checked;

            if (!checkboxSetOptions.Checked)
            {
                // Leaving option mode selects the first root node.
                StepsTree.SelectedNode = StepsTree.Nodes[0];
            }
            // False forces the images and control states to update whichever way the box was
            // toggled.
            SetNodesColorForOptionSetting(false);
        }

        /// <summary>
        /// Exposes the steps tree to other classes.
        /// </summary>
        public TreeControl StepsTree
        {
            get { return treeViewSteps; }
        }

        public StepTabBase CurrentStepTab
        {
            // Assumes a tree node is selected and has registered pages; otherwise the lookup or
            // cast throws.
            get {
                TreeNode tn = StepsTree.SelectedNode;
                Array StepPagesView = (Array)m_TabPagesDefined.GetAtKey(tn.Tag);
                return (StepTabBase)StepPagesView.GetValue(0);
            }
        }

        /// <summary>
        /// Every Steps instance reads and writes the same dictionary held by ProjectProperties.
        /// </summary>
        DerivedDictionary m_TabPagesDefined
        {
            get { return ProjectProperties.TabPagesDefined; }
            set { ProjectProperties.TabPagesDefined = value; }
        }

        public virtual bool EnableRunAndValidate
        {
            get { return buttonRunAndValidate.Enabled; }
            // Setting the state also refreshes undo and redo, and the drop-down button follows the
            // main run button.
            set
            {
                UnDoReDoButtonState();
                buttonRunAndValidate.Enabled = value;
                buttonRunValidateDrop.Enabled = value;
            }
        }

        internal string HelpTextToDisplay
        {
            // A null value keeps whatever help text is already shown.
            set
            {
                string strHelpText = value;
                if (strHelpText != null)
                    textBoxHelp.SetHelpText(strHelpText);
            }
        }

        /// <summary>
        /// Null when no tab is selected.
        /// </summary>
        public StepTabBase CurrentTab
        {
            get { return (StepTabBase)(tabControlSteps.SelectedTab); }
        }

        /// <summary>
        /// True only while DisplayTab refreshes a page it has just added.
        /// </summary>
        internal bool AddingTabPagesOnSelectionThroughTree
        {
            get { return m_AddingTabPagesOnSelectionThroughTree; }
        }
    }
}
