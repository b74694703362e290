/*
 * Supplies the random forest settings tab for model building: a default value for each settings
 * key, label text for some keys, tool tips for the numeric controls, and hiding of the prior
 * probabilities controls when the target is continuous. Keys and Values each check
 * IsTargetVariableContinuous on every read and pick one of two index-aligned branches, so a lookup
 * by index stays correct only while the target type is unchanged between reads.
 * InitializeProperties runs the base initialization first and then binds the controls to the
 * random forest analysis.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Model;

using STATISTICA;

namespace AlreRen.DataMinerRecipe.View
{
    [ComVisible(false)]
    public class MBRandomForest :  StepTabBase
    {
        #region -- constructor --

        /// <summary>
        /// The designer controls are created before AddMouseMoveEventsForControl is called, so they
        /// already exist as children of this tab when it runs.
        /// </summary>
        public MBRandomForest()
        {
            InitializeComponent();

            AddMouseMoveEventsForControl();
        }

        #endregion
        #region -- public methods --

        public override void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag)
        {
            // This is set before the base initialization runs, so the base already sees false
            // while it initializes.
            ResizeToSetValue = false;
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
			// This identifier picks the random forest analysis; the neural network tab passes
			// scSANN at the same point.
			base.InitializeControls(STATISTICA.AnalysisIdentifier.scRandomForest /*ARPCRF_ID*/);
        }
		/// <summary>
		/// Hides the prior probabilities controls only for a continuous target. Nothing here shows
		/// them again, so it relies on them starting out visible.
		/// </summary>
		protected override void ControlState(bool continuous)
		{
			// For a target that is not continuous, nothing changes here.
			if (continuous)
			{
				labelPriorProbabilities.Visible = false;
				comboboxPriorProbabilities.Visible = false;
			}
		}
        /// <summary>
        /// Maps a key to its label text by position in Keys. For a continuous target there is no
        /// Keys[12] besides the deployment id, so that entry is matched only when the target is not
        /// continuous.
        /// </summary>
        internal override String DictionaryKeyString(object key)
        {
            // A new resource manager is built on each call. It reads the same resources that
            // InitializeComponent applies to the labels.
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MBRandomForest));
            // Each comparison reads Keys again, which builds a new array and checks the target
            // type again on every test.
            try
            {
                // Keys[0]..Keys[11] share the same order for both target types, so these indexes
                // hold regardless of the branch.
                if (key.ToString() == Keys[0])//we don't need delimiter because set based unique values
                    return null;
                // Keys[1] through Keys[3] (test proportion, subsample proportion and seed) have no
                // label on this tab, so they return null.
                if (key.ToString() == Keys[1])
                    return null;
                if (key.ToString() == Keys[2])
                    return null;
                if (key.ToString() == Keys[3])
                    return null;
                // For example, the key "MinimumNToStop" matches Keys[4] in either branch and
                // returns the text of labelMinimumNToStop.
                if (key.ToString() == Keys[4])
                    return resources.GetObject("labelMinimumNToStop.Text").ToString();
                // Keys[5] through Keys[7] (advanced stopping, cycles for average, level of detail)
                // have no label here and return null.
                if (key.ToString() == Keys[5])
                    return null;
                if (key.ToString() == Keys[6])
                    return null;
                if (key.ToString() == Keys[7])
                    return null;
                // Keys[8] through Keys[11] map to the four numeric controls that have labels, in
                // the same order as Keys.
                if (key.ToString() == Keys[8])
                    return resources.GetObject("labelMaximumNumberOfLevelsInTree.Text").ToString();
                if (key.ToString() == Keys[9])
                    return resources.GetObject("labelMaximumNumberOfNodes.Text").ToString();
                if (key.ToString() == Keys[10])
                    return resources.GetObject("labelMinimumChildNodeSizeToStop.Text").ToString();
                if (key.ToString() == Keys[11])
                    return resources.GetObject("labelNumberOfAdditiveTrees.Text").ToString();
                // If the resource lookup fails, the empty catch below turns the failure into a
                // null result.
                if (!IsTargetVariableContinuous && key.ToString() == Keys[12])
                    return resources.GetObject("labelPriorProbabilities.Text").ToString();
            }
            catch { }
            // This is reached for the deployment id key in both branches, for any unlisted key,
            // and after any exception the catch swallows.
            return null;
        }

        protected override string GetTextToolTip(Control c)
        {
            // Only the five numeric controls have their own tool tips. The prior probabilities
            // combo box and every label fall through to the base class.
            if (c == numericUpDownNumberOfAdditiveTrees)
                return ToolTips.ModelBuilding_RandomForestAdvancedDialog_numericUpDownNumberOfAdditiveTrees;
            else if (c == numericUpDownMinimumNToStop)
                return ToolTips.ModelBuilding_RandomForestAdvancedDialog_numericUpDownMinimumNToStop;
            else if (c == numericUpDownMinimumChildNodeSizeToStop)
                return ToolTips.ModelBuilding_RandomForestAdvancedDialog_numericUpDownMinimumChildNodeSizeToStop;
            else if (c == numericUpDownMaximumNumberOfLevelsInTree)
                return ToolTips.ModelBuilding_RandomForestAdvancedDialog_numericUpDownMaximumNumberOfLevelsInTree;
            else if (c == numericUpDownMaximumNumberOfNodes)
                return ToolTips.ModelBuilding_RandomForestAdvancedDialog_numericUpDownMaximumNumberOfNodes;

            else
                return base.GetTextToolTip(c);
        }

        #endregion
        #region -- helper methods --

        protected override string[] Keys
        {
            get
            {
				// Computed on each read. A continuous target drops PriorProbabilities, so the
				// arrays differ in length by one.
				bool continuous = IsTargetVariableContinuous;
				// The continuous branch has 13 keys, with the deployment id at index 12.
				if (continuous)
				{
					return new string[] 
					{
						"NumberOfPredictorsInEachNode",
						"AutomaticTestDataProportion",
						"SubsampleProportion",
						"SeedForRandomNumberGenerator",
						"MinimumNToStop",
						"EnableAdvanceStoppingCondition",
						"NumberOfCyclesForAverage",
						"LevelOfDetail",
						"MaximumNumberOfLevelsInTree",
						"MaximumNumberOfNodes",
						"MinimumChildNodeSizeToStop",
						"NumberOfAdditiveTrees",
						AlreRen.DataMinerRecipe.Model.ModelBuilding.KeyDeploymentId
					};
				}
				else
				{
					// In this branch PriorProbabilities sits at index 12 and pushes the deployment
					// id to index 13.
					return new string[] 
					{
						"NumberOfPredictorsInEachNode",
						"AutomaticTestDataProportion",
						"SubsampleProportion",
						"SeedForRandomNumberGenerator",
						"MinimumNToStop",
						"EnableAdvanceStoppingCondition",
						"NumberOfCyclesForAverage",
						"LevelOfDetail",
						"MaximumNumberOfLevelsInTree",
						"MaximumNumberOfNodes",
						"MinimumChildNodeSizeToStop",
						"NumberOfAdditiveTrees",
						"PriorProbabilities",
						AlreRen.DataMinerRecipe.Model.ModelBuilding.KeyDeploymentId
					};
				}
            }
        }

        /// <summary>
        /// Must stay index-aligned with Keys for the same target type: the continuous branch has 13
        /// entries and the other has 14.
        /// </summary>
        protected override object[] Values
        {
            // MinimumNToStop uses integer division with a floor of 5. For example, 10,000 valid
            // cases give max(5, 20) = 20, and 1,000 cases give max(5, 2) = 5. With no selected
            // predictors, NumberOfPredictorsInEachNode defaults to 0.
            get
            {
				// Caps predictors per node at 30. With 12 selected predictors, the default is 12.
				int nNumberOfPredictors = Step.ModelNodeForPreviousNodesForSelectedPredictors.SelectedPredictors.Count;
				// This is read separately from the check in Keys. Both reads must return the same
				// answer for the two arrays to line up.
				bool continuous = IsTargetVariableContinuous;
				if (continuous)
				{
					// These 13 values line up one-to-one with the continuous key list.
					return new Object[] 
					{
						(Math.Min(30, nNumberOfPredictors)),           // NumberOfPredictorsInEachNode
						0.3,                                           // AutomaticTestDataProportion
						0.5,                                           //      SubsampleProportion
						Seed,                                          // SeedForRandomNumberGenerator
						Math.Max(5, ValidNumberOfCases / 500),         // MinimumNToStop
						STATISTICAFunctionsAddIn.True,                 // EnableAdvanceStoppingCondition
						10,                                            // NumberOfCyclesForAverage
						0,                                             // LevelOfDetail
						10,                                            // MaximumNumberOfLevelsInTree
						100,                                           // MaximumNumberOfNodes
						5,                                             // MinimumChildNodeSizeToStop
						100,                                           // NumberOfAdditiveTrees
						AlreRen.DataMinerRecipe.Model.ModelBuilding.DeploymentCodeDictionaryValue    // DeploymentCode
					};
				}
				else
				{
					// This branch matches the 14-key list. The extra value 1 is the
					// PriorProbabilities default at index 12.
					return new Object[] 
					{
						(Math.Min(30, nNumberOfPredictors)),           // NumberOfPredictorsInEachNode
						0.3,                                           // AutomaticTestDataProportion
						0.5,                                           //      SubsampleProportion
						Seed,                                          // SeedForRandomNumberGenerator
						Math.Max(5, ValidNumberOfCases / 500),		// MinimumNToStop
						STATISTICAFunctionsAddIn.True,                 // EnableAdvanceStoppingCondition
						10,                                            // NumberOfCyclesForAverage
						0,                                             // LevelOfDetail
						10,                                            // MaximumNumberOfLevelsInTree
						100,                                           // MaximumNumberOfNodes
						5,                                             // MinimumChildNodeSizeToStop
						100,                                           // NumberOfAdditiveTrees
						1,                                             // PriorProbabilities
						AlreRen.DataMinerRecipe.Model.ModelBuilding.DeploymentCodeDictionaryValue    // DeploymentCode
					};
				}
            }
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			// The base Dispose is called whether disposing is true or false.
			base.Dispose(disposing);
		}

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBRandomForest));
            this.numericUpDownNumberOfAdditiveTrees = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMinimumNToStop = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMinimumChildNodeSizeToStop = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaximumNumberOfLevelsInTree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaximumNumberOfNodes = new System.Windows.Forms.NumericUpDown();
            this.labelNumberOfAdditiveTrees = new System.Windows.Forms.Label();
            this.labelMinimumNToStop = new System.Windows.Forms.Label();
            this.labelMinimumChildNodeSizeToStop = new System.Windows.Forms.Label();
            this.labelMaximumNumberOfLevelsInTree = new System.Windows.Forms.Label();
            this.labelMaximumNumberOfNodes = new System.Windows.Forms.Label();
            this.labelPriorProbabilities = new System.Windows.Forms.Label();
            this.comboboxPriorProbabilities = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfAdditiveTrees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumNToStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumChildNodeSizeToStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumNumberOfLevelsInTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumNumberOfNodes)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownNumberOfAdditiveTrees
            // 
            resources.ApplyResources(this.numericUpDownNumberOfAdditiveTrees, "numericUpDownNumberOfAdditiveTrees");
            this.numericUpDownNumberOfAdditiveTrees.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDownNumberOfAdditiveTrees.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownNumberOfAdditiveTrees.Name = "numericUpDownNumberOfAdditiveTrees";
            this.numericUpDownNumberOfAdditiveTrees.Tag = resources.GetString("numericUpDownNumberOfAdditiveTrees.Tag");
            this.numericUpDownNumberOfAdditiveTrees.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numericUpDownMinimumNToStop
            // 
            resources.ApplyResources(this.numericUpDownMinimumNToStop, "numericUpDownMinimumNToStop");
            this.numericUpDownMinimumNToStop.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownMinimumNToStop.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownMinimumNToStop.Name = "numericUpDownMinimumNToStop";
            this.numericUpDownMinimumNToStop.Tag = resources.GetString("numericUpDownMinimumNToStop.Tag");
            this.numericUpDownMinimumNToStop.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // numericUpDownMinimumChildNodeSizeToStop
            // 
            resources.ApplyResources(this.numericUpDownMinimumChildNodeSizeToStop, "numericUpDownMinimumChildNodeSizeToStop");
            this.numericUpDownMinimumChildNodeSizeToStop.Maximum = new decimal(new int[] {
            999,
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
            1,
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
            this.numericUpDownMaximumNumberOfLevelsInTree.Tag = resources.GetString("numericUpDownMaximumNumberOfLevelsInTree.Tag");
            this.numericUpDownMaximumNumberOfLevelsInTree.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDownMaximumNumberOfNodes
            // 
            resources.ApplyResources(this.numericUpDownMaximumNumberOfNodes, "numericUpDownMaximumNumberOfNodes");
            this.numericUpDownMaximumNumberOfNodes.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownMaximumNumberOfNodes.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownMaximumNumberOfNodes.Name = "numericUpDownMaximumNumberOfNodes";
            this.numericUpDownMaximumNumberOfNodes.Tag = resources.GetString("numericUpDownMaximumNumberOfNodes.Tag");
            this.numericUpDownMaximumNumberOfNodes.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // labelNumberOfAdditiveTrees
            // 
            resources.ApplyResources(this.labelNumberOfAdditiveTrees, "labelNumberOfAdditiveTrees");
            this.labelNumberOfAdditiveTrees.Name = "labelNumberOfAdditiveTrees";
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
            // labelMaximumNumberOfLevelsInTree
            // 
            resources.ApplyResources(this.labelMaximumNumberOfLevelsInTree, "labelMaximumNumberOfLevelsInTree");
            this.labelMaximumNumberOfLevelsInTree.Name = "labelMaximumNumberOfLevelsInTree";
            // 
            // labelMaximumNumberOfNodes
            // 
            resources.ApplyResources(this.labelMaximumNumberOfNodes, "labelMaximumNumberOfNodes");
            this.labelMaximumNumberOfNodes.Name = "labelMaximumNumberOfNodes";
            // 
            // labelPriorProbabilities
            // 
            resources.ApplyResources(this.labelPriorProbabilities, "labelPriorProbabilities");
            this.labelPriorProbabilities.Name = "labelPriorProbabilities";
            // 
            // comboboxPriorProbabilities
            // 
            this.comboboxPriorProbabilities.Items.AddRange(new object[] {
            resources.GetString("comboboxPriorProbabilities.Items"),
            resources.GetString("comboboxPriorProbabilities.Items1")});
            resources.ApplyResources(this.comboboxPriorProbabilities, "comboboxPriorProbabilities");
            this.comboboxPriorProbabilities.Name = "comboboxPriorProbabilities";
            this.comboboxPriorProbabilities.Tag = resources.GetString("comboboxPriorProbabilities.Tag");
            // 
            // MBRandomForest
            // 
            this.Controls.Add(this.labelPriorProbabilities);
            this.Controls.Add(this.comboboxPriorProbabilities);
            this.Controls.Add(this.labelNumberOfAdditiveTrees);
            this.Controls.Add(this.numericUpDownNumberOfAdditiveTrees);
            this.Controls.Add(this.labelMinimumNToStop);
            this.Controls.Add(this.numericUpDownMinimumNToStop);
            this.Controls.Add(this.labelMinimumChildNodeSizeToStop);
            this.Controls.Add(this.numericUpDownMinimumChildNodeSizeToStop);
            this.Controls.Add(this.labelMaximumNumberOfLevelsInTree);
            this.Controls.Add(this.numericUpDownMaximumNumberOfLevelsInTree);
            this.Controls.Add(this.labelMaximumNumberOfNodes);
            this.Controls.Add(this.numericUpDownMaximumNumberOfNodes);
            this.Name = "MBRandomForest";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfAdditiveTrees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumNToStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumChildNodeSizeToStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumNumberOfLevelsInTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumNumberOfNodes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Each label is paired with the numeric control that follows it. InitializeComponent sets
        /// their ranges, for example 5 to 5000 additive trees and 1 to 32 tree levels.
        /// </summary>
        private System.Windows.Forms.Label labelNumberOfAdditiveTrees;
        private System.Windows.Forms.NumericUpDown numericUpDownNumberOfAdditiveTrees;
        private System.Windows.Forms.Label labelMinimumNToStop;
        private System.Windows.Forms.NumericUpDown numericUpDownMinimumNToStop;
        private System.Windows.Forms.Label labelMinimumChildNodeSizeToStop;
        private System.Windows.Forms.NumericUpDown numericUpDownMinimumChildNodeSizeToStop;
        private System.Windows.Forms.Label labelMaximumNumberOfLevelsInTree;
        private System.Windows.Forms.NumericUpDown numericUpDownMaximumNumberOfLevelsInTree;
        private System.Windows.Forms.Label labelMaximumNumberOfNodes;
        private System.Windows.Forms.NumericUpDown numericUpDownMaximumNumberOfNodes;
        /// <summary>
        /// These two controls are the only ones that ControlState hides. The combo box gets its two
        /// items from resources.
        /// </summary>
        private System.Windows.Forms.Label labelPriorProbabilities;
        private System.Windows.Forms.ComboBox comboboxPriorProbabilities;
		
    }
}
