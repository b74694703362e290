/*
 * Shows the options tab for the predictor-selection and root-cause step, whose only control of its
 * own is a spin box for how many predictors go into the subset. Keys and Values are parallel
 * arrays, and index 4 pairs the subset-size key with a default capped by the count the step engine
 * reports for the previous step. DictionaryKeyString gives that key the label text.
 * InitializeProperties caps the spin box the same way, once the base class has set up properties
 * and controls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class FeatureSelectionAndRootCauseAnalysisView : StepTabBase
	{
		#region Windows.Forms Controls // for RunOption
        private System.Windows.Forms.Label labelNumberOfVariablesInPredictorSubset;
        private System.Windows.Forms.NumericUpDown numericUpDownNumberOfVariablesInPredictorSubset;
		#endregion
      

		public FeatureSelectionAndRootCauseAnalysisView()
		{
            InitializeComponent();
            AddMouseMoveEventsForControl();
		}

        /// <summary>
        /// Designer setup: the spin box allows 1 to 2000, starts at 50 and takes its Tag and layout
        /// from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeatureSelectionAndRootCauseAnalysisView));
            this.numericUpDownNumberOfVariablesInPredictorSubset = new System.Windows.Forms.NumericUpDown();
            this.labelNumberOfVariablesInPredictorSubset = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfVariablesInPredictorSubset)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownNumberOfVariablesInPredictorSubset
            // 
            this.numericUpDownNumberOfVariablesInPredictorSubset.AccessibleDescription = null;
            this.numericUpDownNumberOfVariablesInPredictorSubset.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownNumberOfVariablesInPredictorSubset, "numericUpDownNumberOfVariablesInPredictorSubset");
            this.numericUpDownNumberOfVariablesInPredictorSubset.Font = null;
            this.numericUpDownNumberOfVariablesInPredictorSubset.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownNumberOfVariablesInPredictorSubset.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumberOfVariablesInPredictorSubset.Name = "numericUpDownNumberOfVariablesInPredictorSubset";
            this.numericUpDownNumberOfVariablesInPredictorSubset.Tag = resources.GetString("numericUpDownNumberOfVariablesInPredictorSubset.Tag");
            this.numericUpDownNumberOfVariablesInPredictorSubset.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // labelNumberOfVariablesInPredictorSubset
            // 
            this.labelNumberOfVariablesInPredictorSubset.AccessibleDescription = null;
            this.labelNumberOfVariablesInPredictorSubset.AccessibleName = null;
            resources.ApplyResources(this.labelNumberOfVariablesInPredictorSubset, "labelNumberOfVariablesInPredictorSubset");
            this.labelNumberOfVariablesInPredictorSubset.Font = null;
            this.labelNumberOfVariablesInPredictorSubset.Name = "labelNumberOfVariablesInPredictorSubset";
            // 
            // FeatureSelectionAndRootCauseAnalysisView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.labelNumberOfVariablesInPredictorSubset);
            this.Controls.Add(this.numericUpDownNumberOfVariablesInPredictorSubset);
            this.Font = null;
            this.Name = "FeatureSelectionAndRootCauseAnalysisView";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfVariablesInPredictorSubset)).EndInit();
            this.ResumeLayout(false);

        }

        public override void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag)
        {
			// Set before the base call so it is already false while the base initializes.
			ResizeToSetValue = false;
			base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
            base.InitializeControls(AlreRen.DataMinerRecipe.Core.Enums.Enums.AnalysisIdentifierEnum.Select_Predictors_and_Root_Cause_analysis);
            // The upper bound is the smaller of the force-feature-selection constant and the
            // previous step's predictor count; lowering Maximum below the current Value makes the
            // NumericUpDown pull Value down to it. This read has no guard, so a step engine of
            // another type throws here.
            numericUpDownNumberOfVariablesInPredictorSubset.Maximum = Math.Min(AlreRen.DataMinerRecipe.Core.Enums.Enums.NumberOfPredictorsToForceFeatureSelection, NumberOfPredictorsSelectedInPreviousStep);
        }

        public override void RunAndValidate(ref string messageID)
        {
            // The dictionary is prepared with a null argument before the base run and validation.
            PrepareDictionary(null);
            base.RunAndValidate(ref messageID);
        }

        public override void ListOfAdvanceTabObjects(ref ArrayList advanceTabs)
        {
            // Creates the list when the caller passes null and otherwise appends, so a second call
            // adds this tab again.
            if (advanceTabs == null) //initiliaze
                advanceTabs = new ArrayList();

            advanceTabs.Add(this);
        }

        internal override string DictionaryKeyString(object key)
		{
			// Keys 0 to 3 map to an empty string, key 4 to the localized label text, and any other
			// key to null.
			string value = null;
			string ktr = key.ToString();
			if (Keys[0] == ktr)
				value = "";
			else if (Keys[1] == ktr)
				value = "";
			else if (Keys[2] == ktr)
				value = ""; 
			else if (Keys[3] == ktr)
				value = "";
			else if (Keys[4] == ktr)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeatureSelectionAndRootCauseAnalysisView));
                return resources.GetObject("labelNumberOfVariablesInPredictorSubset.Text").ToString();
            }

			return value;
		}

		 protected override string GetTextToolTip(System.Windows.Forms.Control c)
        {
            if (c == numericUpDownNumberOfVariablesInPredictorSubset)
                return ToolTips.FeatureSelectionAdvancedDialog_numericUpDownNumberOfVariablesInPredictorSubset;
            else
                return base.GetTextToolTip(c);
        }

        protected override string[] Keys
		{
			get
			{
				return new string[]{"NumberOfCutsForContinuousPredictors", "SelectPredictorsBasedOn", 
									   "ContinuousDependentsAsCategorical", "NumberOfCutsForContinuousDependents", "NumberOfVariablesInPredictorSubset"};
			}
		}

		protected override object[] Values
		{
			get
			{
                // Starts at the constant, so if reading the engine count throws, the default stays
                // at the constant.
                int nPredictorsSelectedInPreviousStep = AlreRen.DataMinerRecipe.Core.Enums.Enums.NumberOfPredictorsToForceFeatureSelection;
                try
                {
                    nPredictorsSelectedInPreviousStep = NumberOfPredictorsSelectedInPreviousStep;
                }
                catch
 { }
				

                // Defaults by index are 10, 0, False, 10 and the capped subset size; with 30
                // predictors from the previous step and a larger constant, the subset default is
                // 30.
                return new object[] {10,
                                        0,
										AlreRen.DataMinerRecipe.Core.STATISTICAFunctionsAddIn.False,
                                        10, Math.Min(AlreRen.DataMinerRecipe.Core.Enums.Enums.NumberOfPredictorsToForceFeatureSelection, nPredictorsSelectedInPreviousStep)};
			}
		}

        private int NumberOfPredictorsSelectedInPreviousStep
        {
            get
            {
                // Casts the node's step engine; a different engine type throws
                // InvalidCastException.
                return ((AlreRen.DataMinerRecipe.Engine.FeatureSelectionAndRootCauseAnalysisEngine)ProjectProperties.get_StepEngine(Node)).NumberOfPredictorsSelectedInPreviousStep;
            }

        }
	}
}
