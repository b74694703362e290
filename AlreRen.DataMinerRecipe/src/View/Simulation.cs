/*
 * Builds a step tab with three buttons, two labels and two details-view lists. Every control's
 * text, position and size comes from the resource file. The comparison list gets seven columns
 * here, while the distribution list gets none. Layout is suspended while all controls are created
 * and added, then resumed once.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlreRen.DataMinerRecipe.View
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Simulation : StepTabBase 
    {
        private System.Windows.Forms.Button buttonSimulationQuickFitDistribution;
        private System.Windows.Forms.Button buttonSimulationQuickCommit;
        /// <summary>
        /// Its text is drawn in red, unlike the caption label it sits beside.
        /// </summary>
        private System.Windows.Forms.Label labelSimulationQuickDeploymentModelIDValue;
        private System.Windows.Forms.Label labelSimulationQuickDeploymentLabelID;
        /// <summary>
        /// Columns are added in a fixed order: model ID, KS statistic and p-value, AD statistic and
        /// p-value, simulated mean, variance. Row subitems must follow it.
        /// </summary>
        private System.Windows.Forms.ListView listViewSimulationQuickComparisonResults;
        private System.Windows.Forms.ColumnHeader columnHeaderSimResultsModelID;
        private System.Windows.Forms.ColumnHeader columnHeaderKSStatistics;
        private System.Windows.Forms.ColumnHeader columnHeaderKSPvalue;
        private System.Windows.Forms.ColumnHeader columnHeaderADStatistics;
        private System.Windows.Forms.ColumnHeader columnHeaderADPValue;
        private System.Windows.Forms.ColumnHeader columnHeaderMeanforSimulatedData;
        private System.Windows.Forms.ColumnHeader columnHeaderVarianceSimulatedData;
        private System.Windows.Forms.Button buttonSimulationQuickSimulateUsingSelectedDistribution;
        /// <summary>
        /// InitializeComponent adds no columns to this list, so in details view it shows no rows
        /// until columns are added.
        /// </summary>
        private System.Windows.Forms.ListView listViewSimulationQuickDistributionIdentification;
 
        /// <summary>
        /// The comparison list allows one selection and keeps it highlighted after focus moves,
        /// e.g. to the simulate button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Simulation));
            this.buttonSimulationQuickFitDistribution = new System.Windows.Forms.Button();
            this.buttonSimulationQuickCommit = new System.Windows.Forms.Button();
            this.labelSimulationQuickDeploymentModelIDValue = new System.Windows.Forms.Label();
            this.labelSimulationQuickDeploymentLabelID = new System.Windows.Forms.Label();
            this.listViewSimulationQuickComparisonResults = new System.Windows.Forms.ListView();
            this.columnHeaderSimResultsModelID = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderKSStatistics = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderKSPvalue = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderADStatistics = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderADPValue = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderMeanforSimulatedData = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderVarianceSimulatedData = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.buttonSimulationQuickSimulateUsingSelectedDistribution = new System.Windows.Forms.Button();
            this.listViewSimulationQuickDistributionIdentification = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // buttonSimulationQuickFitDistribution
            // 
            resources.ApplyResources(this.buttonSimulationQuickFitDistribution, "buttonSimulationQuickFitDistribution");
            this.buttonSimulationQuickFitDistribution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonSimulationQuickFitDistribution.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonSimulationQuickFitDistribution.Name = "buttonSimulationQuickFitDistribution";
            this.buttonSimulationQuickFitDistribution.UseVisualStyleBackColor = false;
            // 
            // buttonSimulationQuickCommit
            // 
            resources.ApplyResources(this.buttonSimulationQuickCommit, "buttonSimulationQuickCommit");
            this.buttonSimulationQuickCommit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonSimulationQuickCommit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonSimulationQuickCommit.Name = "buttonSimulationQuickCommit";
            this.buttonSimulationQuickCommit.UseVisualStyleBackColor = false;
            // 
            // labelSimulationQuickDeploymentModelIDValue
            // 
            resources.ApplyResources(this.labelSimulationQuickDeploymentModelIDValue, "labelSimulationQuickDeploymentModelIDValue");
            this.labelSimulationQuickDeploymentModelIDValue.ForeColor = System.Drawing.Color.Red;
            this.labelSimulationQuickDeploymentModelIDValue.Name = "labelSimulationQuickDeploymentModelIDValue";
            // 
            // labelSimulationQuickDeploymentLabelID
            // 
            resources.ApplyResources(this.labelSimulationQuickDeploymentLabelID, "labelSimulationQuickDeploymentLabelID");
            this.labelSimulationQuickDeploymentLabelID.Name = "labelSimulationQuickDeploymentLabelID";
            // 
            // listViewSimulationQuickComparisonResults
            // 
            resources.ApplyResources(this.listViewSimulationQuickComparisonResults, "listViewSimulationQuickComparisonResults");
            this.listViewSimulationQuickComparisonResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSimResultsModelID,
            this.columnHeaderKSStatistics,
            this.columnHeaderKSPvalue,
            this.columnHeaderADStatistics,
            this.columnHeaderADPValue,
            this.columnHeaderMeanforSimulatedData,
            this.columnHeaderVarianceSimulatedData});
            this.listViewSimulationQuickComparisonResults.FullRowSelect = true;
            this.listViewSimulationQuickComparisonResults.HideSelection = false;
            this.listViewSimulationQuickComparisonResults.MultiSelect = false;
            this.listViewSimulationQuickComparisonResults.Name = "listViewSimulationQuickComparisonResults";
            this.listViewSimulationQuickComparisonResults.UseCompatibleStateImageBehavior = false;
            this.listViewSimulationQuickComparisonResults.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderSimResultsModelID
            // 
            resources.ApplyResources(this.columnHeaderSimResultsModelID, "columnHeaderSimResultsModelID");
            // 
            // columnHeaderKSStatistics
            // 
            resources.ApplyResources(this.columnHeaderKSStatistics, "columnHeaderKSStatistics");
            // 
            // columnHeaderKSPvalue
            // 
            resources.ApplyResources(this.columnHeaderKSPvalue, "columnHeaderKSPvalue");
            // 
            // columnHeaderADStatistics
            // 
            resources.ApplyResources(this.columnHeaderADStatistics, "columnHeaderADStatistics");
            // 
            // columnHeaderADPValue
            // 
            resources.ApplyResources(this.columnHeaderADPValue, "columnHeaderADPValue");
            // 
            // columnHeaderMeanforSimulatedData
            // 
            resources.ApplyResources(this.columnHeaderMeanforSimulatedData, "columnHeaderMeanforSimulatedData");
            // 
            // columnHeaderVarianceSimulatedData
            // 
            resources.ApplyResources(this.columnHeaderVarianceSimulatedData, "columnHeaderVarianceSimulatedData");
            // 
            // buttonSimulationQuickSimulateUsingSelectedDistribution
            // 
            resources.ApplyResources(this.buttonSimulationQuickSimulateUsingSelectedDistribution, "buttonSimulationQuickSimulateUsingSelectedDistribution");
            this.buttonSimulationQuickSimulateUsingSelectedDistribution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonSimulationQuickSimulateUsingSelectedDistribution.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonSimulationQuickSimulateUsingSelectedDistribution.Name = "buttonSimulationQuickSimulateUsingSelectedDistribution";
            this.buttonSimulationQuickSimulateUsingSelectedDistribution.UseVisualStyleBackColor = false;
            // 
            // listViewSimulationQuickDistributionIdentification
            // 
            resources.ApplyResources(this.listViewSimulationQuickDistributionIdentification, "listViewSimulationQuickDistributionIdentification");
            this.listViewSimulationQuickDistributionIdentification.Name = "listViewSimulationQuickDistributionIdentification";
            this.listViewSimulationQuickDistributionIdentification.UseCompatibleStateImageBehavior = false;
            this.listViewSimulationQuickDistributionIdentification.View = System.Windows.Forms.View.Details;
            // 
            // Simulation
            // 
            this.Controls.Add(this.buttonSimulationQuickFitDistribution);
            this.Controls.Add(this.buttonSimulationQuickCommit);
            this.Controls.Add(this.labelSimulationQuickDeploymentModelIDValue);
            this.Controls.Add(this.labelSimulationQuickDeploymentLabelID);
            this.Controls.Add(this.listViewSimulationQuickComparisonResults);
            this.Controls.Add(this.buttonSimulationQuickSimulateUsingSelectedDistribution);
            this.Controls.Add(this.listViewSimulationQuickDistributionIdentification);
            this.Name = "Simulation";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        public Simulation() : base()
        {
            // Every control field, including the seven column headers, is null until this call
            // returns.
            InitializeComponent();
        }

    }
}
