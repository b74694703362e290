/*
 * Global options tab for automatic sampling size, a case-variable multiplier, the data-file size
 * to include in the workbook, a default-sampling flag and a C code flag. Each control's Tag holds
 * its default, and its Value or Checked holds the current setting. GetDefaultsFromStatOpts reads
 * all five through the add-in keyword calls, once per instance unless a reset is asked for.
 * SetDefaultsToStatOpts writes them back the same way. UpdateTabPage does the first read, the
 * reset button forces a fresh read, and the save button writes.
 */
using System;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View
{
    [System.Runtime.InteropServices.Guid("99542AC1-02F6-42F6-9DDB-C33052547DC1")]
    public class TabPageOptions : TabPage
    {
        internal NumericUpDown numericUpDownAutomaticSamplingSize;
        internal System.Windows.Forms.Label labelFileSizeOriginalData;
        internal System.Windows.Forms.Label labelMB;
        internal System.Windows.Forms.Label labelCaseVariableMultiplier;
        internal NumericUpDown numericUpDownCaseVariableMultiplier;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label labelFileSizeToIncludeInWK;
        internal NumericUpDown numericUpDownDataFileInWKSize;
        internal GroupBox groupBoxSampling;
        internal CheckBox checkBoxUseDefaultSampling;
        internal Label labelGlobalSettings;
        internal Button buttonResetDefaults;
        internal Button buttonSaveDefaults;
        internal System.Windows.Forms.CheckBox checkBoxGenerateCCode;

        /// <summary>
        /// True once a read or a save has run; after that a non-reset read returns at once.
        /// </summary>
        private bool m_bDefaultSet = false;

        private System.ComponentModel.IContainer components = null;

        public TabPageOptions()
        {
            // The Tags below must be set after the controls exist, as boxed int for the spin boxes
            // and bool for the check boxes, because the read and save methods unbox them with
            // exactly those types.
            InitializeComponent();
            // save the default in .Tag property
            numericUpDownAutomaticSamplingSize.Tag = 10;
            numericUpDownCaseVariableMultiplier.Tag = 200000;
            numericUpDownDataFileInWKSize.Tag = 20;
            checkBoxUseDefaultSampling.Tag = true;
            checkBoxGenerateCCode.Tag = false;
            AddMouseMoveEventsForControl();
        }


        /// <summary>
        /// Reads each setting with one keyword call under the same root node; a call that returns
        /// false leaves that control and its Tag unchanged. With bResetToDefault the control takes
        /// the returned default, otherwise the returned current value, and in both cases the Tag
        /// takes the default.
        /// </summary>
        public virtual void GetDefaultsFromStatOpts(bool bResetToDefault)
        {
            if (m_bDefaultSet && !bResetToDefault) return;
            string[] NodeKeys = new string[] {ApplicationResource.ID_STATISTICA_StatOpts_Node_DataMinerRecipe,
											             ApplicationResource.ID_STATISTICA_StatOpts_Node_AutomaticSamplingSize,
                                                         ApplicationResource.ID_STATISTICA_StatOpts_Node_UseDefaultSampling,
                                                         ApplicationResource.ID_STATISTICA_StatOpts_Node_CaseVariableMultiplier,
                                                         ApplicationResource.ID_STATISTICA_StatOpts_Node_DataFileInWKSize,
                                                         ApplicationResource.ID_STATISTICA_StatOpts_Node_GenerateCCode
                                             };
            // Slot layout for the add-in calls: slot 0 starts as 0 and slot 1 as the root node
            // key, slot 2 is the keyword node, slot 3 the default and slot 4 the current value;
            // slots 0 and 1 are not reset between settings, so whatever a call leaves there is
            // passed on to the next.
            object[] Values = new object[5];
            if (NodeKeys != null)
            {
                Values[0] = 0;
                Values[1] = NodeKeys[0];
                Values[2] = NodeKeys[1];
                Values[3] = (int)numericUpDownAutomaticSamplingSize.Tag;
                Values[4] = (int)numericUpDownAutomaticSamplingSize.Value;

                if (AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn.GetInitKeywordVariant(ref Values[0],
                    ref Values[1], ref Values[2], ref Values[3], ref Values[4]))
                {
                    // Example: if the call returns 10 in slot 3 and 25 in slot 4, a normal load
                    // shows 25 and a reset shows 10, and the Tag becomes 10 either way; a value
                    // outside 1 to 500 makes the NumericUpDown throw.
                    numericUpDownAutomaticSamplingSize.Value = (bResetToDefault ? (int)Values[3] : (int)Values[4]);
                    numericUpDownAutomaticSamplingSize.Tag = (int)Values[3];
                }


                Values[2] = NodeKeys[2];
                // Booleans travel as 1 and 0; on the way back only exactly 1 counts as checked.
                Values[3] = (bool)checkBoxUseDefaultSampling.Tag ? 1 : 0;
                Values[4] = (checkBoxUseDefaultSampling.Checked ? 1 : 0);
                if (AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn.GetInitKeywordVariant(ref Values[0],
                     ref Values[1], ref Values[2], ref Values[3], ref Values[4]))
                {
                    checkBoxUseDefaultSampling.Checked = (((bResetToDefault ? (int)Values[3] : (int)Values[4]) == 1) ? true : false);
                    checkBoxUseDefaultSampling.Tag = (((int)Values[3] == 1) ? true : false);
                }

                Values[2] = NodeKeys[3];
                Values[3] = (int)numericUpDownCaseVariableMultiplier.Tag;
                Values[4] = (int)numericUpDownCaseVariableMultiplier.Value;

                // Same pattern for the multiplier, whose spin box accepts 10000 up to
                // int.MaxValue.
                if (AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn.GetInitKeywordVariant(ref Values[0],
                    ref Values[1], ref Values[2], ref Values[3], ref Values[4]))
                {
                    numericUpDownCaseVariableMultiplier.Value = (bResetToDefault ? (int)Values[3] : (int)Values[4]);
                    numericUpDownCaseVariableMultiplier.Tag = (int)Values[3];
                }


                Values[2] = NodeKeys[4];
                Values[3] = (int)numericUpDownDataFileInWKSize.Tag;
                Values[4] = (int)numericUpDownDataFileInWKSize.Value;

                if (AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn.GetInitKeywordVariant(ref Values[0],
                    ref Values[1], ref Values[2], ref Values[3], ref Values[4]))
                {
                    numericUpDownDataFileInWKSize.Value = (bResetToDefault ? (int)Values[3] : (int)Values[4]);
                    numericUpDownDataFileInWKSize.Tag = (int)Values[3];
                }

                Values[2] = NodeKeys[5];
                Values[3] = (bool)checkBoxGenerateCCode.Tag ? 1 : 0;
                Values[4] = (checkBoxGenerateCCode.Checked ? 1 : 0);
                if (AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn.GetInitKeywordVariant(ref Values[0],
                     ref Values[1], ref Values[2], ref Values[3], ref Values[4]))
                {
                    checkBoxGenerateCCode.Checked = (((bResetToDefault ? (int)Values[3] : (int)Values[4]) == 1) ? true : false);
                    checkBoxGenerateCCode.Tag = (((int)Values[3] == 1) ? true : false);
                }
            }
            // Set even when every call failed, so a later non-reset read will not retry.
            m_bDefaultSet = true;
        }

        /// <summary>
        /// Writes the same five settings in the same slot layout and order, each with its Tag as
        /// default and its current control value; the boolean results are ignored.
        /// </summary>
        public virtual void SetDefaultsToStatOpts()
        {
            string[] NodeKeys = new string[] { ApplicationResource.ID_STATISTICA_StatOpts_Node_DataMinerRecipe,
											             ApplicationResource.ID_STATISTICA_StatOpts_Node_AutomaticSamplingSize,
                                                         ApplicationResource.ID_STATISTICA_StatOpts_Node_UseDefaultSampling,
                                                         ApplicationResource.ID_STATISTICA_StatOpts_Node_CaseVariableMultiplier,
                                                         ApplicationResource.ID_STATISTICA_StatOpts_Node_DataFileInWKSize,
                                                         ApplicationResource.ID_STATISTICA_StatOpts_Node_GenerateCCode
                                             };
            object[] Values = new object[5];
            if (NodeKeys != null)
            {
                Values[0] = 0;
                Values[1] = NodeKeys[0];
                Values[2] = NodeKeys[1];
                Values[3] = (int)numericUpDownAutomaticSamplingSize.Tag;
                Values[4] = (int)numericUpDownAutomaticSamplingSize.Value;

                if (AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn.PutInitKeywordVariant(ref Values[0],
                    ref Values[1], ref Values[2], ref Values[3], ref Values[4]))
                { }


                Values[2] = NodeKeys[2];
                Values[3] = (bool)checkBoxUseDefaultSampling.Tag ? 1 : 0;
                Values[4] = (checkBoxUseDefaultSampling.Checked ? 1 : 0);
                if (AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn.PutInitKeywordVariant(ref Values[0],
                     ref Values[1], ref Values[2], ref Values[3], ref Values[4]))
                { }

                Values[2] = NodeKeys[3];
                Values[3] = (int)numericUpDownCaseVariableMultiplier.Tag;
                Values[4] = (int)numericUpDownCaseVariableMultiplier.Value;
                if (AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn.PutInitKeywordVariant(ref Values[0],
                    ref Values[1], ref Values[2], ref Values[3], ref Values[4]))
                { }

                Values[2] = NodeKeys[4];
                Values[3] = (int)numericUpDownDataFileInWKSize.Tag;
                Values[4] = (int)numericUpDownDataFileInWKSize.Value;

                if (AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn.PutInitKeywordVariant(ref Values[0],
                    ref Values[1], ref Values[2], ref Values[3], ref Values[4]))
                { }

                Values[2] = NodeKeys[5];
                Values[3] = (bool)checkBoxGenerateCCode.Tag ? 1 : 0;
                Values[4] = checkBoxGenerateCCode.Checked ? 1 : 0;
                if (AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn.PutInitKeywordVariant(ref Values[0],
                     ref Values[1], ref Values[2], ref Values[3], ref Values[4]))
                { }
            }
            // Also marks defaults as set, so a later UpdateTabPage does not replace the just-saved
            // values with a read.
            m_bDefaultSet = true;
        }

        private void buttonResetDefaults_Click(object sender, EventArgs e)
        {
            // Forces a fresh read that applies the returned defaults, then calls the base update
            // directly, which skips this class's override and its extra non-reset read.
            GetDefaultsFromStatOpts(true);
            base.UpdateTabPage(e);
        }

        private void buttonSaveDefaults_Click(object sender, EventArgs e)
        {
            SetDefaultsToStatOpts();
        }

        public override void UpdateTabPage(EventArgs e)
        {
            // Non-reset read, which only does work the first time because of m_bDefaultSet.
            GetDefaultsFromStatOpts(false);
            base.UpdateTabPage(e);
        }

        /// <summary>
        /// Maps each listed control to its own tooltip text; anything else, including the other
        /// labels, falls back to the base class.
        /// </summary>
        protected override string GetTextToolTip(Control c)
        {
            if (c == numericUpDownAutomaticSamplingSize)
                return ToolTips.TabPageOptions_numericUpDownAutomaticSamplingSize;
            else if (c == numericUpDownCaseVariableMultiplier)
                return ToolTips.TabPageOptions_numericUpDownCaseVariableMultiplier;
            else if (c == numericUpDownDataFileInWKSize)
                return ToolTips.TabPageOptions_numericUpDownDataFileInWKSize;
            else if (c == checkBoxUseDefaultSampling)
                return ToolTips.TabPageOptions_checkBoxUseDefaultSampling;
            else if (c == buttonResetDefaults)
                return ToolTips.TabPageOptions_buttonResetDefaults;
            else if (c == buttonSaveDefaults)
                return ToolTips.TabPageOptions_buttonSaveDefaults;
            else if (c == checkBoxGenerateCCode)
                return ToolTips.TabPageOptions_checkBoxGenerateCCode;
            else if (c == labelFileSizeToIncludeInWK)
                return ToolTips.TabPageOptions_labelFileSizeToIncludeInWK;
            else
                return base.GetTextToolTip(c);
        }

        #region Local Properties
        /// <summary>
        /// Treats the page's Tag as the owning ApplicationView; a Tag of another type throws
        /// InvalidCastException and a null Tag gives null.
        /// </summary>
        ApplicationView AppView
        {
            get
            {
                return (ApplicationView)this.Tag;
            }
        }

        internal override ProjectProperties ProjectProperties
        {
            get
            {
                // Falls back to the application view's ProjectProperties only while the base value
                // is null and the view has one; otherwise returns the base value, possibly null.
                if (base.ProjectProperties == null)
                {
                    if (AppView != null && AppView.ProjectProperties != null)
                        return AppView.ProjectProperties;
                }
                return base.ProjectProperties;

            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the spin boxes allow 1 to 500 (default 10) for sampling size, 10000 to
        /// int.MaxValue in steps of 10 (default 200000) for the multiplier, and 10 to 10000
        /// (default 20) for the data-file size, matching the Tags set in the constructor. Within
        /// this setup only the two buttons get Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabPageOptions));
            this.numericUpDownAutomaticSamplingSize = new System.Windows.Forms.NumericUpDown();
            this.labelFileSizeOriginalData = new System.Windows.Forms.Label();
            this.labelMB = new System.Windows.Forms.Label();
            this.labelCaseVariableMultiplier = new System.Windows.Forms.Label();
            this.numericUpDownCaseVariableMultiplier = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.labelFileSizeToIncludeInWK = new System.Windows.Forms.Label();
            this.numericUpDownDataFileInWKSize = new System.Windows.Forms.NumericUpDown();
            this.groupBoxSampling = new System.Windows.Forms.GroupBox();
            this.checkBoxUseDefaultSampling = new System.Windows.Forms.CheckBox();
            this.labelGlobalSettings = new System.Windows.Forms.Label();
            this.buttonResetDefaults = new System.Windows.Forms.Button();
            this.buttonSaveDefaults = new System.Windows.Forms.Button();
            this.checkBoxGenerateCCode = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutomaticSamplingSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCaseVariableMultiplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataFileInWKSize)).BeginInit();
            this.groupBoxSampling.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownAutomaticSamplingSize
            // 
            resources.ApplyResources(this.numericUpDownAutomaticSamplingSize, "numericUpDownAutomaticSamplingSize");
            this.numericUpDownAutomaticSamplingSize.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownAutomaticSamplingSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAutomaticSamplingSize.Name = "numericUpDownAutomaticSamplingSize";
            this.numericUpDownAutomaticSamplingSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelFileSizeOriginalData
            // 
            resources.ApplyResources(this.labelFileSizeOriginalData, "labelFileSizeOriginalData");
            this.labelFileSizeOriginalData.Name = "labelFileSizeOriginalData";
            // 
            // labelMB
            // 
            resources.ApplyResources(this.labelMB, "labelMB");
            this.labelMB.Name = "labelMB";
            // 
            // labelCaseVariableMultiplier
            // 
            resources.ApplyResources(this.labelCaseVariableMultiplier, "labelCaseVariableMultiplier");
            this.labelCaseVariableMultiplier.Name = "labelCaseVariableMultiplier";
            // 
            // numericUpDownCaseVariableMultiplier
            // 
            this.numericUpDownCaseVariableMultiplier.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownCaseVariableMultiplier, "numericUpDownCaseVariableMultiplier");
            this.numericUpDownCaseVariableMultiplier.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownCaseVariableMultiplier.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownCaseVariableMultiplier.Name = "numericUpDownCaseVariableMultiplier";
            this.numericUpDownCaseVariableMultiplier.Value = new decimal(new int[] {
            200000,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelFileSizeToIncludeInWK
            // 
            resources.ApplyResources(this.labelFileSizeToIncludeInWK, "labelFileSizeToIncludeInWK");
            this.labelFileSizeToIncludeInWK.Name = "labelFileSizeToIncludeInWK";
            // 
            // numericUpDownDataFileInWKSize
            // 
            resources.ApplyResources(this.numericUpDownDataFileInWKSize, "numericUpDownDataFileInWKSize");
            this.numericUpDownDataFileInWKSize.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownDataFileInWKSize.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownDataFileInWKSize.Name = "numericUpDownDataFileInWKSize";
            this.numericUpDownDataFileInWKSize.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // groupBoxSampling
            // 
            this.groupBoxSampling.Controls.Add(this.labelFileSizeOriginalData);
            this.groupBoxSampling.Controls.Add(this.numericUpDownAutomaticSamplingSize);
            this.groupBoxSampling.Controls.Add(this.labelMB);
            this.groupBoxSampling.Controls.Add(this.numericUpDownCaseVariableMultiplier);
            this.groupBoxSampling.Controls.Add(this.labelCaseVariableMultiplier);
            resources.ApplyResources(this.groupBoxSampling, "groupBoxSampling");
            this.groupBoxSampling.Name = "groupBoxSampling";
            this.groupBoxSampling.TabStop = false;
            // 
            // checkBoxUseDefaultSampling
            // 
            resources.ApplyResources(this.checkBoxUseDefaultSampling, "checkBoxUseDefaultSampling");
            this.checkBoxUseDefaultSampling.Checked = true;
            this.checkBoxUseDefaultSampling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseDefaultSampling.Name = "checkBoxUseDefaultSampling";
            this.checkBoxUseDefaultSampling.UseVisualStyleBackColor = true;
            // 
            // labelGlobalSettings
            // 
            resources.ApplyResources(this.labelGlobalSettings, "labelGlobalSettings");
            this.labelGlobalSettings.Name = "labelGlobalSettings";
            // 
            // buttonResetDefaults
            // 
            resources.ApplyResources(this.buttonResetDefaults, "buttonResetDefaults");
            this.buttonResetDefaults.Name = "buttonResetDefaults";
            this.buttonResetDefaults.UseVisualStyleBackColor = true;
            this.buttonResetDefaults.Click += new System.EventHandler(this.buttonResetDefaults_Click);
            // 
            // buttonSaveDefaults
            // 
            this.buttonSaveDefaults.BackgroundImage = global::AlreRen.Properties.Resources.Save;
            resources.ApplyResources(this.buttonSaveDefaults, "buttonSaveDefaults");
            this.buttonSaveDefaults.Name = "buttonSaveDefaults";
            this.buttonSaveDefaults.UseVisualStyleBackColor = true;
            this.buttonSaveDefaults.Click += new System.EventHandler(this.buttonSaveDefaults_Click);
            // 
            // checkBoxGenerateCCode
            // 
            resources.ApplyResources(this.checkBoxGenerateCCode, "checkBoxGenerateCCode");
            this.checkBoxGenerateCCode.Name = "checkBoxGenerateCCode";
            this.checkBoxGenerateCCode.UseVisualStyleBackColor = true;
            // 
            // TabPageOptions
            // 
            this.Controls.Add(this.checkBoxGenerateCCode);
            this.Controls.Add(this.buttonSaveDefaults);
            this.Controls.Add(this.buttonResetDefaults);
            this.Controls.Add(this.labelGlobalSettings);
            this.Controls.Add(this.checkBoxUseDefaultSampling);
            this.Controls.Add(this.groupBoxSampling);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelFileSizeToIncludeInWK);
            this.Controls.Add(this.numericUpDownDataFileInWKSize);
            this.Name = "TabPageOptions";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutomaticSamplingSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCaseVariableMultiplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataFileInWKSize)).EndInit();
            this.groupBoxSampling.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
