/*
 * A tree node bound to one variable or variable group in a reporting-table axis. Each node carries
 * a details object: axis settings for row, column and layer axes, and output-statistic settings
 * everywhere else. Initialize picks the details and wires their commands back to the node, and
 * Name, Label, AxisDetails and StatisticDetails all read through them. BindingMap and Nestings
 * extend what the base class returns from the subtree with this node's own variables. Node tags
 * come from a static counter, and Macro writes script lines that create the node and set its
 * details inside a With block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel.Support;
using System.ComponentModel;


namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    // IVariableAxisTreeNode is the COM interface in IVariableAxisTreeNode.cs; the PreOrderVisit this
    // twin's copy declared stands in ITreeViewNode.

    /// <summary>
    /// Variable Aix for Variable tree node
    /// </summary>
    [ComVisible(true), GuidAttribute("c9e2c3c7-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class VariableAxisTreeNode : AxisTreeNode, IVariableAxisTreeNode
    {
        /// <summary>
        /// Assigned only by CreateNewNode's object initializer, after the constructor has already
        /// run Initialize.
        /// </summary>
        VariableDescriptor m_VariableDescriptor;
        INodeDetail m_NodeDetails;
        [XmlIgnore]
        public int NodeTag = 0;
        string m_ObjectName;

        /// <summary>
        /// Static, so every node in the process draws from one sequence; the first tag issued is 1.
        /// </summary>
        public static int currentNodeTagCounter = 1;

        public override void PreOrderVisit(Visitor v)
        {
            // Pre-order: this node first, then its details, then each child subtree depth-first.
            // It relies on Initialize having set NodeDetails.
            v.visit(this);
            NodeDetails.Visit(v);
            foreach (ITreeViewNode node in ChildNodes)
            {
                node.PreOrderVisit(v);
            }
        }

        [XmlIgnore]
        public VariableDescriptor Variable { get { return m_VariableDescriptor; } }
        /// <summary>
        /// Details object corresponding to each variable axis tree node 
        /// </summary>
        [XmlIgnore]
        public INodeDetail NodeDetails
        { get { return m_NodeDetails; } set { m_NodeDetails = value; OnPropertyChanged("NodeDetails"); OnPropertyChanged("Name"); } }

        public virtual AxisParametersSettings AxisDetails
        {
            get { return NodeDetails.AxisDetails; }
        }

        public virtual OutputParametersSettings StatisticDetails
        {
            get { return NodeDetails.StatisticDetails; }
        }

        /// <summary>
        /// Name of this tree view item
        /// </summary>
        [XmlIgnore]
        public override string Name
        {
            get
            {
                // Output details give their DisplayName, which may be null; axis details give
                // theirs, or the variable name when it is null. With no details, the variable name
                // is used.
                string r = Variable.name;
                if (NodeDetails != null)
                {
                    if (NodeDetails is OutputParametersSettings)
                        r = (NodeDetails as OutputParametersSettings).DisplayName;
                    if (NodeDetails is AxisParametersSettings)
                        r = (NodeDetails as AxisParametersSettings).DisplayName ?? Variable.name;
                        
                }
                return r;
            }
            set { OnPropertyChanged("Name"); }
        }

        public string Label(double val)
        {
            // NaN marks missing data. With axis details it shows their missing-data name, or an
            // empty string if that is null; every other value uses the variable's own label.
            return (double.IsNaN(val) && (NodeDetails is AxisParametersSettings))
                ? (NodeDetails as AxisParametersSettings).MissingDataDisplayName ?? ""
                : Variable.Label(val);
        }

        /// <summary>
        /// Display Image For View
        /// </summary>
        [XmlIgnore]
        public override string ImageSource { get { return Variable.ImageSource; } }

        /// <summary>
        /// Constructor - specified for serialization
        /// </summary>
        public VariableAxisTreeNode() : base() { }

        /// <summary>
        /// Constructor to initialize properly with the parent
        /// </summary>
        public VariableAxisTreeNode(ITreeViewNode parent)
            : base(parent as AxisTreeNode)
        {
            // Runs inside the constructor, so the details are created and wired before
            // CreateNewNode's initializer assigns the variable and tag.
            Initialize(parent);
        }

        /// <summary>
        /// Generate a new node ID.
        /// </summary>
        public static int NewNodeID()
        {
            // Post-increment: returns the current counter and then advances it, so the calls yield
            // 1, 2, 3 in turn.
            return currentNodeTagCounter++;
        }

        /// <summary>
        /// Create a new node
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static VariableAxisTreeNode CreateNewNode(ITreeViewNode parent, object parameter)
        {
            var ret = new VariableAxisTreeNode(parent)
            {
                m_VariableDescriptor = parameter as VariableDescriptor,
                NodeTag = NewNodeID()
            };
           
            return ret;
        }

        public override void Initialize(ITreeViewNode parent)
        {
            base.Initialize(parent);
            // When the details are still unset, the parent must be an AxisTreeNode, because its
            // AxisType chooses which kind of details to create.
            AxisTreeNode a = parent as AxisTreeNode;

            // Existing details, for example loaded ones, are kept and only rewired, so calling
            // this again does not reset the settings.
            if (NodeDetails == null)
            {
                if (a.AxisType == AxisTreeType.Row || a.AxisType == AxisTreeType.Column || a.AxisType == AxisTreeType.Layers)
                {
                    NodeDetails = new AxisParametersSettings(a);
                }
                else
                {
                    NodeDetails = new OutputParametersSettings();
                }
            }
            // Runs on every call and makes this node the details' parent, which their commands and
            // display name depend on.
            NodeDetails.WireCommands(this);
        }

        [XmlIgnore]
        public override Dictionary<VariableDescriptor, HashSet<VariableAxisTreeNode>> BindingMap
        {
            get
            {
                // The base map, holding entries from the child subtree, is extended in place with
                // this node's keys.
                var r = base.BindingMap;
                if (Variable == null) return r;

                IEnumerable<VariableDescriptor> bindingKeys;

                // A group without a frequency variable binds each of its first-group variables; a
                // group with one adds no keys; any other variable binds itself.
                if (Variable is CrossTableGroup)
                {
                    var group = (Variable as CrossTableGroup);

                    if (group.FlagFrequencyVariableType == CrossTableGroup.FrequencyVariableType.None)
                        bindingKeys = group.FirstGroupVariables.Select(v => (VariableDescriptor)v);
                    else
                        return r;
                }
                else
                    bindingKeys = Enumerable.Repeat(Variable, 1);

                foreach (var v in bindingKeys)
                {
                    HashSet<VariableAxisTreeNode> hs;
                    // A variable already bound by a child subtree keeps its set and gains this node.
                    if (!r.TryGetValue(v, out hs))
                        r[v] = hs = new HashSet<VariableAxisTreeNode>();
                    hs.Add(this);
                }

                return r;
            }
        }

        [XmlIgnore]
        IEnumerable<VariableBinding> MyBindings
        {
            get
            {
                // Same choice of variables as BindingMap, returned as bindings of this node in
                // order.
                if (Variable is CrossTableGroup)
                {
                    var group = (Variable as CrossTableGroup);

                    if (group.FlagFrequencyVariableType == CrossTableGroup.FrequencyVariableType.None)
                        foreach (var v in group.FirstGroupVariables)
                            yield return new VariableBinding(this, v);
                }
                else
                    yield return new VariableBinding(this, Variable);
            }
        }

        [XmlIgnore]
        public override IEnumerable<IList<VariableBinding>> Nestings
        {
            get
            {
                // Example: bindings a and b over subnestings [x] and [y] give [a,x], [a,y], [b,x],
                // [b,y]. A leaf gets one empty subnesting, so it yields [a] and [b].
                List<IList<VariableBinding>> subnestings = base.Nestings.ToList();
                if (!subnestings.Any()) subnestings.Add(new List<VariableBinding>());
                foreach (VariableBinding v in MyBindings)
                    foreach (IList<VariableBinding> subnesting in subnestings)
                    {
                        List<VariableBinding> r = new List<VariableBinding>();
                        r.Add(v);
                        r.AddRange(subnesting);
                        yield return r;
                    }
            }
        }

        [XmlIgnore]
        public IEnumerable<int> AggregateCodes
        {
            get
            {
                // Only axis details have totals, so output nodes yield nothing; when both flags
                // are set the sequence is 4 then 5.
                AxisParametersSettings aps = NodeDetails as AxisParametersSettings;
                if ( aps != null )
                {
                    if (aps.ComputeTotalWithoutMissingData)
                        yield return 4;
                    if (aps.ComputeTotalWithMissingData)
                        yield return 5;
                }
            }
        }

        /// <summary>
        /// The code of the variable's grand total where this node places it: 6 when only the
        /// total without missing data (4) is computed, 7 when the total with missing data (5) is;
        /// nothing when no total is.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<int> Positions
        {
            get { return AggregateCodes.Select(c => c | 2); }
        }

        /// <summary>
        /// Show its details - the text it has. This is set on the Command object.
        /// </summary>
        public void ShowDetails(object sender)
        {
            // Does nothing unless the parent is an AxisTreeNode that has a view model object.
            if (Parent != null && Parent is AxisTreeNode
                && (Parent as AxisTreeNode).ViewModelObject != null)
            {
                ViewModelEventArgs vmArgs = new ViewModelEventArgs(new ViewModelEventArgsParameters() { Method = Methods.AxisParameterSettings, Parameters = this });
                (Parent as AxisTreeNode).ViewModelObject.Execute(new object[] { sender, vmArgs });
            }
        }

        /// <summary>
        /// Helps copy the NodeTag and NodeDetails from source
        /// </summary>
        /// <param name="SourceToCopy"></param>
        public void CopyNodeTagAndDetailsSettings(VariableAxisTreeNode SourceToCopy)
        {
            // The tag is always copied. The details are taken unless one side has axis settings
            // and the other output settings, and when they are taken the same object becomes
            // shared by both nodes.
            this.NodeTag = SourceToCopy.NodeTag;

            INodeDetail temp = SourceToCopy.NodeDetails;
            if (!( (temp is AxisParametersSettings && this.NodeDetails is OutputParametersSettings)
                || (temp is OutputParametersSettings && this.NodeDetails is AxisParametersSettings)))
                    this.NodeDetails = temp;
        }

        #region --- ISVBSerialization ---
        public override string ObjectName
        {
            get { return m_ObjectName; }
        }
        /// <summary>
        /// Static, so the numbering keeps growing across every Macro call in the process and names
        /// do not repeat within one generated script.
        /// </summary>
        private static int m_staticCount = 0;

        public override void Macro(MacroBuilder mac, string parentobject, object parameters, object returnvalues)
        {
            // Each call produces a new name, for example "variableAxisTreeNode1" on the first
            // call; ObjectName returns the latest one and is null before any call.
            m_ObjectName = string.Format("variableAxisTreeNode{0}", ++m_staticCount);
            mac.AddLine("Dim {0} as VariableAxisTreeNode", ObjectName);
            ISVBSerialization s = Variable as ISVBSerialization;
            // Uses the variable's script object name when it has one, otherwise passes the
            // variable name as a quoted string.
            mac.AddLine("Set {0} = {1}.CreateNode({2})",
                ObjectName, parentobject, (s != null && s.ObjectName != null) ? s.ObjectName : mac.fmtstring(Variable.name ));
            if (NodeDetails != null)
            {
                // Uses the same counter value as the node name, so oNodeDetail1 pairs with
                // variableAxisTreeNode1.
                var nodeDetailsVariable = String.Format(
                    "oNodeDetail{0}", m_staticCount);
                mac.AddLine("Dim {0} as {1}", nodeDetailsVariable, NodeDetails.GetType().Name);
                mac.AddLine("Set {0} = {1}.{2}",
                    nodeDetailsVariable, ObjectName, NodeDetails is AxisParametersSettings ? "AxisDetails" : "StatisticDetails");
                mac.AddLine("With {0}", nodeDetailsVariable);
                (NodeDetails as ISVBSerialization).Macro(mac.Indent(), "", null, null);
                mac.AddLine("End With", argList: new object[] {}); 
            }
        }
#endregion
    }

}
