/*
 * Shows the recipe's steps as a tree whose node images stand for step colors, keeping the tree,
 * the tab pages of the hosting Steps control and the step engines in step with each other.
 * TreeControl loads its images in NodeColor order, so a color converts straight to an image index.
 * It builds the tree by walking the linked NodeTag structure (Parent, NextSibling, FirstChild) and
 * adds a tab page for each node. A color change goes through the step engine, which fills a list
 * of affected tags; those nodes are then repainted, and steps that turn red are cleared.
 * InitializeStepsTree must run to hook selection handling, and ClearTreeNodes unhooks it again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Engine;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Summary description for TreeControl.
    /// </summary>
    [ComVisible(false)]
    [Designer(typeof(Designer), typeof(System.ComponentModel.Design.IRootDesigner))]
    public class TreeControlBase : System.Windows.Forms.TreeView
    {
        #region Instance data member
        /// <summary>
        /// Holds the previous selected node in the Treeview.
        /// </summary>
        private System.Windows.Forms.TreeNode m_PrevSelectedNode = null;
        #endregion

        #region Constructor
        public TreeControlBase()
        {
        }
        #endregion

        #region internal Methods
        /// <summary>
        /// Adds a TreeNode to the TreeControl instance.
        /// </summary>
        /// <param name="nodetag">The tag of the node to be added.</param>
        /// <param name="stepscontrol">The steps control to add a tab page to.</param>
        /// <param name="parentnode">The tag of the node to which the TreeNode added should be a child to.</param>
        internal virtual void AddNode(ref object nodetag, ref object stepscontrol, ref object parentnode)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Image index for the selected node. This corresponds to the color of the node.
        /// </summary>
        public virtual NodeColor SelectedStepImageIndex
        {
            // Requires a selected node, because the getter reads SelectedNode without a null
            // check.
            get
            {
                return (NodeColor)SelectedNode.ImageIndex;
            }
            set
            {
                // Both indices are set so that the node keeps the same image whether or not it is
                // selected.
                SelectedNode.ImageIndex = (int)value;
                SelectedNode.SelectedImageIndex = (int)value;
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Sets the image of the treenode according to the given color.
        /// </summary>
        /// <param name="tn">Treenode for which nodecolor is to be set.</param>
        /// <param name="nodeList">List of node tags affected by the change.</param>
        /// <param name="color">color for the treenode to be set.</param>
        public virtual void SetImageForNode(ref TreeNode tn, ref ArrayList nodeList, NodeColor color)
        {
            tn.ImageIndex = (int)color;
            tn.SelectedImageIndex = (int)color;
        }

        /// <summary>
        /// Previous selected node in the Treeview.
        /// </summary>
        public virtual TreeNode PreviousNode
        {
            get
            {
                return m_PrevSelectedNode;
            }
            set
            {
                m_PrevSelectedNode = value;
            }
        }
        #endregion
    }

    [ComVisible(false)]
    public class TreeControl : TreeControlBase
    {
        #region Constructor
        public TreeControl()
        {
            // Keeps the selected step highlighted when the tree loses focus.
            HideSelection = false;
            // Add the node images to the image list
            //
            if (ImageList == null)
            {
                ImageList = new ImageList();
                ImageList.Images.Add(Resource.Image("AlreRen.DataMinerRecipe.Core.red.gif"));
                ImageList.Images.Add(Resource.Image("AlreRen.DataMinerRecipe.Core.yellow.gif"));
                ImageList.Images.Add(Resource.Image("AlreRen.DataMinerRecipe.Core.green.gif"));
                ImageList.Images.Add(Resource.Image("AlreRen.DataMinerRecipe.Core.option.gif"));
            }
        }
        #endregion

        #region public virtual methods
        /// <summary>
        /// Until this runs, selecting a node does not switch the displayed tab.
        /// </summary>
        public virtual void InitializeStepsTree(ref object stepscontrol)
        {
            AfterSelect += (new TreeViewEventHandler(TreeControl_AfterSelect));
        }
        #endregion

        #region internal methods
        /// <summary>
        /// Adds a TreeNode to the TreeControl instance.
        /// </summary>
        /// <param name="nodetag">The tag of the node to be added.</param>
        /// <param name="stepscontrol">The steps control to add a tab page to.</param>
        /// <param name="parentnodetag">The tag of the node to which the TreeNode added should be a child to.</param>
         internal override void AddNode(ref object nodetag, ref object stepscontrol,ref object parentnodetag)
        {
            // The first DataDefinition node added becomes the project's FirstNode, but only if
            // none is recorded yet.
            NodeTag nt = (NodeTag)nodetag;
            if(ProjectProp.Project.FirstNode == null && nt.ID == StepID.DataDefinition)
                ProjectProp.Project.FirstNode = nt ;
            TreeNodeCollection currentnodes = (TreeNodeCollection)Nodes;
            // A null parent tag adds the node at root level; otherwise the parent must already be
            // in the tree, or an exception is thrown.
            if (parentnodetag != null)
            {
                TreeNode tn = null;
                FindNode((NodeTag)parentnodetag, currentnodes, ref tn);
                if (tn != null)
                    currentnodes = tn.Nodes;
                else
                    throw new Exception("Cannot find the node.");
            }
            // The color becomes both image indices; for example, a Green tag gets index 2, the
            // green image.
            TreeNode newnode = new TreeNode(nt.NodeName, (int)nt.Color, (int)nt.Color);
            newnode.Tag = nt;
            currentnodes.Add(newnode);
            // The tab page is added after the tree node and receives the parent tag as well.
            StepsView.AddStepTabPage(ref parentnodetag, ref nt);
        }
        #endregion

        #region protected virtual methods
         /// <summary>
         /// Blocks red steps and treats a TargetVariable node as a pass-through to its first child.
         /// </summary>
         protected virtual void TreeControl_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            //do not select a red node; go back to the previous node
            if (e.Node.ImageIndex == (int)NodeColor.Red)
            {
                // When PreviousNode is null, this clears the selection.
                SelectedNode = PreviousNode;
            }
            else
            {
                // TargetVariable may only be entered from DataDefinition, DataCleaning or
                // DataRedundancy; for example, coming from a ModelBuilding node jumps straight
                // back there. Otherwise its first child is selected, which raises AfterSelect
                // again for that child, and the TargetVariable node itself never becomes
                // PreviousNode.
                if ( ((NodeTag)e.Node.Tag).ID  == StepID.TargetVariable)
                {
                    if (PreviousNode != null)
                    {
                        switch (((NodeTag)PreviousNode.Tag).ID)
                        {
                            case StepID.DataDefinition:
                            case StepID.DataCleaning:
                            case StepID.DataRedundancy:
                            case StepID.TargetVariable:
                                break;
                            default:
                                SelectedNode = PreviousNode;
                                return;
                        }
                    }
                    SelectedNode = e.Node.FirstNode;
                }
                else
                {
                    // Only accepted nodes are recorded, so later rejections can return here.
                    this.PreviousNode = e.Node;
                    NodeTag nt = (NodeTag)e.Node.Tag;
                    StepsView.DisplayTab(ref nt);
                }
            }
        }
        #endregion

        #region Public Virtual Methods
        /// <summary>
        /// Repaints the tree node of each listed tag from the tag's Color and skips tags not found
        /// in the tree; for a red tag, the step engine's ClearStep also runs, discarding that
        /// step's work.
        /// </summary>
        public virtual void ChangeTreeNodesColor(ref ArrayList nt)
        {
            foreach (NodeTag node in nt)
            {
                TreeNode tn = null;
                FindNode(node, Nodes, ref tn);
                if (tn != null)
                {
                    SetOnlyImage(ref tn,  node.Color);
                    if (node.Color == NodeColor.Red)
                        ((StepBase)ProjectProp.get_StepEngine(node)).ClearStep();
                }

            }
        }

        /// <summary>
        /// Same repaint as ChangeTreeNodesColor, but red steps are not cleared.
        /// </summary>
        public virtual void ChangeOnlyTreeNodesColor(ref ArrayList nt)
        {
            foreach (NodeTag node in nt)
            {
                TreeNode tn = null;
                FindNode(node, Nodes, ref tn);
                if (tn != null)
                {
                    SetOnlyImage(ref tn, node.Color);
                }
            }
        }

        /// <summary>
        /// Depth-first search comparing tags with Equals. The caller must pass treenode as null,
        /// since a non-null value returns at once, and once a match is set, deeper recursive calls
        /// stop searching. Every visited node's Tag is cast to NodeTag.
        /// </summary>
        internal void FindNode(NodeTag nodetosearch, TreeNodeCollection coll, ref TreeNode treenode)
        {
            if (treenode == null)
            {
                foreach (TreeNode node in coll)
                {
                    if (((NodeTag)node.Tag).Equals(nodetosearch))
                    {
                        treenode = node;
                        break;
                    }
                    if (node.Nodes != null)
                        FindNode(nodetosearch, node.Nodes,  ref treenode) ;
                }
            }
        }

        /// <summary>
        /// Swaps in the given tag instance on its matching tree node; the tag must already be in
        /// the tree, because tn is used without a null check.
        /// </summary>
        internal void ReferenceNode(ref NodeTag nt)
        {
            TreeNode tn = null;
            FindNode(nt, Nodes, ref tn);
            tn.Tag = nt;
        }

        /// <summary>
        /// After painting the node, the step engine updates its own color and adds the affected
        /// tags to nodeList, and those are then repainted, with red steps cleared.
        /// </summary>
        public override void SetImageForNode(ref TreeNode tn, ref ArrayList nodeList, NodeColor color)
        {
            base.SetImageForNode(ref tn, ref nodeList, color);
            ((StepBase)ProjectProp.get_StepEngine(tn.Tag)).SetImageIndex(color, ref nodeList);
            ChangeTreeNodesColor(ref nodeList);
        }

        /// <summary>
        /// Paints one node without involving step engines; the base method ignores the null list.
        /// </summary>
        internal void SetOnlyImage(ref TreeNode tn, NodeColor color)
        {
            ArrayList arr = null;
            base.SetImageForNode(ref tn, ref arr, color);
        }

        public virtual void AddNodesByTraversing( ref object firstnode,ref object stepscontrol)
        {
            if (firstnode == null)
                return;
            TraverseAndAddNodes(ref firstnode, ref stepscontrol);
        }
        #endregion
        #region Public methods
        /// <summary>
        /// Adds the node, then its whole chain of following siblings (and their subtrees)
        /// recursively, then descends to its first child. Each node is therefore added before its
        /// children, which AddNode needs in order to find the parent.
        /// </summary>
        public virtual void TraverseAndAddNodes(ref object nt, ref object stepscontrol)
        {
            object firstnode = nt;
            if (firstnode == null)
                return;
            object parentnodetag = null;
            if (firstnode != null)
            {
                parentnodetag = ((NodeTag)firstnode).Parent;
                AddNode(ref firstnode, ref stepscontrol, ref parentnodetag);
                object next = ((NodeTag)firstnode).NextSibling;
                if (next != null)
                    TraverseAndAddNodes(ref next, ref stepscontrol);
            }
            if (((NodeTag)firstnode).FirstChild != null)
            {
                firstnode = ((NodeTag)firstnode).FirstChild;
                TraverseAndAddNodes(ref firstnode, ref stepscontrol);
            }
        }
        #endregion
        /// <summary>
        /// Only the children are cleared; the node itself stays. Nothing happens when the tag is
        /// not found.
        /// </summary>
        public virtual void RemoveChildOfTargetVariableNode(ref NodeTag node)
        {
            TreeNode tn = null;
            FindNode(node, Nodes, ref tn);
            if(null != tn && tn.Nodes != null)
                tn.Nodes.Clear();
        }
        /// <summary>
        /// Clears the children and then detaches the node itself; a tag that is not found is
        /// ignored.
        /// </summary>
        public void RemoveNode(ref NodeTag node)
        {
            TreeNode tn = null;
            FindNode(node, Nodes, ref tn);
            if (null != tn && tn.Nodes != null)
                tn.Nodes.Clear();
            if (null != tn)
                tn.Remove();
        }

        internal void ClearTreeNodes()
        {
            this.Nodes.Clear();
            // Removing a new delegate for the same method and instance unhooks the handler added
            // in InitializeStepsTree.
            AfterSelect -= (new TreeViewEventHandler(TreeControl_AfterSelect));
        }

        internal void SetNodeImageForOptionsSetting()
        {
            // Requires at least one root node; the walk starts at the first root.
            SetNodeImageForOptionsSetting(this.Nodes[0]);
        }

        /// <summary>
        /// Paints this node, recurses into its children, then follows NextNode, so it reaches every
        /// node under and after the start node.
        /// </summary>
        private void SetNodeImageForOptionsSetting(TreeNode treenode)
        {
            SetNodeImage(treenode);
            foreach (TreeNode node in treenode.Nodes)
                 SetNodeImageForOptionsSetting(node);
            if(treenode.NextNode!= null)
                SetNodeImageForOptionsSetting(treenode.NextNode);

        }
        private void SetNodeImage(TreeNode treenode)
        {
            // In option setting mode every node shows the Option image; otherwise it uses the
            // tag's color, or Red when there is no tag.
            NodeColor nodecolor= NodeColor.Red;
            if (ProjectProp.OptionSettingMode)
            {
                nodecolor = NodeColor.Option ;
            }
            else
            {
                Object tag = treenode.Tag;
                if(tag != null)
                    nodecolor = ((NodeTag)tag).Color;
            }
            SetOnlyImage(ref treenode, nodecolor);
        }

        /// <summary>
        /// Assumes the control sits exactly five parent levels below the Steps control whose Tag
        /// holds the ProjectProperties; changing the nesting breaks this cast.
        /// </summary>
        protected ProjectProperties ProjectProp
        {
            get
            {
                return (ProjectProperties)this.Parent.Parent.Parent.Parent.Parent.Tag;
            }
        }


        /// <summary>
        /// Same ancestor as ProjectProp, cast to Steps, whose tab pages are added and shown for
        /// tree nodes.
        /// </summary>
        private Steps StepsView
        {
            get
            {
                return (Steps)this.Parent.Parent.Parent.Parent.Parent;
            }
        }
     
        /// <summary>
        /// Image index for the selected node. This corresponds to the color of the node.
        /// </summary>
        /// 
        public override NodeColor SelectedStepImageIndex
        {
            get
            {
                return base.SelectedStepImageIndex;
            }
            set
            {
                // The base paints the selected node, the engine collects the affected tags in arr,
                // and those are repainted, with red steps cleared.
                base.SelectedStepImageIndex = value;
                ArrayList arr = new ArrayList();
                ((StepBase)ProjectProp.get_StepEngine(this.SelectedNode.Tag )).SetImageIndex(value, ref arr);
                ChangeTreeNodesColor(ref arr);
            }
        }
    }
}
