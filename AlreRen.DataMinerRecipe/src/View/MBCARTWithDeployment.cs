/*
 * Builds a settings tab for a CART model-building step whose default settings depend on the target
 * variable's type. Keys and Values are parallel arrays read index by index. For a categorical
 * target they hold fourteen entries, with Priors and GoodnessOfFitMeasure placed before the
 * deployment key; otherwise they hold twelve. Both getters, InitializeProperties and
 * DictionaryKeyString look the node's variable up again each time instead of caching it, so a
 * changed variable type changes every later answer. InitializeProperties trims the pruning list
 * before handing control setup to the base class, and ControlState hides the priors controls for
 * continuous targets.
 */
namespace AlreRen.DataMinerRecipe.View
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using AlreRen.DataMinerRecipe.Core.Enums;
    using AlreRen.DataMinerRecipe.Model;

    using static AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn;

    /// <summary>
    /// Represents the CART model building view object with deployment.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MBCARTWithDeployment : StepTabBase
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MBCARTWithDeployment"/> class.
        /// </summary>
        public MBCARTWithDeployment()
        {
            // Mouse-move handlers are attached only after InitializeComponent has created the
            // child controls.
            this.InitializeComponent();
            this.AddMouseMoveEventsForControl();
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Initializes ProjectProperties for this Tab
        /// </summary>
        /// <param name="tag">
        /// The tag.
        /// </param>
        /// <param name="nodetag">
        /// The nodetag.
        /// </param>
        /// <param name="tabpagename">
        /// The tabpagename.
        /// </param>
        /// <param name="issteptab">
        /// The issteptab.
        /// </param>
        /// <param name="parentnodetag">
        /// The parentnodetag.
        /// </param>
        public override void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag)
        {
            // Set before base.InitializeProperties, so the base initialization already sees it as
            // false.
            this.ResizeToSetValue = false;
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
         

            // We cannot specify the Variance constant on categorical data.
            VariableData vd = null;
            // vd stays null when no variable data is found for the node's variable, and in that
            // case the designer's pruning items are kept.
            ProjectProperties.DataDefinitionModel.VariableDataFor(this.Node.VariableName, ref vd);
            if (vd != null)
            {
                // Only a found, non-categorical variable replaces the designer's three pruning
                // entries with the two Message entries; categorical or unknown variables keep all
                // three.
                if (vd.VariableType == TypeOfVariable.Categorical)
                {

                }
                else
                {
                    this.comboboxPruning.Items.Clear();
                    this.comboboxPruning.Items.AddRange(new object[] { Message.ID_STATISTICA_CART_PRUNING_Variance, Message.ID_STATISTICA_CART_PRUNING_FactStyleDirect });    
                }
            }
            else
            {
            }

            // Runs last, after the pruning list has its final items.
            base.InitializeControls(STATISTICA.AnalysisIdentifier.StatisticaMbcart);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets if the controls are enabled or disabled based on the scale of the selected variable.
        /// </summary>
        /// <param name="continuous">
        /// The continuous.
        /// </param>
        protected override void ControlState(bool continuous)
        {
            // Priors apply only to categorical targets. Nothing here makes them visible again when
            // continuous is false, so they keep whatever visibility they already have.
            if (continuous)
            {
                this.labelPriors.Visible = false;
                this.comboboxPriors.Visible = false;
            }
        }

        /// <summary>
        /// Gets the dictionary key string text with form as "LabelX.Text" where X is the key.
        /// </summary>
        /// <param name="key">
        /// The key.
        /// </param>
        /// <returns>
        /// The <see cref="System.String"/>.
        /// </returns>
        internal override string DictionaryKeyString(object key)
        {
            // A new resource manager is created on each call, and label text is read from this
            // class's resources by the label's resource name.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBCARTWithDeployment));
            try
            {
                // The order matches Keys index by index. Keys is rebuilt on each access, so every
                // comparison repeats the variable lookup.
                if (key.ToString() == this.Keys[0]) return resources.GetObject("labelPruning.Text").ToString();
                if (key.ToString() == this.Keys[1]) return resources.GetObject("labelMinimumNToStop.Text").ToString();
                if (key.ToString() == this.Keys[2]) return resources.GetObject("labelMinimumChildNodeSizeToStop.Text").ToString();
                if (key.ToString() == this.Keys[3]) return resources.GetObject("labelMaximumNumberOfNodes.Text").ToString();
                if (key.ToString() == this.Keys[4]) return resources.GetObject("labelMaximumNumberOfLevelsInTree.Text").ToString();
                if (key.ToString() == this.Keys[5]) return resources.GetObject("labelUseVFoldCrossValidation.Text").ToString();
                // Indices 6 to 10 (NumberOfSurrogates through LevelOfDetail) have no label on this
                // tab and map to null.
                if (key.ToString() == this.Keys[6]) return null;
                if (key.ToString() == this.Keys[7]) return null;
                if (key.ToString() == this.Keys[8]) return null;
                if (key.ToString() == this.Keys[9]) return null;
                if (key.ToString() == this.Keys[10]) return null;
                // The length guard makes index 11 mean Priors only in the fourteen-entry
                // categorical list; in the twelve-entry list, index 11 is the deployment key.
                if (this.Keys.Length > 12 && key.ToString() == this.Keys[11]) return resources.GetObject("labelPriors.Text").ToString();
                // With twelve keys, reading index 12 throws, and the catch below turns that into
                // null. The same happens for a null key or a missing resource, since ToString on a
                // null GetObject result throws.
                if (key.ToString() == this.Keys[12]) return resources.GetObject("labelGoodnessOfFitMeasure.Text").ToString();
            }
            catch
            {
            }

            // Also the result for any key not in the list, such as the deployment key.
            return null;
        }

        /// <summary>
        /// Gets the Tooltip for the control
        /// </summary>
        /// <param name="c">
        /// The c.
        /// </param>
        /// <returns>
        /// The <see cref="System.String"/>.
        /// </returns>
        protected override string GetTextToolTip(Control c)
        {
            // Controls are matched by reference. Any other control, including the goodness-of-fit
            // combo box, falls through to the base tooltip.
            if (c == this.comboboxPriors) return ToolTips.ModelBuilding_CARTAdvancedDialog_comboboxPriors;
            if (c == this.comboboxPruning) return ToolTips.ModelBuilding_CARTAdvancedDialog_comboboxPruning;
            if (c == this.numericUpDownMinimumNToStop) return ToolTips.ModelBuilding_CARTAdvancedDialog_numericUpDownMinimumNToStop;
            if (c == this.numericUpDownMinimumChildNodeSizeToStop) return ToolTips.ModelBuilding_CARTAdvancedDialog_numericUpDownMinimumChildNodeSizeToStop;
            if (c == this.numericUpDownMaximumNumberOfNodes) return ToolTips.ModelBuilding_CARTAdvancedDialog_numericUpDownMaximumNumberOfNodes;
            if (c == this.numericUpDownMaximumNumberOfLevelsInTree) return ToolTips.ModelBuilding_CARTAdvancedDialog_numericUpDownMaximumNumberOfLevelsInTree;
            if (c == this.comboboxUseVFoldCrossValidation) return ToolTips.ModelBuilding_CARTAdvancedDialog_comboboxUseVFoldCrossValidation;

            return base.GetTextToolTip(c);
        }

        #endregion

        /// <summary>
        /// Gets the keys.
        /// </summary>
        protected override string[] Keys
        {
            get
            {
                // A target counts as continuous unless its variable data is found and categorical,
                // so a missing variable also takes the twelve-key branch.
                bool continuous = true;
                VariableData vd = null;
                ProjectProperties.DataDefinitionModel.VariableDataFor(this.Node.VariableName, ref vd);
                if (vd != null && vd.VariableType == TypeOfVariable.Categorical) continuous = false;

                if (continuous)
                {
                    // It's important to have all the deployment keys at the end, since AFTER settings are applied to the UI, deployment settings are checked for change (making sure that it does not trigger recached from the ADDI level).
                    return new string[] { "Pruning", "MinimumNToStop", "MinimumChildNodeSizeToStop", "MaximumNumberOfNodes", "MaximumNumberOfLevelsInTree", "UseVFoldCrossValidation", "NumberOfSurrogates", "VValueForVFoldCrossValidation", "StandardErrorRule", "SeedForVFoldCrossValidation", "LevelOfDetail", AlreRen.DataMinerRecipe.Model.ModelBuilding.KeyDeploymentId };
                }

                // Categorical targets add Priors and GoodnessOfFitMeasure at indices 11 and 12,
                // keeping the deployment key last.
                return new string[] { "Pruning", "MinimumNToStop", "MinimumChildNodeSizeToStop", "MaximumNumberOfNodes", "MaximumNumberOfLevelsInTree", "UseVFoldCrossValidation", "NumberOfSurrogates", "VValueForVFoldCrossValidation", "StandardErrorRule", "SeedForVFoldCrossValidation", "LevelOfDetail", "Priors", "GoodnessOfFitMeasure", AlreRen.DataMinerRecipe.Model.ModelBuilding.KeyDeploymentId };
            }
        }

        /// <summary>
        /// Gets the values.
        /// </summary>
        protected override object[] Values
        {
            get
            {
                // Minimum N and minimum child node size default to one percent of the training
                // cases, but never below 5: 2,000 cases give 20, while 300 cases give 3 and so 5.
                int numberOfCases = ProjectProperties.DataFileAccess.NumberOfCasesInTrainingData;

                bool continuous = true;
                VariableData vd = null;
                ProjectProperties.DataDefinitionModel.VariableDataFor(Node.VariableName, ref vd);
                if (vd != null && vd.VariableType == TypeOfVariable.Categorical) continuous = false;


                // Requires the node's step engine to be an Engine.ModelBuilding, since any other
                // type makes the cast throw. Its selected predictor count sets the surrogate
                // default: 2 when there are at least two predictors, otherwise 1.
                int numberOfPredictors = ((AlreRen.DataMinerRecipe.Engine.ModelBuilding)this.ProjectProperties.get_StepEngine(this.Node)).ModelNodeForPreviousNodesForSelectedPredictors.SelectedPredictors.Count;

                if (continuous)
                {
                    // Each entry lines up with the key at the same index in Keys. Both getters
                    // choose the continuous branch with the same test, so these twelve values
                    // match the twelve keys.
                    return new object[]
                        {
                            0,
                            Math.Max(5, numberOfCases / 100),
                            Math.Max(5, numberOfCases / 100),
                            200,
                            10,
                            False,
                            numberOfPredictors >= 2 ? 2 : 1,
                            10,
                            1,
                            this.Seed,
                            0,
                            AlreRen.DataMinerRecipe.Model.ModelBuilding.DeploymentCodeDictionaryValue // Deployment
                        };
                }

                // The categorical list inserts 1 for Priors and 0 for GoodnessOfFitMeasure before
                // the deployment value, giving fourteen entries.
                return new object[]
                           {
                               0,
                               Math.Max(5, numberOfCases / 100),
                               Math.Max(5, numberOfCases / 100),
                               200,
                               10,
                               False,
                               numberOfPredictors >= 2 ? 2 : 1,
                               10,
                               1,
                               this.Seed,
                               0,
                               1,
                               0,
                               AlreRen.DataMinerRecipe.Model.ModelBuilding.DeploymentCodeDictionaryValue // Deployment
                           };
            }
        }

        /// <summary>
        /// Releases the resources used by this control.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // No extra resources are released here; the base Dispose disposes the child controls
            // held in the Controls collection.
            if (disposing) { }

            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify.
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBCARTWithDeployment));
            this.numericUpDownMinimumNToStop = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMinimumChildNodeSizeToStop = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaximumNumberOfNodes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaximumNumberOfLevelsInTree = new System.Windows.Forms.NumericUpDown();
            this.labelPriors = new System.Windows.Forms.Label();
            this.comboboxPriors = new System.Windows.Forms.ComboBox();
            this.labelPruning = new System.Windows.Forms.Label();
            this.comboboxPruning = new System.Windows.Forms.ComboBox();
            this.labelMinimumNToStop = new System.Windows.Forms.Label();
            this.labelMinimumChildNodeSizeToStop = new System.Windows.Forms.Label();
            this.labelMaximumNumberOfNodes = new System.Windows.Forms.Label();
            this.labelMaximumNumberOfLevelsInTree = new System.Windows.Forms.Label();
            this.labelUseVFoldCrossValidation = new System.Windows.Forms.Label();
            this.comboboxUseVFoldCrossValidation = new System.Windows.Forms.ComboBox();
            this.labelGoodnessOfFitMeasure = new System.Windows.Forms.Label();
            this.comboboxGoodnessOfFitMeasure = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumNToStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumChildNodeSizeToStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumNumberOfNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumNumberOfLevelsInTree)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownMinimumNToStop
            // 
            resources.ApplyResources(this.numericUpDownMinimumNToStop, "numericUpDownMinimumNToStop");
            this.numericUpDownMinimumNToStop.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownMinimumNToStop.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMinimumNToStop.Name = "numericUpDownMinimumNToStop";
            this.numericUpDownMinimumNToStop.Tag = "MinimumNToStop$$$Specifies a minimum n-per-node, when pruning should begin; this val" +
    "ue controls when split selection stops and pruning begins.";
            this.numericUpDownMinimumNToStop.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericUpDownMinimumChildNodeSizeToStop
            // 
            resources.ApplyResources(this.numericUpDownMinimumChildNodeSizeToStop, "numericUpDownMinimumChildNodeSizeToStop");
            this.numericUpDownMinimumChildNodeSizeToStop.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownMinimumChildNodeSizeToStop.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMinimumChildNodeSizeToStop.Name = "numericUpDownMinimumChildNodeSizeToStop";
            this.numericUpDownMinimumChildNodeSizeToStop.Tag = resources.GetString("numericUpDownMinimumChildNodeSizeToStop.Tag");
            this.numericUpDownMinimumChildNodeSizeToStop.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericUpDownMaximumNumberOfNodes
            // 
            resources.ApplyResources(this.numericUpDownMaximumNumberOfNodes, "numericUpDownMaximumNumberOfNodes");
            this.numericUpDownMaximumNumberOfNodes.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownMaximumNumberOfNodes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaximumNumberOfNodes.Name = "numericUpDownMaximumNumberOfNodes";
            this.numericUpDownMaximumNumberOfNodes.Tag = "MaximumNumberOfNodes$$$Maximum number of nodes.";
            this.numericUpDownMaximumNumberOfNodes.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // numericUpDownMaximumNumberOfLevelsInTree
            // 
            resources.ApplyResources(this.numericUpDownMaximumNumberOfLevelsInTree, "numericUpDownMaximumNumberOfLevelsInTree");
            this.numericUpDownMaximumNumberOfLevelsInTree.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDownMaximumNumberOfLevelsInTree.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaximumNumberOfLevelsInTree.Name = "numericUpDownMaximumNumberOfLevelsInTree";
            this.numericUpDownMaximumNumberOfLevelsInTree.Tag = "MaximumNumberOfLevelsInTree$$$Maximum number of levels in tree.";
            this.numericUpDownMaximumNumberOfLevelsInTree.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelPriors
            // 
            resources.ApplyResources(this.labelPriors, "labelPriors");
            this.labelPriors.Name = "labelPriors";
            // 
            // comboboxPriors
            // 
            this.comboboxPriors.Items.AddRange(new object[] {
            resources.GetString("comboboxPriors.Items"),
            resources.GetString("comboboxPriors.Items1")});
            resources.ApplyResources(this.comboboxPriors, "comboboxPriors");
            this.comboboxPriors.Name = "comboboxPriors";
            this.comboboxPriors.Tag = "Priors$$$Specifies how to determine the a-priori classification probabilities.$$$ba" +
    "se 0";
            // 
            // labelPruning
            // 
            resources.ApplyResources(this.labelPruning, "labelPruning");
            this.labelPruning.Name = "labelPruning";
            // 
            // comboboxPruning
            // 
            this.comboboxPruning.DropDownWidth = 140;
            this.comboboxPruning.Items.AddRange(new object[] {
            resources.GetString("comboboxPruning.Items"),
            resources.GetString("comboboxPruning.Items1"),
            resources.GetString("comboboxPruning.Items2")});
            resources.ApplyResources(this.comboboxPruning, "comboboxPruning");
            this.comboboxPruning.Name = "comboboxPruning";
            this.comboboxPruning.Tag = resources.GetString("comboboxPruning.Tag");
            // 
            // labelMinimumNToStop
            // 
            resources.ApplyResources(this.labelMinimumNToStop, "labelMinimumNToStop");
            this.labelMinimumNToStop.Name = "labelMinimumNToStop";
            // 
            // labelMinimumChildNodeSizeToStop
            // 
            resources.ApplyResources(this.labelMinimumChildNodeSizeToStop, "labelMinimumChildNodeSizeToStop");
            this.labelMinimumChildNodeSizeToStop.Name = "labelMinimumChildNodeSizeToStop";
            // 
            // labelMaximumNumberOfNodes
            // 
            resources.ApplyResources(this.labelMaximumNumberOfNodes, "labelMaximumNumberOfNodes");
            this.labelMaximumNumberOfNodes.Name = "labelMaximumNumberOfNodes";
            // 
            // labelMaximumNumberOfLevelsInTree
            // 
            resources.ApplyResources(this.labelMaximumNumberOfLevelsInTree, "labelMaximumNumberOfLevelsInTree");
            this.labelMaximumNumberOfLevelsInTree.Name = "labelMaximumNumberOfLevelsInTree";
            // 
            // labelUseVFoldCrossValidation
            // 
            resources.ApplyResources(this.labelUseVFoldCrossValidation, "labelUseVFoldCrossValidation");
            this.labelUseVFoldCrossValidation.Name = "labelUseVFoldCrossValidation";
            // 
            // comboboxUseVFoldCrossValidation
            // 
            this.comboboxUseVFoldCrossValidation.Items.AddRange(new object[] {
            resources.GetString("comboboxUseVFoldCrossValidation.Items"),
            resources.GetString("comboboxUseVFoldCrossValidation.Items1")});
            resources.ApplyResources(this.comboboxUseVFoldCrossValidation, "comboboxUseVFoldCrossValidation");
            this.comboboxUseVFoldCrossValidation.Name = "comboboxUseVFoldCrossValidation";
            this.comboboxUseVFoldCrossValidation.Tag = resources.GetString("comboboxUseVFoldCrossValidation.Tag");
            // 
            // labelGoodnessOfFitMeasure
            // 
            resources.ApplyResources(this.labelGoodnessOfFitMeasure, "labelGoodnessOfFitMeasure");
            this.labelGoodnessOfFitMeasure.Name = "labelGoodnessOfFitMeasure";
            // 
            // comboboxGoodnessOfFitMeasure
            // 
            this.comboboxGoodnessOfFitMeasure.Items.AddRange(new object[] {
            resources.GetString("comboboxGoodnessOfFitMeasure.Items"),
            resources.GetString("comboboxGoodnessOfFitMeasure.Items1"),
            resources.GetString("comboboxGoodnessOfFitMeasure.Items2")});
            resources.ApplyResources(this.comboboxGoodnessOfFitMeasure, "comboboxGoodnessOfFitMeasure");
            this.comboboxGoodnessOfFitMeasure.Name = "comboboxGoodnessOfFitMeasure";
            this.comboboxGoodnessOfFitMeasure.Tag = resources.GetString("comboboxGoodnessOfFitMeasure.Tag");
            // 
            // MBCARTWithDeployment
            // 
            this.Controls.Add(this.labelPriors);
            this.Controls.Add(this.comboboxPriors);
            this.Controls.Add(this.labelPruning);
            this.Controls.Add(this.comboboxPruning);
            this.Controls.Add(this.labelMinimumNToStop);
            this.Controls.Add(this.numericUpDownMinimumNToStop);
            this.Controls.Add(this.labelMinimumChildNodeSizeToStop);
            this.Controls.Add(this.numericUpDownMinimumChildNodeSizeToStop);
            this.Controls.Add(this.labelMaximumNumberOfNodes);
            this.Controls.Add(this.numericUpDownMaximumNumberOfNodes);
            this.Controls.Add(this.labelMaximumNumberOfLevelsInTree);
            this.Controls.Add(this.numericUpDownMaximumNumberOfLevelsInTree);
            this.Controls.Add(this.labelUseVFoldCrossValidation);
            this.Controls.Add(this.comboboxUseVFoldCrossValidation);
            this.Controls.Add(this.labelGoodnessOfFitMeasure);
            this.Controls.Add(this.comboboxGoodnessOfFitMeasure);
            this.Name = "MBCARTWithDeployment";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumNToStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumChildNodeSizeToStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumNumberOfNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumNumberOfLevelsInTree)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// These are the designer-created controls. Where a control's Tag is set inline, it starts
        /// with the setting key, followed by "$$$" and a description; the priors Tag has a third
        /// "$$$" part.
        /// </summary>
        private Label labelPriors;
        private ComboBox comboboxPriors;
        private Label labelPruning;
        private ComboBox comboboxPruning;
        private Label labelMinimumNToStop;
        private NumericUpDown numericUpDownMinimumNToStop;
        private Label labelMinimumChildNodeSizeToStop;
        private NumericUpDown numericUpDownMinimumChildNodeSizeToStop;
        private Label labelMaximumNumberOfNodes;
        private NumericUpDown numericUpDownMaximumNumberOfNodes;
        private Label labelMaximumNumberOfLevelsInTree;
        private NumericUpDown numericUpDownMaximumNumberOfLevelsInTree;
        private Label labelUseVFoldCrossValidation;
        private ComboBox comboboxUseVFoldCrossValidation;
        private Label labelGoodnessOfFitMeasure;
        private ComboBox comboboxGoodnessOfFitMeasure;
    }
}
