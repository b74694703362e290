/*
 * Evaluates the models from the preceding model-building step by writing each selected model's
 * PMML text to a file, running a data-miner workspace once per model, and merging the result
 * workbooks into one. EvaluateModels and EvaluationResults follow the same path:
 * AddPMMLFilesToDictionary fills m_ModelLoadSequence and m_LegendNames, DefineDataMinerWorkspace
 * creates a temporary workspace file, ModifyAnalysisNode points it at one PMML file, and
 * ExecuteDataminerWorkspace returns a workbook. The first successful workbook becomes the base
 * that later ones are merged into. m_DataMinerAnalysis is set to 0 for the run and restored
 * afterwards; while it is 0, Dictionary writes the chart, legend and misclassification-cost
 * settings into the evaluation dictionary. The cost matrix is built from the target variable's
 * unique values, and its codes and costs reach Dictionary as separator-joined strings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using STATISTICA;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.View;
using AlreRen.DataMinerRecipe.Core;

namespace AlreRen.DataMinerRecipe.Engine
{
    /// <summary>
    /// Excludes the class from COM exposure even when the assembly itself is COM-visible.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)] 
    public class EvaluationEngine : EvaluationDeploymentEngine
    {
        //for 12.0 report
        internal System.Collections.ArrayList m_ReportList = null;

        //sets the chart type, for gain/lift (not used for regressions)
        private int m_LiftChartType = 3; //response chart, gains chart is 1
        
        //sets the precision/accuracy level for charts
        private int m_LevelOfDetail = 1; //precise charts
        
        /// <summary>
        /// Hands all three references straight to the base engine; no evaluation state is set up
        /// here.
        /// </summary>
        public EvaluationEngine(ref ProjectProperties projprop, ref NodeTag node, ref object parentnodetag)
            : base(ref projprop, ref node, ref parentnodetag)
        {
        
        }
        
        /// <summary>
        /// Delegates entirely to the base. ClearStepAfterCostMatrix is the variant that restores
        /// the cost matrix afterwards.
        /// </summary>
        public override void ClearStep()
        {
            base.ClearStep();
        }
        
        public virtual void ClearStepAfterCostMatrix()
        {
            // Holds the cost matrix reference across the base clear and writes it back, so a
            // user-defined matrix survives resetting the step.
            MissclassificationCosts tmpcost = EvaluationModel.MissclassificationCostMatrix;
            base.ClearStep();
            EvaluationModel.MissclassificationCostMatrix = tmpcost;
        }
        
        public override void RunAndValidate(ref string messageID)
        {
            base.RunAndValidate(ref messageID);
        }
        
        /// <summary>
        /// Runs the evaluation for the models AddPMMLFilesToDictionary picks when it has no ID
        /// filter, on the file named by DataFileName. The merged workbook's spreadsheets go into
        /// the project's result workbook under this node.
        /// </summary>
        public virtual void EvaluateModels()
        {
            if (ProjectProperties.DataFileNameIfExist() == null)
                return;
                
            // A step that is already validated is rerun only with the user's consent, and the
            // later steps are cleared first. The progress bar is hidden while the user is asked
            // and shown again afterwards.
            if (EvaluationModel.IsValidated)
            {
                if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                    ProjectProperties.ProgressBar.Visible = false;
                if (DoUserWishToContinue())
                    ClearFutureSteps();
                else
                    return;
                if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                    ProjectProperties.ProgressBar.Visible = true;
            }

            // Removes this node's earlier results so that a rerun does not leave old items next to
            // the new ones.
            ProjectProperties.Project.ResultWorkbook.DeleteFolderContents(Node);
                
            // DataFileName is overridden below to return the validation data file.
            object ospr = Application.Spreadsheets.Open(DataFileName, false);
            
            // Saved here and restored both after the merge and at the end of the method.
            int olddataminerflag = m_DataMinerAnalysis;

            // This path always uses the response chart (3) and precise detail (1), whatever
            // EvaluationResults last set.
            m_LiftChartType = 3;
            m_LevelOfDetail = 1;

            bool err = false;
            
            // A null filter takes every model marked for evaluation. The call rebuilds
            // m_ModelLoadSequence with one key and path pair per PMML file it writes.
            AddPMMLFilesToDictionary(null);
            // While the flag is 0, Dictionary takes its evaluation-dictionary branch instead of
            // returning the legend-only list.
            m_DataMinerAnalysis = 0;
            // A null workspace name skips the whole run. The opened spreadsheet is released once
            // the workspace has been defined from it.
            string dataminerworkspacename = DefineDataMinerWorkspace(ref ospr, "Hello", null, null, null, null, true, null,EmbedSpreadsheetInDataMinerWorkspace);
            CommonFunctions.ReleaseComObject(ref ospr);
            
            object errorfield = null;
            
            System.Collections.ArrayList listoflogofiles = new System.Collections.ArrayList();
            
            if (dataminerworkspacename != null && !IsProgressBarCanceled)
            {
                Workbook doc1 = null;
                Workbook newdoc = null;
                try
                {

                    // The key under which each model's PMML file path is handed to the workspace's
                    // analysis node.
                    object pmmlcontentsid = ApplicationResource.ID_STATISTICA_DataMiner_Tag_EvaluationStep_PMMLFilesToDeploy;
                    
                    // totalcount counts successful runs. i counts every model visited, failed ones
                    // included, so i equals the sequence count only on the last model.
                    int totalcount = 0;
                    int i = 0;

                    KeyValueCustomCollection list = new KeyValueCustomCollection();
                    // Each model runs on its own. The parameter list is rebuilt with that model's
                    // PMML path and legend name, the analysis node is modified, and only if that
                    // succeeds is the workspace executed.
                    foreach (ObjectWithKey objpmml in m_ModelLoadSequence)
                    {
                        if (IsProgressBarCanceled)
                            break;
                        // Any failure for one model is swallowed so that the remaining models
                        // still run.
                        try
                        {
                            i++;
                            list.Clear();
                            list.Add(new ObjectWithKey(pmmlcontentsid, objpmml.Value));
                            // The legend name is the PMML file name without its extension. For a
                            // model with key 7 named Tree, AddPMMLFilesToDictionary writes a file
                            // named 7-Tree plus the extension, so the legend shows 7-Tree.
                            string nameforlegend = System.IO.Path.GetFileNameWithoutExtension((string)objpmml.Value);
                            list.Add(new ObjectWithKey("NamesForLegend", nameforlegend));
                            bool b = ModifyAnalysisNode(dataminerworkspacename, ref list);

                            if (b)
                            {
                                b = false;
                                try
                                {
                                    // An exception from execution counts the same as a false
                                    // result, so the model is skipped.
                                    b = ExecuteDataminerWorkspace(dataminerworkspacename, ref newdoc, false, false, true, ref errorfield);
                                }
                                catch
                                {
                                    b = false;
                                }
                                finally
                                {
                                    if (b)
                                    {
                                        // The first successful workbook becomes the base doc1.
                                        // Each later one is merged into it, the last-model flag is
                                        // passed, and its lift chart is added under its legend
                                        // name.
                                        if (totalcount == 0)
                                            doc1 = newdoc;
                                        else
                                        {
                                            STATISTICAFunctionsAddIn.MergeWorkbookResultsFromRapidDeployment(ref doc1, ref newdoc, (i == m_ModelLoadSequence.Count));
                                            STATISTICAFunctionsAddIn.MergeLiftCharts(ref doc1, ref newdoc, nameforlegend);
                                        }

                                        totalcount++;
                                    }
                                    CommonFunctions.ReleaseComObject(ref newdoc);
                                }
                            }
                        }
                        catch
                        {
                            //unable to execute for model
                        }
                        finally
                        {
                        }
                    }
                }
                catch
                {
                    // A failure outside the per-model handling stops the progress bar and sets
                    // err, which blocks saving any results.
                    if (ProjectProperties.ProgressBar != null && ProjectProperties.ProgressBar.ProgresBar != null)
                        ProjectProperties.ProgressBar.Stop();
                    err = true;
                }
                finally
                {
                    // Garbage collection and pending finalizers run before the temporary workspace
                    // file is deleted, whether or not the loop succeeded.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    if (File.Exists(dataminerworkspacename))
                        File.Delete(dataminerworkspacename);
                }

                // Without a base workbook (every model failed) there is nothing to merge or save.
                if (!IsProgressBarCanceled && !err && doc1 != null)
                {
                    ///merge logo images
                    if (listoflogofiles != null && listoflogofiles.Count > 0)
                    {
                        while (listoflogofiles.Count > 0)
                        {
                            object obj = listoflogofiles[0];
                            listoflogofiles.RemoveAt(0);
                            try
                            {
                                doc1.InsertObject(obj, doc1.Root.Child, WorkbookPlacement.wpSameLevelBefore);
                            }
                            catch
                            {
                            }
                            finally
                            {
                                CommonFunctions.ReleaseComObject(ref obj);
                            }
                        }
                    }

                    Spreadsheet sprprediction = null;
                    // Takes the first spreadsheet of the merged workbook as the prediction
                    // spreadsheet and copies per-model costs from the cost spreadsheet.
                    PredictionSpreadsheet(ref doc1, ref sprprediction);

                    // Restored before the scatter plots and cross-tabulation are built, so those
                    // calls see the step's own setting rather than 0.
                    m_DataMinerAnalysis = olddataminerflag;

                    // With a validation sample, txt becomes the testing-sample label in
                    // parentheses; without one it is null and no label is passed on.
                    string txt = "(" + (ProjectProperties.IsValidationSampleExists ? ApplicationResource.ID_STATISTICA_TestingSample : "") + ")";
                    if (!ProjectProperties.IsValidationSampleExists)
                        txt = null;
                    ScatterPlotsAndCrossTabulation(ref sprprediction, txt, null);
                    
                    try
                    {
                        // A failed insert is ignored. The item name carries the current date and
                        // time, which keeps repeated runs apart.
                        WorkbookItem wbi = doc1.InsertObject(sprprediction, doc1.Root.Child, WorkbookPlacement.wpSameLevelAfter);
                        wbi.Name = sprprediction.Name + "-" + System.DateTime.Now.ToString();
                        CommonFunctions.ReleaseComObject(ref wbi);
                    }
                    catch  { }
                    CommonFunctions.ReleaseComObject(ref sprprediction);

                    // Saved under a GUID name in the working directory, then deleted once its
                    // items have been copied into the result workbook.
                    string savedfilename = ProjectProperties.PathToWorkingDirectory + "\\" + System.Guid.NewGuid().ToString() + ".stw";
                    doc1.SaveAs(savedfilename, true);
                    
                    // Only the last spreadsheets of the workbook are extracted into the result
                    // workbook under this node.
                    ProjectProperties.Project.ResultWorkbook.AddAllWorkbookItems(ref doc1, Message.ID_STATISTICA, Node, STATISTICA.WorkbookExtractOptions.woLastSpreadsheets, false, true,txt);
                    
                    CommonFunctions.ReleaseComObject(ref doc1);
                    
                    try
                    {
                        if (File.Exists(savedfilename))
                            File.Delete(savedfilename);
                    }
                    catch { }
                }
            }

            // Restored again so that the flag is also reset when the workspace could not be
            // defined or the run was canceled.
            m_DataMinerAnalysis = olddataminerflag;
            // Removes the temporary PMML files written by AddPMMLFilesToDictionary.
            DeletePMMLFiles();
            if (!IsProgressBarCanceled)
                ProjectProperties.ResultsAllSteps(Node);
        }
        
        /// <summary>
        /// iType selects the data: 1 and 3 use the project data file when a validation sample
        /// exists, 2 uses DataFileName, and 3 adds a second pass on the validation file.
        /// iAnalysisType 0 asks for a gains chart and any other value for a lift chart.
        /// listOfModels limits the run to those model keys, and the output goes to route output
        /// rather than the result workbook.
        /// </summary>
        internal virtual void EvaluationResults(int iType, int iAnalysisType, System.Collections.ArrayList listOfModels)
        {
            if (ProjectProperties.DataFileNameIfExist() == null)
                return;
            
            if (this.ProjectProperties != null && this.ProjectProperties.ProgressBar != null)
            {
                // Shows the progress bar with a cancel button. IsProgressBarCanceled is checked
                // between models and passes.
                this.ProjectProperties.ProgressBar.StartWithCancelButton();
                this.ProjectProperties.ProgressBar.ShowStatus(Message.ID_Evaluation_EvaluatingModels);
            }
          
            int olddataminerflag = m_DataMinerAnalysis;
          
            try
            {
                AddPMMLFilesToDictionary(listOfModels);
 
                string datafilename = DataFileName;
                // For example, iType 1 with a validation sample reads
                // ProjectProperties.DataFileName (the training side). iType 2 keeps DataFileName,
                // which is the validation file.
                if (iType == 1 || iType == 3)
                {
                    if (ProjectProperties.IsValidationSampleExists)
                        datafilename = ProjectProperties.DataFileName;
                }
                    
                object ospr = Application.Spreadsheets.Open(datafilename, false);
            
                bool err = false;

                // An iAnalysisType of 0 gives 1 (gains); any other value gives 3 (response).
                // Dictionary forwards this as TypeOfLiftChart for categorical targets.
                m_LiftChartType = iAnalysisType == 0 ? 1 : 3;
                // Continuous targets get level 1 and categorical targets get 3.
                m_LevelOfDetail = TargetVariableType == TypeOfVariable.Continuous ? 1 : 3;
                
                m_DataMinerAnalysis = 0;
                
                
                string dataminerworkspacename = DefineDataMinerWorkspace(ref ospr, "Hello", null, null, null, null, true, null, EmbedSpreadsheetInDataMinerWorkspace);
                CommonFunctions.ReleaseComObject(ref ospr);
            
                object errorfield = null;
            
                System.Collections.ArrayList listoflogofiles = new System.Collections.ArrayList();
                
                if (dataminerworkspacename != null && !IsProgressBarCanceled)
                {
                    Workbook doc1 = null;
                    Workbook newdoc = null;
                    try
                    {
                        object pmmlcontentsid = ApplicationResource.ID_STATISTICA_DataMiner_Tag_EvaluationStep_PMMLFilesToDeploy;
                        
                        int totalcount = 0;
                        int i = 0;
                        // iType 3 makes two passes and every other type makes one. totalcount and
                        // i are declared outside the pass loop, so both passes merge into the same
                        // doc1.
                        int t = iType == 3 ? 2 : 1;
                        for (int dt = 0; dt < t; dt++)
                        {
                            // The second pass replaces the first workspace with one defined on the
                            // validation data file. Without a validation sample there is no second
                            // pass.
                            if (dt == 1 && ProjectProperties.IsValidationSampleExists)
                            {
                                if (File.Exists(dataminerworkspacename))
                                    File.Delete(dataminerworkspacename);
                                ospr = Application.Spreadsheets.Open(ProjectProperties.ValidationDataFileName, false);
                                dataminerworkspacename = DefineDataMinerWorkspace(ref ospr, "Hello", null, null, null, null, true, null, EmbedSpreadsheetInDataMinerWorkspace);
                            }
                            else if (dt == 1)
                                break;
                            
                            KeyValueCustomCollection list = new KeyValueCustomCollection();
                            foreach (ObjectWithKey objpmml in m_ModelLoadSequence)
                            {
                                if (IsProgressBarCanceled)
                                    break;
                                try
                                {
                                    i++;
                                    list.Clear();
                                    list.Add(new ObjectWithKey(pmmlcontentsid, objpmml.Value));
                                    string nameforlegend = System.IO.Path.GetFileNameWithoutExtension((string)objpmml.Value);
                                    // Legend suffixes mark the sample. With iType 3, model 7-Tree
                                    // appears as 7-Tree plus the training label in the first pass
                                    // and as 7-Tree plus the testing label in the second.
                                    if (dt == 0)
                                    {
                                        switch (iType)
                                        {
                                            case 1:
                                            case 3:
                                                nameforlegend = nameforlegend + "(" + ApplicationResource.ID_STATISTICA_TrainingSample + ")";
                                                break;
                                            case 2:
                                                nameforlegend = nameforlegend + "(" + ApplicationResource.ID_STATISTICA_TestingSample + ")";
                                                break;
                                        }
                                    }
                                    else if (dt == 1)
                                        nameforlegend = nameforlegend + "(" + ApplicationResource.ID_STATISTICA_TestingSample + ")";

                                    list.Add(new ObjectWithKey("NamesForLegend", nameforlegend));

                                    bool b = ModifyAnalysisNode(dataminerworkspacename, ref list);

                                    if (b)
                                    {
                                        b = false;
                                        try
                                        {
                                            b = ExecuteDataminerWorkspace(dataminerworkspacename, ref newdoc, false, false, true, ref errorfield);
                                        }
                                        catch
                                        {
                                            b = false;
                                        }
                                        finally
                                        {
                                            if (b)
                                            {
                                                if (totalcount == 0)
                                                    doc1 = newdoc;
                                                else
                                                {
                                                    // A merge failure is caught here so that the lift
                                                    // chart of the same model is still merged.
                                                    try
                                                    {
                                                        STATISTICAFunctionsAddIn.MergeWorkbookResultsFromRapidDeployment(ref doc1, ref newdoc, (i == m_ModelLoadSequence.Count));
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        ex.GetType();
                                                    }
                                                    STATISTICAFunctionsAddIn.MergeLiftCharts(ref doc1, ref newdoc, nameforlegend);
                                                }

                                                totalcount++;
                                            }
                                            CommonFunctions.ReleaseComObject(ref newdoc);
                                        }
                                    }
                                }
                                catch
                                {
                                    //unable to execute for model
                                }
                                finally
                                {
                                }
                            }
                        }
                    }
                    catch
                    {
                        if (ProjectProperties.ProgressBar != null && ProjectProperties.ProgressBar.ProgresBar != null)
                            ProjectProperties.ProgressBar.Stop();
                        err = true;
                    }
                    finally
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        if (File.Exists(dataminerworkspacename))
                            File.Delete(dataminerworkspacename);
                    }

                    if (!IsProgressBarCanceled && !err)
                    {
                        // Only continuous targets get a prediction spreadsheet with scatter plots.
                        // doc1 is passed to the scatter-plot call here, and txt is passed in
                        // EvaluateModels.
                        if (TargetVariableType == TypeOfVariable.Continuous)
                        {
                            Spreadsheet sprprediction = null;
                            PredictionSpreadsheet(ref doc1, ref sprprediction);
                            ScatterPlotsAndCrossTabulation(ref sprprediction, null, doc1);
                            try
                            {
                                WorkbookItem wbi = doc1.InsertObject(sprprediction, doc1.Root.Child, WorkbookPlacement.wpSameLevelAfter);
                                wbi.Name = Message.ID_STATISTICA_WorkbookItemName_PredictionSpreadsheet + "-" + System.DateTime.Now.ToString();
                                CommonFunctions.ReleaseComObject(ref wbi);
                            }
                            catch { }
                            CommonFunctions.ReleaseComObject(ref sprprediction);
                        }

                        ApplicationOutput wsr = null;
                        // Temporary save path with a GUID name and the workbook extension from the
                        // resources. The file is deleted after its items go to route output.
                        string savedfilename = ProjectProperties.PathToWorkingDirectory + "\\" + Guid.NewGuid().ToString() + ApplicationResource.ID_STATISTICA_Workbook_Extension;
                        if (doc1 != null)
                        {
                            doc1.SaveAs(savedfilename, true);
                        }

                        // For example, a categorical gains run filtered to model 7 gives a space,
                        // the gains-chart label, (7), a dash and the current date and time. A
                        // continuous run gives a space, (7), a dash and the date and time.
                        string nodename = null;
                        if (TargetVariableType == TypeOfVariable.Categorical)
                            nodename = " " + (iAnalysisType == 0 ? Message.ID_STATISTICA_Evaluation_Categorical_GainsChart : Message.ID_STATISTICA_Evaluation_Categorical_LiftChart);
                        else
                            nodename = " ";
                        if (listOfModels != null && listOfModels.Count > 0)
                        {
                            nodename = nodename + "(" + listOfModels[0].ToString() + ")";
                        }
                        nodename = nodename + "-" + System.DateTime.Now.ToString();
                        // Sends the last spreadsheets of doc1 to route output under the node name
                        // plus that suffix. The output window returned in wsr is made visible.
                        STASTISTICAWorkbookFunctions.AddWorkbookItemsToRouteOutput(doc1, ProjectProperties, WorkbookExtractOptions.woLastSpreadsheets, Node.VariableName, false, Node.NodeName + nodename, false, System.Type.Missing, null, ref wsr);

                        if (wsr != null)
                            wsr.Visible = true;

                        wsr = null;
                        doc1.Close(false, System.Type.Missing);
                        CommonFunctions.ReleaseComObject(ref doc1);

                        if (File.Exists(savedfilename))
                            File.Delete(savedfilename);
                    }
                }
            }
            catch { }
            // Reached even after the catch above swallows an error, so the flag, the PMML files
            // and the progress bar are always cleaned up here.
            m_DataMinerAnalysis = olddataminerflag;
            
            DeletePMMLFiles();
            if (this.ProjectProperties != null && this.ProjectProperties.ProgressBar != null)
                this.ProjectProperties.ProgressBar.Stop();
        }
        
        protected virtual void PredictionSpreadsheet(ref Workbook doc, ref Spreadsheet spr)
        {
            // Puts the first spreadsheet of the workbook into spr. When there is none, the method
            // ends without reading costs.
            AlreRen.DataMinerRecipe.Core.STASTISTICAWorkbookFunctions.ExtractFirstSpreadsheeet(ref doc, ref spr,WorkbookExtractOptions.woAllSpreadsheets);
            if (spr == null)
            {
                CommonFunctions.ReleaseComObject(ref spr);
                return;
            }
                
            int j = 1;
            Spreadsheet sprCost = null;
            // The cost spreadsheet is found by its name containing the matrix option name. Row 1,
            // column j holds the cost of the j-th model in m_ModelLoadSequence; for example, the
            // second model loaded reads cell (1, 2).
            AlreRen.DataMinerRecipe.Core.STASTISTICAWorkbookFunctions.ExtractFirstSpreadsheeet(ref doc, ref sprCost, WorkbookExtractOptions.woSpreadsheetsWithStringInName, MissclassificationCosts.optionname);
            AlreRen.DataMinerRecipe.Model.ModelBuilding model = ModelBuildingStep;
            foreach (ObjectWithKey objvalue in m_ModelLoadSequence)
            {
                string key = objvalue.key.ToString();
                // Costs are stored on the model only when a categorical cost matrix is in use. j
                // still advances for every model, so the columns stay aligned with the load order.
                if (sprCost != null)
                {
                    if (UseMissclassificationCostMatrix)
                        ((SingleModel)model.Models.GetAtKey(key).Value).EvaluationCost = sprCost.get_Value(1, j);
                }
                ++j;
            }
            try
            {
                // Puts the cost spreadsheet back into the workbook after the root child. A failed
                // insert is ignored.
                doc.InsertObject(sprCost, doc.Root.Child, WorkbookPlacement.wpSameLevelAfter);
            }
            catch { }
            CommonFunctions.ReleaseComObject(ref sprCost);
        }
        
        protected virtual void AddPredictionSpreadsheetToResult(object spr, string name, string itemid)
        {
            // Adds the spreadsheet as an item under this step's node in the project's result
            // workbook, with the given name and item ID.
            NodeTag refnt = Node;
            this.ProjectProperties.Project.ResultWorkbook.AddItemToWorkBook(ref spr, WorkbookItemType.wiSpreadsheet, itemid, ref refnt, name, false);
        }
        
        internal override void SetGlobalDictionary(DICTIONARYLib.Dictionary dict)
        {
            // For data-mining analyses, the models' dictionaries are copied only when the flag is
            // 1. Other analysis types always copy them.
            if ((AnalysisIdentifier?)ModelStep.AnalysisIdentifier == AnalysisIdentifier.aidDataMining && !(m_DataMinerAnalysis == 1))
                    return;
    
            // The step before this node is read as the model-building step. Every entry of every
            // model's global dictionary is set into dict in model order, and models without a
            // dictionary are skipped.
            AlreRen.DataMinerRecipe.Model.ModelBuilding mdl = (AlreRen.DataMinerRecipe.Model.ModelBuilding)ProjectProperties.get_StepModel(Node.PreviousSibling);
            for (int i = 0; i < mdl.Models.Count; i++)
            {
                KeyValueCustomCollection list = ((SingleModel)mdl.Models.GetValueAtIndex(i)).GlobalDictionary;
                if (list != null)
                {
                    ObjectWithKey objwk = null;
                    foreach (System.Collections.DictionaryEntry l in list)
                    {
                        objwk = (ObjectWithKey)l.Value;
                        dict.Set(ref objwk.key, ref objwk.Value);
                    }
                }
            }
        }
        
        internal override void AddPMMLFilesToDictionary(System.Collections.ArrayList listOfModelsID)
        {
            // Only data-mining analyses use PMML files.
            if ((AnalysisIdentifier?)ModelStep.AnalysisIdentifier != AnalysisIdentifier.aidDataMining)
                return;

            AlreRen.DataMinerRecipe.Model.ModelBuilding mdl = ModelBuildingStep;
            if (!(mdl != null && mdl.Models != null) || !(mdl.Models.Count > 0))
                return;
            
            if (m_ModelLoadSequence == null)
                m_ModelLoadSequence = new System.Collections.ArrayList();
            m_LegendNames = "";
            // Cleared on every call, so the sequence and the legend names reflect only the latest
            // filter.
            m_ModelLoadSequence.Clear();
            object filenames = "";
            for (int i = 0; i < mdl.Models.Count; i++)
            {
                KeyValueCustomCollection list = mdl.GetModelAt(i).GlobalDictionary;
                // A model needs a global dictionary, the evaluation selection flag and, if a
                // filter is given, a key in that filter.
                if (list != null && ((SingleModel)mdl.Models[i].Value).ModelSelectedForEvaluation)
                {
                    if (listOfModelsID == null || listOfModelsID.Contains(mdl.Models[i].key))
                    {
                        ObjectWithKey objwk = null;
                        foreach (System.Collections.DictionaryEntry l in list)
                        {
                            objwk = (ObjectWithKey)l.Value;
                            // Only dictionary values longer than 20 characters are written out as
                            // PMML files; shorter values are skipped.
                            if (objwk.Value.ToString().Length > 20)
                            {
                                string key = mdl.Models[i].key.ToString() + "-" + ((SingleModel)mdl.Models[i].Value).ModelName;
                                string content = this.ProjectProperties.PathToWorkingDirectory + "\\" + key + ApplicationResource.ID_STATISTICA_PMML_FileExtention;
                                // Models whose analysis is ECP are written as UTF-8; all others
                                // use the system default encoding.
                                System.Text.Encoding enc = (((SingleModel)mdl.Models[i].Value).AnalysisIdentifier == AnalysisIdentifier.aidECP) ? System.Text.Encoding.UTF8 : System.Text.Encoding.Default;
                                CommonFunctions.WriteStringToFile(content, objwk.Value.ToString(), enc);
                                // Paths are joined with '|' and the trailing one is trimmed later;
                                // for example, a.pmml|b.pmml| becomes a.pmml|b.pmml. Each legend
                                // name is followed by the add-in separator.
                                filenames = filenames + content + "|";
                                m_ModelLoadSequence.Add(new ObjectWithKey(mdl.Models[i].key, content));
                                m_LegendNames = m_LegendNames + key + STATISTICAFunctionsAddIn.Seperator;
                            }
                        }
                    }
                }
            }
            if ((AnalysisIdentifier?)ModelStep.AnalysisIdentifier == AnalysisIdentifier.aidDataMining)
            {
                filenames = filenames.ToString().TrimEnd(new char[] { '|' });
                object pmmlcontentid = ApplicationResource.ID_STATISTICA_DataMiner_Tag_EvaluationStep_PMMLFilesToDeploy;
                Evaluation model = (Evaluation)ModelStep;
                // The joined paths are stored under the PMML key. The evaluation dictionary is
                // created here only in run-to-completion mode; otherwise, when it is null, nothing
                // is stored.
                if (model.DictionaryEvaluation == null && this.ProjectProperties.RunToCompletion)
                    model.DictionaryEvaluation = new KeyValueCustomCollection();
                if (model.DictionaryEvaluation != null)
                    model.DictionaryEvaluation.ReplaceOrAddValueAtKey(pmmlcontentid, filenames);
            }
        }
        
        /// <summary>
        /// prepare arraylist for report
        /// </summary>
        /// <param name="lv"></param>
        internal void PrepareReportFromListView(System.Windows.Forms.ListView lv)
        {
            // The list object is reused if it exists. The first row is the first selected
            // deployment model ID, if there is one, followed by the list view rows under the
            // evaluation table header.
            if (m_ReportList != null)
                m_ReportList.Clear();
            else
                m_ReportList = new System.Collections.ArrayList();
            if (EvaluationModel.SelectedModelIDForDeployment != null && EvaluationModel.SelectedModelIDForDeployment.Count > 0)
                m_ReportList.Add(new SpreadsheetRow(Message.ID_Evaluation_Results_SelectedModelID, EvaluationModel.SelectedModelIDForDeployment[0]));
            STATISTICAFunctionsAddIn.PrepareReportArrayFromListView(lv, ref m_ReportList, TableHeaderID);
        }
        
        /// <summary>
        /// resets the array list
        /// </summary>
        internal void ClearReportList()
        {
            // Drops the list entirely, so the next ReportKeyValueCollection access creates a new
            // empty one.
            if (m_ReportList != null)
                m_ReportList.Clear();
            m_ReportList = null;
        }
 
        /// <summary>
        /// Defines the missclassification matrix (if analysis is categorical)
        /// </summary>
        /// <returns>true if all went well, false if there was an error</returns>
        internal virtual bool DefineClassificationMatrix()
        {
            // With no current data file, the method continues only when the original data file of
            // the unsplit set still exists; otherwise it returns false.
            if (ProjectProperties.DataFileNameIfExist() == null)
            {
                if (ProjectProperties.DataFileWithoutSet != null && ProjectProperties.DataFileWithoutSet.OriginalDataFile != null && File.Exists(ProjectProperties.DataFileWithoutSet.OriginalDataFile))
                {
                }
                else
                    return false;
            }
                
            // If the user declines to rerun a validated step, the method returns true without
            // showing the dialog. If the user agrees, the step is cleared but the existing cost
            // matrix is kept.
            if (EvaluationModel.IsValidated)
            {
                if (DoUserWishToContinue())
                    ClearStepAfterCostMatrix();
                else
                    return true;
            }

            // Builds the matrix only if it does not exist yet, and returns false when no data file
            // can be found.
            if (!InitializeClassificationCost())
                return false;
            MissclassificationCostGridDialog mcgd = new MissclassificationCostGridDialog(ProjectProperties, EvaluationModel);
            mcgd.ShowDialog();
            // A cost change outside option-setting mode resets every model's stored cost.
            if (mcgd.CostChanged && !ProjectProperties.OptionSettingMode)
                SetCostForModels();
            mcgd.Dispose();
            return true;
        }
        
        private void SetCostForModels()
        {
            AlreRen.DataMinerRecipe.Model.ModelBuilding mb = ModelBuildingStep;
            for (int i = 0; i < mb.Models.Count; i++)
            {
                SingleModel sm = (SingleModel)mb.Models[i].Value;
                // NaN marks the cost as unknown, so no model keeps a cost computed under the old
                // matrix.
                sm.EvaluationCost = double.NaN;
            }
        }
        
        private bool InitializeClassificationCost()
        {
            // An existing matrix is kept as it is. The file lookup mirrors
            // DefineClassificationMatrix and falls back to the original data file.
            if (EvaluationModel.MissclassificationCostMatrix == null)
            {
                string datafilename = ProjectProperties.DataFileNameIfExist();
                
                if (datafilename == null)
                {
                    if (ProjectProperties.DataFileWithoutSet != null && ProjectProperties.DataFileWithoutSet.OriginalDataFile != null && File.Exists(ProjectProperties.DataFileWithoutSet.OriginalDataFile))
                        datafilename = ProjectProperties.DataFileWithoutSet.OriginalDataFile;
                }
            
                if (datafilename == null)
                    return false;
                    
                Spreadsheet spr = (Spreadsheet)ProjectProperties.Application.Spreadsheets.Open(datafilename, false);
                
                Array uniqueok;
                object uniquebadvalues;
                // Unique values are read for the variable of this node's parent, which is the
                // target the cost matrix is built for.
                spr.GetUniqueValues(spr.VariableNumber(Node.Parent.VariableName), false, out uniqueok, out uniquebadvalues);
                string[] arrText = null;
                // Text labels come from the second output of GetUniqueValues with formatting
                // stripped. arrText stays null when that output is null.
                if (uniquebadvalues != null)
                {
                    arrText = new string[uniqueok.Length];
                    int i = 0;
                    foreach (object uniquebadvalue in (Array)uniquebadvalues)
                    {
                        arrText[i] = spr.StripFormatting((string)uniquebadvalue);
                        i++;
                    }
                }
                // The matrix records whether the target variable is numeric, which it uses along
                // with the codes and any text labels.
                bool isNumeric = spr.get_VariableType(spr.VariableNumber(Node.Parent.VariableName)) == VariableType.vt_Numeric;
                MissclassificationCosts mcsts = new MissclassificationCosts(ref uniqueok, ref arrText, isNumeric);
                EvaluationModel.MissclassificationCostMatrix = mcsts;
                CommonFunctions.ReleaseComObject(ref spr);
            }
            return true;
        }
        
        protected override KeyValueCustomCollection Dictionary(object key)
        {
            KeyValueCustomCollection list = null;
            // With flag 1, a fresh list with only the PMML-variable switch and the legend settings
            // is returned, and the base is not consulted.
            if (m_DataMinerAnalysis == 1)
            {
                list = new KeyValueCustomCollection();
                list.Add("AutomaticVariablesFromPMML", 1);
                list.Add("UseLegendNames", string.IsNullOrEmpty(m_LegendNames) ? STATISTICAFunctionsAddIn.False : STATISTICAFunctionsAddIn.True);
                list.Add("NamesForLegend", m_LegendNames);
                return list;
            }
            
            // With flag 0, the evaluation dictionary is updated in place and then the base result
            // is returned. Any other flag value goes straight to the base.
            if (m_DataMinerAnalysis == 0)
            {
                if (EvaluationModel.DictionaryEvaluation != null)
                {
                    EvaluationModel.DictionaryEvaluation.ReplaceOrAddValueAtKey("AutomaticVariablesFromPMML", 1);
                    // Cost keys are written only for a categorical target with a cost matrix. The
                    // six DictionaryIds are paired in order with the six cost properties below.
                    if (UseMissclassificationCostMatrix)
                    {
                        EvaluationModel.DictionaryEvaluation.ReplaceOrAddValueAtKey(DictionaryIds[0], UseMissclassificationCostMatrix ? STATISTICAFunctionsAddIn.True : STATISTICAFunctionsAddIn.False);
                        EvaluationModel.DictionaryEvaluation.ReplaceOrAddValueAtKey(DictionaryIds[1], NumericCodes);
                        EvaluationModel.DictionaryEvaluation.ReplaceOrAddValueAtKey(DictionaryIds[2], UseTextCodes);
                        EvaluationModel.DictionaryEvaluation.ReplaceOrAddValueAtKey(DictionaryIds[3], TextCodes);
                        EvaluationModel.DictionaryEvaluation.ReplaceOrAddValueAtKey(DictionaryIds[4], NumberOfCodes);
                        EvaluationModel.DictionaryEvaluation.ReplaceOrAddValueAtKey(DictionaryIds[5], MissclassificationCost);
                    }
                    if (TargetVariableType == TypeOfVariable.Categorical)
                    {
                        EvaluationModel.DictionaryEvaluation.ReplaceOrAddValueAtKey("TypeOfLiftChart", LiftChartType);
                    }
                    EvaluationModel.DictionaryEvaluation.ReplaceOrAddValueAtKey("LevelOfDetail", m_LevelOfDetail);
                    // UseLegendNames is true only when AddPMMLFilesToDictionary produced at least
                    // one legend name.
                    EvaluationModel.DictionaryEvaluation.ReplaceOrAddValueAtKey("UseLegendNames", string.IsNullOrEmpty(m_LegendNames) ? STATISTICAFunctionsAddIn.False : STATISTICAFunctionsAddIn.True);
                    EvaluationModel.DictionaryEvaluation.ReplaceOrAddValueAtKey("NamesForLegend", m_LegendNames);
		    EvaluationModel.DictionaryEvaluation.ReplaceOrAddValueAtKey("IncludePredProbsInOutput", true);

                }
            }
            return base.Dictionary(key);
        }
        
        /// <summary>
        /// name of the data file to be processed
        /// </summary>
        protected override string DataFileName
        {
            get
            {
                // Both evaluation methods read the validation data file through this override
                // unless they pick another file.
                return ProjectProperties.ValidationDataFileName;
            }
        }
        
        internal override ArrayList ReportKeyValueCollection
        {
            get 
            {
                // Created on first access, so callers never receive null.
                if (m_ReportList == null)
                    m_ReportList = new System.Collections.ArrayList();
                return m_ReportList;
            }
        }
        
        private string TableHeaderID
        {
            get { return Message.ID_Evaluation_TableHeader; }
        }
        
        internal override string ReportItemID
        {
            get { return Message.ID_Evaluation_ReportID; }
        }
        
        internal override int NumberofColumnsForReport
        {
            get
            {
                // Categorical targets show ID, name and error, plus cost when a matrix is used.
                // Regression shows ID, name, residual mean and correlation.
                if (TargetVariableType == TypeOfVariable.Categorical)
                    return UseMissclassificationCostMatrix ? 4 : 3;
                else 
                    return 4;
            }
        }
                
        public virtual string[] ColumnHeaderIDs
        {
            get
            {
                // For example, a categorical target without a cost matrix but with a validation
                // sample gives three headers: ID, Name and Error with the testing label. The array
                // is too short for a fourth entry, so none is added.
                bool bindi = TargetVariableType == TypeOfVariable.Categorical;
                string[] arr = new string[NumberofColumnsForReport];
                arr[0] = ApplicationResource.ID_STATISTICA_EvaluationView_ListViewHeader_ID;
                arr[1] = ApplicationResource.ID_STATISTICA_EvaluationView_ListViewHeader_Name;
                arr[2] = bindi ? ApplicationResource.ID_STATISTICA_EvaluationView_ListViewHeader_Error : ApplicationResource.ID_STATISTICA_EvaluationView_ListViewHeader_ResidualMean;
                if (ProjectProperties.IsValidationSampleExists)
                    arr[2] = arr[2] + "(" + ApplicationResource.ID_STATISTICA_TestingSample + ")";
                if (!bindi) //for regression
                    arr[3] = ApplicationResource.ID_STATISTICA_EvaluationView_ListViewHeader_CorrelationCoefficient;
                else if (UseMissclassificationCostMatrix) //for categorical only
                    arr[3] = ApplicationResource.ID_STATISTICA_EvaluationView_ListViewHeader_Cost;
                if (ProjectProperties.IsValidationSampleExists && arr.Length > 3)
                    arr[3] = arr[3] + "(" + ApplicationResource.ID_STATISTICA_TestingSample + ")";
                return arr;
            }
        }

        private Evaluation EvaluationModel
        {
            get { return (Evaluation)ModelStep; }
        }
        
        internal virtual string[] DictionaryIds
        {
            get
            {
                // A new array on every access. The index order matters because Dictionary pairs
                // each position with a specific cost property.
                return new string[] { 
                    "UseMissclassificationCostMatrix", 
                    "NumericCodes",
                    "UseTextCodes", 
                    "TextCodes",
                    "NumberOfCodes",
                    "MissclassificationCost" 
                    };
            }
        }
        
        internal bool UseMissclassificationCostMatrix
        {
            // Requires both a categorical target and a defined matrix. The cost properties, the
            // report columns and PredictionSpreadsheet all depend on this.
            get { return TargetVariableType == TypeOfVariable.Categorical && EvaluationModel.MissclassificationCostMatrix != null; }
        }

        internal virtual string NumericCodes
        {
            get
            {
                string codes = "";
                // Codes are joined with the add-in separator; codes 1, 2 and 3 become 1,
                // separator, 2, separator, 3. The result is empty when the matrix is not used.
                if (UseMissclassificationCostMatrix)
                {
                    for (int i = 0; i < EvaluationModel.MissclassificationCostMatrix.Codes.Length; i++)
                    {
                        if (i == 0)
                            codes = EvaluationModel.MissclassificationCostMatrix.Codes[i].ToString();
                        else
                            codes = codes + STATISTICAFunctionsAddIn.Seperator + EvaluationModel.MissclassificationCostMatrix.Codes[i].ToString();
                    }
                }
                return codes;
            }
        }
        
        internal virtual bool UseTextCodes
        {
            get 
            {
                if (UseMissclassificationCostMatrix)
                {
                    // Without a cost matrix in use, text codes are reported as not used.
                    return EvaluationModel.MissclassificationCostMatrix.IsTextCodes;
                }
                return false;
            }
        }

        internal virtual string TextCodes
        {
            get
            {
                string textcodes = "";
                // Joined like NumericCodes, and empty when no matrix is used or it has no text
                // codes.
                if (UseMissclassificationCostMatrix && EvaluationModel.MissclassificationCostMatrix.TextCodes != null)
                {
                    for (int i = 0; i < EvaluationModel.MissclassificationCostMatrix.TextCodes.Length; i++)
                    {
                        if (i == 0)
                            textcodes = EvaluationModel.MissclassificationCostMatrix.TextCodes[i].ToString();
                        else
                            textcodes = textcodes + STATISTICAFunctionsAddIn.Seperator + EvaluationModel.MissclassificationCostMatrix.TextCodes[i].ToString();
                    }
                }
                return textcodes;
            }
        }
        
        internal virtual string MissclassificationCost
        {
            get
            {
                string costs = "";
                // The flat cost list is joined with the add-in separator in its stored order, and
                // is empty when no matrix is used.
                if (UseMissclassificationCostMatrix && EvaluationModel.MissclassificationCostMatrix.ListOfCost != null)
                {
                    for (int i = 0; i < EvaluationModel.MissclassificationCostMatrix.ListOfCost.Length; i++)
                    {
                        if (i == 0)
                            costs = EvaluationModel.MissclassificationCostMatrix.ListOfCost[i].ToString();
                        else
                            costs = costs + STATISTICAFunctionsAddIn.Seperator + EvaluationModel.MissclassificationCostMatrix.ListOfCost[i].ToString();
                    }
                }
                return costs;
            }
        }
        internal virtual int NumberOfCodes
        {
            get
            {
                // The count of matrix codes, defaulting to 2 when no matrix is used or it has no
                // codes.
                if (UseMissclassificationCostMatrix && EvaluationModel.MissclassificationCostMatrix.Codes != null)
                    return EvaluationModel.MissclassificationCostMatrix.Codes.Length;
                return 2;
            }
        }

        internal virtual int LiftChartType
        {
            // Read by Dictionary for the TypeOfLiftChart key: 1 for gains and 3 for the response
            // chart.
            get { return m_LiftChartType; }
        }
    }
}
