using AlreRen.STATISTICA.NET.Include.Command;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.Support;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// Essentially, this is the class which holds the logic for taking in values from the GUI - the values which will be used 
    /// to construct each table in the report table. 
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2c3c4-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class AxisTreeNode : ViewModel, IInternalTreeViewNode, ITreeViewNode, ISVBSerialization
    {
        private ITreeViewNode m_Parent; //placeholder parent node object - to be passed to the child nodes when initialized
        private AxisTree m_AxisTree; //placeholder for the tree itself, equivalent to Rows, Columns, Layers, and Statistics
        
        /// <summary>
        /// Visits this node before any of its children, so a visitor sees every parent ahead of its
        /// subtree.
        /// </summary>
        public virtual void PreOrderVisit(Visitor v)
        {
            v.visit(this); //visit this node first
            foreach (ITreeViewNode n in ChildNodes)
            {
                n.PreOrderVisit(v); //traverses the tree for values of each of the child nodes from a preorder (parent-child-child-child) format
            }
        }
        public VariableDescriptor VariableDesc { get; set; } //The variable attributes, containing its name, number, type (nominal or scale), value labels, etc
        [XmlIgnore]
        public AxisTree AxisTreeObject
        {
            get
            {
                return m_AxisTree; //Determines which axis the data relates to, be it row, column, Layers, or Statistics.
            }
        }
        [XmlIgnore]
        internal ReportingTableDialog ViewModelObject
        {
            get
            {

                return AxisTreeObject.ViewModelMain; //returns the top level dialog/data with all the information about variables, etc.
            }
        }
        [XmlIgnore]
        public ITreeViewNode Parent
        {
            get
            {
                return m_Parent;
            }
            set
            {
                m_Parent = value;
                OnPropertyChanged("Parent");
            }
        }
        [XmlIgnore]
        public AxisTreeType AxisType
        {
            get
            {
                return TypeOfAxis(this);
            }
        }

        private ObservableCollection<ITreeViewNode> m_ChildNodes = new ObservableCollection<ITreeViewNode>(); //a placeholder list of the child nodes for the respective tree, be it AxisTree, VariableAxisTree, etc.

        public AxisTreeNode() { } //the default constructor

        /// <summary>
        /// Overloaded constructor which takes in the axis tree this node belongs to
        /// </summary>
        /// <param name="at">The AxisTree - be it Rows, Columns, Layers, or Statistics</param>
        public AxisTreeNode(AxisTree at)
        {
            m_AxisTree = at;
        }

        /// <summary>
        /// Overloaded constructor which takes in the parent node object
        /// and sets up the command used to delete this node
        /// </summary>
        /// <param name="parent"></param>
        public AxisTreeNode(AxisTreeNode parent)
        {
            Initialize(parent); //initialize the node with the parent object and its axis tree
            DeleteNode = new RelayCommand(Delete); //deletes the node object if selected/exists
        }
        /// <summary>
        /// Essentially initializes the tree, eitehr a null tree or a tree with a preset parent node to be formatted and populated, such as Rows, Columns, Statistics, etc
        /// </summary>
        /// <param name="parent">Placeholder parent node, Rows, Columns, etc</param>
        public virtual void Initialize(ITreeViewNode parent)
        {
            // The parent is stored even when it is not an AxisTreeNode; in that case m_AxisTree
            // keeps its previous value and AxisType is found by walking up Parent.
            m_Parent = parent;
            if (parent is AxisTreeNode)
            {
                m_AxisTree = (parent as AxisTreeNode).AxisTreeObject; //attempts to reach the tree parent node
            }
        }

        /// <summary>
        /// Provides the logic for moving a source node to the position of a destination node within the statistics axis
        /// </summary>
        /// <param name="nodeSrc">The source node to be moved.</param>
        /// <param name="nodeDest">The node whose position the source node takes.</param>
        public void MoveNode(VariableAxisTreeNode nodeSrc, VariableAxisTreeNode nodeDest)
        {
            // Reordering only ever happens among the top-level children of the Statistics root,
            // whichever node this method is called on.
            AxisTree at = ViewModelObject.Statistics;
            if (at != null)
            {
                int iSrc = at.Root.ChildNodes.IndexOf(nodeSrc); //the source origin
                int iDest = at.Root.ChildNodes.IndexOf(nodeDest); //the destination point
                // Nothing moves when either node is not a direct child of the Statistics root or
                // when both sit at the same index.
                if (iSrc >= 0 && iDest >= 0 && iSrc != iDest)
                {
                    ViewModelObject.Statistics.Root.ChildNodes.Move(iSrc, iDest); //move from origin to said destination
                }
            }
        }

        /// <summary>
        /// Adds a variable node to this node, either directly or as the result of a drag and drop
        /// </summary>
        /// <param name="ax">The selected node, or nodes, to be added to the tree, regardless of axis</param>
        /// <param name="isDropped">Bool on whether the node is dropped into the tree</param>
        /// <param name="AxisDroppedFrom">The source of the node, i.e. if it comes from Rows, Columns, Layers, Statistics, etc</param>
        public virtual void AddNode(ITreeViewNode ax, bool isDropped = false, AxisTreeType AxisDroppedFrom = AxisTreeType.None)
        {
            if (!(ax is VariableAxisTreeNode))
            {
                return; //only variable nodes can be added
            }
            // Dropping a node onto the node with the same NodeTag in the same axis is a no-op, so
            // a node is never made its own child.
            if (isDropped && AxisDroppedFrom == this.AxisType && this is VariableAxisTreeNode && (this as VariableAxisTreeNode).NodeTag == ((VariableAxisTreeNode)ax).NodeTag)
            {
                return;
            }
            // A drop must name its source axis and a plain add must not; any other combination is
            // reported as a wrong drag and drop.
            if (isDropped && AxisDroppedFrom == AxisTreeType.None || (!isDropped && AxisDroppedFrom != AxisTreeType.None))
            {
                SupportFunctions.Messagebox(ErrorMessages.ERR_WRONG_DRAGNDROP, Resource.ID_REPORTINGTABLETITLE);
                return;
            }
            // The #Cases pseudo variable may only be placed on the Statistics axis.
            if (((ax as VariableAxisTreeNode).Variable) is CasesPseudoVariable)
            {
                if (AxisType == AxisTreeType.Row || AxisType == AxisTreeType.Column || AxisType == AxisTreeType.Layers)
                {
                    SupportFunctions.Messagebox(ErrorMessages.ERR_SIGMAAXIS_CANNOTDROP, Resource.ID_REPORTINGTABLETITLE);
                    return; //we cannot drag #Cases unless it's in the statistics axis, returns a message telling the user so and returns
                }
            }
            VariableDesc = (ax as VariableAxisTreeNode).Variable;
            bool bMoveTable = false; //bool that if true, shifts the entire variable along, in the case that it is moved and snapped into position
            ObservableCollection<ITreeViewNode> myChildNode = new ObservableCollection<ITreeViewNode>(); //a placeholder object with the associated statistics, if any, for the current node on the respective axis
            // Recreates the backing list only; the ChildNodes setter is bypassed, so no property
            // change is raised.
            if (ChildNodes == null)
            {
                m_ChildNodes = new ObservableCollection<ITreeViewNode>(); //if there is no child node collection, create an empty one
            }
            //walk up from this node towards the root of the axis
            for (ITreeViewNode t = this; t != null && t.Name != null; t = t.Parent)
            {
                // Only plain adds are checked here; dropped nodes are validated through the
                // per-axis checks below.
                if (t is VariableAxisTreeNode && ((t as VariableAxisTreeNode).Variable.number == ((VariableAxisTreeNode)ax).Variable.number) && !isDropped)
                {
                    SupportFunctions.Messagebox(ErrorMessages.ID_ERROR_SAMEPATHERROR, Resource.ID_REPORTINGTABLETITLE);
                    return;//gives a messagebox if the variable already exists on the path and is currently being added - we don't want to add it multiple times, after all.
                }
            }
            // A drop within the same axis is handled entirely by ReorderNodeWithin, so none of the
            // cross-axis checks below run for it.
            if (isDropped && AxisDroppedFrom == AxisType)
            {
                ReorderNodeWithin(ax); //if the node is being dropped and is from the same axis then simply reorder the nodes - don't shift the table along the statistics axes
                return;
            }

            // Set by IsVariableDescriptorExist once a match is found; later axis checks test
            // !bReturn so a variable found on one axis is not searched for again.
            bool bReturn = false;
            // AxisTreeType.None means a plain add, which must be checked against every other axis;
            // a drop is only checked against its source axis.
            if (AxisDroppedFrom == AxisTreeType.Row || AxisDroppedFrom == AxisTreeType.None)
            {
                if (ViewModelObject != null && ViewModelObject.Rows != null
                && AxisTreeObject != null && ViewModelObject.Rows != AxisTreeObject
                && ViewModelObject.Rows.Root.ChildNodes.Count > 0
                && ViewModelObject.Rows.IsVariableDescriptorExist(ViewModelObject.Rows.Root.ChildNodes, VariableDesc, ref bReturn))
                {
                    if (isDropped)
                    {
                        // Collects the subtree under the matching tag before the next line deletes
                        // it, so the children can be re-attached under the dropped node.
                        ViewModelObject.Rows.IsVariableDescriptorExistAndReturnChildNodes(ViewModelObject.Rows.Root.ChildNodes, VariableDesc, ref myChildNode, (ax as VariableAxisTreeNode).NodeTag);
                        ViewModelObject.Rows.CascadeDeleteIfNodeExistWithThisTag(ViewModelObject.Rows.Root.ChildNodes, VariableDesc, (ax as VariableAxisTreeNode).NodeTag);
                        bMoveTable = true; //if the variable already belongs on the Rows axis, we need to shift it along the spreadsheet
                    }
                    else
                    {
                        // On a plain add, a variable already used on another axis is allowed only
                        // into Statistics.
                        if (AxisType != AxisTreeType.Statistics)
                        {
                            //gives an error if the user is attempting to move a variable from one axis to another and it already exists on another axis
                            SupportFunctions.Messagebox(ErrorMessages.ID_COMMONVARIABLEONDIFFERENTAXIS, Resource.ID_REPORTINGTABLETITLE);
                            return;
                        }
                    }
                }
            }
            if (AxisDroppedFrom == AxisTreeType.Column || AxisDroppedFrom == AxisTreeType.None)
            {
                if (ViewModelObject != null && ViewModelObject.Columns != null
                    && AxisTreeObject != null && ViewModelObject.Columns != AxisTreeObject
                    && !bReturn && ViewModelObject.Columns.Root.ChildNodes.Count > 0
                    && ViewModelObject.Columns.IsVariableDescriptorExist(ViewModelObject.Columns.Root.ChildNodes, VariableDesc, ref bReturn))
                {
                    if (isDropped)
                    {
                        ViewModelObject.Columns.IsVariableDescriptorExistAndReturnChildNodes(ViewModelObject.Columns.Root.ChildNodes, VariableDesc, ref myChildNode, (ax as VariableAxisTreeNode).NodeTag);
                        ViewModelObject.Columns.CascadeDeleteIfNodeExistWithThisTag(ViewModelObject.Columns.Root.ChildNodes, VariableDesc, (ax as VariableAxisTreeNode).NodeTag);
                        bMoveTable = true; //if the variable already belongs on the Columns axis, we need to shift it along the spreadsheet
                    }
                    else
                    {
                        if (AxisType != AxisTreeType.Statistics)
                        {
                            //gives an error if the user is attempting to move a variable from one axis to another and it already exists on another axis
                            SupportFunctions.Messagebox(ErrorMessages.ID_COMMONVARIABLEONDIFFERENTAXIS, Resource.ID_REPORTINGTABLETITLE);
                            return;
                        }
                    }
                }
            }
            if (AxisDroppedFrom == AxisTreeType.Layers || AxisDroppedFrom == AxisTreeType.None)
            {
                if (ViewModelObject != null && ViewModelObject.Layers != null
                    && AxisTreeObject != null && ViewModelObject.Layers != AxisTreeObject
                    && !bReturn && ViewModelObject.Layers.Root.ChildNodes.Count > 0
                    && ViewModelObject.Layers.IsVariableDescriptorExist(ViewModelObject.Layers.Root.ChildNodes, VariableDesc, ref bReturn))
                {
                    if (isDropped)
                    {
                        ViewModelObject.Layers.IsVariableDescriptorExistAndReturnChildNodes(ViewModelObject.Layers.Root.ChildNodes, VariableDesc, ref myChildNode, (ax as VariableAxisTreeNode).NodeTag);
                        ViewModelObject.Layers.CascadeDeleteIfNodeExistWithThisTag(ViewModelObject.Layers.Root.ChildNodes, VariableDesc, (ax as VariableAxisTreeNode).NodeTag);
                        bMoveTable = true; //if the variable already belongs on the Layers axis, we need to shift it along the spreadsheet
                    }
                    else
                    {
                        if (AxisType != AxisTreeType.Statistics)
                        {
                            //gives an error if the user is attempting to move a variable from one axis to another and it already exists on another axis
                            SupportFunctions.Messagebox(ErrorMessages.ID_COMMONVARIABLEONDIFFERENTAXIS, Resource.ID_REPORTINGTABLETITLE);
                            return;
                        }
                    }
                }
            }
            // A variable dragged out of Statistics onto another axis is refused if it already sits
            // on any other axis; otherwise it is removed from Statistics.
            if (isDropped && AxisDroppedFrom == AxisTreeType.Statistics && AxisType != AxisTreeType.Statistics
                && ViewModelObject != null && AxisTreeObject != null) //if moving from statistics and the variable exists on another axis
            {
                if ((ViewModelObject.Rows != null && ViewModelObject.Rows != AxisTreeObject
                && !bReturn && ViewModelObject.Rows.Root.ChildNodes.Count > 0 && ViewModelObject.Rows.IsVariableDescriptorExist(ViewModelObject.Rows.Root.ChildNodes, VariableDesc, ref bReturn))
                || (ViewModelObject.Columns != null && ViewModelObject.Columns != AxisTreeObject
                && !bReturn && ViewModelObject.Columns.Root.ChildNodes.Count > 0 && ViewModelObject.Columns.IsVariableDescriptorExist(ViewModelObject.Columns.Root.ChildNodes, VariableDesc, ref bReturn))
                || (ViewModelObject.Layers != null && ViewModelObject.Layers != AxisTreeObject
                && !bReturn && ViewModelObject.Layers.Root.ChildNodes.Count > 0 && ViewModelObject.Layers.IsVariableDescriptorExist(ViewModelObject.Layers.Root.ChildNodes, VariableDesc, ref bReturn)))
                {
                        //if moving from statistics and it exists on any other axis, inform the user and return.
                        SupportFunctions.Messagebox(ErrorMessages.ID_COMMONVARIABLEONDIFFERENTAXIS, Resource.ID_REPORTINGTABLETITLE);
                        return;
                }
                ViewModelObject.Statistics.CascadeDeleteIfNodeExistWithThisTag(ViewModelObject.Statistics.Root.ChildNodes, VariableDesc, (ax as VariableAxisTreeNode).NodeTag);
                // Clearing isDropped makes the final step add the node as a plain add, since it
                // carries no child subtree from Statistics.
                isDropped = false;
            }
            //If the axis has a child node collection, attach the new node - with its moved child nodes, if any
            if (ChildNodes != null)
            {
                if (isDropped)
                {
                    // Dropped nodes are attached only when bMoveTable is set; a drop that matched
                    // nothing on another axis adds nothing here.
                    if (myChildNode != null && ax is AxisTreeNode)
                    {
                        if (AxisType == AxisTreeType.Statistics)
                        {
                            if (bMoveTable) //if the node is already in the tree and is being shifted along the statistics axis for organizational purposes
                            {
                                // The node is added first, but if it had children ChildNodes is
                                // then replaced by the flattened list, which holds the existing
                                // children ending with the dropped node, followed by clones of
                                // all its former descendants as siblings.
                                this.ChildNodes.Add(ax);
                                if (myChildNode.Count > 0)
                                {
                                    ObservableCollection<ITreeViewNode> NewChildNode = new ObservableCollection<ITreeViewNode>(this.ChildNodes);
                                    // The Statistics axis holds no nesting, so the moved subtree
                                    // is flattened to one level under this node.
                                    this.CloneAndFlattenTreeStructure(this, myChildNode, ref NewChildNode); //clone the tree and flatten it out so it is along the statistics axis
                                    ChildNodes = new ObservableCollection<ITreeViewNode>(NewChildNode); //show the new tree
                                }
                            }
                        }
                        else
                        {
                            if (bMoveTable)
                            {
                                (ax as AxisTreeNode).m_ChildNodes = CloneTreeStructure(ax, myChildNode); //simply clone the tree and new child node to the tree if not in the statistics node
                                ChildNodes.Add(ax);
                            }
                        }
                    }
                }
                else
                {
                    ChildNodes.Add(ax); //if not being dropped, simply add the node
                }
            }
        }
        /// <summary>
        /// Removes the node with the dropped node's tag from this axis and re-adds it under this
        /// node, keeping its original children.
        /// </summary>
        public void ReorderNodeWithin(ITreeViewNode ax)
        {
            AxisTree axisobject;
            switch (this.AxisType)
            {
                case AxisTreeType.Row: axisobject = ViewModelObject.Rows; break;
                case AxisTreeType.Column: axisobject = ViewModelObject.Columns; break;
                case AxisTreeType.Layers: axisobject = ViewModelObject.Layers; break;
                case AxisTreeType.Statistics: axisobject = ViewModelObject.Statistics; break;
                case AxisTreeType.None: axisobject = null; break;
                default: axisobject = null; break;
            }
            if (ViewModelObject == null || axisobject == null || AxisTreeObject == null)
            {
                return;
            }
            ObservableCollection<ITreeViewNode> myChildNode = new ObservableCollection<ITreeViewNode>();
            if (ax is VariableAxisTreeNode)
            {
                axisobject.IsVariableDescriptorExistAndReturnChildNodes(axisobject.Root.ChildNodes, VariableDesc, ref myChildNode, (ax as VariableAxisTreeNode).NodeTag);
                axisobject.CascadeDeleteIfNodeExistWithThisTag(axisobject.Root.ChildNodes, VariableDesc, (ax as VariableAxisTreeNode).NodeTag);
                if (myChildNode != null)
                {
                    (ax as AxisTreeNode).m_ChildNodes = myChildNode;
                    this.ChildNodes.Add(ax);
                }
            }
        }
        /// <summary>
        /// Deep-copies only VariableAxisTreeNode entries, keeping tags and detail settings; other
        /// node kinds are dropped. Returns null on a null parent or list.
        /// </summary>
        public ObservableCollection<ITreeViewNode> CloneTreeStructure(ITreeViewNode CurrParent, ObservableCollection<ITreeViewNode> GYChildNodes)
        {
            if (CurrParent == null || GYChildNodes == null)
            {
                return null;
            }
            ObservableCollection<ITreeViewNode> myNode = new ObservableCollection<ITreeViewNode>();
            // Every entry must be an AxisTreeNode or the loop throws an invalid cast.
            foreach (AxisTreeNode node in GYChildNodes)
            {
                if (node is VariableAxisTreeNode)
                {
                    VariableAxisTreeNode iNode = VariableAxisTreeNode.CreateNewNode(CurrParent, (node as VariableAxisTreeNode).Variable);
                    iNode.CopyNodeTagAndDetailsSettings(node as VariableAxisTreeNode);
                    if (node.ChildNodes.Count > 0)
                    {
                        iNode.ChildNodes = CloneTreeStructure(iNode, node.ChildNodes);
                    }
                    myNode.Add(iNode);
                }
            }
            return myNode;
        }
        /// <summary>
        /// Appends clones of every variable node at every depth to AllInOneParent in pre-order, all
        /// parented to CurrParent. For A with children B and C, where B has child D, the order is
        /// A, B, D, C.
        /// </summary>
        public void CloneAndFlattenTreeStructure(ITreeViewNode CurrParent, ObservableCollection<ITreeViewNode> GYChildNodes, ref ObservableCollection<ITreeViewNode> AllInOneParent)
        {
            if (CurrParent != null && GYChildNodes != null)
            {
                foreach (AxisTreeNode node in GYChildNodes.Cast<AxisTreeNode>().Where(node => node is VariableAxisTreeNode))
                {
                    if (node is VariableAxisTreeNode)
                    {
                        VariableAxisTreeNode iNode = VariableAxisTreeNode.CreateNewNode(CurrParent, (node as VariableAxisTreeNode).Variable);
                        iNode.CopyNodeTagAndDetailsSettings(node as VariableAxisTreeNode);
                        AllInOneParent.Add(iNode);
                    }
                    if (node.ChildNodes.Count > 0)
                    {
                        CloneAndFlattenTreeStructure(CurrParent, node.ChildNodes, ref AllInOneParent);
                    }
                }
            }
        }
        /// <summary>
        /// Depth-first search for a variable node with the given NodeTag; returns false for a null
        /// list.
        /// </summary>
        public bool SearchTheTree(int iNodeTag, ObservableCollection<ITreeViewNode> GYChildNodes)
        {
            if (GYChildNodes == null)
            {
                return false;
            }
            foreach (AxisTreeNode node in GYChildNodes.Cast<AxisTreeNode>().Where(node => node is VariableAxisTreeNode))
            {
                var varnode = node as VariableAxisTreeNode;
                if (varnode != null && (iNodeTag == varnode.NodeTag))
                {
                    return true;
                }
                if (node.ChildNodes.Count > 0 && SearchTheTree(iNodeTag, node.ChildNodes))
                {
                    return true;
                }
            }
            return false;
        }
        public VariableAxisTreeNode CreateNode(Object VarIdent)
        {
            VariableDescriptor iVariableDesc;
            // The boxed integer 0 selects the #Cases pseudo variable; other non-descriptor
            // identifiers are resolved with FindVar.
            if (VarIdent.Equals(0))
            {
                iVariableDesc = ViewModelObject.VariableItemCollections.SingleOrDefault(v => v is CasesPseudoVariable);
            }
            else if (VarIdent is VariableDescriptor)
            {
                iVariableDesc = VarIdent as VariableDescriptor;
            }
            else
            {
                iVariableDesc = ViewModelObject.FindVar(VarIdent);
            }
            if (iVariableDesc == null)
            {
                // An unknown identifier throws a COMException for COM callers, unlike the message
                // boxes used for GUI errors.
                throw new COMException(ErrorMessages.ERR_VARIABLE_NOT_FOUND);
            }
            VariableAxisTreeNode iNode = VariableAxisTreeNode.CreateNewNode(this, iVariableDesc);
            // AddNode may refuse the node with a message box, yet the new node is still returned
            // to the caller.
            this.AddNode(iNode, false, AxisTreeType.None);
            return iNode;
        }
        /// <summary>
        /// The first AxisTreeObject found decides the axis; the recursion passes node.Parent, but
        /// AxisTreeObject is read from this instance each time.
        /// </summary>
        private AxisTreeType TypeOfAxis(ITreeViewNode node)
        {
            if (AxisTreeObject != null)
            {
                return AxisTreeObject.AxisType;
            }
            if (node == null)
            {
                return AxisTreeType.None;
            }
            //find the root node for this axis
            return TypeOfAxis(node.Parent);
        }
        [XmlIgnore]
        public ObservableCollection<ITreeViewNode> ChildNodes
        {
            get
            {
                return m_ChildNodes;
            }
            set
            {
                m_ChildNodes = value;
                OnPropertyChanged("ChildNodes");
            }
        }
        /// <summary>
        /// Maps all child nodes and the bindings into a manifest
        /// </summary>
        public virtual Dictionary<VariableDescriptor, HashSet<VariableAxisTreeNode>> BindingMap
        {
            get
            {
                // Flattens the binding maps of every child into one sequence, which may repeat the
                // same variable key.
                IEnumerable<KeyValuePair<VariableDescriptor, HashSet<VariableAxisTreeNode>>> bindings =
                    from ITreeViewNode n in ChildNodes
                    from KeyValuePair<VariableDescriptor, HashSet<VariableAxisTreeNode>> p in ((AxisTreeNode)n).BindingMap
                    select p;

                Dictionary<VariableDescriptor, HashSet<VariableAxisTreeNode>> outDict = new Dictionary<VariableDescriptor, HashSet<VariableAxisTreeNode>>();

                //Makes sure we don't hand the user a set with duplicate keys.
                foreach (KeyValuePair<VariableDescriptor, HashSet<VariableAxisTreeNode>> item in bindings)
                {
                    if (outDict.ContainsKey(item.Key))
                    {
                        // The set from the first child that has the key is extended in place, so
                        // that child's own set also gains the other children's entries.
                        outDict[item.Key].UnionWith(item.Value);
                    }
                    else
                    {
                        outDict.Add(item.Key, item.Value);
                    }
                }

                return outDict;
            }
        }
        [XmlIgnore]
        public virtual IEnumerable<IList<VariableBinding>> Nestings
        {
            get
            {
                IEnumerable<IList<VariableBinding>> outlist = new List<IList<VariableBinding>>();
                //This weird looking loop is because if we just yielded these values up the recursive
                //callstack they would never get back to the caller because we're yielding results up to the call stack
                //and then handing them back to the user in separate method frames
                foreach (ITreeViewNode n in ChildNodes)
                {
                    // Union drops duplicate nestings by equality of the lists, and the result is
                    // built lazily when enumerated.
                    outlist = outlist.Union(((AxisTreeNode)n).Nestings);
                }
                return outlist;
            }
        }
        [XmlIgnore]
        public virtual string Name
        {
            get
            {
                return null;
            }
            set
            {
                OnPropertyChanged("Name");
            }
        }
        [XmlIgnore]
        public virtual string ImageSource
        {
            get
            {
                return null;
            }
        }
        [XmlIgnore]
        public RelayCommand DeleteNode
        {
            get;
            private set;
        }
        public void Drop(object parameter)
        {
            VariableAxisTreeNode myVarNode = this as VariableAxisTreeNode;
            // The drop parameter is expected to be a two-element array whose second element is the
            // dropped item.
            object[] a = parameter as object[]; //parameters for the dropped node - validation for format
            if (a == null) return;
            // This indexes a[1] before the length check below, so an array shorter than two
            // elements throws here.
            VariableAxisTreeNode b = a[1] as VariableAxisTreeNode; //parameter 2 - the node being dropped
            if (b != null && myVarNode != null && myVarNode.NodeTag == b.NodeTag)
                return; //don't move it if it's in the same place.
            if ((parameter as object[]).Length != 2)
            {
                return;
            }
            Object varToClone = (parameter as Object[])[1];
            if (varToClone is VariableAxisTreeNode)
            {
                VariableDesc = (varToClone as VariableAxisTreeNode).Variable;
                if (AxisType == AxisTreeType.Statistics && Parent != null)
                {
                    // Only a node whose parent is the axis root handles Statistics drops here;
                    // deeper Statistics nodes do nothing.
                    if (Parent.Parent == null && Parent is AxisTreeNode)
                    {
                        (Parent as AxisTreeNode).VariableDesc = (varToClone as VariableAxisTreeNode).Variable;
                        VariableAxisTreeNode iNode = VariableAxisTreeNode.CreateNewNode(Parent, (varToClone as VariableAxisTreeNode).Variable);
                        iNode.CopyNodeTagAndDetailsSettings(varToClone as VariableAxisTreeNode);
                        // Within Statistics the original node is reordered; from another axis, a
                        // tagged clone is added to the root.
                        if ((varToClone as VariableAxisTreeNode).AxisType == AxisTreeType.Statistics)
                        {
                            (Parent as AxisTreeNode).MoveNode(varToClone as VariableAxisTreeNode, myVarNode);
                        }
                        else
                        {
                            (Parent as AxisTreeNode).AddNode(iNode, true, (varToClone as VariableAxisTreeNode).AxisType);
                        }
                        return;
                    }
                }
                else
                {
                    VariableAxisTreeNode iNode = VariableAxisTreeNode.CreateNewNode(this, (varToClone as VariableAxisTreeNode).Variable);
                    iNode.CopyNodeTagAndDetailsSettings(varToClone as VariableAxisTreeNode);
                    // The clone keeps the source tag so AddNode can find and remove the original
                    // on the source axis.
                    iNode.NodeTag = (varToClone as VariableAxisTreeNode).NodeTag;
                    VariableAxisTreeNode vTable = this as VariableAxisTreeNode;
                    // Dropping a node onto its own descendant would create a cycle, so it is
                    // refused.
                    if (vTable != null && SearchTheTree(vTable.NodeTag, (varToClone as VariableAxisTreeNode).ChildNodes))
                    {
                        SupportFunctions.Messagebox(ErrorMessages.ERR_INVALID_DROP, Resource.ID_REPORTINGTABLETITLE);
                        return;
                    }
                    this.AddNode(iNode, true, (varToClone as VariableAxisTreeNode).AxisType);
                    return;
                }
            }
            else
            {
                VariableDesc = varToClone as VariableDescriptor;
                if (varToClone is CrossTableGroup || varToClone is MultivalueGroup)
                {
                    if (AxisType == AxisTreeType.Statistics)
                    {
                        SupportFunctions.Messagebox(ErrorMessages.ID_ERROR_CannotAddMRorFTtoSigma, Resource.ID_REPORTINGTABLETITLE);
                        return;
                    }
                }
                if (Parent != null && varToClone != null)
                {
                    if (varToClone is InputVariableDescriptor || varToClone is CasesPseudoVariable)
                    {
                        if (AxisType == AxisTreeType.Statistics)
                        {
                            // Variables dropped onto Statistics are added at the axis root level,
                            // never nested under another statistic.
                            if (Parent.Parent == null)
                            {
                                Parent.AddNode(VariableAxisTreeNode.CreateNewNode(Parent, varToClone));
                            }
                            else
                            {
                                Parent.Parent.AddNode(VariableAxisTreeNode.CreateNewNode(Parent.Parent, varToClone));
                            }
                            return;
                        }
                    }
                }
                if (varToClone != null)
                {
                    if (varToClone is InputVariableDescriptor || varToClone is CrossTableGroup || varToClone is MultivalueGroup || varToClone is CasesPseudoVariable)
                    {
                        AddNode(VariableAxisTreeNode.CreateNewNode(this, varToClone));
                    }
                }
            }
        }
        /// <summary>
        /// Creates a node for the given variable and adds it to this node
        /// </summary>
        /// <param name="variabledescriptor">Placeholder for the new variabledescriptor - contains all the attributes and categories from the variable itself</param>
        /// <returns>Returns the new ITreeViewNode</returns>
        public ITreeViewNode AddVariableNode(InputVariableDescriptor variabledescriptor)
        {
            ITreeViewNode iNode = VariableAxisTreeNode.CreateNewNode(this, variabledescriptor); //initialize the tree with the specified variable
            this.AddNode(iNode, false, AxisTreeType.None); //add the variable to the axis based on whether or not it was dropped and which axis it came from
            return iNode;
        }
        /// <summary>
        /// Overloaded delete function which takes in a parameter, namely an object from a dialog or another source
        /// After the user confirms, this node is removed from its parent's child nodes
        /// </summary>
        /// <param name="parameter">Command parameter, not used</param>
        public void Delete(Object parameter)
        {
            // Deletes only after the user confirms, and only if this node is found among its
            // parent's children.
            ITreeViewNode parent = this.Parent;
            if (parent != null)
            {
                for (int ichild = 0; ichild < parent.ChildNodes.Count; ichild++)
                {
                    if (parent.ChildNodes[ichild] == this)
                    {
                        //Ask user confirmation of deletion of node
                        if (System.Windows.MessageBox.Show(string.Format(Resource.WARN_NODE_DELETE, this.Name),
                            Resource.WARN_DELETE_CONFIRMATION,
                            MessageBoxButton.YesNo,
                            MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            parent.ChildNodes.Remove(this); //simply remove the node specified
                        }

                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Removes the node without asking the user; nothing happens when there is no parent or
        /// this node is not among its children.
        /// </summary>
        public void Delete()
        {
            ITreeViewNode parent = this.Parent;
            if (parent != null)
            {
                for (int ichild = 0; ichild < parent.ChildNodes.Count; ichild++)
                { //locate the specified node in its parent's child nodes
                    if (parent.ChildNodes[ichild] == this)
                    {
                        parent.ChildNodes.Remove(this); //remove the node from the child node collection
                        return;
                    }
                }
            }
        }
        public IntPtr ContainerHandle()
        {
            return ViewModelObject.Containerhandle;
        }
        public void ShowDialog()
        {
            ViewModelObject.Show(this);
        }
        /// <summary>
        /// Writes macro text for each variable node and recurses one indent deeper, naming each
        /// child as the parent object of its own children.
        /// </summary>
        public void MacroChildNodes(MacroBuilder mac, String parentobject)
        {
            if (ChildNodes != null)
            {
                foreach (ITreeViewNode n in ChildNodes)
                {
                    if (n is VariableAxisTreeNode)
                    {
                        (n as ISVBSerialization).Macro(mac, parentobject, null, null);
                    }
                    (n as AxisTreeNode).MacroChildNodes(mac.Indent(), (n as ISVBSerialization).ObjectName);
                }
            }
        }
    }
}
