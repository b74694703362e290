namespace AlreRen.DataMinerRecipe.Engine
{
    using System;
    using System.Collections;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.IO;
	using STATISTICA;
	using AlreRen.DataMinerRecipe;
	using AlreRen.DataMinerRecipe.Core;
	using AlreRen.DataMinerRecipe.Model;
	using AlreRen.DataMinerRecipe.View;

	/// <summary>
	/// Engine for the evaluation step
	/// </summary>
	[ComVisible(false)]
	public class EvaluationDeploymentEngine : StepBase
	{
		/// <summary>
		/// Holds a list of loaded PMML models
		/// </summary>
		protected ArrayList m_ModelLoadSequence = null;

        /// <summary>
        /// Holds an index specifying the type of special purpose DataMiner analysis will be run
        /// </summary>
		protected int m_DataMinerAnalysis = 0;

        /// <summary>
        /// A list of legend names associated with loaded models
        /// </summary>
        protected string m_LegendNames = null;

		public EvaluationDeploymentEngine(ref ProjectProperties projprop, ref NodeTag node, ref object parentnodetag)
			: base(ref projprop, ref node, ref parentnodetag)
		{
		}

        /// <summary>
        /// Function to delete PMML files after this module is finished
        /// </summary>
        protected void DeletePMMLFiles()
        {
            // Each entry holds the file path in its Value. The list is cleared so that a later
            // call finds nothing to delete.
            if (m_ModelLoadSequence != null && m_ModelLoadSequence.Count > 0)
            {
                foreach (ObjectWithKey delFile in m_ModelLoadSequence)
                {
                    if (File.Exists(delFile.Value.ToString())) File.Delete(delFile.Value.ToString());
                }
                m_ModelLoadSequence.Clear();
            }
        }

        /// <summary>
        /// Function to calculate the number of categories in the target variable when a special analysis is performed
        /// </summary>
        /// <param name="nvar"></param>
        /// <param name="nmodels"></param>
        /// <returns></returns>
		protected virtual int NumberOfCategories(int nvar, int nmodels)
		{
			// The first column is the observed target and each model owns an equal block of the
			// rest. For example, 7 columns with 3 models give (7-1)/3 = 2 categories each. Smaller
			// sheets default to 2.
			if (nvar > 2 && nmodels > 0)
			{
				return (nvar - 1) / nmodels;
			}
			else return 2;
		}

        /// <summary>
        /// Function to add PMML file to dictionary objects
        /// </summary>
        /// <param name="listOfSelectedModels"></param>
		internal virtual void AddPMMLFilesToDictionary(ArrayList listOfSelectedModels)
		{
		}

        /// <summary>
        /// Function to return the Data Miner file path
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
		internal override string DataMinerFilePath(AnalysisIdentifier id)
		{
			string filename = null;
			// Mode 0 uses the rapid deployment file only for the applications platform. Modes 1
			// and 2 pick the lift-chart or crosstabulation file, and any other case falls back to
			// the base path.
			if (m_DataMinerAnalysis == 0)
			{
				switch (id)
				{
					case AnalysisIdentifier.saiApplicationsPlatform:
						filename = ConstantResource.ID_STATISTICA_DataMinerFile_RapidDeployment;
						break;
				}
			}
			else 
			{
				if (m_DataMinerAnalysis == 1)
					filename = ConstantResource.ID_STATISTICA_DataMinerFile_ComputeOverlayedLiftChartsFromAllModels;
				else if (m_DataMinerAnalysis == 2)
					filename = ConstantResource.ID_STATISTICA_DataMinerFile_Crosstabulation;
			}
			if (filename == null)
				return base.DataMinerFilePath(id);
			else
				return ((_Application)ProjectProperties.Application).Path + "\\" + ApplicationResource.ID_STATISTICA_DataMiner_DirectoryName + "\\" + filename;
		}

        /// <summary>
        /// Function to create scatterplots and cross tabulations when a special analysis is performed
        /// </summary>
        /// <param name="spr"></param>
        /// <param name="sAppendTextToItem"></param>
        /// <param name="workbookOutput"></param>
		public virtual void ScatterPlotsAndCrossTabulation(ref Spreadsheet spr, string sAppendTextToItem, Workbook workbookOutput)
		{
			int nModel = 1;
			AlreRen.DataMinerRecipe.Model.ModelBuilding Model = ModelBuildingStep;

			// Without loaded models there are no prediction columns to plot.
			if (m_ModelLoadSequence == null || (m_ModelLoadSequence != null && m_ModelLoadSequence.Count <= 0))
				return;

			int nCategories = NumberOfCategories(((_Spreadsheet)spr).NumberOfVariables, m_ModelLoadSequence.Count);
			bool bDepVarIsDiscrete = TargetVariableType == Core.Enums.TypeOfVariable.Categorical;
			string[] varNames = new string[2];
			ArrayList selectedModels = new ArrayList();
			string[] validModelsList = new string[m_ModelLoadSequence.Count];
			SolteNor.Graph graph = null;
			Spreadsheet xTab = null;
			object workbookItem = null;
			NodeTag parentNode = Node;
			
			foreach (ObjectWithKey Item in m_ModelLoadSequence)
			{
				if (nModel == 1)
				{
					varNames[0] = ((_Spreadsheet)spr).StripFormatting(((_Spreadsheet)spr)[1]);
					varNames[1] = ((_Spreadsheet)spr).StripFormatting(((_Spreadsheet)spr)[2]);
					// Column 1 is taken as the observed target and column 2 as the first model's
					// prediction.
					validModelsList[nModel-1] = varNames[1];
				}
				else
				{
					int[] varIndex = new int[2];
					varIndex[0] = 1;
					// Later models start nCategories columns after the previous one. For example,
					// with 2 categories, model 3 starts at column 2 + 2*2 = 6.
					varIndex[1] = 2 + (nModel - 1) * nCategories;
					validModelsList[nModel-1] = ((_Spreadsheet)spr).StripFormatting(((_Spreadsheet)spr)[varIndex[1]]);
				}
				nModel++;
			}

			if (!bDepVarIsDiscrete)
			{   // generate scatter plot for regression
				STATISTICAFunctionsAddIn.CreateScatterPlot(ProjectProperties, spr, ref graph, new string[]{varNames[0]}, validModelsList, true);
				string item = ApplicationResource.ID_STATISTICA_Evaluation_ScatterPlot + (sAppendTextToItem == null ? "" : sAppendTextToItem);
				workbookItem = graph;
				if (workbookItem != null)
				{
					// With no output workbook, each item goes to the project result workbook.
					// Otherwise it is inserted before the first child of the given workbook.
					if (workbookOutput == null)
						ProjectProperties.Project.ResultWorkbook.AddItemToWorkBook(ref workbookItem, WorkbookItemType.witGraph, item, ref parentNode, item + "-" + System.DateTime.Now.ToString(), true);
					else
					{
						STATISTICA.WorkbookItem nextNode = workbookOutput.InsertObject(workbookItem, workbookOutput.Root.Child, WorkbookPlacement.wpBeforeTarget);
						nextNode.Name = item + "-" + System.DateTime.Now.ToString();
						CommonFunctions.ReleaseComObject(ref nextNode);
					}
				}
				CommonFunctions.ReleaseComObject(ref graph);
				CommonFunctions.ReleaseComObject(ref workbookItem);

				STATISTICAFunctionsAddIn.CreateCorrelationMatrix(ProjectProperties, spr, ref xTab, new string[]{varNames[0]}, validModelsList);
				item = ApplicationResource.ID_STATISTICA_Evaluation_CorrelationMatrix;
				workbookItem = xTab;
				if (workbookItem != null)
				{
					if (workbookOutput == null)
						ProjectProperties.Project.ResultWorkbook.AddItemToWorkBook(ref workbookItem, WorkbookItemType.witSpreadsheet, item, ref parentNode, item + "-" + System.DateTime.Now.ToString(), true);
					else
					{
						STATISTICA.WorkbookItem nextNode = workbookOutput.InsertObject(workbookItem, workbookOutput.Root.Child, WorkbookPlacement.wpBeforeTarget);
						nextNode.Name = item + "-" + System.DateTime.Now.ToString();
						CommonFunctions.ReleaseComObject(ref nextNode);
					}
				}
				CommonFunctions.ReleaseComObject(ref workbookItem);
				CommonFunctions.ReleaseComObject(ref xTab);
			}
			else
			{
				string item = ApplicationResource.ID_STATISTICA_Evaluation_CrossTabulation + (sAppendTextToItem == null ? "" : sAppendTextToItem);
				foreach (string Item in validModelsList)
				{
					// One cross-tabulation is made per model, comparing the observed column
					// against that model's prediction column.
					STATISTICAFunctionsAddIn.CreateCrossTabulation(ProjectProperties, spr, ref workbookItem, varNames[0], Item);
					if (workbookItem != null)
					{
						if (workbookOutput == null)
						{
							ProjectProperties.Project.ResultWorkbook.AddItemToWorkBook(ref workbookItem, WorkbookItemType.witSpreadsheet, item + "-" + Item, ref parentNode, item + "-" + Item + " " + System.DateTime.Now.ToString(), true);
						}
						else
						{
							STATISTICA.WorkbookItem nextNode = workbookOutput.InsertObject(workbookItem, workbookOutput.Root.Child, WorkbookPlacement.wpBeforeTarget);
							nextNode.Name = item + "-" + Item + " " + System.DateTime.Now.ToString();
							CommonFunctions.ReleaseComObject(ref nextNode);
						}
						CommonFunctions.ReleaseComObject(ref workbookItem);
						workbookItem = null;
					}
				}
			}
		}

        /// <summary>
        /// Returns the File path of the data file created when a "Refit Model" button on the UI is triggered.
        /// This function may be overridden in derived classes
        /// </summary>
		protected virtual string DataFileName { get { return null; } }

        /// <summary>
        /// Returns reference to the model building step that precedes this module
        /// </summary>
		protected virtual Model.ModelBuilding ModelBuildingStep
        {
            get 
            {
                // Model building may sit one or two steps before this one. If it is neither, the
                // result is null.
                if (Node.PreviousSibling != null && Node.PreviousSibling.ID == AlreRen.DataMinerRecipe.Core.Enums.StepID.ModelBuilding)
                    return (Model.ModelBuilding)ProjectProperties.get_StepModel(Node.PreviousSibling);
                else if (Node.PreviousSibling != null && Node.PreviousSibling.PreviousSibling != null &&
                            Node.PreviousSibling.PreviousSibling.ID == AlreRen.DataMinerRecipe.Core.Enums.StepID.ModelBuilding)
                    return (Model.ModelBuilding)ProjectProperties.get_StepModel(Node.PreviousSibling.PreviousSibling);
                else return null;
            }
        }

        /// <summary>
        /// Flag to indicate whether the spreadsheet should be written to the STATISTICA DataMiner
        /// workspace. This setting will not affect the local spreadsheet used as the input data
        /// to the deployment step.
        /// </summary>
		override protected bool EmbedSpreadsheetInDataMinerWorkspace
        {
            get { return false; }
            set { base.EmbedSpreadsheetInDataMinerWorkspace = value; }
        }
    }
}
