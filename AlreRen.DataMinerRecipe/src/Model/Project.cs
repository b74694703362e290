using System;
using System.Collections;
using STATISTICA;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using AlreRen.DataMinerRecipe.Core;
using Enums = AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.XML;
using AlreRen.DataMinerRecipe.View;

namespace AlreRen.DataMinerRecipe.Model
{
    /// <summary>
    /// Class to hold all the information related to Project will be hold in this class
    /// </summary>
    [ComVisibleAttribute(false)]
    public class Project:UndoableObject
    {
        /// <summary>
        /// Hashtable having nodeIDs at key and step objects of type <see cref="AlreRen.DataMinerRecipe.Engine.StepObject"/>at value which will hold all the step information
        /// which is stored in project and serialized as project file to disk in case of Save operation.
        /// </summary>
        KeyValueCustomCollection m_Steps = new KeyValueCustomCollection();
        /// <summary>
        /// First node of all the project steps
        /// </summary>
        NodeTag m_FirstNode = null;
        /// <summary>
        /// File names of project file and results workbook file for undo redo operations
        /// </summary>
        ProjectFileState m_ProjectFile = null;
        /// <summary>
        /// Object of WorkBook containing results of steps
        /// </summary>
        WorkBook m_ResultWorkBook = null;
        /// <summary>
        /// Holds the 
        /// <see cref="AlreRen.DataMinerRecipe.Engine.ProjectProperties"/>object for handling all clean up methods at the time of shut down.
        /// </summary>
        [XmlIgnore]
        internal ProjectProperties m_ProjectProperties=null;
        /// <summary>
        ///If the current project has been saved or is a new project object then "true"
        /// This is a flag set every time modification to project occurs which is not reflecting in serialized steps.
        /// This flag is to keep track of serialized steps and if required project should be saved.
        /// </summary>
        [XmlIgnore]
        bool m_bIsProjectSaved=true;
        
        /// <summary>
        /// Name of target variable if the project model will be deployed to Enterterprise Manager
        /// </summary>
        string m_TargetVariableForDeploymentToEnterpriseManager=null;

        /// <summary>
        /// For Project Version checking in UI deployment
        /// </summary>
        int m_ProjectIdentifier = 1;
        /// <summary>
        /// These defaults match ThisProjectVersionName and ThisProjectVersionNumber. Values loaded
        /// from a saved file replace them through the public version properties, and
        /// IsProjectVersionSame then compares them.
        /// </summary>
        string m_ProjectVersionName = "V8 MR1";
        int m_ProjectVersionNumber = 1;
        int m_iMultipleTargetVariableDeployment = 0; //false/0 by default
        
       /// <summary>
        /// Constructor
        /// </summary>
        public Project() { }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="projprop">Reference to <see cref="AlreRen.DataMinerRecipe.Engine.ProjectProperties"/>object for handling all clean up methods at the time of shut down.</param>
        internal Project(ProjectProperties projprop)
        {
            // Members that reach the application, the working directory or the window title read
            // this reference. A project made with the parameterless constructor must not use them
            // until it is set.
            m_ProjectProperties = projprop;
        }
        /// <summary>
        /// Method to retreive the Step object as well as NodeTag object.
        /// NodeTag can be used to get the parent node, next sibling, previous sibling or first child of this node.
        /// StepObject can be used to get the status of the step or get the model in case of model building step.
        /// </summary>
        /// <param name="node">Node id(s) as input, it will set the node with nodetag found as input</param>
        /// <param name="step">Step object will be retreived using this function as nodetag will be used</param>
        internal void get_Node(ref NodeTag node,ref Object step)
        {
            // GetAtKey returns an ObjectWithKey wrapper, or null when no stored key matches, so an
            // unknown node yields a null step.
            object val = m_Steps.GetAtKey(node);
            if (val != null) step = ((ObjectWithKey)val).Value;
            else step = null;
        }

        /// <summary>
        /// Method to add a step to project, references to userdefined structures are used
        /// in side call for performance.
        /// </summary>
        /// <param name="node">NodeTag Object to add to Step Project structure object</param>
        /// <param name="step">Step Project structure object to add to Step Project structure</param>
        /// <param name="parentnodetag">Parent node in which the new node to be added</param>
        internal void AddNode(ref NodeTag node,ref object step,ref object parentnodetag)
        {
            // The step is stored and its editing handler attached before the node is linked, so
            // the first node is also registered even though it is never linked.
            m_Steps.Add(node, step);
            AddEditingEvent(ref step);
            // FirstNode must be assigned before the first AddNode call; the root has no parent or
            // siblings to link to.
            if (FirstNode.Equals(node)) return; //if first node then dont do anything
            NodeTag pnode = null;
            // With no parent the node joins the top-level sibling chain that starts at FirstNode.
            if (parentnodetag != null) pnode = (NodeTag)parentnodetag;
            AddNodeToNodeA(ref pnode,ref node);
        }

        /// <summary>
        /// Method to add IsEditing event to the newly added or existing node StepModelBase derived object
        /// </summary>
        /// <param name="step"></param>
        internal void AddEditingEvent(ref object step)
        {
            ((StepModelBase)step).IsEditing += new EventHandler(Project_IsEditing);
        }

