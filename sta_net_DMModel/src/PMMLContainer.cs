/*
 * Implements a Data Miner analysis node that holds a PMML model and offers it to connected nodes
 * that consume models. The model is either an embedded copy or a link to a file or to an
 * enterprise monitor object. Init reads the PMML and options from a dictionary package and can
 * push the model to the enterprise first when it differs. GetPMML resolves the current text from
 * the copy, the file or the enterprise, based on the node's flag and save option. UI handlers load
 * files, pick enterprise objects, relink to the source and deploy to the enterprise or an SBDA
 * server. The model settings live in the Parameters view model, which Edit replaces with a
 * confirmed copy.
 */
using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Xml.Serialization;

using STATISTICADataMiner;
using AlreRen.STATISTICA.NET.Include.Support;
using SPCLib;
using AlreRen.DataMinerNodes.ViewModel;
using DICTIONARYLib;

using ErrorMessages = AlreRen.DataMinerNodes.Model.Support.ErrorMessages;
using Microsoft.Win32;
using System.Windows.Interop;
using TalreRix;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.Model.Nodes;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// COM-visible node class. The Guid attribute holds the same value that the CLSID property
    /// returns as a string, so keep the two in step.
    /// </summary>
    [Guid("c9e2a0e2-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PMMLContainer : DataMinerModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.IPMMLModel, STATISTICADataMiner.IProvideModel, IModelForModelComparison, IModelComparisonFunctionBase
    {
        #region Protected Members

        /// <summary>
        /// Typed view of the base _Parameters field. The getter casts through object, so null
        /// passes through but a value of another type throws InvalidCastException when read.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer Parameters
        {
            get
            {
                return (AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer)(object)this._Parameters;
            }

            set { this._Parameters = value; }
        }

        /// <summary>
        /// Builds a new default view model on every read, so each caller gets a separate instance.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer(); }
        }

        /// <summary>
        /// Loads node state from a dictionary package. A null vIn leaves everything unchanged.
        /// Otherwise the PMML text, node name and model name are read by keyword and applied to
        /// Parameters. An enterprise update may run first, but only when the update flag is "True",
        /// the node is linked (SaveOption Link) with an enterprise path, the compare flag is also
        /// "True" and the enterprise copy differs.
        /// </summary>
        public override void Init(object vIn)
        {
            object pvarPackage = vIn;
            object variableNameAndValue = null;

            if (pvarPackage != null)
            {
                // Stays null unless the enterprise comparison runs. Whether it is null later
                // decides whether the enterprise path is written back.
                bool? bUpdateToEnterprise = null;
                _Dictionary dictionary = (_Dictionary)pvarPackage;
                variableNameAndValue = PMMLKeyword;
                // oPMML is later cast to string, so a non-string value under this keyword throws
                // at that cast.
                object oPMML = dictionary.Get(ref variableNameAndValue, ref variableNameAndValue);
                // Check to see  to update the model on the entrprise
                variableNameAndValue = UpdateToEnterpriseKeyword;
                object objUpdateToEnterprise = dictionary.Get(ref variableNameAndValue, ref variableNameAndValue);
                object patharg = null;
                // Captures the linked path before any update. It is passed by ref to
                // UpdateModelInEnterprise and reassigned to EnterprisePath at the end.
                patharg = Parameters.PmmlNodeObject.m_EnterprisePath;
                if (objUpdateToEnterprise != null && objUpdateToEnterprise is string)
                {
                    // bool.TrueString is "True", and CompareTo must return 0. A value such as "1"
                    // or "yes" therefore does not enable the update.
                    if (bool.TrueString.CompareTo(objUpdateToEnterprise) == 0)
                    {
                        if (Parameters != null && Parameters.PmmlNodeObject != null && Parameters.PmmlNodeObject.m_EnterprisePath != null && Parameters.PmmlNodeObject.SaveOption == PMMLContainerSaveOptions.Link)
                        {
                            // Check if we should compare models
                            variableNameAndValue = CompareToEnterpriseModelKeyword;
                            objUpdateToEnterprise = dictionary.Get(ref variableNameAndValue, ref variableNameAndValue);
                            string enterprisePMML = null;
                            if (objUpdateToEnterprise != null && objUpdateToEnterprise is string)
                            {
                                if (bool.TrueString.CompareTo(objUpdateToEnterprise) == 0)
                                {
                                    string error;
                                    error = null;
                                    // True when no application object is available or the
                                    // enterprise text differs ignoring whitespace. False when they
                                    // match or the enterprise model cannot be read. The fetched
                                    // text and error are not used further here.
                                    bUpdateToEnterprise = GetEnterprisePMMLIfDifferent(Parameters, oPMML as string, ref enterprisePMML, ref error);
                                }
                            }
                            // Ok, we must update to the enterprise
                            if (bUpdateToEnterprise == true)
                            {
                                variableNameAndValue = AuditLogKeyword;
                                object auditLog = dictionary.Get(ref variableNameAndValue, ref variableNameAndValue);
                                variableNameAndValue = SDMSCommentKeyword;
                                object sdmsComment = dictionary.Get(ref variableNameAndValue, ref variableNameAndValue);
                                // A non-zero status aborts Init with an exception before the node
                                // name, model name or PMML are applied.
                                int val = Funcs.UpdateModelInEnterprise(ref patharg, ref oPMML, ref auditLog, ref sdmsComment, 0);
                                if (val != 0)
                                {
                                    throw new System.Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_PMMLCONTAINER_UpdateToEnterpriseFailed);
                                }
                            }
                        }
                    }
                }


                variableNameAndValue = NODENameKeyword;
                // Direct casts: a missing entry yields null, and a non-string value throws
                // InvalidCastException.
                Parameters.NodeName = (string)dictionary.Get(ref variableNameAndValue, ref variableNameAndValue);
                variableNameAndValue = ModelNameKeyword;
                Parameters.Name = (string)dictionary.Get(ref variableNameAndValue, ref variableNameAndValue);

                // The incoming PMML is applied whether or not the enterprise was updated.
                Parameters.PMMLModify((string)oPMML);
                // Only when the comparison ran (bUpdateToEnterprise is true or false) is the path
                // captured before PMMLModify assigned back to EnterprisePath.
                if (bUpdateToEnterprise != null && patharg != null)
                {
                    Parameters.EnterprisePath = (string)patharg;
                }
            }
        }

        /// <summary>
        /// Reports whether two PMML texts differ once all whitespace is ignored. Example:
        /// "&lt;a&gt; 1&lt;/a&gt;" and "&lt;a&gt;1&lt;/a&gt;" fail the exact comparison, then both
        /// become "&lt;a&gt;1&lt;/a&gt;", so the result is false. The exact comparison calls into
        /// dest. A null source is met only after that and throws the no-PMML error.
        /// </summary>
        private bool PMMLIsDifferent(string source, string dest)
        {
            if (dest.CompareTo(source) == 0)
                return false;
            if (source == null)
                throw new System.Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_PMML_CONTAINER_NOPMML);

            // \s removes spaces, tabs and line breaks everywhere, including inside attribute
            // values and text content. Texts that differ only there count as equal.
            string destTrimmed = Regex.Replace(dest, @"\s", "");
            string sourceTrimmed = Regex.Replace(source, @"\s", "");
            if (destTrimmed.CompareTo(sourceTrimmed) == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Fetches the linked enterprise PMML into enterprisepmml and compares it with spmml.
        /// Returns true when no application object can be obtained, so the model counts as
        /// different. Returns false when the enterprise model cannot be read. Otherwise returns the
        /// whitespace-insensitive comparison result.
        /// </summary>
        private bool GetEnterprisePMMLIfDifferent(AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer param, string spmml, ref string enterprisepmml, ref string error)
        {
            // Get the enterprise PMML
            object app = null;
            SupportFunctions.GetApplicationForDotNet(ref app);
            if (app != null)
            {
                enterprisepmml = GetEnterprisePMML(param, app, ref error);
                if (enterprisepmml == null)
                {
                    // When GetEnterprisePMML reported an error, it is replaced by the not-found
                    // message naming the enterprise path.
                    if (error != null)
                        error = string.Format(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_PMMLContainer_LinkOption_NotFound, param.PmmlNodeObject.m_EnterprisePath);
                    return false; // "No model found on the enterprise.";
                }
                return PMMLIsDifferent(spmml, enterprisepmml);
            }
            return true;
        }
        /// <summary>
        /// Reads the linked file at FilePathActual into code and compares it with spmml. An empty
        /// path returns true without reading anything. A missing file sets error to the not-found
        /// message and also returns true, so callers check error before using the result.
        /// </summary>
        private bool GetLocalPMMLIfDifferent(AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer param, string spmml, ref string code, ref string error)
        {
            string actualfilepath = param.FilePathActual;
            if (actualfilepath.Length > 0)
            {
                if (File.Exists(actualfilepath))
                {
                    // Reads with code page 1252 by default. The true flag lets a byte-order mark
                    // at the start of the file select another encoding.
                    StreamReader sr = new StreamReader(actualfilepath, System.Text.Encoding.GetEncoding(1252), true);
                    code = sr.ReadToEnd();
                    sr.Close();
                    return PMMLIsDifferent(spmml, code);
                }
                else
                    error = string.Format(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_PMMLContainer_LinkOption_NotFound, actualfilepath);
            }
            return true;
        }

        /// <summary>
        /// Refreshes the node's PMML from its link, which is a file or the enterprise depending on
        /// Flag, after asking the user. Returns false when fetching set an error or the user
        /// answers No. Returns true otherwise: when the texts match, when there is neither an owner
        /// window nor HWNDParent, or after relinking.
        /// </summary>
        public bool LinkModel(object sender, EventArgs e)
        {
            Window win = null;
            // A sender that is not a FrameworkElement makes the cast throw. The exception is
            // swallowed and win stays null.
            try
            {
                if (sender != null)
                    win = FindParent<Window>((FrameworkElement)sender);
            }
            catch (System.Exception exTemp1) { }
            AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer param = (AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer)((ViewModelEventArgs)e).Parameters;

            string linkedSPMML = null;
            string error = null;
            bool bDif = false;
            // Both helpers put the source text into linkedSPMML for use once the user confirms.
            if (param.PmmlNodeObject.Flag == PMMLContainerFlag.File)
                bDif = GetLocalPMMLIfDifferent(param, param.PmmlNodeObject.m_Pmml.Pmml, ref linkedSPMML, ref error);
            else
                bDif = GetEnterprisePMMLIfDifferent(param, param.PmmlNodeObject.m_Pmml.Pmml, ref linkedSPMML, ref error);

            // Error getting the enterprise model?
            if (error != null)
            {
                ModelBase.ShowErrorMessage(error);
                return false;
            }
            // If it is different ask the user to link it
            if (win != null || HWNDParent != 0)
            {
                if (bDif == true)
                {
                    // ShowErrorMessage serves here as a Yes/No prompt. Only an explicit No cancels
                    // the relink.
                    if (ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.PMMLCONTAINER_LinkEnterpriseModel, MessageBoxButton.YesNo) == MessageBoxResult.No)
                        return false;

                    if (param.PmmlNodeObject.Flag == PMMLContainerFlag.File)
                    {
                        param.PMML = linkedSPMML;
                    }
                    else
                    {
                        // The path is saved before PMML is assigned and put back afterwards. The
                        // node then keeps the same enterprise link whatever the PMML setter does
                        // to EnterprisePath.
                        string enterpriseEditToken = param.EnterprisePath;
                        param.PMML = linkedSPMML;
                        param.EnterprisePath = enterpriseEditToken;
                    }
                }
            }
            return true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Same GUID as the class attribute, in braced form.
        /// </summary>
        public string CLSID
        {
            get
            {
                return "{c9e2a0e2-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// Long description is used as a tooltip for the node in Data Miner. 
        /// </summary>
        public override string LongDescription
        {
            get
            {
                return AlreRen.DataMinerNodes.Model.Support.Resource.ID_PMML_LONGDESCRIPTION;
            }
        }

        /// <summary>
        /// Name of the node.
        /// </summary>
        public override string Name
        {
            get
            {
                // When the base has no name, falls back to the view model's NodeName. Without
                // Parameters it returns an empty string.
                if (base.Name == null)
                    return (Parameters != null) ? Parameters.NodeName : string.Empty;
                return base.Name;
            }
        }

        /// <summary>
        /// The path of the selected file. 
        /// </summary>
        public string FilePath
        {
            get
            {
                return (Parameters == null) ? string.Empty : Parameters.DisplayPath;
            }
        }


        public override DMNodeType NodeType
        {
            get
            {
                return DMNodeType.scDMAnalysisNode;
            }
        }

        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        /// <summary>
        /// Short description of the node.
        /// </summary>
        public override string ShortDescription
        {
            get
            {
                // Shows the model name once Parameters exists. Before that it shows the long
                // description resource.
                return (Parameters == null) ? AlreRen.DataMinerNodes.Model.Support.Resource.ID_PMML_LONGDESCRIPTION : Parameters.Name;
            }
        }

        /// <summary>
        /// Set if the node has an output dataset.
        /// </summary>
        public override bool HasOutputDataset
        {
            get
            {
                // ExecuteModelBase never produces output data, so the node reports no output
                // dataset.
                return false;
            }
        }

        protected override bool CheckForInputDescriptorOnEdit
        {
            get
            {
                // Editing does not require an input descriptor, consistent with RequiresInput
                // returning false.
                return false;
            }
        }

        #endregion

        #region Data Miner COM functions

        public override bool RequiresInput(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return false;
        }

        /// <summary>
        /// Only parent connections are evaluated; every other type gets scDMNo. A null pOther is
        /// accepted. A real node is accepted only when its IDMNode implements IConsumeModel and
        /// CanConsumeModel agrees to take a PMML model, given Parameters.
        /// </summary>
        public override DMNodeCanConnectResult CanAddConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeAddConnectionType Type, DataMinerNode pOther)
        {
            DMNodeCanConnectResult vRes = DMNodeCanConnectResult.scDMNo;
            if (Type == DMNodeAddConnectionType.scDMAddParent)
            {
                if (pOther == null)
                    vRes = DMNodeCanConnectResult.scDMYes;
                else
                {
                    IDMNode dmNode = null;
                    dmNode = DataMiner.GetDMNode(pOther);
                    IConsumeModel vModelConsumer = null;
                    if (dmNode is IConsumeModel)
                        vModelConsumer = dmNode as IConsumeModel;
                    if (vModelConsumer != null && vModelConsumer.CanConsumeModel(DataMiner, pOther, DMModelType.scDMModelTypePMML, Parameters))
                        vRes = DMNodeCanConnectResult.scDMYes;
                }
            }

            return vRes;
        }

        public override DMNodeCanConnectResult CanReplaceConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeReplaceConnectionType Type, DataMinerNode pOld, DataMinerNode pNew)
        {
            // Maps a replacement onto an add. Replacing a parent is checked as adding pNew as
            // parent. Any other type is checked as adding a child, which CanAddConnection always
            // refuses.
            return CanAddConnection(DataMiner, pThisNode, Type == DMNodeReplaceConnectionType.scDMReplaceParent ? DMNodeAddConnectionType.scDMAddParent : DMNodeAddConnectionType.scDMAddChild, pNew);
        }
        /// <summary>
        /// Empty: the node keeps no output dataset (HasOutputDataset is false).
        /// </summary>
        public override void ClearCachedDataset(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
        }

        /// <summary>
        /// Lets the user pick a PMML file. Only a confirmed choice sets FilePath and calls
        /// UpdateFilePaths with the workspace folder. That folder is null when the workspace name
        /// is not a rooted path.
        /// </summary>
        public void LoadPMML(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer param = (AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer)((ViewModelEventArgs)e).Parameters;
            // Get the name of the file
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = ".xml";

            dlg.Filter = AlreRen.DataMinerNodes.Model.Support.Resource.ID_PMML_File_PMML_Filter;
            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                param.FilePath = dlg.FileName;
                param.PmmlNodeObject.UpdateFilePaths(GetWorkspacePath());
            }
        }

        /// <summary>
        /// Resolves the Data Miner workspace. It uses the stored helper when present, which gives
        /// null if that helper is not a _DataMiner. Otherwise it uses the parent of this node's
        /// DataMinerNode, or null when no node is found.
        /// </summary>
        protected STATISTICADataMiner._DataMiner SafeDataMinerHelper
        {
            get
            {
                if (DataMinerHelper != null)
                    return DataMinerHelper as STATISTICADataMiner._DataMiner;
                DataMinerNode dmNode = SupportFunctions.GetDataMinerNode(this);
                if (dmNode == null)
                    return null;

                return dmNode.Parent;
            }
        }
        /// <summary>
        /// Directory of the workspace file. Example: a FullName of C:\Work\flow.dmw gives C:\Work.
        /// A bare name such as flow.dmw is not rooted and gives null.
        /// </summary>
        public string GetWorkspacePath()
        {
            STATISTICADataMiner._DataMiner helper = SafeDataMinerHelper;
            return (helper != null && System.IO.Path.IsPathRooted(helper.FullName)) ? System.IO.Path.GetDirectoryName(helper.FullName) : null;
        }
        /// <summary>
        /// Opens the enterprise object picker, owned by the dialog's window. When the user confirms
        /// a selection, the returned path is stored in EnterprisePath. Without a DataMinerHelper
        /// the method returns at once.
        /// </summary>
        public void EnterprisePMML(object sender, EventArgs e)
        {
            if (DataMinerHelper == null)
                return;
            Window win = FindParent<Window>((FrameworkElement)sender);
            // A handle of 0 is passed when no owning window is found.
            int hwND = 0;
            if (win != null)
            {
                WindowInteropHelper helper = new WindowInteropHelper(win);
                hwND = helper.Handle.ToInt32();
            }
            string monitorpath = "";
            if (DataMinerHelper.SelectEnterpriseObject(this.ThisNodePtr, hwND, AlreRen.DataMinerNodes.Model.Support.Resource.ID_PMML_Enterprise_PMMLSelect_Title, 4, 786434, null, ref monitorpath))
            {
                AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer param = (AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer)((ViewModelEventArgs)e).Parameters;
                param.EnterprisePath = monitorpath;
            }
        }
        /// <summary>
        /// Resolves the node's PMML text. Embedded PMML (Flag PMML) returns the stored text. A Copy
        /// save option does the same unless bForceGetCopyFromSource is set. Otherwise File reads
        /// m_FilePath and Enterprise fetches from the server. Failures return null with error set,
        /// prefixed with the node name when pThisNode is given. A null m_FilePath or
        /// m_EnterprisePath, or any other flag, returns null with error left null.
        /// </summary>
        internal static string GetPMML(IDMNodeHelper pDataMiner, DataMinerNode pThisNode, AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer PMMLparam, string workspacePath, out string error, bool bForceGetCopyFromSource = false)
        {
            error = null;
            string nodeError = (pThisNode != null ? pThisNode.Name + ": " : "");
            // Get the PMML from the current properties - could be linked or an actual copy
            if ((PMMLparam.PmmlNodeObject.Flag == PMMLContainerFlag.PMML) || (PMMLparam.SaveOption == PMMLContainerSaveOptions.Copy && !bForceGetCopyFromSource))
            {
                if (PMMLparam.PmmlNodeObject.m_Pmml.Pmml == null)
                {
                    error = nodeError + AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_PMMLCONTAINER_NoPmmlFound;
                    return null;
                }
                return PMMLparam.PmmlNodeObject.m_Pmml.Pmml;
            }
            // Load the PMML from the linked path
            else
            {
                if (PMMLparam.PmmlNodeObject.Flag == PMMLContainerFlag.File)
                {
                    // m_FilePath is read only after UpdateFilePaths has been given the workspace
                    // folder.
                    PMMLparam.PmmlNodeObject.UpdateFilePaths(workspacePath);
                    string strFilePath = PMMLparam.PmmlNodeObject.m_FilePath;
                    if (strFilePath != null)
                    {
                        if (File.Exists(strFilePath))
                        {
                            // Same encoding rule as GetLocalPMMLIfDifferent: code page 1252 unless
                            // a byte-order mark says otherwise.
                            StreamReader sr = new StreamReader(strFilePath, System.Text.Encoding.GetEncoding(1252), true);
                            return sr.ReadToEnd();
                        }
                        else
                            error = nodeError + string.Format(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_PMMLContainer_FileDoesNotExist, strFilePath);
                    }
                }
                else if (PMMLparam.PmmlNodeObject.Flag == PMMLContainerFlag.Enterprise)
                {
                    if (PMMLparam.PmmlNodeObject.m_EnterprisePath != null)
                    {
                        // Get the enterprise PMML
                        object app = null;
                        // Prefers the node's own application object. Without a node, the
                        // application is looked up through SupportFunctions.
                        if (pThisNode != null)
                            app = pThisNode.Application;
                        else
                            SupportFunctions.GetApplicationForDotNet(ref app);

                        string result = GetEnterprisePMML(PMMLparam, app, ref error);
                        if (result != null)
                            return result;
                        else
                            error = nodeError + error;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the linked enterprise monitor's ExtraData as PMML. It needs a STATISTICA
        /// application to supply an SPC connection object. A new CssSPCClass reconnects with that
        /// session and connection string and is handed to ObjectManager, which looks the monitor up
        /// by m_EnterprisePath. Failures return null with error set: a cannot-connect or not-found
        /// message for exceptions, otherwise a generic cannot-get message.
        /// </summary>
        private static string GetEnterprisePMML(AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer PMMLparam, object pApp, ref string error)
        {
            if (pApp != null && pApp is global::STATISTICA._Application)
            {
                ObjectManager manager = new ObjectManager();
                CssSPC pSPC = null;
                try
                {
                    // If obtaining the connection object throws, the method returns the
                    // cannot-connect error at once.
                    pSPC = ((global::STATISTICA._Application)pApp).get_Parm2Ex(2039) as CssSPC;
                }
                catch (System.Exception e)
                {
                    pSPC = null;
                    error = AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_PMMLContainer_CannotConnectToEnterprise;
                    return null;
                }
                if (pSPC != null)
                {
                    try
                    {
                        int lspcSession = pSPC.SPCGetSession();
                        string sConnectionString = pSPC.SPCGetConnectionString();
                        // The new instance reuses the current session and connection string, so
                        // ObjectManager works through its own connection object.
                        pSPC = new CssSPCClass();
                        pSPC.SPCReconnect(sConnectionString, lspcSession);
                        manager.Reconnect(pSPC);
                        object monObject = manager.Monitors.get_Item((string)PMMLparam.PmmlNodeObject.m_EnterprisePath);
                        if (monObject != null && monObject is Monitor)
                        {
                            return (monObject as Monitor).ExtraData;
                        }
                    }
                    catch (System.Exception e)
                    {
                        error = string.Format(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_PMMLContainer_LinkOption_NotFound, PMMLparam.PmmlNodeObject.m_EnterprisePath);
                        return null;
                    }
                }
            }
            pApp = null;
            // Reached when the application is missing or not a STATISTICA application, the
            // connection object is null, or the lookup does not yield a Monitor.
            error = AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_PMMLCONTAINER_CannotGetModelFromEnterprise;
            return null;
        }


        /// <summary>
        /// Instance entry point for the UI. It takes the view model from the event args and
        /// resolves the PMML with this node's helper and workspace folder. If resolving set
        /// m_PathChanged, it marks the workspace unsaved. A null e returns null with error null.
        /// </summary>
        public string GetPMML(EventArgs e, out string error, bool bForceGetCopyFromSource)
        {
            error = null;
            if (e != null)
            {
                AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer param = (AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer)((ViewModelEventArgs)e).Parameters;
                string output = GetPMML(DataMinerHelper, ThisNodePtr, param, GetWorkspacePath(), out error, bForceGetCopyFromSource);
                if (param.PmmlNodeObject.m_PathChanged)
                {
                    STATISTICADataMiner._DataMiner workspace = SafeDataMinerHelper;
                    if (workspace != null)
                    {
                        // The flag is cleared only when a workspace was found, so a later call can
                        // still mark the workspace unsaved.
                        workspace.Saved = false;
                        param.PmmlNodeObject.m_PathChanged = false;
                    }
                }
                return output;
            }
            return null;
        }

        /// <summary>
        /// Deploys the current PMML to the enterprise. Generic deployment models send their SVB
        /// code through EnterpriseSVBMonitorDeployment and stop there. All other models use
        /// EnterpriseMonitorDeploymentForDMREx, and a positive response with a non-empty path
        /// records that path and the PMML on the view model. Empty PMML shows the no-PMML error,
        /// and exceptions are shown as messages, not rethrown.
        /// </summary>
        public void DeployModelToEnterprise(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer param = (AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer)((ViewModelEventArgs)e).Parameters;
            if (param != null && !String.IsNullOrEmpty(param.PMML))
            {
                object pvarPMML = param.PMML as string;
                try
                {
                    Window win = FindParent<Window>((FrameworkElement)sender);
                    int hwND = 0;
                    if (win != null)
                    {
                        WindowInteropHelper helper = new WindowInteropHelper(win);
                        hwND = helper.Handle.ToInt32();
                    }

                    var pPMMLobj = param.PmmlNodeObject;
                    IDeploymentModelBase pKModel = null;
                    if (pPMMLobj != null && pPMMLobj.m_Pmml != null &&
                        pPMMLobj.m_Pmml.IsGenericDeploymentKModel(out pKModel))
                    {
                        // SVBDeploymentCodeOrFile is tried as a file path, then as a path under
                        // the application folder. Example: "deploy.svb" that exists only under
                        // Application.Path is read from there. If neither file exists, the value
                        // itself is used as SVB code.
                        string pSVBpath = System.IO.File.Exists(pKModel.SVBDeploymentCodeOrFile) ? pKModel.SVBDeploymentCodeOrFile : 
                            System.IO.File.Exists(ThisNodePtr.Application.Path + "\\" + pKModel.SVBDeploymentCodeOrFile) ? ThisNodePtr.Application.Path + "\\" + pKModel.SVBDeploymentCodeOrFile : null;
                        object pSVBCode = null;
                        if (pSVBpath == null)
                        {
                            if (pKModel.SVBDeploymentCodeOrFile != null)
                            {
                                pSVBCode = pKModel.SVBDeploymentCodeOrFile;
                            }
                            else
                            {
                                // With no code or file at all, the message is shown and pSVBCode
                                // stays null for the deployment call below.
                                ModelBase.ShowErrorMessage(Support.ErrorMessages.ID_GENERIC_DEPLOY_CodeNotAvailable);
                            }
                        }
                        else
                        {
                            pSVBCode = System.IO.File.ReadAllText(pSVBpath);
                        }
                        Funcs.EnterpriseSVBMonitorDeployment(ref pSVBCode, ref pvarPMML, hwND);
                        return;
                    }


                    int nResp = 0;
                    object path = "";
                    // nResp and path are filled in by the deployment call. Only a positive nResp
                    // together with a non-empty path updates the node.
                    Funcs.EnterpriseMonitorDeploymentForDMREx(ref pvarPMML, 3721, hwND, ref nResp, ref path);
                    if (nResp > 0 && path != null && !string.IsNullOrEmpty(path as string))
                        param.UpdateenterprisePath(path as string, pvarPMML as string);
                }
                catch (System.Exception ex)
                {
                    ModelBase.ShowErrorMessage(ex.Message);
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_PMML_CONTAINER_NOPMML);
            }
        }

        /// <summary>
        /// Generates Java MapReduce code for a PMML tree model using the STATISTICA model converter
        /// analysis. Every other generator is switched off, code is generated into a document
        /// collection, and the content of the first Report is returned as text. Returns null when
        /// no STATISTICA application is found or no Report results. A non-tree model throws, and
        /// every exception is rethrown as a plain Exception carrying only the message.
        /// </summary>
        public string CreateJavaMapReduceCodeFromPMML(object pmml)
        {
            string jmrcode = null;
            object app = null;
            if (ThisNodePtr != null)
                app = ThisNodePtr.Application;
            else
                SupportFunctions.GetApplicationForDotNet(ref app);
            if (app != null && app is global::STATISTICA._Application)
            {
                try
                {
                    global::STATISTICA.Spreadsheet pDoc = (global::STATISTICA.Spreadsheet)new global::STATISTICA.SpreadsheetClass();
                    global::STATISTICA.StaDocCollection resultDocs = new global::STATISTICA.StaDocCollectionClass();
                    var ao = (app as global::STATISTICA._Application).Analysis(global::STATISTICA.AnalysisIdentifier.scModelConverter, pDoc);
                    STARapidDeployment.RAPCodeGeneratorStartup d = (STARapidDeployment.RAPCodeGeneratorStartup)ao.Dialog;
                    d.set_LoadModels(pmml);
                    // The check applies to the first loaded model (index 0).
                    if (d.IsTreeModel(0) == 1)
                    {
                        d.CodeGeneratorCSharp = 0;
                        d.CodeGeneratorJava = 0;
                        d.CodeGeneratorSAS = 0;
                        d.CodeGeneratorTeradata = 0;
                        d.CodeGeneratorUDF = 0;
                        d.CodeGeneratorSQL = 0;
                        d.CodeGeneratorRules = 0;
                        d.CodeGeneratorJavaMapReduce = 1;
                        d.IsSBDADeployment(1);
                        resultDocs.Add(d.GenerateCode);
                        // Just pull out the first report
                        if (resultDocs != null)
                        {
                            foreach (var resultDoc in resultDocs)
                            {
                                if (resultDoc is global::STATISTICA.Report)
                                {
                                    // The first Report found wins; any later documents are
                                    // ignored.
                                    jmrcode = (resultDoc as global::STATISTICA.Report).get_ContentData(global::STATISTICA.FileFormat.FileFormat_HCO).ToString(); ;
                                    break;
                                }
                            }
                        }
                        // Keeps the analysis object referenced until the report content has been
                        // read.
                        GC.KeepAlive(ao);
                    }
                    else
                        throw new System.Exception(AlreRen.DataMinerNodes.Model.Support.Resource.ID_DEPLOYTOSBDAONLYFORTREEMODELS);
                }
                catch (System.Exception exn)
                {
                    // Callers receive a plain Exception with the message, not the original
                    // exception type.
                    throw new System.Exception(exn.Message);
                }
            }
            return jmrcode;
        }

        /// <summary>
        /// Deploys the current PMML as a processing element on an SBDA server, and needs an owning
        /// window. DeployToSBDA lets the user pick a server, element name and overwrite option. The
        /// PMML is turned into Java MapReduce code and compiled into the named element after
        /// authentication. While the server says the name exists, the user is prompted again until
        /// the error changes or the prompt returns 0.
        /// </summary>
        public void DeployModelToSBDA(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer param = (AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer)((ViewModelEventArgs)e).Parameters;
            if (param != null && !String.IsNullOrEmpty(param.PMML))
            {
                object pPML = param.PMML as string;
                try
                {
                    Window win = FindParent<Window>((FrameworkElement)sender);
                    if (win != null)
                    {
                        string pAlgo = null;
                        WindowInteropHelper helper = new WindowInteropHelper(win);
                        IntPtr parent = helper.Handle;
                        {
                            object dispatch = null;
                            object procElName = null;
                            object fOverwrite = null;
                            // A zero return ends the method without any message.
                            int ret = Funcs.DeployToSBDA(parent, null, ref dispatch, ref procElName, ref fOverwrite);
                            if (ret != 0)
                            {
                                // Only an SBDAServer object counts as a selected server; anything
                                // else shows the no-server message.
                                if (dispatch != null && dispatch is SBDAServer)
                                {
                                    try
                                    {
                                        pAlgo = CreateJavaMapReduceCodeFromPMML(pPML);
                                    }
                                    catch (COMException exn)
                                    {
                                        throw new COMException(exn.Message, ComExceptionCodes.E_FAIL);
                                    }
                                    if (pAlgo != null)
                                    {
                                        SBDAServer pSBDASvr = dispatch as SBDAServer;
                                        string error;
                                        error = null;
                                        var kitengaCmd = ViewModel.Support.SBDASupport.AuthenticateAndCreateKitengaCommandObject(pSBDASvr, out error);
                                        if (String.IsNullOrEmpty(error) && kitengaCmd != null)
                                        {
                                            // procElName is converted to text and fOverwrite is
                                            // unboxed to bool; both come from the DeployToSBDA
                                            // dialog.
                                            kitengaCmd.CompileStatisticaJavMapReduceCodeIntoSBDAPE(procElName.ToString(), (bool)fOverwrite, pAlgo, ref error);
                                            if (!String.IsNullOrEmpty(error))
                                            {
                                                ModelBase.ShowErrorMessage(error);
                                            }
                                            // The loop matches this exact server message; any
                                            // other error text ends it after the message is shown
                                            // once.
                                            while (error == "A processing element with the given name already exists on the SBDA server" && ret != 0)
                                            {
                                                //popup
                                                ret = Funcs.DeployToSBDANamePrompt(parent, ref procElName, ref fOverwrite);
                                                if (ret != 0)
                                                {
                                                    //try again
                                                    kitengaCmd.CompileStatisticaJavMapReduceCodeIntoSBDAPE(procElName.ToString(), (bool)fOverwrite, pAlgo, ref error);
                                                    if (!String.IsNullOrEmpty(error))
                                                    {
                                                        ModelBase.ShowErrorMessage(error);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            ModelBase.ShowErrorMessage(error);
                                        }
                                    }
                                    else
                                        ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_DEPLOYTOSBDAJAVAMAPREDUCEERROR);
                                }
                                else
                                {
                                    ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.Resource.ID_DEPLOYTOSBDANOSERVERSELECTED);
                                }
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Failures propagate to the caller as a plain Exception with the original
                    // message, not as a shown message.
                    throw new System.Exception(ex.Message);
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_PMML_CONTAINER_NOPMML);
            }
        }


        /// <summary>
        /// Edits a copy of Parameters in the PMML container dialog, so cancelling leaves the node
        /// as it was. Only a true dialog result replaces Parameters with the edited copy and sets
        /// bChangesMade. bOutputDatasetChanged is always false.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bOutputDatasetChanged = false;
            bChangesMade = false;

            if (Parameters == null)
                return;

            AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer param = (AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer)Parameters.CreateCopy();
            // The copy's file paths are updated for the workspace folder, and its commands are
            // wired to this node, before the dialog binds to it.
            param.PmmlNodeObject.UpdateFilePaths(GetWorkspacePath());
            param.WireCommands(this);
            AlreRen.DataMinerNodes.View.Nodes.Modules.Rapid_Deployment.PMMLContainer dialog = new AlreRen.DataMinerNodes.View.Nodes.Modules.Rapid_Deployment.PMMLContainer();
            dialog.DataContext = param;
            bool? result = dialog.ShowDialog(HWNDParent, this);
            if (result.HasValue && result.Value)
            {
                Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLContainer)dialog.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = false;
                return;
            }
            bOutputDatasetChanged = false;
        }

        #region IExecute Interface Members

        /// <summary>
        /// Execution yields no output data; ppOutputData is always null.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;
        }
        #endregion


        #region PMML

        /// <summary>
        /// Hands consumers the live view model itself as the model object.
        /// </summary>
        public object GetModel()
        {
            return this.Parameters;
        }

        public DMModelType GetModelType()
        {
            return DMModelType.scDMModelTypePMML;
        }

        /// <summary>
        /// Only file-linked models report a path (FilePathActual); embedded and enterprise models
        /// return null.
        /// </summary>
        public object GetModelFilePath()
        {
            return (Parameters.PmmlNodeObject.Flag == PMMLContainerFlag.File) ? Parameters.FilePathActual as object : null;
        }

        /// <summary>
        /// DependentVariableName, QualityStats and ModelStats all read the model data through this
        /// cast.
        /// </summary>
        public AlreRen.DataMinerNodes.ViewModel.Nodes.IModelDataDetails ModelData
        {
            get
            {
                return Parameters as IModelDataDetails;
            }
        }

        /// <summary>
        /// Always reports the node as not connected, and takes the name from the model data alone.
        /// </summary>
        public string DependentVariableName(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool IsNodeConnectedToOtherNodes)
        {
            IsNodeConnectedToOtherNodes = false;
            return ModelData.DependentVariableName;
        }

        public int QualityStats(IDMNodeHelper DataMiner, DataMinerNode pNode, AlreRen.DataMinerNodes.ViewModel.Nodes.EnumModelType type, out global::STATISTICA.Spreadsheet modelQuality, out object outcolnamesnonlocalized)
        {
            // Delegates to a new AnalysisModelsSupport instance with this node's model data; the
            // return code and outputs come from there.
            return new AlreRen.DataMinerNodes.Model.Nodes.Deployment.AnalysisModelsSupport().QualityStats(DataMiner, pNode, type, ModelData, out modelQuality, out outcolnamesnonlocalized);
        }

        public int ModelStats(IDMNodeHelper DataMiner, DataMinerNode pNode, AlreRen.DataMinerNodes.ViewModel.Nodes.EnumModelType type, out global::STATISTICA.Spreadsheet modelStats, out object outcolnamesnonlocalized, out object errordesc)
        {
            // Same delegation as QualityStats, with errordesc passed through from
            // AnalysisModelsSupport.
            return new AlreRen.DataMinerNodes.Model.Nodes.Deployment.AnalysisModelsSupport().ModelStats(DataMiner, pNode, type, ModelData, out modelStats, out outcolnamesnonlocalized, out errordesc);
        }

        #endregion
        #endregion

    }
}
