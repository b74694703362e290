/*
 * Builds a step tab with six buttons, two model-ID labels and a details-view list. It also holds a
 * group box of three radio buttons that choose the objective. Texts, positions and sizes come from
 * the resource file. Layout of both the tab and the group box is suspended until every control has
 * been added.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerRecipe.View
{
	[ComVisible(false)]
	public class SingleOptimization : StepTabBase 
	{
		private System.Windows.Forms.Button buttonOptimizationQuickSpecifyLSLUSL;
		private System.Windows.Forms.Label labelOptimizationQuickOptimizedParameters;
		private System.Windows.Forms.Button buttonOptimizationQuickOptimizeGetResults;
		private System.Windows.Forms.Button buttonOptimizationQuickOptimizeOnServer;
		private System.Windows.Forms.Button buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors;
		private System.Windows.Forms.Button buttonOptimizationQuickWhatIf;
		private System.Windows.Forms.Button buttonOptimizationQuickOptimizeSingleDependentVariable;
		/// <summary>
		/// Shows the model ID value next to the caption label below; here its text comes only from
		/// the resource file.
		/// </summary>
		private System.Windows.Forms.Label labelOptimizationQuickModelIDValue;
		private System.Windows.Forms.Label labelOptimizationQuickModelID;
		/// <summary>
		/// InitializeComponent adds no columns to this list, so in details view it shows no rows
		/// until columns are added.
		/// </summary>
		private System.Windows.Forms.ListView listViewOptimizationQuickOptimizedParameters;
		/// <summary>
		/// The three radio buttons share this group box, so only one objective can be chosen.
		/// Maximizing the mean is checked at start, so one is always set.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable;
		private System.Windows.Forms.RadioButton radioButtonOptimizationQuickUseLSLUSLForTargetVariables;
		private System.Windows.Forms.RadioButton radioButtonOptimizationQuickMaximizeMeanOfPredictedValues;
		private System.Windows.Forms.RadioButton radioButtonOptimizationQuickMinimizeMeanOfPredictedValues;


		
		/// <summary>
		/// The group box layout is suspended and resumed inside the form's, so its radio buttons
		/// are arranged once.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleOptimization));
            this.buttonOptimizationQuickSpecifyLSLUSL = new System.Windows.Forms.Button();
            this.labelOptimizationQuickOptimizedParameters = new System.Windows.Forms.Label();
            this.buttonOptimizationQuickOptimizeGetResults = new System.Windows.Forms.Button();
            this.buttonOptimizationQuickOptimizeOnServer = new System.Windows.Forms.Button();
            this.buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors = new System.Windows.Forms.Button();
            this.buttonOptimizationQuickWhatIf = new System.Windows.Forms.Button();
            this.buttonOptimizationQuickOptimizeSingleDependentVariable = new System.Windows.Forms.Button();
            this.labelOptimizationQuickModelIDValue = new System.Windows.Forms.Label();
            this.labelOptimizationQuickModelID = new System.Windows.Forms.Label();
            this.listViewOptimizationQuickOptimizedParameters = new System.Windows.Forms.ListView();
            this.groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable = new System.Windows.Forms.GroupBox();
            this.radioButtonOptimizationQuickUseLSLUSLForTargetVariables = new System.Windows.Forms.RadioButton();
            this.radioButtonOptimizationQuickMaximizeMeanOfPredictedValues = new System.Windows.Forms.RadioButton();
            this.radioButtonOptimizationQuickMinimizeMeanOfPredictedValues = new System.Windows.Forms.RadioButton();
            this.groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOptimizationQuickSpecifyLSLUSL
            // 
            resources.ApplyResources(this.buttonOptimizationQuickSpecifyLSLUSL, "buttonOptimizationQuickSpecifyLSLUSL");
            this.buttonOptimizationQuickSpecifyLSLUSL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonOptimizationQuickSpecifyLSLUSL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOptimizationQuickSpecifyLSLUSL.Name = "buttonOptimizationQuickSpecifyLSLUSL";
            this.buttonOptimizationQuickSpecifyLSLUSL.UseVisualStyleBackColor = false;
            // 
            // labelOptimizationQuickOptimizedParameters
            // 
            resources.ApplyResources(this.labelOptimizationQuickOptimizedParameters, "labelOptimizationQuickOptimizedParameters");
            this.labelOptimizationQuickOptimizedParameters.Name = "labelOptimizationQuickOptimizedParameters";
            // 
            // buttonOptimizationQuickOptimizeGetResults
            // 
            resources.ApplyResources(this.buttonOptimizationQuickOptimizeGetResults, "buttonOptimizationQuickOptimizeGetResults");
            this.buttonOptimizationQuickOptimizeGetResults.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonOptimizationQuickOptimizeGetResults.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOptimizationQuickOptimizeGetResults.Name = "buttonOptimizationQuickOptimizeGetResults";
            this.buttonOptimizationQuickOptimizeGetResults.UseVisualStyleBackColor = false;
            // 
            // buttonOptimizationQuickOptimizeOnServer
            // 
            resources.ApplyResources(this.buttonOptimizationQuickOptimizeOnServer, "buttonOptimizationQuickOptimizeOnServer");
            this.buttonOptimizationQuickOptimizeOnServer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonOptimizationQuickOptimizeOnServer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOptimizationQuickOptimizeOnServer.Name = "buttonOptimizationQuickOptimizeOnServer";
            this.buttonOptimizationQuickOptimizeOnServer.UseVisualStyleBackColor = false;
            // 
            // buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors
            // 
            resources.ApplyResources(this.buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors, "buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors");
            this.buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors.Name = "buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors";
            this.buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors.UseVisualStyleBackColor = false;
            // 
            // buttonOptimizationQuickWhatIf
            // 
            resources.ApplyResources(this.buttonOptimizationQuickWhatIf, "buttonOptimizationQuickWhatIf");
            this.buttonOptimizationQuickWhatIf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonOptimizationQuickWhatIf.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOptimizationQuickWhatIf.Name = "buttonOptimizationQuickWhatIf";
            this.buttonOptimizationQuickWhatIf.UseVisualStyleBackColor = false;
            // 
            // buttonOptimizationQuickOptimizeSingleDependentVariable
            // 
            resources.ApplyResources(this.buttonOptimizationQuickOptimizeSingleDependentVariable, "buttonOptimizationQuickOptimizeSingleDependentVariable");
            this.buttonOptimizationQuickOptimizeSingleDependentVariable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonOptimizationQuickOptimizeSingleDependentVariable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOptimizationQuickOptimizeSingleDependentVariable.Name = "buttonOptimizationQuickOptimizeSingleDependentVariable";
            this.buttonOptimizationQuickOptimizeSingleDependentVariable.UseVisualStyleBackColor = false;
            // 
            // labelOptimizationQuickModelIDValue
            // 
            resources.ApplyResources(this.labelOptimizationQuickModelIDValue, "labelOptimizationQuickModelIDValue");
            this.labelOptimizationQuickModelIDValue.Name = "labelOptimizationQuickModelIDValue";
            // 
            // labelOptimizationQuickModelID
            // 
            resources.ApplyResources(this.labelOptimizationQuickModelID, "labelOptimizationQuickModelID");
            this.labelOptimizationQuickModelID.Name = "labelOptimizationQuickModelID";
            // 
            // listViewOptimizationQuickOptimizedParameters
            // 
            resources.ApplyResources(this.listViewOptimizationQuickOptimizedParameters, "listViewOptimizationQuickOptimizedParameters");
            this.listViewOptimizationQuickOptimizedParameters.Name = "listViewOptimizationQuickOptimizedParameters";
            this.listViewOptimizationQuickOptimizedParameters.UseCompatibleStateImageBehavior = false;
            this.listViewOptimizationQuickOptimizedParameters.View = System.Windows.Forms.View.Details;
            // 
            // groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable
            // 
            resources.ApplyResources(this.groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable, "groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable");
            this.groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable.Controls.Add(this.radioButtonOptimizationQuickUseLSLUSLForTargetVariables);
            this.groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable.Controls.Add(this.radioButtonOptimizationQuickMaximizeMeanOfPredictedValues);
            this.groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable.Controls.Add(this.radioButtonOptimizationQuickMinimizeMeanOfPredictedValues);
            this.groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable.Name = "groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable";
            this.groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable.TabStop = false;
            // 
            // radioButtonOptimizationQuickUseLSLUSLForTargetVariables
            // 
            resources.ApplyResources(this.radioButtonOptimizationQuickUseLSLUSLForTargetVariables, "radioButtonOptimizationQuickUseLSLUSLForTargetVariables");
            this.radioButtonOptimizationQuickUseLSLUSLForTargetVariables.Name = "radioButtonOptimizationQuickUseLSLUSLForTargetVariables";
            // 
            // radioButtonOptimizationQuickMaximizeMeanOfPredictedValues
            // 
            this.radioButtonOptimizationQuickMaximizeMeanOfPredictedValues.Checked = true;
            resources.ApplyResources(this.radioButtonOptimizationQuickMaximizeMeanOfPredictedValues, "radioButtonOptimizationQuickMaximizeMeanOfPredictedValues");
            this.radioButtonOptimizationQuickMaximizeMeanOfPredictedValues.Name = "radioButtonOptimizationQuickMaximizeMeanOfPredictedValues";
            this.radioButtonOptimizationQuickMaximizeMeanOfPredictedValues.TabStop = true;
            // 
            // radioButtonOptimizationQuickMinimizeMeanOfPredictedValues
            // 
            resources.ApplyResources(this.radioButtonOptimizationQuickMinimizeMeanOfPredictedValues, "radioButtonOptimizationQuickMinimizeMeanOfPredictedValues");
            this.radioButtonOptimizationQuickMinimizeMeanOfPredictedValues.Name = "radioButtonOptimizationQuickMinimizeMeanOfPredictedValues";
            // 
            // SingleOptimization
            // 
            this.Controls.Add(this.buttonOptimizationQuickSpecifyLSLUSL);
            this.Controls.Add(this.labelOptimizationQuickOptimizedParameters);
            this.Controls.Add(this.buttonOptimizationQuickOptimizeGetResults);
            this.Controls.Add(this.buttonOptimizationQuickOptimizeOnServer);
            this.Controls.Add(this.buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors);
            this.Controls.Add(this.buttonOptimizationQuickWhatIf);
            this.Controls.Add(this.buttonOptimizationQuickOptimizeSingleDependentVariable);
            this.Controls.Add(this.labelOptimizationQuickModelIDValue);
            this.Controls.Add(this.labelOptimizationQuickModelID);
            this.Controls.Add(this.listViewOptimizationQuickOptimizedParameters);
            this.Controls.Add(this.groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable);
            this.Name = "SingleOptimization";
            resources.ApplyResources(this, "$this");
            this.groupBoxOptimizationObjectiveOfOptimizationSingleDependentVariable.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		public SingleOptimization() : base()
        {
			// Every control field, including the radio buttons and their group box, is null until
			// this call returns.
			InitializeComponent();
		}
	}
}
