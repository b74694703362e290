/*
 * Lays out a dimension-reduction step tab. It has five buttons, a goal-function group with two
 * radio buttons, a case-classification group of buttons and labels, predictor list labels, and a
 * strategy drop-down. Text and placement come from the class's resource file, and no event
 * handlers or list items are attached here. Two overrides report the tab's help IDs from HelpIds
 * constants.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;					// for CultureInfo

namespace AlreRen.DataMinerRecipe.View
{
	/// <summary>
	/// Summary description for DimensionReduction.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DimensionReduction : StepTabBase
	{
		/// <summary>
		/// All five buttons get the same fixed back colour with UseVisualStyleBackColor off, so
		/// visual styles do not repaint over it.
		/// </summary>
		private System.Windows.Forms.Button buttonDimensionReductionQuickCheckResults;
		private System.Windows.Forms.Button buttonDimensionReductionQuickSubmitToWebSTATISTICA;
		private System.Windows.Forms.GroupBox groupBoxDimensionRedcutionQuickMDGoalFunction;
		/// <summary>
		/// Both radio buttons sit in the goal-function group box, so checking one clears the other.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonDimensionReductionMaxAvgMD;
		private System.Windows.Forms.RadioButton radioButtonDimensionReductionMaxMinMD;
		private System.Windows.Forms.GroupBox groupBoxDimensionReductionGoodBadCaseClassification;
		/// <summary>
		/// This label and the eight controls after it are children of the case-classification group
		/// box, not of the tab itself.
		/// </summary>
		private System.Windows.Forms.Label labelDimensionReductionQuickDataColumnSelected;
		private System.Windows.Forms.Label labelDimensionReductionQuickConditionSelected;
		private System.Windows.Forms.Label labelDimensionReductionQuickPlotSelected;
		private System.Windows.Forms.Button buttonDimensionReductionQuickDataColumn;
		private System.Windows.Forms.Label labelDimensionReductionQuickDataColumn;
		private System.Windows.Forms.Button buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition;
		private System.Windows.Forms.Label labelDimensionReductionQuickClassificationUsingConditionalStatement;
		private System.Windows.Forms.Label labelDimensionReductionQuickClassificationUsingPlot;
		private System.Windows.Forms.Button buttonDimensionReductionQuickGoodBadCaseClassification;
		/// <summary>
		/// The three predictor list labels are drawn in blue to set them apart from their caption
		/// labels.
		/// </summary>
		private System.Windows.Forms.Label labelDimensionReductionQuickPredictorList;
		private System.Windows.Forms.Label labelDimensionReductionQuickPredictors;
		private System.Windows.Forms.Label labelDimensionReductionQuickSelectedPredictorList;
		private System.Windows.Forms.Label labelDimensionReductionQuickSelectedPredictor;
		private System.Windows.Forms.Label labelDimensionReductionQuickEliminatedPredcitorList;
		private System.Windows.Forms.Label labelDimensionReductionQuickEliminatedPredictors;
	    private System.Windows.Forms.Button buttonDimReductionExecute;
	    /// <summary>
	    /// DropDownList style allows only items from its list; none are added in this class.
	    /// </summary>
	    private System.Windows.Forms.ComboBox comboBoxSelDimRedStrategy;
	    private System.Windows.Forms.Label labelSelectDimReductionStrategy;

		/// <summary>
		/// Layout is suspended on both group boxes and the tab before any property is set, so
		/// positions are computed once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimensionReduction));
			this.buttonDimensionReductionQuickCheckResults = new System.Windows.Forms.Button();
			this.buttonDimensionReductionQuickSubmitToWebSTATISTICA = new System.Windows.Forms.Button();
			this.groupBoxDimensionRedcutionQuickMDGoalFunction = new System.Windows.Forms.GroupBox();
			this.radioButtonDimensionReductionMaxAvgMD = new System.Windows.Forms.RadioButton();
			this.radioButtonDimensionReductionMaxMinMD = new System.Windows.Forms.RadioButton();
			this.groupBoxDimensionReductionGoodBadCaseClassification = new System.Windows.Forms.GroupBox();
			this.labelDimensionReductionQuickDataColumnSelected = new System.Windows.Forms.Label();
			this.labelDimensionReductionQuickConditionSelected = new System.Windows.Forms.Label();
			this.labelDimensionReductionQuickPlotSelected = new System.Windows.Forms.Label();
			this.buttonDimensionReductionQuickDataColumn = new System.Windows.Forms.Button();
			this.labelDimensionReductionQuickDataColumn = new System.Windows.Forms.Label();
			this.buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition = new System.Windows.Forms.Button();
			this.labelDimensionReductionQuickClassificationUsingConditionalStatement = new System.Windows.Forms.Label();
			this.labelDimensionReductionQuickClassificationUsingPlot = new System.Windows.Forms.Label();
			this.buttonDimensionReductionQuickGoodBadCaseClassification = new System.Windows.Forms.Button();
			this.labelDimensionReductionQuickPredictorList = new System.Windows.Forms.Label();
			this.labelDimensionReductionQuickPredictors = new System.Windows.Forms.Label();
			this.labelDimensionReductionQuickSelectedPredictorList = new System.Windows.Forms.Label();
			this.labelDimensionReductionQuickSelectedPredictor = new System.Windows.Forms.Label();
			this.labelDimensionReductionQuickEliminatedPredcitorList = new System.Windows.Forms.Label();
			this.labelDimensionReductionQuickEliminatedPredictors = new System.Windows.Forms.Label();
		    this.buttonDimReductionExecute = new System.Windows.Forms.Button();
		    this.comboBoxSelDimRedStrategy = new System.Windows.Forms.ComboBox();
		    this.labelSelectDimReductionStrategy = new System.Windows.Forms.Label();
            this.groupBoxDimensionRedcutionQuickMDGoalFunction.SuspendLayout();
			this.groupBoxDimensionReductionGoodBadCaseClassification.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonDimensionReductionQuickCheckResults
			// 
			this.buttonDimensionReductionQuickCheckResults.AccessibleDescription = null;
			this.buttonDimensionReductionQuickCheckResults.AccessibleName = null;
			resources.ApplyResources(this.buttonDimensionReductionQuickCheckResults, "buttonDimensionReductionQuickCheckResults");
			this.buttonDimensionReductionQuickCheckResults.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonDimensionReductionQuickCheckResults.BackgroundImage = null;
			this.buttonDimensionReductionQuickCheckResults.Font = null;
			this.buttonDimensionReductionQuickCheckResults.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonDimensionReductionQuickCheckResults.Name = "buttonDimensionReductionQuickCheckResults";
			this.buttonDimensionReductionQuickCheckResults.UseVisualStyleBackColor = false;
			// 
			// buttonDimensionReductionQuickSubmitToWebSTATISTICA
			// 
			this.buttonDimensionReductionQuickSubmitToWebSTATISTICA.AccessibleDescription = null;
			this.buttonDimensionReductionQuickSubmitToWebSTATISTICA.AccessibleName = null;
			resources.ApplyResources(this.buttonDimensionReductionQuickSubmitToWebSTATISTICA, "buttonDimensionReductionQuickSubmitToWebSTATISTICA");
			this.buttonDimensionReductionQuickSubmitToWebSTATISTICA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonDimensionReductionQuickSubmitToWebSTATISTICA.BackgroundImage = null;
			this.buttonDimensionReductionQuickSubmitToWebSTATISTICA.Font = null;
			this.buttonDimensionReductionQuickSubmitToWebSTATISTICA.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonDimensionReductionQuickSubmitToWebSTATISTICA.Name = "buttonDimensionReductionQuickSubmitToWebSTATISTICA";
			this.buttonDimensionReductionQuickSubmitToWebSTATISTICA.UseVisualStyleBackColor = false;
			// 
			// groupBoxDimensionRedcutionQuickMDGoalFunction
			// 
			this.groupBoxDimensionRedcutionQuickMDGoalFunction.AccessibleDescription = null;
			this.groupBoxDimensionRedcutionQuickMDGoalFunction.AccessibleName = null;
			resources.ApplyResources(this.groupBoxDimensionRedcutionQuickMDGoalFunction, "groupBoxDimensionRedcutionQuickMDGoalFunction");
			this.groupBoxDimensionRedcutionQuickMDGoalFunction.BackgroundImage = null;
			this.groupBoxDimensionRedcutionQuickMDGoalFunction.Controls.Add(this.radioButtonDimensionReductionMaxAvgMD);
			this.groupBoxDimensionRedcutionQuickMDGoalFunction.Controls.Add(this.radioButtonDimensionReductionMaxMinMD);
			this.groupBoxDimensionRedcutionQuickMDGoalFunction.Font = null;
			this.groupBoxDimensionRedcutionQuickMDGoalFunction.Name = "groupBoxDimensionRedcutionQuickMDGoalFunction";
			this.groupBoxDimensionRedcutionQuickMDGoalFunction.TabStop = false;
			// 
			// radioButtonDimensionReductionMaxAvgMD
			// 
			this.radioButtonDimensionReductionMaxAvgMD.AccessibleDescription = null;
			this.radioButtonDimensionReductionMaxAvgMD.AccessibleName = null;
			resources.ApplyResources(this.radioButtonDimensionReductionMaxAvgMD, "radioButtonDimensionReductionMaxAvgMD");
			this.radioButtonDimensionReductionMaxAvgMD.BackgroundImage = null;
			this.radioButtonDimensionReductionMaxAvgMD.Font = null;
			this.radioButtonDimensionReductionMaxAvgMD.Name = "radioButtonDimensionReductionMaxAvgMD";
			// 
			// radioButtonDimensionReductionMaxMinMD
			// 
			this.radioButtonDimensionReductionMaxMinMD.AccessibleDescription = null;
			this.radioButtonDimensionReductionMaxMinMD.AccessibleName = null;
			resources.ApplyResources(this.radioButtonDimensionReductionMaxMinMD, "radioButtonDimensionReductionMaxMinMD");
			this.radioButtonDimensionReductionMaxMinMD.BackgroundImage = null;
			this.radioButtonDimensionReductionMaxMinMD.Font = null;
			this.radioButtonDimensionReductionMaxMinMD.Name = "radioButtonDimensionReductionMaxMinMD";
			// 
			// groupBoxDimensionReductionGoodBadCaseClassification
			// 
			this.groupBoxDimensionReductionGoodBadCaseClassification.AccessibleDescription = null;
			this.groupBoxDimensionReductionGoodBadCaseClassification.AccessibleName = null;
			resources.ApplyResources(this.groupBoxDimensionReductionGoodBadCaseClassification, "groupBoxDimensionReductionGoodBadCaseClassification");
			this.groupBoxDimensionReductionGoodBadCaseClassification.BackgroundImage = null;
			this.groupBoxDimensionReductionGoodBadCaseClassification.Controls.Add(this.labelDimensionReductionQuickDataColumnSelected);
			this.groupBoxDimensionReductionGoodBadCaseClassification.Controls.Add(this.labelDimensionReductionQuickConditionSelected);
			this.groupBoxDimensionReductionGoodBadCaseClassification.Controls.Add(this.labelDimensionReductionQuickPlotSelected);
			this.groupBoxDimensionReductionGoodBadCaseClassification.Controls.Add(this.buttonDimensionReductionQuickDataColumn);
			this.groupBoxDimensionReductionGoodBadCaseClassification.Controls.Add(this.labelDimensionReductionQuickDataColumn);
			this.groupBoxDimensionReductionGoodBadCaseClassification.Controls.Add(this.buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition);
			this.groupBoxDimensionReductionGoodBadCaseClassification.Controls.Add(this.labelDimensionReductionQuickClassificationUsingConditionalStatement);
			this.groupBoxDimensionReductionGoodBadCaseClassification.Controls.Add(this.labelDimensionReductionQuickClassificationUsingPlot);
			this.groupBoxDimensionReductionGoodBadCaseClassification.Controls.Add(this.buttonDimensionReductionQuickGoodBadCaseClassification);
			this.groupBoxDimensionReductionGoodBadCaseClassification.Font = null;
			this.groupBoxDimensionReductionGoodBadCaseClassification.Name = "groupBoxDimensionReductionGoodBadCaseClassification";
			this.groupBoxDimensionReductionGoodBadCaseClassification.TabStop = false;
			// 
			// labelDimensionReductionQuickDataColumnSelected
			// 
			this.labelDimensionReductionQuickDataColumnSelected.AccessibleDescription = null;
			this.labelDimensionReductionQuickDataColumnSelected.AccessibleName = null;
			resources.ApplyResources(this.labelDimensionReductionQuickDataColumnSelected, "labelDimensionReductionQuickDataColumnSelected");
			this.labelDimensionReductionQuickDataColumnSelected.Font = null;
			this.labelDimensionReductionQuickDataColumnSelected.Name = "labelDimensionReductionQuickDataColumnSelected";
			// 
			// labelDimensionReductionQuickConditionSelected
			// 
			this.labelDimensionReductionQuickConditionSelected.AccessibleDescription = null;
			this.labelDimensionReductionQuickConditionSelected.AccessibleName = null;
			resources.ApplyResources(this.labelDimensionReductionQuickConditionSelected, "labelDimensionReductionQuickConditionSelected");
			this.labelDimensionReductionQuickConditionSelected.Font = null;
			this.labelDimensionReductionQuickConditionSelected.Name = "labelDimensionReductionQuickConditionSelected";
			// 
			// labelDimensionReductionQuickPlotSelected
			// 
			this.labelDimensionReductionQuickPlotSelected.AccessibleDescription = null;
			this.labelDimensionReductionQuickPlotSelected.AccessibleName = null;
			resources.ApplyResources(this.labelDimensionReductionQuickPlotSelected, "labelDimensionReductionQuickPlotSelected");
			this.labelDimensionReductionQuickPlotSelected.Font = null;
			this.labelDimensionReductionQuickPlotSelected.Name = "labelDimensionReductionQuickPlotSelected";
			// 
			// buttonDimensionReductionQuickDataColumn
			// 
			this.buttonDimensionReductionQuickDataColumn.AccessibleDescription = null;
			this.buttonDimensionReductionQuickDataColumn.AccessibleName = null;
			resources.ApplyResources(this.buttonDimensionReductionQuickDataColumn, "buttonDimensionReductionQuickDataColumn");
			this.buttonDimensionReductionQuickDataColumn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonDimensionReductionQuickDataColumn.BackgroundImage = null;
			this.buttonDimensionReductionQuickDataColumn.Font = null;
			this.buttonDimensionReductionQuickDataColumn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonDimensionReductionQuickDataColumn.Name = "buttonDimensionReductionQuickDataColumn";
			this.buttonDimensionReductionQuickDataColumn.UseVisualStyleBackColor = false;
			// 
			// labelDimensionReductionQuickDataColumn
			// 
			this.labelDimensionReductionQuickDataColumn.AccessibleDescription = null;
			this.labelDimensionReductionQuickDataColumn.AccessibleName = null;
			resources.ApplyResources(this.labelDimensionReductionQuickDataColumn, "labelDimensionReductionQuickDataColumn");
			this.labelDimensionReductionQuickDataColumn.Font = null;
			this.labelDimensionReductionQuickDataColumn.Name = "labelDimensionReductionQuickDataColumn";
			// 
			// buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition
			// 
			this.buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition.AccessibleDescription = null;
			this.buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition.AccessibleName = null;
			resources.ApplyResources(this.buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition, "buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition");
			this.buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition.BackgroundImage = null;
			this.buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition.Font = null;
			this.buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition.Name = "buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition";
			this.buttonDimensionReductionQuickGoodBadCaseClassificationUsingCondition.UseVisualStyleBackColor = false;
			// 
			// labelDimensionReductionQuickClassificationUsingConditionalStatement
			// 
			this.labelDimensionReductionQuickClassificationUsingConditionalStatement.AccessibleDescription = null;
			this.labelDimensionReductionQuickClassificationUsingConditionalStatement.AccessibleName = null;
			resources.ApplyResources(this.labelDimensionReductionQuickClassificationUsingConditionalStatement, "labelDimensionReductionQuickClassificationUsingConditionalStatement");
			this.labelDimensionReductionQuickClassificationUsingConditionalStatement.Font = null;
			this.labelDimensionReductionQuickClassificationUsingConditionalStatement.Name = "labelDimensionReductionQuickClassificationUsingConditionalStatement";
			// 
			// labelDimensionReductionQuickClassificationUsingPlot
			// 
			this.labelDimensionReductionQuickClassificationUsingPlot.AccessibleDescription = null;
			this.labelDimensionReductionQuickClassificationUsingPlot.AccessibleName = null;
			resources.ApplyResources(this.labelDimensionReductionQuickClassificationUsingPlot, "labelDimensionReductionQuickClassificationUsingPlot");
			this.labelDimensionReductionQuickClassificationUsingPlot.Font = null;
			this.labelDimensionReductionQuickClassificationUsingPlot.Name = "labelDimensionReductionQuickClassificationUsingPlot";
			// 
			// buttonDimensionReductionQuickGoodBadCaseClassification
			// 
			this.buttonDimensionReductionQuickGoodBadCaseClassification.AccessibleDescription = null;
			this.buttonDimensionReductionQuickGoodBadCaseClassification.AccessibleName = null;
			resources.ApplyResources(this.buttonDimensionReductionQuickGoodBadCaseClassification, "buttonDimensionReductionQuickGoodBadCaseClassification");
			this.buttonDimensionReductionQuickGoodBadCaseClassification.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonDimensionReductionQuickGoodBadCaseClassification.BackgroundImage = null;
			this.buttonDimensionReductionQuickGoodBadCaseClassification.Font = null;
			this.buttonDimensionReductionQuickGoodBadCaseClassification.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonDimensionReductionQuickGoodBadCaseClassification.Name = "buttonDimensionReductionQuickGoodBadCaseClassification";
			this.buttonDimensionReductionQuickGoodBadCaseClassification.UseVisualStyleBackColor = false;
			// 
			// labelDimensionReductionQuickPredictorList
			// 
			this.labelDimensionReductionQuickPredictorList.AccessibleDescription = null;
			this.labelDimensionReductionQuickPredictorList.AccessibleName = null;
			resources.ApplyResources(this.labelDimensionReductionQuickPredictorList, "labelDimensionReductionQuickPredictorList");
			this.labelDimensionReductionQuickPredictorList.Font = null;
			this.labelDimensionReductionQuickPredictorList.ForeColor = System.Drawing.Color.Blue;
			this.labelDimensionReductionQuickPredictorList.Name = "labelDimensionReductionQuickPredictorList";
			// 
			// labelDimensionReductionQuickPredictors
			// 
			this.labelDimensionReductionQuickPredictors.AccessibleDescription = null;
			this.labelDimensionReductionQuickPredictors.AccessibleName = null;
			resources.ApplyResources(this.labelDimensionReductionQuickPredictors, "labelDimensionReductionQuickPredictors");
			this.labelDimensionReductionQuickPredictors.Font = null;
			this.labelDimensionReductionQuickPredictors.Name = "labelDimensionReductionQuickPredictors";
			// 
			// labelDimensionReductionQuickSelectedPredictorList
			// 
			this.labelDimensionReductionQuickSelectedPredictorList.AccessibleDescription = null;
			this.labelDimensionReductionQuickSelectedPredictorList.AccessibleName = null;
			resources.ApplyResources(this.labelDimensionReductionQuickSelectedPredictorList, "labelDimensionReductionQuickSelectedPredictorList");
			this.labelDimensionReductionQuickSelectedPredictorList.Font = null;
			this.labelDimensionReductionQuickSelectedPredictorList.ForeColor = System.Drawing.Color.Blue;
			this.labelDimensionReductionQuickSelectedPredictorList.Name = "labelDimensionReductionQuickSelectedPredictorList";
			// 
			// labelDimensionReductionQuickSelectedPredictor
			// 
			this.labelDimensionReductionQuickSelectedPredictor.AccessibleDescription = null;
			this.labelDimensionReductionQuickSelectedPredictor.AccessibleName = null;
			resources.ApplyResources(this.labelDimensionReductionQuickSelectedPredictor, "labelDimensionReductionQuickSelectedPredictor");
			this.labelDimensionReductionQuickSelectedPredictor.Font = null;
			this.labelDimensionReductionQuickSelectedPredictor.Name = "labelDimensionReductionQuickSelectedPredictor";
			// 
			// labelDimensionReductionQuickEliminatedPredcitorList
			// 
			this.labelDimensionReductionQuickEliminatedPredcitorList.AccessibleDescription = null;
			this.labelDimensionReductionQuickEliminatedPredcitorList.AccessibleName = null;
			resources.ApplyResources(this.labelDimensionReductionQuickEliminatedPredcitorList, "labelDimensionReductionQuickEliminatedPredcitorList");
			this.labelDimensionReductionQuickEliminatedPredcitorList.Font = null;
			this.labelDimensionReductionQuickEliminatedPredcitorList.ForeColor = System.Drawing.Color.Blue;
			this.labelDimensionReductionQuickEliminatedPredcitorList.Name = "labelDimensionReductionQuickEliminatedPredcitorList";
			// 
			// labelDimensionReductionQuickEliminatedPredictors
			// 
			this.labelDimensionReductionQuickEliminatedPredictors.AccessibleDescription = null;
			this.labelDimensionReductionQuickEliminatedPredictors.AccessibleName = null;
			resources.ApplyResources(this.labelDimensionReductionQuickEliminatedPredictors, "labelDimensionReductionQuickEliminatedPredictors");
			this.labelDimensionReductionQuickEliminatedPredictors.Font = null;
			this.labelDimensionReductionQuickEliminatedPredictors.Name = "labelDimensionReductionQuickEliminatedPredictors";
			// 
			// buttonDimReductionExecute
			// 
            this.buttonDimReductionExecute.AccessibleDescription = null;
            this.buttonDimReductionExecute.AccessibleName = null;
            resources.ApplyResources(this.buttonDimReductionExecute, "buttonDimReductionExecute");
		    this.buttonDimReductionExecute.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))),
		        ((int) (((byte) (212)))), ((int) (((byte) (208)))), ((int) (((byte) (200)))));
		    this.buttonDimReductionExecute.BackgroundImage = null;
		    this.buttonDimReductionExecute.Font = null;
		    this.buttonDimReductionExecute.ForeColor = System.Drawing.SystemColors.ControlText;
		    this.buttonDimReductionExecute.Name = "buttonDimReductionExecute";
		    this.buttonDimReductionExecute.UseVisualStyleBackColor = false;
            // 
            // comboBoxSelDimRedStrategy
            // 
            this.comboBoxSelDimRedStrategy.AccessibleDescription = null;
            this.comboBoxSelDimRedStrategy.AccessibleName = null;
            resources.ApplyResources(this.comboBoxSelDimRedStrategy, "comboBoxSelDimRedStrategy");
            this.comboBoxSelDimRedStrategy.BackgroundImage = null;
            this.comboBoxSelDimRedStrategy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelDimRedStrategy.Font = null;
		    this.comboBoxSelDimRedStrategy.Name = "comboBoxSelDimRedStrategy";
            // 
            // labelSelectDimReductionStrategy
            // 
            this.labelSelectDimReductionStrategy.AccessibleDescription = null;
            this.labelSelectDimReductionStrategy.AccessibleName = null;
            resources.ApplyResources(this.labelSelectDimReductionStrategy, "labelSelectDimReductionStrategy");
		    this.labelSelectDimReductionStrategy.Font = null;
		    this.labelSelectDimReductionStrategy.Name = "labelSelectDimReductionStrategy";
            // 
			// DimensionReduction
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
            this.Controls.Add(this.buttonDimensionReductionQuickCheckResults);
			this.Controls.Add(this.buttonDimensionReductionQuickSubmitToWebSTATISTICA);
			this.Controls.Add(this.groupBoxDimensionRedcutionQuickMDGoalFunction);
			this.Controls.Add(this.groupBoxDimensionReductionGoodBadCaseClassification);
			this.Controls.Add(this.labelDimensionReductionQuickPredictorList);
			this.Controls.Add(this.labelDimensionReductionQuickPredictors);
			this.Controls.Add(this.labelDimensionReductionQuickSelectedPredictorList);
			this.Controls.Add(this.labelDimensionReductionQuickSelectedPredictor);
			this.Controls.Add(this.labelDimensionReductionQuickEliminatedPredcitorList);
			this.Controls.Add(this.labelDimensionReductionQuickEliminatedPredictors);
            this.Controls.Add(this.buttonDimReductionExecute);
            this.Controls.Add(this.comboBoxSelDimRedStrategy);
            this.Controls.Add(this.labelSelectDimReductionStrategy);
			this.Font = null;
			this.Name = "DimensionReduction";
			this.groupBoxDimensionRedcutionQuickMDGoalFunction.ResumeLayout(false);
			this.groupBoxDimensionReductionGoodBadCaseClassification.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public DimensionReduction()
		{
			//
			// Required for Windows Form Designer support
			//
		    InitializeComponent();
		}

		#region Coding

        /// <summary>
        /// Help IDs are constants in HelpIds specific to this tab; the constructor needs no extra
        /// setup for them.
        /// </summary>
        internal override string HelpTextID
	    {
	        get { return HelpIds.ID_HelpTextID_DimensionReduction; }
	    }

        internal override string HelpID
        {
            get { return HelpIds.ID_HelpID_DimensionReduction;}
        }

		#endregion
    }
}
