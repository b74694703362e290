/*
 * Defines the settings tab for a Multiple Binary Classification with Support Vector Machines step,
 * with a kernel-type drop-down and numeric boxes for the iteration limit and stopping accuracy.
 * Keys and Values form two arrays that are paired by position, and they hold the stored defaults
 * for the step's settings, from sampling through to the deployment id. DictionaryKeyString uses
 * those same Keys to turn a key into its localized label text. InitializeProperties passes the
 * tab's context to StepTabBase and then sets up the controls for the MBSVM analysis.
 */
namespace AlreRen.DataMinerRecipe.View
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using STATISTICA;
    using System.Runtime.InteropServices;
	using AlreRen.DataMinerRecipe.Core;
	using AlreRen.DataMinerRecipe.Core.Enums;

    /// <summary>
    /// This class provides the functionality for the "Multiple Binary Classification with Support Vector Machines" step.
    /// </summary>
    [ComVisible(false)]
    public class MBSVM : StepTabBase
    {
        /// <summary>
        /// Only three settings get their own control on this tab; the other keys in Keys have no
        /// control here and keep their values from Values.
        /// </summary>
        private Label labelKernelType;
        private ComboBox comboboxKernelType;
        private Label labelMaxNoOfIterations;
        private NumericUpDown numericUpDownMaxNoOfIterations;
        private Label labelStoppingAccuracy;
        private NumericUpDown numericUpDownStoppingAccuracy;

        /// <summary>
        /// Initializes a new instance of the MBSVM class.
        /// </summary>
        public MBSVM()
        {
            // The designer controls have to exist before AddMouseMoveEventsForControl runs.
            InitializeComponent();
            AddMouseMoveEventsForControl();
        }

        /// <summary>
        /// ResizeToSetValue is cleared before the base call so that base initialization already
        /// sees it. InitializeControls then runs with the MBSVM analysis identifier once the base
        /// has taken the tag and node context.
        /// </summary>
        public override void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag)
        {
			this.ResizeToSetValue = false;
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
			InitializeControls(AnalysisIdentifier.MBSVM);
        }

        # region Resources

        /// <summary>
        /// Compares the key's text with each entry of Keys in turn and returns localized label text
        /// only for indices 6, 13 and 14. For example, the key "KernelType" matches Keys[6] and
        /// returns the resource text for labelKernelType.Text. Any other index, including index 20
        /// (the deployment id key), returns null.
        /// </summary>
        internal override string DictionaryKeyString(object key)
        {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MBSVM));
            // A null key, or a resource that GetObject does not find, throws on ToString; the
            // empty catch turns either case into a null result.
            try
            {
                if (key.ToString() == this.Keys[0]) return null;
                else if (key.ToString() == this.Keys[1]) return null;
                else if (key.ToString() == this.Keys[2]) return null;
                else if (key.ToString() == this.Keys[3]) return null;
                else if (key.ToString() == this.Keys[4]) return null;
                else if (key.ToString() == this.Keys[5]) return null;
                else if (key.ToString() == this.Keys[6]) return resources.GetObject("labelKernelType.Text").ToString();
                else if (key.ToString() == this.Keys[7]) return null;
                else if (key.ToString() == this.Keys[8]) return null;
                else if (key.ToString() == this.Keys[9]) return null;
                else if (key.ToString() == this.Keys[10]) return null;
                else if (key.ToString() == this.Keys[11]) return null;
                else if (key.ToString() == this.Keys[12]) return null;
                else if (key.ToString() == this.Keys[13]) return resources.GetObject("labelMaxNoOfIterations.Text").ToString();
                else if (key.ToString() == this.Keys[14]) return resources.GetObject("labelStoppingAccuracy.Text").ToString();
                else if (key.ToString() == this.Keys[15]) return null;
                else if (key.ToString() == this.Keys[16]) return null;
                else if (key.ToString() == this.Keys[17]) return null;
                else if (key.ToString() == this.Keys[18]) return null;
                else if (key.ToString() == this.Keys[19]) return null;
            }
            catch
            { 
            }

            return null;
        }

        /// <summary>
        /// Only the kernel combo box has its own tooltip here; every other control falls back to
        /// the base lookup.
        /// </summary>
        protected override string GetTextToolTip(Control c)
        {
            if (c == this.comboboxKernelType)
                return ToolTips.ModelBuilding_SVMAdvancedDialog_comboboxKernelType;
            else
                return base.GetTextToolTip(c);
        }

        #endregion

        # region Data Used For Saving
        /// <summary>
        /// Returns the keys of the tag items that will be stored
        /// </summary>
        protected override string[] Keys
        {
            // IsTargetVariableContinuous chooses between two arrays, and both hold the same 21
            // names in the same order. Any entry added or moved here must be matched at the same
            // index in Values.
            get
            {
                bool bContinuousresponse1 = this.IsTargetVariableContinuous;

                if (bContinuousresponse1)
                {
                    return new string[]{
                "ApplySampling" ,              
                "SamplingMethod" ,             
                "SizeOfTrainingSample" ,               
                "SeedForRandomSampling" ,               
                "SVMType" ,               
                "CParameter" ,               
                "KernelType" ,              
                "Degree" ,              
                "Gam" ,              
                "Coefficient" ,  
                "ApplyCrossV" , 
                "VValue" ,               
                "CrossVSeed" ,               
                "MaxNoOfIterations" ,
                "StoppingAccuracy" ,
                "CacheSize" ,              
                "ScaleInputs" , 
                "ShrinkData" ,               
                "UsePenalty" , 
                "LevelOfDetail", 
				Model.ModelBuilding.KeyDeploymentId};
                }
                else
                {
                    return new string[]{
                "ApplySampling" ,              
                "SamplingMethod" ,             
                "SizeOfTrainingSample" ,               
                "SeedForRandomSampling" ,               
                "SVMType" ,               
                "CParameter" ,               
                "KernelType" ,              
                "Degree" ,              
                "Gam" ,              
                "Coefficient" ,  
                "ApplyCrossV" , 
                "VValue" ,               
                "CrossVSeed" ,               
                "MaxNoOfIterations" ,
                "StoppingAccuracy" ,
                "CacheSize" ,              
                "ScaleInputs" , 
                "ShrinkData" ,               
                "UsePenalty" ,
				"LevelOfDetail",
				Model.ModelBuilding.KeyDeploymentId};
                }
            }
        }

        /// <summary>
        /// Returns the values of the tag items that will be stored
        /// </summary>
        protected override object[] Values
        {
            // Each entry is the default for the key at the same index in Keys. For example, index
            // 13 pairs "MaxNoOfIterations" with 500, and index 14 pairs "StoppingAccuracy" with
            // 0.001. The two sampling-seed slots, 3 and 12, both take this.Seed.
            get
            {
                //UPDATE AFTER CHANGING ANYTHING IN KEYS
                bool bContinuousresponse1 = this.IsTargetVariableContinuous;
                if (bContinuousresponse1)
                {
                    return new object[]{
                STATISTICAFunctionsAddIn.True,
                1,
                75,
                this.Seed,
                1,
                10,
                3,
                0.25,
                3,
                0, 
                STATISTICAFunctionsAddIn.True,
                10,
                this.Seed,
                500,
                0.001,
                40,
                STATISTICAFunctionsAddIn.True,
                STATISTICAFunctionsAddIn.True,
                STATISTICAFunctionsAddIn.False,
                0,
                Model.ModelBuilding.DeploymentCodeDictionaryValue};
                }
                else
                {
                    return new object[]{
                STATISTICAFunctionsAddIn.True,
                1,
                75,
                this.Seed,
                1,
                10,
                3,
                0.25,
                3,
                0, 
                STATISTICAFunctionsAddIn.True,
                10,
                this.Seed,
                500,
                0.001,
                40,
                STATISTICAFunctionsAddIn.True,
                STATISTICAFunctionsAddIn.True,
                STATISTICAFunctionsAddIn.False,
                0,
                Model.ModelBuilding.DeploymentCodeDictionaryValue};
                }
            }
        }
        #endregion


        /// <summary>
        /// Adds nothing of its own and leaves all disposal to StepTabBase.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Each input control's Tag begins with its Keys name, followed by "$$$" and a description.
        /// Both numeric boxes have Maximum set to 99999999, built from the decimal int[] {low, mid,
        /// high, flags} form. The stopping-accuracy box shows 5 decimal places, so its smallest
        /// visible step is 0.00001. BeginInit and EndInit bracket the numeric setup, so their
        /// properties are applied together.
        /// </summary>
        private void InitializeComponent()
        {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MBSVM));
			this.labelKernelType = new System.Windows.Forms.Label();
			this.comboboxKernelType = new System.Windows.Forms.ComboBox();
			this.labelMaxNoOfIterations = new System.Windows.Forms.Label();
			this.numericUpDownMaxNoOfIterations = new System.Windows.Forms.NumericUpDown();
			this.labelStoppingAccuracy = new System.Windows.Forms.Label();
			this.numericUpDownStoppingAccuracy = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNoOfIterations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoppingAccuracy)).BeginInit();
			this.SuspendLayout();
			// 
			// labelKernelType
			// 
			resources.ApplyResources(this.labelKernelType, "labelKernelType");
			this.labelKernelType.Name = "labelKernelType";
			// 
			// comboboxKernelType
			// 
			this.comboboxKernelType.Items.AddRange(new object[] {
            resources.GetString("comboboxKernelType.Items"),
            resources.GetString("comboboxKernelType.Items1"),
            resources.GetString("comboboxKernelType.Items2"),
            resources.GetString("comboboxKernelType.Items3")});
			resources.ApplyResources(this.comboboxKernelType, "comboboxKernelType");
			this.comboboxKernelType.Name = "comboboxKernelType";
			this.comboboxKernelType.Tag = "KernelType$$$Specifies the type of the Kenrel used by the SVM model";
			// 
			// labelMaxNoOfIterations
			// 
			resources.ApplyResources(this.labelMaxNoOfIterations, "labelMaxNoOfIterations");
			this.labelMaxNoOfIterations.Name = "labelMaxNoOfIterations";
			// 
			// numericUpDownMaxNoOfIterations
			// 
			resources.ApplyResources(this.numericUpDownMaxNoOfIterations, "numericUpDownMaxNoOfIterations");
			this.numericUpDownMaxNoOfIterations.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.numericUpDownMaxNoOfIterations.Name = "numericUpDownMaxNoOfIterations";
			this.numericUpDownMaxNoOfIterations.Tag = "MaxNoOfIterations$$$The maximum number of iterations that can be applied in training" +
    " the SVM model";
			this.numericUpDownMaxNoOfIterations.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			// 
			// labelStoppingAccuracy
			// 
			resources.ApplyResources(this.labelStoppingAccuracy, "labelStoppingAccuracy");
			this.labelStoppingAccuracy.Name = "labelStoppingAccuracy";
			// 
			// numericUpDownStoppingAccuracy
			// 
			this.numericUpDownStoppingAccuracy.DecimalPlaces = 5;
			resources.ApplyResources(this.numericUpDownStoppingAccuracy, "numericUpDownStoppingAccuracy");
			this.numericUpDownStoppingAccuracy.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.numericUpDownStoppingAccuracy.Name = "numericUpDownStoppingAccuracy";
			this.numericUpDownStoppingAccuracy.Tag = "StoppingAccuracy$$$Training stops when the given level of accuracy is reached";
			// 
			// MBSVM
			// 
			this.Controls.Add(this.labelMaxNoOfIterations);
			this.Controls.Add(this.numericUpDownMaxNoOfIterations);
			this.Controls.Add(this.labelStoppingAccuracy);
			this.Controls.Add(this.numericUpDownStoppingAccuracy);
			this.Controls.Add(this.labelKernelType);
			this.Controls.Add(this.comboboxKernelType);
			this.Name = "MBSVM";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxNoOfIterations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoppingAccuracy)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
