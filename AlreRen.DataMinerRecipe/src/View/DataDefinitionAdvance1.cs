/*
 * Drives the advanced data-definition tab, where the user turns on data-cleaning options (missing
 * data, outliers, valid range, duplicate records) or sample-based modeling and picks a sampling
 * method. All state lives in the data-definition model of the parent step tab, reached through
 * StepView. UpdateTabPage pulls model values into the controls, and the checkbox and radio
 * handlers push user changes back. Once the model is validated, any change goes through a
 * confirmation prompt: accepting clears the validated selection and redraws the tab, declining
 * puts the control back. The m_SuppressCheckedEvents flag stops code-driven checkbox updates from
 * running the handlers that write to the model.
 */
using System;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View
{
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public partial class DataDefinitionAdvance1 : StepTabBase
    {
        public DataDefinitionAdvance1()
        {
            InitializeComponent();
            // Called after InitializeComponent, once the child controls it can hook have been
            // created.
            AddMouseMoveEventsForControl();
        }

        #region Overridden functions

        public override void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag)
        {
            // Adds nothing of its own; the tab's state is loaded later through UpdateTabPage.
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
        }

        public override void RunAndValidateAdvanceTab(ref string messageID, Type advanceTabType)
        {
            var dataDefModel = DataDefinitionModel;
            // When sample data is on but no sampling settings exist yet, UpdateTabPage creates a
            // default SamplingCasesForModeling, so base validation never sees a null Sampling in
            // that case.
            if (dataDefModel.DataFile.IsSubSampleUsed)
            {
                if (dataDefModel.DataFile.Sampling == null)
                    UpdateTabPage(null);
            }
            base.RunAndValidateAdvanceTab(ref messageID, advanceTabType);
        }

        public override void UpdateTabPage(EventArgs e)
        {
            // Without a parent DataDefinition step there is no model to read, so only the base
            // update runs.
            if (DataDefinitionMainTab != null)
            {
                UpdateCheckboxAndButtons();

                if (DataDefinitionModel.DataFile.IsSubSampleUsed)
                {
                    // Sampling is created lazily here as well as in IfRadioButtonChanged, because
                    // either path can be the first to touch it.
                    if (DataDefinitionModel.DataFile.Sampling == null)
                        DataDefinitionModel.DataFile.Sampling = new Model.SamplingCasesForModeling();

                    // Radio handlers are wired to Click, which setting Checked in code does not
                    // raise, so these assignments sync the UI without re-entering
                    // IfRadioButtonChanged. If the method matches none of the three values, the
                    // radio state is left as it is.
                    if (DataDefinitionModel.DataFile.Sampling.SamplingMethod == Core.Enums.SamplingMethod.Systematic)
                        radioButtonDataDefinitionSamplingSystematicSampling.Checked = true;
                    else if (DataDefinitionModel.DataFile.Sampling.SamplingMethod == Core.Enums.SamplingMethod.Stratified)
                        radioButtonDataDefintionSamplingStratifiedSampling.Checked = true;
                    else if (DataDefinitionModel.DataFile.Sampling.SamplingMethod == Core.Enums.SamplingMethod.SimpleRandom)
                        radioButtonSimpleRandomSampling.Checked = true;
                }
            }
            base.UpdateTabPage(e);
        }

        #endregion Overridden functions

        #region User Defined functions

        /// <summary>
        /// Returns the value the caller should store in the model for cb. A prompt appears only if
        /// the model is validated and the box now differs from val, the model's current value.
        /// Example: ApplyMissingData is false and the user ticks the box on a validated model;
        /// declining unticks it and returns false, while accepting clears the selection, redraws
        /// the tab, re-ticks the box and returns true. On an unvalidated model it simply returns
        /// the box state.
        /// </summary>
        private bool Continue(CheckBox cb, bool val)
        {
            if (DataDefinitionModel.IsValidated && (cb.Checked != val))
            {
                if (!DataDefn.DoUserWishToContinue())
                {
                    // reset value... 
                    var old = m_SuppressCheckedEvents;
                    // Events stay live here, so the handler for cb runs again; this time the box
                    // matches val, so Continue returns at once and the model keeps val.
                    m_SuppressCheckedEvents = false;
                    cb.Checked = val;
                    m_SuppressCheckedEvents = old;
                }
                else
                {
                    // Accepting the change clears the validated selection and redraws the tab;
                    // UpdateTabPage reloads every checkbox from the model, which still holds the
                    // old value at this point, so the accepted state is put back on the box
                    // without raising events before it is returned.
                    var accepted = cb.Checked;
                    DataDefn.ClearLabelSelection(false);
                    UpdateTabPage(null);
                    var prior = m_SuppressCheckedEvents;
                    m_SuppressCheckedEvents = true;
                    cb.Checked = accepted;
                    m_SuppressCheckedEvents = prior;
                }
            }
            return cb.Checked;
        }

        #endregion User Defined functions

        #region Events

        #region buttons

        private void buttonXPDataDefinitionSamplingOptions_Click(object sender, EventArgs e)
        {
            // Systematic is the fallback when neither of the other two radio buttons is checked.
            SamplingMethod addCase = SamplingMethod.Systematic;
            if (radioButtonDataDefintionSamplingStratifiedSampling.Checked)
                addCase = SamplingMethod.Stratified;
            else if (radioButtonSimpleRandomSampling.Checked)
                addCase = SamplingMethod.SimpleRandom;

            DataDefn.DefineSampling(addCase);
            // Redraws the tab so any sampling method stored by DefineSampling shows in the radio
            // buttons.
            UpdateTabPage(null);
        }

        private void buttonXPDataCleaningAdvance1DuplicateRecordsRemoval_Click(object sender, EventArgs e)
        {
            DataDefn.DefineVariablesForDuplicateRecords();
            // The run-and-validate button is re-enabled after every definition dialog, because the
            // dialog may have changed the definition.
            EnableRunAndValidateButton();
        }

        private void buttonXPOutlierRemoval_Click(object sender, EventArgs e)
        {
            DataDefn.DefineOutlier(this.ApplicationView);
            EnableRunAndValidateButton();
        }

        private void buttonMissingDataDefinition_Click(object sender, EventArgs e)
        {
            DataDefn.DefineMissingData(this.ApplicationView);
            EnableRunAndValidateButton();
        }

        private void buttonXPValidDataRange_Click(object sender, EventArgs e)
        {
            DataDefn.DefineValidDataRange(this.ApplicationView);
            EnableRunAndValidateButton();
        }
        #endregion buttons

        #region checkboxs
        private void checkBoxMissingDataDefinition_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SuppressCheckedEvents)
                return;

            // The same pattern repeats in each checkbox handler: Continue settles the value, the
            // model takes it, and the matching button follows the box's final state.
            var t = Continue(checkBoxMissingDataDefinition, DataDefinitionModel.DataFile.ApplyMissingData);
            DataDefinitionModel.DataFile.ApplyMissingData = t;
            buttonMissingDataDefinition.Enabled = checkBoxMissingDataDefinition.Checked;
        }

        private void checkBoxRemoveOutlier_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SuppressCheckedEvents)
                return;

            var t = Continue(checkBoxRemoveOutlier, DataDefinitionModel.DataFile.RemoveOutlier);
            DataDefinitionModel.DataFile.RemoveOutlier = t;
            buttonXPOutlierRemoval.Enabled = checkBoxRemoveOutlier.Checked;
        }

        private void checkBoxValidDataRange_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SuppressCheckedEvents)
                return;

            var t = Continue(checkBoxValidDataRange, DataDefinitionModel.DataFile.ApplyValidRange);
            DataDefinitionModel.DataFile.ApplyValidRange = t;
            buttonXPValidDataRange.Enabled = checkBoxValidDataRange.Checked;
        }

        private void checkBoxRemoveDuplicateRecords_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SuppressCheckedEvents)
                return;

            var t = Continue(checkBoxRemoveDuplicateRecords, DataDefinitionModel.DataFile.RemoveDuplicateCases);
            DataDefinitionModel.DataFile.RemoveDuplicateCases = t;
            buttonXPDataCleaningAdvance1DuplicateRecordsRemoval.Enabled = checkBoxRemoveDuplicateRecords.Checked;
        }

        private void checkBoxUseSampleData_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SuppressCheckedEvents)
                return;

            var t = Continue(checkBoxUseSampleData, DataDefinitionModel.DataFile.IsSubSampleUsed);
            DataDefinitionModel.DataFile.IsSubSampleUsed = t;
            // The sampling group, rather than a single button, follows this box, so the method
            // radios and the options button are usable only while sample data is on.
            groupBoxDataDefinitionSamplingType.Enabled = checkBoxUseSampleData.Checked;
        }
        #endregion checkboxs

        #region Common Code

        /// <summary>
        /// Sets every box from the model with handlers suppressed, so loading values never prompts
        /// the user or writes back to the model. With no variables (null model, null list or zero
        /// count), all five boxes are disabled and unchecked and every button and the sampling
        /// group are disabled, whatever the model holds. The flag is cleared at the end, so callers
        /// that need suppression afterwards must set it again.
        /// </summary>
        private void UpdateCheckboxAndButtons()
        {
            m_SuppressCheckedEvents = true;
            bool flag = false;
            if (DataDefinitionModel != null && DataDefinitionModel.Variables != null && DataDefinitionModel.Variables.Count > 0)
                flag = true;

            // Reset enable state (variables might be been changed since last state change
            checkBoxMissingDataDefinition.Enabled = flag;
            checkBoxRemoveDuplicateRecords.Enabled = flag;
            checkBoxRemoveOutlier.Enabled = flag;
            checkBoxUseSampleData.Enabled = flag;
            checkBoxValidDataRange.Enabled = flag;

            // Update check state
            checkBoxMissingDataDefinition.Checked = flag && DataDefinitionModel.DataFile.ApplyMissingData;
            checkBoxRemoveDuplicateRecords.Checked = flag && DataDefinitionModel.DataFile.RemoveDuplicateCases;
            checkBoxRemoveOutlier.Checked = flag && DataDefinitionModel.DataFile.RemoveOutlier;
            checkBoxUseSampleData.Checked = flag && DataDefinitionModel.DataFile.IsSubSampleUsed;

            checkBoxValidDataRange.Checked = flag && DataDefinitionModel.DataFile.ApplyValidRange;

            // Update button states
            buttonMissingDataDefinition.Enabled = flag && checkBoxMissingDataDefinition.Checked;
            buttonXPDataCleaningAdvance1DuplicateRecordsRemoval.Enabled = flag && checkBoxRemoveDuplicateRecords.Checked;
            buttonXPOutlierRemoval.Enabled = flag && checkBoxRemoveOutlier.Checked;
            buttonXPValidDataRange.Enabled = flag && checkBoxValidDataRange.Checked;

            groupBoxDataDefinitionSamplingType.Enabled = flag && checkBoxUseSampleData.Checked;
            m_SuppressCheckedEvents = false;
        }
        #endregion Common Code

        #region RadioButtons

        private void radioButtonDataDefinitionSamplingSystematicSampling_Click(object sender, EventArgs e)
        {
            IfRadioButtonChanged(SamplingMethod.Systematic);
        }

        private void radioButtonDataDefintionSamplingStratifiedSampling_Click(object sender, EventArgs e)
        {
            IfRadioButtonChanged(SamplingMethod.Stratified);
        }

        private void radioButtonSimpleRandomSampling_Click(object sender, EventArgs e)
        {
            IfRadioButtonChanged(SamplingMethod.SimpleRandom);
        }
        #endregion RadioButtons

        /// <summary>
        /// Records a sampling-method choice from a radio click. The prompt appears only on a
        /// validated model whose stored method differs from val. Example: Systematic is stored and
        /// the user clicks Stratified; declining re-checks Systematic, while accepting clears the
        /// selection, stores Stratified and redraws. On an unvalidated model the choice is stored
        /// silently.
        /// </summary>
        private void IfRadioButtonChanged(SamplingMethod val)
        {
            // Sampling may still be null if the user clicks a radio before any tab update or
            // sampling dialog has created it.
            if (DataDefinitionModel.DataFile.Sampling == null)
                DataDefinitionModel.DataFile.Sampling = new Model.SamplingCasesForModeling();

            if (DataDefinitionModel.IsValidated
                && (val != DataDefinitionModel.DataFile.Sampling.SamplingMethod))
            {
                if (!DataDefn.DoUserWishToContinue())
                {
                    switch (DataDefinitionModel.DataFile.Sampling.SamplingMethod)
                    {
                        case SamplingMethod.SimpleRandom:
                            radioButtonSimpleRandomSampling.Checked = true;
                            break;
                        case SamplingMethod.Stratified:
                            radioButtonDataDefintionSamplingStratifiedSampling.Checked = true;
                            break;
                        case SamplingMethod.Systematic:
                            radioButtonDataDefinitionSamplingSystematicSampling.Checked = true;
                            break;
                    }
                }
                else
                {
                    // Save current state of "Use sample data for modeling"...
                    var b = DataDefinitionModel.DataFile.IsSubSampleUsed;

                    DataDefn.ClearLabelSelection(false);

                    // Restore state of "Use sample data for modeling"; the above call changes this value
                    DataDefinitionModel.DataFile.IsSubSampleUsed = b;

                    DataDefinitionModel.DataFile.Sampling.SamplingMethod = val;
                    // Redraws so the checkboxes and radios reflect the model after the selection
                    // was cleared.
                    UpdateTabPage(null);
                }
            }
            else
                DataDefinitionModel.DataFile.Sampling.SamplingMethod = val;
        }
        #region properties

        /// <summary>
        /// Null when the step view is not a DataDefinition tab; the handlers here dereference it
        /// without checks, so the tab must be hosted under one.
        /// </summary>
        public AlreRen.DataMinerRecipe.Engine.DataDefinition DataDefn
        {
            get
            {
                if (DataDefinitionMainTab != null)
                    return DataDefinitionMainTab.DataDefn;
                else
                    return null;
            }
        }

        public virtual Model.DataDefinition DataDefinitionModel
        {
            get
            {
                // Same precondition as DataDefn: most members of this class read the model without
                // a null check.
                if (DataDefinitionMainTab != null)
                    return DataDefinitionMainTab.DataDefinitionModel;
                else
                    return null;
            }
        }

        public virtual DataDefinition DataDefinitionMainTab
        {
            get
            {
                try
                {
                    StepTabBase tab = this.StepView;
                    // An exact type match is required, so a subclass of DataDefinition yields
                    // null. The catch turns a null StepView, or a failing StepView getter, into
                    // null as well.
                    if (tab.GetType().Equals(typeof(DataDefinition)))
                        return (DataDefinition)this.StepView;
                    return null;
                }
                catch
                {
                    return null;
                }
            }

        }

        internal override string HelpTextID
        {
            get { return HelpIds.ID_HelpTextID_DataDefinitionAdvance; }
        }

        internal override string HelpID
        {
            get { return HelpIds.ID_HelpID_DataDefinitionAdvance; }
        }

        #endregion properties

        /// <summary>
        /// True while code sets checkbox states, so the CheckedChanged handlers return immediately
        /// instead of prompting and writing to the model.
        /// </summary>
        private bool m_SuppressCheckedEvents = false;

        /// <summary>
        /// Gives each listed control its own tooltip text; any other control, such as the sampling
        /// group box, falls through to the base lookup.
        /// </summary>
        protected override string GetTextToolTip(Control c)
        {
            if (c != null)
            {
                if (c == buttonXPValidDataRange)
                    return ToolTips.DataPreparation_buttonXPValidDataRange;
                if (c == buttonXPDataCleaningAdvance1DuplicateRecordsRemoval)
                    return ToolTips.DataPreparation_buttonXPDataCleaningAdvance1DuplicateRecordsRemoval;
                if (c == buttonMissingDataDefinition)
                    return ToolTips.DataPreparation_buttonMissingDataDefinition;
                if (c == buttonXPDataDefinitionSamplingOptions)
                    return ToolTips.DataPreparation_buttonXPDataDefinitionSamplingOptions;
                if (c == radioButtonDataDefintionSamplingStratifiedSampling)
                    return ToolTips.DataPreparation_radioButtonDataDefintionSamplingStratifiedSampling;
                if (c == buttonXPOutlierRemoval)
                    return ToolTips.DataPreparation_buttonXPOutlierRemoval;
                if (c == checkBoxUseSampleData)
                    return ToolTips.DataPreparation_checkBoxUseSampleData;
                if (c == radioButtonSimpleRandomSampling)
                    return ToolTips.DataPreparation_radioButtonSimpleRandomSampling;
                if (c == checkBoxRemoveDuplicateRecords)
                    return ToolTips.DataPreparation_checkBoxRemoveDuplicateRecords;
                if (c == checkBoxValidDataRange)
                    return ToolTips.DataPreparation_checkBoxValidDataRange;
                if (c == checkBoxRemoveOutlier)
                    return ToolTips.DataPreparation_checkBoxRemoveOutlier;
                if (c == checkBoxMissingDataDefinition)
                    return ToolTips.DataPreparation_checkBoxMissingDataDefinition;
                if (c == radioButtonDataDefinitionSamplingSystematicSampling)
                    return ToolTips.DataPreparation_radioButtonDataDefinitionSamplingSystematicSampling;

            }

            return base.GetTextToolTip(c);
        }

        #endregion Events
    }
}
