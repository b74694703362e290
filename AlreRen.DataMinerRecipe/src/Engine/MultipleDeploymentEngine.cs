/*
 * Deploys one chosen model per target variable at once. Each sibling under this node's parent that
 * names a variable is looked up as an Evaluation step, and only targets with exactly one model
 * selected for deployment go on to the ModelBuilding step. PMMLForSelectedModel writes each
 * selected model's PMML to an .xml file in the working directory and collects the paths, legend
 * names and target names. CodeGenerator hands the same selection to each ModelBuilding engine.
 * RunAndValidate checks that every target's evaluation is validated before calling the base
 * engine.
 */
using System;
using System.Collections;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Model;
using STATISTICA;

namespace AlreRen.DataMinerRecipe.Engine
{
    [System.Runtime.InteropServices.ComVisible(false)]
    class MultipleDeploymentEngine : DeploymentEngine
    {
        #region private & protected Members
        /// <summary>
        /// Target variable names, each followed by the add-in separator, in the same order as the
        /// written files; rebuilt on every PMMLForSelectedModel call.
        /// </summary>
        string m_TargetVariables = null;

        #endregion

        public MultipleDeploymentEngine(ref ProjectProperties projprop, ref AlreRen.DataMinerRecipe.Model.NodeTag node, ref object parentnodetag)
            : base(ref projprop, ref node, ref parentnodetag)
        {
        }
        /// <summary>
        /// Returns the written file paths joined by "|". For example, targets "Y1" and "Y2" with
        /// selected IDs 3 and 5 give "dir\3-Tree-Y1.xml|dir\5-Net-Y2.xml". With no qualifying
        /// target it returns "" even when bCreateFile is false.
        /// </summary>
        public override string PMMLForSelectedModel(bool bCreateFile)
        {
            // Cleared first so a repeated call does not append to the previous call's paths and
            // names.
            m_LegendNames = "";
            m_PMMLFiles = "";
            m_TargetVariables = "";
            string file = "";
            SingleModel selectedmodel = null;
            KeyValueCustomCollection modelpmml = null;
            int numOfFORCount = 0;
            NodeTag tmpNodetag = this.Node.Parent;
            NodeTag field = tmpNodetag.FirstChild;
            // One tag is reused for both lookups; only its ID is switched between Evaluation and
            // ModelBuilding for the same variable name.
            NodeTag targetnodetag = new NodeTag();
            StepModelBase targetnodemodel = null;
            AlreRen.DataMinerRecipe.Model.ModelBuilding m_BAEvaluationStatistics = null;
            object selectedModelID = null;
            for (; field != null; field = field.NextSibling)
            {
                if (field.VariableName != null)
                {                                
                    targetnodetag.VariableName = field.VariableName;
                    targetnodetag.ID = StepID.Evaluation;
                    targetnodemodel = (StepModelBase)this.ProjectProperties.get_StepModel(targetnodetag);
                    if (targetnodemodel != null)
                    {
                        // A target is deployed only when exactly one model ID is selected; no
                        // selection or several selections skip it silently.
                        if (((Evaluation)targetnodemodel).SelectedModelIDForDeployment != null && ((Evaluation)targetnodemodel).SelectedModelIDForDeployment.Count == 1)
                        {
                            selectedModelID = ((Evaluation)targetnodemodel).SelectedModelIDForDeployment[0];
                            targetnodetag.ID = StepID.ModelBuilding;
                            m_BAEvaluationStatistics = (AlreRen.DataMinerRecipe.Model.ModelBuilding)this.ProjectProperties.get_StepModel(targetnodetag);
                            selectedmodel = ((SingleModel)m_BAEvaluationStatistics.Models.GetAtKey(selectedModelID).Value);

                            modelpmml = selectedmodel.GlobalDictionary;

                            string pmmlFile = null;

                            string pmml = null;
                            // Entries shorter than 10 characters are ignored, and the last long
                            // enough entry becomes the content to write; pmmlFile is declared per
                            // target, so nothing carries over from the previous target.
                            foreach (DictionaryEntry temp in modelpmml)
                            {
                                pmml = ((ObjectWithKey)temp.Value).Value.ToString();
                                if (pmml.Length < 10)
                                    pmml = null;
                                else
                                    pmmlFile = pmml;
                            }

                            if (!bCreateFile)
                                throw new System.Exception("Multiple deployment PMMLForSelectedModel error");
                            // pmmlFile stays null when no entry is long enough, so a target with
                            // no usable entry is rejected here.
                            if (pmmlFile == null)
                                throw new System.Exception(AlreRen.DataMinerRecipe.View.ApplicationResource.ID_STATISTICA_Deployment_Error_NoPMMLForSelectedModel);
                            // The variable name is stripped of every character outside letters,
                            // digits, underscore and dot. For example, ID 3, model "Tree" and
                            // variable "Sales ($)" give "3-Tree-Sales.xml".
                            file = this.ProjectProperties.PathToWorkingDirectory + "\\" + selectedModelID.ToString()+"-"+selectedmodel.ModelName + "-" + System.Text.RegularExpressions.Regex.Replace(targetnodetag.VariableName, "[^a-zA-Z0-9_.]+", "", System.Text.RegularExpressions.RegexOptions.Compiled) + ".xml";
                            // STA_GRSDC models are written as UTF-8; all others use the system
                            // default encoding.
                            System.Text.Encoding encode = (selectedmodel != null && selectedmodel.AnalysisIdentifier == AnalysisIdentifier.STA_GRSDC) ? System.Text.Encoding.UTF8 : System.Text.Encoding.Default;
                            CommonFunctions.WriteStringToFile(file, pmmlFile, encode);
                            // numOfFORCount counts files already written, so "|" goes before every
                            // path except the first.
                            m_PMMLFiles = m_PMMLFiles + ((numOfFORCount > 0) ? "|" : "") + file;
                            // Every legend name ends with the separator, the last one included.
                            this.m_LegendNames = this.m_LegendNames + selectedModelID.ToString() + "-"+selectedmodel.ModelName + STATISTICAFunctionsAddIn.Seperator;
                            m_TargetVariables = m_TargetVariables + targetnodetag.VariableName + STATISTICAFunctionsAddIn.Seperator;
                            numOfFORCount++;
                        }
                    }
                }
            }
            return m_PMMLFiles;
        }
        /// <summary>
        /// Walks the same targets with the same single-selection rule, but fetches the
        /// ModelBuilding step engine rather than its model, and asks it to generate code for the
        /// chosen ID into iCode.
        /// </summary>
        internal override void CodeGenerator(object iCode)
        {
            //Get Model
            NodeTag tmpNodetag = this.Node.Parent;
            NodeTag field = tmpNodetag.FirstChild;
            NodeTag targetnodetag = new NodeTag();
            StepModelBase targetnodemodel = null;
            ModelBuilding m_BAEvaluationStatistics = null;
            object selectedModelID = null;
            for (; field != null; field = field.NextSibling)
            {
                if (field.VariableName != null)
                {
                    targetnodetag.VariableName = field.VariableName;
                    targetnodetag.ID = StepID.Evaluation;
                    targetnodemodel = (StepModelBase)this.ProjectProperties.get_StepModel(targetnodetag);
                    if (targetnodemodel != null)
                    {
                        if (((Evaluation)targetnodemodel).SelectedModelIDForDeployment != null && ((Evaluation)targetnodemodel).SelectedModelIDForDeployment.Count == 1)
                        {
                            selectedModelID = ((Evaluation)targetnodemodel).SelectedModelIDForDeployment[0];
                            targetnodetag.ID = StepID.ModelBuilding;
                            m_BAEvaluationStatistics = (ModelBuilding)this.ProjectProperties.get_StepEngine (targetnodetag);
                            m_BAEvaluationStatistics.CodeGenerator(iCode, selectedModelID.ToString());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns false if any target has an Evaluation model that is not validated, and appends
        /// each such variable name plus a newline to the ref string. Targets with no Evaluation
        /// model are not treated as incomplete.
        /// </summary>
        protected virtual bool CheckIfNecessaryStepsToWorkOnThisStepsAreCompleted(ref string sTargetVariableIncomplete)
        {
            bool bisCompleted = true;
            //Need to check for all target variables and confirm if FOR deployment is completed
            //if a particular target variable FOR deployemnt is not completed then reject entire multiple deployment
            NodeTag tmpNodetag = this.Node.Parent;
            NodeTag field = tmpNodetag.FirstChild;
            NodeTag targetnodetag = new NodeTag();
            StepModelBase sm = null;
            for (; field != null; field = field.NextSibling)
            {
                if (field.VariableName != null)
                {                                
                    targetnodetag.VariableName = field.VariableName;
                    targetnodetag.ID = StepID.Evaluation;;
                    sm = (StepModelBase)this.ProjectProperties.get_StepModel(targetnodetag);
                    if (sm != null)
                    {
                        if (!((Evaluation)sm).IsValidated)
                        {
                            sTargetVariableIncomplete = sTargetVariableIncomplete + targetnodetag.VariableName + "\n";
                            bisCompleted = false;
                        }
                    }
                }
            }

            return bisCompleted;
        }      
        /// <summary>
        /// When a target is incomplete, the message becomes the not-completed notice, a newline,
        /// then the list of names; base.RunAndValidate runs in both cases with that message.
        /// </summary>
        public override void RunAndValidate(ref string messageID)
        {
            if (!CheckIfNecessaryStepsToWorkOnThisStepsAreCompleted(ref messageID))
                messageID = AlreRen.DataMinerRecipe.View.Message.ID_STATISTICA_MultipleDeployment_PreviousStepsNotCompleted + "\n" + messageID;
            base.RunAndValidate(ref messageID);
        }
        /// <summary>
        /// Returns null; the IDs used here are read per target from each Evaluation step inside
        /// PMMLForSelectedModel and CodeGenerator.
        /// </summary>
        protected override ArrayList SelectedModelIds
        {
            get
            {
                return null;
            }
        }
        public override TypeOfVariable TargetVariableType
        {
            get
            {
                return TypeOfVariable.Categorical;
            }
        }
        /// <summary>
        /// Tells the base engine this is a multi-target deployment, using the add-in's integer
        /// True.
        /// </summary>
        protected override int MultipleTargetDeployment
        {
            get
            {
                return STATISTICAFunctionsAddIn.True;
            }
        }
        /// <summary>
        /// Builds application path\DataMiner directory\multiple-deployment file name; the id
        /// argument is not used, and the result is null only when the resource constant is null.
        /// </summary>
        internal override string DataMinerFilePath(AnalysisIdentifier id)
        {
             string nodeValueSelected = AlreRen.DataMinerRecipe.Core.ConstantResource.ID_STATISTICA_DataMinerFile_MultipleDeploymentModel;
             if (nodeValueSelected != null)
                 nodeValueSelected = this.ProjectProperties.Application.Path + "\\" + 
                 AlreRen.DataMinerRecipe.View.ApplicationResource.ID_STATISTICA_DataMiner_DirectoryName + "\\" + nodeValueSelected;
             return nodeValueSelected; 
        }
        /// <summary>
        /// Builds a new list on each get, holding one report row labelled with the select button's
        /// resource text and carrying DeploymentModel.DeployFile.
        /// </summary>
        internal override ArrayList ReportKeyValueCollection
        {
            get
            {
                ArrayList tempKeyValueCollection = new ArrayList();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlreRen.DataMinerRecipe.View.DeploymentView));
                tempKeyValueCollection.Add(new SpreadsheetRow((object)resources.GetObject("buttonDeploymentViewSelect.Text").ToString(), DeploymentModel.DeployFile, null));
                return tempKeyValueCollection;
            }
        }
        internal override string ReportItemID
        {
            get
            {
                return AlreRen.DataMinerRecipe.View.Message.ID_MultipleDeployment_ReportID;
            }
        }
    } // End of Class
} // End of Namespace

// End of File
