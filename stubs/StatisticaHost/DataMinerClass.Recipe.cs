// Stand-in for the STATISTICA host application: the data miner workspaces that the Data Miner Recipe
// (AlreRen.DataMinerRecipe) builds, saves, opens and runs. A workspace keeps its nodes: data sources (with their
// spreadsheet and variable selections) and analysis nodes (with the DMI file they run and their
// parameters), and which node feeds which. Its file is XML. Running a workspace runs the analyses
// that the stand-in knows (DataMinerAnalyses); the others get no results.
// Changed: the file (and ExportXML) also lists the rule sets and models the nodes name; a DMI file
// opens as a workspace of its analysis node fed by a data source node marked as the input node
// (stat.exe's DMI run object); each spreadsheet an analysis puts out carries its _OUTPUT_ID.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using STATISTICA;
using STATISTICADataMiner;

namespace StatisticaHost
{
    public partial class DataMinerClass
    {
        public string FullName { get; private set; } = "";

        public bool Executed { get; private set; }

        public DataMinerNode CreateNode(DMNodeType Type, object CreationData)
        {
            var node = new DataMinerNodeClass(this, Nodes.Count + 1, Type.ToString()) { NodeType = Type };
            CreationData = ComClasses.Unwrap(CreationData);
            if (CreationData is string file)
                node.DMIFile = file;
            else if (CreationData is SpreadsheetClass spreadsheet)
                node.InputDescriptor.DataSource = spreadsheet;
            return node;
        }

        // The stand-in has no text-value mapping to switch on.
        public void EnableTVMInDataSources() { }

        // Runs the analysis nodes the stand-in knows (see DataMinerAnalyses). Each spreadsheet an analysis
        // puts out (alone or in a workbook) carries its _OUTPUT_ID: the node, its place among the node's
        // outputs and its title.
        public void Execute()
        {
            Executed = true;
            foreach (DataMinerNodeClass node in Nodes.OfType<DataMinerNodeClass>().ToList())
                if (node.NodeType == DMNodeType.scDMAnalysisNode)
                {
                    int before = Nodes.Count, sequence = 0;
                    DataMinerAnalyses.Run(this, node);
                    foreach (DataMinerNodeClass result in Nodes.Skip(before).ToList())
                        foreach (object document in result.Document is WorkbookClass workbook ? ((WorkbookItemClass)workbook.Root).Children.Select(i => i.Object) : new[] { result.Document })
                            if (document is SpreadsheetClass spreadsheet)
                                ((WindowClass)spreadsheet.Window).TypedDictionary.Set("_OUTPUT_ID", string.Format("{0}_0_0_{1}_5028__{2}", node.Id, ++sequence, spreadsheet.Name));
                }
        }

        public void Save() => SaveAs(FullName);

        public bool SaveAs(string Name, object Overwrite = null)
        {
            FullName = Path.GetFullPath(Name);
            ToXml().Save(FullName);
            return true;
        }

        private static readonly XNamespace References = "http://www.alreren.com/schema/dataminer";

        // The nodes, and the rule sets and models their parameters name (as GetDependencies2 finds them).
        private XElement ToXml()
        {
            List<KeyValuePair<string, DMDependencyObjectType>> dependencies = Dependencies();
            List<string> Of(DMDependencyObjectType kind) => dependencies.Where(d => d.Value == kind).Select(d => d.Key).ToList();
            List<string> rules = Of(DMDependencyObjectType.scDMRuleset), models = Of(DMDependencyObjectType.scDMModel);
            var xml = new XElement("DataMiner", new XAttribute("Name", this.Name ?? ""),
                Nodes.Cast<DataMinerNodeClass>().Select(n => n.ToXml()));
            if (rules.Any())
                xml.Add(new XElement(References + "ReferencedRules", rules.Select(p => new XElement(References + "Rules", p))));
            if (models.Any())
                xml.Add(new XElement(References + "ReferencedModels", models.Select(p => new XElement(References + "Model", p))));
            return xml;
        }

