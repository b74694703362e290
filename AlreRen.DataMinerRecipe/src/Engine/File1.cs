/*
 * Builds, edits and runs STATISTICA DataMiner workspaces and returns the result as a Workbook.
 * DefineDataMinerWorkspace creates a workspace with a data-source node over a spreadsheet and an
 * analysis node loaded from a template path. It fills the analysis parameters from the Dictionary
 * hook and saves the workspace under a random name in the working directory.
 * ExecuteDataminerWorkspace then opens that file, runs it, saves the first result node's document
 * to a temporary file, reopens it into a new Workbook and deletes the file. DrawPlot and
 * ModifyVariables chain these stages, and virtual hooks and properties let a subclass such as
 * DataMinerDerived supply the template, parameters and node types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Microsoft.Win32;
using STATISTICA;
using STATISTICADataMiner;
using DICTIONARYLib;
using AlreRen.DataMinerRecipe.Core;

namespace AlreRen.DataMinerRecipe.Engine
{
    /// <summary>
    /// Base pipeline for DataMiner analyses; subclasses change behaviour by overriding the template
    /// path, analysis identifier, parameter collection, node types and the global-dictionary hooks.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DataMinerBase
    {

        #region Members

        /// <summary>
        /// Supplies the STATISTICA Application and working directories; nearly every method
        /// dereferences it, so it must be set before any workspace is built or run.
        /// </summary>
        private ProjectProperties m_ProjectProperties = null;
        /// <summary>
        /// Set to true only for the duration of a DrawPlot call, so that DefineDataMinerWorkspace
        /// picks m_BaseAnalysisID instead of the virtual AnalysisID.
        /// </summary>
        private Boolean m_UseBaseClassAnalysisIdentifier = false;
        /// <summary>
        /// The SCATTERPLOT default is overwritten by each DrawPlot call before the flag above makes
        /// it take effect.
        /// </summary>
        private STATISTICA.AnalysisIdentifier m_BaseAnalysisID = STATISTICA.AnalysisIdentifier.SCATTERPLOT;
       private Model.NodeTag m_Node = null;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Leaves the project properties null until the ProjectProperties setter assigns them;
        /// ExecuteDataminerWorkspaceG returns false while they are null.
        /// </summary>
        public DataMinerBase()
        { 
        
        }

        public DataMinerBase(ref ProjectProperties projprop, ref Model.NodeTag node)
        {
            m_ProjectProperties = projprop;
            m_Node = node;
        }

        #endregion Constructors

        #region Methods

       #region Public

        /// <summary>
        /// Single-variable form: each variable name is wrapped in a one-element array, so the
        /// workspace gets exactly one variable per role.
        /// </summary>
        internal virtual string DrawPlot(object spreadsheet, string condepvar, string catdepvar, string conpredvar, string catpredvar, ref Workbook doc,bool deletedmworkspacefile, STATISTICA.AnalysisIdentifier analysisid)
        {
            m_BaseAnalysisID = analysisid;
            m_UseBaseClassAnalysisIdentifier = true;
            string filepath = null;
            // Any failure while building the workspace is swallowed, leaving filepath null, so the
            // flag below is still reset and execution is skipped.
            try
            {
                filepath = DefineDataMinerWorkspace(ref spreadsheet, "Scatter plot", new string[] { condepvar }, new string[] { catdepvar }, new string[] { conpredvar }, new string[] { catpredvar }, false, null, false);
            }
            catch 
            { 
            }
            // Resetting the flag here keeps later DefineDataMinerWorkspace calls from reusing this
            // plot's identifier.
            m_UseBaseClassAnalysisIdentifier = false;
            // A null path means the workspace was not built or no template path was found; in that
            // case doc is left untouched and null is returned.
            if (filepath != null)
            {
                ExecuteDataminerWorkspace(filepath, ref doc, deletedmworkspacefile);
            }
            return filepath;
        }

        /// <summary>
        /// Array form of DrawPlot; oDictionaryKey is passed through to the Dictionary hook, which
        /// chooses the analysis parameters written into the new workspace.
        /// </summary>
        internal virtual string DrawPlot(object spreadsheet, ref string[] condepvar, ref string[] catdepvar, ref string[] conpredvar, ref string[] catpredvar, ref Workbook doc, bool deletedmworkspacefile, STATISTICA.AnalysisIdentifier analysisid, object oDictionaryKey)
        {
            m_BaseAnalysisID = analysisid;
            m_UseBaseClassAnalysisIdentifier = true;
            string filepath = null;
            try
            {
                filepath = DefineDataMinerWorkspace(ref spreadsheet, "Scatter plot", condepvar, catdepvar, conpredvar, catpredvar, false, oDictionaryKey, false);
            }
            catch
            {
            }
            m_UseBaseClassAnalysisIdentifier = false;
            if (filepath != null)
            {
                ExecuteDataminerWorkspace(filepath, ref doc, deletedmworkspacefile);
            }
            return filepath;
        }

        /// <summary>
        /// Rewrites the variable selection of an existing workspace in place and returns its path,
        /// or null when the file does not exist, which makes ModifyVariables skip execution.
        /// </summary>
        internal virtual string ModifyInputDescriptorNode(string dmfilename, ref int[] condepvar, ref int[] catdepvar, ref int[] conpredvar, ref int[] catpredvar)
        {
            if (!System.IO.File.Exists(dmfilename))
                return null;

            //Open the old data miner file
            STATISTICADataMiner.DataMiner dm = (STATISTICADataMiner.DataMiner)m_ProjectProperties.Application.DataMinerDocs.Open(dmfilename, false);
            //Access the data source node
            DataMinerNodes dmNodes = dm.get_Nodes(DMNodeType.DATA_SOURCE);
            // Index 1 is the first item of the 1-based COM collection, so only the first
            // data-source node is changed.
            DataMinerNode dataSrcNode = dmNodes[1];
            //Access the input descriptor
            InputDescriptor ipDescriptor = dataSrcNode.InputDescriptor;
            //Modify the variable selection settings
            DefineInputDescriptorNode(ref ipDescriptor, ref condepvar, ref catdepvar, ref conpredvar, ref catpredvar);
            //Save the data miner file
            dm.Save();
            //Release COM object
            CommonFunctions.ReleaseComObject(ref ipDescriptor);
            // COM wrappers are released innermost first, after the save, so the workspace is not
            // released while its nodes are still in use.
            CommonFunctions.ReleaseComObject(ref dataSrcNode);
            CommonFunctions.ReleaseComObject(ref dmNodes);
            CommonFunctions.ReleaseComObject(ref dm);
            return dmfilename;
        }

        /// <summary>
        /// Writes the four role lists as column indices; the string overload below converts names
        /// to these indices before delegating here.
        /// </summary>
        internal virtual void DefineInputDescriptorNode(ref InputDescriptor id, ref int[] ContinuousDependentVariables, ref int[] CategoricalDependentVariables, ref int[] ContinuousPredictors, ref int[] CategoricalPredictors)
        {
            id.set_ContinuousDependentVariables(ContinuousDependentVariables);
            id.set_CategoricalDependentVariables(CategoricalDependentVariables);
            id.set_ContinuousPredictors(ContinuousPredictors);
            id.set_CategoricalPredictors(CategoricalPredictors);
        }

        /// <summary>
        /// Merges the key/value pairs into the first analysis node's parameters and saves; returns
        /// false without changes when the file is missing.
        /// </summary>
        internal virtual bool ModifyAnalysisNode(string dmfilename, ref Core.KeyValueCustomCollection keyval)
        {
            if (!System.IO.File.Exists(dmfilename))
                return false;

            //Open the old data miner file
            STATISTICADataMiner.DataMiner dm = (STATISTICADataMiner.DataMiner)m_ProjectProperties.Application.DataMinerDocs.Open(dmfilename, false);
            //Access the analysis node
            DataMinerNodes dmNodes = dm.get_Nodes(DMNodeType.ANALYSIS);
            DataMinerNode datAnalNode = dmNodes[1];
            //Access the analysis parameters
            Dictionary dictSrcNodeOri = (Dictionary)datAnalNode.Parameters; 
            foreach (System.Collections.DictionaryEntry de in keyval) 
            {
                // Each entry's value must be a Core.ObjectWithKey, whose key and Value are written
                // into the node parameters.
                Core.ObjectWithKey val = (Core.ObjectWithKey )de.Value; 
                // An existing key is removed before Set, so a supplied value replaces the old one
                // instead of adding a duplicate.
                if(dictSrcNodeOri.get_Exists(ref val.key))
                    dictSrcNodeOri.Remove(ref val.key);
                dictSrcNodeOri.Set(ref val.key, ref val.Value);
            }
            
            //Save the data miner file
            dm.Save();
            //Release COM object
            CommonFunctions.ReleaseComObject(ref dictSrcNodeOri);
            CommonFunctions.ReleaseComObject(ref datAnalNode);
            CommonFunctions.ReleaseComObject(ref dmNodes);
            CommonFunctions.ReleaseComObject(ref dm);
            return true;
        }

        /// <summary>
        /// Empty hook, called from DefineDataMinerWorkspace between the two EnableTVMInDataSources
        /// calls, where a subclass can adjust dependent-variable codes on the input descriptor.
        /// </summary>
        protected virtual void DependentVariableCodes(ref Spreadsheet spr, ref InputDescriptor id, ref string[] dependentvararray)
        { }

        /// <summary>
        /// Edits the variables of a saved workspace and reruns it; when the file does not exist
        /// nothing runs and null is returned.
        /// </summary>
        internal virtual string ModifyVariables(string dmfilename, ref int[] condepvar, ref int[] catdepvar, ref int[] conpredvar, ref int[] catpredvar, ref Workbook doc, bool deletedmworkspacefile)
        {
            string filepath = ModifyInputDescriptorNode(dmfilename, ref condepvar, ref catdepvar, ref conpredvar, ref catpredvar);
            if (filepath != null)
                ExecuteDataminerWorkspace(filepath, ref doc, deletedmworkspacefile);
            return filepath; 
        }

        /// <summary>
        /// Delegates to ExtractGraph on the result workbook with the fixed arguments 0 and 1.
        /// </summary>
        protected virtual void GetPlot(ref Workbook doc, ref SolteNor.Graph graph)
        {
            Core.STASTISTICAWorkbookFunctions.ExtractGraph(ref doc, ref graph,0,1);
        }

        #endregion Public

        #region Protected Functions

        /// <summary>
        /// Base implementation produces no workspace and returns null.
        /// </summary>
        protected virtual String PrepareDMWorkSpace(object key)
        {
            return null;
        }

        /// <summary>
        /// Creates STATISTICADataMiner.DataMiner object
        /// </summary>
        /// <param name="inputspreadsheet">Spreadsheet objects can be passed directly(processed data spreadsheet object),Spreadsheet saved in a file(It should be *.sta),or 
        /// Spreadsheet file name</param>
        /// <param name="documentname">Name of DataMiner object</param>
        /// <param name="ContinuousDependentVariables">Name of continuous dependent variables</param>
        /// <param name="CategoricalDependentVariables">Name of categorical dependent variables</param>
        /// <param name="ContinuousPredictors">Name of continuous predictors variables</param>
        /// <param name="CategoricalPredictors">Name of categorical predictors variables</param>
        /// <param name="MarkDataForDeployment">Mark input data in the document as "Data for deployment in the DataMiner"</param>
        /// <returns></returns>
        internal virtual string DefineDataMinerWorkspace(ref object inputspreadsheet, string documentname, string[] ContinuousDependentVariables, string[] CategoricalDependentVariables, string[] ContinuousPredictors, string[] CategoricalPredictors, bool MarkDataForDeployment, object keyfordictionary, bool EmbedSpreadsheetInDataMiner)
        {
            // Takes the subclass identifier first; during DrawPlot the flag replaces it with the
            // identifier DrawPlot received.
            STATISTICA.AnalysisIdentifier aid = (STATISTICA.AnalysisIdentifier)AnalysisID;
            if (m_UseBaseClassAnalysisIdentifier == true)
            {
                aid = m_BaseAnalysisID;
            }
            Boolean bfilenameerror = false;

            if (documentname == null)
                documentname = "DataMinerDocument";

            // The application-wide EmbedInputFiles option is saved here and restored just before
            // returning, so the caller's setting applies only while this workspace is created.
            Boolean eiodenabled = m_ProjectProperties.Application.Option.DataMiner.EmbedInputFiles;
            m_ProjectProperties.Application.Option.DataMiner.EmbedInputFiles = EmbedSpreadsheetInDataMiner;

            STATISTICADataMiner.DataMiner dminer = (STATISTICADataMiner.DataMiner)m_ProjectProperties.Application.DataMinerDocs.New(documentname);

            STATISTICA.Spreadsheet spr = (STATISTICA.Spreadsheet)inputspreadsheet;

            // The data-source node wraps the input spreadsheet; its input descriptor holds the
            // variable roles set below.
            DataMinerNode dsourcenode = dminer.CreateNode(DMNodeType.DATA_SOURCE, inputspreadsheet);
            InputDescriptor idescriptor = dsourcenode.InputDescriptor;
            // The deployment flag is only ever switched on here, never explicitly switched off.
            if(MarkDataForDeployment)
                idescriptor.IsDeployment = MarkDataForDeployment;

            // Variable names are turned into column indices of spr, so every name must exist in
            // that spreadsheet.
            DefineInputDescriptorNode(ref idescriptor, ref spr, ref ContinuousDependentVariables, ref CategoricalDependentVariables, ref ContinuousPredictors, ref CategoricalPredictors);
            dminer.EnableTVMInDataSources();
            DependentVariableCodes(ref spr, ref idescriptor, ref CategoricalDependentVariables);
            dminer.EnableTVMInDataSources();

            //Start - Create Analysis node
            string dmfilename = DataMinerFilePath(aid);

            string dmfiletemppath = null;
            if (dmfilename == null)
                bfilenameerror = true;

            if (!bfilenameerror)
            {
                DataMinerNode anaNode = dminer.CreateNode(this.AnalysisNodeType, dmfilename);
                Dictionary dict = (Dictionary)anaNode.Parameters;
                // Parameters come from the Dictionary hook; the base returns null, so a base
                // workspace keeps the template's own parameters.
                Core.KeyValueCustomCollection col = Dictionary(keyfordictionary);
                if (col != null)
                {
                    foreach (System.Collections.DictionaryEntry de in col)
                    {
                        Core.ObjectWithKey val = (Core.ObjectWithKey)de.Value;
                        // Entries whose key or value is null are skipped rather than written as
                        // empty parameters.
                        if (val.Value != null && val.key != null)
                            dict.Set(ref val.key, ref val.Value);
                    }
                }

                // Linking the analysis node as a child of the data-source node feeds the
                // spreadsheet into the analysis.
                dsourcenode.AddChild(anaNode);
                // The random number in the name keeps repeated calls in the same working directory
                // from overwriting each other's workspace files.
                dmfiletemppath = m_ProjectProperties.PathToWorkingDirectory + "\\" + View.ApplicationResource.ID_STATISTICA_DataMinerWorkspaceName + Core.CommonFunctions.RandomNumberString() + ".sdm";
                // The document is saved to the temporary path and closed, so the returned path can
                // be reopened by ExecuteDataminerWorkspace.
                dminer.SaveAs(dmfiletemppath, true);
                dminer.Close(false, "");
                    CommonFunctions.ReleaseComObject(ref dict);
                
                CommonFunctions.ReleaseComObject(ref anaNode);
                
            }
                CommonFunctions.ReleaseComObject(ref idescriptor);
                CommonFunctions.ReleaseComObject(ref dsourcenode);
                CommonFunctions.ReleaseComObject(ref dminer);
                m_ProjectProperties.Application.Option.DataMiner.EmbedInputFiles = eiodenabled;
            return dmfiletemppath;
        }

        /// <summary>
        /// Converts each role's variable names into column indices of spr with VariablesIndexArray
        /// and passes the four arrays to the integer overload.
        /// </summary>
        internal virtual void DefineInputDescriptorNode(ref InputDescriptor id, ref Spreadsheet spr, ref string[] ContinuousDependentVariables, ref string[] CategoricalDependentVariables, ref string[] ContinuousPredictors, ref string[] CategoricalPredictors)
        {
            int[] contdepvariables = Core.STATISTICAFunctionsAddIn.VariablesIndexArray(ref ContinuousDependentVariables,ref spr);
            int[] catdepvariables = Core.STATISTICAFunctionsAddIn.VariablesIndexArray(ref CategoricalDependentVariables,ref spr);
            int[] contpredvariables = Core.STATISTICAFunctionsAddIn.VariablesIndexArray(ref ContinuousPredictors,ref spr);
            int[] catpredvariables = Core.STATISTICAFunctionsAddIn.VariablesIndexArray(ref CategoricalPredictors,ref spr);
            DefineInputDescriptorNode(ref id, ref contdepvariables, ref catdepvariables, ref contpredvariables, ref catpredvariables);
        }

        /// <summary>
        /// Resolves the analysis template for an identifier under the application's DataMiner
        /// directory, for example a returned name becomes Application.Path, then that directory,
        /// then the name; a null name stays null.
        /// </summary>
        internal virtual String DataMinerFilePath(STATISTICA.AnalysisIdentifier id)
        {
            String fpath = Core.STATISTICAFunctionsAddIn.DataMinerFilePath(id);
            if(fpath!=null)
                fpath = m_ProjectProperties.Application.Path + "\\" + View.ApplicationResource.ID_STATISTICA_DataMiner_DirectoryName + "\\" + fpath;
            return fpath;
        }

        /// <summary>
        /// Convenience form that runs without warnings and without exposing a window handle.
        /// </summary>
        internal bool ExecuteDataminerWorkspace(string dmfilepath, ref Workbook document,bool deleteDMWorkspaceFile)
        {
            object objHandle = null;
            return ExecuteDataminerWorkspace(dmfilepath, ref document, false, deleteDMWorkspaceFile, false, ref objHandle);
        }

        /// <summary>
        /// Runs the workspace through the object-based overload and casts the produced document to
        /// a Workbook; document is null when no result file was produced.
        /// </summary>
        internal bool ExecuteDataminerWorkspace(string dmfilepath, ref Workbook document, bool bWarningMessage, bool deleteDMWorkspaceFile, bool bKill, ref object oDMHandle)
        {
            object objdocument = null;
            bool bRes = ExecuteDataminerWorkspaceG(dmfilepath, ref objdocument, bWarningMessage, deleteDMWorkspaceFile, bKill, ref oDMHandle);
            document = (STATISTICA.Workbook)objdocument;
            return bRes;
        }

        /// <summary>
        /// Runs the workspace into a temporary file named from a new GUID, reopens that file as a
        /// fresh Workbook in document and deletes the file.
        /// </summary>
        protected virtual bool ExecuteDataminerWorkspaceG(string dmfilepath, ref object document, bool bWarningMessage, bool deleteDMWorkspaceFile, bool bKill, ref object oDMHandle)
        {
            if (m_ProjectProperties == null)
                return false;
            string strDocPath = m_ProjectProperties.Project.PathToWorkingDirectory + "\\\\" + Guid.NewGuid().ToString() + ".csv";
            bool bret = ExecuteDataminerWorkspaceG(dmfilepath, strDocPath, bWarningMessage, deleteDMWorkspaceFile, bKill, ref oDMHandle);
            if (bret && strDocPath != null && System.IO.File.Exists(strDocPath))
            {
                // For OUTPUT_REPORT results only the first child under the workbook root is
                // extracted into a new workbook; other result types are copied whole.
                if (ResultNodeType == DMNodeType.OUTPUT_REPORT)
                { 
                    Workbook docGenerated = (Workbook)m_ProjectProperties.Application.Workbooks.Open(strDocPath,false);
                    
                    document = docGenerated.Root.Child.Extract(WorkbookExtractOptions.EXTRACT_AS_NEW_WORKBOOK);

                    // Failure to close the temporary workbook is ignored so that the extracted
                    // result is still returned.
                    try
                    {
                        docGenerated.Close();
                    }
                    catch (Exception ex)
                    { }

                    CommonFunctions.ReleaseComObject(ref docGenerated);
                    
                    
                    
                    // The following lines of code deletes the generated on the fly report. 
                    try
                    {
                        // Deletion errors are ignored; the temporary file may then remain in the
                        // working directory.
                        System.IO.File.Delete(strDocPath);
                    }
                    catch (Exception ex)
                    { 
                    
                    }
                    
                }
                else
                {

                    // The saved result is copied into a newly created workbook so the returned
                    // document does not depend on the temporary file, which is deleted next.
                    Workbook generateDoc = (Workbook)m_ProjectProperties.Application.Workbooks.Open(strDocPath, false);
                    Workbook newDoc = (Workbook)m_ProjectProperties.Application.Workbooks.New(null);
                    Core.STASTISTICAWorkbookFunctions.Copy(ref newDoc, ref generateDoc);
                    
                    try
                    {
                        generateDoc.Close();
                    }
                    catch (Exception ex)
                    { }
                    CommonFunctions.ReleaseComObject(ref generateDoc);

                    // The following lines of code deletes the generated on the fly report.
                    try
                    {
                        System.IO.File.Delete(strDocPath);
                    }
                    catch (Exception ex)
                    { }

                    document = newDoc;
                }
            }
            return bret;
        }

        /// <summary>
        /// Opens, executes and closes a saved workspace, saving the first result node's document to
        /// documentfilename; returns true only if that save succeeded.
        /// </summary>
        protected virtual bool ExecuteDataminerWorkspaceG(string dmfilepath, string documentfilename, bool bWarningMessage, bool deleteDMWorkspaceFile, bool bKill, ref object oDMHandle)//execute dataminer workspace and create document
        {
            bool bret = false;

            STATISTICADataMiner.DataMiner dminer = (STATISTICADataMiner.DataMiner)m_ProjectProperties.Application.DataMinerDocs.Open(dmfilepath, false);

            Dictionary dictionary = (Dictionary)dminer.GlobalDictionary;
            // The SetGlobalDictionary hook sees the workspace's global dictionary before
            // execution; GetGlobalDictionary reads it back after execution.
            SetGlobalDictionary(dictionary);
            CommonFunctions.ReleaseComObject(ref dictionary);
            bool bOldValue = m_ProjectProperties.Application.Option.Analysis.ShowWarnings;
            // The ShowWarnings option is replaced only for this run and restored in the finally
            // block, even when Execute throws.
            m_ProjectProperties.Application.Option.Analysis.ShowWarnings = bWarningMessage;
            try
            {
                // The window handle is published only while Execute runs and is cleared in the
                // finally block, so a caller holding oDMHandle can act on it only during
                // execution.
                if (bKill)//save the handle in C# code that will be killed usign windowsAPI from some other thread
                    oDMHandle = dminer.Window.Handle;
                dminer.Execute();
                
          
            }
            catch (Exception ex)
            {
               // On an execution error the workspace is released and the exception rethrown, so
               // the cleanup steps after this block do not run.
               CommonFunctions.ReleaseComObject(ref dminer);
                throw ex;

            }
            finally
            { 
            
                m_ProjectProperties.Application.Option.Analysis.ShowWarnings = bOldValue;
                if (bKill)
                    oDMHandle = null;
            }
            DataMinerNodes nodescoll = dminer.get_Nodes(ResultNodeType);
            DataMinerNode lastnode = null;
            // A workspace with no node of ResultNodeType produces no file and the method returns
            // false.
            if (nodescoll.Count > 0)
            {
                lastnode = nodescoll[1];
                try
                {

                    // An OUTPUT_REPORT node's document is placed into a new workbook after its
                    // root before saving; other result types are saved directly as workbooks.
                    if (ResultNodeType == DMNodeType.OUTPUT_REPORT)
                    {
                        Workbook docdump = (Workbook)m_ProjectProperties.Application.Workbooks.New(""); 
                        docdump.InsertObject(lastnode.Document, docdump.Root, WorkbookPlacement.PLACEMENT_AFTER); 
                        docdump.SaveAs(documentfilename, true);
                        CommonFunctions.ReleaseComObject(ref docdump);
                        docdump = null;
                    }
                    else
                    {
                        ((Workbook)lastnode.Document).SaveAs(documentfilename, true);
                    }
                    bret = true;
                }
                catch
                {
                    // A failed save leaves bret false, which the caller treats as no result.
                    documentfilename = null;
                }
            }

            dictionary = (Dictionary)dminer.GlobalDictionary;
            GetGlobalDictionary(dictionary);
            CommonFunctions.ReleaseComObject(ref dictionary);


            // Errors while releasing and closing are swallowed so that the optional workspace
            // deletion below still runs.
            try
            {
                CommonFunctions.ReleaseComObject(ref lastnode);
                CommonFunctions.ReleaseComObject(ref nodescoll);
                //try and close the workspace... this will generate a warning in Statistica if LINK tables are still open...if Link tables are used we need some way to close them...
                //for now we catch the exception and allow Statistica to generate the warning
                try
                {
                    dminer.Close(false, dminer.Name);
                }
                catch
                {
                }

                CommonFunctions.ReleaseComObject(ref dminer);
            }
            catch 
            { 
                //maintaining APIs intefaces open might block the termination of execution in DMWS
            }
            // The workspace file is deleted only here, after execution and closing; a missing file
            // at this point would throw.
            if (deleteDMWorkspaceFile)
                System.IO.File.Delete(dmfilepath);

            return bret;
        }

        /// <summary>
        /// Empty hook; subclasses read values left in the workspace global dictionary after
        /// execution.
        /// </summary>
        internal virtual void GetGlobalDictionary(Dictionary dict)
        { }

        /// <summary>
        /// Empty hook; subclasses write values into the global dictionary before execution.
        /// </summary>
        internal virtual void SetGlobalDictionary(Dictionary dict)
        { }

        /// <summary>
        /// Empty hook in the base class.
        /// </summary>
        protected virtual void Dictionary(object key, object val)
        { }

        /// <summary>
        /// Supplies the analysis parameters for a key; returning null leaves the template
        /// parameters unchanged.
        /// </summary>
        protected virtual Core.KeyValueCustomCollection Dictionary(object key)
        {
            return null;
        }

        /// <summary>
        /// Replaces the node reference supplied at construction; the Node property exposes it only
        /// for reading.
        /// </summary>
        internal void ReferneceNode(ref Model.NodeTag node)
        {
            m_Node = node;
        }

        #endregion Protected Functions

        #endregion Methods

        #region Properties

        internal ProjectProperties ProjectProperties
        {
            get { return m_ProjectProperties; }
            set { m_ProjectProperties = value; }
        }

        protected Model.NodeTag Node 
        {
            get { return m_Node; }
        }

        protected STATISTICA.Application Application
        {
            // Throws if project properties have not been assigned.
            get { return m_ProjectProperties.Application; }
        }

        /// <summary>
        /// Node type created for the analysis step in DefineDataMinerWorkspace; subclasses can
        /// substitute another type.
        /// </summary>
        protected virtual DMNodeType AnalysisNodeType
        {
            get { return DMNodeType.ANALYSIS; }
        }

        /// <summary>
        /// Always reports true; assignments are discarded.
        /// </summary>
        protected virtual Boolean EmbedSpreadsheetInDataMinerWorkspace
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Base returns null, so subclasses must override it to build workspaces outside DrawPlot.
        /// </summary>
        protected virtual object AnalysisID
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Node type whose first node's document becomes the result; REPORT by default, with
        /// OUTPUT_REPORT handled as a special case during execution.
        /// </summary>
        protected virtual STATISTICADataMiner.DMNodeType ResultNodeType
        {
            get { return DMNodeType.REPORT; }
        }
        #endregion Properties
    }

    /// <summary>
    /// Configured through its constructor: the template path, parameter collection and analysis
    /// identifier are fixed fields rather than looked up.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DataMinerDerived : DataMinerBase
    {
        /// <summary>
        /// Defaults to ADVANCEDREGRESSION when the short constructor is used or AnalysisID is never
        /// set.
        /// </summary>
        private STATISTICA.AnalysisIdentifier m_AnalysisIdentifier = STATISTICA.AnalysisIdentifier.ADVANCEDREGRESSION;
        /// <summary>
        /// With the short constructor this stays null, so DataMinerFilePath returns null and
        /// DefineDataMinerWorkspace builds no analysis node and returns null.
        /// </summary>
        private string m_DMIFile = null;
        private Core.KeyValueCustomCollection m_Dictionary = null;
        public DataMinerDerived(ref ProjectProperties projprop, ref Model.NodeTag node)
            : base(ref projprop, ref node)
        { }

        public DataMinerDerived(ref ProjectProperties projprop, ref Model.NodeTag node, STATISTICA.AnalysisIdentifier anaiden, string dmifilepath, ref Core.KeyValueCustomCollection dict)
            : base(ref projprop, ref node)
        {
            m_AnalysisIdentifier = anaiden;
            m_Dictionary = dict;
            m_DMIFile = dmifilepath;
        }

        /// <summary>
        /// Returns the same collection for every key, so every workspace built by this instance
        /// gets the same parameters.
        /// </summary>
        protected override Core.KeyValueCustomCollection Dictionary(object key)
        {
            return m_Dictionary;
        }

        /// <summary>
        /// Ignores the identifier and returns the stored path unchanged, without the base's
        /// application-directory prefix.
        /// </summary>
        internal override string DataMinerFilePath(STATISTICA.AnalysisIdentifier id)
        {
            return m_DMIFile;
        }

        protected override object AnalysisID
        {
            get { return m_AnalysisIdentifier; }
            // The setter casts to AnalysisIdentifier, so any other value type throws an
            // InvalidCastException.
            set { m_AnalysisIdentifier = (STATISTICA.AnalysisIdentifier)value; }
        }
    }


}
