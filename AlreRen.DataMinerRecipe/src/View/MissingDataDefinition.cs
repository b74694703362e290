/*
 * Lets the user edit a missing-data definition in a dialog. The constructor fills the controls
 * from the dialog's own copy of the definition. Clicking OK writes the control values back into
 * that copy, and the caller reads it from UserDefinedValues. The automatic-imputation checkbox
 * switches the whole action group box on and off, both when the dialog opens and whenever the box
 * is toggled.
 */
namespace AlreRen.DataMinerRecipe.View
{
    using System;
    using System.Windows.Forms;

    using AlreRen.DataMinerRecipe.Core;

    using Core.Enums;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public partial class MissingDataDefinition : BaseDialogForm
    {
        /// <summary>
        /// The dialog edits this instance rather than the caller's object, so the caller sees the
        /// new values only by reading UserDefinedValues.
        /// </summary>
        private Model.MissingDataDefinition m_MissingDataDefinition = new Model.MissingDataDefinition();

        public MissingDataDefinition(Engine.ProjectProperties pp, Model.MissingDataDefinition mdd)
            : base(pp)
        {
            // The values are copied before InitializeComponent, and the controls are filled from
            // this copy after it, because the controls do not exist until InitializeComponent has
            // run.
            m_MissingDataDefinition.Copy(mdd);

            InitializeComponent();

            SetDefaults();
            checkBoxNonnumericdata.Checked = m_MissingDataDefinition.NonNumericValueAsMD;
            checkBoxWhiteSpaceAsMD.Checked = m_MissingDataDefinition.WhiteSpaceAsMD;
            checkBoxCopyFormatting.Checked = m_MissingDataDefinition.CopyFormatting;
            textBoxAdditionalMissingData.Text = m_MissingDataDefinition.AdditionalMDValues;
            // The designer leaves each recode radio button checked. Checking a delete button here
            // clears its sibling in the same group box, while false leaves the recode default in
            // place. Any action other than DeleteMDCases therefore shows as recode.
            radioButtonCategoricalDeleteMD.Checked = m_MissingDataDefinition.CategoricalMDAction == MissingDataAction.DeleteMDCases;
            radioButtonContinuousDeleteMD.Checked = m_MissingDataDefinition.ContinuousMDAction == MissingDataAction.DeleteMDCases;
            checkBoxAutomaticImputation.Checked = m_MissingDataDefinition.AutomaticImputation;
            // When automatic imputation is on, all manual settings are greyed out, matching what
            // the CheckedChanged handler does later.
            groupBoxAction.Enabled = !m_MissingDataDefinition.AutomaticImputation;

            AddMouseMoveEventsForControl();
        }

        private void SetDefaults()
        {
        }

        /// <summary>
        /// Marking the event handled stops any further help processing once the dialog's own help
        /// topic has been opened.
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            hevent.Handled = true;
            Core.CommonFunctions.CallHelp(HelpIds.ID_HelpID_MissingDataDefinition);
        }

        /// <summary>
        /// The OK button's DialogResult is OK, so the form closes after this handler has stored the
        /// control states.
        /// </summary>
        private void buttonXPOK_Click(object sender, EventArgs e)
        {
            if (m_MissingDataDefinition == null)
                m_MissingDataDefinition = new Model.MissingDataDefinition();

            m_MissingDataDefinition.AdditionalMDValues = textBoxAdditionalMissingData.Text;
            m_MissingDataDefinition.NonNumericValueAsMD = checkBoxNonnumericdata.Checked;
            m_MissingDataDefinition.WhiteSpaceAsMD = checkBoxWhiteSpaceAsMD.Checked;
            m_MissingDataDefinition.CopyFormatting = checkBoxCopyFormatting.Checked;
            // Only the delete buttons are read. An unchecked delete button always maps to that
            // group's recode action, so each group holds exactly two choices.
            m_MissingDataDefinition.CategoricalMDAction = radioButtonCategoricalDeleteMD.Checked ? MissingDataAction.DeleteMDCases : MissingDataAction.RecodeToFrequentCategory;
            m_MissingDataDefinition.ContinuousMDAction = radioButtonContinuousDeleteMD.Checked ? MissingDataAction.DeleteMDCases : MissingDataAction.RecodeToMean;
            m_MissingDataDefinition.AutomaticImputation = checkBoxAutomaticImputation.Checked;
        }

        /// <summary>
        /// Each known control is matched by reference to its tooltip text, and any other control
        /// falls back to the base class.
        /// </summary>
        protected override string GetTextToolTip(Control c)
        {
            if (c == buttonXPCancel)
                return ToolTips.MissingDataDefinitionDialog_buttonXPCancel;
            else if (c == buttonXPOK)
                return ToolTips.MissingDataDefinitionDialog_buttonXPOK;
            else if (c == checkBoxNonnumericdata)
                return ToolTips.MissingDataDefinitionDialog_checkBoxNonnumericdata;
            else if (c == checkBoxWhiteSpaceAsMD)
                return ToolTips.MissingDataDefinitionDialog_checkBoxWhiteSpaceAsMD;
            else if (c == textBoxAdditionalMissingData)
                return ToolTips.MissingDataDefinitionDialog_textBoxAdditionalMissingData;
            else if (c == checkBoxAutomaticImputation)
                return ToolTips.MissingDataDefinitionDialog_checkBoxAutomaticImputation;
            else if (c == radioButtonCategoricalRecodeToMostFrequentCategory)
                return ToolTips.MissingDataDefinitionDialog_radioButtonCategoricalRecodeToMostFrequentCategory;
            else if (c == radioButtonCategoricalDeleteMD)
                return ToolTips.MissingDataDefinitionDialog_radioButtonCategoricalDeleteMD;
            else if (c == radioButtonContinuousDeleteMD)
                return ToolTips.MissingDataDefinitionDialog_radioButtonContinuousDeleteMD;
            else if (c == radioButtonRecodeToMean)
                return ToolTips.MissingDataDefinitionDialog_radioButtonRecodeToMean;
            else if (c == checkBoxCopyFormatting)
                return ToolTips.MissingDataDefinitionDialog_checkBoxCopyFormatting;
            else
                return base.GetTextToolTip(c);
        }

        /// <summary>
        /// This returns the same instance the OK handler filled. If the dialog was cancelled, it
        /// still holds the values copied in the constructor.
        /// </summary>
        public Model.MissingDataDefinition UserDefinedValues
        {
            get
            {
                return m_MissingDataDefinition;
            }
        }

        /// <summary>
        /// This keeps the action group box enabled only while automatic imputation is off.
        /// </summary>
        private void checkBoxAutomaticImputation_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxAction.Enabled = !checkBoxAutomaticImputation.Checked;
        }
    }
}