        // Adds the nodes of the XML and their connections.
        private void ReadXml(XElement xml)
        {
            var byId = new Dictionary<int, DataMinerNodeClass>();
            foreach (XElement e in xml.Elements("Node"))
                byId[(int)e.Attribute("Id")] = DataMinerNodeClass.FromXml(this, application, e);
            foreach (XElement e in xml.Elements("Node"))
                foreach (XElement child in e.Elements("Child"))
                    byId[(int)child.Attribute("Id")].Upstream.Add(byId[(int)e.Attribute("Id")]);
        }

        public void Close(object SaveChanges = null, object FileName = null)
        {
            (Application?.DataMinerDocs as DataMinerDocsClass)?.Remove(this);
        }

        /// <summary>Reads a workspace the stand-in saved.</summary>
        public static DataMinerClass Load(_Application application, string fileName)
        {
            XElement xml = XElement.Load(fileName);
            var dm = new DataMinerClass(application, (string)xml.Attribute("Name")) { FullName = Path.GetFullPath(fileName) };
            dm.ReadXml(xml);
            return dm;
        }
    }

    public partial class DataMinerNodeClass
    {
        private InputDescriptorClass inputDescriptor;
        private readonly DictionaryClass parameters = new DictionaryClass();

        public DMNodeType NodeType { get; set; }

        public string DMIFile { get; set; }

        DMNodeType DataMinerNode.Type => NodeType;

        public InputDescriptorClass InputDescriptor => inputDescriptor ?? (inputDescriptor = new InputDescriptorClass());

        InputDescriptor DataMinerNode.InputDescriptor => InputDescriptor;

        // The node's settings, a dictionary the workspace's analysis reads.
        object DataMinerNode.Parameters { get => parameters; set { } }

        internal DictionaryClass ParameterDictionary => parameters;

        public DataMinerNode AddChild(DataMinerNode pChild)
        {
            ((DataMinerNodeClass)pChild).Upstream.Add(this);
            return pChild;
        }

        internal XElement ToXml()
        {
            var e = new XElement("Node", new XAttribute("Id", Id), new XAttribute("Type", NodeType), new XAttribute("Name", Name ?? ""));
            if (DMIFile != null) e.Add(new XAttribute("DMIFile", DMIFile));
            if (inputDescriptor?.DataSource is SpreadsheetClass data)
                e.Add(new XElement("Data", data.get_ContentData(FileFormat.scSTACompressedBase64)));
            if (inputDescriptor != null)
                e.Add(inputDescriptor.VariablesToXml());
            object keys = ((DICTIONARYLib._Dictionary)parameters).Keys;
            foreach (object key in (object[])keys)
            {
                object k = key;
                e.Add(new XElement("Parameter", new XAttribute("Key", key), Convert.ToString(((DICTIONARYLib._Dictionary)parameters).get_Item(ref k), System.Globalization.CultureInfo.InvariantCulture)));
            }
            foreach (DataMinerNodeClass child in Children)
                e.Add(new XElement("Child", new XAttribute("Id", child.Id)));
            return e;
        }

        internal static DataMinerNodeClass FromXml(DataMinerClass dm, _Application application, XElement e)
        {
            var node = new DataMinerNodeClass(dm, (int)e.Attribute("Id"), (string)e.Attribute("Name"))
            {
                NodeType = (DMNodeType)Enum.Parse(typeof(DMNodeType), (string)e.Attribute("Type")),
                DMIFile = (string)e.Attribute("DMIFile")
            };
            if (e.Element("Data") != null)
            {
                var data = new SpreadsheetClass(application, node.Name);
                data.ImportData(FileFormat.scSTACompressedBase64, (string)e.Element("Data"));
                node.InputDescriptor.DataSource = data;
            }
            node.InputDescriptor.VariablesFromXml(e);
            foreach (XElement p in e.Elements("Parameter"))
            {
                object key = (string)p.Attribute("Key"), value = p.Value;
                ((DICTIONARYLib._Dictionary)node.parameters).Set(ref key, ref value);
            }
            return node;
        }
    }

