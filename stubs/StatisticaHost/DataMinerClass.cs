// Stand-in for the STATISTICA host application: a data miner workspace. It keeps its application, name,
// global dictionary (the workspace's settings, read late-bound) and nodes.
using System;
using System.Collections.Generic;
using System.Linq;
using STATISTICA;
using STATISTICADataMiner;

namespace StatisticaHost
{
    public partial class DataMinerClass : DataMiner
    {
        private readonly _Application application;

        public DataMinerClass(_Application application, string name = "Workspace1")
        {
            this.application = application;
            Name = name;
        }

        public _Application Application => application;

        public _Application Parent => application;

        public string Name { get; set; }

        public object GlobalDictionary { get; } = new DictionaryClass();

        public List<DataMinerNode> Nodes { get; } = new List<DataMinerNode>();

        // The nodes of a type; a node made without a type (scDMNodeTypeNone) is in every list.
        public DataMinerNodes get_Nodes(DMNodeType Type = DMNodeType.scDMAllNodeTypes) => new DataMinerNodesClass(Nodes.Where(n =>
            Type == DMNodeType.scDMAllNodeTypes || !(n is DataMinerNodeClass node) || node.NodeType == DMNodeType.scDMNodeTypeNone || node.NodeType == Type).ToList());

        bool _DataMiner.Saved { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        Window _DataMiner.Window { get { throw new NotImplementedException(); } }
        DataMinerNode _DataMiner.InputNode { get { throw new NotImplementedException(); } }
        string _DataMiner.SimplifiedUIMask { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        void _DataMiner.Activate() { throw new NotImplementedException(); }
        void _DataMiner.RemoveNode(DataMinerNode Node) { throw new NotImplementedException(); }
        void _DataMiner.RemoveNodes(DataMinerNodes Nodes) { throw new NotImplementedException(); }
        DataMinerNodes _DataMiner.get_LeafNodes(DMNodeType Type) { throw new NotImplementedException(); }
        DataMinerNodes _DataMiner.FindNodes(object FindInfo) { throw new NotImplementedException(); }
        DataMinerNode _DataMiner.GetNodeFromId(int Id) { throw new NotImplementedException(); }
        DataMinerNodes _DataMiner.get_SelectedNodes() { throw new NotImplementedException(); }
        void _DataMiner.set_SelectedNodes(object Nodes) { throw new NotImplementedException(); }
        void _DataMiner.DisableTVMInDataSources() { throw new NotImplementedException(); }
        string _DataMiner.ExportXML(int options) { throw new NotImplementedException(); }
        void _DataMiner.ImportXML(object xml, bool bReplace) { throw new NotImplementedException(); }
        void _DataMiner.Undo() { throw new NotImplementedException(); }
        void _DataMiner.Redo() { throw new NotImplementedException(); }
        void _DataMiner.AutoArrange() { throw new NotImplementedException(); }
        void _DataMiner.GetPlacementRectangle(DMNodePlacement Placement, out int top, out int left, out int width, out int height) { throw new NotImplementedException(); }
        void _DataMiner.PreloadCacheableData() { throw new NotImplementedException(); }
        DataMinerNode _DataMiner.FindSingleNode(object FindInfo) { throw new NotImplementedException(); }
        DataMinerNode _DataMiner.CreateNode2(DMNodeType Type, object CreationData, DataMinerNode Parent, bool bAssociationConnection) { throw new NotImplementedException(); }
        void _DataMiner.GetDependencies(out object dataConfigs, out object rules, out object models, out object documents) { throw new NotImplementedException(); }
        void _DataMiner.GetDependencies2(out object objects, out object types) { throw new NotImplementedException(); }
        bool _DataMiner.SaveCopyAs(string PathName, object Overwrite) { throw new NotImplementedException(); }
        string _DataMiner.GetSimplifiedUIXML() { throw new NotImplementedException(); }
        bool _DataMiner.UpdateWorkspaceWithSimplifiedUIXML(string bstrXML) { throw new NotImplementedException(); }
        void _DataMiner.GetDependencies3(bool IncludeNestedDependencies, out object objects, out object types) { throw new NotImplementedException(); }
        string _DataMiner.GetDependencyReport(bool IncludeNestedDependencies) { throw new NotImplementedException(); }
        bool _DataMiner.SetWorkspaceState(string bstrYAML) { throw new NotImplementedException(); }
        event DataMinerEvents_OpenEventHandler DataMinerEvents_Event.Open { add { } remove { } }
        event DataMinerEvents_ActivateEventHandler DataMinerEvents_Event.Activate { add { } remove { } }
        event DataMinerEvents_DeactivateEventHandler DataMinerEvents_Event.Deactivate { add { } remove { } }
        event DataMinerEvents_SelectionChangeEventHandler DataMinerEvents_Event.SelectionChange { add { } remove { } }
        event DataMinerEvents_BeforeDoubleClickEventHandler DataMinerEvents_Event.BeforeDoubleClick { add { } remove { } }
        event DataMinerEvents_BeforeRightClickEventHandler DataMinerEvents_Event.BeforeRightClick { add { } remove { } }
        event DataMinerEvents_BeforeCloseEventHandler DataMinerEvents_Event.BeforeClose { add { } remove { } }
        event DataMinerEvents_BeforeSaveEventHandler DataMinerEvents_Event.BeforeSave { add { } remove { } }
        event DataMinerEvents_BeforePrintEventHandler DataMinerEvents_Event.BeforePrint { add { } remove { } }
        event DataMinerEvents_OnCloseEventHandler DataMinerEvents_Event.OnClose { add { } remove { } }
        event DataMinerEvents_BeforeAddToWorkbookEventHandler DataMinerEvents_Event.BeforeAddToWorkbook { add { } remove { } }
        event DataMinerEvents_BeforeRouteOutputEventHandler DataMinerEvents_Event.BeforeRouteOutput { add { } remove { } }
        event DataMinerEvents_OnAddNodeEventHandler DataMinerEvents_Event.OnAddNode { add { } remove { } }
        event DataMinerEvents_OnRemoveNodeEventHandler DataMinerEvents_Event.OnRemoveNode { add { } remove { } }
        event DataMinerEvents_OnConnectNodesEventHandler DataMinerEvents_Event.OnConnectNodes { add { } remove { } }
        event DataMinerEvents_OnDisconnectNodesEventHandler DataMinerEvents_Event.OnDisconnectNodes { add { } remove { } }
        event DataMinerEvents_BeforeExecuteEventHandler DataMinerEvents_Event.BeforeExecute { add { } remove { } }
        event DataMinerEvents_AfterExecuteEventHandler DataMinerEvents_Event.AfterExecute { add { } remove { } }
        event DataMinerEvents_BeforeExecuteNodeEventHandler DataMinerEvents_Event.BeforeExecuteNode { add { } remove { } }
        event DataMinerEvents_AfterExecuteNodeEventHandler DataMinerEvents_Event.AfterExecuteNode { add { } remove { } }
    }
}