        /// <summary>
        /// Method to add IsEditing event on opening a project because all settings are
        /// serialized need to add editing event on all objects present in Steps listing.
        /// </summary>
        internal void AddEditingEventsOnProjectOpening()
        {
            if (m_Steps == null) return;
            foreach(System.Collections.DictionaryEntry entry in m_Steps)
            {
                AddEditingEvent(ref ((ObjectWithKey)entry.Value).Value);
            }
        }

        /// <summary>
        /// This is required to add project steps to the Node structure used by project.
        /// Passing the reference of node structure to it w.r.s to First node.
        /// </summary>
        /// <param name="fnode">First node of entire project structure.</param>
        /// <param name="nodetoadd">Node to add to structure.</param>
        private void AddNodeToNodeA(ref NodeTag fnode,ref NodeTag nodetoadd)
        {
            // A parent without children takes the node as its first child; otherwise the node is
            // appended after the parent's last child.
            NodeTag firstnode = FirstNode;
            if(fnode!=null)
            {
                if(fnode.FirstChild==null)
                {
                    fnode.FirstChild = nodetoadd;
                    nodetoadd.Parent = fnode;
                }
                else
                {
                    firstnode = fnode.FirstChild;
                    AddNodeToNode(ref firstnode,ref nodetoadd);
                }

            }
            else
                AddNodeToNode(ref firstnode,ref nodetoadd);
        }
        /// <summary>
        /// Walks to the last sibling and appends the node there. For A-&gt;B-&gt;C, last moves to B
        /// and then to C, and the node becomes C's next sibling; a lone A takes the node directly.
        /// The new node takes the parent of its previous sibling, so every sibling shares one
        /// parent.
        /// </summary>
        private void AddNodeToNode(ref NodeTag firstNode,ref NodeTag node)
        {
            NodeTag last=firstNode;
            while(true)
            {
                if (firstNode.NextSibling == null) break;
                last = firstNode.NextSibling;
                if (last.NextSibling == null) break;
                firstNode = last;
            }
            last.NextSibling = node;
            node.PreviousSibling = last;
            node.Parent = last.Parent;
        }

        /// <summary>
        /// Recursive function to assign values to inner classes of NodeTag object who are required
        /// by serializer,these are parent references of every node tag object.
        /// </summary>
        /// <param name="rootnode"></param>
        private void TraversAndAssignValue(ref NodeTag rootnode)
        {
            // Siblings are walked in the loop and children by recursion, so the recursion depth
            // equals the depth of the tree.
            NodeTag node = rootnode;
            while(node!=null)
            {
                AssignValuesToNodeTagSerializationMembers(ref node);
                NodeTag child = node.FirstChild;
                if(child!=null)TraversAndAssignValue(ref child);
                node = node.NextSibling;
            }
        }
        
        /// <summary>
        /// Recursive function to travers and make a collection of NodeTag objects avalable in
        /// project structure.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="nt"></param>
        protected void NodesArray(ref System.Collections.ArrayList a, ref NodeTag nt)
        {
            // Pre-order walk: a node is added, then its whole subtree, then its next sibling.
            NodeTag node = nt;
            while (node != null)
            {
                a.Add(node);
                NodeTag child = node.FirstChild;
                if (child != null) NodesArray(ref a,ref child);
                node = node.NextSibling;
            }
        }
        /// <summary>
        /// To make a collection of NodeTag objects present in project structure using 
        /// recrusive function NodesArray
        /// </summary>
        /// <param name="a"></param>
        internal void NodesCollection(ref System.Collections.ArrayList a)
        {
            // A null list is replaced and handed back through the ref parameter.
            if (a == null) a = new ArrayList();
            NodesArray(ref a,ref m_FirstNode);
        }

        /// <summary>
        /// helper function used by TraversAndAssignValue
        /// to assign values to internal classes of NodeTag required by serializer.
        /// </summary>
        /// <param name="node">Node to assign values</param>
        private void AssignValuesToNodeTagSerializationMembers(ref NodeTag node)
        {
            // Each link is flattened into a NodeBase copy that holds only type, name, ID, variable
            // and colour data. What gets serialized therefore holds no reference back to another
            // NodeTag.
            CopyNodeBase(ref node.ParentNode, node.Parent);
            CopyNodeBase(ref node.NextSiblingNode, node.NextSibling);
            CopyNodeBase(ref node.FirstChildNode, node.FirstChild);
            CopyNodeBase(ref node.PreviousSiblingNode, node.PreviousSibling);            
        }
        
        /// <summary>
        /// helper function to copy NodeTag value to NodeBase
        /// object used by serializer.
        /// </summary>
        /// <param name="nb">NodeBase object to be filled up</param>
        /// <param name="copynode">Node used to fill NodeBase object</param>
        private void CopyNodeBase(ref NodeBase nb, NodeTag copynode)
        {
            // A missing link gives a null NodeBase, and rebuilding after load stops at that point.
            if (copynode != null) nb = new NodeBase(copynode.EngineClassType, copynode.ModelClassType, copynode.ViewClassType, copynode.OptionTabType, copynode.AdvanceTabsType, copynode.NodeName, copynode.ID, copynode.VariableName,copynode.Color);
            else nb = null;
        }

