using System.ComponentModel;
using System.Windows.Forms;
using AlreRen.Properties;
namespace AlreRen.DataMinerRecipe.View
{
    public partial class DataDefinitionAdvance1
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataDefinitionAdvance1));
            this.checkBoxUseSampleData = new System.Windows.Forms.CheckBox();
            this.radioButtonSimpleRandomSampling = new System.Windows.Forms.RadioButton();
            this.checkBoxMissingDataDefinition = new System.Windows.Forms.CheckBox();
            this.checkBoxRemoveOutlier = new System.Windows.Forms.CheckBox();
            this.checkBoxValidDataRange = new System.Windows.Forms.CheckBox();
            this.checkBoxRemoveDuplicateRecords = new System.Windows.Forms.CheckBox();
            this.buttonXPOutlierRemoval = new System.Windows.Forms.Button();
            this.buttonXPValidDataRange = new System.Windows.Forms.Button();
            this.buttonXPDataCleaningAdvance1DuplicateRecordsRemoval = new System.Windows.Forms.Button();
            this.buttonMissingDataDefinition = new System.Windows.Forms.Button();
            this.groupBoxDataDefinitionSamplingType = new System.Windows.Forms.GroupBox();
            this.radioButtonDataDefinitionSamplingSystematicSampling = new System.Windows.Forms.RadioButton();
            this.buttonXPDataDefinitionSamplingOptions = new System.Windows.Forms.Button();
            this.radioButtonDataDefintionSamplingStratifiedSampling = new System.Windows.Forms.RadioButton();
            this.groupBoxDataDefinitionSamplingType.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxUseSampleData
            // 
            resources.ApplyResources(this.checkBoxUseSampleData, "checkBoxUseSampleData");
            this.checkBoxUseSampleData.Name = "checkBoxUseSampleData";
            this.checkBoxUseSampleData.UseVisualStyleBackColor = true;
            this.checkBoxUseSampleData.CheckedChanged += new System.EventHandler(this.checkBoxUseSampleData_CheckedChanged);
            // 
            // radioButtonSimpleRandomSampling
            // 
            resources.ApplyResources(this.radioButtonSimpleRandomSampling, "radioButtonSimpleRandomSampling");
            this.radioButtonSimpleRandomSampling.Name = "radioButtonSimpleRandomSampling";
            this.radioButtonSimpleRandomSampling.Click += new System.EventHandler(this.radioButtonSimpleRandomSampling_Click);
            // 
            // checkBoxMissingDataDefinition
            // 
            resources.ApplyResources(this.checkBoxMissingDataDefinition, "checkBoxMissingDataDefinition");
            this.checkBoxMissingDataDefinition.Name = "checkBoxMissingDataDefinition";
            this.checkBoxMissingDataDefinition.UseVisualStyleBackColor = true;
            this.checkBoxMissingDataDefinition.CheckedChanged += new System.EventHandler(this.checkBoxMissingDataDefinition_CheckedChanged);
            // 
            // checkBoxRemoveOutlier
            // 
            resources.ApplyResources(this.checkBoxRemoveOutlier, "checkBoxRemoveOutlier");
            this.checkBoxRemoveOutlier.Name = "checkBoxRemoveOutlier";
            this.checkBoxRemoveOutlier.UseVisualStyleBackColor = true;
            this.checkBoxRemoveOutlier.CheckedChanged += new System.EventHandler(this.checkBoxRemoveOutlier_CheckedChanged);
            // 
            // checkBoxValidDataRange
            // 
            resources.ApplyResources(this.checkBoxValidDataRange, "checkBoxValidDataRange");
            this.checkBoxValidDataRange.Name = "checkBoxValidDataRange";
            this.checkBoxValidDataRange.UseVisualStyleBackColor = true;
            this.checkBoxValidDataRange.CheckedChanged += new System.EventHandler(this.checkBoxValidDataRange_CheckedChanged);
            // 
            // checkBoxRemoveDuplicateRecords
            // 
            resources.ApplyResources(this.checkBoxRemoveDuplicateRecords, "checkBoxRemoveDuplicateRecords");
            this.checkBoxRemoveDuplicateRecords.Name = "checkBoxRemoveDuplicateRecords";
            this.checkBoxRemoveDuplicateRecords.UseVisualStyleBackColor = true;
            this.checkBoxRemoveDuplicateRecords.CheckedChanged += new System.EventHandler(this.checkBoxRemoveDuplicateRecords_CheckedChanged);
            // 
            // buttonXPOutlierRemoval
            // 
            this.buttonXPOutlierRemoval.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonXPOutlierRemoval.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonXPOutlierRemoval, "buttonXPOutlierRemoval");
            this.buttonXPOutlierRemoval.Name = "buttonXPOutlierRemoval";
            this.buttonXPOutlierRemoval.UseVisualStyleBackColor = false;
            this.buttonXPOutlierRemoval.Click += new System.EventHandler(this.buttonXPOutlierRemoval_Click);
            // 
            // buttonXPValidDataRange
            // 
            this.buttonXPValidDataRange.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonXPValidDataRange.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonXPValidDataRange, "buttonXPValidDataRange");
            this.buttonXPValidDataRange.Name = "buttonXPValidDataRange";
            this.buttonXPValidDataRange.UseVisualStyleBackColor = false;
            this.buttonXPValidDataRange.Click += new System.EventHandler(this.buttonXPValidDataRange_Click);
            // 
            // buttonXPDataCleaningAdvance1DuplicateRecordsRemoval
            // 
            this.buttonXPDataCleaningAdvance1DuplicateRecordsRemoval.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonXPDataCleaningAdvance1DuplicateRecordsRemoval.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonXPDataCleaningAdvance1DuplicateRecordsRemoval, "buttonXPDataCleaningAdvance1DuplicateRecordsRemoval");
            this.buttonXPDataCleaningAdvance1DuplicateRecordsRemoval.Name = "buttonXPDataCleaningAdvance1DuplicateRecordsRemoval";
            this.buttonXPDataCleaningAdvance1DuplicateRecordsRemoval.UseVisualStyleBackColor = false;
            this.buttonXPDataCleaningAdvance1DuplicateRecordsRemoval.Click += new System.EventHandler(this.buttonXPDataCleaningAdvance1DuplicateRecordsRemoval_Click);
            // 
            // buttonMissingDataDefinition
            // 
            this.buttonMissingDataDefinition.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonMissingDataDefinition.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonMissingDataDefinition, "buttonMissingDataDefinition");
            this.buttonMissingDataDefinition.Name = "buttonMissingDataDefinition";
            this.buttonMissingDataDefinition.UseVisualStyleBackColor = false;
            this.buttonMissingDataDefinition.Click += new System.EventHandler(this.buttonMissingDataDefinition_Click);
            // 
            // groupBoxDataDefinitionSamplingType
            // 
            this.groupBoxDataDefinitionSamplingType.Controls.Add(this.radioButtonSimpleRandomSampling);
            this.groupBoxDataDefinitionSamplingType.Controls.Add(this.buttonXPDataDefinitionSamplingOptions);
            this.groupBoxDataDefinitionSamplingType.Controls.Add(this.radioButtonDataDefintionSamplingStratifiedSampling);
            this.groupBoxDataDefinitionSamplingType.Controls.Add(this.radioButtonDataDefinitionSamplingSystematicSampling);
            resources.ApplyResources(this.groupBoxDataDefinitionSamplingType, "groupBoxDataDefinitionSamplingType");
            this.groupBoxDataDefinitionSamplingType.Name = "groupBoxDataDefinitionSamplingType";
            this.groupBoxDataDefinitionSamplingType.TabStop = false;
            // 
            // radioButtonDataDefinitionSamplingSystematicSampling
            // 
            this.radioButtonDataDefinitionSamplingSystematicSampling.Checked = true;
            resources.ApplyResources(this.radioButtonDataDefinitionSamplingSystematicSampling, "radioButtonDataDefinitionSamplingSystematicSampling");
            this.radioButtonDataDefinitionSamplingSystematicSampling.Name = "radioButtonDataDefinitionSamplingSystematicSampling";
            this.radioButtonDataDefinitionSamplingSystematicSampling.TabStop = true;
            this.radioButtonDataDefinitionSamplingSystematicSampling.Click += new System.EventHandler(this.radioButtonDataDefinitionSamplingSystematicSampling_Click);
            // 
            // buttonXPDataDefinitionSamplingOptions
            // 
            this.buttonXPDataDefinitionSamplingOptions.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonXPDataDefinitionSamplingOptions.BackgroundImage = global::AlreRen.Properties.Resources.MoreOption;
            resources.ApplyResources(this.buttonXPDataDefinitionSamplingOptions, "buttonXPDataDefinitionSamplingOptions");
            this.buttonXPDataDefinitionSamplingOptions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonXPDataDefinitionSamplingOptions.Name = "buttonXPDataDefinitionSamplingOptions";
            this.buttonXPDataDefinitionSamplingOptions.UseVisualStyleBackColor = false;
            this.buttonXPDataDefinitionSamplingOptions.Click += new System.EventHandler(this.buttonXPDataDefinitionSamplingOptions_Click);
            // 
            // radioButtonDataDefintionSamplingStratifiedSampling
            // 
            resources.ApplyResources(this.radioButtonDataDefintionSamplingStratifiedSampling, "radioButtonDataDefintionSamplingStratifiedSampling");
            this.radioButtonDataDefintionSamplingStratifiedSampling.Name = "radioButtonDataDefintionSamplingStratifiedSampling";
            this.radioButtonDataDefintionSamplingStratifiedSampling.Click += new System.EventHandler(this.radioButtonDataDefintionSamplingStratifiedSampling_Click);
            // 
            // DataDefinitionAdvance1
            // 
            this.Controls.Add(this.checkBoxUseSampleData);
            this.Controls.Add(this.checkBoxMissingDataDefinition);
            this.Controls.Add(this.checkBoxRemoveOutlier);
            this.Controls.Add(this.checkBoxValidDataRange);
            this.Controls.Add(this.checkBoxRemoveDuplicateRecords);
            this.Controls.Add(this.buttonXPOutlierRemoval);
            this.Controls.Add(this.buttonXPValidDataRange);
            this.Controls.Add(this.buttonXPDataCleaningAdvance1DuplicateRecordsRemoval);
            this.Controls.Add(this.buttonMissingDataDefinition);
            this.Controls.Add(this.groupBoxDataDefinitionSamplingType);
            this.Name = "DataDefinitionAdvance1";
            resources.ApplyResources(this, "$this");
            this.groupBoxDataDefinitionSamplingType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal CheckBox checkBoxUseSampleData;
        private RadioButton radioButtonSimpleRandomSampling;
        internal CheckBox checkBoxMissingDataDefinition;
        internal CheckBox checkBoxRemoveOutlier;
        internal CheckBox checkBoxValidDataRange;
        internal CheckBox checkBoxRemoveDuplicateRecords;
        private Button buttonXPOutlierRemoval;
        private Button buttonXPValidDataRange;
        private Button buttonXPDataCleaningAdvance1DuplicateRecordsRemoval;
        private Button buttonMissingDataDefinition;
        private GroupBox groupBoxDataDefinitionSamplingType;
        private RadioButton radioButtonDataDefinitionSamplingSystematicSampling;
        private Button buttonXPDataDefinitionSamplingOptions;
        private RadioButton radioButtonDataDefintionSamplingStratifiedSampling;
    }
}
