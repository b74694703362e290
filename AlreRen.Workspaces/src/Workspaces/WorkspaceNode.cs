/*
 * Provides an abstract base for STATISTICA Data Miner workspace utility nodes, implementing
 * IDMNode and leaving the operation, view model, identifiers and actual run to subclasses. Edit
 * and Execute each first create a WorkspaceEnvironmentSetter, which fills the internal Workspace,
 * WorkspaceNodeAdapter and STATISTICA fields from the host's node so subclass code can use them
 * during the call. Edit then builds the subclass's view model and shows it as a modal
 * Caliburn.Micro dialog owned by the host window. Execute passes the inputs and the results
 * collection to the abstract Execute overload. Many optional host members return fixed values or
 * throw a not-implemented COM error.
 */
using System;
using AlreRen.Common;
using STATISTICADataMiner;
using STATISTICA;
using System.Windows;
using Caliburn.Micro;
using System.Dynamic;

namespace AlreRen.Workspaces
{
    public abstract class WorkspaceNode : IDMNode
    {
        /// <summary>
        /// These three fields are null until the first Edit or Execute. The current setter's
        /// finalizer sets them back to null.
        /// </summary>
        internal IDMNodeHelper Workspace;
        internal DataMinerNode WorkspaceNodeAdapter;
        internal _Application STATISTICA;

        /// <summary>
        /// Holds the host context for one Edit or Execute call. The constructor writes that context
        /// into the owner, and the finalizer clears it again.
        /// </summary>
        internal class WorkspaceEnvironmentSetter
        {
            private WorkspaceNode _owner;

            public WorkspaceEnvironmentSetter(WorkspaceNode owner, IDMNodeHelper helper, DataMinerNode node)
            {
                _owner = owner;
                _owner.WorkspaceNodeAdapter = node;
                // The workspace is the adapter node's Parent cast to IDMNodeHelper. A parent of
                // any other type throws InvalidCastException here.
                _owner.Workspace = (IDMNodeHelper)_owner.WorkspaceNodeAdapter.Parent;
                _owner.STATISTICA = _owner.WorkspaceNodeAdapter.Application;
            }

            /// <summary>
            /// The identity check matters when a later Edit or Execute has replaced this setter.
            /// The replaced setter then leaves its successor's fields alone, and only the setter
            /// still referenced by the owner clears them.
            /// </summary>
            ~WorkspaceEnvironmentSetter()
            {
                if (_owner.environmentSetter != this)
                    return;
                _owner.Workspace = null;
                _owner.WorkspaceNodeAdapter = null;
                _owner.STATISTICA = null;
            }
        }

        private Bootstrapper bootstrapper;
        /// <summary>
        /// Keeps the latest setter so its finalizer can tell whether it is still current.
        /// </summary>
        private WorkspaceEnvironmentSetter environmentSetter;

        public WorkspaceNode()
        {
            // The bootstrapper is created per node before any Edit, which resolves IWindowManager
            // through IoC.
            bootstrapper = new MyBootstrapper();
        }

        public string ShortDescription
        {
            get { return null; }
        }

        public string LongDescription
        {
            get { return null; }
        }