        /// <summary>
        /// Public method for disabling undo as the object does not supports it
        /// </summary>
        [ComVisibleAttribute(false)]
        public override void BeginEdit()
        {
            object state=null;
            base.CopyState(state);
        }
        /// <summary>
        /// Public method for disabling undo as the object does not supports it
        /// </summary>
        [ComVisibleAttribute(false)]
        public override void CancelEdit()
        {
            object state=null;
            base.UndoChanges(ref state);
        }
        /// <summary>
        /// Public method for disabling undo as the object does not supports it
        /// </summary>
        [ComVisibleAttribute(false)]
        public override void ApplyEdit()
        {
            object newstate = null;
            base.AcceptChanges(ref newstate);
        }
        /// <summary>
        /// Copy all result files if any to undo redo folder with different name.
        /// These results are for 1:1 combination with project file to save on undo or redo.
        /// </summary>
        /// <returns>Clone of file in temporary folder</returns>
        private  object CopyFilesToUndoRedoDirectory()
        {

            return null;
        }
        
        /// <summary>
        /// Save project to create a file at run time
        /// </summary>
        /// <param name="filename">File name with complete path in which project is to be serialized</param>
        internal void SaveProject(string filename)
        {
            // The version values are stamped before serializing, so every saved file carries what
            // IsProjectVersionSame checks at deployment.
            SetProjectVersionInfo(); // to save version of this recipe
            SaveObjectToXMLFile(this, filename, XmlIncludeTypes.XmlIncludeList());
        }
        
        /// <summary>
        /// Function to Save Results in WorkBook to file
        /// </summary>
        /// <param name="filename">Complete path with file name in which result workbook 
        /// is to be stored at run time. Workbook content currently is replaced by file
        /// content one by one.
        /// Function uses STATISTICA copy function to help in storing all results.</param>
        /// <param name="bExcludeDataFile">exclude the saving of datafile item in deployment</param>
        internal void SaveResultsWorkBook(string filename,bool bExcludeDataFile)
        {
            if (ResultWorkbook != null)
            {
                // The results are copied into a new workbook and saved from there; the live
                // results workbook itself is never saved under the new name.
                STATISTICA.Workbook wbook = (STATISTICA.Workbook)m_ProjectProperties.Application.Workbooks.New(null);
                NodeTag node = FirstNode;
                object dataitem = null;
                // The data file item is taken out before Copy so the saved workbook omits it, and
                // it is added back afterwards so the live workbook keeps it.
                if (bExcludeDataFile)
                    dataitem = ResultWorkbook.ExtractItemFromWorkBook(ref node, STATISTICA.WorkbookItemType.wiTypeFile, ApplicationResource.ID_STATISTICA_DataFileID, STATISTICA.WorkbookExtractOptions.wbextractCopy);
                ResultWorkbook.Copy(ref  wbook);
                wbook.SaveAs(filename, true);
                wbook.Close(false, null);
                CommonFunctions.ReleaseComObject(ref wbook);
                if (bExcludeDataFile && dataitem != null)
                    ResultWorkbook.AddItemToWorkBook(ref dataitem, STATISTICA.WorkbookItemType.wiTypeFile, ApplicationResource.ID_STATISTICA_DataFileID, ref node, ((Spreadsheet)dataitem).Name,true);
                CommonFunctions.ReleaseComObject(ref dataitem);
            }
        }
        
        internal void MarkProjectAfterRedoUndo()
        {
        }
        /// <summary>
        /// Makes the undo as new so that undo is not used again.
        /// </summary>
        internal override void MarkNew()
        {
            // On an existing project with a pending change, a snapshot is pushed as an undo state
            // before the base marks the object new. LastStep is then reset.
            if (LastStep!= 0) CallWhenMarkingNew();
            else if (!IsNew && IsChanged)
            {
                object state = this.SaveState();
                CopyState(state);
            }
            base.MarkNew();
            LastStep = 0;
        }
        /// <summary>
        /// Save the current state of this object for undo on the steps.
        /// </summary>
        /// <returns><see cref="AlreRen.DataMinerRecipe.Model.ProjectFileState"/> object containing file name and corresponding workbook</returns>
        protected override object SaveState()
        {
            ProjectFileState projectfile = new ProjectFileState();
            // Each undo state gets a fresh GUID file name in the working directory. The workbook
            // saved below uses the same stem with the workbook extension, so one state is a pair
            // such as "<dir>\<guid>.<project ext>" and "<dir>\<guid>.<workbook ext>".
            projectfile.ProjectFileName = this.PathToWorkingDirectory+"\\" + System.Guid.NewGuid().ToString() + "." + AlreRen.DataMinerRecipe.View.ApplicationResource.ID_STATISTICA_DMR_ProjectFileExtension;
            this.SaveProject(projectfile.ProjectFileName);
            projectfile.ProjectWorkbookName = CommonFunctions.get_PathWithoutExtension(projectfile.ProjectFileName) + "." + AlreRen.DataMinerRecipe.View.ApplicationResource.ID_STATISTICA_DMR_WorkbookFileExtension;
            // Undo snapshots are saved without the data file item.
            this.SaveResultsWorkBook(projectfile.ProjectWorkbookName,true);
            
            return (object)projectfile;
        }
        /// <summary>
        /// Undo function for previous state of the currnet project.
        /// </summary>
        /// <param name="state"><see cref="AlreRen.DataMinerRecipe.Model.ProjectFileState"/> object of previous state</param>
        /// <returns></returns>
        internal bool Undo(ref object state)
        {
            // The flag is set before the base call: 1 for undo, 2 for redo. The method returns
            // false when the base call leaves state null.
            flagUndoRedo = 1;
            this.UndoChanges(ref state);
            if (state == null) return false;
            return true;
        }
        /// <summary>
        /// Redo function for next project state.
        /// </summary>
        /// <param name="state"><see cref="AlreRen.DataMinerRecipe.Model.ProjectFileState"/> object of next state</param>
        /// <returns></returns>
        internal bool Redo(ref object state)
        {
            flagUndoRedo = 2;
            this.RedoChanges(ref state);
            if (state == null) return false;
            return true;
        }

