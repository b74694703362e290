using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using STATISTICA;
using STATISTICADataMiner;
using Statistica.Scripting;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;

namespace GenericCodeNode
{
    /// <summary>
    /// The node the host creates (its CLSID is the export settings' default): it keeps the
    /// GCNViewModel, opens GCNView to edit it and runs the code tab's script through the script
    /// engine broker (GCModelDeployment, GCNViewModelHelper, GCNView, ExportNodeDialog's CLSID, the
    /// host's IDMNode calls).
    /// </summary>
    [ComVisible(true), Guid("c9e2a4fa-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class GCNModel : IGCNModel, IDMNode
    {
        private GCNViewModel m_ViewModel;
        private IDMNodeHelper m_DataMinerHelper;
        private DataMinerNode m_ThisNode;
        private IScriptEngine m_ScriptEngine;

        public GCNModel()
        {
            m_ViewModel = new GCNViewModel(this);
        }

        public IDMNodeHelper GetDataMinerHelper()
        {
            return m_DataMinerHelper;
        }

        public GCNViewModel ViewModel
        {
            get { return m_ViewModel; }
        }

        private OptionsPageData Options
        {
            get { return m_ViewModel.NodeData.Tabs.OfType<OptionsPageData>().FirstOrDefault(); }
        }

        #region running the script
        /// <summary>
        /// Runs the code tab's script (or script file) on the engine of its language, with the
        /// globals the engines read: the parameters tab's values as NodeParameters, the input
        /// descriptors, the results collection and the node as Host. Returns the document the
        /// script left for downstream nodes.
        /// </summary>
        public static object RunScript(IScriptEngine engine, CodePageData codePage, ParametersPageData parametersPage, object application, object host, object inputs, StaDocCollection results)
        {
            Dictionary<string, object> nodeParameters = new Dictionary<string, object>();
            if (parametersPage != null && parametersPage.Parameters != null)
            {
                foreach (KeyValuePair<string, object> pair in parametersPage.Parameters.FieldValues)
                {
                    nodeParameters[pair.Key] = pair.Value;
                }
            }

            engine.Globals["Application"] = application;
            engine.Globals["InputContainer"] = inputs ?? new object[0];
            engine.Globals["OutputContainer"] = results;
            engine.Globals["DownstreamDocument"] = null;
            engine.Globals["NodeParameters"] = nodeParameters;
            engine.Globals["Host"] = host;
            engine.Globals["ScriptLanguage"] = engine.Name;

            engine.Execute(GCNViewModelHelper.GetScriptCode(codePage));

            return engine.Globals["DownstreamDocument"];
        }

        /// <summary>
        /// The engine for the code tab's language, made once and kept for the node's life (so an
        /// engine with sessions keeps them between runs); a change of language makes a new one.
        /// </summary>
        public static IScriptEngine GetEngine(IScriptEngine current, CodePageData codePage, object host)
        {
            if (current != null && current.Name == codePage.ScriptLanguage)
            {
                return current;
            }
            IScriptEngine engine = new ScriptEngineBroker(host).GetEngine(codePage.ScriptLanguage);
            if (engine == null)
            {
                throw new COMException(string.Format(GCNResources.UnsupportedLanguageMessage1, codePage.ScriptLanguage));
            }
            return engine;
        }

        public void Execute(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object InputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            m_DataMinerHelper = DataMiner;
            m_ThisNode = pThisNode;
            if (!m_ViewModel.ParametersAreValid)
            {
                throw new COMException(GCNResources.InvalidParameterValuesPrompt);
            }

            // Passwords are kept encrypted in the node; the script gets them from a decrypted copy.
            GCNViewModel runViewModel = m_ViewModel;
            if (GCNViewModelHelper.HasPasswords(m_ViewModel))
            {
                runViewModel = (GCNViewModel)m_ViewModel.CreateCopy();
                GCNViewModelHelper.DecryptPasswords(runViewModel, DataMiner);
            }

            CodePageData codePage = GCNViewModelHelper.GetCodePageData(runViewModel);
            m_ScriptEngine = GetEngine(m_ScriptEngine, codePage, pThisNode);
            object downstream = RunScript(m_ScriptEngine, codePage, GCNViewModelHelper.GetParametersPageData(runViewModel),
                pThisNode.Parent.Application, pThisNode, InputDescriptorArray, pResultsDocs);

            ppOutputData = HasOutputDataset ? downstream as InputDescriptor : null;
        }
        #endregion

        #region IDMNode
        public void Init(object v)
        {
        }

        public void OnCreate(bool IsNewNode, IDMNodeHelper pDataMiner, DataMinerNode pThisNode)
        {
            m_DataMinerHelper = pDataMiner;
            m_ThisNode = pThisNode;
        }

        public void PostLoad(IDMNodeHelper pDataMiner, DataMinerNode pThisNode)
        {
            m_DataMinerHelper = pDataMiner;
            m_ThisNode = pThisNode;
        }

        public void OnClose(IDMNodeHelper pDataMiner, DataMinerNode pThisNode)
        {
            (m_ScriptEngine as IEngineEvents)?.OnClose(pDataMiner, pThisNode);
            m_ScriptEngine = null;
        }

        public string Name
        {
            get { return (string)m_ViewModel.NodeData.GetExportSettings()["propNodeName"]; }
        }

        public string ShortDescription
        {
            get { return (string)m_ViewModel.NodeData.GetExportSettings()["propShortDesc"]; }
        }

        public string LongDescription
        {
            get { return (string)m_ViewModel.NodeData.GetExportSettings()["propLongDesc"]; }
        }

        public string Tooltip
        {
            get { return ShortDescription; }
        }

        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        public DMNodeType NodeType
        {
            get { return DMNodeType.scDMAnalysisNode2; }
        }

        public string CLSID
        {
            get { return "{c9e2a4fa-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// The options tab's icon id, as a command id.
        /// </summary>
        public void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeCommandId;
            pvIcon = Options != null ? Options.IconId : 0;
        }

        public bool HasOutputDataset
        {
            get { return Options != null && Options.HasOutputDataset; }
        }

        public bool HasOutputQuery
        {
            get { return false; }
        }

        public bool RequiresInput(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return Options == null || Options.RequiresInput;
        }

        public int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return Options != null ? Options.MaxNumberOfInputs : 1;
        }

        public DMNodeCanConnectResult CanAddConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeAddConnectionType Type, DataMinerNode pOther)
        {
            return DMNodeCanConnectResult.scDMYes;
        }

        public DMNodeCanConnectResult CanReplaceConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeReplaceConnectionType Type, DataMinerNode pOld, DataMinerNode pNew)
        {
            return DMNodeCanConnectResult.scDMYes;
        }

        public void ClearCachedDataset(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
        }

        public InputDescriptor GetOutputDatasetStructure(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool pbIsComplete)
        {
            // The structure is known only after the script has run.
            pbIsComplete = false;
            return null;
        }

        public int GetOutputDatasetUniqueValues(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Edits a copy of the view model in GCNView; OK keeps the copy.
        /// </summary>
        public void Edit(int hwndParent, IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            m_DataMinerHelper = DataMiner;
            m_ThisNode = pThisNode;

            GCNViewModel editViewModel = (GCNViewModel)m_ViewModel.CreateCopy();
            editViewModel.WireCommands(this);

            GCNView view = new GCNView();
            view.DataContext = editViewModel;
            view.EditInCodeMode = EditInCodeMode;
            new WindowInteropHelper(view).Owner = new IntPtr(hwndParent);
            view.AddContent(editViewModel.NodeData);

            bChangesMade = view.ShowDialog() == true;
            if (bChangesMade)
            {
                m_ViewModel = editViewModel;
            }
            bOutputDatasetChanged = bChangesMade;
        }

        public object ParametersObject
        {
            get { return m_ViewModel; }
        }

        public string SaveXML()
        {
            return m_ViewModel.SaveXML();
        }

        public void LoadXML(string xml)
        {
            m_ViewModel.LoadXML(xml, typeof(GCNViewModel));
        }

        public string GetMacroCode(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return string.Empty;
        }

        public void Preload(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
        }

        public bool IsInDBNode()
        {
            return false;
        }

        public bool this[DMLanguage lang]
        {
            get { return false; }
        }

        public void GenerateCode(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMLanguage lang, int flags, string nodeObjectName, out string nodeObjectInitializationCode, out string Code, out object supportFilesArray, out object ReferencesArray)
        {
            throw new NotSupportedException();
        }

        public bool SupportsByGroup()
        {
            return false;
        }
        #endregion

        #region IGCNModel
        public bool EditInCodeMode { get; set; }

        public void OKButtonClickedCommandMethod(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The host's variable selection dialog on the node's input; with several inputs the user
        /// first picks the dataset. Returns the selection, or the current one when cancelled.
        /// </summary>
        public object VariableSelectionHelperMethod(object oCurrentVarSelection, string sVarSelectionTitle, string sVarSelectionCaption, int minVarCount, int maxVarCount, int measureType, object owner)
        {
            int inputCount = m_DataMinerHelper != null && m_ThisNode != null ? m_DataMinerHelper.GetInputDataSourceCount(m_ThisNode) : 0;
            if (inputCount <= 0)
            {
                MessageBox(GCNResources.NoInputDataForVariableSelectionPrompt);
                return oCurrentVarSelection;
            }

            int inputId = 0;
            if (inputCount > 1)
            {
                List<string> names = Enumerable.Range(0, inputCount).Select(i => m_DataMinerHelper.GetDataSourceParent(m_ThisNode, i).Name).ToList();
                DatasetSelectionDialog dialog = new DatasetSelectionDialog(names);
                dialog.Owner = owner as System.Windows.Window;
                if (dialog.ShowDialog() != true)
                {
                    return oCurrentVarSelection;
                }
                inputId = dialog.SelectedDataset;
            }

            bool bComplete;
            InputSpreadsheet spreadsheet = m_DataMinerHelper.GetInputDatasetStructure2(m_ThisNode, inputId, out bComplete);
            if (spreadsheet == null)
            {
                MessageBox(GCNResources.VariableSelectionProcessAbortedPrompt);
                return oCurrentVarSelection;
            }

            IntPtr hwnd = owner is System.Windows.Window ? new WindowInteropHelper((System.Windows.Window)owner).Handle : IntPtr.Zero;
            object selection = oCurrentVarSelection ?? string.Empty;
            if (m_DataMinerHelper.VarSelDialog1(m_ThisNode, inputId, (int)hwnd, 16384, null, sVarSelectionTitle, sVarSelectionCaption,
                measureType, minVarCount, maxVarCount > 0 ? maxVarCount : spreadsheet.NumberOfVariables, ref selection))
            {
                return selection;
            }
            return oCurrentVarSelection;
        }

        /// <summary>
        /// The host's enterprise object selection; the chosen path carries the ENTERPRISE: prefix
        /// that the code tab reads script files from the repository by.
        /// </summary>
        public object EnterpriseObjectSelectionHelperMethod(object oCurrObj, string sCaption, int iTypes, int iFlags, out bool bSelectionOK)
        {
            const string kstrEnterprisePrefix = "ENTERPRISE:";
            string path = oCurrObj as string ?? string.Empty;
            if (path.ToUpper().StartsWith(kstrEnterprisePrefix))
            {
                path = path.Substring(kstrEnterprisePrefix.Length);
            }
            bSelectionOK = m_DataMinerHelper != null && m_DataMinerHelper.SelectEnterpriseObject(m_ThisNode, 0, sCaption, iTypes, iFlags, string.Empty, ref path);
            return bSelectionOK ? kstrEnterprisePrefix + path : oCurrObj;
        }
        #endregion

        #region IModel
        public string NodeName
        {
            get { return m_ThisNode != null ? m_ThisNode.Name : Name; }
            set { if (m_ThisNode != null) m_ThisNode.Name = value; }
        }

        public string Description
        {
            get { return LongDescription; }
        }

        public long NumberOfCasesInInput
        {
            get { throw new NotSupportedException(); }
        }

        public long NumberOfColumnsInInput
        {
            get { throw new NotSupportedException(); }
        }

        public void MessageBox(string message)
        {
            System.Windows.MessageBox.Show(message);
        }

        public void SetWindowIcon(IntPtr intPtr)
        {
        }

        public bool NodeSupportByGroup(object val, ViewModelEventArgs viewModelEventArgs)
        {
            return false;
        }

        public bool IsByGroupForNodeOn(object sender, ViewModelEventArgs e)
        {
            return false;
        }

        public bool event_ByGroupButton(object val, ViewModelEventArgs viewModelEventArgs)
        {
            return false;
        }

        // The rest of IModel serves the analysis nodes' dialogs (case selection, weights, codes,
        // defaults, macros), which GCNView does not show.
        public bool CheckAndDeleteNodeSpecifications(ViewModelMainBase parameter, bool bDeleteSpecsBasedOnData) { throw new NotSupportedException(); }
        public AlreRen.DataMinerNodes.ViewModel.SelectionCondition SelectionConditionForNode(object sender, ViewModelEventArgs e, out bool bPrevious) { throw new NotSupportedException(); }
        public Weight WeightForNode(object sender, ViewModelEventArgs e) { throw new NotSupportedException(); }
        public object GetInformation(ModelInformationType infotype, object arguments) { throw new NotSupportedException(); }
        public string[] GetUniqueVariableCode(string VariableName) { throw new NotSupportedException(); }
        public int[] MacrostringtoIntArray(string VariableName) { throw new NotSupportedException(); }
        public string[] FirstVariableCaselist() { throw new NotSupportedException(); }
        public string FirstVariableCase() { throw new NotSupportedException(); }
        public bool ValidateVariableList(int datasetIndex, string varList) { throw new NotSupportedException(); }
        public void event_DependentCodesSelection(object val, ViewModelEventArgs viewModelEventArgs) { throw new NotSupportedException(); }
        public void event_PredictorCodesSelection(object val, ViewModelEventArgs viewModelEventArgs) { throw new NotSupportedException(); }
        public void event_SelectVariables(object val, ViewModelEventArgs viewModelEventArgs) { throw new NotSupportedException(); }
        public string NormalizeMisclassificationCostStr(string variable, string codeStr, string userDefinedMisclassificationCost, bool switchRowCol) { throw new NotSupportedException(); }
        public void event_GetMisclassificationCost(object val, ViewModelEventArgs viewModelEventArgs) { throw new NotSupportedException(); }
        public void event_GetPriorProbabilities(object val, ViewModelEventArgs viewModelEventArgs) { throw new NotSupportedException(); }
        public void event_GetTestSample(object val, ViewModelEventArgs eventargs) { throw new NotSupportedException(); }
        public void Event_WeightOk(object val, ViewModelEventArgs viewModelEventArgs) { throw new NotSupportedException(); }
        public void Event_WeightCancel(object val, ViewModelEventArgs viewModelEventArgs) { throw new NotSupportedException(); }
        public void Event_WeightVariableSelection(object val, ViewModelEventArgs viewModelEventArgs) { throw new NotSupportedException(); }
        public void event_SetAsDefaultButtonClicked(object val, ViewModelEventArgs viewModelEventArgs) { throw new NotSupportedException(); }
        public void event_GetDefaultButtonClicked(object val, ViewModelEventArgs viewModelEventArgs) { throw new NotSupportedException(); }
        public void event_CaseSelectionConditionButton(object val, ViewModelEventArgs viewModelEventArgs) { throw new NotSupportedException(); }
        public void event_CaseWeightButton(object val, ViewModelEventArgs viewModelEventArgs) { throw new NotSupportedException(); }
        public void event_CreateMacroButtonClick(object val, ViewModelEventArgs viewModelEventArgs) { throw new NotSupportedException(); }
        #endregion
    }
}
