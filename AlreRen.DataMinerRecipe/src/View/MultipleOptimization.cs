/*
 * Builds a step tab from one label, six buttons, a caption label and a details-view list. All
 * their texts, positions and sizes come from the resource file. Layout is suspended while the
 * controls are created, set up and added, then resumed once.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerRecipe.View
{
	[ComVisible(false)]
	public class MultipleOptimization : StepTabBase 
	{
		private System.Windows.Forms.Label labelSimultaneousOptimizationText;
		private System.Windows.Forms.Button buttonOptimizationQuickSpecifyLSLUSL;
		private System.Windows.Forms.Label labelOptimizationQuickOptimizedParameters;
		private System.Windows.Forms.Button buttonOptimizationQuickOptimizeGetResults;
		private System.Windows.Forms.Button buttonOptimizationQuickOptimizeOnServer;
		private System.Windows.Forms.Button buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors;
		private System.Windows.Forms.Button buttonOptimizationQuickWhatIf;
		private System.Windows.Forms.Button buttonOptimizationQuickOptimizeSingleDependentVariable;
		/// <summary>
		/// InitializeComponent adds no columns to this list, so in details view it shows no rows
		/// until columns exist.
		/// </summary>
		private System.Windows.Forms.ListView listViewOptimizationQuickOptimizedParameters;

		
		/// <summary>
		/// Positions, sizes and texts come from the resource file. UseVisualStyleBackColor is false
		/// on each button so its BackColor actually shows.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleOptimization));
            this.labelSimultaneousOptimizationText = new System.Windows.Forms.Label();
            this.buttonOptimizationQuickSpecifyLSLUSL = new System.Windows.Forms.Button();
            this.labelOptimizationQuickOptimizedParameters = new System.Windows.Forms.Label();
            this.buttonOptimizationQuickOptimizeGetResults = new System.Windows.Forms.Button();
            this.buttonOptimizationQuickOptimizeOnServer = new System.Windows.Forms.Button();
            this.buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors = new System.Windows.Forms.Button();
            this.buttonOptimizationQuickWhatIf = new System.Windows.Forms.Button();
            this.buttonOptimizationQuickOptimizeSingleDependentVariable = new System.Windows.Forms.Button();
            this.listViewOptimizationQuickOptimizedParameters = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // labelSimultaneousOptimizationText
            // 
            resources.ApplyResources(this.labelSimultaneousOptimizationText, "labelSimultaneousOptimizationText");
            this.labelSimultaneousOptimizationText.Name = "labelSimultaneousOptimizationText";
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
            // listViewOptimizationQuickOptimizedParameters
            // 
            resources.ApplyResources(this.listViewOptimizationQuickOptimizedParameters, "listViewOptimizationQuickOptimizedParameters");
            this.listViewOptimizationQuickOptimizedParameters.Name = "listViewOptimizationQuickOptimizedParameters";
            this.listViewOptimizationQuickOptimizedParameters.UseCompatibleStateImageBehavior = false;
            this.listViewOptimizationQuickOptimizedParameters.View = System.Windows.Forms.View.Details;
            // 
            // MultipleOptimization
            // 
            this.Controls.Add(this.labelSimultaneousOptimizationText);
            this.Controls.Add(this.buttonOptimizationQuickSpecifyLSLUSL);
            this.Controls.Add(this.labelOptimizationQuickOptimizedParameters);
            this.Controls.Add(this.buttonOptimizationQuickOptimizeGetResults);
            this.Controls.Add(this.buttonOptimizationQuickOptimizeOnServer);
            this.Controls.Add(this.buttonOptimizationQuickSpecifyMinimumAndMaximumForPredictors);
            this.Controls.Add(this.buttonOptimizationQuickWhatIf);
            this.Controls.Add(this.buttonOptimizationQuickOptimizeSingleDependentVariable);
            this.Controls.Add(this.listViewOptimizationQuickOptimizedParameters);
            this.Name = "MultipleOptimization";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

		}

		public MultipleOptimization() : base()
        {
			// Every control field is null until this call returns.
			InitializeComponent();
		}
	}
}
