/*
 * Shows a wizard tab where the user picks how redundant input variables are removed: no method,
 * the correlation coefficient, or Spearman rank correlation. The tab also holds a criterion value.
 * Each radio-button handler goes through CheckedChanged, which may ask to clear an already
 * validated step and puts the previous button back if the step stays validated. Outside
 * option-setting mode, SetAnalysisIdentifier then writes the choice into the step model's
 * AnalysisIdentifier. In option-setting mode the choice is only remembered, and RunAndValidate
 * later applies it through buttonApplyRedundancy_Click. UpdateTabPage restores the buttons and
 * criterion value from the model and disables Spearman when too many input variables are selected.
 */
using STATISTICA;
using System;
using System.Collections;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Interfaces;
using AlreRen.DataMinerRecipe.Model;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Class DataRedundancy is derived from StepTabBase class which is accessible to 
    /// classes to show the DataReductionTab. This covers methods related to 
    /// DataReduction options and its tab events in the Wizard   
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DataRedundancy : StepTabBase
    {
        private System.Windows.Forms.NumericUpDown numericUpDownDataRedundancyQuickCriterionValue;
        private System.Windows.Forms.GroupBox groupBoxMethod;
        /// <summary>
        /// The three method buttons share groupBoxMethod, so checking one unchecks the others, and
        /// each button that changes state raises its own CheckedChanged handler.
        /// </summary>
        internal System.Windows.Forms.RadioButton radioButtonCorrelationCoefficient;
        internal System.Windows.Forms.RadioButton radioButtonSpearmanRankCorrelation;
        internal System.Windows.Forms.RadioButton radioButtonNone;
        private System.Windows.Forms.Label labelCriterionValue;

        /// <summary>
        /// The decimal bit arrays use scale 2, so the criterion control ranges from 0.01 to 0.99 in
        /// steps of 0.01 and starts at 0.70. radioButtonNone is checked before its handler is
        /// attached, so construction does not run CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataRedundancy));
            this.numericUpDownDataRedundancyQuickCriterionValue = new System.Windows.Forms.NumericUpDown();
            this.labelCriterionValue = new System.Windows.Forms.Label();
            this.groupBoxMethod = new System.Windows.Forms.GroupBox();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.radioButtonSpearmanRankCorrelation = new System.Windows.Forms.RadioButton();
            this.radioButtonCorrelationCoefficient = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataRedundancyQuickCriterionValue)).BeginInit();
            this.groupBoxMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownDataRedundancyQuickCriterionValue
            // 
            this.numericUpDownDataRedundancyQuickCriterionValue.DecimalPlaces = 2;
            this.numericUpDownDataRedundancyQuickCriterionValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDownDataRedundancyQuickCriterionValue, "numericUpDownDataRedundancyQuickCriterionValue");
            this.numericUpDownDataRedundancyQuickCriterionValue.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            131072});
            this.numericUpDownDataRedundancyQuickCriterionValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownDataRedundancyQuickCriterionValue.Name = "numericUpDownDataRedundancyQuickCriterionValue";
            this.numericUpDownDataRedundancyQuickCriterionValue.Tag = "PLevelForHighlighting$$$p-value for highlighting results.";
            this.numericUpDownDataRedundancyQuickCriterionValue.Value = new decimal(new int[] {
            70,
            0,
            0,
            131072});
            // 
            // labelCriterionValue
            // 
            resources.ApplyResources(this.labelCriterionValue, "labelCriterionValue");
            this.labelCriterionValue.Name = "labelCriterionValue";
            // 
            // groupBoxMethod
            // 
            this.groupBoxMethod.Controls.Add(this.radioButtonNone);
            this.groupBoxMethod.Controls.Add(this.radioButtonSpearmanRankCorrelation);
            this.groupBoxMethod.Controls.Add(this.radioButtonCorrelationCoefficient);
            resources.ApplyResources(this.groupBoxMethod, "groupBoxMethod");
            this.groupBoxMethod.Name = "groupBoxMethod";
            this.groupBoxMethod.TabStop = false;
            // 
            // radioButtonNone
            // 
            this.radioButtonNone.Checked = true;
            resources.ApplyResources(this.radioButtonNone, "radioButtonNone");
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.TabStop = true;
            this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonNone_CheckedChanged);
            // 
            // radioButtonSpearmanRankCorrelation
            // 
            resources.ApplyResources(this.radioButtonSpearmanRankCorrelation, "radioButtonSpearmanRankCorrelation");
            this.radioButtonSpearmanRankCorrelation.Name = "radioButtonSpearmanRankCorrelation";
            this.radioButtonSpearmanRankCorrelation.CheckedChanged += new System.EventHandler(this.radioButtonSpearmanRankCorrelation_CheckedChanged);
            // 
            // radioButtonCorrelationCoefficient
            // 
            resources.ApplyResources(this.radioButtonCorrelationCoefficient, "radioButtonCorrelationCoefficient");
            this.radioButtonCorrelationCoefficient.Name = "radioButtonCorrelationCoefficient";
            this.radioButtonCorrelationCoefficient.CheckedChanged += new System.EventHandler(this.radioButtonCorrelationCoefficient_CheckedChanged);
            // 
            // DataRedundancy
            // 
            this.Controls.Add(this.groupBoxMethod);
            this.Controls.Add(this.numericUpDownDataRedundancyQuickCriterionValue);
            this.Controls.Add(this.labelCriterionValue);
            this.Name = "DataRedundancy";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataRedundancyQuickCriterionValue)).EndInit();
            this.groupBoxMethod.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Provides constructor and initiate the events to be fired upon 
        /// moving mouse to the radio buttons to show the tool tips
        /// </summary>
        public DataRedundancy()
        {
            // InitializeComponent runs first so the controls exist before
            // AddMouseMoveEventsForControl is called.
            InitializeComponent();
            AddMouseMoveEventsForControl();
        }

        /// <summary>
        /// <returns>adding the instance of class to the list</returns>    
        /// </summary>
        public override void ListOfAdvanceTabObjects(ref ArrayList advanceTabs)
        {
            // The list is passed by ref, so a list created here for a null argument reaches the
            // caller.
            if (advanceTabs == null) advanceTabs = new ArrayList();
            advanceTabs.Add(this);
        }

        /// <summary>
        /// Writes the chosen method into the step model and, for any method other than None, runs
        /// the reduction on the engine step. RunAndValidate calls it with a null sender.
        /// </summary>
        internal void buttonApplyRedundancy_Click(object sender, EventArgs e)
        {
            // A validated step is cleared only if the user agrees; otherwise it stays validated.
            if (StepModel.IsValidated && Step.DoUserWishToContinue()) Step.ClearStep();

            // None only clears the identifier; it neither enables the run buttons nor calls the
            // engine.
            if (radioButtonNone.Checked)
            {
                ((AlreRen.DataMinerRecipe.Model.DataRedundancy)ProjectProperties.get_StepModel(Node)).AnalysisIdentifier = null;
            }
            else
            {
                // Any checked method other than the correlation coefficient is treated as
                // Spearman.
                if (radioButtonCorrelationCoefficient.Checked) ((AlreRen.DataMinerRecipe.Model.DataRedundancy)ProjectProperties.get_StepModel(Node)).AnalysisIdentifier = AnalysisIdentifier.DATAMINING_PREPROCESS_DATA_REDUNDANCY_CORELATION_REMOVAL;
                else ((AlreRen.DataMinerRecipe.Model.DataRedundancy)ProjectProperties.get_StepModel(Node)).AnalysisIdentifier = AnalysisIdentifier.DATAMINING_PREPROCESS_DATA_REDUNDANCY_CORELATION_SPEARMAN;

                EnableRunAndValidateButton();

                PrepareDictionary(null);
                // Only an exact EventArgsDerived instance passes its m_Boolean on; a null e or any
                // other type applies the reduction with false.
                if (e != null && e.GetType() == typeof(EventArgsDerived))
                {
                    (Step as AlreRen.DataMinerRecipe.Engine.DataRedundancy).ApplyDataReduction(((EventArgsDerived)e).m_Boolean);
                }
                else
                    (Step as AlreRen.DataMinerRecipe.Engine.DataRedundancy).ApplyDataReduction(false);
            }
        }

        /// <summary>
        /// Applies the selected redundancy method when required, clears the
        /// predictor lists when no method is selected and validates the step
        /// </summary>
        public override void RunAndValidate(ref string messageID)
        {
            // A positive remembered value means a method was picked while options were being set.
            // It is applied only when the project runs to completion, and in that case the flag is
            // true.
            if (m_OptionSelectedDuringOptionView > 0 && ProjectProperties.RunToCompletion)
            {
                // A remembered Spearman choice that is no longer allowed because too many inputs
                // are selected falls back to the correlation coefficient.
                if (!radioButtonSpearmanRankCorrelation.Enabled && radioButtonSpearmanRankCorrelation.Checked)
                    radioButtonCorrelationCoefficient.Checked = true;

                EventArgsDerived a = new EventArgsDerived();
                a.m_Boolean = true;
                buttonApplyRedundancy_Click(null, a);
            }
            else if (!StepModel.IsValidated)
                buttonApplyRedundancy_Click(null, null);

            // The remembered choice is reset here so it is applied at most once.
            m_OptionSelectedDuringOptionView = -1;

            // Brings the buttons in line with a model that has no identifier; checking None also
            // raises the handlers.
            if (StepModel.AnalysisIdentifier == null && !radioButtonNone.Checked)
            {
                radioButtonNone.Checked = true;
            }

            // With no method, the deleted and selected predictor lists are emptied so no earlier
            // reduction results remain.
            if (radioButtonNone.Checked)
            {
                StepModel.AnalysisIdentifier = null;
                if (DRStep.ListOfDeletedPredictors != null) DRStep.ListOfDeletedPredictors.Clear();
                if (DRStep.SelectedPredictors != null) DRStep.SelectedPredictors.Clear();
            }

            base.RunAndValidate(ref messageID);
        }

        /// <summary>
        /// Setting the appropriate radiobutton depending on analysis identifier
        /// <Summary>
        public override void UpdateTabPage(EventArgs e)
        {
            // NumberOfVariablesSelected returns 1 when no data definition is available.
            bool enableSpearmanCorrelation = NumberOfVariablesSelected() <= Enums.NumberOfVariablesForSpearmenRankCorrelation;
            radioButtonSpearmanRankCorrelation.Enabled = enableSpearmanCorrelation;

            if (StepModel.AnalysisIdentifier == null)
            {
                // A choice remembered from option setting is replayed through CheckedChanged; no
                // button is checked in that case.
                if (m_OptionSelectedDuringOptionView > 0) CheckedChanged(m_OptionSelectedDuringOptionView);
                else radioButtonNone.Checked = true;
            }
            else
                if ((AnalysisIdentifier)StepModel.AnalysisIdentifier == AnalysisIdentifier.DATAMINING_PREPROCESS_DATA_REDUNDANCY_CORELATION_REMOVAL)
                radioButtonCorrelationCoefficient.Checked = true;

            else if ((AnalysisIdentifier)StepModel.AnalysisIdentifier == AnalysisIdentifier.DATAMINING_PREPROCESS_DATA_REDUNDANCY_CORELATION_SPEARMAN)
            {
                // A saved Spearman method is shown as the correlation coefficient when Spearman is
                // currently disabled.
                if (enableSpearmanCorrelation) radioButtonSpearmanRankCorrelation.Checked = true;
                else radioButtonCorrelationCoefficient.Checked = true;
            }
            // The stored double must lie within the control's 0.01 to 0.99 range, because
            // NumericUpDown.Value throws ArgumentOutOfRangeException otherwise.
            if (DRStep.CriterionValue != null) numericUpDownDataRedundancyQuickCriterionValue.Value = (decimal)(Double)(DRStep.CriterionValue);
            // Records the button now shown, so later CheckedChanged calls compare against it.
            SetPrevRadioButton();

            base.UpdateTabPage(e);
        }

        /// <summary>
        /// Runs both when the button is checked and when it is unchecked. In option-setting mode
        /// the value is remembered only on checking. Otherwise the remembered value is dropped and
        /// the model is updated.
        /// </summary>
        private void radioButtonNone_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged((int)Enums.RadioButtonNumber.NONE);
            if (ProjectProperties.OptionSettingMode) m_OptionSelectedDuringOptionView = (radioButtonNone.Checked) ? (int)Enums.RadioButtonNumber.NONE : m_OptionSelectedDuringOptionView;
            else
            {
                m_OptionSelectedDuringOptionView = -1;
                SetAnalysisIdentifier();
            }
        }

        /// <summary>
        /// Same pattern as the None handler, for the correlation coefficient.
        /// </summary>
        private void radioButtonCorrelationCoefficient_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged((int)Enums.RadioButtonNumber.CORRELATION_COEFFICIENT);

            if (ProjectProperties.OptionSettingMode) m_OptionSelectedDuringOptionView = radioButtonCorrelationCoefficient.Checked ? (int)Enums.RadioButtonNumber.CORRELATION_COEFFICIENT : m_OptionSelectedDuringOptionView;
            else
            {
                m_OptionSelectedDuringOptionView = -1;
                SetAnalysisIdentifier();
            }
        }

        /// <summary>
        /// Same pattern as the None handler, for Spearman.
        /// </summary>
        private void radioButtonSpearmanRankCorrelation_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged((int)Enums.RadioButtonNumber.SPEARMEN_RANK_CORRELATION);

            if (ProjectProperties.OptionSettingMode) m_OptionSelectedDuringOptionView = radioButtonSpearmanRankCorrelation.Checked ? (int)Enums.RadioButtonNumber.SPEARMEN_RANK_CORRELATION : m_OptionSelectedDuringOptionView;
            else
            {
                m_OptionSelectedDuringOptionView = -1;
                SetAnalysisIdentifier();
            }
        }

        private void SetAnalysisIdentifier()
        {
            // The mode check is repeated here, so the model is never written while options are
            // being set.
            if (!ProjectProperties.OptionSettingMode)
            {
                if (radioButtonNone.Checked)
                {
                    ((AlreRen.DataMinerRecipe.Model.DataRedundancy)ProjectProperties.get_StepModel(Node)).AnalysisIdentifier = null;
                }
                else if (radioButtonCorrelationCoefficient.Checked) ((AlreRen.DataMinerRecipe.Model.DataRedundancy)ProjectProperties.get_StepModel(Node)).AnalysisIdentifier = AnalysisIdentifier.DATAMINING_PREPROCESS_DATA_REDUNDANCY_CORELATION_REMOVAL;
                else if (radioButtonSpearmanRankCorrelation.Checked) ((AlreRen.DataMinerRecipe.Model.DataRedundancy)ProjectProperties.get_StepModel(Node)).AnalysisIdentifier = AnalysisIdentifier.DATAMINING_PREPROCESS_DATA_REDUNDANCY_CORELATION_SPEARMAN;
            }
        }

        private void SetPrevRadioButton()
        {
            // When neither None nor the correlation coefficient is checked, the value is taken as
            // Spearman.
            m_PrevRadioButton = radioButtonNone.Checked ? (int)Enums.RadioButtonNumber.NONE : radioButtonCorrelationCoefficient.Checked ? (int)Enums.RadioButtonNumber.CORRELATION_COEFFICIENT : (int)Enums.RadioButtonNumber.SPEARMEN_RANK_CORRELATION;
        }

        //changes model object as well as sets text for message box,calls methods to show messagebox with label for clearing step
        private void CheckedChanged(int newradiobuttonselected)
        {
            // Does nothing while a revert is under way (m_Update false), for the button already
            // recorded, or before any button has been recorded (-1).
            if (m_Update && m_PrevRadioButton != newradiobuttonselected && m_PrevRadioButton >= 0)
            {
                // The user may decline here, which leaves the step validated.
                if (StepModel.IsValidated && Step.DoUserWishToContinue()) Step.ClearStep();

                // Still validated means the user declined, so the previous button is restored.
                // m_Update is false during this so that the handlers it raises skip this block.
                if (StepModel.IsValidated)
                {
                    m_Update = false;
                    if (m_PrevRadioButton == (int)Enums.RadioButtonNumber.CORRELATION_COEFFICIENT)
                        radioButtonCorrelationCoefficient.Checked = true;
                    else if (m_PrevRadioButton == (int)Enums.RadioButtonNumber.SPEARMEN_RANK_CORRELATION)
                        radioButtonSpearmanRankCorrelation.Checked = true;
                    else
                    {
                        // Going back to None also empties the predictor lists, matching what
                        // RunAndValidate does for None.
                        radioButtonNone.Checked = true;
                        if (((AlreRen.DataMinerRecipe.Model.DataRedundancy)StepModel).ListOfDeletedPredictors != null)
                            ((AlreRen.DataMinerRecipe.Model.DataRedundancy)StepModel).ListOfDeletedPredictors.Clear();
                        if (((AlreRen.DataMinerRecipe.Model.DataRedundancy)StepModel).SelectedPredictors != null)
                            ((AlreRen.DataMinerRecipe.Model.DataRedundancy)StepModel).SelectedPredictors.Clear();
                    }
                    m_Update = true;
                }
                SetPrevRadioButton();

                // Calls the base refresh, not this class's override, so the buttons are not
                // reloaded from the model.
                base.UpdateTabPage(null);
            }
        }

        /// <summary>
        /// Sets the Tooltip for the controls
        /// </summary>
        protected override string GetTextToolTip(Control c)
        {
            // Controls not listed here use the base tooltip lookup.
            if (c == numericUpDownDataRedundancyQuickCriterionValue) return ToolTips.DataReduction_numericUpDownDataRedundancyQuickCriterionValue;
            else if (c == radioButtonCorrelationCoefficient) return ToolTips.DataReduction_radioButtonCorrelationCoefficient;
            else if (c == radioButtonSpearmanRankCorrelation) return ToolTips.DataReduction_radioButtonSpearmanRankCorrelation;
            else if (c == radioButtonNone) return ToolTips.DataReduction_radioButtonNone;
            else if (c == groupBoxMethod) return ToolTips.DataReduction_groupBoxMethod;

            else return base.GetTextToolTip(c);
        }

        /// <summary>
        /// <returns>Step model</returns>  
        /// </summary>
        AlreRen.DataMinerRecipe.Model.DataRedundancy DRStep
        {
            get
            {
                // StepModel must be a Model.DataRedundancy, or this cast throws
                // InvalidCastException.
                return (AlreRen.DataMinerRecipe.Model.DataRedundancy)StepModel;
            }
        }

        /// <summary>
        /// <returns>HelpID</returns>    
        /// </summary>
        internal override string HelpTextID
        {
            get
            {
                return HelpIds.ID_HelpTextID_DataReduction;
            }
        }

        /// <summary>
        /// <returns>HelpID</returns>    
        /// </summary>
        internal override string HelpID
        {
            get
            {
                return HelpIds.ID_HelpID_DataReduction;
            }
        }

        /// <summary>
        /// Counts Input-role variables of any type and returns 1 when there is no project or data
        /// definition. It is virtual, so a derived tab can supply its own count.
        /// </summary>
        protected virtual Int32 NumberOfVariablesSelected()
        {
            if (ProjectProperties != null && ProjectProperties.DataDefinitionModel != null)
            {
                var selectedVariables = ProjectProperties.DataDefinitionModel.VariableList(RoleOfVariable.Input, TypeOfVariable.Any);
                if (selectedVariables != null)
                    return selectedVariables.Count;
            }
            return 1;
        }

        /// <summary>
        /// -1 means no button has been recorded yet; CheckedChanged treats that as nothing to
        /// compare.
        /// </summary>
        private int m_PrevRadioButton = -1;
        /// <summary>
        /// Set to false only while CheckedChanged restores a previous button.
        /// </summary>
        private bool m_Update = true;

        //It stores the type of method selected when options were set which can be executed
        //later after validation and during run to completion.
        private int m_OptionSelectedDuringOptionView = -1;

        //relevant to option view
        public override void ClearStep()
        {
            // Clearing the step also drops any method remembered from option setting.
            m_OptionSelectedDuringOptionView = -1;
            base.ClearStep();
        }
    }
} //namespace
