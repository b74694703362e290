/*
 * Defines two settings tabs derived from StepTabBase. The first caps how many predictors to
 * extract using the count chosen in the previous step. The second holds learning-rate, tree-count
 * and node-size settings. Each tab builds its controls from its own embedded resources, and
 * InitializeProperties runs the base setup and binds the tab to an analysis identifier. Keys and
 * Values are parallel arrays of setting names and defaults, and each picks its variant from the
 * target variable's type, so both must be read under the same target to stay aligned. The other
 * overrides map keys and controls to localized labels and tooltips, and hide the prior controls
 * for a continuous target.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using STATISTICA;
using System.Resources;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Model;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Settings tab whose predictor-count spinner is bounded by the previous step's selection; its
    /// defaults depend on the training case count and on whether the target variable is
    /// categorical.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]	
    public class FSCARTwithDeploymentViewAdvancedTab1 : StepTabBase
    {        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FSCARTwithDeploymentViewAdvancedTab1"/> class.
        /// </summary>
        public FSCARTwithDeploymentViewAdvancedTab1()
        {            
            // Controls must exist before the mouse-move handlers are attached to them.
            InitializeComponent();
            AddMouseMoveEventsForControl();
        }


        #endregion
       
        #region Private Members

        private Label labelPriors;
        private Label labelNumOfPredToExtract;
        /// <summary>
        /// Starts with a design-time Maximum of 1000, which InitializeProperties lowers.
        /// </summary>
        NumericUpDown numericUpDownNumOfPredictorsToExtract;
        /// <summary>
        /// DropDownList style limits the choice to the two resource-supplied items.
        /// </summary>
        ComboBox comboboxPriors;
     

        /// <summary>
        /// Creates the controls and applies localized text and layout from this type's resources.
        /// The spinner is set up between BeginInit and EndInit so that its range and value are
        /// applied as a unit. SuspendLayout and ResumeLayout(false) defer layout until all four
        /// controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSCARTwithDeploymentViewAdvancedTab1));
            this.labelPriors = new System.Windows.Forms.Label();
            this.comboboxPriors = new System.Windows.Forms.ComboBox();
            this.labelNumOfPredToExtract = new System.Windows.Forms.Label();
            this.numericUpDownNumOfPredictorsToExtract = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumOfPredictorsToExtract)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPriors
            // 
            this.labelPriors.AccessibleDescription = null;
            this.labelPriors.AccessibleName = null;
            resources.ApplyResources(this.labelPriors, "labelPriors");
            this.labelPriors.Font = null;
            this.labelPriors.Name = "labelPriors";
            // 
            // comboboxPriors
            // 
            this.comboboxPriors.AccessibleDescription = null;
            this.comboboxPriors.AccessibleName = null;
            resources.ApplyResources(this.comboboxPriors, "comboboxPriors");
            this.comboboxPriors.BackgroundImage = null;
            this.comboboxPriors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboboxPriors.Font = null;
            this.comboboxPriors.Items.AddRange(new object[] {
            resources.GetString("comboboxPriors.Items"),
            resources.GetString("comboboxPriors.Items1")});
            this.comboboxPriors.Name = "comboboxPriors";
            this.comboboxPriors.Tag = "Priors$$$Specifies how to determine the a-priori classification probabilities.";
            // 
            // labelNumOfPredToExtract
            // 
            this.labelNumOfPredToExtract.AccessibleDescription = null;
            this.labelNumOfPredToExtract.AccessibleName = null;
            resources.ApplyResources(this.labelNumOfPredToExtract, "labelNumOfPredToExtract");
            this.labelNumOfPredToExtract.Font = null;
            this.labelNumOfPredToExtract.Name = "labelNumOfPredToExtract";
            // 
            // numericUpDownNumOfPredictorsToExtract
            // 
            this.numericUpDownNumOfPredictorsToExtract.AccessibleDescription = null;
            this.numericUpDownNumOfPredictorsToExtract.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownNumOfPredictorsToExtract, "numericUpDownNumOfPredictorsToExtract");
            this.numericUpDownNumOfPredictorsToExtract.Font = null;
            this.numericUpDownNumOfPredictorsToExtract.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownNumOfPredictorsToExtract.Name = "numericUpDownNumOfPredictorsToExtract";
            this.numericUpDownNumOfPredictorsToExtract.Tag = "NumberOfPredictorsToExtract$$$Number of predictors to be extracted from the sheet." +
    "";
            // 
            // FSCARTwithDeploymentViewAdvancedTab1
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.numericUpDownNumOfPredictorsToExtract);
            this.Controls.Add(this.labelNumOfPredToExtract);
            this.Controls.Add(this.labelPriors);
            this.Controls.Add(this.comboboxPriors);
            this.Font = null;
            this.Name = "FSCARTwithDeploymentViewAdvancedTab1";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumOfPredictorsToExtract)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// ResizeToSetValue is assigned before the base call, so anything the base setup does with
        /// it already sees false.
        /// </summary>
        public override void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag)
        {
            ResizeToSetValue = false;
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
            base.InitializeControls(AnalysisIdentifier.STA_SC_RTree);
            // Runs after the base setup and reads the step engine for Node. For example, if the
            // previous step selected 12 predictors and the constant is larger, Maximum becomes 12,
            // and WinForms clamps a higher current Value down to it.
            this.numericUpDownNumOfPredictorsToExtract.Maximum = Math.Min(Enums.NumberOfPredictorsToForceFeatureSelection,NumberOfPredictorsSelectedInPreviousStep);
        }
        

        /// <summary>
        /// Passing false does not re-show the priors controls, so once hidden they stay hidden.
        /// </summary>
        protected override void ControlState(bool continuous)
        {
            if (continuous)
            {
                labelPriors.Visible = false;
                comboboxPriors.Visible = false;          
            }          
        }


        /// <summary>
        /// Returns "" for the first four keys, the localized label text for
        /// NumberOfPredictorsToExtract, and null for any other key. key must not be null because
        /// ToString is called on it.
        /// </summary>
        internal override string DictionaryKeyString(object key)
        {
            string keyToReturn = null;
            string keystring = key.ToString();
            // Keys is rebuilt on each access, and its first four entries differ by target type. In
            // the nine-entry list they run from Pruning to MaximumNumberOfNodes; in the
            // eleven-entry list they are GoodnessOfFitMeasure, Pruning, MinimumNToStop and
            // MinimumChildNodeSizeToStop.
            if (Keys[0] == keystring) keyToReturn = "";
            else if (Keys[1] == keystring) keyToReturn = "";
            else if (Keys[2] == keystring) keyToReturn = "";
            else if (Keys[3] == keystring) keyToReturn = "";
            else if ("NumberOfPredictorsToExtract" == keystring)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSCARTwithDeploymentViewAdvancedTab1));
                return resources.GetObject("labelNumOfPredToExtract.Text").ToString();

            }

            return keyToReturn;
        }
        protected override string GetTextToolTip(Control c)
        {
            // Controls are matched by reference; any other control falls through to the base
            // tooltip.
            if (c == numericUpDownNumOfPredictorsToExtract)
                return ToolTips.FeatureSelectionCARTAdvancedDialog_numericUpDownNumOfPredictorsToExtract;
            else if (c == comboboxPriors)
                return ToolTips.FeatureSelectionCARTAdvancedDialog_comboboxPriors;
           
            
            
            return base.GetTextToolTip(c);
        }
        /// <summary>
        /// Each read looks up the target variable again. The nine-entry list is returned unless the
        /// target is found and is Categorical, so an unknown target also gets the nine entries.
        /// </summary>
        protected override string[] Keys
        {
            get
            {
                bool targetcategorical = true;
                VariableData targetVariable = null;
                // VariableDataFor fills targetVariable through ref; it stays null when nothing is
                // assigned, and the null check below relies on that.
                ProjectProperties.DataDefinitionModel.VariableDataFor(Node.VariableName, ref targetVariable);
                if (targetVariable != null && targetVariable.VariableType == TypeOfVariable.Categorical)
                    targetcategorical = false;

                if (targetcategorical)
                {

                    return new string[]{
                       
                        "Pruning",
                        "MinimumNToStop",
                        "MinimumChildNodeSizeToStop",
                        "MaximumNumberOfNodes",
                        "MaximumNumberOfLevelsInTree",
                        "UseVFoldCrossValidation",
                        "NumberOfSurrogates",
                        "LevelOfDetail",
                        "NumberOfPredictorsToExtract"      
                    };
                }
                return new string[]{
                        "GoodnessOfFitMeasure",
                        "Pruning",
                        "MinimumNToStop",
                        "MinimumChildNodeSizeToStop",
                        "MaximumNumberOfNodes",
                        "MaximumNumberOfLevelsInTree",
                        "UseVFoldCrossValidation",
                        "NumberOfSurrogates",
                        "Priors",
                        "LevelOfDetail",
                        "NumberOfPredictorsToExtract"    
                    };
            }
        }

        /// <summary>
        /// Builds defaults in the same order and under the same target test as Keys; index i here
        /// is the default for Keys[i].
        /// </summary>
        protected override object[] Values
        {
            get
            {
                // The case count drives the stopping sizes. For example, 600 cases give 600 / 30 =
                // 20, while 100 cases give 3, which Math.Max raises to 5.
                int number = ProjectProperties.DataFileAccess.NumberOfCasesInTrainingData;
                bool targetcategorical = true;
                VariableData targetVariable = null;
                ProjectProperties.DataDefinitionModel.VariableDataFor(Node.VariableName, ref targetVariable);
                if (targetVariable != null && targetVariable.VariableType == TypeOfVariable.Categorical)
                    targetcategorical = false;
                // Starts at the constant cap and is then replaced by the smaller of the previous
                // step's count and that cap.
                int numberOfPredictors = Enums.NumberOfPredictorsToForceFeatureSelection;
                try
                {
                    numberOfPredictors = NumberOfPredictorsSelectedInPreviousStep;
                    numberOfPredictors = Math.Min(numberOfPredictors, Enums.NumberOfPredictorsToForceFeatureSelection);
                }
                catch
                {
                    // Any failure in reading the engine, such as a failed cast, falls back to 1
                    // predictor, which also sets NumberOfSurrogates to 1.
                    numberOfPredictors = 1;
                }
               if (targetcategorical)
                {

                    // Nine defaults that pair with the nine-entry Keys list. NumberOfSurrogates is
                    // 2 when at least two predictors are available, otherwise 1.
                    return new object[] { 
                        //Pruning
                        0,
                        //MinimumNToStop
                        Math.Max(5,number / 30),
                        //MinimumChildNodeSizeToStop
                        Math.Max(5, number / 30),
                        //MaximumNumberOfNodes
                        50,
                        //MaximumNumberOfLevelsInTree
                        5,
                        //UseVFoldCrossValidation
                        STATISTICAFunctionsAddIn.False,
                        //NumberOfSurrogates
                       (numberOfPredictors)>= 2 ? 2 : 1,
                        //LevelOfDetail
                        -1,
                        //NumberOfPredictorsToExtract
                       numberOfPredictors
                    };
                 }
               // Eleven defaults that pair with the eleven-entry Keys list, adding
               // GoodnessOfFitMeasure first and Priors before LevelOfDetail.
               return new object[]{
                    //GoodnessOfFitMeasure
                    0,
                    //Pruning
                    0,
                    //MinimumNToStop
                    Math.Max(5, number / 30),
                    //MinimumChildNodeSizeToStop
                    Math.Max(5, number / 30),
                    //MaximumNumberOfNodes
                    50,
                    //MaximumNumberOfLevelsInTree
                    5,
                    //UseVFoldCrossValidation
                    STATISTICAFunctionsAddIn.False,
                    //NumberOfSurrogates
                     (numberOfPredictors)>= 2 ? 2 : 1,
                    //Priors
                    1,
                    //LevelOfDetail
                    -1,
                    //NumberOfPredictorsToExtract
                    numberOfPredictors 
                    
                };
            }
        }
        int NumberOfPredictorsSelectedInPreviousStep
        {
            get
            {
                // The explicit cast throws when the step engine for Node is of another type, and a
                // null engine throws on member access. Values catches both cases, but
                // InitializeProperties does not.
                return((FeatureSelectionAndRootCauseAnalysisEngine)ProjectProperties.get_StepEngine(Node)).NumberOfPredictorsSelectedInPreviousStep;
            }
        }

        #endregion
    }

    /// <summary>
    /// Settings tab with learning-rate, tree-count and node-size parameters for the STA_BrT_FitB
    /// analysis; its Keys and Values gain a PriorProbabilities entry when the target is not
    /// continuous.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MBBoostingTree : StepTabBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MBBoostingTree"/> class.
        /// </summary>
        public MBBoostingTree()
        {            
            InitializeComponent();
            AddMouseMoveEventsForControl();
        }
        #endregion

        #region BaseTabBase Members 

        public override void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag)
        {
            ResizeToSetValue = false;
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
            // Binds the tab to its analysis identifier after the base setup has stored the tag and
            // node objects.
            base.InitializeControls(AnalysisIdentifier.STA_BrT_FitB);
        }
        protected override void ControlState(bool continuous)
        {
            if (continuous)
            {
                labelPriorProbabilities.Visible = false;
                comboboxPriorProbabilities.Visible = false;
            }
        }

        /// <summary>
        /// Returns the localized label text for keys with a visible label and null for every other
        /// key. Any exception, such as a missing resource whose GetObject result is null, is
        /// swallowed and also yields null.
        /// </summary>
        internal override string DictionaryKeyString(object key)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBBoostingTree));
            try
            {
                // Indices 0 to 9 name the same settings in both Keys variants, so these positional
                // checks hold for either target type. Each Keys access rebuilds the array.
                if (key.ToString() == Keys[0]) return null;//Learning Rate
                if (key.ToString() == Keys[1]) return null;//Number of Additive Trees
                if (key.ToString() == Keys[2]) return null;//Subsample Proportion
                if (key.ToString() == Keys[3]) return null;//Automatic Test Data Proportion
                if (key.ToString() == Keys[4]) return null;//Seed For Random Number Generator
                if (key.ToString() == Keys[5]) return resources.GetObject("labelMinimumNToStop.Text").ToString();
                if (key.ToString() == Keys[6]) return null; //Level of Detail
                if (key.ToString() == Keys[7]) return resources.GetObject("labelMaximumNumberOfLevelsInTree.Text").ToString();
                if (key.ToString() == Keys[8]) return resources.GetObject("labelMaximumNumberOfNodes.Text").ToString();
                if (key.ToString() == Keys[9]) return resources.GetObject("labelMinimumChildNodeSizeToStop.Text").ToString();
                // The prior probabilities are matched by name, since their index in Keys depends
                // on the target kind.
                if (key.ToString() == "PriorProbabilities") return resources.GetObject("labelPriorProbabilities.Text").ToString();
            }
            catch
            {
            }
            return null;
        }

        protected override string GetTextToolTip(Control c)
        {
            if (c == numericUpDownMinimumNToStop)
                return ToolTips.ModelBuilding_BoostingTreesAdvancedDialog_numericUpDownMinimumNToStop;
            else if (c == numericUpDownMinimumChildNodeSizeToStop)
                return ToolTips.ModelBuilding_BoostingTreesAdvancedDialog_numericUpDownMinimumChildNodeSizeToStop;
            else if (c == numericUpDownMaximumNumberOfLevelsInTree)
                return ToolTips.ModelBuilding_BoostingTreesAdvancedDialog_numericUpDownMaximumNumberOfLevelsInTree;
            else if (c == numericUpDownMaximumNumberOfNodes)
                return ToolTips.ModelBuilding_BoostingTreesAdvancedDialog_numericUpDownMaximumNumberOfNodes;
            else
                return base.GetTextToolTip(c);
        }

        /// <summary>
        /// Resource identifier used for the tab page caption.
        /// </summary>
        internal override string TabPageTitleID { get { return ApplicationResource.ID_STATISTICA_BoostedTrees_AdvanceTab_Advance; } }
        protected override string[] Keys
        {
            get
            {
                // Both Keys and Values branch on this flag, and the only difference between their
                // variants is the PriorProbabilities entry.
                bool istargetcontinuous = IsTargetVariableContinuous;
                if (istargetcontinuous)
                {
                    // Eleven entries ending with the deployment key; KeyDeploymentId falls through
                    // to null in DictionaryKeyString.
                    return new string[]{
                        //Learning Rate
                        "LearningRate",
                        //Number of Additive Trees
                        "NumberOfAdditiveTrees",
                        //Subsample Proportion
                        "SubsampleProportion",
                        //Automatic Test Data Proportion
                        "AutomaticTestDataProportion",
                        //Seed For Random Number Generator
                        "SeedForRandomNumberGenerator",

                        "MinimumNToStop",
                        
                        //Level of Detail 
                        "LevelOfDetail",
                        
                        "MaximumNumberOfLevelsInTree",

                        "MaximumNumberOfNodes",

                        "MinimumChildNodeSizeToStop",
                        Model.ModelBuilding.KeyDeploymentId

                    };
                }
              else
                {
                    // Twelve entries, with PriorProbabilities inserted at index 10 before the
                    // deployment key.
                    return new string[]{
                        //Learning Rate
                        "LearningRate",
                        //Number of Additive Trees
                        "NumberOfAdditiveTrees",
                        //Subsample Proportion
                        "SubsampleProportion",
                        //Automatic Test Data Proportion
                        "AutomaticTestDataProportion",
                        //Seed For Random Number Generator
                        "SeedForRandomNumberGenerator",
                        "MinimumNToStop",

                        //Level of Detail 
                        "LevelOfDetail",
                        
                        "MaximumNumberOfLevelsInTree",

                        "MaximumNumberOfNodes",

                        "MinimumChildNodeSizeToStop",

                        "PriorProbabilities",
                        
                        Model.ModelBuilding.KeyDeploymentId
                    };
                }


            
            }
        }

        protected override object[] Values
        {
            get
            {
                bool istargetcontinuous = IsTargetVariableContinuous;
                if (istargetcontinuous)
                {
                    // Eleven defaults that pair with the continuous Keys list. MinimumNToStop is
                    // Math.Max(5, cases / 20) capped at 9999: 1000 cases give 50, 50 cases give 5,
                    // and 300000 cases give 9999, all within the spinner's range of 5 to 999999.
                    return new object[] {
                        //Learning Rate
                        0.1,
                        //Number of Additive Trees
                        200,
                        //Subsample Proportion
                        0.5,
                        //Automatic Test Data Proportion
                        0.3,
                        Seed,
                        //Minimum N to Stop
                         Math.Min(Math.Max(5, ValidNumberOfCases / 20), 9999),
                        //Level of Detail
                        0,
                        //Maximum Number of Levels in Tree
                        10,
                        //Maximum Number of Nodes
                        13,
                        //Minimum Child Node Size to Stop
                        1,
                        AlreRen.DataMinerRecipe.Model.ModelBuilding.DeploymentCodeDictionaryValue
 };
                }
            else
                {
                   // Twelve defaults matching the other Keys list, with Priors set to 1 at index
                   // 10. The node and level defaults of 13 and 10 lie inside the spinner ranges of
                   // 3 to 15 and 1 to 32.
                   return new object[] {
                        //Learning Rate
                        0.1,
                        //Number of Additive Trees
                        200,
                        //Subsample Proportion
                        0.5,
                        //Automatic Test Data Proportion
                        0.3,
                        Seed,
                        //Minimum N to Stop
                       Math.Min( Math.Max(5, ValidNumberOfCases / 20),9999),
                        //Level of Detail
                        0,
                        //Maximum Number of Levels in Tree
                        10,
                        //Maximum Number of Nodes
                        13,
                        //Minimum Child Node Size to Stop
                        1,
                        //Priors
                        1,
                        AlreRen.DataMinerRecipe.Model.ModelBuilding.DeploymentCodeDictionaryValue
                       
                    };
                }
            }
        }

        #endregion
        #region Protected Members

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            // Base disposal also disposes the child controls added to Controls in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        #endregion
        #region Private Members
        private NumericUpDown numericUpDownMinimumNToStop;
        private NumericUpDown numericUpDownMinimumChildNodeSizeToStop;
        private NumericUpDown numericUpDownMaximumNumberOfLevelsInTree;
        private NumericUpDown numericUpDownMaximumNumberOfNodes;
        private Label labelMinimumNToStop;
        private Label labelMinimumChildNodeSizeToStop;
        private Label labelMaximumNumberOfLevelsInTree;
        private Label labelMaximumNumberOfNodes;
        /// <summary>
        /// Hidden together with its combobox by ControlState for a continuous target.
        /// </summary>
        private Label labelPriorProbabilities;
        private ComboBox comboboxPriorProbabilities;

        /// <summary>
        /// Creates the four spinners, their labels and the priors combobox from this type's
        /// resources. Each spinner's Maximum, Minimum and Value are assigned between BeginInit and
        /// EndInit, so the design-time values (MinimumNToStop 25 within 5 to 999999, and the nodes
        /// spinner at its minimum of 3) are applied as a unit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBBoostingTree));
            this.numericUpDownMinimumNToStop = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMinimumChildNodeSizeToStop = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaximumNumberOfLevelsInTree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaximumNumberOfNodes = new System.Windows.Forms.NumericUpDown();
            this.labelMinimumNToStop = new System.Windows.Forms.Label();
            this.labelMinimumChildNodeSizeToStop = new System.Windows.Forms.Label();
            this.labelMaximumNumberOfLevelsInTree = new System.Windows.Forms.Label();
            this.labelMaximumNumberOfNodes = new System.Windows.Forms.Label();
            this.labelPriorProbabilities = new System.Windows.Forms.Label();
            this.comboboxPriorProbabilities = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumNToStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumChildNodeSizeToStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumNumberOfLevelsInTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumNumberOfNodes)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownMinimumNToStop
            // 
            this.numericUpDownMinimumNToStop.AccessibleDescription = null;
            this.numericUpDownMinimumNToStop.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownMinimumNToStop, "numericUpDownMinimumNToStop");
            this.numericUpDownMinimumNToStop.Font = null;
            this.numericUpDownMinimumNToStop.Maximum = new decimal(new int[] {
            999999,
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
            this.numericUpDownMinimumChildNodeSizeToStop.AccessibleDescription = null;
            this.numericUpDownMinimumChildNodeSizeToStop.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownMinimumChildNodeSizeToStop, "numericUpDownMinimumChildNodeSizeToStop");
            this.numericUpDownMinimumChildNodeSizeToStop.Font = null;
            this.numericUpDownMinimumChildNodeSizeToStop.Maximum = new decimal(new int[] {
            9999,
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
            this.numericUpDownMaximumNumberOfLevelsInTree.AccessibleDescription = null;
            this.numericUpDownMaximumNumberOfLevelsInTree.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownMaximumNumberOfLevelsInTree, "numericUpDownMaximumNumberOfLevelsInTree");
            this.numericUpDownMaximumNumberOfLevelsInTree.Font = null;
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
            this.numericUpDownMaximumNumberOfNodes.AccessibleDescription = null;
            this.numericUpDownMaximumNumberOfNodes.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownMaximumNumberOfNodes, "numericUpDownMaximumNumberOfNodes");
            this.numericUpDownMaximumNumberOfNodes.Font = null;
            this.numericUpDownMaximumNumberOfNodes.Maximum = new decimal(new int[] {
            15,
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
            3,
            0,
            0,
            0});
            // 
            // labelMinimumNToStop
            // 
            this.labelMinimumNToStop.AccessibleDescription = null;
            this.labelMinimumNToStop.AccessibleName = null;
            resources.ApplyResources(this.labelMinimumNToStop, "labelMinimumNToStop");
            this.labelMinimumNToStop.Font = null;
            this.labelMinimumNToStop.Name = "labelMinimumNToStop";
            // 
            // labelMinimumChildNodeSizeToStop
            // 
            this.labelMinimumChildNodeSizeToStop.AccessibleDescription = null;
            this.labelMinimumChildNodeSizeToStop.AccessibleName = null;
            resources.ApplyResources(this.labelMinimumChildNodeSizeToStop, "labelMinimumChildNodeSizeToStop");
            this.labelMinimumChildNodeSizeToStop.Font = null;
            this.labelMinimumChildNodeSizeToStop.Name = "labelMinimumChildNodeSizeToStop";
            // 
            // labelMaximumNumberOfLevelsInTree
            // 
            this.labelMaximumNumberOfLevelsInTree.AccessibleDescription = null;
            this.labelMaximumNumberOfLevelsInTree.AccessibleName = null;
            resources.ApplyResources(this.labelMaximumNumberOfLevelsInTree, "labelMaximumNumberOfLevelsInTree");
            this.labelMaximumNumberOfLevelsInTree.Font = null;
            this.labelMaximumNumberOfLevelsInTree.Name = "labelMaximumNumberOfLevelsInTree";
            // 
            // labelMaximumNumberOfNodes
            // 
            this.labelMaximumNumberOfNodes.AccessibleDescription = null;
            this.labelMaximumNumberOfNodes.AccessibleName = null;
            resources.ApplyResources(this.labelMaximumNumberOfNodes, "labelMaximumNumberOfNodes");
            this.labelMaximumNumberOfNodes.Font = null;
            this.labelMaximumNumberOfNodes.Name = "labelMaximumNumberOfNodes";
            // 
            // labelPriorProbabilities
            // 
            this.labelPriorProbabilities.AccessibleDescription = null;
            this.labelPriorProbabilities.AccessibleName = null;
            resources.ApplyResources(this.labelPriorProbabilities, "labelPriorProbabilities");
            this.labelPriorProbabilities.Font = null;
            this.labelPriorProbabilities.Name = "labelPriorProbabilities";
            // 
            // comboboxPriorProbabilities
            // 
            this.comboboxPriorProbabilities.AccessibleDescription = null;
            this.comboboxPriorProbabilities.AccessibleName = null;
            resources.ApplyResources(this.comboboxPriorProbabilities, "comboboxPriorProbabilities");
            this.comboboxPriorProbabilities.BackgroundImage = null;
            this.comboboxPriorProbabilities.Font = null;
            this.comboboxPriorProbabilities.Items.AddRange(new object[] {
            resources.GetString("comboboxPriorProbabilities.Items"),
            resources.GetString("comboboxPriorProbabilities.Items1")});
            this.comboboxPriorProbabilities.Name = "comboboxPriorProbabilities";
            this.comboboxPriorProbabilities.Tag = resources.GetString("comboboxPriorProbabilities.Tag");
            // 
            // MBBoostingTree
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.labelPriorProbabilities);
            this.Controls.Add(this.comboboxPriorProbabilities);
            this.Controls.Add(this.labelMinimumNToStop);
            this.Controls.Add(this.numericUpDownMinimumNToStop);
            this.Controls.Add(this.labelMinimumChildNodeSizeToStop);
            this.Controls.Add(this.numericUpDownMinimumChildNodeSizeToStop);
            this.Controls.Add(this.labelMaximumNumberOfLevelsInTree);
            this.Controls.Add(this.numericUpDownMaximumNumberOfLevelsInTree);
            this.Controls.Add(this.labelMaximumNumberOfNodes);
            this.Controls.Add(this.numericUpDownMaximumNumberOfNodes);
            this.Font = null;
            this.Name = "MBBoostingTree";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumNToStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumChildNodeSizeToStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumNumberOfLevelsInTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumNumberOfNodes)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
