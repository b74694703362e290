/*
 * Holds one axis of a reporting table as a tree of nodes under a root that is created on first
 * use, plus recursive helpers that find, reparent, delete or rename the variable nodes matching a
 * VariableDescriptor. Each helper walks a child collection depth-first and descends only into
 * nodes that do not match, so a matching node's own subtree is never searched. The deletion
 * helpers walk a snapshot so that removing nodes does not break the loop. Clearing, macro output
 * and node creation are all handed on to Root.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2c3c2-3d45-11d4-9ff4-00c04fa0d540")]
    public class AxisTree : ViewModel, IVariableAxisTreeNode, ISVBSerialization
    {
        /// <summary>
        /// Only the two-argument constructor sets this, so an instance built with the parameterless
        /// constructor, for example by XmlSerializer, has a null dialog.
        /// </summary>
        private ReportingTableDialog m_ViewModelMainBase = null;
        [XmlIgnore]
        [System.Runtime.InteropServices.ComVisible(false)]
        public ReportingTableDialog ViewModelMain { get { return m_ViewModelMainBase; } }

        private AxisTreeType m_Type;
        public AxisTreeType AxisType { get { return m_Type; } set { m_Type = value; OnPropertyChanged("AxisType"); } }

        private AxisTreeNode m_Root;
        [XmlIgnore]
        public AxisTreeNode Root
        {
            // Built lazily so Root never returns null, even after deserialization, because the
            // property is XmlIgnore, or after being set to null.
            get { 
                if (m_Root == null)
                {
                    m_Root = new AxisTreeNode(this);
                }
                return m_Root; 
            }
            set { m_Root = value; OnPropertyChanged("Root"); }
        }

        public AxisTree()
        {
        }

        public AxisTree(ReportingTableDialog vmb, AxisTreeType type)
        {
            m_ViewModelMainBase = vmb;
            // Goes through the property setter, so a PropertyChanged notification for AxisType is
            // raised during construction.
            AxisType = type;
        }

        #region helper fn

        /// <summary>
        /// Found is never reset here, so callers must pass false. The loop does not stop at the
        /// first match, and the result is whatever Found holds once the whole walk ends. The
        /// foreach casts every element to AxisTreeNode, so any other node type throws
        /// InvalidCastException.
        /// </summary>
        public bool IsVariableDescriptorExist(IEnumerable<ITreeViewNode> node, VariableDescriptor VD, ref bool Found)
        {
            if (node != null)
            {
                foreach (AxisTreeNode childNode in node)
                {
                    if ((childNode is VariableAxisTreeNode) &&
                        ((childNode as VariableAxisTreeNode).Variable).Equals(VD))
                    {
                        Found = true;
                    }
                    else
                    {
                        IsVariableDescriptorExist(childNode.ChildNodes, VD, ref Found);
                    }
                }
            }
            return Found;
        }

        /// <summary>
        /// A match needs both the same descriptor and the same NodeTag. If several nodes match, the
        /// last one visited wins. If none match, the MyChildNode passed in is returned unchanged.
        /// </summary>
        public ObservableCollection<ITreeViewNode> IsVariableDescriptorExistAndReturnChildNodes(IEnumerable<ITreeViewNode> node, VariableDescriptor VD, ref ObservableCollection<ITreeViewNode> MyChildNode, int nodeTag)
        {
            if (node != null)
            {
                foreach (AxisTreeNode childNode in node)
                {
                    if ((childNode is VariableAxisTreeNode) &&
                        ((childNode as VariableAxisTreeNode).Variable).Equals(VD) && (childNode as VariableAxisTreeNode).NodeTag == nodeTag)
                    {
                        MyChildNode = childNode.ChildNodes;
                    }
                    else
                    {
                        IsVariableDescriptorExistAndReturnChildNodes(childNode.ChildNodes, VD, ref MyChildNode, nodeTag);
                    }
                }
            }
            return MyChildNode;
        }

        /// <summary>
        /// Only the Parent reference of each matching node changes. The node stays in whatever
        /// collection it already occupies.
        /// </summary>
        public void AssignNewParent(IEnumerable<ITreeViewNode> node, VariableDescriptor VD, ITreeViewNode NewParent)
        {
            if (node != null)
            {
                foreach (AxisTreeNode childNode in node)
                {
                    if ((childNode is VariableAxisTreeNode) &&
                        ((childNode as VariableAxisTreeNode).Variable).Equals(VD))
                    {
                        childNode.Parent = NewParent;
                    }
                    else
                    {
                        AssignNewParent(childNode.ChildNodes, VD, NewParent);
                    }
                }
            }
        }

        public void CascadeDeleteIfNodeExist(ObservableCollection<ITreeViewNode> node, VariableDescriptor VD)
        {
            ObservableCollection<ITreeViewNode> myCollection = node;
            // The snapshot is needed because removing an item from an ObservableCollection while
            // enumerating it throws InvalidOperationException.
            ArrayList collectionOfChildNodes = new ArrayList();
            if (node != null)
            {
                foreach (ITreeViewNode childNode in myCollection)
                {
                    collectionOfChildNodes.Add(childNode);
                }
                foreach (ITreeViewNode childNode in collectionOfChildNodes)
                {
                    if ((childNode is VariableAxisTreeNode) &&
                        ((childNode as VariableAxisTreeNode).Variable).Equals(VD))
                    {
                        myCollection.Remove(childNode);
                    }
                    else
                    {
                        // Only non-matching nodes are searched, so every match at any depth is
                        // removed, and its descendants leave the tree with it.
                        CascadeDeleteIfNodeExist(childNode.ChildNodes, VD);
                    }
                }
            }
        }

        public void CascadeDeleteIfNodeExistWithThisTag(ObservableCollection<ITreeViewNode> node, VariableDescriptor VD, int nodeTag)
        {
            ObservableCollection<ITreeViewNode> myCollection = node;
            ArrayList collectionOfChildNodes = new ArrayList();
            // A null collection, for example from a leaf node, ends the recursion.
            if (node == null) return;
            foreach (ITreeViewNode childNode in myCollection)
            {
                collectionOfChildNodes.Add(childNode);
            }
            foreach (ITreeViewNode childNode in collectionOfChildNodes)
            {
                if ((childNode is VariableAxisTreeNode) &&
                ((childNode as VariableAxisTreeNode).Variable).Equals(VD) && (childNode as VariableAxisTreeNode).NodeTag == nodeTag)
                {
                    myCollection.Remove(childNode);
                }
                else
                {
                    CascadeDeleteIfNodeExistWithThisTag(childNode.ChildNodes, VD, nodeTag);
                }
            }
        }

        /// <summary>
        /// A node matching VD is checked first and takes VD.name. Otherwise a node matching the
        /// optional VD2 takes VD2.name. Only nodes matching neither are descended into.
        /// </summary>
        public void RecursiveNotifyNameChange(ObservableCollection<ITreeViewNode> nodes, VariableDescriptor VD, VariableDescriptor VD2 = null)
        {
            if (nodes != null)
            {
                foreach (ITreeViewNode node in nodes)
                {
                    if ((node is VariableAxisTreeNode) &&
                        ((node as VariableAxisTreeNode).Variable).Equals(VD) && VD != null)
                    {
                        node.Name = VD.name;
                    }
                    else if ((node is VariableAxisTreeNode) &&
                    ((node as VariableAxisTreeNode).Variable).Equals(VD2) && VD2 != null)
                    {
                        node.Name = VD2.name;
                    }
                    else
                    {
                        RecursiveNotifyNameChange(node.ChildNodes, VD, VD2);
                    }
                }
            }
        }

        #endregion

        #region XCFREM interface
        public void DeleteAll()
        {
            // Keeps the root object itself, so existing references to Root stay valid after the
            // clear.
            Root.ChildNodes.Clear();
        }

        public virtual void Macro(MacroBuilder mac, string parentobject, object parameters = null, object returnvalues = null)
        {
            // The parameters and returnvalues arguments are not used at this level.
            Root.MacroChildNodes(mac, parentobject);
        }

        /// <summary>An axis is reached through its dialog (e.g. oReportingTable.Rows), not a variable of its own.</summary>
        public string ObjectName { get { return null; } }

        /// <summary>
        /// The whole interpretation of VarIdent is left to the root node.
        /// </summary>
        public VariableAxisTreeNode CreateNode(object VarIdent)
        {
            return Root.CreateNode(VarIdent);
        }

        /// <summary>
        /// Null in this class, so AxisDetails and StatisticDetails are also null unless a derived
        /// class overrides NodeDetails with an object of the matching type. The `as` casts give
        /// null instead of throwing when the type differs.
        /// </summary>
        public virtual INodeDetail NodeDetails { get { return null; } }
        public virtual AxisParametersSettings AxisDetails { get { return NodeDetails as AxisParametersSettings; } }
        public virtual OutputParametersSettings StatisticDetails { get { return NodeDetails as OutputParametersSettings; } }

        #endregion
    }
}
