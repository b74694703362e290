/*
 * Step tab for choosing how predictors are screened: none, feature selection or its CART variant,
 * each held as an analysis identifier on the step model. UpdateTabPage restores the radio buttons
 * from that identifier with events suppressed, and forces a method when too many predictors are
 * selected. Later user changes go through CheckedChanged, which on a validated step asks before
 * clearing it and otherwise reverts the choice. The two buttons open option dialogs whose option
 * string is stored in the step's AdvanceSettings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Core.Enums;

namespace AlreRen.DataMinerRecipe.View
{

    [System.Runtime.InteropServices.ComVisible(false)]
    public class FeatureSelection : StepTabBase
    {
        private GroupBox groupBoxFeatureSelectionMethos;
        internal RadioButton radioButtonFeatureSelectionCART;
        private Button buttonCART;
        private Button buttonFeatureSelection;
        internal RadioButton radioButtonNone;
        private Label labelFeatureSelectionHelpText;
        private Label labelCARTHelp;
        private Label labelHelpText;
        /// <summary>
        /// Gets or sets the radiobutton that allow the user to use the Feature selection method.
        /// </summary>
        internal RadioButton radioButtonFeatureSelection;
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeatureSelection));
            this.groupBoxFeatureSelectionMethos = new System.Windows.Forms.GroupBox();
            this.labelCARTHelp = new System.Windows.Forms.Label();
            this.labelFeatureSelectionHelpText = new System.Windows.Forms.Label();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.buttonFeatureSelection = new System.Windows.Forms.Button();
            this.buttonCART = new System.Windows.Forms.Button();
            this.radioButtonFeatureSelection = new System.Windows.Forms.RadioButton();
            this.radioButtonFeatureSelectionCART = new System.Windows.Forms.RadioButton();
            this.labelHelpText = new System.Windows.Forms.Label();
            this.groupBoxFeatureSelectionMethos.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFeatureSelectionMethos
            // 
            resources.ApplyResources(this.groupBoxFeatureSelectionMethos, "groupBoxFeatureSelectionMethos");
            this.groupBoxFeatureSelectionMethos.Controls.Add(this.labelCARTHelp);
            this.groupBoxFeatureSelectionMethos.Controls.Add(this.labelFeatureSelectionHelpText);
            this.groupBoxFeatureSelectionMethos.Controls.Add(this.radioButtonNone);
            this.groupBoxFeatureSelectionMethos.Controls.Add(this.buttonFeatureSelection);
            this.groupBoxFeatureSelectionMethos.Controls.Add(this.buttonCART);
            this.groupBoxFeatureSelectionMethos.Controls.Add(this.radioButtonFeatureSelection);
            this.groupBoxFeatureSelectionMethos.Controls.Add(this.radioButtonFeatureSelectionCART);
            this.groupBoxFeatureSelectionMethos.Name = "groupBoxFeatureSelectionMethos";
            this.groupBoxFeatureSelectionMethos.TabStop = false;
            // 
            // labelCARTHelp
            // 
            resources.ApplyResources(this.labelCARTHelp, "labelCARTHelp");
            this.labelCARTHelp.Name = "labelCARTHelp";
            // 
            // labelFeatureSelectionHelpText
            // 
            resources.ApplyResources(this.labelFeatureSelectionHelpText, "labelFeatureSelectionHelpText");
            this.labelFeatureSelectionHelpText.Name = "labelFeatureSelectionHelpText";
            // 
            // radioButtonNone
            // 
            resources.ApplyResources(this.radioButtonNone, "radioButtonNone");
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonNone_CheckedChanged);
            // 
            // buttonFeatureSelection
            // 
            this.buttonFeatureSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonFeatureSelection.BackgroundImage = AlreRen.Properties.Resources.FeatureSelection;
            resources.ApplyResources(this.buttonFeatureSelection, "buttonFeatureSelection");
            this.buttonFeatureSelection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonFeatureSelection.Name = "buttonFeatureSelection";
            this.buttonFeatureSelection.UseVisualStyleBackColor = false;
            this.buttonFeatureSelection.Click += new System.EventHandler(this.buttonFeatureSelection_Click);
            // 
            // buttonCART
            // 
            this.buttonCART.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonCART.BackgroundImage = AlreRen.Properties.Resources.CART;
            resources.ApplyResources(this.buttonCART, "buttonCART");
            this.buttonCART.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonCART.Name = "buttonCART";
            this.buttonCART.UseVisualStyleBackColor = false;
            this.buttonCART.Click += new System.EventHandler(this.buttonCART_Click);
            // 
            // radioButtonFeatureSelection
            // 
            this.radioButtonFeatureSelection.ForeColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.radioButtonFeatureSelection, "radioButtonFeatureSelection");
            this.radioButtonFeatureSelection.Name = "radioButtonFeatureSelection";
            this.radioButtonFeatureSelection.CheckedChanged += new System.EventHandler(this.radioButtonFeatureSelection_CheckedChanged);
            // 
            // radioButtonFeatureSelectionCART
            // 
            this.radioButtonFeatureSelectionCART.ForeColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.radioButtonFeatureSelectionCART, "radioButtonFeatureSelectionCART");
            this.radioButtonFeatureSelectionCART.Name = "radioButtonFeatureSelectionCART";
            this.radioButtonFeatureSelectionCART.CheckedChanged += new System.EventHandler(this.radioButtonFeatureSelectionCART_CheckedChanged);
            // 
            // labelHelpText
            // 
            resources.ApplyResources(this.labelHelpText, "labelHelpText");
            this.labelHelpText.Name = "labelHelpText";
            // 
            // FeatureSelection
            // 
            this.Controls.Add(this.labelHelpText);
            this.Controls.Add(this.groupBoxFeatureSelectionMethos);
            this.Name = "FeatureSelection";
            resources.ApplyResources(this, "$this");
            this.groupBoxFeatureSelectionMethos.ResumeLayout(false);
            this.groupBoxFeatureSelectionMethos.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Set while the code itself changes radio buttons, so CheckedChanged ignores those
        /// changes.
        /// </summary>
        private bool m_SuppressEvent = false;
        /// <summary>
        /// Last confirmed choice: 1 feature selection, 2 CART, 3 none. It stays -1 until the first
        /// UpdateTabPage, and CheckedChanged ignores every change while it is negative.
        /// </summary>
        private int m_PrevRadioButton = -1;

        public FeatureSelection()
        {
            InitializeComponent();
            this.AddMouseMoveEventsForControl();
        }
        /// <summary>
        /// Update the controls.
        /// </summary>
        /// <param name="e">EventArgs</param>
        public override void UpdateTabPage(EventArgs e)
        {
            if (FSModel != null)
            {
                if (!ProjectProperties.OptionSettingMode)
                { 
                    // When earlier steps selected more predictors than
                    // NumberOfPredictorsToForceFeatureSelection, None is disabled, and feature
                    // selection is set if no method is chosen yet; option-setting mode skips this
                    // check.
                    if (FSStep.ModelNodeForPreviousNodesForSelectedPredictors.SelectedPredictors.Count > AlreRen.DataMinerRecipe.Core.Enums.Enums.NumberOfPredictorsToForceFeatureSelection)
                    {
                        if (FSModel.AnalysisIdentifier == null)
                            FSModel.AnalysisIdentifier = STATISTICA.AnalysisIdentifier.atSAE_FeatureSelection;
                        radioButtonNone.Enabled = false;
                    }
                    else
                        radioButtonNone.Enabled = true;
                }
                m_SuppressEvent = true;
                // A null identifier means None, and any identifier other than feature selection is
                // shown as CART. Only the chosen method's button is enabled here.
                if (FSModel.AnalysisIdentifier == null)
                    radioButtonNone.Checked = true;
                else
                    if ((STATISTICA.AnalysisIdentifier)FSModel.AnalysisIdentifier == STATISTICA.AnalysisIdentifier.atSAE_FeatureSelection)
                    {
                        radioButtonFeatureSelection.Checked = true;
                        buttonFeatureSelection.Enabled = true;
                    }
                    else
                    {
                        buttonCART.Enabled = true;
                        radioButtonFeatureSelectionCART.Checked = true;
                    }
                m_SuppressEvent = false;
            }
            base.UpdateTabPage(e);
            // Records the restored choice as the baseline for later user changes.
            SetPrevRadioButton();
        }
        private void CheckedChanged(int newradiobuttonselected)
        {
            // Acts only on user changes to a different choice after the baseline exists. On a
            // validated step the user may agree to clear it; if the step is still validated
            // afterwards, the previous radio button is checked again without raising events.
            // Either way the buttons and baseline then follow the radio state.
            if (m_SuppressEvent == false && m_PrevRadioButton != newradiobuttonselected && m_PrevRadioButton >=0)
            {
                if(StepModel.IsValidated && Step.DoUserWishToContinue())
                    Step.ClearStep();
                if(StepModel.IsValidated)
                {
                    m_SuppressEvent = true;
                    if(m_PrevRadioButton == 1)
                        radioButtonFeatureSelection.Checked = true;
                    else if(m_PrevRadioButton == 2)
                        radioButtonFeatureSelectionCART.Checked = true;
                    else
                        radioButtonNone.Checked = true;
                    m_SuppressEvent = false;
                }
                EnableButtons(); 
                SetPrevRadioButton();
                base.UpdateTabPage(null);
            }
        }
        private void EnableButtons()
        {
            buttonCART.Enabled = radioButtonFeatureSelectionCART.Checked;
            buttonFeatureSelection.Enabled = radioButtonFeatureSelection.Checked;
        }
        private void SetPrevRadioButton()
        {
            // None gives 3, feature selection gives 1, and anything else gives 2, including no
            // button checked.
            m_PrevRadioButton = radioButtonNone.Checked ? 3 : radioButtonFeatureSelection.Checked ? 1 : 2;
        }

        protected override string GetTextToolTip(System.Windows.Forms.Control c)
        {
            if(c == radioButtonFeatureSelectionCART)
                return ToolTips.FeatureSelection_radioButtonFeatureSelectionCART;
            else if(c == buttonCART)
                return ToolTips.FeatureSelection_buttonCART;
            else if (c == buttonFeatureSelection)
                return ToolTips.FeatureSelection_buttonFeatureSelection;
            else if(c == radioButtonNone)
                return ToolTips.FeatureSelection_radioButtonNone;
            else if(c == radioButtonFeatureSelection)
                return ToolTips.FeatureSelection_radioButtonFeatureSelection;
            else
                return base.GetTextToolTip(c);
        }

        #region properties
        /// <summary>
        /// Returns null when ProjectProperties is unset, as FSModel does.
        /// </summary>
        public FeatureSelectionAndRootCauseAnalysisEngine FSStep
        {
            get
            {
                if (this.ProjectProperties != null)
                {
                    FeatureSelectionAndRootCauseAnalysisEngine fsa = (FeatureSelectionAndRootCauseAnalysisEngine)ProjectProperties.get_StepEngine(this.Node);
                    return fsa;
                }
                else
                    return null;
            }
        }
        public FeatureSelectionAndRootCauseAnalysis FSModel
        {
            get
            {
                if (this.ProjectProperties != null)
                {
                    FeatureSelectionAndRootCauseAnalysis fsa = (FeatureSelectionAndRootCauseAnalysis)ProjectProperties.get_StepModel(this.Node);
                    return fsa;
                }
                else
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// Options are read back after the dialog closes, unless it was cancelled, and then the
        /// dialog is disposed.
        /// </summary>
        private void buttonFeatureSelection_Click(object sender, EventArgs e)
        {
            FeatureSelectionFeatureSelection f = new FeatureSelectionFeatureSelection(this.ProjectProperties, this.Node, new Type[] { typeof(FeatureSelectionAndRootCauseAnalysisView) });
            if (f.ShowDialog() != DialogResult.Cancel)
                StepModel.AdvanceSettings = f.PrepareOptionsString();
            f.Dispose();
        }
        public override void RunAndValidate(ref String messageID)
        {
            // The identifier is taken from the radio buttons before the base run.
            SetAnalysisIdentifier();
            base.RunAndValidate(ref messageID);
        }
        private void SetAnalysisIdentifier()
        {
            // When no radio button is checked, the identifier is left as it was. Each radio
            // handler calls this after CheckedChanged, so a reverted choice is what gets stored.
            if (radioButtonFeatureSelection.Checked)                
                FSModel.AnalysisIdentifier = STATISTICA.AnalysisIdentifier.atSAE_FeatureSelection;
            else if (radioButtonFeatureSelectionCART.Checked)
                FSModel.AnalysisIdentifier = STATISTICA.AnalysisIdentifier.atSAE_FeatureSelectionCART;
            else if (radioButtonNone.Checked)
                FSModel.AnalysisIdentifier = null;
            
        }

        private void radioButtonFeatureSelectionCART_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged(2);
            SetAnalysisIdentifier();
        }

        private void radioButtonFeatureSelection_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged(1);
            SetAnalysisIdentifier();        
        }

        private void radioButtonNone_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged(3);
            SetAnalysisIdentifier();
        }

        private void buttonCART_Click(object sender, EventArgs e)
        {
            
            // Follows the same pattern as the feature-selection dialog; both write
            // StepModel.AdvanceSettings, so the options of whichever dialog was last confirmed are
            // kept.
            CART f = new CART(this.ProjectProperties, this.Node, new Type[] { typeof(FSCARTwithDeploymentViewAdvancedTab1) });
            if (f.ShowDialog() != DialogResult.Cancel)
                StepModel.AdvanceSettings = f.PrepareOptionsString();
            f.Dispose();
        }

        internal override string HelpTextID
        {
            get
            {
                return (AlreRen.DataMinerRecipe.View.HelpIds.ID_HelpTextID_FeatureSelection);
            }
        }
        internal override String HelpID
        {
            get { return (AlreRen.DataMinerRecipe.View.HelpIds.ID_HelpID_FeatureSelection); }
        }
    }
}
