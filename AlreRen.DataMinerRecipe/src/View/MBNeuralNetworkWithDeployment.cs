/*
 * Provides a model-building tab for neural network training settings that also carries a
 * deployment entry, built on StepTabBase. Keys and Values are parallel arrays of 17 entries that
 * pair each setting name with its default. Both arrays check whether the node's target variable is
 * categorical, and only the ErrorFunction default changes with the answer. Several hidden-unit
 * defaults scale from MaxHiddenUnits, which is derived from NumberOfNetworkInputs.
 * DictionaryKeyString maps keys to localized label text, IsTestUIValid rejects inconsistent
 * entries, and GetTextToolTip serves the four numeric inputs, whose designer Tag strings begin
 * with the same names used in Keys.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using STATISTICA;
using AlreRen.DataMinerRecipe.Model;

namespace AlreRen.DataMinerRecipe.View
{
    [ComVisible(false)]
    public partial class MBNeuralNetworkWithDeployment : StepTabBase
    {
        /// <summary>
        /// A value of -1 means the input count is unknown, and MaxHiddenUnits then falls back to 10
        /// instead of using the formula.
        /// </summary>
        internal int NumberOfNetworkInputs = -1;

        #region -- constructor --

        public MBNeuralNetworkWithDeployment()
        {
            InitializeComponent();

            // Runs after InitializeComponent, once the designer has created the label and numeric
            // controls.
            AddMouseMoveEventsForControl();
        }

        #endregion
        #region -- public methods --

        public override void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag)
        {
            // Assigned before the base initialization runs, so the base call already sees the new
            // value.
            ResizeToSetValue = false;
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
			// The analysis identifier has to
			// match the neural network analysis the base class expects.
			base.InitializeControls(STATISTICA.AnalysisIdentifier.scSANN /*ARPCNeuralNetwork_ID*/);
            
        }

        /// <summary>
        /// Returns localized label text for keys 7 through 14 by their position in Keys. Keys 0 to
        /// 6, ErrorFunction and the deployment key all yield null. Any exception is swallowed and
        /// also yields null, for example a null key or a resource entry whose lookup returns null
        /// before ToString.
        /// </summary>
        internal override String DictionaryKeyString(object key)
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MBNeuralNetworkWithDeployment));
            try
            {
                // Each comparison reads Keys again, so the target variable lookup in the Keys
                // getter runs once per comparison.
                if (key.ToString() == Keys[0])//we don't need delimiter because set based unique values
                    return null;
                if (key.ToString() == Keys[1])
                    return null;
                if (key.ToString() == Keys[2])
                    return null;
                if (key.ToString() == Keys[3])
                    return null;
                if (key.ToString() == Keys[4])
                    return null;
                if (key.ToString() == Keys[5])
                    return null;
                if (key.ToString() == Keys[6])
                    return null;
                if (key.ToString() == Keys[7])
                    return resources.GetObject("labelUseMLP.Text").ToString();
                if (key.ToString() == Keys[8])
                    return resources.GetObject("labelMinHiddenUnitsMLP.Text").ToString();
                if (key.ToString() == Keys[9])
                    return resources.GetObject("labelMaxHiddenUnitsMLP.Text").ToString();
                if (key.ToString() == Keys[10])
                    return resources.GetObject("labelUseRBF.Text").ToString();
                if (key.ToString() == Keys[11])
                    return resources.GetObject("labelMinHiddenUnitsRBF.Text").ToString();
                if (key.ToString() == Keys[12])
                    return resources.GetObject("labelMaxHiddenUnitsRBF.Text").ToString();
                if (key.ToString() == Keys[13])
                    return resources.GetObject("labelNetworksToTrain.Text").ToString();
                if (key.ToString() == Keys[14])
                    return resources.GetObject("labelNetworksToRetain.Text").ToString();
                if (key.ToString() == Keys[15])
                    return null;
            }
            catch { }
            return null;
        }

        internal override Boolean IsTestUIValid()
        {
            string message = null;
            // Only the first failing rule is reported, and min versus max hidden units is checked
            // first. Equal values pass both rules, so min 5 with max 5 is accepted.
            if (numericUpDownMinHiddenUnitsMLP.Value > numericUpDownMaxHiddenUnitsMLP.Value)
                message = Message.ID_STATISTICA_ModelBuilding_NeuralNetworksAdvance_MinMaxHiddenUnits;
            else if (numericUpDownNetworksToRetain.Value > numericUpDownNetworksToTrain.Value)
                message = Message.ID_STATISTICA_ModelBuilding_NeuralNetworksAdvance_NetworkTrainRetain;
            if (message != null)
            {
                // The user sees the message, and returning false signals the caller that the
                // entered values are rejected.
                Resource.MessageBoxOK(message, ProjectProperties);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the four numeric inputs get their own tooltips. The labels and every other control
        /// fall through to the base class.
        /// </summary>
        protected override string GetTextToolTip(Control c)
        {
            if (c == numericUpDownMinHiddenUnitsMLP)
                return ToolTips.ModelBuilding_NeuralNetworksAdvancedDialog_numericUpDownMinHiddenUnitsMLP;
            else if (c == numericUpDownMaxHiddenUnitsMLP)
                return ToolTips.ModelBuilding_NeuralNetworksAdvancedDialog_numericUpDownMaxHiddenUnitsMLP;
            else if (c == numericUpDownNetworksToTrain)
                return ToolTips.ModelBuilding_NeuralNetworksAdvancedDialog_numericUpDownNetworksToTrain;
            else if (c == numericUpDownNetworksToRetain)
                return ToolTips.ModelBuilding_NeuralNetworksAdvancedDialog_numericUpDownNetworksToRetain;
            else
                return base.GetTextToolTip(c);
        }

        #endregion
        #region -- helper methods --

        protected override string[] Keys
        {
            get
            {
				// Starts as true, so a target that cannot be found (targetData left null) is
				// treated like a non-categorical one.
				bool withErrorFunction = true;
				VariableData targetData = null;
				// Fills targetData through the ref parameter when the node's variable is known.
				ProjectProperties.DataDefinitionModel.VariableDataFor(Node.VariableName, ref targetData);
				if (targetData != null && targetData.VariableType == TypeOfVariable.Categorical)
					withErrorFunction = false;
				if (withErrorFunction)
				{
					// Both branches return the same 17 names, and the order must match Values
					// index for index.
					return new string[] {
					"SamplingMethod",
					"TrainSampleSize",
					"UseTestSample",
					"TestSampleSize",
					"UseValidationSample",
					"ValidationSampleSize",
					"SeedForSampling",
					"UseMLPNetwork",
					"MinHiddenUnitsMLP",
					"MaxHiddenUnitsMLP",
					"UseRBFNetwork",
					"MinHiddenUnitsRBF",
					"MaxHiddenUnitsRBF",
					"NetworksToTrain" ,
					"NetworksToRetain",
					"ErrorFunction",
					AlreRen.DataMinerRecipe.Model.ModelBuilding.KeyDeploymentId
					};
				}
				else
				{
					return new string[] {
					"SamplingMethod",
					"TrainSampleSize",
					"UseTestSample",
					"TestSampleSize",
					"UseValidationSample",
					"ValidationSampleSize",
					"SeedForSampling",
					"UseMLPNetwork",
					"MinHiddenUnitsMLP",
					"MaxHiddenUnitsMLP",
					"UseRBFNetwork",
					"MinHiddenUnitsRBF",
					"MaxHiddenUnitsRBF",
					"NetworksToTrain" ,
					"NetworksToRetain",
					"ErrorFunction",
					AlreRen.DataMinerRecipe.Model.ModelBuilding.KeyDeploymentId
					};
				}
            }
        }

        protected override object[] Values
        {
            get 
			{
				// Read once and used only for the MaxHiddenUnitsRBF default.
				int numberOfCasesInData = ProjectProperties.DataFileAccess.NumberOfCasesInTrainingData;
				bool withErrorFunction = true;
				VariableData targetData = null;
				ProjectProperties.DataDefinitionModel.VariableDataFor(Node.VariableName, ref targetData);
				if (targetData != null && targetData.VariableType == TypeOfVariable.Categorical)
					withErrorFunction = false;
				if (withErrorFunction)
				{
					// Non-categorical target, so ErrorFunction defaults to 2. Worked example with
					// 9 network inputs: MaxHiddenUnits is 13, MLP min is 13/3 = 4, RBF min is 13/2
					// = 6, and RBF max is Max(1000/2, 13) = 500 for 1000 training cases, or 13 for
					// 20 cases. The MLP values 4 and 13 equal the designer's starting values.
					return new object[] 
					{ 
						1,                                  //"SamplingMethod", 
						80,                                 //"TrainSampleSize", 
						STATISTICAFunctionsAddIn.True,      //"UseTestSample", 
						20,                                 //"TestSampleSize", 
						STATISTICAFunctionsAddIn.False,     //"UseValidationSample", 
						80,                                 //"ValidationSampleSize", 
						Seed,                               //"SeedForSampling",
						STATISTICAFunctionsAddIn.True,      //"UseMLPNetwork", 
						MaxHiddenUnits / 3,                 //"MinHiddenUnitsMLP", 
						MaxHiddenUnits,                     //"MaxHiddenUnitsMLP", 
						STATISTICAFunctionsAddIn.False,     //"UseRBFNetwork", 
						MaxHiddenUnits / 2,                 //"MinHiddenUnitsRBF" 
						Math.Max(numberOfCasesInData/2, MaxHiddenUnits),                  //"MaxHiddenUnitsRBF"
						5,                                  //"NetworksToTrain", 
						1,                                  //"NetworksToRetaine",
						2,                                  // "ErrorFunction"
						AlreRen.DataMinerRecipe.Model.ModelBuilding.DeploymentCodeDictionaryValue
					};
				}
				else
				{
					// Categorical target, so the only difference from the other branch is
					// ErrorFunction 4.
					return new object[] 
					{ 
						1,                                  //"SamplingMethod", 
						80,                                 //"TrainSampleSize", 
						STATISTICAFunctionsAddIn.True,      //"UseTestSample", 
						20,                                 //"TestSampleSize", 
						STATISTICAFunctionsAddIn.False,     //"UseValidationSample", 
						80,                                 //"ValidationSampleSize", 
						Seed,                               //"SeedForSampling",
						STATISTICAFunctionsAddIn.True,      //"UseMLPNetwork", 
						MaxHiddenUnits / 3,                 //"MinHiddenUnitsMLP", 
						MaxHiddenUnits,                     //"MaxHiddenUnitsMLP", 
						STATISTICAFunctionsAddIn.False,     //"UseRBFNetwork", 
						MaxHiddenUnits / 2,                 //"MinHiddenUnitsRBF" 
						Math.Max(numberOfCasesInData/2, MaxHiddenUnits),                  //"MaxHiddenUnitsRBF"
						5,                                  //"NetworksToTrain", 
						1,                                  //"NetworksToRetaine",
						4,                                  // "ErrorFunction"  4 = Cross entropy
						AlreRen.DataMinerRecipe.Model.ModelBuilding.DeploymentCodeDictionaryValue
					};
				}
			}
        }

        /// <summary>
        /// Integer division in Values rounds down, so with the fallback of 10 the MLP minimum
        /// becomes 3 and the RBF minimum becomes 5.
        /// </summary>
        private int MaxHiddenUnits
        {
            get
            {
                // Zero inputs give 1^0.8 + 7 = 8, and 9 inputs give 10^0.8 ≈ 6.31, plus 7 ≈ 13.31,
                // which truncates to 13.
                if (NumberOfNetworkInputs == -1)
                    return 10;
                else
                    return (int)(Math.Pow(NumberOfNetworkInputs + 1, 0.8) + 7);
            }
        }

        #endregion
    }
}