    public partial class InputDescriptorClass
    {
        // The variable selections, as variable numbers.
        private object continuousDependent, categoricalDependent, continuousPredictors, categoricalPredictors;

        private static readonly string[] Lists = { "ContinuousDependent", "CategoricalDependent", "ContinuousPredictors", "CategoricalPredictors" };

        private object[] Selections => new[] { continuousDependent, categoricalDependent, continuousPredictors, categoricalPredictors };

        internal static int[] Numbers(object array) => array is Array a ? a.Cast<object>().Select(Convert.ToInt32).ToArray() : new int[0];

        /// <summary>The variables of the four lists, each once, in list order.</summary>
        public int[] SelectedVariables() => Selections.SelectMany(Numbers).Distinct().ToArray();

        internal IEnumerable<XElement> VariablesToXml() =>
            Selections.Select((list, i) => new XElement("Variables", new XAttribute("List", Lists[i]), string.Join(" ", Numbers(list))));

        internal void VariablesFromXml(XElement node)
        {
            foreach (XElement e in node.Elements("Variables"))
            {
                int[] numbers = e.Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
                switch (Array.IndexOf(Lists, (string)e.Attribute("List")))
                {
                    case 0: continuousDependent = numbers; break;
                    case 1: categoricalDependent = numbers; break;
                    case 2: continuousPredictors = numbers; break;
                    case 3: categoricalPredictors = numbers; break;
                }
            }
        }

        public Array get_ContinuousDependentVariables() => (Array)continuousDependent ?? new int[0];
        public void set_ContinuousDependentVariables(object Array) => continuousDependent = Array;
        public Array get_CategoricalDependentVariables() => (Array)categoricalDependent ?? new int[0];
        public void set_CategoricalDependentVariables(object Array) => categoricalDependent = Array;
        public Array get_ContinuousPredictors() => (Array)continuousPredictors ?? new int[0];
        public void set_ContinuousPredictors(object Array) => continuousPredictors = Array;
        public Array get_CategoricalPredictors() => (Array)categoricalPredictors ?? new int[0];
        public void set_CategoricalPredictors(object Array) => categoricalPredictors = Array;
    }

    /// <summary>The open data miner workspaces; New makes one, Open reads one the stand-in saved.</summary>
    public class DataMinerDocsClass : DocumentsClass
    {
        public DataMinerDocsClass(_Application application) : base("DataMinerDocs", application)
        {
        }

        public override object New(object Parameter = null)
        {
            var dm = new DataMinerClass(Application, Parameter as string ?? "Workspace" + (Count + 1));
            documents.Add(dm);
            return dm;
        }

        public override object Open(string FileName, bool Visible = false)
        {
            var dm = DataMinerClass.Load(Application, FileName);
            documents.Add(dm);
            return dm;
        }

        /// <summary>A workspace of one analysis node that runs the DMI file, fed by a data source node marked as the input node.</summary>
        public DataMinerClass OpenDMI(string FileName)
        {
            var dm = (DataMinerClass)New(Path.GetFileNameWithoutExtension(FileName));
            var analysis = (DataMinerNodeClass)dm.CreateNode(DMNodeType.scDMAnalysisNode, FileName);
            analysis.Name = dm.Name;
            var input = (DataMinerNodeClass)dm.CreateNode(DMNodeType.scDMInputSpreadsheetNode, null);
            input.Name = "Input";
            input.AddChild(analysis);
            dm.InputNode = input;
            return dm;
        }
    }

    public partial class ApplicationClass
    {
        private DataMinerDocsClass dataMinerDocs;

        public StaDocuments DataMinerDocs => dataMinerDocs ?? (dataMinerDocs = new DataMinerDocsClass(this));
    }
}