        /// <summary>
        /// create results workbook
        /// </summary>
        internal void CreateResultsWorkBook()
        {
            // The workbook object is created only once. Later calls empty the existing workbook
            // instead of replacing it.
            if (m_ResultWorkBook == null)
            {
                STATISTICA.Application app = m_ProjectProperties.Application;
                m_ResultWorkBook = new WorkBook(ref m_ProjectProperties,ApplicationResource.ID_STATISTICA_TempResultsWorkBookName);
            }
            else if (m_ResultWorkBook.Exists())
                m_ResultWorkBook.DeleteWorkBookContents();
        }
        /// <summary>
        /// Open workbook
        /// </summary>
        /// <param name="path">Path to results file</param>
        internal virtual bool OpenResutlsWorkBook(string path)
        {
            if (ResultWorkbook != null)
            {
                // Dropping the reference and forcing a collection with pending finalizers lets the
                // old workbook's COM references go before another file is opened.
                ResultWorkbook = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            if (ResultWorkbook == null)
            {
                STATISTICA.Workbook wb = null;
                // The previous workbook is already dropped, so a missing file leaves the project
                // with no results workbook and returns false.
                if (!File.Exists(path)) return false;
                wb = (STATISTICA.Workbook)m_ProjectProperties.Application.Workbooks.Open(path, false);
                STATISTICA.Application app = m_ProjectProperties.Application;
                ResultWorkbook = new WorkBook(ref m_ProjectProperties, ref wb);
                // The local COM reference is released once it has been passed to WorkBook.
                CommonFunctions.ReleaseComObject(ref wb);
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Cleanup project.
        /// </summary>
        /// <param name="bDisposed">to control whether to dispose or finalize</param>
        internal void ReleaseCOMReferences(bool bDisposed)
        {
            if(m_ResultWorkBook!=null)m_ResultWorkBook.Release(bDisposed);
        }
        /// <summary>
        /// Clear the stack used for undo and redo operations
        /// Each piece of state is stored as a project file with its 
        /// entire history. These files are stored n temporary files,
        /// these files need to be cleared on startup.
        /// </summary>
        /// <param name="stack">Actual undoredo stack</param>
        protected override void ClearStack(ref Stack stack)
        {
            if (stack != null)
            {
                // Every state must be a ProjectFileState; both of its files are deleted before the
                // base empties the stack.
                foreach (object obj in stack)
                {
                    CommonFunctions.DeleteFile(((ProjectFileState)obj).ProjectFileName);
                    CommonFunctions.DeleteFile(((ProjectFileState)obj).ProjectWorkbookName);
                }
            }
            base.ClearStack(ref stack);
        }

        internal void ClearUndoRedoStack()
        {
            Stack stack = this.UndoStack;
            ClearStack(ref stack);
            stack = this.RedoStack;
            ClearStack(ref stack);
        }
        /// <summary>
        /// Creates an object from XML file.
        /// </summary>
        /// <param name="obj">Project Object</param>
        /// <param name="strFilename">File name with full path</param>
        /// <returns></returns>
        public object CreateObject(object obj, string strFilename)
        {
            Project proj = new Project();
            proj = null;
            // The same include-type list as SaveProject is used, so the derived step types that
            // were written can be read back.
            return this.CreateObjectFromXMLFile(obj, strFilename, XmlIncludeTypes.XmlIncludeList());
        }
        
        /// <summary>
        /// Function exposed in interface to deploy models with the settings done in "Evaluation Step" as model(s) selected for deployment.
        /// Use only after executing "EvaluationStep".
        /// </summary>
        /// <returns>Returns the concatenated string of all the file paths of deployed models</returns>
        public string DeployModels()
        {
            // A version mismatch throws before any file is written. Deployment uses the target
            // name and mode stored in the project.
            if (IsProjectVersionSame())
            {
                //version recipe matches or not older
            }
            else
            {
                throw new Exception(Message.ID_STATISTICA_ProjectVersionFailed);
            }
            return DeployedModelsForTarget(TargetVariableForDeploymentToEnterpriseManager, m_iMultipleTargetVariableDeployment);
        }//end function
        
        /// <summary>
        /// Function exposed in interface to deploy the model(s) based on evaluation step setting done for sTargetVariableName
        /// Only returns the first model of all deployed models if evaluation step has multiple models selected for deployed to enterprise manager
        /// It also returns null if no evaluation setting store for sTargetVariableName or if evaluation setting for target variable does not have any models selected for deployment.
        /// </summary>
        /// <param name="sTargetVariableName">Target Variable name, for which the model(s) to be deployed</param>
        /// <param name="iMultipleTargetVariableDeployment">multiple target variable deployment</param>
        /// <returns>Returns the concatenated string of all the file paths of deployed models</returns>
        public string DeployedModelsForTarget(string sTargetVariableName, int iMultipleTargetVariableDeployment)
        {
            
            // Zero means single-target mode, where a null or empty name returns null even before
            // the version check. Any other value selects multi-target mode and ignores the name.
            if (iMultipleTargetVariableDeployment == 0) 
            {
                if (sTargetVariableName == null || (sTargetVariableName.Length <= 0)) return null;
            }
            else
            {
                //deploy to multiple target 
            }

            if (IsProjectVersionSame())
            {
                //version recipe matches or not older
            }
            else
            {
                throw new Exception(Message.ID_STATISTICA_ProjectVersionFailed);
            }

            //get the pmml file path for sTargetVariableName from evaluation step if exists.    
            string cpath = "";
            // Any exception ends the export, and null is returned instead of a partial path list.
            try
            {
                NodeTag nodetag = new NodeTag();
                Evaluation evaluation=null;
                SingleModel sModel=null;
                ModelBuilding model = null;
                string modelpath = "";
                string tempPath = System.IO.Path.GetTempPath(); 
                if (iMultipleTargetVariableDeployment == 0)
                {
                    // The lookup key carries only the step ID and the target name. A missing step
                    // throws on .Value and lands in the catch.
                    nodetag.ID = Enums.StepID.Evaluation;
                    nodetag.VariableName = sTargetVariableName;
                    evaluation = (Evaluation)m_Steps.GetAtKey(nodetag).Value;
                    if (evaluation != null)
                    {
                        if (evaluation.SelectedModelIDForDeployment != null)
                        {
                            nodetag.ID = Enums.StepID.ModelBuilding;
                            model = (ModelBuilding)m_Steps.GetAtKey(nodetag).Value;
                            if (model != null)
                            {
                                modelpath = "";
                                sModel = null;

                                foreach (string smid in evaluation.SelectedModelIDForDeployment)
                                {
                                    sModel = model.GetModelAtKey(smid);
                                    // The file name is built from the temp path, model ID, model
                                    // name and target. For ID "M3", model "Tree" and target "Y" it
                                    // gives "<temp>\M3-Tree(Y)<pmml ext>".
                                    modelpath = tempPath + "\\" + smid + "-" + sModel.ModelName + "(" + sTargetVariableName + ")" + ApplicationResource.ID_STATISTICA_PMML_FileExtention;
                                    // An existing file of the same name is overwritten, written in
                                    // the system default ANSI encoding.
                                    System.IO.StreamWriter fs = new System.IO.StreamWriter(modelpath, false, Encoding.Default);
                                    fs.Write(model.PMML(smid));
                                    fs.Close();
                                    cpath = cpath + modelpath + "|";
                                    
                                }
                                // Paths are joined with '|', and the last separator is trimmed:
                                // "a|b|" becomes "a|b".
                                cpath = cpath.Trim('|');

                            }
                        }
                    }
                }
                else //multiple target variable deployment
                {
                    nodetag.ID = Enums.StepID.TargetVariable;
                    // The stored key is fetched because its serialized link members, not the
                    // lookup key's, lead to the per-target child steps.
                    nodetag = (NodeTag)m_Steps.GetAtKey(nodetag).key;
                    if (nodetag != null)
                    {

                        // This walk follows the NodeBase link members. They are filled from the
                        // live links only when FirstNodeSerialized is read or when a project is
                        // loaded.
                        if (nodetag.FirstChildNode != null)
                            nodetag = new NodeTag(nodetag.FirstChildNode);
                        else nodetag = null;
                        NodeTag nodetag1 = new NodeTag();
                        while (nodetag != null)
                        {
                            // Each NodeBase copy is swapped for the stored key so that its own
                            // NextSiblingNode can be followed.
                            nodetag = (NodeTag)m_Steps.GetAtKey(nodetag).key;
                            evaluation = null;
                            nodetag1.ID = Enums.StepID.Evaluation;
                            nodetag1.VariableName = nodetag.VariableName;
                            evaluation = (Evaluation)m_Steps.GetAtKey(nodetag1).Value;
                            if (evaluation != null)
                            {
                                // In multi-target mode a target is exported only when exactly one
                                // model is selected; none or several are skipped.
                                if ((evaluation.SelectedModelIDForDeployment != null) && (evaluation.SelectedModelIDForDeployment).Count == 1)
                                {
                                    string strModelId = (string)evaluation.SelectedModelIDForDeployment[0];
                                    nodetag1.ID = Enums.StepID.ModelBuilding;
                                    model = (ModelBuilding)m_Steps.GetAtKey(nodetag1).Value;
                                    if (model != null)
                                    {
                                        sModel = model.GetModelAtKey(strModelId);
                                        modelpath = tempPath + "\\" + strModelId + "-" + sModel.ModelName + "(" + nodetag1.VariableName + ")" + ApplicationResource.ID_STATISTICA_PMML_FileExtention;
                                        System.IO.StreamWriter fs = new System.IO.StreamWriter(modelpath, false, Encoding.Default);
                                        fs.Write(model.PMML(strModelId));
                                        fs.Close();
                                        cpath = cpath + modelpath + "|";
                                    }
                                   
                                }
                            }
                            if (nodetag.NextSiblingNode != null)
                                nodetag = new NodeTag(nodetag.NextSiblingNode);
                            else nodetag = null;
                        }
                        cpath = cpath.Trim('|');
                    }
                    
               
                }
            }
            catch { return null; }
            return cpath;
        }//end function
        
        /// <summary>
        /// Function exposed in interface to get the "Get/Set Transformation Functions" of "Data Definition" for this recipe file.
        /// </summary>
        /// <returns>Returns the Transformation Function as a string value otherwise null</returns>
        public string TransformationFunctions()
        {
            NodeTag nodetag = new NodeTag();
            nodetag.ID = Enums.StepID.DataDefinition;
            // A data definition step is expected to exist; an empty function string is reported as
            // null.
            DataDefinition datadefinition = (DataDefinition)m_Steps.GetAtKey(nodetag).Value;
            if (datadefinition.DataTransformationFunction == null || datadefinition.DataTransformationFunction.Length == 0)
                return null;
            else 
                return datadefinition.DataTransformationFunction;
        }//end function
        
        /// <summary>
        ///  Function exposed in interface to set project version identifier.
        ///  Project Version Identifier is similar for all project before DataMiner Recipe 8.0 version.
        ///  This check should fail in UI deployment for recipes before 8.0 . This check will be updated 
        ///  only in future when changes happen in project which are not completely supported by current version
        ///  of DataMiner Recipe.
        /// </summary>
        internal virtual void SetProjectVersionInfo()
        {
            m_ProjectIdentifier = ThisProjectIdentifier;
            m_ProjectVersionName = ThisProjectVersionName;
            m_ProjectVersionNumber = ThisProjectVersionNumber;
        }//end function
        
        /// <summary>
        /// Project version Variables will be stored along with the serialized project recipes.
        /// This project version information will be used while deploying the recipe.
        /// Project Version Identifier is similar for all project before DataMiner Recipe 8.0 version.
        /// This check should fail in UI deployment for recipes before 8.0 . This check will be updated 
        /// only in future when changes happen in project which are not completely supported by current version
        /// of DataMiner Recipe.
        /// </summary>
        internal virtual bool IsProjectVersionSame()
        {
            // All three values must match exactly; the name is compared with ordinal string
            // equality.
            if (m_ProjectIdentifier != ThisProjectIdentifier) return false;
            if (m_ProjectVersionName != ThisProjectVersionName) return false;
            if (m_ProjectVersionNumber != ThisProjectVersionNumber) return false;
            return true;
        }//end function
        /// <summary>
        /// Works in UI deployment process , to get all the Target Variables defined in this project.
        /// </summary>
        /// <returns> Returns File paths of the result files for TargetVariable</returns>
        internal string[] TargetVariablesArray()
        {
            if (IsProjectVersionSame())
            {
                //version recipe matches or not older
            }
            else
            {
                throw new Exception(Message.ID_STATISTICA_ProjectVersionFailed);
            }
            try
            {
                NodeTag nodetag = new NodeTag();

                nodetag.ID = Enums.StepID.TargetVariable;
                nodetag = (NodeTag)m_Steps.GetAtKey(nodetag).key;
                if (nodetag != null)
                {
                    ArrayList varlist = new ArrayList();

                    if (nodetag.FirstChildNode != null)
                        nodetag = new NodeTag(nodetag.FirstChildNode);
                    else nodetag = null;
                    while (nodetag != null)
                    {
                        nodetag = (NodeTag)m_Steps.GetAtKey(nodetag).key;
                        // Targets with blank names are left out.
                        if (nodetag.VariableName != null && nodetag.VariableName.Trim().Length > 0)
                            varlist.Add(nodetag.VariableName);
                        if (nodetag.NextSiblingNode != null)
                            nodetag = new NodeTag(nodetag.NextSiblingNode);
                        else nodetag = null;
                     }
                     if(varlist.Count>0)
                     {
                        string[] strvariables = new string[varlist.Count];
                        varlist.CopyTo(strvariables);
                        return strvariables;
                     }
                }
            }
            catch { }
            // Null means no target step, no children, no named target, or an exception along the
            // way.
            return null;
        }//end function
        
        /// <summary>
        ///This is also for  deployment to enterprise manager
        ///Function exposed in interface to deploy models with the settings from "Evaluation Step" as model(s) selected for deployment.
        ///Use only after executing "Evaluation Step".
        /// </summary>
        /// <param name="sTargetVariableName">For which the steps are stored in evaluation step</param>
        /// <returns>Returns the concatenated string of all the PMML Model Contents</returns>
        internal string DeployedModelPMML(string sTargetVariableName)
        {
            if (IsProjectVersionSame())
            {
                //version recipe matches or not older
            }
            else
            {
                throw new Exception(Message.ID_STATISTICA_ProjectVersionFailed);
            }
            
            // PMML contents are joined with '|'. An empty selection list gives an empty string,
            // while a missing step or an exception gives null.
            string cpmml = "";
            try
            {
                NodeTag nodetag = new NodeTag();
                Evaluation evaluation=null;
                SingleModel sModel=null;
                ModelBuilding model=null;
                nodetag.ID = Enums.StepID.Evaluation;
                nodetag.VariableName = sTargetVariableName;
                evaluation = (Evaluation)m_Steps.GetAtKey(nodetag).Value;

                if (evaluation != null)
                {
                    if (evaluation.SelectedModelIDForDeployment != null)
                    {
                        nodetag.ID = Enums.StepID.ModelBuilding;
                        model = (ModelBuilding)m_Steps.GetAtKey(nodetag).Value;
                        if (model != null)
                        {
                            sModel = null;
                            foreach (string smid in evaluation.SelectedModelIDForDeployment)
                            {
                                sModel = model.GetModelAtKey(smid);
                                cpmml = cpmml + model.PMML(smid) + "|";
                            }
                            cpmml = cpmml.Trim('|');
                            return cpmml;
                        }

                    }
                }
            }
            catch { }//cannot do anything
            return null;
        }//end function
                
        /// <summary>
        /// Access member for Project for the first node accessed while deploying the recipe,its serializable so marked as non readable.
        /// </summary>
        [XmlIgnore]
        internal NodeTag FirstNode
        {
            set { m_FirstNode = value; }
            get { return m_FirstNode; }
        }
        
        /// <summary>
        /// First Node is a NodeTag object used to map the Nodetree return by AppendsIdToNodeTree function i.e. nodes which will be used to determine the execution flow of steps.
        /// Similarly all the other communication which is required to be done between model classes and engine classes will be acheived by storing the communication in this Steps stucture.(Step=Step1+Step2+Step3,Step1={IDParentnode,IDNextSiblingnode,IDFirstChildnode etc}(SOA). No two step object should have a reference to each other,i.e. Stepobjects should be independent of each other.So on serialization, each step will be xml node.This nodes will be referenced by Project[ie root node of xml].
        /// </summary>
        public NodeTag FirstNodeSerialized
        {
            set { m_FirstNode = value; }
            // Every read refreshes the NodeBase members of the whole tree, so the serializer
            // always sees the current links.
            get { TraversAndAssignValue(ref m_FirstNode);return m_FirstNode; }
        }
        /// <summary>
        /// Access member for Major class Project for accessing the  Steps. Steps = hashtable which will hold all the relavent information need to do actual calculations (It will map node id as key to object of step). This step will be serialized to hard disk as well as will be deserialized from disk and put in project step in case of open/save operations.
        /// </summary>
        public KeyValueCustomCollection Steps
        {
            set { m_Steps = value; }
            get { return m_Steps; }
        }
        /// <summary>
        /// Get and set the Path to temporary directory for the project
        /// </summary>
        [XmlIgnore]
        internal string PathToWorkingDirectory
        {
            get { return m_ProjectProperties.PathToWorkingDirectory;}
            set { m_ProjectProperties.PathToWorkingDirectory = value;}
        }
        
        /// <summary>
        /// Function required to generate a node tag structure from flat structure of step part of this project.
        /// This is required in case of deserializaion and generating these model from the flat model with node 
        /// tagging references.
        /// </summary>
        internal void CreateNodeStructureAfterLoadingXML()
        {
            //create a copy of FirstNodeSerialized to work with node which is copy of Steps
            FirstNode = FirstNodeSerialized;
            // The deserialized first node is swapped for the key instance stored in Steps. The
            // live links are then built on the same instances that the collection uses as keys.
            NodeTag nodetemp = FirstNode;
            nodetemp = get_NodeTagFromStepsStructure(ref nodetemp);
            CreateNodeStructure(ref nodetemp);
            FirstNode = nodetemp;
        }

        /// <summary>
        /// A recursive function to make link of nodes with steps
        /// </summary>
        /// <param name="node"></param>
        protected void CreateNodeStructure(ref NodeTag node)
        {
            // Children take this node as parent; siblings take this node's parent and link back to
            // it. Recursion goes one level deeper for each sibling as well as each child level, so
            // 50 siblings nest 50 calls.
            if (node.FirstChildNode != null)
            {
                NodeTag nodetemp = CreateNewNodeTag(ref node.FirstChildNode);
                nodetemp = get_NodeTagFromStepsStructure(ref nodetemp);
                nodetemp.Parent = node;
                node.FirstChild = nodetemp;
                CreateNodeStructure(ref nodetemp);
            }
            if (node.NextSiblingNode != null)
            {
                NodeTag nodetemp = CreateNewNodeTag(ref node.NextSiblingNode);
                nodetemp = get_NodeTagFromStepsStructure(ref nodetemp);
                nodetemp.Parent = node.Parent;
                nodetemp.PreviousSibling = node;
                node.NextSibling = nodetemp;
                CreateNodeStructure(ref nodetemp);
            }
        }
        /// <summary>
        /// Function to create a new NodeTag
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private NodeTag CreateNewNodeTag(ref NodeBase node)
        {
            NodeTag nodetemp = new NodeTag(node.EngineClassType, node.ModelClassType, node.ViewClassType, node.OptionTabType, node.AdvanceTabsType, node.NodeName, node.ID, node.VariableName, null,node.Color);
            return nodetemp;
        }

        /// <summary>
        ///  Function used to get the KeyValue pair for NodeTag from Steps structure
        /// </summary>
        /// <param name="nt"></param>
        /// <returns></returns>
        private NodeTag get_NodeTagFromStepsStructure(ref NodeTag nt)
        {
            // When no step matches, GetAtKey returns null and reading .key throws.
            return (NodeTag)m_Steps.GetAtKey(nt).key;
        }
        /// <summary>
        /// File names of project file and results workbook file used while doing undo redo operations are stired in this object, these are strings.
        /// </summary>
        public ProjectFileState ProjectFileNames
        {
            set { m_ProjectFile = value; }
            get { return m_ProjectFile; }
        }
                
        /// <summary>
        /// Results of steps will be stored in Workbook object for later retreival from recponse/individual Stepobject during Simulation/Deployment.So while execution of project; instead of calling engine to get the result for given step,call Stepobject's resultfunction and get WorkBook object (which will contain datafile(if requested for delivery) and corresponding one or more spreadsheet results(if required).
        /// </summary>
        [XmlIgnore]
        internal WorkBook ResultWorkbook
        {
            set { m_ResultWorkBook = value; }
            get { return m_ResultWorkBook; }
        }

        /// <summary>
        /// Flag to determine that the project need to be saved or its already saved,
        /// Its set in side Project Model itself so need to check when this is required. Keep in mind that some of the settings
        /// does not require any engine execution and is just a modification of project model.
        /// </summary>
        [XmlIgnore]
        internal bool IsProjectSaved
        {
            set 
            {
                // The window title is refreshed only when the flag actually changes.
                bool uichanged=!(m_bIsProjectSaved==value);
                m_bIsProjectSaved = value;
                if (uichanged) m_ProjectProperties.SetWindowTitle(false);
            }
            get { return m_bIsProjectSaved; }
        }

        /// <summary>
        /// Determine whether project has been started.
        /// </summary>
        [XmlIgnore]
        internal bool IsProjectStarted
        {
            get 
            {
                if (FirstNode != null)
                {
                    // The first node is expected to hold the data definition step.
                    DataDefinition datadef = (DataDefinition)Steps.GetAtKey(FirstNode).Value;
                    if (datadef != null)
                    {
                        return datadef.IdDataFileDefined;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// Method to expose to COM Development
        /// </summary>
        public string TargetVariableForDeploymentToEnterpriseManager
        {
            get { return m_TargetVariableForDeploymentToEnterpriseManager; }
            set { m_TargetVariableForDeploymentToEnterpriseManager =value;}
        }
        
        /// <summary>
        /// Method to expose to COM Development
        /// </summary>
        public int MultipleTargetVariableDeployment
        {
            get { return m_iMultipleTargetVariableDeployment; }
            set { m_iMultipleTargetVariableDeployment = value; }
        }
        /// <summary>
        /// Property method to check project version to set in the project
        /// </summary>
        public virtual int ProjectIdentifier
        {
            get { return m_ProjectIdentifier; }
            set { m_ProjectIdentifier = value; }
        }
        /// <summary>
        /// Property method to check project version name
        /// </summary>
        public virtual string ProjectVersionName
        {
            get { return m_ProjectVersionName; }
            set { m_ProjectVersionName = value; }
        }
        /// <summary>
        /// Property method to check project version number
        /// </summary>
        public virtual int ProjectVersionNumber
        {
            get { return m_ProjectVersionNumber; }
            set { m_ProjectVersionNumber = value; }
        }
        /// <summary>
        /// Project Version Information - project Identifier
        /// </summary>
        protected virtual int ThisProjectIdentifier
        {
            // Changing any of these three values makes every project saved with the old values
            // fail IsProjectVersionSame, so deployment throws for those projects.
            get { return 1; }//1 for all projects
        }
        /// <summary>
        /// Project Version Information - project Name
        /// </summary>
        protected virtual string ThisProjectVersionName
        {
            get { return "V8 MR1"; }
        }

        /// <summary>
        /// Project Version Information - project version number
        /// </summary>
        protected virtual int ThisProjectVersionNumber
        {
            get { return 1; }//incremental version number
        }

        /// <summary>
        /// Method to handle the editing event of individual project step
        /// </summary>
        #region Events Section
        private void Project_IsEditing(object sender, EventArgs e)
        {
            // Events raised while a step is being cleared are ignored.
            if (m_ProjectProperties.ClearingStep) return;//protection from even triggering while clearing step
            // A new step goes through MarkNew, which may first snapshot a pending change. A
            // changed existing step only marks the project changed. Both leave the project
            // unsaved.
            if (((BusinessBase)sender).IsNew)
            {
                this.MarkNew();
                this.IsProjectSaved = false;
            }
            else if (((BusinessBase)sender).IsChanged && (!((BusinessBase)sender).IsNew))
            {
                this.MarkChanged();
                this.IsProjectSaved = false;
            }
        }
        #endregion
    }

    /// <summary>
    /// One undo or redo state: a project file and its results workbook, which share the same GUID
    /// stem.
    /// </summary>
    [ComVisibleAttribute(false)]
    public class ProjectFileState
    {
        string m_ProjectFileName = null;
        string m_ProjectWorkbookName = null;

        public ProjectFileState()
        {
        }
        public ProjectFileState(string projfilename, string workbookname)
        {
            m_ProjectFileName = projfilename;
            m_ProjectWorkbookName = workbookname;
        }

        public string ProjectFileName
        {
            set { m_ProjectFileName = value; }
            get { return m_ProjectFileName; }
        }
        public string ProjectWorkbookName
        {
            set { m_ProjectWorkbookName = value; }
            get { return m_ProjectWorkbookName; }
        }

    }
}
