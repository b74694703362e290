namespace AlreRen.DataMinerRecipe.View
{
    using System.Runtime.InteropServices;

    partial class MissingDataDefinition
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MissingDataDefinition));
            this.buttonXPCancel = new System.Windows.Forms.Button();
            this.buttonXPOK = new System.Windows.Forms.Button();
            this.checkBoxNonnumericdata = new System.Windows.Forms.CheckBox();
            this.checkBoxWhiteSpaceAsMD = new System.Windows.Forms.CheckBox();
            this.textBoxAdditionalMissingData = new System.Windows.Forms.TextBox();
            this.labelAdditinalMissingValues = new System.Windows.Forms.Label();
            this.groupBoxAction = new System.Windows.Forms.GroupBox();
            this.groupBoxCategorical = new System.Windows.Forms.GroupBox();
            this.radioButtonCategoricalRecodeToMostFrequentCategory = new System.Windows.Forms.RadioButton();
            this.radioButtonCategoricalDeleteMD = new System.Windows.Forms.RadioButton();
            this.groupBoxContinuous = new System.Windows.Forms.GroupBox();
            this.radioButtonContinuousDeleteMD = new System.Windows.Forms.RadioButton();
            this.radioButtonRecodeToMean = new System.Windows.Forms.RadioButton();
            this.checkBoxAutomaticImputation = new System.Windows.Forms.CheckBox();
            this.checkBoxCopyFormatting = new System.Windows.Forms.CheckBox();
            this.groupBoxAction.SuspendLayout();
            this.groupBoxCategorical.SuspendLayout();
            this.groupBoxContinuous.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonXPCancel
            // 
            this.buttonXPCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonXPCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonXPCancel, "buttonXPCancel");
            this.buttonXPCancel.Name = "buttonXPCancel";
            this.buttonXPCancel.UseVisualStyleBackColor = false;
            // 
            // buttonXPOK
            // 
            this.buttonXPOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonXPOK.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonXPOK, "buttonXPOK");
            this.buttonXPOK.Name = "buttonXPOK";
            this.buttonXPOK.UseVisualStyleBackColor = false;
            this.buttonXPOK.Click += new System.EventHandler(this.buttonXPOK_Click);
            // 
            // checkBoxNonnumericdata
            // 
            resources.ApplyResources(this.checkBoxNonnumericdata, "checkBoxNonnumericdata");
            this.checkBoxNonnumericdata.Name = "checkBoxNonnumericdata";
            this.checkBoxNonnumericdata.UseVisualStyleBackColor = true;
            // 
            // checkBoxWhiteSpaceAsMD
            // 
            resources.ApplyResources(this.checkBoxWhiteSpaceAsMD, "checkBoxWhiteSpaceAsMD");
            this.checkBoxWhiteSpaceAsMD.Name = "checkBoxWhiteSpaceAsMD";
            this.checkBoxWhiteSpaceAsMD.UseVisualStyleBackColor = true;
            // 
            // textBoxAdditionalMissingData
            // 
            resources.ApplyResources(this.textBoxAdditionalMissingData, "textBoxAdditionalMissingData");
            this.textBoxAdditionalMissingData.Name = "textBoxAdditionalMissingData";
            // 
            // labelAdditinalMissingValues
            // 
            resources.ApplyResources(this.labelAdditinalMissingValues, "labelAdditinalMissingValues");
            this.labelAdditinalMissingValues.Name = "labelAdditinalMissingValues";
            // 
            // groupBoxAction
            // 
            this.groupBoxAction.Controls.Add(this.checkBoxCopyFormatting);
            this.groupBoxAction.Controls.Add(this.groupBoxCategorical);
            this.groupBoxAction.Controls.Add(this.groupBoxContinuous);
            this.groupBoxAction.Controls.Add(this.labelAdditinalMissingValues);
            this.groupBoxAction.Controls.Add(this.checkBoxWhiteSpaceAsMD);
            this.groupBoxAction.Controls.Add(this.textBoxAdditionalMissingData);
            this.groupBoxAction.Controls.Add(this.checkBoxNonnumericdata);
            resources.ApplyResources(this.groupBoxAction, "groupBoxAction");
            this.groupBoxAction.Name = "groupBoxAction";
            this.groupBoxAction.TabStop = false;
            // 
            // groupBoxCategorical
            // 
            this.groupBoxCategorical.Controls.Add(this.radioButtonCategoricalRecodeToMostFrequentCategory);
            this.groupBoxCategorical.Controls.Add(this.radioButtonCategoricalDeleteMD);
            resources.ApplyResources(this.groupBoxCategorical, "groupBoxCategorical");
            this.groupBoxCategorical.Name = "groupBoxCategorical";
            this.groupBoxCategorical.TabStop = false;
            // 
            // radioButtonCategoricalRecodeToMostFrequentCategory
            // 
            resources.ApplyResources(this.radioButtonCategoricalRecodeToMostFrequentCategory, "radioButtonCategoricalRecodeToMostFrequentCategory");
            this.radioButtonCategoricalRecodeToMostFrequentCategory.Checked = true;
            this.radioButtonCategoricalRecodeToMostFrequentCategory.Name = "radioButtonCategoricalRecodeToMostFrequentCategory";
            this.radioButtonCategoricalRecodeToMostFrequentCategory.TabStop = true;
            this.radioButtonCategoricalRecodeToMostFrequentCategory.UseVisualStyleBackColor = true;
            // 
            // radioButtonCategoricalDeleteMD
            // 
            resources.ApplyResources(this.radioButtonCategoricalDeleteMD, "radioButtonCategoricalDeleteMD");
            this.radioButtonCategoricalDeleteMD.Name = "radioButtonCategoricalDeleteMD";
            this.radioButtonCategoricalDeleteMD.TabStop = true;
            this.radioButtonCategoricalDeleteMD.UseVisualStyleBackColor = true;
            // 
            // groupBoxContinuous
            // 
            this.groupBoxContinuous.Controls.Add(this.radioButtonContinuousDeleteMD);
            this.groupBoxContinuous.Controls.Add(this.radioButtonRecodeToMean);
            resources.ApplyResources(this.groupBoxContinuous, "groupBoxContinuous");
            this.groupBoxContinuous.Name = "groupBoxContinuous";
            this.groupBoxContinuous.TabStop = false;
            // 
            // radioButtonContinuousDeleteMD
            // 
            resources.ApplyResources(this.radioButtonContinuousDeleteMD, "radioButtonContinuousDeleteMD");
            this.radioButtonContinuousDeleteMD.Name = "radioButtonContinuousDeleteMD";
            this.radioButtonContinuousDeleteMD.UseVisualStyleBackColor = true;
            // 
            // radioButtonRecodeToMean
            // 
            resources.ApplyResources(this.radioButtonRecodeToMean, "radioButtonRecodeToMean");
            this.radioButtonRecodeToMean.Checked = true;
            this.radioButtonRecodeToMean.Name = "radioButtonRecodeToMean";
            this.radioButtonRecodeToMean.TabStop = true;
            this.radioButtonRecodeToMean.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutomaticImputation
            // 
            resources.ApplyResources(this.checkBoxAutomaticImputation, "checkBoxAutomaticImputation");
            this.checkBoxAutomaticImputation.Name = "checkBoxAutomaticImputation";
            this.checkBoxAutomaticImputation.UseVisualStyleBackColor = true;
            this.checkBoxAutomaticImputation.CheckedChanged += new System.EventHandler(this.checkBoxAutomaticImputation_CheckedChanged);
            // 
            // checkBoxCopyFormatting
            // 
            resources.ApplyResources(this.checkBoxCopyFormatting, "checkBoxCopyFormatting");
            this.checkBoxCopyFormatting.Name = "checkBoxCopyFormatting";
            this.checkBoxCopyFormatting.UseVisualStyleBackColor = true;
            // 
            // MissingDataDefinition
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxAutomaticImputation);
            this.Controls.Add(this.groupBoxAction);
            this.Controls.Add(this.buttonXPCancel);
            this.Controls.Add(this.buttonXPOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MissingDataDefinition";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBoxAction.ResumeLayout(false);
            this.groupBoxAction.PerformLayout();
            this.groupBoxCategorical.ResumeLayout(false);
            this.groupBoxCategorical.PerformLayout();
            this.groupBoxContinuous.ResumeLayout(false);
            this.groupBoxContinuous.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button buttonXPCancel;
        private System.Windows.Forms.Button buttonXPOK;
        private System.Windows.Forms.CheckBox checkBoxNonnumericdata;
        private System.Windows.Forms.CheckBox checkBoxWhiteSpaceAsMD;
        private System.Windows.Forms.TextBox textBoxAdditionalMissingData;
        private System.Windows.Forms.Label labelAdditinalMissingValues;
        private System.Windows.Forms.GroupBox groupBoxAction;
        private System.Windows.Forms.GroupBox groupBoxContinuous;
        private System.Windows.Forms.GroupBox groupBoxCategorical;
        private System.Windows.Forms.CheckBox checkBoxAutomaticImputation;
        private System.Windows.Forms.RadioButton radioButtonCategoricalRecodeToMostFrequentCategory;
        private System.Windows.Forms.RadioButton radioButtonCategoricalDeleteMD;
        private System.Windows.Forms.RadioButton radioButtonContinuousDeleteMD;
        private System.Windows.Forms.RadioButton radioButtonRecodeToMean;
        private System.Windows.Forms.CheckBox checkBoxCopyFormatting;
    }
}
