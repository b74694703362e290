using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using STATISTICA;
namespace AlreRen.DataMinerNodes.Model
{
    using System;
    using System.Runtime.InteropServices;
    using STATISTICADataMiner; // ISTATISTICADMProvider, DataMinerNode

    using mdl = AlreRen.DataMinerNodes.Model; // namespace alias allows us to refer to this namespace as mdl from anywhere
    using vm = AlreRen.DataMinerNodes.ViewModel;
    using View = AlreRen.DataMinerNodes.View;
    using AlreRen.DataMinerNodes.ViewModel;
    using AlreRen.DataMinerNodes.ViewModel.Nodes;
    using AlreRen.DataMinerNodes.ViewModel.Support;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using STATISTICA;
    using AlreRen.DataMinerNodes.Model.Support;
    using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;

    /// <summary>
    /// This class implements our interface with the STATISTICA Decisioning Platform.
    /// It follows a delegation design pattern. A minimum amount of code is written here
    /// directly. Instead, the code implements STATISTICA Decisioning Platform interfaces
    /// and then delegates most calls into our own code. This way external references to
    /// our code remain in a very simple form.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a53b-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public class PublishModels :
        RapidDeploymentBase,
        IModelUnitTesting,
        IDMNode,
        IConsumeModel,
        AlreRen.DataMinerNodes.ViewModel.IPublishModelsMVM
    {
        private AMSServer oAMSServer;

        private string _cipherkey = "<cipher-key>";

        /// <summary>
        /// Publish Models Parameters (our own class)
        /// </summary>
        private new vm.PublishModels Parameters
        {
            get { return (vm.PublishModels)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Our node is of type ConsumeModel
        /// </summary>
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }

        /// <summary>
        /// Unique ID of this Node
        /// </summary>
        public String CLSID { get { return "{c9e2a53b-3d45-11d4-9ff4-00c04fa0d540}"; } }

        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get { return new vm.PublishModels(); }
        }

        /// <summary>
        /// Both directions return null when DataMinerHelper is unavailable, and the same key must
        /// be used for encryption and decryption for stored passwords to round-trip.
        /// </summary>
        string IPublishModelsMVM.EncryptPassword(string val)
        {
            string encrypted = null;
            if (DataMinerHelper != null)
            {
                DataMinerHelper.Ifqkwxc(true, val, _cipherkey, out encrypted);
            }
            return encrypted;
        }

        string IPublishModelsMVM.DecryptPassword(string value)
        {
            string decrypted = null;
            if (DataMinerHelper != null)
            {
                DataMinerHelper.Ifqkwxc(false, value, _cipherkey, out decrypted);
            }
            return decrypted;
        }

        public override bool HasOutputDataset { get { return true; } }

        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // There is no limit on the number of inputs; any number of model nodes can feed this
            // one.
            return Int32.MaxValue;
        }

        protected override bool CheckForInputDescriptorOnEdit
        {
            get { return false; }
        }

        // ===================================
        #region We Don't Need an input dataset to edit the node

        /// <summary>
        /// We don't need an input dataset to edit the node.
        /// </summary>
        /// <param name="DataMiner">Interface provided by platform.</param>
        /// <param name="pThisNode">Interface provided by platform.</param>
        /// <returns>Whether or not we require at least one input Data Mining node.</returns>
        public override bool RequiresInput(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return false; // that's all we have to do! The Decisioning Platform should make the dataset available at run time.
        }
        #endregion

        #region Test node connections

