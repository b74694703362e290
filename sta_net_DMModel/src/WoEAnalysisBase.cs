/*
 * Hosts the WoE analysis dialog as a Data Miner analysis node, for both interactive editing and
 * unattended execution. EditParameters opens the analysis dialog and loads the stored model,
 * either from a project XML file or from XML held in the node. When the user accepts, it writes
 * the model back through SaveWoENodeChanges. While the dialog is open,
 * m_TemporarypWoEDialogViewModel and m_TemporaryEditParametersForSaving hold the live model and
 * node parameters, so the workspace event handlers (SaveProject, UpdateWorkspaceViewModel) can
 * reach them. ExecuteModel reloads the same stored model without showing it and can deploy groups,
 * build summary workbooks, rules text, a rules child node and a downstream dataset. The summary
 * handlers gather document collections into workbooks and route them to the node's output.
 */
using AlreRen.DataMinerNodes.ViewModel;
using System;

using STATISTICADataMiner;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The class is hidden from COM, yet it carries a fixed Guid; the CLSID property returns the
    /// same value in braces, so the two must be changed together.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.Guid("c9e2a352-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class WoEAnalysisBase : STATISTICADialogBased, IModelUnitTesting, IDMNode, IWoEWorkspaceEvents, IWoeWorkspaceOnlyEvents
    {
        #region Data Members

        /// <summary>
        /// Both EditParameters and ExecuteModel create the WoE analysis through the application
        /// with this identifier.
        /// </summary>
        private const global::STATISTICA.AnalysisIdentifier WoEAnalysisId = global::STATISTICA.AnalysisIdentifier.scWoEView;
        /// <summary>
        /// NodeType reports this type, and ExecuteModel also passes it when it creates the rules
        /// child node.
        /// </summary>
        private const STATISTICADataMiner.DMNodeType DataManagementNodeType = STATISTICADataMiner.DMNodeType.scDMAnalysisNode2;

        /// <summary>
        /// Holds the node parameters only while EditParameters is running; SaveProject reads them
        /// through the model's ModelWorkspace back-reference, and it finds null outside that
        /// window.
        /// </summary>
        internal AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.DMWoEViewModel m_TemporaryEditParametersForSaving = null;
        /// <summary>
        /// The view model currently loaded into the dialog host. EditParameters and
        /// GetWoEProjectAndLoadWPFHost set it, UpdateWorkspaceViewModel replaces it, and
        /// EditParameters resets it to null when the dialog closes.
        /// </summary>
        AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel m_TemporarypWoEDialogViewModel = null;

        #endregion Data Members

        #region Properties

        /// <summary>
        /// Hides the base Parameters with a typed view of _Parameters; the cast throws
        /// InvalidCastException if _Parameters holds anything other than a DMWoEViewModel.
        /// </summary>
        new protected virtual DMWoEViewModel Parameters
        {
            get { return (DMWoEViewModel)_Parameters; }
            set { _Parameters = value; }
        }
        
        internal void SetParameters(DMWoEViewModel model)
        {
            Parameters = model;
        }

        /// <summary>
        /// Same GUID as the Guid attribute on the class, in registry brace form.
        /// </summary>
        public virtual string CLSID
        {
            get { return "{c9e2a352-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Returns a fresh, default DMWoEViewModel on each access rather than a shared instance.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get { return new DMWoEViewModel(); }
        }

        /// <summary>
        /// Alias of ThisNodePtr used by the summary and routing code; it is null when no node is
        /// attached, and every routing path checks it first.
        /// </summary>
        protected DataMinerNode WoENodePtr 
        {
            get { return this.ThisNodePtr; }
        }

        public override bool HasOutputDataset
        {
            get { return true; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Grouped (by-group) execution is not offered for this node.
        /// </summary>
        public override bool SupportsByGroup()
        {
            return false;
        }

        /// <summary>
        /// No macro text is produced for this node.
        /// </summary>
        protected override string GetMacroCode(object param)
        {
            return "";
        }

        /// <summary>
        /// Handles a request for the summary of the currently selected predictor. The event args
        /// must be a WoE ViewModelEventArgs whose Parameters is a WoEViewSpecifications, otherwise
        /// the casts throw. Passing false builds results that are not limited to the selected
        /// groups.
        /// </summary>
        public void ShowSummary(object sender, EventArgs e)
        {
            AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications parameters = (AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications)((AlreRen.STATISTICA.Solution.WoE.ViewModel.ViewModelEventArgs)e).Parameters;
            // Returns null when no predictor is selected or no documents were created, in which
            // case nothing is routed.
            global::STATISTICA.Workbook workbook = RouteWoEOutputsOfSelectedVariableToWorkspace(parameters, false);
            if (workbook != null)
            {
                if(WoENodePtr != null)
                    this.WoENodePtr.RouteOutput2(workbook, "", true);
            }
            
        }

        /// <summary>
        /// Same as ShowSummary, except that it passes true, so the selected-group results are built
        /// instead.
        /// </summary>
        public void ShowSelectedGroupSummary(object sender, EventArgs e)
        {
            AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications parameters = (AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications)((AlreRen.STATISTICA.Solution.WoE.ViewModel.ViewModelEventArgs)e).Parameters;
            global::STATISTICA.Workbook workbook = RouteWoEOutputsOfSelectedVariableToWorkspace(parameters, true);
            if (workbook != null)
            {
                if (WoENodePtr != null)
                    this.WoENodePtr.RouteOutput2(workbook, "", true);
            }
        }

        /// <summary>
        /// Picks the display name for a document placed in a workbook. For a spreadsheet it uses
        /// the first line of the header text, so a header of "Summary\nDetails" gives "Summary". If
        /// reading the header throws, it falls back to the spreadsheet Name, and if that also
        /// throws, control reaches the final return null. Graphs, reports and macros use their
        /// Name. Any other object, or null, yields null.
        /// </summary>
        private string ItemName(object o)
        {
            if (o != null)
            {
                if (o is global::STATISTICA.Spreadsheet)
                    try
                    {
                        return (o as global::STATISTICA.Spreadsheet).Header.Text.Split('\n')[0];
                    }
                    catch
                    {
                        try
                        {
                            return (o as global::STATISTICA.Spreadsheet).Name;
                        }
                        catch
                        {
                        }
                    }
                else if (o is SolteNor._Graph)
                    return (o as SolteNor._Graph).Name;
                else if (o is global::STATISTICA.Report)
                    return (o as global::STATISTICA.Report).Name;
                else if (o is global::STATISTICA.Macro)
                    return (o as global::STATISTICA.Macro).Name;
            }

            return null;
        }

        /// <summary>
        /// Builds a workbook for the predictor at Preds_SelectedIndex. An index of -1 (no
        /// selection), a missing node, missing parameters or a missing predictor list all return
        /// null before anything is created.
        /// </summary>
        private global::STATISTICA.Workbook RouteWoEOutputsOfSelectedVariableToWorkspace(AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications parameters, bool SelectedGrpResults)
        {
            String summaryWnd;
            global::STATISTICA.Workbook pWorkbook = null;
            string sChild;


            if ((WoENodePtr != null) && (parameters != null) && (parameters.Preds_List != null) && (parameters.Preds_SelectedIndex != -1))
            {
                // The root is named with the ID_SUMMARYFOR resource followed by the predictor
                // name. For a predictor named Age, the root reads ID_SUMMARYFOR's text then "Age".
                summaryWnd = AlreRen.DataMinerNodes.Model.Support.Resource.ID_SUMMARYFOR + parameters.Preds_List[parameters.Preds_SelectedIndex].Name;

                // Only a result that is an StaDocCollection is used; any other result type, or
                // null, makes the method return null.
                global::STATISTICA.StaDocCollection oStaDocCollection = parameters.CreateResultsForPredictor(SelectedGrpResults, false, -1) as global::STATISTICA.StaDocCollection;

                if (oStaDocCollection != null)
                {
                    pWorkbook = new global::STATISTICA.Workbook();
                    pWorkbook.Root.Name = summaryWnd;
                    
                    // Every document is inserted after the root and renamed with ItemName, so an
                    // unnamed document type gets a null name.
                    foreach (object o in oStaDocCollection)
                    {
                        sChild = ItemName(o);
                        pWorkbook.InsertObject(o, pWorkbook.Root, global::STATISTICA.WorkbookPlacement.wpAfter).Name = sChild;
                    }
                       
                    return pWorkbook;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Builds one workbook holding the overall results plus a folder for each predictor that
        /// has documents. The node argument wins when non-null; otherwise it falls back to
        /// WoENodePtr. CreateCompleteResults is called only after the null checks pass, because
        /// &amp;&amp; short-circuits, and a false return ends with null.
        /// </summary>
        private global::STATISTICA.Workbook RouteAllWoEOutputsToWorkspace(AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications parameters, STATISTICADataMiner.DataMinerNode nodeptr, bool selectedGrpResults)
        {
            // Casting to object forces a plain reference comparison with null, bypassing any ==
            // operator defined on the node type.
            STATISTICADataMiner.DataMinerNode newNode = (object)nodeptr != null ? nodeptr : this.WoENodePtr;

            if ((parameters != null) && (parameters.Preds_List != null) && ((object)newNode != null) && parameters.CreateCompleteResults())
            {                
                global::STATISTICA.Workbook pWorkbook;
                string sChild;

                pWorkbook = new global::STATISTICA.Workbook();

                // Overall documents go straight under the root. If this result is not an
                // StaDocCollection, the workbook still continues with the per-predictor folders.
                global::STATISTICA.StaDocCollection pOverallStaDocCollection = parameters.CreateResultsForPredictor(selectedGrpResults, true, -1) as global::STATISTICA.StaDocCollection;

                if (pOverallStaDocCollection != null)
                {
                    foreach (object o in pOverallStaDocCollection)
                    {
                        sChild = ItemName(o);
                        pWorkbook.InsertObject(o, pWorkbook.Root, global::STATISTICA.WorkbookPlacement.wpAfter).Name = sChild;
                    }
                }

                System.Collections.Generic.Dictionary<string, global::STATISTICA.StaDocCollection> pInteractionDocs = null;
                // Fills a dictionary of interaction document collections keyed by predictor name;
                // it may stay null.
                parameters.CreateInteractionsResults(ref pInteractionDocs);

                // Only categorical, categorical-text, interaction and intermediate-nonselected
                // predictors get a folder; any other variable type is skipped.
                for (int sIndex = 0; sIndex < parameters.Preds_List.Count; sIndex++)
                {
                    PredictorVarInfo.WoEVariableTypes predType = parameters.Preds_List[sIndex].VarType;

                    if (predType == PredictorVarInfo.WoEVariableTypes.Categorical || predType == PredictorVarInfo.WoEVariableTypes.wtCategoricalText)
                    {
                        global::STATISTICA.StaDocCollection pStaDocCollection = parameters.CreateResultsForPredictor(selectedGrpResults, false, sIndex) as global::STATISTICA.StaDocCollection;

                        if (pStaDocCollection != null)
                        {
                            // Categorical predictors with an empty collection get no folder, so an
                            // empty folder is never added for them.
                            if (pStaDocCollection.Count > 0)
                            {
                                global::STATISTICA.WorkbookItem pFolder = pWorkbook.InsertFolder(pWorkbook.Root, global::STATISTICA.WorkbookPlacement.wpAfter);
                                pFolder.Name = AlreRen.DataMinerNodes.Model.Support.Resource.ID_SUMMARYFOR + parameters.Preds_List[sIndex].Name;
                                foreach (object o in pStaDocCollection)
                                {
                                    sChild = ItemName(o);
                                    pWorkbook.InsertObject(o, pFolder, global::STATISTICA.WorkbookPlacement.wpAfter).Name = sChild;
                                }
                            }
                        }
                    }
                    else if ((predType == PredictorVarInfo.WoEVariableTypes.Interaction || predType == PredictorVarInfo.WoEVariableTypes.wtIntermediateNonselected) && pInteractionDocs != null && pInteractionDocs.Count > 0)
                    {
                        global::STATISTICA.StaDocCollection pStaDocCollection = pInteractionDocs[parameters.Preds_List[sIndex].Name];
                        global::STATISTICA.WorkbookItem pFolder = pWorkbook.InsertFolder(pWorkbook.Root, global::STATISTICA.WorkbookPlacement.wpAfter);
                        pFolder.Name = AlreRen.DataMinerNodes.Model.Support.Resource.ID_SUMMARYFOR + parameters.Preds_List[sIndex].Name;
                        foreach (object o in pStaDocCollection)
                        {
                            sChild = ItemName(o);
                            pWorkbook.InsertObject(o, pFolder, global::STATISTICA.WorkbookPlacement.wpAfter).Name = sChild;
                        }
                    }
                }
                return pWorkbook;
            }

            return null;
        }

        /// <summary>
        /// Routes the full workbook built from all predictors, with results not limited to the
        /// selected groups. Unlike the single-predictor handlers, it uses RouteOutput and checks
        /// the node before building anything.
        /// </summary>
        public void ShowAllSummary(object sender, EventArgs e)
        {
            AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications parameters = (AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications)((AlreRen.STATISTICA.Solution.WoE.ViewModel.ViewModelEventArgs)e).Parameters;
            if (this.WoENodePtr != null)
            {
                global::STATISTICA.Workbook pWorkbook = RouteAllWoEOutputsToWorkspace(parameters, this.WoENodePtr, false);
                if (pWorkbook != null)
                    this.WoENodePtr.RouteOutput(pWorkbook);
            }
        }

        /// <summary>
        /// Same as ShowAllSummary, but it passes true, so only the selected-group results are
        /// gathered.
        /// </summary>
        public void ShowAllSelectedGroupSummary(object sender, EventArgs e)
        {
            AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications parameters = (AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications)((AlreRen.STATISTICA.Solution.WoE.ViewModel.ViewModelEventArgs)e).Parameters;
            if (this.WoENodePtr != null)
            {
                global::STATISTICA.Workbook pWorkbook = RouteAllWoEOutputsToWorkspace(parameters, this.WoENodePtr, true);
                if (pWorkbook != null)
                    this.WoENodePtr.RouteOutput(pWorkbook);
            }
        }

        /// <summary>
        /// Handles a save request raised from the dialog while EditParameters is showing it.
        /// </summary>
        public void SaveProject(object sender, EventArgs e)
        {
            AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications parameters = (AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewSpecifications)((AlreRen.STATISTICA.Solution.WoE.ViewModel.ViewModelEventArgs)e).Parameters;
            if (parameters != null)
            {
                bool? userOptionValue = parameters.ShowDataminerNodeSaveDialog(sender, e);
                
                // Only an explicit false from the save dialog triggers the save into the node;
                // true or null does nothing here.
                if (userOptionValue == false)
                {
                    // Reaches this class through the model's ModelWorkspace, which EditParameters
                    // sets to this instance, and takes the parameters that EditParameters stored.
                    // Outside an edit session they are null and nothing is saved.
                    AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.DMWoEViewModel pWoEParameters = (parameters.ParametersObject.ModelWorkspace as WoEAnalysisBase).m_TemporaryEditParametersForSaving;
                    if (pWoEParameters != null)
                        this.SaveWoENodeChanges(parameters.ParametersObject, ref pWoEParameters);
                }
            }
        }

        /// <summary>
        /// Writes the dialog model back either to the project file or into the node, and returns
        /// true only when a write succeeded. The static serialization flag is raised for the whole
        /// operation and lowered before returning. If the model is marked as a project file but the
        /// path is empty, nothing is written and the result is false.
        /// </summary>
        bool SaveWoENodeChanges(AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel pWoEDialogViewModel, ref AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.DMWoEViewModel parameters)
        {
            bool fileSuccessfullyWritten = false;

            PredictorVarInfo.m_IsSerializing = true;
            if (pWoEDialogViewModel.m_WorkspaceNode.m_IsSavedAsProjectFile)
            {
                if (pWoEDialogViewModel.m_WorkspaceNode.m_SavedFilePath != "")
                {
                    try
                    {
                        // Writes the model to the saved path, then records that path and the
                        // project-file flag in the node's Specifications, so the next load reads
                        // the file.
                        pWoEDialogViewModel.SaveXMLToFilePath(XMLSerializationIdentifiers.DataMinerNodeXMLSerializationID, pWoEDialogViewModel.m_WorkspaceNode.m_SavedFilePath);
                        parameters.Specifications.ProjectFileName = pWoEDialogViewModel.m_WorkspaceNode.m_SavedFilePath;
                        parameters.Specifications.IsSavedAsProjectFile = pWoEDialogViewModel.m_WorkspaceNode.m_IsSavedAsProjectFile;
                        parameters.Results.ShowUnboundedRules = false;
                        fileSuccessfullyWritten = true;

                    }
                    catch (Exception ex)
                    {
                        // A failed write is reported as a warning. The node parameters are left
                        // untouched and the method returns false.
                        ModelBase.ShowWarningMessage(ex.Message);
                    }
                    finally
                    {
                        // Clears the XML stored in the node once the file is written, so it is
                        // not kept side by side with the project file.
                        if (fileSuccessfullyWritten)
                            parameters.PutNodeParameters(""); //important - don't delete this. we need this to clean any previously saved parameters.
                    }
                }
            }
            else if (!pWoEDialogViewModel.m_WorkspaceNode.m_DiscardChanges)
            {
                try
                {
                    // Serializes the model to an XML string and stores it in the node;
                    // GetWoEProjectAndLoadWPFHost and ExecuteModel later read it back through
                    // GetNodeParameters.
                    parameters.PutNodeParameters(pWoEDialogViewModel.SaveXML(XMLSerializationIdentifiers.DataMinerNodeXMLSerializationID));
                    parameters.Results.ShowUnboundedRules = false;
                    fileSuccessfullyWritten = true;
                }
                catch (Exception ex)
                {
                    ModelBase.ShowWarningMessage(ex.Message);
                }
                finally
                {
                    // After a save into the node, the node is no longer tied to a project file.
                    // If serializing failed, the stored XML and the project file stay as they were.
                    if (fileSuccessfullyWritten)
                    {
                        parameters.Specifications.IsSavedAsProjectFile = false;
                        parameters.Specifications.ProjectFileName = "";
                    }
                }
            }

            PredictorVarInfo.m_IsSerializing = false;

            return fileSuccessfullyWritten;
        }

        /// <summary>
        /// Loads the stored WoE model into m_TemporarypWoEDialogViewModel and, when a host is
        /// given, into the dialog host. The project file is preferred; node XML is used only when
        /// the node is not marked as a project file. Any deserialization or loading error is
        /// swallowed, so the host keeps its current data context.
        /// </summary>
        internal void GetWoEProjectAndLoadWPFHost(DMWoEViewModel parameters, STAWPFHost.IWPFHost pWPFHostDialog, ref bool pFileNotFound)
        {
            if (parameters != null)
            {
                // When the file is marked as a project file but is missing, this branch sets
                // pFileNotFound and returns without loading; the node-XML branch below is not
                // tried in that case.
                if (parameters.Specifications.IsSavedAsProjectFile && !string.IsNullOrEmpty(parameters.Specifications.ProjectFileName))
                {
                    if (System.IO.File.Exists(parameters.Specifications.ProjectFileName))
                    {
                        try
                        {
                            System.Xml.Serialization.XmlSerializer oXmlSerializer = new
                            System.Xml.Serialization.XmlSerializer(typeof(AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel));

                            // The using block disposes the reader once Deserialize has consumed
                            // it.
                            using (System.IO.StreamReader oStreamReader = new System.IO.StreamReader(parameters.Specifications.ProjectFileName))
                                m_TemporarypWoEDialogViewModel = (AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel)oXmlSerializer.Deserialize(System.Xml.XmlReader.Create(oStreamReader));
                            
                            // ShowUnboundedRules becomes true only for models whose version equals
                            // BeginningVersion; any later version sets it false.
                            parameters.Results.ShowUnboundedRules = this.m_TemporarypWoEDialogViewModel.Specifications.Version == AlreRen.STATISTICA.Solution.WoE.ViewModel.ViewModelBase.BeginningVersion;
                            
                            if (m_TemporarypWoEDialogViewModel != null && pWPFHostDialog != null)
                            {
                                ((AlreRen.STATISTICA.Solution.WoE.ViewModel.Specifications)m_TemporarypWoEDialogViewModel.Specifications).Status = OpenMode(parameters);
                                object tempLocalVarOnly = m_TemporarypWoEDialogViewModel;
                                pWPFHostDialog.LoadDataContext(ref tempLocalVarOnly);
                            }
                        }
                        catch 
                        {

                        }
                        finally
                        {
                            if (m_TemporarypWoEDialogViewModel != null && pWPFHostDialog == null)
                                m_TemporarypWoEDialogViewModel = null; //wipe out the model created if it was only meant to run the model, e.g. execute the model;
                        }
                        return;
                    }

                    // The caller reacts to this flag by resetting the workspace options to a
                    // non-project state with an empty path.
                    pFileNotFound = true; //notify file not found and use settings from node parameters
                }
                else if (parameters.GetNodeParameters() != null)
                    {
                        try
                        {
                            System.Xml.Serialization.XmlSerializer oXmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel));
                            m_TemporarypWoEDialogViewModel = (AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel)oXmlSerializer.Deserialize(System.Xml.XmlReader.Create(new System.IO.StringReader(parameters.GetNodeParameters())));
                            
                            // Same version rule as the project-file branch.
                            parameters.Results.ShowUnboundedRules = this.m_TemporarypWoEDialogViewModel.Specifications.Version == AlreRen.STATISTICA.Solution.WoE.ViewModel.ViewModelBase.BeginningVersion;
                            
                            if (pWPFHostDialog != null)
                            {
                                ((AlreRen.STATISTICA.Solution.WoE.ViewModel.Specifications)m_TemporarypWoEDialogViewModel.Specifications).Status = OpenMode(parameters);
                                object tempLocalVarOnly = m_TemporarypWoEDialogViewModel;
                                pWPFHostDialog.LoadDataContext(ref tempLocalVarOnly);
                            }
                        }
                        catch 
                        {
                            
                        }
                        finally
                        {
                            if (m_TemporarypWoEDialogViewModel != null && pWPFHostDialog == null)
                                m_TemporarypWoEDialogViewModel = null; //wipe out the model created if it was only meant to run the model, e.g. execute the model;
                        }
                        return;
                    }
            }
        }
        
        /// <summary>
        /// Swaps in the view model carried by the event. EditParameters then saves this model when
        /// the dialog closes with a nonzero result.
        /// </summary>
        public void UpdateWorkspaceViewModel(object sender, EventArgs e)
        {
            m_TemporarypWoEDialogViewModel = (AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel)((AlreRen.STATISTICA.Solution.WoE.ViewModel.ViewModelEventArgs)e).Parameters;
        }

        /// <summary>
        /// Maps the node's numeric open mode to a dialog mode: 1 gives recalculate, 2 gives open
        /// test set and 3 gives final. Any other value, such as 0 or 7, gives workspace mode.
        /// </summary>
        AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEMode OpenMode(DMWoEViewModel parameters)
        {
            switch (parameters.WoEOpenMode)
            {
                case 1: return AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEMode.woeRecalculateMode;
                case 2: return AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEMode.woeOpenTestSetMode;
                case 3: return AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEMode.woeFinalMode;
                default: return AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEMode.woeWorkspaceMode;
            }
        }

        /// <summary>
        /// Shows the WoE dialog modally for this node. The parent window is disabled and blocked
        /// from closing for the duration, and the finally block restores it even when an exception
        /// occurs. Only the must-execute COM error escapes to the caller; every other exception is
        /// swallowed.
        /// </summary>
        public override void EditParameters(object val, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs args)
        {
            System.Windows.Window parentWindow = ModelBase.FindParent<System.Windows.Window>(val as System.Windows.DependencyObject);
            try
            {
                if(parentWindow != null)
                {
                    // dlg_Closing cancels every close attempt, so the parent window cannot close
                    // while the modal dialog is up.
                    parentWindow.Closing += new System.ComponentModel.CancelEventHandler(dlg_Closing);
                    parentWindow.IsEnabled = false;
                }

                bool isComplete = false;
                // The dialog opens only when the structure of the single input is complete.
                global::STATISTICA.InputDescriptor descriptor = DataMinerHelper.GetInputDatasetStructure(this.ThisNodePtr, 1, out isComplete);
                if (isComplete)
                {
                    global::STATISTICA.Analysis analysis = ((global::STATISTICA.Application)this.ThisNodePtr.Application).Analysis(WoEAnalysisId, descriptor);
                    analysis.AnalysisOption.AutoMinimize = false;
                    STAWPFHost.IWPFHost pWPFHostDialog = (STAWPFHost.IWPFHost)analysis.Dialog;
                    pWPFHostDialog.SuppressClosePrompt = true;
                    pWPFHostDialog.IsHostedAsDataminerNode = true;

                    if (pWPFHostDialog.ViewModel is AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel)
                    {
                        m_TemporarypWoEDialogViewModel = (AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel)pWPFHostDialog.ViewModel;
                        bool pFileNotFound = false;

                        DMWoEViewModel argsParameters = args.Parameters as DMWoEViewModel;
                        // Exposed for SaveProject, which reads it back through ModelWorkspace.
                        m_TemporaryEditParametersForSaving = argsParameters;

                        m_TemporarypWoEDialogViewModel.Specifications.Status = OpenMode(argsParameters);
                        GetWoEProjectAndLoadWPFHost(argsParameters, pWPFHostDialog, ref pFileNotFound);

                        if (pFileNotFound)
                        {
                            // The project file was missing, so the model is treated as not saved
                            // to a project, with an empty path.
                            m_TemporarypWoEDialogViewModel.m_WorkspaceNode = new AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEWorkspaceNodeOptions(false, "", true);
                        }
                        else
                        {
                            m_TemporarypWoEDialogViewModel.m_WorkspaceNode = new AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEWorkspaceNodeOptions(argsParameters.Specifications.IsSavedAsProjectFile, argsParameters.Specifications.ProjectFileName, true);
                        }
                            
                        m_TemporarypWoEDialogViewModel.Specifications.TurnOffSaveOptionForWorkspaceIfRequired(false); //whether or not the user decided to save the changes, we need the final call to the workspace to make sure the save options go through the required checks. we do everything the way we do now to make sure properties are not changed after the user opts cancel.
                        // Gives the dialog's event handlers a way back to this node; SaveProject
                        // depends on it.
                        m_TemporarypWoEDialogViewModel.ModelWorkspace = this;

                        // Passes the parent window handle, or 0 when there is no parent. Any
                        // nonzero return leads to saving, and zero skips it.
                        if (pWPFHostDialog.ShowDialog(parentWindow != null ? new System.Windows.Interop.WindowInteropHelper(parentWindow).Handle.ToInt32() : 0) != 0)
                        {
                            if (SaveWoENodeChanges(m_TemporarypWoEDialogViewModel, ref argsParameters))
                            {
                                // After a successful save, the open-project menu is shown only
                                // when group recalculation completed.
                                if (m_TemporarypWoEDialogViewModel.Specifications.IsRecalcGroupsComplete)
                                {
                                    argsParameters.ShowOpenProjectMenu = true;
                                }
                                else
                                {
                                    argsParameters.ShowOpenProjectMenu = false;
                                }
                            }
                        }
                        // Both temporary fields are cleared once the dialog has closed, whether or
                        // not anything was saved.
                        m_TemporarypWoEDialogViewModel = null;
                        m_TemporaryEditParametersForSaving = null;
                    }
                }
                else if(ThisNodePtr.get_ParentNodes(STATISTICADataMiner.DMNodeType.scDMInputSpreadsheetNode).Count > 0)
                    throw new System.Runtime.InteropServices.COMException(null, ComExceptionCodes.E_DM_MUST_EXECUTE);

                return;
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                if (e.ErrorCode == ComExceptionCodes.E_DM_MUST_EXECUTE)
                {
                    throw e;
                }
            }
            catch 
            {

            }
            finally
            {
                if (parentWindow != null)
                {
                    // Delegates with the same target and method compare equal, so removing a new
                    // instance detaches the handler added earlier.
                    parentWindow.Closing -= new System.ComponentModel.CancelEventHandler(dlg_Closing);
                    parentWindow.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Cancels any attempt to close the parent window; EditParameters attaches it only while
        /// the dialog is shown.
        /// </summary>
        private void dlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }

        #endregion Methods

        #region Implementation of IDMNode
        public STATISTICADataMiner.DMNodeType NodeType
        {
            get { return DataManagementNodeType; }
        }

        /// <summary>
        /// This node accepts one input; GetOutputDatasetStructure passes this count when it asks
        /// the helper for the input structure.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 1;
        }

        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Output has the same structure as the input. A node that already has an input descriptor
        /// with a data source returns it as complete; otherwise the helper derives the structure
        /// from the single input.
        /// </summary>
        public override global::STATISTICA.InputDescriptor GetOutputDatasetStructure(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool pbIsComplete)
        {
            global::STATISTICA._InputDescriptor pInputDescriptor = pThisNode.InputDescriptor;

            if (pInputDescriptor != null && pInputDescriptor.DataSource != null)
            {
                // Return the input structure without modification
                pbIsComplete = true;
                return (global::STATISTICA.InputDescriptor)pInputDescriptor;
            }
            else
            {
                return DataMiner.GetInputDatasetStructure(pThisNode, GetMaxNumberOfInputs(DataMiner, pThisNode), out pbIsComplete);
            }
        }

        /// <summary>
        /// Runs the node without a deployment and routes any workbook that ExecuteModel produced to
        /// this node's output.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            global::STATISTICA._Workbook workbook = null;
            ExecuteModel(DataMiner, pThisNode, inputDescriptorArray, out ppOutputData, null, out workbook);

            if (workbook != null && pThisNode != null)
                pThisNode.RouteOutput(workbook);
        }

        /// <summary>
        /// Re-creates the stored WoE model without showing it, then runs up to three phases. The
        /// coding phase runs when a deployment is given or ApplyCodingOnNodeRun is set. The rules
        /// phase runs without a deployment, or when the deployment's Results.Rules is set. The
        /// downstream-dataset phase runs when the output type is the predictor summary. The
        /// analysis is closed at the end.
        /// </summary>
        public void ExecuteModel(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, out global::STATISTICA.InputDescriptor ppOutputData, WoEDeployment deployment, out global::STATISTICA._Workbook workbook)
        {
            workbook = null;
            ppOutputData = null;

            // Any array type passes this check, because a single-dimension array's BaseType is
            // Array; any other object, or null, ends the run with no output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                // No input, can't do anything
                ppOutputData = null;
                return;
            }

            global::STATISTICA.InputDescriptor pInputDescriptor = null;

            // The descriptor is taken only when there is exactly one element; an array of zero or
            // several elements leaves it null. GetLowerBound handles arrays that do not start at
            // 0.
            if(((Array)inputDescriptorArray).Length == 1)
                pInputDescriptor = (global::STATISTICA.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            global::STATISTICA.Analysis pAnalysis = pThisNode.Application.Analysis(WoEAnalysisId, pInputDescriptor);
            STAWPFHost.IWPFHost pWPFHostDialog = (STAWPFHost.IWPFHost)pAnalysis.Dialog;
            pWPFHostDialog.SuppressClosePrompt = true;
            pWPFHostDialog.IsHostedAsDataminerNode = true;

            AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel pWoEDialogViewModel = null;

            if (pWPFHostDialog.ViewModel is AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel)
            {
                pWoEDialogViewModel = (AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel)pWPFHostDialog.ViewModel;
                object tempLocalVarOnly;

                // Loading follows the same order as GetWoEProjectAndLoadWPFHost. If the node is
                // flagged as a project file whose file is missing, nothing is loaded and the
                // host's own model stays in use.
                if (Parameters != null)
                {
                    if (Parameters.Specifications.IsSavedAsProjectFile)
                    {
                        if (Parameters.Specifications.ProjectFileName != "" && System.IO.File.Exists(Parameters.Specifications.ProjectFileName))
                        {

                            try
                            {
                                System.Xml.Serialization.XmlSerializer oXmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel));
                                pWoEDialogViewModel = (AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel)oXmlSerializer.Deserialize(System.Xml.XmlReader.Create(new System.IO.StreamReader(Parameters.Specifications.ProjectFileName)));
                                tempLocalVarOnly = pWoEDialogViewModel;
                                pWPFHostDialog.LoadDataContext(ref tempLocalVarOnly);
                                // Marks the model as running for deployment, under the same
                                // condition that enables the coding phase below.
                                if (deployment != null || Parameters.Results.ApplyCodingOnNodeRun) //we need deployment field only for backward compatibility setting of UnboundedRules
                                    pWoEDialogViewModel.Specifications.IsWoEDeploymentNodeExecute = true;

                            }
                            catch
                            {
                                //do nothing;
                            }

                        }
                    }
                    else if (Parameters.GetNodeParameters() != null)
                    {
                        System.Xml.Serialization.XmlSerializer oXmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel));

                        try
                        {
                            pWoEDialogViewModel = (AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEViewModel)oXmlSerializer.Deserialize(System.Xml.XmlReader.Create(new System.IO.StringReader(Parameters.GetNodeParameters())));
                            tempLocalVarOnly = pWoEDialogViewModel;
                            pWPFHostDialog.LoadDataContext(ref tempLocalVarOnly);
                            if (deployment != null || Parameters.Results.ApplyCodingOnNodeRun) //we need deployment field only for backward compatibility setting of UnboundedRules
                                pWoEDialogViewModel.Specifications.IsWoEDeploymentNodeExecute = true;
                        }

                        catch
                        {
                            //do nothing
                        }
                    }
                }
            }

            pWoEDialogViewModel.m_WorkspaceNode = new AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEWorkspaceNodeOptions(Parameters.Specifications.IsSavedAsProjectFile, Parameters.Specifications.ProjectFileName, false);

            // Kept true while results and rules are generated, then set false after the summary
            // routing or the rules string is created.
            pWoEDialogViewModel.Specifications.DeploymentStageUnboundedIntervals = true;

            if (deployment != null || Parameters.Results.ApplyCodingOnNodeRun)
            {
                pWoEDialogViewModel.Specifications.Status = AlreRen.STATISTICA.Solution.WoE.ViewModel.WoEMode.woeRecalculateMode;

                // Groups are deployed only when variables are selected and group recalculation is
                // complete; otherwise the else branch warns.
                if (pWoEDialogViewModel.Specifications.VarsSelected && pWoEDialogViewModel.Specifications.IsRecalcGroupsComplete)
                {
                    bool grpRecordLimitExceeded = false;
                    pWoEDialogViewModel.Specifications.DeployGroups(this, out grpRecordLimitExceeded);

                    if (!grpRecordLimitExceeded)
                    {
                        // The deployment node's results settings take precedence; without a
                        // deployment, the node's own Results are used.
                        AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEDeploymentResults results =  deployment != null ? (deployment.ParametersObject as AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEDeployment).Results : Parameters.Results;
                        bool preserveUnboundedIntervals = pWoEDialogViewModel.Specifications.RulesUnboundedForContPreds; // cache

                        if (results.Summary)
                        {
                            if (deployment == null && Parameters.Results.ApplyCodingOnNodeRun && pWoEDialogViewModel.Specifications.Version == AlreRen.STATISTICA.Solution.WoE.ViewModel.ViewModelBase.BeginningVersion)
                                pWoEDialogViewModel.Specifications.RulesUnboundedForContPreds = results.UnboundedRules;

                            // AllCoding takes priority over SelectedCoding; when neither is set,
                            // no summary workbook is built.
                            if (results.AllCoding)
                                workbook = RouteAllWoEOutputsToWorkspace(pWoEDialogViewModel.Specifications, pThisNode, false);
                            else if (results.SelectedCoding)
                                workbook = RouteAllWoEOutputsToWorkspace(pWoEDialogViewModel.Specifications, pThisNode, true);

                            pWoEDialogViewModel.Specifications.DeploymentStageUnboundedIntervals = false;

                            pWoEDialogViewModel.Specifications.RulesUnboundedForContPreds = preserveUnboundedIntervals; // restore
                        }
                    }
                }
                else
                {
                    // Missing variables are reported before missing groups: with no variables
                    // selected, the variables message is shown even when groups are also missing.
                    ModelBase.ShowWarningMessage( (!pWoEDialogViewModel.Specifications.VarsSelected) ?
                        ErrorMessages.VARIABLES_NOT_SELECTED
                      : Resource.ID_WOE_NOGROUPSTOGENERATERESULTS);
                }
            }

            if (deployment == null || (deployment.ParametersObject as AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEDeployment).Results.Rules)
            {
                AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEDeploymentResults results = deployment != null ? (deployment.ParametersObject as AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEDeployment).Results : Parameters.Results;

                if (deployment == null && Parameters.Results.ApplyCodingOnNodeRun && pWoEDialogViewModel.Specifications.Version == AlreRen.STATISTICA.Solution.WoE.ViewModel.ViewModelBase.BeginningVersion)
                    pWoEDialogViewModel.Specifications.RulesUnboundedForContPreds = results.UnboundedRules;

                string rules = pWoEDialogViewModel.Specifications.CreateRulesString();
                pWoEDialogViewModel.Specifications.DeploymentStageUnboundedIntervals = false;

                if (rules != null && rules != "")
                {
                    // A node run with GenerateRulesNodeOnNodeRun reuses the first associated child
                    // whose parameters are a RulesNode; only when none exists is a new rules node
                    // created from the Rules.dmi template under this node.
                    if (deployment == null && Parameters.Results.GenerateRulesNodeOnNodeRun)
                    {
                        DataMinerNode node = null;
                        foreach (DataMinerNode n in ThisNodePtr.AssociatedChildNodes)
                        {
                            if (n.ParametersObject != null && n.ParametersObject is RulesNode)
                            {
                                node = n;
                                break;
                            }
                        }

                        if (node == null)
                        {
                            node = ((STATISTICADataMiner.DataMiner)DataMiner).CreateNode2(DataManagementNodeType, @"Newnodes\Rules.dmi" , this.ThisNodePtr , true);
                        }

                        // The rules text is written only when the connection to that node is
                        // enabled.
                        if (ThisNodePtr.get_ConnectionEnabled(node))
                            ((node.ParametersObject as RulesNode).Specifications as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.RulesSpec).Rules = rules;
                    }

                    // A rules report is added on every deployment run, and on a node run only when
                    // both ApplyCodingOnNodeRun and Rules are set. A workbook is created if the
                    // coding phase did not produce one.
                    if (deployment != null || (deployment == null && Parameters.Results.ApplyCodingOnNodeRun && Parameters.Results.Rules))
                    {
                        if (workbook == null)
                        {
                            workbook = new global::STATISTICA.Workbook();
                        }

                        global::STATISTICA._Report pReport = pThisNode.Application.Reports.New(Type.Missing) as global::STATISTICA._Report;

                        pReport.Name = Resource.ID_WOE_RULES;
                        pReport.SelectionText = rules;
                        string sChild = ItemName(pReport);

                        workbook.InsertObject(pReport, workbook.Root, global::STATISTICA.WorkbookPlacement.wpAfter).Name = sChild;
                        pReport = null;
                    }
                }
            }

            // Only the predictor-summary output type yields downstream data, so ppOutputData stays
            // null for any other type.
            if (Parameters.OutputDocumentType == AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEOutputDocumentTypes.scPredictorVariablesSummary)
            {
                object o = pWoEDialogViewModel.Specifications.CreateResultsForPredictor(true, true, -1); 
                // The check requires at least one document before item 1 is read and turned into
                // the downstream document.
                if (o != null && o is global::STATISTICA.StaDocCollection && (o as global::STATISTICA.StaDocCollection).Count >= 1)
                {
                    ppOutputData = ModelBase.GenerateDownstreamDoc((o as global::STATISTICA.StaDocCollection)[1]);
                    o = null;
                }
            }

            pAnalysis.Close();
            // Forces a full collection and waits for pending finalizers after the analysis is
            // closed, so objects left unreachable by this run are finalized before the method
            // returns.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }
        #endregion Implementation of IDMNode
    }
}
