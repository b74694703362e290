namespace AlreRen.DataMinerRecipe.View
{
    partial class StepOptionTab
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepOptionTab));
            this.labelStepOptionsTimeStamp = new System.Windows.Forms.Label();
            this.labelStepOptionsDateStamp = new System.Windows.Forms.Label();
            this.richTextBoxStepAnnotations = new System.Windows.Forms.RichTextBox();
            this.labelStepsOptionTimeStamp = new System.Windows.Forms.Label();
            this.groupBoxModelBuildOptionsModelSelectionCriterion = new System.Windows.Forms.GroupBox();
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionPercentError = new System.Windows.Forms.NumericUpDown();
            this.checkBoxModelBuildingOptionsModelSelectionCriterionPercentError = new System.Windows.Forms.CheckBox();
            this.numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2 = new System.Windows.Forms.NumericUpDown();
            this.checkBoxModelBuildingOptionsModelSelectionCriteriontTestP2 = new System.Windows.Forms.CheckBox();
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1 = new System.Windows.Forms.NumericUpDown();
            this.checkBoxModelBuildingOptionsModelSelectionCriterionADStatminP1 = new System.Windows.Forms.CheckBox();
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionminR = new System.Windows.Forms.NumericUpDown();
            this.checkBoxModelBuildingOptionsModelSelectionCriterionminR = new System.Windows.Forms.CheckBox();
            this.labelStepAnnotation = new System.Windows.Forms.Label();
            this.labelStepsDateTimeStamp = new System.Windows.Forms.Label();
            this.groupBoxModelBuildOptionsModelSelectionCriterion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModelBuildingOptionsModelSelectionCriterionPercentError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModelBuildingOptionsModelSelectionCriterionminR)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStepOptionsTimeStamp
            // 
            resources.ApplyResources(this.labelStepOptionsTimeStamp, "labelStepOptionsTimeStamp");
            this.labelStepOptionsTimeStamp.Name = "labelStepOptionsTimeStamp";
            // 
            // labelStepOptionsDateStamp
            // 
            resources.ApplyResources(this.labelStepOptionsDateStamp, "labelStepOptionsDateStamp");
            this.labelStepOptionsDateStamp.Name = "labelStepOptionsDateStamp";
            // 
            // richTextBoxStepAnnotations
            // 
            resources.ApplyResources(this.richTextBoxStepAnnotations, "richTextBoxStepAnnotations");
            this.richTextBoxStepAnnotations.AutoWordSelection = true;
            this.richTextBoxStepAnnotations.Name = "richTextBoxStepAnnotations";
            // 
            // labelStepsOptionTimeStamp
            // 
            this.labelStepsOptionTimeStamp.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labelStepsOptionTimeStamp, "labelStepsOptionTimeStamp");
            this.labelStepsOptionTimeStamp.Name = "labelStepsOptionTimeStamp";
            // 
            // groupBoxModelBuildOptionsModelSelectionCriterion
            // 
            this.groupBoxModelBuildOptionsModelSelectionCriterion.Controls.Add(this.numericUpDownModelBuildingOptionsModelSelectionCriterionPercentError);
            this.groupBoxModelBuildOptionsModelSelectionCriterion.Controls.Add(this.checkBoxModelBuildingOptionsModelSelectionCriterionPercentError);
            this.groupBoxModelBuildOptionsModelSelectionCriterion.Controls.Add(this.numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2);
            this.groupBoxModelBuildOptionsModelSelectionCriterion.Controls.Add(this.checkBoxModelBuildingOptionsModelSelectionCriteriontTestP2);
            this.groupBoxModelBuildOptionsModelSelectionCriterion.Controls.Add(this.numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1);
            this.groupBoxModelBuildOptionsModelSelectionCriterion.Controls.Add(this.checkBoxModelBuildingOptionsModelSelectionCriterionADStatminP1);
            this.groupBoxModelBuildOptionsModelSelectionCriterion.Controls.Add(this.numericUpDownModelBuildingOptionsModelSelectionCriterionminR);
            this.groupBoxModelBuildOptionsModelSelectionCriterion.Controls.Add(this.checkBoxModelBuildingOptionsModelSelectionCriterionminR);
            resources.ApplyResources(this.groupBoxModelBuildOptionsModelSelectionCriterion, "groupBoxModelBuildOptionsModelSelectionCriterion");
            this.groupBoxModelBuildOptionsModelSelectionCriterion.Name = "groupBoxModelBuildOptionsModelSelectionCriterion";
            this.groupBoxModelBuildOptionsModelSelectionCriterion.TabStop = false;
            // 
            // numericUpDownModelBuildingOptionsModelSelectionCriterionPercentError
            // 
            resources.ApplyResources(this.numericUpDownModelBuildingOptionsModelSelectionCriterionPercentError, "numericUpDownModelBuildingOptionsModelSelectionCriterionPercentError");
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionPercentError.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionPercentError.Name = "numericUpDownModelBuildingOptionsModelSelectionCriterionPercentError";
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionPercentError.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // checkBoxModelBuildingOptionsModelSelectionCriterionPercentError
            // 
            resources.ApplyResources(this.checkBoxModelBuildingOptionsModelSelectionCriterionPercentError, "checkBoxModelBuildingOptionsModelSelectionCriterionPercentError");
            this.checkBoxModelBuildingOptionsModelSelectionCriterionPercentError.Name = "checkBoxModelBuildingOptionsModelSelectionCriterionPercentError";
            // 
            // numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2
            // 
            this.numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2.DecimalPlaces = 2;
            this.numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2, "numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2");
            this.numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2.Name = "numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2";
            this.numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // checkBoxModelBuildingOptionsModelSelectionCriteriontTestP2
            // 
            resources.ApplyResources(this.checkBoxModelBuildingOptionsModelSelectionCriteriontTestP2, "checkBoxModelBuildingOptionsModelSelectionCriteriontTestP2");
            this.checkBoxModelBuildingOptionsModelSelectionCriteriontTestP2.Name = "checkBoxModelBuildingOptionsModelSelectionCriteriontTestP2";
            // 
            // numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1
            // 
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1.DecimalPlaces = 2;
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1, "numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1");
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1.Name = "numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1";
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // checkBoxModelBuildingOptionsModelSelectionCriterionADStatminP1
            // 
            resources.ApplyResources(this.checkBoxModelBuildingOptionsModelSelectionCriterionADStatminP1, "checkBoxModelBuildingOptionsModelSelectionCriterionADStatminP1");
            this.checkBoxModelBuildingOptionsModelSelectionCriterionADStatminP1.Name = "checkBoxModelBuildingOptionsModelSelectionCriterionADStatminP1";
            // 
            // numericUpDownModelBuildingOptionsModelSelectionCriterionminR
            // 
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionminR.DecimalPlaces = 2;
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionminR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDownModelBuildingOptionsModelSelectionCriterionminR, "numericUpDownModelBuildingOptionsModelSelectionCriterionminR");
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionminR.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionminR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionminR.Name = "numericUpDownModelBuildingOptionsModelSelectionCriterionminR";
            this.numericUpDownModelBuildingOptionsModelSelectionCriterionminR.Value = new decimal(new int[] {
            7,
            0,
            0,
            65536});
            // 
            // checkBoxModelBuildingOptionsModelSelectionCriterionminR
            // 
            resources.ApplyResources(this.checkBoxModelBuildingOptionsModelSelectionCriterionminR, "checkBoxModelBuildingOptionsModelSelectionCriterionminR");
            this.checkBoxModelBuildingOptionsModelSelectionCriterionminR.Name = "checkBoxModelBuildingOptionsModelSelectionCriterionminR";
            // 
            // labelStepAnnotation
            // 
            resources.ApplyResources(this.labelStepAnnotation, "labelStepAnnotation");
            this.labelStepAnnotation.Name = "labelStepAnnotation";
            // 
            // labelStepsDateTimeStamp
            // 
            this.labelStepsDateTimeStamp.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labelStepsDateTimeStamp, "labelStepsDateTimeStamp");
            this.labelStepsDateTimeStamp.Name = "labelStepsDateTimeStamp";
            // 
            // StepOptionTab
            // 
            this.Controls.Add(this.labelStepOptionsTimeStamp);
            this.Controls.Add(this.labelStepOptionsDateStamp);
            this.Controls.Add(this.richTextBoxStepAnnotations);
            this.Controls.Add(this.labelStepsOptionTimeStamp);
            this.Controls.Add(this.groupBoxModelBuildOptionsModelSelectionCriterion);
            this.Controls.Add(this.labelStepAnnotation);
            this.Controls.Add(this.labelStepsDateTimeStamp);
            this.Name = "StepOptionTab";
            resources.ApplyResources(this, "$this");
            this.groupBoxModelBuildOptionsModelSelectionCriterion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModelBuildingOptionsModelSelectionCriterionPercentError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModelBuildingOptionsModelSelectionCriterionminR)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label labelStepOptionsTimeStamp;
        private System.Windows.Forms.Label labelStepOptionsDateStamp;
        private System.Windows.Forms.RichTextBox richTextBoxStepAnnotations;
        private System.Windows.Forms.Label labelStepsOptionTimeStamp;
        private System.Windows.Forms.GroupBox groupBoxModelBuildOptionsModelSelectionCriterion;
        private System.Windows.Forms.NumericUpDown numericUpDownModelBuildingOptionsModelSelectionCriterionPercentError;
        private System.Windows.Forms.CheckBox checkBoxModelBuildingOptionsModelSelectionCriterionPercentError;
        private System.Windows.Forms.NumericUpDown numericUpDownModelBuildingOptionsModelSelectionCriteriontTestP2;
        private System.Windows.Forms.CheckBox checkBoxModelBuildingOptionsModelSelectionCriteriontTestP2;
        private System.Windows.Forms.NumericUpDown numericUpDownModelBuildingOptionsModelSelectionCriterionADStatminP1;
        private System.Windows.Forms.CheckBox checkBoxModelBuildingOptionsModelSelectionCriterionADStatminP1;
        private System.Windows.Forms.NumericUpDown numericUpDownModelBuildingOptionsModelSelectionCriterionminR;
        private System.Windows.Forms.CheckBox checkBoxModelBuildingOptionsModelSelectionCriterionminR;
        private System.Windows.Forms.Label labelStepAnnotation;
        private System.Windows.Forms.Label labelStepsDateTimeStamp;
    }
}
