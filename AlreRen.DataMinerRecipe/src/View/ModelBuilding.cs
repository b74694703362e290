/*
 * A Windows Forms tab page for the model-building step. The user ticks analysis types, then builds
 * those models locally or submits them to a server, and the finished models appear in an
 * owner-drawn list view sorted on a performance column. The list's columns come from the engine's
 * ColumnHeaderIds and each row from ModelRowValues, so the two must agree in count and order. Most
 * actions end by calling UpdateTabPage, which rebuilds columns and rows and sets button states.
 * The engine is looked up again on every ModelBuild access, and the stored models are read through
 * ProjectProperties.get_StepModel(Node).
 */
#region Using declarations

using AlreRen;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Model;
using System;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

namespace AlreRen.DataMinerRecipe.View
{
	#region public class ListViewModelBuildingSelection

	/// <summary>
	/// Tab page for the model-building step; the methods that build columns, rows and the
	/// checked-model list are virtual, so a subclass can change the layout and the set of analyses.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ModelBuilding : StepTabBase
	{
		#region ControlsDeclaration

		private Label labelModelBuildQuickListOfModels;
		
		private Button buttonModelBuildingSelectAnnotate;
		private Button buttonModelBuildingQuickResultFromServer;
		private Button buttonModelBuildingQuickBuildModelOnServer;
		private Button buttonModelBuildingQuickViewResultsForSelectedModels;
		private Button buttonBuildModel;
		private GroupBox groupBoxSelectMethod;
		/// <summary>
		/// CART, boosting trees and neural networks start checked in InitializeComponent; the other
		/// three boxes start unchecked.
		/// </summary>
		internal CheckBox checkBoxCART;
		private Button buttonXPCART;
		private Button buttonXPRandomForest;
		internal CheckBox checkBoxRandomForest;
		private Button buttonXPBoostingTree;
		internal CheckBox checkBoxBoostingTrees;
		private Button buttonXPSVM;
		internal CheckBox checkBoxSVM;
		private Button buttonXPNeuralNetwork;
		internal CheckBox checkBoxNeuralNetworks;
		internal CheckBox checkBoxMultipleRegressionTesting;
		private Button buttonAddCustomModel;
		/// <summary>
		/// Each row's first subitem holds the model key, which delete and view-results read back to
		/// identify the model.
		/// </summary>
		private ListViewDMR listViewModelBuildingListOfModels;

		#endregion

		#region ModelBuildingSelection() : base()

		/// <summary>
		/// InitializeComponent runs first, so every control exists before
		/// AddMouseMoveEventsForControl is called.
		/// </summary>
		public ModelBuilding() : base()
		{
			InitializeComponent();
			AddMouseMoveEventsForControl();
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelBuilding));
			this.labelModelBuildQuickListOfModels = new System.Windows.Forms.Label();
			this.buttonModelBuildingQuickResultFromServer = new System.Windows.Forms.Button();
			this.listViewModelBuildingListOfModels = new AlreRen.DataMinerRecipe.View.ListViewDMR();
			this.groupBoxSelectMethod = new System.Windows.Forms.GroupBox();
			this.buttonXPNeuralNetwork = new System.Windows.Forms.Button();
			this.buttonXPSVM = new System.Windows.Forms.Button();
			this.checkBoxMultipleRegressionTesting = new System.Windows.Forms.CheckBox();
			this.checkBoxSVM = new System.Windows.Forms.CheckBox();
			this.checkBoxNeuralNetworks = new System.Windows.Forms.CheckBox();
			this.buttonXPBoostingTree = new System.Windows.Forms.Button();
			this.checkBoxBoostingTrees = new System.Windows.Forms.CheckBox();
			this.buttonXPRandomForest = new System.Windows.Forms.Button();
			this.checkBoxRandomForest = new System.Windows.Forms.CheckBox();
			this.buttonXPCART = new System.Windows.Forms.Button();
			this.checkBoxCART = new System.Windows.Forms.CheckBox();
			this.buttonAddCustomModel = new System.Windows.Forms.Button();
			this.buttonModelBuildingSelectAnnotate = new System.Windows.Forms.Button();
			this.buttonModelBuildingQuickBuildModelOnServer = new System.Windows.Forms.Button();
			this.buttonModelBuildingQuickViewResultsForSelectedModels = new System.Windows.Forms.Button();
			this.buttonBuildModel = new System.Windows.Forms.Button();
			this.groupBoxSelectMethod.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelModelBuildQuickListOfModels
			// 
			resources.ApplyResources(this.labelModelBuildQuickListOfModels, "labelModelBuildQuickListOfModels");
			this.labelModelBuildQuickListOfModels.Name = "labelModelBuildQuickListOfModels";
			// 
			// buttonModelBuildingQuickResultFromServer
			// 
			resources.ApplyResources(this.buttonModelBuildingQuickResultFromServer, "buttonModelBuildingQuickResultFromServer");
			this.buttonModelBuildingQuickResultFromServer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonModelBuildingQuickResultFromServer.BackgroundImage = global::AlreRen.Properties.Resources.DownloadResults;
			this.buttonModelBuildingQuickResultFromServer.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonModelBuildingQuickResultFromServer.Name = "buttonModelBuildingQuickResultFromServer";
			this.buttonModelBuildingQuickResultFromServer.UseVisualStyleBackColor = false;
			this.buttonModelBuildingQuickResultFromServer.Click += new System.EventHandler(this.buttonModelBuildingQuickResultFromServer_Click);
			// 
			// listViewModelBuildingListOfModels
			// 
			resources.ApplyResources(this.listViewModelBuildingListOfModels, "listViewModelBuildingListOfModels");
			this.listViewModelBuildingListOfModels.FullRowSelect = true;
			this.listViewModelBuildingListOfModels.HideSelection = false;
			this.listViewModelBuildingListOfModels.Name = "listViewModelBuildingListOfModels";
			this.listViewModelBuildingListOfModels.OwnerDraw = true;
			this.listViewModelBuildingListOfModels.Sorting = System.Windows.Forms.SortOrder.Descending;
			this.listViewModelBuildingListOfModels.UseCompatibleStateImageBehavior = false;
			this.listViewModelBuildingListOfModels.View = System.Windows.Forms.View.Details;
			this.listViewModelBuildingListOfModels.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewModelBuildingListOfModels_DrawColumnHeader);
			this.listViewModelBuildingListOfModels.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewModelBuildingListOfModels_DrawItem);
			this.listViewModelBuildingListOfModels.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewModelBuildingListOfModels_MouseDown);
			this.listViewModelBuildingListOfModels.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewModelBuildingListOfModels_KeyUp);
			// 
			// groupBoxSelectMethod
			// 
			resources.ApplyResources(this.groupBoxSelectMethod, "groupBoxSelectMethod");
			this.groupBoxSelectMethod.Controls.Add(this.buttonXPNeuralNetwork);
			this.groupBoxSelectMethod.Controls.Add(this.buttonXPSVM);
			this.groupBoxSelectMethod.Controls.Add(this.checkBoxMultipleRegressionTesting);
			this.groupBoxSelectMethod.Controls.Add(this.checkBoxSVM);
			this.groupBoxSelectMethod.Controls.Add(this.checkBoxNeuralNetworks);
			this.groupBoxSelectMethod.Controls.Add(this.buttonXPBoostingTree);
			this.groupBoxSelectMethod.Controls.Add(this.checkBoxBoostingTrees);
			this.groupBoxSelectMethod.Controls.Add(this.buttonXPRandomForest);
			this.groupBoxSelectMethod.Controls.Add(this.checkBoxRandomForest);
			this.groupBoxSelectMethod.Controls.Add(this.buttonXPCART);
			this.groupBoxSelectMethod.Controls.Add(this.checkBoxCART);
			this.groupBoxSelectMethod.Name = "groupBoxSelectMethod";
			this.groupBoxSelectMethod.TabStop = false;
			// 
			// buttonXPNeuralNetwork
			// 
			this.buttonXPNeuralNetwork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonXPNeuralNetwork.BackgroundImage = global::AlreRen.Properties.Resources.SANN;
			resources.ApplyResources(this.buttonXPNeuralNetwork, "buttonXPNeuralNetwork");
			this.buttonXPNeuralNetwork.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonXPNeuralNetwork.Name = "buttonXPNeuralNetwork";
			this.buttonXPNeuralNetwork.UseVisualStyleBackColor = false;
			this.buttonXPNeuralNetwork.Click += new System.EventHandler(this.buttonXPNeuralNetwork_Click);
			// 
			// buttonXPSVM
			// 
			this.buttonXPSVM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonXPSVM.BackgroundImage = global::AlreRen.Properties.Resources.SVM;
			resources.ApplyResources(this.buttonXPSVM, "buttonXPSVM");
			this.buttonXPSVM.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonXPSVM.Name = "buttonXPSVM";
			this.buttonXPSVM.UseVisualStyleBackColor = false;
			this.buttonXPSVM.Click += new System.EventHandler(this.buttonXPSVM_Click);
			// 
			// checkBoxMultipleRegressionTesting
			// 
			resources.ApplyResources(this.checkBoxMultipleRegressionTesting, "checkBoxMultipleRegressionTesting");
			this.checkBoxMultipleRegressionTesting.Name = "checkBoxMultipleRegressionTesting";
			// 
			// checkBoxSVM
			// 
			resources.ApplyResources(this.checkBoxSVM, "checkBoxSVM");
			this.checkBoxSVM.Name = "checkBoxSVM";
			// 
			// checkBoxNeuralNetworks
			// 
			this.checkBoxNeuralNetworks.Checked = true;
			this.checkBoxNeuralNetworks.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.checkBoxNeuralNetworks, "checkBoxNeuralNetworks");
			this.checkBoxNeuralNetworks.Name = "checkBoxNeuralNetworks";
			// 
			// buttonXPBoostingTree
			// 
			this.buttonXPBoostingTree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonXPBoostingTree.BackgroundImage = global::AlreRen.Properties.Resources.BoostedTree;
			resources.ApplyResources(this.buttonXPBoostingTree, "buttonXPBoostingTree");
			this.buttonXPBoostingTree.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonXPBoostingTree.Name = "buttonXPBoostingTree";
			this.buttonXPBoostingTree.UseVisualStyleBackColor = false;
			this.buttonXPBoostingTree.Click += new System.EventHandler(this.buttonXPBoostingTree_Click);
			// 
			// checkBoxBoostingTrees
			// 
			this.checkBoxBoostingTrees.Checked = true;
			this.checkBoxBoostingTrees.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.checkBoxBoostingTrees, "checkBoxBoostingTrees");
			this.checkBoxBoostingTrees.Name = "checkBoxBoostingTrees";
			// 
			// buttonXPRandomForest
			// 
			this.buttonXPRandomForest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonXPRandomForest.BackgroundImage = global::AlreRen.Properties.Resources.RandomForest;
			resources.ApplyResources(this.buttonXPRandomForest, "buttonXPRandomForest");
			this.buttonXPRandomForest.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonXPRandomForest.Name = "buttonXPRandomForest";
			this.buttonXPRandomForest.UseVisualStyleBackColor = false;
			this.buttonXPRandomForest.Click += new System.EventHandler(this.buttonXPRandomForest_Click);
			// 
			// checkBoxRandomForest
			// 
			resources.ApplyResources(this.checkBoxRandomForest, "checkBoxRandomForest");
			this.checkBoxRandomForest.Name = "checkBoxRandomForest";
			// 
			// buttonXPCART
			// 
			this.buttonXPCART.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonXPCART.BackgroundImage = global::AlreRen.Properties.Resources.CART;
			resources.ApplyResources(this.buttonXPCART, "buttonXPCART");
			this.buttonXPCART.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonXPCART.Name = "buttonXPCART";
			this.buttonXPCART.UseVisualStyleBackColor = false;
			this.buttonXPCART.Click += new System.EventHandler(this.buttonXPCART_Click);
			// 
			// checkBoxCART
			// 
			this.checkBoxCART.Checked = true;
			this.checkBoxCART.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.checkBoxCART, "checkBoxCART");
			this.checkBoxCART.Name = "checkBoxCART";
			// 
			// buttonAddCustomModel
			// 
			resources.ApplyResources(this.buttonAddCustomModel, "buttonAddCustomModel");
			this.buttonAddCustomModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonAddCustomModel.BackgroundImage = global::AlreRen.Properties.Resources.LoadPMML;
			this.buttonAddCustomModel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonAddCustomModel.Name = "buttonAddCustomModel";
			this.buttonAddCustomModel.UseVisualStyleBackColor = false;
			this.buttonAddCustomModel.Click += new System.EventHandler(this.buttonAddCustomModel_Click);
			// 
			// buttonModelBuildingSelectAnnotate
			// 
			resources.ApplyResources(this.buttonModelBuildingSelectAnnotate, "buttonModelBuildingSelectAnnotate");
			this.buttonModelBuildingSelectAnnotate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonModelBuildingSelectAnnotate.BackgroundImage = global::AlreRen.Properties.Resources.Annotate;
			this.buttonModelBuildingSelectAnnotate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonModelBuildingSelectAnnotate.Name = "buttonModelBuildingSelectAnnotate";
			this.buttonModelBuildingSelectAnnotate.UseVisualStyleBackColor = false;
			this.buttonModelBuildingSelectAnnotate.Click += new System.EventHandler(this.buttonModelBuildingSelectAnnotate_Click);
			// 
			// buttonModelBuildingQuickBuildModelOnServer
			// 
			resources.ApplyResources(this.buttonModelBuildingQuickBuildModelOnServer, "buttonModelBuildingQuickBuildModelOnServer");
			this.buttonModelBuildingQuickBuildModelOnServer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonModelBuildingQuickBuildModelOnServer.BackgroundImage = global::AlreRen.Properties.Resources.Server;
			this.buttonModelBuildingQuickBuildModelOnServer.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonModelBuildingQuickBuildModelOnServer.Name = "buttonModelBuildingQuickBuildModelOnServer";
			this.buttonModelBuildingQuickBuildModelOnServer.UseVisualStyleBackColor = false;
			this.buttonModelBuildingQuickBuildModelOnServer.Click += new System.EventHandler(this.buttonModelBuildingQuickBuildModelOnServer_Click);
			// 
			// buttonModelBuildingQuickViewResultsForSelectedModels
			// 
			resources.ApplyResources(this.buttonModelBuildingQuickViewResultsForSelectedModels, "buttonModelBuildingQuickViewResultsForSelectedModels");
			this.buttonModelBuildingQuickViewResultsForSelectedModels.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonModelBuildingQuickViewResultsForSelectedModels.BackgroundImage = global::AlreRen.Properties.Resources.Results;
			this.buttonModelBuildingQuickViewResultsForSelectedModels.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonModelBuildingQuickViewResultsForSelectedModels.Name = "buttonModelBuildingQuickViewResultsForSelectedModels";
			this.buttonModelBuildingQuickViewResultsForSelectedModels.UseVisualStyleBackColor = false;
			this.buttonModelBuildingQuickViewResultsForSelectedModels.Click += new System.EventHandler(this.buttonModelBuildingQuickViewResultsForSelectedModels_Click);
			// 
			// buttonBuildModel
			// 
			resources.ApplyResources(this.buttonBuildModel, "buttonBuildModel");
			this.buttonBuildModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonBuildModel.BackgroundImage = global::AlreRen.Properties.Resources.Build;
			this.buttonBuildModel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonBuildModel.Name = "buttonBuildModel";
			this.buttonBuildModel.UseVisualStyleBackColor = false;
			this.buttonBuildModel.Click += new System.EventHandler(this.buttonBuildModel_Click);
			// 
			// ModelBuilding
			// 
			this.Controls.Add(this.buttonAddCustomModel);
			this.Controls.Add(this.groupBoxSelectMethod);
			this.Controls.Add(this.labelModelBuildQuickListOfModels);
			this.Controls.Add(this.buttonModelBuildingSelectAnnotate);
			this.Controls.Add(this.buttonModelBuildingQuickResultFromServer);
			this.Controls.Add(this.buttonModelBuildingQuickBuildModelOnServer);
			this.Controls.Add(this.buttonModelBuildingQuickViewResultsForSelectedModels);
			this.Controls.Add(this.buttonBuildModel);
			this.Controls.Add(this.listViewModelBuildingListOfModels);
			this.Name = "ModelBuilding";
			resources.ApplyResources(this, "$this");
			this.groupBoxSelectMethod.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Columns are added only while the list has none, so repeated UpdateTabPage calls do not
		/// duplicate them; ClearListColumns empties them so the next update rebuilds them.
		/// </summary>
		protected virtual void AddColumnsToListView()
		{
            if (ModelBuild != null)
            {
                if (ModelBuild.IsTargetVariableContinuous == true)
                {
                    // For a continuous target, a header height below 15 is raised to 25; any other
                    // height is left as it is.
                    if (listViewModelBuildingListOfModels.HeaderHeight < 15)
                        listViewModelBuildingListOfModels.HeaderHeight = 25;
                }
            }

			if (this.listViewModelBuildingListOfModels.Columns.Count <= 0)
			{
				this.listViewModelBuildingListOfModels.Columns.AddRange(ListViewColumnHeader() as System.Windows.Forms.ColumnHeader[]);
			}
		}

		/// <summary>
		/// Turns the engine's header texts into ColumnHeader objects and sets widths by position
		/// and by text. Column 0 gets 45, and column 1 gets 100 unless the target is continuous and
		/// a validation sample exists. The two mean-sum-of-squares columns get 70, and the last two
		/// columns get width 0. At least two headers are needed, because the final steps index
		/// Length-1 and Length-2.
		/// </summary>
		protected virtual System.Windows.Forms.ColumnHeader[] ListViewColumnHeader()
		{
			string[] headers = ModelViewColumnsHeaders();
			System.Windows.Forms.ColumnHeader[] columnHeader = new System.Windows.Forms.ColumnHeader[headers.Length];

			int i = 0;
			foreach (string h in headers)
			{
				columnHeader[i] = new System.Windows.Forms.ColumnHeader();
				columnHeader[i].Text = h;
				if (i == 0)
					columnHeader[i].Width = 45;
				else if (i == 1)
				{
					// In this case the width is not set, so column 1 keeps the ColumnHeader
					// default; this check uses the page's own IsTargetVariableContinuous, not the
					// engine's.
					if (this.IsTargetVariableContinuous == true && ProjectProperties.IsValidationSampleExists == true)
					{ }
					else
						columnHeader[i].Width = 100;
				}
				// Check for Mean Sum Of Squared Prediction Error of continuous Target Variable  
				else if (h == Message.ID_STATISTICA_ModelBuildingView_ListViewHeader_TrainingMeanSumOfSquares || h == Message.ID_STATISTICA_ModelBuildingView_ListViewHeader_ValidationMeanSumOfSquares)
					columnHeader[i].Width = 70;

				++i;
			}

			// Set selected items at the end to hide
			if (columnHeader[headers.Length - 1] != null)
				columnHeader[headers.Length - 1].Width = 0; // IsIndexModelSelected

			// The last two columns stay in the list with zero width; they still hold their row
			// values but are not shown.
			if (columnHeader[headers.Length - 2] != null)
				columnHeader[headers.Length - 2].Width = 0; // SortingColumn IsIndexModelSelected

			return columnHeader;
		}

		/// <summary>
		/// Returns the engine's array itself, so the header order here must match the value order
		/// ModelRowValues produces.
		/// </summary>
		public virtual string[] ModelViewColumnsHeaders()
		{
			int i = ModelBuild.ColumnHeaderIds.Length;
			string[] headers = ModelBuild.ColumnHeaderIds;
			return headers;
		}

		/// <summary>
		/// Items are cleared before the null check, so a step with no model collection ends with an
		/// empty list rather than stale rows.
		/// </summary>
		protected virtual void AddModelToListView()
		{
			if (this.listViewModelBuildingListOfModels != null)
				this.listViewModelBuildingListOfModels.Items.Clear();

			if ((ProjectProperties.get_StepModel(Node) as AlreRen.DataMinerRecipe.Model.ModelBuilding).Models == null)
				return;

			// Each entry's Value is an ObjectWithKey, which ModelRowValues unwraps into the key
			// and the SingleModel.
			foreach (System.Collections.DictionaryEntry entry in (ProjectProperties.get_StepModel(Node) as AlreRen.DataMinerRecipe.Model.ModelBuilding).Models)
			{
				System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(ModelRowValues(entry.Value));
				this.listViewModelBuildingListOfModels.Items.Add(item);
			}


            // Sort on Performance
            int resultsSortingColumnNumber = 2;
            // Any target type other than Categorical counts as regression.
            bool isRegression = (this.ModelBuild.TargetVariableType == TypeOfVariable.Categorical ? false : true);
            bool isValidation = ProjectProperties.IsValidationSampleExists;

            // The sort column follows the row layout. Categorical without validation sorts column
            // 2 (training error) and categorical with validation sorts column 3 (validation
            // error). Regression without validation gives 2+1=3 (training correlation). Regression
            // with validation gives 2+1+2=5 (validation correlation).
            if (ProjectProperties.IsValidationSampleExists) 
                resultsSortingColumnNumber++;

            if (isRegression) 
                resultsSortingColumnNumber += (isValidation) ? 2 : 1;

            // The comparer gets the column index and a flag that is true only for categorical
            // targets.
            this.listViewModelBuildingListOfModels.ListViewItemSorter = new AlreRen.Core.ListViewDoubleComparer(resultsSortingColumnNumber, !isRegression);
            this.listViewModelBuildingListOfModels.Sort();
		}

		/// <summary>
		/// Builds one row in header order: key, name, training error, then validation error if a
		/// validation sample exists. Regression adds training correlation, plus validation
		/// correlation when validating. The row ends with the selected flag, advanced settings and
		/// annotation.
		/// </summary>
		protected virtual string[] ModelRowValues(object entryValue)
		{
			AlreRen.DataMinerRecipe.Model.SingleModel singleModel = (AlreRen.DataMinerRecipe.Model.SingleModel)((AlreRen.DataMinerRecipe.Core.ObjectWithKey)entryValue).Value;
			bool isRegression = this.ModelBuild.TargetVariableType == TypeOfVariable.Categorical ? false: true;
			bool isValidation = ProjectProperties.IsValidationSampleExists;

			// The base of 6 counts key, name, training error, selected flag, settings and
			// annotation. Categorical gives 6 or 7, and regression gives 7 without validation or
			// 6+3=9 with it.
			int length = 6; // number of  items without error according to the following names 
			if (!isRegression)
			{
				length += (isValidation) ? 1 : 0;
			}
			else
			{
				length += (isValidation) ? 3 : 1;
			}

			string[] sRow = new string[length];
			// length is reused as the write index, so after the last assignment it equals the
			// array size computed above.
			length = 0;

			sRow[length++] = ((AlreRen.DataMinerRecipe.Core.ObjectWithKey)entryValue).key.ToString();
			sRow[length++] = singleModel.ModelName;

			{
				sRow[length++] = AlreRen.DataMinerRecipe.Core.Format.ToString(singleModel.PercentageTrainingError);
				if (isValidation) 
					sRow[length++] = AlreRen.DataMinerRecipe.Core.Format.ToString(singleModel.PercentageValidationError);
			}

			if (isRegression)
			{
				sRow[length++] = AlreRen.DataMinerRecipe.Core.Format.ToString(singleModel.TrainingCorrelationCoeff);
				if (isValidation) 
					sRow[length++] = AlreRen.DataMinerRecipe.Core.Format.ToString(singleModel.ValidationCorrelationCoeff);
			}

			// The selected flag is stored as upper-case text, for example "TRUE".
			sRow[length++] = singleModel.ModelSelectedForEvaluation.ToString().ToUpper();
			sRow[length++] = singleModel.AdvancedSettings;
			sRow[length++] = singleModel.Annotation;

			return sRow;
		}

		/// <summary>
		/// Collects the analysis identifiers of the ticked boxes in a fixed order; the result is
		/// empty, never null, when nothing is ticked.
		/// </summary>
		protected virtual System.Collections.ArrayList CheckedModels()
		{
			System.Collections.ArrayList selected = new System.Collections.ArrayList();

			if (this.checkBoxCART.Checked == true)
				selected.Add(STATISTICA.AnalysisIdentifier.scInteractiveTrees);

			if (this.checkBoxRandomForest.Checked == true)
				selected.Add(STATISTICA.AnalysisIdentifier.scRandomForest);

			if (this.checkBoxBoostingTrees.Checked == true)
				selected.Add(STATISTICA.AnalysisIdentifier.scBoostingTrees);

			if (this.checkBoxMultipleRegressionTesting.Checked == true)
				selected.Add(STATISTICA.AnalysisIdentifier.scMultipleRegression);

			if (this.checkBoxSVM.Checked == true)
				selected.Add(STATISTICA.AnalysisIdentifier.scMachineLearning);

			if (this.checkBoxNeuralNetworks.Checked == true)
				selected.Add(STATISTICA.AnalysisIdentifier.scSANN);


			return selected;
		}

		#region public override void UpdateTabPage(System.EventArgs e)

		/// <summary>
		/// Columns are added before rows so the sort column index set in AddModelToListView refers
		/// to existing columns.
		/// </summary>
		public override void UpdateTabPage(System.EventArgs e)
		{
			// 1.Add Columns to Model Building List       
			AddColumnsToListView();

			// 2. Add models to List      
			AddModelToListView();

			// The download button is usable only when the step model reports results on the
			// server.
			this.buttonModelBuildingQuickResultFromServer.Enabled = StepModel.AreResultsOnServer;
			
            // Disable if problem is Categorical 
            this.buttonModelBuildingQuickViewResultsForSelectedModels.Enabled = 
                (ModelBuild.TargetVariableType == TypeOfVariable.Categorical) ? false : true;

			// Call base class as well
			base.UpdateTabPage(e);

		}

		#endregion


		/// <summary>
		/// If no models exist yet, it first builds the checked ones; if that still yields none,
		/// messageID reports that no models were selected.
		/// </summary>
		public override void RunAndValidate(ref string messageID)
		{
			if (IsModelBuild == false)
			{
				// If Model build and validate is pressed then run build and validate automatically
				buttonBuildModel_Click(null, null);
			}

			if (IsModelBuild == false)
			{
				messageID = Message.ID_STATISTICA_ModelBuilding_NoModelsSelected;
			}
			else
			{
				// The columns may have been cleared by ClearListColumns, so the list is rebuilt
				// before PrepareSummarySpreadsheet reads it.
				if (listViewModelBuildingListOfModels.Columns == null || listViewModelBuildingListOfModels.Columns.Count == 0)
				{
					AddColumnsToListView();
					AddModelToListView();
				}

				ModelBuild.PrepareSummarySpreadsheet(listViewModelBuildingListOfModels);
			}

			// Call base class as well
			base.RunAndValidate(ref messageID);	
            // The engine's report list is cleared only after the base validation has run.
            ModelBuild.ClearReportList();
		}

		/// <summary>
		/// Columns are cleared only while the node is red; otherwise they are kept.
		/// </summary>
		internal void ClearListColumns()
		{
			// List of groupbox is cleaned
			if (base.Node.Color == AlreRen.DataMinerRecipe.Core.Enums.NodeColor.Red)
			{
				this.listViewModelBuildingListOfModels.Columns.Clear();
			}
		}

		#region internal void buttonBuildModel_Click(object sender, System.EventArgs e)

		internal void buttonBuildModel_Click(object sender, System.EventArgs e)
		{
			//  STATISTICA_AnalysisIdentifier (link to STA)
			//				 CART  - 4971
			//				RFld  - 6690
			// Boost Trees - 4911 
			//				 MREG  - 1701
			// SVM - 3731

			System.Collections.ArrayList selected = CheckedModels();

			// The error text is reset before building, so any message shown afterwards belongs to
			// this run only.
			ModelBuild.sErrorsModelBuild = null;
			// The checked list is passed by ref, so BuildModels may change it.
			ModelBuild.BuildModels(ref selected);
			// The list is refreshed before any error box is shown, so models that did build are
			// already visible behind the message.
			AddModelToListView();

			if (ModelBuild.sErrorsModelBuild != null)
			{
				Resource.MessageBoxOK(Message.ID_STATISTICA_ModelBuilding_ErrorsModelBuild + "\n" + ModelBuild.sErrorsModelBuild,
									  ProjectProperties);
			}

			// Only the base update runs here, so the columns are not rebuilt and the button states
			// set in the override are not refreshed; e may be null when called from
			// RunAndValidate.
			base.UpdateTabPage(e);
		}

		#endregion

		#region private void buttonXPCART_Click(object sender, System.EventArgs e)

		/// <summary>
		/// Opens the CART settings dialog modally for this node and disposes it once it closes; the
		/// four handlers below follow the same pattern for their own dialogs.
		/// </summary>
		private void buttonXPCART_Click(object sender, System.EventArgs e)
		{
			AdvanceCART advanceCART = new AdvanceCART(ProjectProperties, this.Node, null);

			advanceCART.ShowDialog();
			advanceCART.Dispose();
		}

		#endregion
		#region private void buttonXPRandomForest_Click(object sender, System.EventArgs e)

		private void buttonXPRandomForest_Click(object sender, System.EventArgs e)
		{
			RandomForest randomForest = new RandomForest(ProjectProperties, this.Node, null);

			randomForest.ShowDialog();
			randomForest.Dispose();
		}

		#endregion
		#region private void buttonXPBoostingTree_Click(object sender, System.EventArgs e)

		private void buttonXPBoostingTree_Click(object sender, System.EventArgs e)
		{
			BoostingTree boostingTrees = new BoostingTree(ProjectProperties, this.Node, null);

			boostingTrees.ShowDialog();
			boostingTrees.Dispose();
		}

		#endregion
		#region private void buttonXPNeuralNetwork_Click(object sender, System.EventArgs e)

		private void buttonXPNeuralNetwork_Click(object sender, System.EventArgs e)
		{
			NeuralNetwork neuralNetwork = new NeuralNetwork(ProjectProperties, this.Node, null);

			neuralNetwork.ShowDialog();
			neuralNetwork.Dispose();
		}
		#endregion
		#region private void buttonXPSVM_Click(object sender, System.EventArgs e)

		private void buttonXPSVM_Click(object sender, System.EventArgs e)
		{
			SVM nSVM = new SVM(ProjectProperties, this.Node, null);

			nSVM.ShowDialog();
			nSVM.Dispose();
		}

		#endregion


		#region internal void buttonModelBuildingQuickBuildModelOnServer_Click(object sender, System.EventArgs e)

		/// <summary>
		/// Submits each checked analysis in CheckedModels order. It stops at the first kError, or
		/// as soon as there is no server client or it is no longer logged in, so later analyses in
		/// the list are not submitted.
		/// </summary>
		internal void buttonModelBuildingQuickBuildModelOnServer_Click(object sender, System.EventArgs e)
		{
			System.Collections.ArrayList selected = CheckedModels();
			if (selected == null || selected.Count < 1)
				return;

			foreach (object modelType in selected)
			{
				int r = ModelBuild.Submit(modelType);
				if (r == (int)AlreRen.DataMinerRecipe.Engine.StepEngine.RetCode.kError)
				{
					break;
				}
				else
				{
					if (ProjectProperties.WebSTATISTICAClientObject == null || ProjectProperties.WebSTATISTICAClientObject.IsLoggedInToWebSTATISTICA == false)
					{
						break;
					}
				}
			}

			// The full tab refresh runs even when the loop stopped early or submitted nothing.
			this.UpdateTabPage(null);
		}

		#endregion
		#region internal void buttonModelBuildingQuickResultFromServer_Click(object sender, System.EventArgs e)

		/// <summary>
		/// The list is reloaded only when retrieving results returns true; the base update runs
		/// either way.
		/// </summary>
		internal void buttonModelBuildingQuickResultFromServer_Click(object sender, System.EventArgs e)
		{
			if (ModelBuild.WebSTATISTICAResults() == true)
				AddModelToListView();

			base.UpdateTabPage(e);
		}
		#endregion
		#region internal void buttonModelBuildingSelectAnnotate_Click(object sender, System.EventArgs e)

		internal void buttonModelBuildingSelectAnnotate_Click(object sender, System.EventArgs e)
		{
			// The tab is refreshed only when SelectAnnotateModel returns true.
			if (ModelBuild.SelectAnnotateModel() == true)
			{
				UpdateTabPage(null);
			}
		}

		#endregion

        /// <summary>
        /// Requests results for the models held in the step model's SelectedModelList.
        /// </summary>
        internal void buttonModelBuildingQuickViewResultsForSelectedModels_Click(object sender, System.EventArgs e)
        {
            System.Collections.ArrayList paramValues = ((AlreRen.DataMinerRecipe.Model.ModelBuilding)((object)this.StepModel)).SelectedModelList;
			// The progress bar is started even when there are no selected models, and the finally
			// block always stops it.
			if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
			{
				ProjectProperties.ProgressBar.Start();
				ProjectProperties.ProgressBar.ShowStatus(Message.ID_ModelBuilding_ViewResultsForSelectedModel);
			}

			try
			{   
				if (paramValues != null && paramValues.Count > 0)
				ModelBuild.ResultsForSelectedModels(ref paramValues);
			}
			catch { }
			finally
			{	
				if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                    ProjectProperties.ProgressBar.Stop();
			}
        }


		#region private void listViewModelBuildingListOfModels_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)

		/// <summary>
		/// Shows a one-item context menu only for a right click on a non-empty list with a
		/// non-categorical target; a new menu is built on every click.
		/// </summary>
		private void listViewModelBuildingListOfModels_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Disable if problem is Categorical 
            if (this.listViewModelBuildingListOfModels.Items == null || this.listViewModelBuildingListOfModels.Items.Count == 0 || ModelBuild.TargetVariableType == TypeOfVariable.Categorical)
				return;

			if (e.Button != System.Windows.Forms.MouseButtons.Right)
				return;

			string[] menuItemString = new string[] { Message.ID_STATISTICA_ModelListView_ViewResultsForSelectedModel };
			System.Windows.Forms.MenuItem[] menuItem = new System.Windows.Forms.MenuItem[] { new System.Windows.Forms.MenuItem(menuItemString[0], new System.EventHandler(this.ListView_ViewResultsForSelectedModel)) };

			System.Windows.Forms.ContextMenu contextMenu = new System.Windows.Forms.ContextMenu(menuItem);
			System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
			contextMenu.Show(this.listViewModelBuildingListOfModels, point);
		}
		#endregion
		#region protected void ListView_ViewResultsForSelectedModel(object sender, System.EventArgs e)

		/// <summary>
		/// Only the first selected row is used, and its key comes from subitem 0, even when several
		/// rows are selected.
		/// </summary>
		protected void ListView_ViewResultsForSelectedModel(object sender, System.EventArgs e)
		{
            if (this.listViewModelBuildingListOfModels.SelectedItems != null && this.listViewModelBuildingListOfModels.SelectedItems.Count > 0)
            {
                System.Collections.ArrayList paramValues = new System.Collections.ArrayList();
                paramValues.Add(this.listViewModelBuildingListOfModels.SelectedItems[0].SubItems[0].Text);
                ModelBuild.ResultsForSelectedModels(ref paramValues);
            }
		}

		#endregion

		#region private void listViewModelBuildingListOfModels_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)

		/// <summary>
		/// Delete removes every selected model by its key. If the step was already validated, the
		/// user must confirm first, and later steps are cleared.
		/// </summary>
		private void listViewModelBuildingListOfModels_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				if (listViewModelBuildingListOfModels.SelectedItems != null && listViewModelBuildingListOfModels.SelectedItems.Count > 0)
				{
					if (this.StepModel.IsValidated)
					{
						if (base.Step.DoUserWishToContinue(Message.ID_STATISTICA_Message_ModelBuilding_DeleteModels) == false)
							return;

						ModelBuild.ClearFutureSteps();
					}

					// DeleteModel changes only the engine's data, so SelectedItems stays unchanged
					// during the loop until UpdateTabPage rebuilds the list.
					foreach (System.Windows.Forms.ListViewItem item in this.listViewModelBuildingListOfModels.SelectedItems)
						this.ModelBuild.DeleteModel(item.SubItems[0].Text);

					// Update the tab
					UpdateTabPage(null);
				}
			}
		}
		#endregion

		/// <summary>
		/// The list and base tab are refreshed only when AddCustomModel returns true.
		/// </summary>
		private void buttonAddCustomModel_Click(object sender, System.EventArgs e)
		{
			if (ModelBuild.AddCustomModel())
			{
				AddModelToListView();
				base.UpdateTabPage(null);
			}
		}

		#region  protected override string GetTextToolTip(System.Windows.Forms.Control c)

		/// <summary>
		/// Maps each control to its tooltip text. The label, the group box and the
		/// multiple-regression box have no entry here and fall through to the base class.
		/// </summary>
		protected override string GetTextToolTip(System.Windows.Forms.Control c)
		{
			if (c == buttonModelBuildingSelectAnnotate)
			{
				return ToolTips.ModelBuilding_buttonModelBuildingSelectAnnotate;
			}
			else if (c == buttonModelBuildingQuickResultFromServer)
			{
				return ToolTips.ModelBuilding_buttonModelBuildingQuickResultFromServer;
			}
			else if (c == buttonModelBuildingQuickBuildModelOnServer)
			{
				return ToolTips.ModelBuilding_buttonModelBuildingQuickBuildModelOnServer;
			}
			else if (c == buttonModelBuildingQuickViewResultsForSelectedModels)
			{
				return ToolTips.ModelBuilding_buttonModelBuildingQuickViewResultsForSelectedModels;
			}
			else if (c == buttonBuildModel)
			{
				return ToolTips.ModelBuilding_buttonBuildModel;
			}
			else if (c == checkBoxCART)
			{
				return ToolTips.ModelBuilding_checkBoxCART;
			}
			else if (c == buttonXPCART)
			{
				return ToolTips.ModelBuilding_buttonXPCART;
			}
			else if (c == buttonXPRandomForest)
			{
				return ToolTips.ModelBuilding_buttonXPRandomForest;
			}
			else if (c == checkBoxRandomForest)
			{
				return ToolTips.ModelBuilding_checkBoxRandomForest;
			}
			else if (c == buttonXPBoostingTree)
			{
				return ToolTips.ModelBuilding_buttonXPBoostingTree;
			}
			else if (c == checkBoxBoostingTrees)
			{
				return ToolTips.ModelBuilding_checkBoxBoostingTrees;
			}
			else if (c == buttonXPSVM)
			{
				return ToolTips.ModelBuilding_buttonXPSVM;
			}
			else if (c == checkBoxSVM)
			{
				return ToolTips.ModelBuilding_checkBoxSVM;
			}
			else if (c == buttonXPNeuralNetwork)
			{
				return ToolTips.ModelBuilding_buttonXPNeuralNetwork;
			}
			else if (c == checkBoxNeuralNetworks)
			{
				return ToolTips.ModelBuilding_checkBoxNeuralNetworks;
			}
			else if (c == buttonAddCustomModel)
			{
				return ToolTips.ModelBuilding_buttonAddCustomModel;
			}
			else if (c == this.listViewModelBuildingListOfModels)
			{
				return ToolTips.ModelBuilding_listViewModelBuildingListOfModels;
			}

			return base.GetTextToolTip(c);
		}

		#endregion

		#region  private void listViewModelBuildingListOfModels_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)

		/// <summary>
		/// Header painting is handed to ListViewDMR's own drawing routine.
		/// </summary>
		private void listViewModelBuildingListOfModels_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
		{
			this.listViewModelBuildingListOfModels.ListViewDMR_DrawColumnHeader(sender, e);
		}
		#endregion

		#region  private void listViewModelBuildingListOfModels_DrawItem(object sender, System.Windows.Forms.DrawListViewItemEventArgs e)

		private void listViewModelBuildingListOfModels_DrawItem(object sender, System.Windows.Forms.DrawListViewItemEventArgs e)
		{
			// Rows are drawn by the system, so only the headers are custom-painted.
			e.DrawDefault = true;
		}
		#endregion

		#region public AlreRen.DataMinerRecipe.Engine.ModelBuilding ModelBuild

		/// <summary>
		/// The engine is fetched from ProjectProperties for this node on every access and is null
		/// when ProjectProperties is null; most callers in this class use it without a null check.
		/// </summary>
		public AlreRen.DataMinerRecipe.Engine.ModelBuilding ModelBuild
		{
			get
			{
				if (ProjectProperties != null)
				{
					AlreRen.DataMinerRecipe.Engine.ModelBuilding modelBuild = (AlreRen.DataMinerRecipe.Engine.ModelBuilding)ProjectProperties.get_StepEngine(Node);

					return modelBuild;
				}
				else
					return null;
			}
		}

		#endregion
		#region protected override System.Windows.Forms.Button ResultsButton

		/// <summary>
		/// Tells the base class which button is the results-from-server button.
		/// </summary>
		protected override System.Windows.Forms.Button ResultsButton
		{
			get
			{
				return buttonModelBuildingQuickResultFromServer;
			}
		}
		#endregion

		/// <summary>
		/// True only when the step model exists and holds at least one model.
		/// </summary>
		protected virtual bool IsModelBuild
		{
			get
			{
                AlreRen.DataMinerRecipe.Model.ModelBuilding model = (AlreRen.DataMinerRecipe.Model.ModelBuilding)((object)this.StepModel);
                if (model != null && model.Models != null && model.Models.Count > 0)
                    return true;
                else
                    return false;
			}
		}

		#region internal override string HelpTextID

		/// <summary>
		/// Help text identifier for this step.
		/// </summary>
		internal override string HelpTextID
		{
			get
			{
				return HelpIds.ID_HelpTextID_ModelBuilding;
			}
		}

		#endregion
		#region internal override string HelpID

		/// <summary>
		/// Help topic identifier for this step.
		/// </summary>
		internal override string HelpID
		{
			get
			{
				return HelpIds.ID_HelpID_ModelBuilding;
			}
		}
		#endregion
	}

	#endregion

}