        public DMNodeType NodeType
        {
            // The node registers as a utility node placed in the middle of a workspace flow.
            get { return DMNodeType.DM_NODE_UTIL; }
        }

        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.DM_NODE_MIDDLE; }
        }

        public abstract AnalyticOperation Operation { get; set; }

        public string Tooltip
        {
            get { return null; }
        }

        public void GetIcon(out DMIconType pType, out object pvIcon)
        {
            // Unsupported host calls throw COMException with HRESULT 0x80004001 (E_NOTIMPL), which
            // COM callers see as not implemented.
            throw new System.Runtime.InteropServices.COMException("Not implemented", unchecked((int)0x80004001));
        }

        public void Init(object v)
        {
        }

        public virtual bool RequiresInput(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            if (GetMaxNumberOfInputs(DataMiner, pThisNode) == 0)
                return false;
            return true;
        }

        public void OnCreate(bool IsNewNode, IDMNodeHelper pDataMiner, DataMinerNode pThisNode)
        {
        }

        public void PostLoad(IDMNodeHelper pDataMiner, DataMinerNode pThisNode)
        {
        }

        /// <summary>
        /// Gives the host the subclass's Operation as this node's parameters object.
        /// </summary>
        public object ParametersObject { get { return this.Operation; } }

        public void Edit(int hwndParent, IDMNodeHelper pDataMiner, DataMinerNode pThisNode, out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // The instance is kept on the node; its constructor sets the workspace,
            // adapter and application fields before the dialog opens.
            environmentSetter = new WorkspaceEnvironmentSetter(this, pDataMiner, pThisNode);
            // Both outputs start false so a cancelled dialog reports no change. Nothing in this
            // method ever sets bOutputDatasetChanged to true.
            bChangesMade = false;
            bOutputDatasetChanged = false;

            var viewModel = this.CreateViewModel();

            IWindowManager wm = IoC.Get<IWindowManager>();
            // ExpandoObject supplies a name-to-value set of window settings, which the window
            // manager receives together with the view model.
            dynamic settings = new ExpandoObject();
            settings.ResizeMode = ResizeMode.NoResize;
            settings.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            settings.ShowInTaskbar = false;
            // The host passes its window handle as an int. Wrapping it in IntPtr gives the owner
            // that CenterOwner positions the dialog over.
            settings.OwnerHwnd = new IntPtr(hwndParent);
            settings.HelpButton = true;

            // The ! applies to the nullable result before ??. A result of false becomes true and
            // returns early. A result of true becomes false, and null becomes null and then false,
            // so both fall through and set bChangesMade.
            if (!wm.ShowDialog(viewModel, null, settings) ?? false)
                return;
            bChangesMade = true;
        }

        public void Execute(IDMNodeHelper pDataMiner, DataMinerNode pThisNode, object InputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // Performs the same context setup as Edit, so the abstract Execute can read Workspace,
            // WorkspaceNodeAdapter and STATISTICA.
            environmentSetter = new WorkspaceEnvironmentSetter(this, pDataMiner, pThisNode);
            this.Execute(InputDescriptorArray, pResultsDocs, out ppOutputData);
        }

        public DMNodeCanConnectResult CanAddConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeAddConnectionType Type, DataMinerNode pOther)
        {
            throw new System.Runtime.InteropServices.COMException("Not implemented", unchecked((int)0x80004001));
        }

        public DMNodeCanConnectResult CanReplaceConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeReplaceConnectionType Type, DataMinerNode pOld, DataMinerNode pNew)
        {
            throw new System.Runtime.InteropServices.COMException("Not implemented", unchecked((int)0x80004001));
        }

        public void ClearCachedDataset(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
        }

        public int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            throw new System.Runtime.InteropServices.COMException("Not implemented", unchecked((int)0x80004001));
        }

        public InputDescriptor GetOutputDatasetStructure(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool pbIsComplete)
        {
            throw new System.Runtime.InteropServices.COMException("Not implemented", unchecked((int)0x80004001));
        }

        public int GetOutputDatasetUniqueValues(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            throw new System.Runtime.InteropServices.COMException("Not implemented", unchecked((int)0x80004001));
        }

        public string GetMacroCode(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            throw new System.Runtime.InteropServices.COMException("Not implemented", unchecked((int)0x80004001));
        }

        /// <summary>
        /// The node reports neither an output dataset nor an output query.
        /// </summary>
        public bool HasOutputDataset
        {
            get { return false; }
        }

        public void LoadXML(string xml)
        {
            throw new System.Runtime.InteropServices.COMException("Not implemented", unchecked((int)0x80004001));
        }

        public string SaveXML()
        {
            throw new System.Runtime.InteropServices.COMException("Not implemented", unchecked((int)0x80004001));
        }

        public virtual void Preload(IDMNodeHelper dataMiner, DataMinerNode thisNode)
        {
        }

        public void OnClose(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
        }

        public bool IsInDBNode()
        {
            return false;
        }

        public bool HasOutputQuery
        {
            get { return false; }
        }

        /// <summary>
        /// Edit calls this each time the dialog opens, so every edit gets a new view model.
        /// </summary>
        public abstract object CreateViewModel();

        public abstract string CLSID { get; }

        public abstract string Name { get; }

        /// <summary>
        /// Returns false for every language unless a subclass overrides it.
        /// </summary>
        public virtual bool get_CanGenerateCode(DMLanguage lang)
        {
            return false;
        }

        public virtual void GenerateCode(IDMNodeHelper dataMiner, DataMinerNode thisNode, DMLanguage lang, int flags, string nodeObjectName, out string nodeInitializationCode, out string code, out object supportFilesArray, out object referencesArray)
        {
            throw new System.Runtime.InteropServices.COMException("Not implemented", unchecked((int)0x80004001));
        }

        /// <summary>
        /// Does the node's actual work, using the host context already set by the public Execute.
        /// </summary>
        public abstract void Execute(Object InputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData);

        /// <summary>
        /// Reports by-group runs as supported unless a subclass overrides it.
        /// </summary>
        public virtual bool SupportsByGroup()
        {
            return true;
        }
    }
}
