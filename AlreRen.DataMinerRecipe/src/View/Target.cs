/*
 * Provides the tab for a target variable node, whose only control is a button that deletes that
 * target. A click counts the target nodes under the same parent and leaves out MultipleDeployment
 * nodes. Deletion needs at least two targets and the user's confirmation. RemoveNode then takes
 * the node out of the project properties, the result workbook and the steps tree. When exactly two
 * targets existed, it also removes the shared MultipleDeployment node.
 */
namespace AlreRen.DataMinerRecipe.View
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using STATISTICA;
    using System.Runtime.InteropServices;
	using AlreRen.DataMinerRecipe.Core;
	using AlreRen.DataMinerRecipe.Core.Enums;

    /// <summary>
    /// This class provides the functionality for the "Target" step.
    /// </summary>	
    [ComVisible(false)]
    public class Target : StepTabBase
    {
        /// <summary>
        /// This is the only control on the tab; its click handler drives all deletion.
        /// </summary>
        private Button buttonTargetVariableDelete;

        /// <summary>
        /// The button's Click is wired to buttonTargetVariableDelete_Click, which is the only entry
        /// point for removal.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Target));
            this.buttonTargetVariableDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonTargetVariableDelete
            // 
            this.buttonTargetVariableDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonTargetVariableDelete.BackgroundImage = global::AlreRen.Properties.Resources.Delete;
            resources.ApplyResources(this.buttonTargetVariableDelete, "buttonTargetVariableDelete");
            this.buttonTargetVariableDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonTargetVariableDelete.Name = "buttonTargetVariableDelete";
            this.buttonTargetVariableDelete.UseVisualStyleBackColor = false;
            this.buttonTargetVariableDelete.Click += new System.EventHandler(this.buttonTargetVariableDelete_Click);
            // 
            // Target
            // 
            this.Controls.Add(this.buttonTargetVariableDelete);
            this.Name = "Target";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Collects the count first, because both the guard and RemoveNode depend on how many
        /// targets exist before deletion.
        /// </summary>
        private void buttonTargetVariableDelete_Click(object sender, EventArgs e)
        {
            int iNumberOfNodes = 0;
            Model.NodeTag ntTemp = this.Node.Parent.FirstChild;

            // Walks every sibling, including this node, and skips deployment nodes. For example,
            // siblings A, B and MultipleDeployment give a count of 2.
            for (; ntTemp != null; ntTemp = ntTemp.NextSibling)
            {
                if (ntTemp.ID != StepID.MultipleDeployment)
                    iNumberOfNodes++;
            }

            // With a count of 1, the last target cannot be removed and an error is shown instead.
            // A "No" answer leaves everything unchanged.
            if (iNumberOfNodes > 1)
            {
                if (Core.Resource.MessageBoxOK(Message.ID_STATISTICA_VariableDelete, MessageBoxButtons.YesNo, this.ProjectProperties) == DialogResult.No)
                    return;

                ntTemp = this.Node;
                RemoveNode(ref ntTemp, iNumberOfNodes);
            }
            else
            {
                Core.Resource.MessageBoxOK(Message.ID_STATISTICA_ERROR_TargetVaraibleCannotBeDeleted, this.ProjectProperties);
            }
        }

        /// <summary>
        /// With two targets before deletion, only one target remains afterwards, so the
        /// MultipleDeployment sibling is removed alongside it. With three or more targets, that
        /// sibling is kept.
        /// </summary>
        private void RemoveNode(ref Model.NodeTag ntTemp, int iNumberOfTargetsBeforeDeletion)
        {
            //when there are 2 or more targets defined there are 3 nodeTags per each target variables
            //when there is one target variable there are 2 nodeTags : target and multiple variable selection
            Model.NodeTag ntDeploymentNodeTag = new Model.NodeTag();
            ntDeploymentNodeTag.ID = StepID.MultipleDeployment;
            ntDeploymentNodeTag.VariableName = null;

            // The new NodeTag acts only as a search key with ID MultipleDeployment. FindNode under
            // the same parent replaces it with the real node.
            if (ntTemp.Parent != null && iNumberOfTargetsBeforeDeletion == 2)
            {
                ntDeploymentNodeTag.Parent = ntTemp.Parent;
                Model.NodeTag NTtemp1 = null;
                this.ProjectProperties.FindNode(ref ntDeploymentNodeTag, ref NTtemp1);
                ntDeploymentNodeTag = NTtemp1;
            }

            // The view step is fetched while the node is still registered, because RemoveNodeTag
            // later removes its tab page.
            StepTabBase viewStep = (StepTabBase)((Array)this.ProjectProperties.TabPagesDefined.GetAtKey(ntTemp)).GetValue(0);
            ClearUndoRedoStack(ref viewStep);
            this.ProjectProperties.RemoveNode(ref ntTemp);
            ProjectProperties.Project.ResultWorkbook.DeleteItem(ntTemp, WorkbookItemType.TreeNode, null);

            if (iNumberOfTargetsBeforeDeletion == 2)
            {
                this.ProjectProperties.RemoveNode(ref ntDeploymentNodeTag);
                ProjectProperties.Project.ResultWorkbook.DeleteItem(ntDeploymentNodeTag, WorkbookItemType.TreeNode, null);
            }

            #region remove tree node
            if (viewStep != null)
            {
                Steps steps = viewStep.StepsView;
                steps.StepsTree.RemoveNode(ref ntTemp);

                if (iNumberOfTargetsBeforeDeletion == 2)
                    steps.StepsTree.RemoveNode(ref ntDeploymentNodeTag);
            }
            #endregion
            // Tag removal comes last, after the project, workbook and tree removals that still
            // refer to the nodes.
            this.ProjectProperties.RemoveNodeTag(ref ntTemp);

            if (iNumberOfTargetsBeforeDeletion == 2)
            {
                //remove deployment and its viewstep tabpage
                this.ProjectProperties.RemoveNodeTag(ref ntDeploymentNodeTag);
            }
        }

        /// <summary>
        /// Undo and redo history is cleared before nodes are removed. The button states are
        /// refreshed only when a view step exists.
        /// </summary>
        private void ClearUndoRedoStack(ref StepTabBase viewStep)
        {
            this.ProjectProperties.Project.ClearUndoRedoStack();

            if (viewStep != null)
                viewStep.StepsView.UnDoReDoButtonState();
        }

        /// <summary>
        /// Initializes a new instance of the Target class.
        /// </summary>
        public Target()
        {
            InitializeComponent();
            AddMouseMoveEventsForControl();
        }

        #region properties
        internal override string HelpTextID
        {
            get
            {
                return HelpIds.ID_HelpTextID_Target;
            }
        }

        internal override string HelpID
        {
            get
            {
                return HelpIds.ID_HelpID_Target;
            }
        }
        #endregion

        #region control status
        /// <summary>
        /// Both overrides do nothing, so this step has nothing to run, validate or clear.
        /// </summary>
        public override void RunAndValidate(ref string messageID)
        {
        }

        public override void ClearStep()
        {
        }
        #endregion

        protected override string GetTextToolTip(Control c)
        {
            if (c == this.buttonTargetVariableDelete)
                return ToolTips.TargetVariableTab_buttonTargetVariableDelete;
            else
                return base.GetTextToolTip(c);
        }
    }

}
