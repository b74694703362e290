// Stand-in for the STATISTICA host application: a data miner workspace. It keeps its application, name,
// global dictionary (the workspace's settings, read late-bound) and nodes.
// Changed: its window (no system handle), the node marked as the input node, removing a node, a node by
// id, the workspace as XML (ImportXML and ExportXML in the form SaveAs writes), its dependencies (the
// enterprise paths its nodes name), and parameters set by node from YAML (SetWorkspaceState) or from
// simplified UI XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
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
        public DataMinerNodes get_Nodes(DMNodeType Type = DMNodeType.scDMAllNodeTypes) => OfType(Nodes, Type);

        internal static DataMinerNodes OfType(IEnumerable<DataMinerNode> nodes, DMNodeType Type) => new DataMinerNodesClass(nodes.Where(n =>
            Type == DMNodeType.scDMAllNodeTypes || !(n is DataMinerNodeClass node) || node.NodeType == DMNodeType.scDMNodeTypeNone || node.NodeType == Type).ToList());

        private WindowClass window;

        public Window Window => window ?? (window = new WindowClass { Type = DocumentType.scDataMiner, Document = this });

        /// <summary>The node marked as the input node, or null.</summary>
        public DataMinerNode InputNode { get; set; }

        public void RemoveNode(DataMinerNode Node)
        {
            Nodes.Remove(Node);
            foreach (DataMinerNodeClass node in Nodes.OfType<DataMinerNodeClass>())
                node.Upstream.Remove(Node);
        }

        public DataMinerNode GetNodeFromId(int Id) => Nodes.First(n => n.Id == Id);

        // The form SaveAs writes; the options choose nothing here.
        public string ExportXML(int options) => ToXml().ToString();

        public void ImportXML(object xml, bool bReplace)
        {
            if (bReplace)
                Nodes.Clear();
            ReadXml(XElement.Parse((string)xml));
        }

        /// <summary>
        /// The enterprise objects the nodes name: a data source node named by an enterprise path is a
        /// data configuration, each ImportRules("path") in a node's parameters a rule set, each
        /// EvalModel("path") a model.
        /// </summary>
        public void GetDependencies2(out object objects, out object types)
        {
            List<KeyValuePair<string, DMDependencyObjectType>> found = Dependencies();
            objects = found.Select(f => f.Key).ToArray();
            types = found.Select(f => f.Value).ToArray();
        }

        /// <summary>Each path the nodes name, once, with its kind (see GetDependencies2).</summary>
        private List<KeyValuePair<string, DMDependencyObjectType>> Dependencies()
        {
            var found = new List<KeyValuePair<string, DMDependencyObjectType>>();
            foreach (DataMinerNodeClass node in Nodes.OfType<DataMinerNodeClass>())
            {
                if (node.NodeType == DMNodeType.scDMInputSpreadsheetNode && (node.Name ?? "").StartsWith("/"))
                    found.Add(new KeyValuePair<string, DMDependencyObjectType>(node.Name, DMDependencyObjectType.scDMDataConfig));
                foreach (object key in (object[])node.ParameterDictionary.Keys)
                {
                    string text = Convert.ToString(node.ParameterDictionary.Get(key, null));
                    found.AddRange(Paths(text, "ImportRules").Select(p => new KeyValuePair<string, DMDependencyObjectType>(p, DMDependencyObjectType.scDMRuleset)));
                    found.AddRange(Paths(text, "EvalModel").Select(p => new KeyValuePair<string, DMDependencyObjectType>(p, DMDependencyObjectType.scDMModel)));
                }
            }
            return found.Distinct().ToList();
        }

        /// <summary>The quoted first argument of each call of the function in the text.</summary>
        private static IEnumerable<string> Paths(string text, string function) =>
            Regex.Matches(text ?? "", function + "\\s*\\(\\s*\"([^\"]*)\"", RegexOptions.IgnoreCase).Cast<Match>().Select(m => m.Groups[1].Value);

        // The node a parameter key names by its name or its GUID (with or without braces).
        private DataMinerNodeClass NodeNamed(string name) => Nodes.OfType<DataMinerNodeClass>().FirstOrDefault(n =>
            string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(n.GUID.Trim('{', '}'), name.Trim('{', '}'), StringComparison.OrdinalIgnoreCase));

        private bool SetParameter(string node, string key, object value)
        {
            DataMinerNodeClass target = NodeNamed(node);
            target?.ParameterDictionary.Set(key, value);
            return target != null;
        }

        /// <summary>
        /// Nodes: Parameters: a value for each "NODE/KEY", NODE a node's name or GUID and KEY a key of its
        /// parameters. False when the text has no such section or names a node the workspace lacks.
        /// </summary>
        public bool SetWorkspaceState(string bstrYAML)
        {
            var top = new YamlDotNet.Serialization.DeserializerBuilder().Build().Deserialize<Dictionary<object, object>>(bstrYAML);
            if (top == null || !top.TryGetValue("Nodes", out object nodes) || !(nodes is Dictionary<object, object> n) || !(n.TryGetValue("Parameters", out object parameters) && parameters is Dictionary<object, object> values))
                return false;
            bool all = true;
            foreach (KeyValuePair<object, object> p in values)
            {
                string[] parts = p.Key.ToString().Trim('/').Split(new[] { '/' }, 2);
                all &= parts.Length == 2 && SetParameter(parts[0], parts[1], p.Value);
            }
            return all;
        }

        /// <summary>
        /// An AmorphicObject whose properties are named after nodes, each holding an AmorphicObject of
        /// the node's parameters: each value is set on the node it names.
        /// </summary>
        public bool UpdateWorkspaceWithSimplifiedUIXML(string bstrXML)
        {
            bool all = true;
            foreach (XElement node in XDocument.Parse(bstrXML).Root.Elements("PropertyCollection").Elements("Property"))
                foreach (XElement p in node.Elements("Value").Elements("AmorphicObject").Elements("PropertyCollection").Elements("Property"))
                    all &= SetParameter((string)node.Attribute("Name"), (string)p.Attribute("Name"), (string)p.Element("Value"));
            return all;
        }

        bool _DataMiner.Saved { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _DataMiner.SimplifiedUIMask { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        void _DataMiner.Activate() { throw new NotImplementedException(); }
        void _DataMiner.RemoveNodes(DataMinerNodes Nodes) { throw new NotImplementedException(); }
        DataMinerNodes _DataMiner.get_LeafNodes(DMNodeType Type) { throw new NotImplementedException(); }
        DataMinerNodes _DataMiner.FindNodes(object FindInfo) { throw new NotImplementedException(); }
        DataMinerNodes _DataMiner.get_SelectedNodes() { throw new NotImplementedException(); }
        void _DataMiner.set_SelectedNodes(object Nodes) { throw new NotImplementedException(); }
        void _DataMiner.DisableTVMInDataSources() { throw new NotImplementedException(); }
        void _DataMiner.Undo() { throw new NotImplementedException(); }
        void _DataMiner.Redo() { throw new NotImplementedException(); }
        void _DataMiner.AutoArrange() { throw new NotImplementedException(); }
        void _DataMiner.GetPlacementRectangle(DMNodePlacement Placement, out int top, out int left, out int width, out int height) { throw new NotImplementedException(); }
        void _DataMiner.PreloadCacheableData() { throw new NotImplementedException(); }
        DataMinerNode _DataMiner.FindSingleNode(object FindInfo) { throw new NotImplementedException(); }
        DataMinerNode _DataMiner.CreateNode2(DMNodeType Type, object CreationData, DataMinerNode Parent, bool bAssociationConnection) { throw new NotImplementedException(); }
        void _DataMiner.GetDependencies(out object dataConfigs, out object rules, out object models, out object documents) { throw new NotImplementedException(); }
        bool _DataMiner.SaveCopyAs(string PathName, object Overwrite) { throw new NotImplementedException(); }
        string _DataMiner.GetSimplifiedUIXML() { throw new NotImplementedException(); }
        void _DataMiner.GetDependencies3(bool IncludeNestedDependencies, out object objects, out object types) { throw new NotImplementedException(); }
        string _DataMiner.GetDependencyReport(bool IncludeNestedDependencies) { throw new NotImplementedException(); }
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
