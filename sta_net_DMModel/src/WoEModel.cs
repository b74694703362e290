/*
 * Holds a WoE project for a DataMiner node and offers it to connected nodes as a model of type
 * scDMModelTypeWoEProject. Init stores the project from the host dictionary either as a file name
 * or as inline XML, and Edit lets the user change a copy of the parameters in a dialog. LoadPMML,
 * DeployModelToEnterprise and VariableDisplay take the edited parameters from ViewModelEventArgs;
 * deployment and display read the project from its file when it is file-based and the file exists,
 * else from the stored XML. CanAddConnection only allows parents that can consume this project.
 */
using System;
using System.IO;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE;
using AlreRen.DataMinerNodes.View.Nodes.Modules.WoE;
using AlreRen.DataMinerNodes.Model.Support;
using Microsoft.Win32;
using AlreRen.STATISTICA.Solution.WoE.Model;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using ViewModelEventArgs = AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs;
using System.Xml.Serialization;
using System.Windows;
using System.Linq;

namespace AlreRen.DataMinerNodes.Model
{
    [Guid("c9e2a354-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class WoEModel : DataMinerModelBase, IModelUnitTesting, IDMNode, IProvideModel, 
        AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.IWoEModelModel
    {
        #region Properties

        public string CLSID
        {
            get
            {
                return "{c9e2a354-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        public DMNodePlacement Placement => DMNodePlacement.scDMPlacementAnalysis;
        /// <summary>
        /// Narrows the base _Parameters field to the WoE view model; the cast throws if another
        /// type was stored there.
        /// </summary>
        protected new AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEModel Parameters { get => (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEModel)_Parameters; set => _Parameters = value; }
        public override ViewModel.ViewModelMainBase NewParameters => new ViewModel.Nodes.Modules.WoE.WoEModel();
        protected override bool CheckForInputDescriptorOnEdit => false;

        #endregion Properties

        #region Constructor & Init

        /// <summary>
        /// With a null argument the parameters are left as they are.
        /// </summary>
        public override void Init(object vIn)
        {
            object key = "PMML";
            if (vIn != null)
            {
                var dict = (DICTIONARYLib._Dictionary)vIn;
                object defaultValue = "PMML";
                // The value read under the PMML key holds either a project file path or the
                // project XML itself.
                string dictValue = (string)dict.Get(ref key, ref defaultValue);

                // Strings of 100000 characters or more are taken to be XML without being tested as
                // paths. Example: an existing file path makes the node file-based and stores the
                // path, while a short string naming no file is stored as ProjectXML.
                if (dictValue.Length < 100000)
                {
                    Parameters.Specifications.IsSavedAsProjectFile = File.Exists(dictValue);
                }
                else
                {
                    Parameters.Specifications.IsSavedAsProjectFile = false;
                }

                if (Parameters.Specifications.IsSavedAsProjectFile)
                {
                    Parameters.Specifications.ProjectFileName = dictValue;
                }
                else
                {
                    Parameters.Specifications.ProjectXML = dictValue;
                }
            }
        }

        #endregion Constructor & Init


        #region Overriden Members
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bOutputDatasetChanged = false;
            bChangesMade = false;
            // The dialog works on a copy, so cancelling leaves Parameters untouched; with no
            // parameters a fresh model is edited instead.
            var parametersView = new AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEModel();
            if (Parameters != null)
            {
                parametersView = Parameters.CreateCopy() as AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEModel;
            }
            parametersView.WireCommands(this);

            var dialog = new AlreRen.DataMinerNodes.View.Nodes.Modules.WoE.WoEModel();
            dialog.DataContext = parametersView;
            // Only an explicit OK replaces Parameters; a null or false result counts as cancel.
            // The output dataset is never reported as changed.
            bool? ret = dialog.ShowDialog(HWNDParent, this as IModelUnitTesting);
            if (ret.HasValue && ret.Value)
            {
                Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEModel)dialog.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = false;
            }
            else
            {
                bOutputDatasetChanged = false;
            }
        }

        public override DMNodeCanConnectResult CanAddConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeAddConnectionType Type, DataMinerNode pOther)
        {
            DMNodeCanConnectResult result = DMNodeCanConnectResult.scDMNo;
            if (Type == DMNodeAddConnectionType.scDMAddParent)
            {
                // Only parent connections can be allowed, and child connections always get scDMNo.
                // A null other node is accepted.
                if (pOther == null)
                    result = DMNodeCanConnectResult.scDMYes;
                else
                {
                    //
                    // check whether node pOther can consume 
                    // the parameters specified by this node
                    //
                    IConsumeModel pConsumer = DataMiner.GetDMNode(pOther) as IConsumeModel;
                    // The other node is asked whether it can take this node's current Parameters
                    // as a WoE project; a node that does not consume models is refused.
                    if (pConsumer != null && pConsumer.CanConsumeModel(DataMiner, pOther, DMModelType.scDMModelTypeWoEProject, Parameters))
                        result = DMNodeCanConnectResult.scDMYes;
                }
            }

            return result;
        }

        public override DMNodeCanConnectResult CanReplaceConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeReplaceConnectionType Type, DataMinerNode pOld, DataMinerNode pNew)
        {
            // Only the new node is checked, so the outcome depends on whether it would be accepted
            // as a fresh parent.
            return CanAddConnection(DataMiner, pThisNode, Type == DMNodeReplaceConnectionType.scDMReplaceParent ? DMNodeAddConnectionType.scDMAddParent : DMNodeAddConnectionType.scDMAddChild, pNew);
        }

        public override bool SupportsByGroup()
        {
            return false;
        }
        #endregion Overriden Members

        #region Additional Members
        /// <summary>
        /// Returns the live parameters object itself, so consumers see later edits.
        /// </summary>
        public object GetModel()
        {
            return Parameters;
        }

        public DMModelType GetModelType()
        {
            return DMModelType.scDMModelTypeWoEProject;
        }
        public void LoadPMML(object sender, EventArgs e)
        {
            var openFileDlg = new OpenFileDialog();
            openFileDlg.Title = Resource.ID_WoEModel_OpenFile_Title;
            openFileDlg.DefaultExt = ".xml";
            openFileDlg.Filter = Resource.ID_WoEModel_File_Filter;
            var result = openFileDlg.ShowDialog();
            if (result == true)
            {
                // The file must deserialize as a WoE project before its path is stored on the
                // edited parameters; otherwise the path stays unchanged and an error is shown.
                var project = WoEProjectFromFilename(openFileDlg.FileName);
                if (project != null)
                {
                    //Issue #38489 Only update for valid file.
                    ((e as ViewModelEventArgs).Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEModel).FilePath = openFileDlg.FileName;
                }
                else
                {
                    ShowErrorMessage(ErrorMessages.ERROR_WoE_InvalidFile);
                }
            }
        }

        public object GetModelFilePath()
        {
            // Only a project kept as a file reports a path, as the PMML container does for linked files.
            return Parameters.Specifications.IsSavedAsProjectFile ? Parameters.Specifications.ProjectFileName as object : null;
        }

        /// <summary>
        /// Deploys the WoE project (its file's text, else the stored XML) through the host's monitor
        /// deployment, the way the PMML container deploys its PMML.
        /// </summary>
        public void DeployModelToEnterprise(object sender, EventArgs e)
        {
            // Reads from the edited parameters passed with the event, not from this node's stored
            // Parameters.
            var specs = ((AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEModel)((ViewModelEventArgs)e).Parameters).Specifications;
            // File text is used only when the project is file-based and the file still exists;
            // otherwise the inline XML is deployed. Example: a file-based project whose file was
            // deleted falls back to ProjectXML.
            object pvarModel = specs.IsSavedAsProjectFile && File.Exists(specs.ProjectFileName) ? File.ReadAllText(specs.ProjectFileName) : specs.ProjectXML;
            // A missing or empty model stops here with an error before the host is called.
            if (string.IsNullOrEmpty(pvarModel as string))
            {
                ShowErrorMessage(ErrorMessages.ERROR_WoE_InvalidFile);
                return;
            }
            try
            {
                Window win = FindParent<Window>((FrameworkElement)sender);
                // The owner handle comes from the window hosting the sender, or is 0 when none is
                // found.
                int hwND = win != null ? new System.Windows.Interop.WindowInteropHelper(win).Handle.ToInt32() : 0;
                int nResp = 0;
                object path = "";
                AlreRen.STATISTICA.NET.Include.Support.Funcs.EnterpriseMonitorDeploymentForDMREx(ref pvarModel, 3721, hwND, ref nResp, ref path);
            }
            catch (System.Exception ex)
            {
                // Any failure from the deployment call is shown to the user rather than thrown to
                // the host.
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Deserialize a WoEProject XML file
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private static WoEViewModel WoEProjectFromFilename(string filename)
        {
            try
            {
                // A missing file, like any read or deserialization error, yields null.
                if (File.Exists(filename))
                {
                    using (var readStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
                    {
                        XmlSerializer newXml = new XmlSerializer(typeof(WoEViewModel));
                        var project = (WoEViewModel)newXml.Deserialize(readStream);
                        return project;
                    }

                }
            }
#pragma warning disable CC0004 // Catch block cannot be empty
            catch
            {//If fail return null
            }
#pragma warning restore CC0004 // Catch block cannot be empty

            return null;
        }

        /// <summary>
        /// Deserialize a WoE XML string
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private static WoEViewModel WoEProjectFromXml(string xml)
        {
            try
            {
                // Null XML yields null; malformed XML is caught below and also yields null.
                if (xml != null)
                {
                    // The XML string is read as text, so no byte encoding is involved before
                    // deserializing.
                    using (var readStream = new StringReader(xml))
                    {
                        XmlSerializer newXml = new XmlSerializer(typeof(WoEViewModel));
                        var project = (WoEViewModel)newXml.Deserialize(readStream);
                        return project;
                    }

                }
            }
#pragma warning disable CC0004 // Catch block cannot be empty
            catch
            {//If fail return null
            }
#pragma warning restore CC0004 // Catch block cannot be empty

            return null;
        }

        private WoEViewModel FromParameters(AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEModel model)
        {
            if (model != null)
            {
                // A file-based project whose file is gone falls back to the stored XML when it is
                // present.
                if (model.Specifications.IsSavedAsProjectFile && File.Exists(model.Specifications.ProjectFileName))
                {//File exists
                    return WoEProjectFromFilename(model.Specifications.ProjectFileName);
                }
                else if (model.Specifications.ProjectXML != null)
                {//Return xml from string
                    return WoEProjectFromXml(model.Specifications.ProjectXML);
                }
            }
            return null;
        }
        /// <summary>
        /// Returns null unless the event carries WoE model parameters.
        /// </summary>
        private WoEViewModel FromParameters(EventArgs e)
        {
            if (e != null && e is ViewModelEventArgs)
            {
                var eventArgs = e as ViewModelEventArgs;
                if (eventArgs.Parameters != null && eventArgs.Parameters is AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEModel)
                {
                    return FromParameters(eventArgs.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEModel);
                }
            }
            return null;
        }

        public string[] VariableDisplay(object sender, EventArgs e)
        {//Update is called by edit dialog box generally so just show what is in the parameters.
            // Slot 0 holds the dependents text and slot 1 the predictor list; slot 1 stays null
            // when there is no predictor list, and the whole result is null when no project can be
            // read.
            string[] retVal = new string[2];
            var project = FromParameters(e);
            if(project != null)
            {
                var specifications = (AlreRen.STATISTICA.Solution.WoE.ViewModel.Specifications)project.Specifications;
                retVal[0] = specifications.DependentsDisplay;
                if(specifications.Preds_NameList != null)
                {
                    string text = "";
                    foreach (var pred in specifications.Preds_NameList)
                    {
                        text += pred + ", ";
                    }
                    // Example: predictors Age and Income build 'Age, Income, '; Trim removes the
                    // trailing space and Trim(',') the comma, giving 'Age, Income'.
                    text = text.Trim();
                    text = text.Trim(',');
                    retVal[1] = text;
                }
                return retVal;
            }
            return null;
        }

        #endregion
    }
}