        /// <summary>
        /// Returns whether we should allow the user to form connections to and from this node.
        /// </summary>
        /// <param name="DataMiner">Interface provided by platform.</param>
        /// <param name="pThisNode">Interface provided by platform.</param>
        /// <param name="Type">Proposed connection type.</param>
        /// <param name="pOther">Node to connect to/from</param>
        /// <returns>Indicates whether or not the proposed node connection is valid.</returns>
        public override DMNodeCanConnectResult CanAddConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeAddConnectionType Type, DataMinerNode pOther)
        {
            // Only parent connections can ever be allowed. A parent that provides a model is
            // accepted outright, and any other parent is accepted only if its input spec turns out
            // valid.
            DMNodeCanConnectResult CanConnect = DMNodeCanConnectResult.scDMNo;
            if (Type == DMNodeAddConnectionType.scDMAddParent) // we are requested about connecting a node whose output will be input to us
            {
                if (pOther != null) // then this is another prospective Training Node.
                {
                    IDMNode pSource = null;
                    try
                    {
                        pSource = DataMiner.GetDMNode(pOther);
                    }
                    catch (COMException) { pSource = null; };
                    IProvideModel pProvideModel1 = null;
                    if (pSource != null)
                    {
                        try
                        {
                            if (pSource is IProvideModel) pProvideModel1 = (IProvideModel)pSource;
                        }
                        catch (COMException) { pProvideModel1 = null; };
                    }

                    if (pProvideModel1 != null)
                        CanConnect = DMNodeCanConnectResult.scDMYes;
                    else
                        CanConnect = DMNodeCanConnectResult.scDMDoDefault;
                }
            }
            else
            {
                // don't allow child connections
                CanConnect = DMNodeCanConnectResult.scDMNo;
            }

            return CanConnect;
        }

        /// <summary>
        /// Returns whether the node can consume this model type.
        /// </summary>
        /// <param name="DataMiner">Interface provided by platform.</param>
        /// <param name="pThisNode">Interface provided by platform.</param>
        /// <param name="Type">Type of model being provided as input.</param>
        /// <param name="model">The actual model being provided as input.</param>
        /// <returns>Whether or not the model can be consumed.</returns>
        public override bool CanConsumeModel(IDMNodeHelper DataMiner, DataMinerNode pThisNode,
            DMModelType Type, object model)
        {
            // A model is accepted only when it is PMML, is non-null and is a PMMLContainer.
            return ((Type == DMModelType.scDMModelTypePMML) &&
                (model != null) && (model is ViewModel.Nodes.PMMLContainer));
        }
        #endregion

        // ===================================
        #region ConsumeModel

        /// <summary>
        /// Update ConnectedModels from the tree
        /// </summary>
        /// <param name="pParams"></param>
        public void UpdateConnectedModels(vm.PublishModels pParams)
        {
            if (pParams != null)
            {
                // Stuff the information into the ComboBox source
                ObservableCollection<PMMLInfo> PMMLInfoCollection = new ObservableCollection<PMMLInfo>();
                if (ThisNodePtr != null)
                {
                    foreach (DataMinerNode node in ThisNodePtr.get_ParentNodes(DMNodeType.scDMAnalysisNode))
                    {
                        if ((node.ParametersObject != null) &&
                            (node.ParametersObject is ViewModel.Nodes.PMMLContainer) &&
                            (node.get_ConnectionEnabled(ThisNodePtr)))
                        {
                            var pcontainer = node.ParametersObject as ViewModel.Nodes.PMMLContainer;
                            // The server-side name defaults to the node name with every
                            // non-alphanumeric character replaced by "_", so a node named "Tree 1"
                            // becomes "Tree_1".
                            PMMLInfo param = new PMMLInfo(node.Name, ViewModel.Support.AMSNameValidationRule.ReplaceNonAlphanumericCharacters(node.Name, "_"), pcontainer.LatestPMMLVersion); // PMMLVersion is the latest anyway
                            // PMMLInfo equality decides whether the user's earlier settings for
                            // this model are kept. The existing entry is reused so its Publish
                            // flag and server-side name survive a refresh, and the freshly built
                            // entry is used only for newly connected models.
                            if (pParams.Specifications.PMMLInfoList.Contains(param))
                            {
                                var index = pParams.Specifications.PMMLInfoList.IndexOf(param);
                                PMMLInfoCollection.Add(pParams.Specifications.PMMLInfoList[index]);
                            }
                            else
                            {
                                PMMLInfoCollection.Add(param);
                            }
                        }
                    }

                    // The whole list is replaced, so entries for parents that are gone or whose
                    // connection is disabled are dropped. When ThisNodePtr is null, the existing
                    // list is left untouched.
                    pParams.Specifications.PMMLInfoList = PMMLInfoCollection;
                }
            }
            else
            {
                // A null parameters object is an error rather than a no-op, because the caller
                // relies on the list being refreshed.
                throw new Exception(Resource.PUBLISHMODELS_VIEWMODEL_ERROR);
            }
        }

        /// <summary>
        /// Retrieve the PMML of the connected model node with the given name
        /// </summary>
        /// <param name="PMMLNodeName"></param>
        /// <returns></returns>
        public string RetrievePMMLContent(string PMMLNodeName)
        {
            if (ThisNodePtr != null)
            {
                foreach (DataMinerNode node in ThisNodePtr.get_ParentNodes(DMNodeType.scDMAnalysisNode))
                {
                    if ((node.ParametersObject != null) &&
                        (node.ParametersObject is ViewModel.Nodes.PMMLContainer))
                    {
                        var pcontainer = node.ParametersObject as ViewModel.Nodes.PMMLContainer;
                        // The match is case-sensitive and ordinal-culture free of options, and it
                        // returns the first parent with that name. Unlike UpdateConnectedModels,
                        // it does not check whether the connection is enabled.
                        if (string.Compare(node.Name, PMMLNodeName) == 0)
                        {
                            return pcontainer.PMML4_2;
                        }
                    }
                }
            }
            // Null is returned when no parent matches, and that null is passed on unchanged as the
            // PMML content to the upload.
            return null;
        }
        #endregion

        // ===================================
        #region Edit

        /// <summary>
        /// Edit method builds form, calls its ShowDialog method, sets MVVM parameters
        /// if the form exited successfully, and returns results to the platform engine.
        /// 
        /// IMPORTANT: Node should not directly change anything shown by the Nodes tree.
        /// That would lead to deadlock under the current client-server architecture.
        /// Rather, this node should only edit its own parameters and return
        /// flags to the platform with the bOutputDatasetChanged and bChangesMade outputs.
        /// The Nodes tree will then be redrawn by the platform.
        /// </summary>
        /// <param name="bChangesMade">Indicates that changes were made.</param>
        /// <param name="bOutputDatasetChanged">Indicates that the output dataset changed - in which event the tree is redrawn by the platform.</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bOutputDatasetChanged = false;
            bChangesMade = false;

            // The model list is refreshed before the copy is taken, so the dialog shows the
            // current connections.
            UpdateConnectedModels(Parameters);

            // The dialog edits a copy, so cancelling leaves Parameters untouched. The object
            // allocated on this line is immediately replaced by that copy.
            vm.PublishModels edit_parameters = new vm.PublishModels();
            edit_parameters = (vm.PublishModels)Parameters.CreateCopy();

            // Inject the callback routines
            edit_parameters.WireCommands(this);

            AlreRen.DataMinerNodes.View.PublishModels dlg = new AlreRen.DataMinerNodes.View.PublishModels();
            dlg.DataContext = edit_parameters; // set data context for the dialog

            bool? result = dlg.ShowDialog(HWNDParent, this); // HWNDParent for modal operation, this for unit testing on one machine

            if (result == true)
            {
                // The dialog's data context is taken back as the new parameters only on an
                // explicit true result; both false and null count as cancel.
                Parameters = (vm.PublishModels)dlg.DataContext;

                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }
        #endregion

        /// <summary>
        /// Publish the PMML
        /// </summary>
        /// <param name="bCreateNewProject"></param>
        /// <param name="strModelName"></param>
        /// <param name="strModelNameInAMS"></param>
        public List<BaseResponse> PublishPMMLToAMSProject(bool bCreateNewProject, string strModelName, string strModelNameInAMS)
        {
            List<BaseResponse> responses = new List<BaseResponse>();

            PublishModelsSpecifications spec = Parameters.Specifications;

            // The server object only exists after PublishModelsToAMS has created it, so calling
            // this method first always throws.
            if (oAMSServer != null)
            {
                // The path is built as "/<default folder>/<model name>.pmml". Either part is
                // omitted when empty, so with no default folder and a model named "m" the result
                // is "/m.pmml", and with both empty it is "".
                string folder = "";

                if (!string.IsNullOrEmpty(spec.AMS_DefaultFolderName))
                {
                    folder = "/" + spec.AMS_DefaultFolderName;
                }

                if (!string.IsNullOrEmpty(strModelNameInAMS))
                {
                    folder += ("/" + strModelNameInAMS + ".pmml");  // add pmml extension
                }

                // Create a project if it does not exist
                if (bCreateNewProject == true)
                {
                    var projectComment = string.Format(Resource.PUBLISHMODELS_AMS_IMPORTPROJECT_COMMENT, spec.AMS_ProjectName);
                    var projectDescription = string.Format(Resource.PUBLISHMODELS_AMS_IMPORTPROJECT_DESCRIPTION, spec.AMS_ProjectName);
                    var importResponse = oAMSServer.ImportProject(spec.AMS_ProjectName, projectComment, projectDescription); // create an empty project
                    if (importResponse != null)
                    {
                        responses.Add(importResponse);
                    }
                }

                // Update Node Specification based on Available Node Metadata
                var commitMessage = spec.AMS_AutoCommitMessageHeader(ThisNodePtr.Application.Version, ((_DataMiner)ThisNodePtr.Parent).Name) + spec.AMS_CheckinComment;
                var reviewMessage = spec.AMS_AutoApproveMessageHeader(ThisNodePtr.Application.Version, ((_DataMiner)ThisNodePtr.Parent).Name) + spec.AMS_ReviewComment;
                var pushcomments = spec.AMS_DeployToStreamBaseMessageHeader(ThisNodePtr.Application.Version, ((_DataMiner)ThisNodePtr.Parent).Name);
                var responseFromUpload = oAMSServer.AddorUpdatePMMLToAMS(
                    spec.AMS_ProjectName, folder, strModelNameInAMS, RetrievePMMLContent(strModelName),
                    spec.AMS_CommitForApproval, commitMessage,
                    spec.AMS_AutoApprove, reviewMessage,
                    spec.AMS_PushToStreamBase, spec.AMS_StreamBase_ServiceName, spec.AMS_StreamBase_Operator, pushcomments);

                if (responseFromUpload != null)
                {
                    foreach (var response in responseFromUpload)
                    {
                        responses.Add(response);
                    }
                }

                return responses;
            }
            else
            {
                throw new Exception(Resource.PUBLISHMODELS_AMSSERVEROBJECTISNULL);
            }
        }

        public void CheckInputStrings()
        {
            PublishModelsSpecifications spec = Parameters.Specifications;

            if (string.IsNullOrEmpty(spec.AMS_URL))
                throw new Exception(Resource.PUBLISHMODELS_AMS_URL_EMPTY);

            if (string.IsNullOrEmpty(spec.AMS_Username))
                throw new Exception(Resource.PUBLISHMODELS_AMS_USERNAME_EMPTY);

            if (string.IsNullOrEmpty(spec.AMS_Password))
                throw new Exception(Resource.PUBLISHMODELS_AMS_PASSWORD_EMPTY);

            if (string.IsNullOrEmpty(spec.AMS_ProjectName))
                throw new Exception(Resource.PUBLISHMODELS_AMS_PROJECT_EMPTY);

            // The service name and operator are required only when pushing is both available and
            // selected. Otherwise empty values are accepted.
            if (spec.EnablePushToStreamBase)
            {
                if (spec.AMS_PushToStreamBase)
                {
                    if (string.IsNullOrEmpty(spec.AMS_StreamBase_ServiceName))
                        throw new Exception(Resource.PUSHMODELS_AMS_SERVICENAME_EMPTY);

                    if (string.IsNullOrEmpty(spec.AMS_StreamBase_Operator))
                        throw new Exception(Resource.PUSHMODELS_AMS_OPERATOR_EMPTY);
                }
            }

            // Duplicate names are checked after the credential checks, so the first failing rule
            // decides which message the user sees.
            if (spec.PublishedModelsHaveSameNames())
            {
                throw new Exception(Resource.PUBLISHMODELS_AMS_DUPLICATENAMES);
            }
        }

        /// <summary>
        /// Publish the model
        /// </summary>
        /// <returns></returns>
        public Report PublishModelsToAMS()
        {
            // The model list is rebuilt from the current parent nodes before validation, so models
            // that were connected, disconnected or disabled since the last edit are reflected and
            // the duplicate-name check sees the current set.
            UpdateConnectedModels(Parameters);  // this will reflect any updates to the connected model, if there is change in the graph window

            CheckInputStrings();

            PublishModelsSpecifications spec = Parameters.Specifications;
            Report publishReport = null;
            string sessionID = null;

            var hostname = spec.GetHostName();
            var port = spec.GetPortNumber();
            var scheme = spec.GetScheme();
            oAMSServer = new AMSServer(hostname, port, spec.AMS_Username, Parameters.DecryptPassword(spec.AMS_Password), scheme);
            try
            {
                sessionID = oAMSServer.Login(false);

                // This flag is negated at the call below and is also updated inside the loop.
                bool bProjectExists = oAMSServer.ProjectExists(spec.AMS_ProjectName);

                var modelCounter = 0;
                foreach (PMMLInfo pmmlinfo in spec.PMMLInfoList)
                {
                    if (pmmlinfo.Publish)
                    {
                        // ProjectExists returns true when the project is present, so the negation
                        // asks for creation only when it is absent. After a successful import,
                        // bProjectExists is set to true below, so later models in the same run
                        // skip the import.
                        var responses = PublishPMMLToAMSProject(!bProjectExists, pmmlinfo.ModelName, pmmlinfo.ModelNameInAMS);

                        if (publishReport == null)
                        {
                            publishReport = (Report)new ReportClass();
                            publishReport.Name = Resource.PUBLISHMODELS_SUMMARYREPORT_NAME;
                        }

                        #region report header
                        // Add new content to the end
                        publishReport.SetSelection(publishReport.CharacterCount, publishReport.CharacterCount);
                        publishReport.SelectionFont.Bold = true;
                        publishReport.SelectionFont.Underline = true;
                        publishReport.SelectionText += String.Format(Resource.PUBLISHMODELS_REPORTCONTENT_HEADER,
                                pmmlinfo.ModelName,
                                "\r\n\r\n");
                        publishReport.SetSelection(publishReport.CharacterCount, publishReport.CharacterCount);
                        publishReport.SelectionFont.Bold = false;
                        publishReport.SelectionFont.Underline = false;
                        #endregion

                        #region report content

                        foreach (var response in responses)
                        {
                            // A status of 0 on the import response marks the project as created;
                            // flipping the flag stops every following model from importing the
                            // same project again.
                            if ((response is AlreRen.DataMinerNodes.ViewModel.ImportProjectResponse) && (response.status == 0))
                            {
                                bProjectExists = true;
                            }

                            if (!(string.IsNullOrEmpty(response.errorMessage)))
                            {
                                publishReport.SelectionText = publishReport.SelectionText + response.errorMessage + "\r\n";
                            }
                            publishReport.SelectionText = publishReport.SelectionText + response.responseMessage + "\r\n\r\n";
                        }
                        publishReport.SelectionText += "\r\n";
                        #endregion


                        modelCounter++;
                    }
                }// for each model

                // Reaching here with a count of zero means no entry had Publish set. That is
                // treated as an error, so the server session is still closed in finally and no
                // empty report is returned.
                if (modelCounter == 0)
                {
                    throw new Exception(string.Format(Resource.PUBLISHMODELS_AMS_NOMODELPUBLISHED_ERROR, "\r\n", "\r\n\r\n"));
                }

            }
            catch (Exception e)
            {
                // Rethrowing with "throw e" resets the stack trace to this line. The finally block
                // still runs before the exception leaves the method.
                throw e;
            }
            finally
            {
                // Logout is attempted only when Login returned a session ID. If construction or
                // Login threw, there is nothing to close.
                if (sessionID != null)
                {
                    oAMSServer.Logout();
                }
            }

            return publishReport;
        }

        #region Execute
        /// <summary>
        /// Execute publishes the connected models and adds the summary report to the results.
        /// </summary>
        /// <param name="DataMiner">Interface provided by platform.</param>
        /// <param name="pThisNode">Interface provided by platform.</param>
        /// <param name="inputDescriptorArray">The data.</param>
        /// <param name="pResultsDocs">To hold the results.</param>
        /// <param name="ppOutputData">To hold the data to be handed to downstream nodes.</param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // This node hands no data downstream, and the report is added only when at least one
            // model was published.
            ppOutputData = null;
            var report = PublishModelsToAMS();

            if (report != null)
            {
                pResultsDocs.Add(report);
            }
        }
        #endregion
    }
}
