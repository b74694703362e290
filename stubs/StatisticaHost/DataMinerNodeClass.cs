// Stand-in for the STATISTICA host application: a node of a data miner workspace. It keeps its workspace, id,
// name and GUID, its parameters object (what the node's dialog edits, read late-bound), its document, its
// upstream nodes and the documents routed to it.
// Changed: its children (the indexer) and parents by type, no associated children, whether it is an
// input node, and its DMI file through the node interface.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using STATISTICA;
using STATISTICADataMiner;

namespace StatisticaHost
{
    public partial class DataMinerNodeClass : DataMinerNode
    {
        private readonly DataMinerClass parent;

        public DataMinerNodeClass(DataMinerClass parent, int id, string name)
        {
            this.parent = parent;
            Id = id;
            Name = name;
            GUID = Guid.NewGuid().ToString("B").ToUpperInvariant();
            parent.Nodes.Add(this);
        }

        public DataMiner Parent => parent;

        public int Id { get; }

        public string Name { get; set; }

        public string GUID { get; }

        public object Document { get; set; }

        public bool Dirty { get; set; }

        public object ParametersObject { get; set; }

        /// <summary>The nodes whose output this node takes.</summary>
        public List<DataMinerNode> Upstream { get; } = new List<DataMinerNode>();

        /// <summary>Every document routed to the node's output.</summary>
        public List<object> Output { get; } = new List<object>();

        /// <summary>The nodes this node feeds.</summary>
        internal IEnumerable<DataMinerNodeClass> Children => parent.Nodes.Cast<DataMinerNodeClass>().Where(n => n.Upstream.Contains(this));

        public DataMinerNodes this[DMNodeType Type = DMNodeType.scDMAllNodeTypes] => DataMinerClass.OfType(Children, Type);

        public DataMinerNodes get_ParentNodes(DMNodeType Type = DMNodeType.scDMAllNodeTypes) => DataMinerClass.OfType(Upstream, Type);

        // The stand-in has no association connections.
        public DataMinerNodes AssociatedChildNodes => new DataMinerNodesClass(new List<DataMinerNode>());

        public bool IsInputNodeType => NodeType == DMNodeType.scDMInputSpreadsheetNode || NodeType == DMNodeType.scDMExcelInputNode || NodeType == DMNodeType.scDMInPlaceDBNode;

        public bool get_ConnectionEnabled(DataMinerNode pChild) => true;

        void DataMinerNode.set_ConnectionEnabled(DataMinerNode pChild, bool a1) { throw new NotImplementedException(); }
        bool DataMinerNode.get_ConnectionIsAssociation(DataMinerNode pChild) { throw new NotImplementedException(); }
        void DataMinerNode.set_ConnectionIsAssociation(DataMinerNode pChild, bool a1) { throw new NotImplementedException(); }

        public DataMinerNodes RouteOutput(object output)
        {
            Output.Add(ComClasses.Unwrap(output));
            return new DataMinerNodesClass(new List<DataMinerNode>());
        }

        _Application DataMinerNode.Application { get { throw new NotImplementedException(); } }
        string DataMinerNode.Code { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool DataMinerNode.Selected { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool DataMinerNode.EmbedDocument { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string DataMinerNode.DocumentPathname { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string DataMinerNode.ScriptPathname { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool DataMinerNode.OpenInputReadOnly { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool DataMinerNode.UserVariableSelection { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        DMNodePlacement DataMinerNode.Placement { get { throw new NotImplementedException(); } }
        double DataMinerNode.xRelPos { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double DataMinerNode.yRelPos { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int DataMinerNode.xAbsPos { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int DataMinerNode.yAbsPos { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        object DataMinerNode.IDMNode { get { throw new NotImplementedException(); } }
        string DataMinerNode.LongDescription { get { throw new NotImplementedException(); } }
        string DataMinerNode.ShortDescription { get { throw new NotImplementedException(); } }
        DataMinerNodes DataMinerNode.AssociatedParentNodes { get { throw new NotImplementedException(); } }
        bool DataMinerNode.SupportsByGroup { get { throw new NotImplementedException(); } }
        bool DataMinerNode.ByGroupEnabled { get { throw new NotImplementedException(); } }
        string DataMinerNode.OriginalDocumentPathname { get { throw new NotImplementedException(); } }
        void DataMinerNode.Execute() { throw new NotImplementedException(); }
        void DataMinerNode.RemoveChild(DataMinerNode pChild) { throw new NotImplementedException(); }
        bool DataMinerNode.IsParentOf(DataMinerNode Node, bool bRecurse) { throw new NotImplementedException(); }
        bool DataMinerNode.IsChildOf(DataMinerNode Node, bool bRecurse) { throw new NotImplementedException(); }
        void DataMinerNode.ShowDocument() { throw new NotImplementedException(); }
        void DataMinerNode.HideDocument() { throw new NotImplementedException(); }
        void DataMinerNode.EditVariableSelections() { throw new NotImplementedException(); }
        void DataMinerNode.EditParameters() { throw new NotImplementedException(); }
        DataMinerNodes DataMinerNode.RouteOutput2(object output, string FolderName, bool appendResults) { throw new NotImplementedException(); }
        void DataMinerNode.AddChildAssociation(DataMinerNode pChild) { throw new NotImplementedException(); }
        bool DataMinerNode.EditByGroup() { throw new NotImplementedException(); }
        string DataMinerNode.GenerateCode(DMLanguage lang) { throw new NotImplementedException(); }
        string DataMinerNode.GetSQLCriteria(string dcPath, bool runSilent) { throw new NotImplementedException(); }
    }

    public class DataMinerNodesClass : DataMinerNodes
    {
        private readonly List<DataMinerNode> nodes;

        public DataMinerNodesClass(List<DataMinerNode> nodes)
        {
            this.nodes = nodes;
        }

        public int Count => nodes.Count;

        public DataMinerNode this[int index] => nodes[index - 1];

        public IEnumerator GetEnumerator() => nodes.GetEnumerator();

        public void Remove(int index) => nodes.RemoveAt(index - 1);

        public void RemoveAll() => nodes.Clear();

        public void Add(DataMinerNode Node) => nodes.Add(Node);
    }
}
