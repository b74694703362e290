/*
 * Translates the settings held in the SANN view-model specification objects into properties of the
 * STASANN objects that build, train and report on networks, and turns finished results into
 * downstream documents. Each of the three network-building Assign methods returns at once unless
 * its own strategy flag is on, so a caller can call all three and only the selected strategy
 * writes to its pSpec. The CNN and SS methods share a static name table, filled on first need from
 * pSpec.ActivationFunctions(), which maps activation-function enum values to the strings the pSpec
 * setters take. AssignSANNResultsParameters sets output options on pResults and appends the chosen
 * result documents to pResultsDocs, while SANNDownStreamDocumentCreator picks a single results
 * document as the node's output. PredictionsVariableCommand is a UI handler that lets the user
 * pick extra variables, excluding those already used as inputs or targets.
 */
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;


using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;

using STATISTICA;

// 28Dec2014 - ignore unused variable warnings
#pragma warning disable 168

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Abstract class for the SANN Regression and Classification
    /// </summary>
    public abstract class SANNRegressionClassificationModelBase : SANNGeneralModelBase
    {
        #region Fields
        /// <summary>
        /// Static, so one table is shared by every instance of this class and its subclasses. It
        /// stays null until SetActivationFunctionNamesFromSANNModule runs, and the CNN and SS
        /// methods call that method only when the table is null or empty, so whichever of them runs
        /// first fixes the names for all later calls.
        /// </summary>
        private static Dictionary<ViewModel.Nodes.SANN.SANNActivationFunctionType, string> m_DictionaryActivationFunctionNames;
        #endregion

        #region Methods
        /// <summary>
        /// Rebuilds the table from scratch on every call, replacing any earlier one. Both branches
        /// add the same eight keys, scNone plus seven activation types, so lookups in the CNN and
        /// SS methods succeed for those values. The names come either all from the module list or
        /// all from the built-in names, never a mix.
        /// </summary>
        public void SetActivationFunctionNamesFromSANNModule(Object oActivationFunctions)
        {
            // The module's list arrives as an untyped object and is converted to a string array;
            // the position of each entry, not its text, decides which enum value it is bound to.
            string[] oArrayActivationFunctions = SupportFunctions.ConvertToArray<string>(oActivationFunctions);
            // Seven is the number of activation types the module list must cover. A shorter list
            // falls back to the built-in names, and entries past index 6 are ignored.
            int nActivationFunctions = 7;

            // ViewModel.Nodes.SANN.SANNActivationFunctionType.scNone may be part of the list 
            m_DictionaryActivationFunctionNames = new Dictionary<ViewModel.Nodes.SANN.SANNActivationFunctionType, string>();
            // scNone always maps to the literal "None" and is not taken from the module list, so
            // module positions start with scIdentity at index 0.
            m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scNone, "None");
            // Example: a seven-entry list binds element 0 to scIdentity, element 2 to scTanh and
            // element 6 to scSoftmax; a six-entry list takes the else branch instead.
            if (oArrayActivationFunctions.Length >= nActivationFunctions)
            {
                // The fixed order Identity, Logistic, Tanh, Sine, Exponential, Gaussian, Softmax
                // must match the order in which the module returns its names; changing either side
                // swaps the strings later sent to the activation-function setters.
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scIdentity, oArrayActivationFunctions[0]);
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scLogistic, oArrayActivationFunctions[1]);
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scTanh, oArrayActivationFunctions[2]);
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scSine, oArrayActivationFunctions[3]);
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scExponential, oArrayActivationFunctions[4]);
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scGaussian, oArrayActivationFunctions[5]);
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scSoftmax, oArrayActivationFunctions[6]);
            }
            else
            {
                // no SANNModule activation function names have been gathered, use the default names
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scExponential, "Exponential");
                // Insertion order here differs from the branch above; it has no effect, because
                // every lookup is by key.
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scGaussian, "Gaussian");
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scLogistic, "Logistic");
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scIdentity, "Identity");
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scSine, "Sine");
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scSoftmax, "Softmax");
                m_DictionaryActivationFunctionNames.Add(ViewModel.Nodes.SANN.SANNActivationFunctionType.scTanh, "Tanh");
            }
        }

        #region Predictions Variable
        /// <summary>
        /// Click handler behind the predictions variable picker. It gets the input spreadsheet
        /// structure and builds the set of 1-based variable indexes not already used as categorical
        /// or continuous inputs or targets. It then opens the variable selection dialog over those
        /// indexes. A confirmed choice is stored as variable names in
        /// Specifications.PredictionsVariableList; cancelling clears IncludeVariables. Every early
        /// return leaves the specifications unchanged.
        /// </summary>
        public override void PredictionsVariableCommand(object sender, EventArgs e)
        {
            // e is cast to ViewModelEventArgs; its Parameters object carries the results
            // specifications being edited.
            Type pEventArgType = ((ViewModel.ViewModelEventArgs)e).Parameters.GetType();
            Type pGARegressionClassificationResultsSpecificationsType = typeof(ViewModel.Nodes.SANN.SANNRegressionClassificationResultsSpecifications);
            // IsSubclassOf is strict: only objects of a type derived from
            // SANNRegressionClassificationResultsSpecifications go on, while an object of exactly
            // that type, or of any unrelated type, returns here without a message.
            if (!pEventArgType.IsSubclassOf(pGARegressionClassificationResultsSpecificationsType))
                return;
            // The cast is guaranteed to succeed after the type check above.
            ViewModel.Nodes.SANN.SANNRegressionClassificationResultsSpecifications Specifications =
                                    (ViewModel.Nodes.SANN.SANNRegressionClassificationResultsSpecifications)((ViewModel.ViewModelEventArgs)e).Parameters;

            bool emptyListError = false;
            // Fetches the structure of input 1 of this node, which supplies the variable count and
            // the name/index mapping used in both directions below.
            InputSpreadsheet inputSP = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out emptyListError);

            // Without the structure no indexes or names can be resolved, so the user is told and
            // nothing changes.
            if (inputSP == null)
            {
                ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
            // get Parent window using the WindowInteropHelper class
            IntPtr hwndParent = new WindowInteropHelper(FindParent<Window>((FrameworkElement)((RoutedEventArgs)sender).Source)).Handle;

            int nTotalInputVariables = inputSP.NumberOfVariables;
            // Starts from the current selection; the dialog writes its result back into this same
            // variable through ref.
            object selVarsList = Specifications.PredictionsVariableList;

            #region Remove Inputs and Desired Output variables from available list
            // Candidate set holds 1-based indexes 1..N, the same scheme
            // VariableNamesToVariableIndexes returns; with N = 0 it is empty.
            HashSet<int> HS_All = new HashSet<int>(Enumerable.Range(1, nTotalInputVariables));
            // Union of all indexes already in use; as a set, a variable named in two role lists
            // counts once.
            HashSet<int> HS_toRemove = new HashSet<int>();

            // The model specifications are reached through ViewModelSpecifications and cast to the
            // regression/classification type to read the four role lists.
            ViewModel.Nodes.SANN.SANNRegressionClassificationSpecifications spec = (ViewModel.Nodes.SANN.SANNRegressionClassificationSpecifications)Specifications.ViewModelSpecifications;
            try
            {
                // Each role list is optional; a null list adds nothing to the removal set.
                if (spec.CategoricalInputsList != null)
                    HS_toRemove.UnionWith(VariableNamesToVariableIndexes(spec.CategoricalInputsList, inputSP, false));
                if (spec.ContinuousInputsList != null)
                    HS_toRemove.UnionWith(VariableNamesToVariableIndexes(spec.ContinuousInputsList, inputSP, false));
                if (spec.CategoricalTargetsList != null)
                    HS_toRemove.UnionWith(VariableNamesToVariableIndexes(spec.CategoricalTargetsList, inputSP, false));
                if (spec.ContinuousTargetsList != null)
                    HS_toRemove.UnionWith(VariableNamesToVariableIndexes(spec.ContinuousTargetsList, inputSP, false));
            }
            catch (Exception ex)
            {
                // A name that cannot be resolved aborts the whole command, before any dialog
                // opens, showing the resource text followed by the exception message.
                ShowErrorMessage(string.Format("{0}\n{1}", Support.Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                return;
            }

            #region Allow user to select any variables not currently selected for Input and Desired Output
            /* out of range values will crash(kill with no reason) STECHNETSERVER.exe  
                System.AccessViolationException was unhandled as a result of the kill
               this does not happen when TECHNET is the effective parent of the dialog
            */
            int nVisibleVariables = nTotalInputVariables - HS_toRemove.Count;            
            // Example: N = 10 with inputs 1, 2, 3 and target 4 gives a removal set of four, so
            // indexes 5..10 are offered and the dialog maximum computed above is 10 - 4 = 6.
            HS_All.ExceptWith(HS_toRemove);
            // The array order follows the HashSet's enumeration; the dialog receives it as the
            // list of selectable variables.
            int[] totalInSpreadsheetArr = HS_All.ToArray();
            #endregion

            // The parent handle comes from the WPF Window that holds the clicked element: sender
            // is cast to RoutedEventArgs, its Source to FrameworkElement, and WindowInteropHelper
            // yields the native handle, cast to int for the dialog call. The selection must
            // contain at least 1 and at most the number of offered variables.
            if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwndParent, 1,
                totalInSpreadsheetArr,                                                      // variables
                Support.Resource.ID_SANN_RESULTSPREDICTIONSVARIABLES_TITLE,                 // winName
                Support.Resource.ID_SANN_RESULTSPREDICTIONSVARIABLES_LIST,                  // label
                0,   // flags
                1, // min
                nVisibleVariables, // max
                ref selVarsList))     // var.list values
            {
                // The dialog returns its choice as an untyped object, converted here to integer
                // indexes.
                int[] newSelVarsList = SupportFunctions.ConvertToArray<int>(selVarsList);
                // A null conversion result keeps the previous list even though the dialog was
                // confirmed.
                if (newSelVarsList != null)
                {
                    // Indexes are stored back as names, so the saved selection follows variables
                    // by name rather than by position.
                    Specifications.PredictionsVariableList = VariableIndexesToVariableNames(newSelVarsList, inputSP, 0);
                }
            }
            else
            {
                // Cancelling switches off the extra variables; AssignSANNResultsParameters and
                // SANNDownStreamDocumentCreator both require IncludeVariables before passing
                // PredictionsVariableDisplay to pResults.
                Specifications.IncludeVariables = false;
            }
            #endregion
        }
        #endregion

        #region Assign Grid Parameters
        /// <summary>
        /// Copies the automatic network search settings onto pSpec. Unlike the CNN and SS methods,
        /// most choices here are written explicitly as YES or NO, so earlier values on pSpec are
        /// overwritten. Some settings are written only under conditions: error-function flags when
        /// that group is enabled, hidden activation flags and hidden weight decay only for MLP, and
        /// output activation flags only for MLP with sum-of-squares error. Settings outside those
        /// conditions keep whatever pSpec already had.
        /// </summary>
        public virtual void AssignSANNANSParameters(STASANN.SANNAutomaticNetworkSearch pSpec,
            ViewModel.Nodes.SANN.SANNRegressionClassificationSpecifications Specifications)
        {
            // Missing objects mean there is nothing to configure; returning early leaves pSpec as
            // it was.
            if (pSpec == null || Specifications == null)
                return;

            // Each strategy method checks its own flag, so only the selected strategy's object is
            // written.
            if (!Specifications.UseANSStrategy)
                return;

            // Hidden-unit bounds are passed only when the network type is on; when it is off only
            // the flag is written and the bounds on pSpec are not touched.
            if (Specifications.ANSUseRBFNetworkType)
            {
                pSpec.UseRBFNetwork = (int)STA_EXPLICIT.USE_RADIAL_BASIS_FUNCTION_NEURAL_NETWORK.YES;
                pSpec.MinimumNumberOfHiddenUnitsRBF = Specifications.ANSMinHiddenUnitsRBF;
                pSpec.MaximumNumberOfHiddenUnitsRBF = Specifications.ANSMaxHiddenUnitsRBF;
            }
            else
            {
                pSpec.UseRBFNetwork = (int)STA_EXPLICIT.USE_RADIAL_BASIS_FUNCTION_NEURAL_NETWORK.NO;
            }

            // RBF and MLP are set independently, so both can be YES in one search.
            if (Specifications.ANSUseMLPNetworkType)
            {
                pSpec.UseMLPNetwork = (int)STA_EXPLICIT.USE_MULTILAYER_PERCEPTRON_NEURAL_NETWORK.YES;
                pSpec.MinimumNumberOfHiddenUnits = Specifications.ANSMinHiddenUnitsMLP;
                pSpec.MaximumNumberOfHiddenUnits = Specifications.ANSMaxHiddenUnitsMLP;
            }
            else
            {
                pSpec.UseMLPNetwork = (int)STA_EXPLICIT.USE_MULTILAYER_PERCEPTRON_NEURAL_NETWORK.NO;
            }

            // Train and retain counts are copied as given; nothing here compares them.
            pSpec.NumberOfNetworksToTrain = Specifications.ANSNetworksToTrain;
            pSpec.NumberOfNetworksToRetain = Specifications.ANSNetworksToRetain;

            // When the error-function group is disabled, neither UseEntropyError nor UseSOSError
            // is assigned and pSpec's own values stay in effect; when enabled, both can be YES at
            // once.
            if (Specifications.ANSErrorFunctionEnabled)
            {
                if (Specifications.ANSUseCrossEntropyErrorFunction)
                {
                    pSpec.UseEntropyError = (int)STA_EXPLICIT.USE_CROSS_ENTROPY_ERROR_FUNCTION.YES;
                }
                else
                {
                    pSpec.UseEntropyError = (int)STA_EXPLICIT.USE_CROSS_ENTROPY_ERROR_FUNCTION.NO;
                }
                if (Specifications.ANSUseSumOfSquaresErrorFunction)
                {
                    pSpec.UseSOSError = (int)STA_EXPLICIT.USE_SUM_OF_SQUARES_ERROR_FUNCTION.YES;
                }
                else
                {
                    pSpec.UseSOSError = (int)STA_EXPLICIT.USE_SUM_OF_SQUARES_ERROR_FUNCTION.NO;
                }
            }

            // Hidden activation choices apply only to the MLP type; for an RBF-only search these
            // flags keep the values pSpec already had.
            if (Specifications.ANSUseMLPNetworkType)
            {
                if (Specifications.ANSHiddenIdentity)
                {
                    pSpec.IdentityHiddenActivationFunction = (int)STA_EXPLICIT.AF_Identity.YES;
                }
                else
                {
                    pSpec.IdentityHiddenActivationFunction = (int)STA_EXPLICIT.AF_Identity.NO;
                }
                if (Specifications.ANSHiddenLogistic)
                {
                    pSpec.SigmoidHiddenActivationFunction = (int)STA_EXPLICIT.AF_Sigmoid.YES;
                }
                else
                {
                    pSpec.SigmoidHiddenActivationFunction = (int)STA_EXPLICIT.AF_Sigmoid.NO;
                }
                if (Specifications.ANSHiddenTanh)
                {
                    pSpec.TanhHiddenActivationFunction = (int)STA_EXPLICIT.AF_Tanh.YES;
                }
                else
                {
                    pSpec.TanhHiddenActivationFunction = (int)STA_EXPLICIT.AF_Tanh.NO;
                }
                if (Specifications.ANSHiddenExponential)
                {
                    pSpec.ExpHiddenActivationFunction = (int)STA_EXPLICIT.AF_Exponential.YES;
                }
                else
                {
                    pSpec.ExpHiddenActivationFunction = (int)STA_EXPLICIT.AF_Exponential.NO;
                }
                if (Specifications.ANSHiddenSine)
                {
                    pSpec.SineHiddenActivationFunction = (int)STA_EXPLICIT.AF_Sine.YES;
                }
                else
                {
                    pSpec.SineHiddenActivationFunction = (int)STA_EXPLICIT.AF_Sine.NO;
                }

                // Output activation flags are sent only with the sum-of-squares option; otherwise
                // they are left unassigned. Both the hidden and output groups cover five
                // functions: identity, sigmoid, tanh, exponential and sine.
                if (Specifications.ANSUseSumOfSquaresErrorFunction)
                {
                    if (Specifications.ANSOutputIdentity)
                    {
                        pSpec.IdentityOutputActivationFunction = (int)STA_EXPLICIT.AF_Identity.YES;
                    }
                    else
                    {
                        pSpec.IdentityOutputActivationFunction = (int)STA_EXPLICIT.AF_Identity.NO;
                    }
                    if (Specifications.ANSOutputLogistic)
                    {
                        pSpec.SigmoidOutputActivationFunction = (int)STA_EXPLICIT.AF_Sigmoid.YES;
                    }
                    else
                    {
                        pSpec.SigmoidOutputActivationFunction = (int)STA_EXPLICIT.AF_Sigmoid.NO;
                    }
                    if (Specifications.ANSOutputTanh)
                    {
                        pSpec.TanhOutputActivationFunction = (int)STA_EXPLICIT.AF_Tanh.YES;
                    }
                    else
                    {
                        pSpec.TanhOutputActivationFunction = (int)STA_EXPLICIT.AF_Tanh.NO;
                    }
                    if (Specifications.ANSOutputExponential)
                    {
                        pSpec.ExpOutputActivationFunction = (int)STA_EXPLICIT.AF_Exponential.YES;
                    }
                    else
                    {
                        pSpec.ExpOutputActivationFunction = (int)STA_EXPLICIT.AF_Exponential.NO;
                    }
                    if (Specifications.ANSOutputSine)
                    {
                        pSpec.SineOutputActivationFunction = (int)STA_EXPLICIT.AF_Sine.YES;
                    }
                    else
                    {
                        pSpec.SineOutputActivationFunction = (int)STA_EXPLICIT.AF_Sine.NO;
                    }
                }
            }

            // Hidden-layer weight decay is configured only for MLP, while output-layer decay below
            // is configured for every search; each passes its min/max range only when enabled.
            if (Specifications.ANSUseMLPNetworkType)
            {
                if (Specifications.ANSUseWeightDecayHiddenLayer)
                {
                    pSpec.UseHiddenWeightDecay = (int)STA_EXPLICIT.APPLY_WEIGHT_DECAY.YES;
                    pSpec.MinimumHiddenWeightDecay = Specifications.ANSMinWeightDecayHiddenLayer;
                    pSpec.MaximumHiddenWeightDecay = Specifications.ANSMaxWeightDecayHiddenLayer;
                }
                else
                {
                    pSpec.UseHiddenWeightDecay = (int)STA_EXPLICIT.APPLY_WEIGHT_DECAY.NO;
                }
            }
            if (Specifications.ANSUseWeightDecayOutputLayer)
            {
                pSpec.UseOutputWeightDecay = (int)STA_EXPLICIT.APPLY_WEIGHT_DECAY.YES;
                pSpec.MinimumOutputWeightDecay = Specifications.ANSMinWeightDecayOutputLayer;
                pSpec.MaximumOutputWeightDecay = Specifications.ANSMaxWeightDecayOutputLayer;
            }
            else
            {
                pSpec.UseOutputWeightDecay = (int)STA_EXPLICIT.APPLY_WEIGHT_DECAY.NO;
            }

            // The seed value is passed only with a fixed seed; otherwise just the flag is set to
            // NO and any seed value already on pSpec remains.
            if (Specifications.ANSUseFixedSeedForNetworkInitialization)
            {
                pSpec.UseFixedSeedForNetworkInitialization = (int)STA_EXPLICIT.USE_SANN_CUSTOM_FIXED_SEED.YES;
                pSpec.SeedValueForNetworkInitialization = Specifications.ANSNetworkInitializationFixedSeedValue;
            }
            else
            {
                pSpec.UseFixedSeedForNetworkInitialization = (int)STA_EXPLICIT.USE_SANN_CUSTOM_FIXED_SEED.NO;
            }
        }

        /// <summary>
        /// Copies custom network settings onto pSpec. Flags for network type, error function,
        /// weight decay and fixed seed are only ever set to YES here, so a false setting leaves the
        /// value pSpec already had. Activation functions are passed as display strings looked up in
        /// the shared name table. MLP training parameters are written first and RBF ones second, so
        /// when both blocks apply the RBF values for cycles, randomization and stopping conditions
        /// are the ones left on pSpec.
        /// </summary>
        public virtual void AssignSANNCNNParameters(STASANN.SANNCustomNeuralNetwork pSpec,
            ViewModel.Nodes.SANN.SANNRegressionClassificationSpecifications Specifications)
            {
                if (pSpec == null || Specifications == null)
                    return;

                if (!Specifications.UseCNNStrategy)
                    return;

                // MLP and RBF may both be YES; neither is ever set to NO here.
                if (Specifications.CNNUseMLPNetworkType)
                {
                    pSpec.UseMultilayerPerceptron = (int)STA_EXPLICIT.USE_MULTILAYER_PERCEPTRON_NEURAL_NETWORK.YES;
                }
                if (Specifications.CNNUseRBFNetworkType)
                {
                    pSpec.UseRadialBasisFunction = (int)STA_EXPLICIT.USE_RADIAL_BASIS_FUNCTION_NEURAL_NETWORK.YES;
                }
                if (Specifications.CNNUseCrossEntropyErrorFunction)
                {
                    pSpec.UseCrossEntropyErrorFunction = (int)STA_EXPLICIT.USE_CROSS_ENTROPY_ERROR_FUNCTION.YES;
                }
                if (Specifications.CNNUseSumOfSquaresErrorFunction)
                {
                    pSpec.UseSumOfSquaresErrorFunction = (int)STA_EXPLICIT.USE_SUM_OF_SQUARES_ERROR_FUNCTION.YES;
                }

                // The network count and hidden-neuron count are written whichever network types
                // are on.
                pSpec.NumberOfNetworksToTrainCustom = Specifications.CNNNetworksToTrain;
                pSpec.NumberOfNeuronsForTheHiddenLayer = Specifications.CNNNumberOfNeurons;

                // Fills the shared table from this pSpec's list on first use; once filled, later
                // calls, including those from the SS method, reuse it without asking the module
                // again.
                if (m_DictionaryActivationFunctionNames == null || m_DictionaryActivationFunctionNames.Count == 0)
                {
                    SetActivationFunctionNamesFromSANNModule(pSpec.ActivationFunctions());
                }

                // Precondition: the hidden and output choices must be among the table's eight
                // keys, or the indexer throws KeyNotFoundException; scNone sends the string
                // "None".
                pSpec.set_HiddenLayerActivationFunction(m_DictionaryActivationFunctionNames[Specifications.CNNHiddenUnitActivationFunction]);
                pSpec.set_OutputActivationFunction(m_DictionaryActivationFunctionNames[Specifications.CNNOutputUnitActivationFunction]);


                // MLP Training Parameters
            if (Specifications.CNNUseMLPNetworkType)
                {
                    // The enum value is used as a position in CNNTrainingAlgorithmList, so that
                    // list must be in the same order as SANNTrainingAlgorithmType; the string at
                    // that position is what the module receives.
                    pSpec.set_TrainingAlgorithm(Specifications.CNNTrainingAlgorithmList[(int)Specifications.CNNMLPTrainingAlgorithm]);

                    // Learning rate and momentum are sent only for gradient descent; other
                    // algorithms leave those pSpec values untouched.
                    if (Specifications.CNNMLPTrainingAlgorithm == ViewModel.Nodes.SANN.SANNTrainingAlgorithmType.scGradientDescent)
                    {
                        pSpec.LearningRate = Specifications.CNNMLPLearningRate;
                        pSpec.Momentum = Specifications.CNNMLPMomentum;
                    }

                    // The cast to int drops any fractional part of the cycle count, e.g. 200.9
                    // becomes 200.
                    pSpec.NumberOfTrainingCycles = (int)Specifications.CNNMLPCycles;

                    // Uniform and normal randomization are written as separate YES/NO flags, so
                    // both can be YES or both NO.
                    if (Specifications.CNNMLPUseUniformRandomization)
                    {
                        pSpec.UniformRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_UNIFORM_RANDOMIZATION_OF_WEIGHTS.YES;
                    }
                    else
                    {
                        pSpec.UniformRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_UNIFORM_RANDOMIZATION_OF_WEIGHTS.NO;
                    }
                    if (Specifications.CNNMLPUseNormalRandomization)
                    {
                        pSpec.GaussRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_NORMAL_RANDOMIZATION_OF_WEIGHTS.YES;
                    }
                    else
                    {
                        pSpec.GaussRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_NORMAL_RANDOMIZATION_OF_WEIGHTS.NO;
                    }
                    // Mean and variance are written whichever randomization is chosen; the source
                    // fields double as minimum and maximum for the uniform case, so the same two
                    // numbers serve either scheme.
                    pSpec.MeanForGaussRandomization = Specifications.CNNMLPRandomizationMeanOrMin;
                    pSpec.VarianceForGaussRandomization = Specifications.CNNMLPRandomizationVarianceOrMax;

                    // Stopping conditions pass an error-change threshold and a window of cycles,
                    // the window cast to int; when disabled only the flag is set to NO.
                    if (Specifications.CNNMLPEnableStoppingConditions)
                    {
                        pSpec.ApplyStoppingConditions = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                        pSpec.ErrorImprovement = Specifications.CNNMLPStoppingConditionChangeInError;
                        pSpec.NumberOfCyclesForErrorImprovement = (int)Specifications.CNNMLPStoppingConditionWindow;
                    }
                    else
                    {
                        pSpec.ApplyStoppingConditions = (int)STA_EXPLICIT.YES_NO_SELECTION.NO;
                    }
			}

			// Runs only for classification without the MLP type and without sum-of-squares error.
			// It writes the same pSpec properties as the MLP block above, so its values replace
			// any written there.
			if (Specifications.CNNInClassificationNotUsingMLPNetworkType && !Specifications.CNNUseSumOfSquaresErrorFunction)
			{
				// RBF Training Parameters
				pSpec.NumberOfTrainingCycles = Specifications.CNNRBFCycles;

				if (Specifications.CNNRBFUseUniformRandomization)
				{
					pSpec.UniformRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_UNIFORM_RANDOMIZATION_OF_WEIGHTS.YES;
				}
				else
				{
					pSpec.UniformRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_UNIFORM_RANDOMIZATION_OF_WEIGHTS.NO;
				}
				if (Specifications.CNNRBFUseNormalRandomization)
				{
					pSpec.GaussRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_NORMAL_RANDOMIZATION_OF_WEIGHTS.YES;
				}
				else
				{
					pSpec.GaussRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_NORMAL_RANDOMIZATION_OF_WEIGHTS.NO;
				}
				// As in the MLP block, the mean/min and variance/max pair is written whatever
				// randomization is chosen.
				pSpec.MeanForGaussRandomization = Specifications.CNNRBFRandomizationMeanOrMin;
				pSpec.VarianceForGaussRandomization = Specifications.CNNRBFRandomizationVarianceOrMax;
				if (Specifications.CNNRBFEnableStoppingConditions)
				{
					pSpec.ApplyStoppingConditions = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
					pSpec.ErrorImprovement = Specifications.CNNRBFStoppingConditionChangeInError;
					pSpec.NumberOfCyclesForErrorImprovement = (int)Specifications.CNNRBFStoppingConditionWindow;
				}
				else
				{
					pSpec.ApplyStoppingConditions = (int)STA_EXPLICIT.YES_NO_SELECTION.NO;
				}
			}

			// Decay constants are passed only together with the YES flag; a disabled layer leaves
			// both the flag and the constant as pSpec had them.
			if (Specifications.CNNUseWeightDecayHiddenLayer)
			{
				pSpec.UseHidWeightDecay = (int)STA_EXPLICIT.APPLY_WEIGHT_DECAY.YES;
				pSpec.HiddenLayerDecayConstant = Specifications.CNNWeightDecayHiddenLayer;
			}
			if (Specifications.CNNUseWeightDecayOutputLayer)
			{
				pSpec.UseOutWeightDecay = (int)STA_EXPLICIT.APPLY_WEIGHT_DECAY.YES;
				pSpec.OutputLayerDecayConstant = Specifications.CNNWeightDecayOutputLayer;
			}

			// Only a YES is ever written for the fixed seed; a false setting leaves pSpec's flag
			// and seed value unchanged.
			if (Specifications.CNNUseFixedSeedForNetworkInitialization)
			{
				pSpec.UseFixedSeedForNetworkInitialization = (int)STA_EXPLICIT.USE_SANN_CUSTOM_FIXED_SEED.YES;
				pSpec.SeedValueForNetworkInitialization = Specifications.CNNNetworkInitializationFixedSeedValue;
			}

			// Test and train error series are set only when the real-time graph is on; with the
			// graph off all three properties keep their prior values.
			if (Specifications.CNNDisplayRealTimeTrainingGraph)
			{
				pSpec.DisplayRealTimeTrainingGraph = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
				if (Specifications.CNNDisplayTestError)
				{
					pSpec.IncludeTestErrorInRealTimeTrainGraph = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
				}
				else
				{
					pSpec.IncludeTestErrorInRealTimeTrainGraph = (int)STA_EXPLICIT.YES_NO_SELECTION.NO;
				}
				if (Specifications.CNNDisplayTrainError)
				{
                    pSpec.IncludeTrainErrorInRealTimeTrainGraph = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
				}
				else
				{
                    pSpec.IncludeTrainErrorInRealTimeTrainGraph = (int)STA_EXPLICIT.YES_NO_SELECTION.NO;
				}
			}
		}

        /// <summary>
        /// Same mapping as AssignSANNCNNParameters, driven by the SS fields and writing to a
        /// SANNSubsampling object, except that it sets no number of networks to train. It shares
        /// the static name table, so if the CNN method ran first this method uses the names
        /// gathered from that object.
        /// </summary>
        public virtual void AssignSANNSSParameters(STASANN.SANNSubsampling pSpec,
            ViewModel.Nodes.SANN.SANNRegressionClassificationSpecifications Specifications)
        {
            if (pSpec == null || Specifications == null)
                return;

            if (!Specifications.UseSubsamplingStrategy)
                return;

            // As in the CNN method, network type and error-function flags are only switched on,
            // never off.
            if (Specifications.SSUseMLPNetworkType)
            {
                pSpec.UseMultilayerPerceptron = (int)STA_EXPLICIT.USE_MULTILAYER_PERCEPTRON_NEURAL_NETWORK.YES;
            }
            if (Specifications.SSUseRBFNetworkType)
            {
                pSpec.UseRadialBasisFunction = (int)STA_EXPLICIT.USE_RADIAL_BASIS_FUNCTION_NEURAL_NETWORK.YES;
            }
            if (Specifications.SSUseCrossEntropyErrorFunction)
            {
                pSpec.UseCrossEntropyErrorFunction = (int)STA_EXPLICIT.USE_CROSS_ENTROPY_ERROR_FUNCTION.YES;
            }
            if (Specifications.SSUseSumOfSquaresErrorFunction)
            {
                pSpec.UseSumOfSquaresErrorFunction = (int)STA_EXPLICIT.USE_SUM_OF_SQUARES_ERROR_FUNCTION.YES;
            }

            pSpec.NumberOfNeuronsForTheHiddenLayer = Specifications.SSNumberOfNeurons;

            // The table is filled here only if neither this method nor the CNN method has filled
            // it yet.
            if (m_DictionaryActivationFunctionNames == null || m_DictionaryActivationFunctionNames.Count == 0)
            {
                SetActivationFunctionNamesFromSANNModule(pSpec.ActivationFunctions());
            }

            // The same eight-key precondition as in the CNN method applies to both lookups.
            pSpec.set_HiddenLayerActivationFunction(m_DictionaryActivationFunctionNames[Specifications.SSHiddenUnitActivationFunction]);
            pSpec.set_OutputActivationFunction(m_DictionaryActivationFunctionNames[Specifications.SSOutputUnitActivationFunction]);


            // MLP Training Parameters
            if (Specifications.SSUseMLPNetworkType)
            {
                // SSTrainingAlgorithmList must follow SANNTrainingAlgorithmType order, since the
                // enum value selects the position.
                pSpec.set_TrainingAlgorithm(Specifications.SSTrainingAlgorithmList[(int)Specifications.SSMLPTrainingAlgorithm]);

                if (Specifications.SSMLPTrainingAlgorithm == ViewModel.Nodes.SANN.SANNTrainingAlgorithmType.scGradientDescent)
                {
                    pSpec.LearningRate = Specifications.SSMLPLearningRate;
                    pSpec.Momentum = Specifications.SSMLPMomentum;
                }

                // The cast to int drops any fractional part of the cycle count.
                pSpec.NumberOfTrainingCycles = (int)Specifications.SSMLPCycles;

                if (Specifications.SSMLPUseUniformRandomization)
                {
                    pSpec.UniformRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_UNIFORM_RANDOMIZATION_OF_WEIGHTS.YES;
                }
                else
                {
                    pSpec.UniformRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_UNIFORM_RANDOMIZATION_OF_WEIGHTS.NO;
                }
                if (Specifications.SSMLPUseNormalRandomization)
                {
                    pSpec.GaussRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_NORMAL_RANDOMIZATION_OF_WEIGHTS.YES;
                }
                else
                {
                    pSpec.GaussRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_NORMAL_RANDOMIZATION_OF_WEIGHTS.NO;
                }
                // Mean/min and variance/max are written whatever randomization is chosen.
                pSpec.MeanForGaussRandomization = Specifications.SSMLPRandomizationMeanOrMin;
                pSpec.VarianceForGaussRandomization = Specifications.SSMLPRandomizationVarianceOrMax;

                if (Specifications.SSMLPEnableStoppingConditions)
                {
                    pSpec.ApplyStoppingConditions = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                    pSpec.ErrorImprovement = Specifications.SSMLPStoppingConditionChangeInError;
                    pSpec.NumberOfCyclesForErrorImprovement = (int)Specifications.SSMLPStoppingConditionWindow;
                }
                else
                {
                    pSpec.ApplyStoppingConditions = (int)STA_EXPLICIT.YES_NO_SELECTION.NO;
                }
            }

            // As in the CNN method, this RBF block overwrites the cycles, randomization and
            // stopping values the MLP block wrote when both conditions hold.
            if (Specifications.SSInClassificationNotUsingMLPNetworkType && !Specifications.SSUseSumOfSquaresErrorFunction)
            {
                // RBF Training Parameters
                pSpec.NumberOfTrainingCycles = Specifications.SSRBFCycles;

                if (Specifications.SSRBFUseUniformRandomization)
                {
                    pSpec.UniformRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_UNIFORM_RANDOMIZATION_OF_WEIGHTS.YES;
                }
                else
                {
                    pSpec.UniformRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_UNIFORM_RANDOMIZATION_OF_WEIGHTS.NO;
                }
                if (Specifications.SSRBFUseNormalRandomization)
                {
                    pSpec.GaussRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_NORMAL_RANDOMIZATION_OF_WEIGHTS.YES;
                }
                else
                {
                    pSpec.GaussRandomizeTheWeights = (int)STA_EXPLICIT.APPLY_NORMAL_RANDOMIZATION_OF_WEIGHTS.NO;
                }
                pSpec.MeanForGaussRandomization = Specifications.SSRBFRandomizationMeanOrMin;
                pSpec.VarianceForGaussRandomization = Specifications.SSRBFRandomizationVarianceOrMax;
                if (Specifications.SSRBFEnableStoppingConditions)
                {
                    pSpec.ApplyStoppingConditions = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                    pSpec.ErrorImprovement = Specifications.SSRBFStoppingConditionChangeInError;
                    pSpec.NumberOfCyclesForErrorImprovement = (int)Specifications.SSRBFStoppingConditionWindow;
                }
                else
                {
                    pSpec.ApplyStoppingConditions = (int)STA_EXPLICIT.YES_NO_SELECTION.NO;
                }
            }

            // Decay, seed and graph flags below are only ever set to YES; a false setting leaves
            // pSpec's existing value.
            if (Specifications.SSUseWeightDecayHiddenLayer)
            {
                pSpec.UseHidWeightDecay = (int)STA_EXPLICIT.APPLY_WEIGHT_DECAY.YES;
                pSpec.HiddenLayerDecayConstant = Specifications.SSWeightDecayHiddenLayer;
            }
            if (Specifications.SSUseWeightDecayOutputLayer)
            {
                pSpec.UseOutWeightDecay = (int)STA_EXPLICIT.APPLY_WEIGHT_DECAY.YES;
                pSpec.OutputLayerDecayConstant = Specifications.SSWeightDecayOutputLayer;
            }

            if (Specifications.SSUseFixedSeedForNetworkInitialization)
            {
                pSpec.UseFixedSeedForNetworkInitialization = (int)STA_EXPLICIT.USE_SANN_CUSTOM_FIXED_SEED.YES;
                pSpec.SeedValueForNetworkInitialization = Specifications.SSNetworkInitializationFixedSeedValue;
            }

            if (Specifications.SSDisplayRealTimeTrainingGraph)
            {
                pSpec.DisplayRealTimeTrainingGraph = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                if (Specifications.SSDisplayTestError)
                {
                    pSpec.IncludeTestErrorInRealTimeTrainGraph = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                }
                else
                {
                    pSpec.IncludeTestErrorInRealTimeTrainGraph = (int)STA_EXPLICIT.YES_NO_SELECTION.NO;
                }
                if (Specifications.SSDisplayTrainError)
                {
                    pSpec.IncludeTrainErrorInRealTimeTrainGraph = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                }
                else
                {
                    pSpec.IncludeTrainErrorInRealTimeTrainGraph = (int)STA_EXPLICIT.YES_NO_SELECTION.NO;
                }
            }
        }

        /// <summary>
        /// Configures pResults for output and collects the requested result documents into
        /// pResultsDocs in a fixed order: X, XY and XYZ graphs, training graph, predictions
        /// spreadsheet, network summary, weights, correlations, confusion matrix, confidence
        /// levels, statistics and sensitivity tables, then lift/ROC and time-series outputs. Most
        /// outputs need both an enabled flag and the user's checkbox. Options that are not enabled
        /// are usually left unassigned rather than set to NO.
        /// </summary>
        public virtual void AssignSANNResultsParameters(STASANN.SANNResults pResults,
            ViewModel.Nodes.SANN.SANNRegressionClassificationResultsSpecifications ResultSpecs,
            ViewModel.Nodes.SANN.SANNRegressionClassificationSpecifications Specifications,
            global::STATISTICA.StaDocCollection pResultsDocs)
        {
            // Any missing argument skips all configuration, leaving pResultsDocs unchanged.
            if (pResults == null || ResultSpecs == null || Specifications == null || pResultsDocs == null)
                return;

            // Cases to include in the output spreadsheet
            if (ResultSpecs.IsMissingEnabled)
            {
                // When the option is not enabled, UseMissingSample is not assigned, so pResults
                // keeps its own value.
                if (ResultSpecs.Missing)
                {
                    pResults.UseMissingSample = (int)STA_EXPLICIT.USE_MISSING_SAMPLE.YES;
                }
                else
                {
                    pResults.UseMissingSample = (int)STA_EXPLICIT.USE_MISSING_SAMPLE.NO;
                }
            }

            if (ResultSpecs.IsValidationEnabled)
            {
                // YES needs the checkbox plus an actual validation sample, either a positive
                // percentage or a sample-specification object. Example: Validation ticked with
                // ValidationPercentage 0.0 and no specification gives NO.
                if (ResultSpecs.Validation && (Specifications.ValidationPercentage > 0.0 || Specifications.SANNValidationSampleSpecification != null))
                {
                    pResults.UseValidationSample = (int)STA_EXPLICIT.USE_VALIDATION_SAMPLE.YES;
                }
                else
                {
                    pResults.UseValidationSample = (int)STA_EXPLICIT.USE_VALIDATION_SAMPLE.NO;
                }
            }

            if (ResultSpecs.IsTestEnabled)
            {
                // Same rule for the test sample: checkbox plus a positive percentage or a
                // specification object.
                if (ResultSpecs.Test && (Specifications.TestPercentage > 0.0 || Specifications.SANNTestSampleSpecification != null))
                {
                    pResults.UseTestSample = (int)STA_EXPLICIT.USE_TEST_SAMPLE.YES;
                }
                else
                {
                    pResults.UseTestSample = (int)STA_EXPLICIT.USE_TEST_SAMPLE.NO;
                }
            }
            if (ResultSpecs.IsTrainEnabled)
            {
                // Same rule for the training sample.
                if (ResultSpecs.Train && (Specifications.TrainPercentage > 0.0 || Specifications.SANNTrainingSampleSpecification != null))
                {
                    pResults.UseTrainingSample = (int)STA_EXPLICIT.USE_TRAINING_SAMPLE.YES;
                }
                else
                {
                    pResults.UseTrainingSample = (int)STA_EXPLICIT.USE_TRAINING_SAMPLE.NO;
                }
            }

            // Include Case Names Checkbox 
            if (ResultSpecs.UseCaseNames)
            {
                pResults.IncludeCaseNames = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
            }
            else
            {
                pResults.IncludeCaseNames = (int)STA_EXPLICIT.YES_NO_SELECTION.NO;
            }

            // Graph selections for X, Y, and Z graphs
            if ((Specifications.AreCategoricalTargetsEnabled && ((ViewModel.Nodes.SANN.SANNGeneralSpecifications)Specifications).CategoricalTargetsList != null) || (Specifications.AreContinuousTargetsEnabled && ((ViewModel.Nodes.SANN.SANNGeneralSpecifications)Specifications).ContinuousTargetsList != null))
            {
				// A target for plotting is chosen only outside classification analyses, and only
				// when an enabled target list is non-null.
				if (!Specifications.IsClassificationTypeAnalysis)
				{
					if (ResultSpecs.EnableTargetVariableForGraph)
					{
						pResults.SelectOutputForPlotting = ResultSpecs.TargetVariableSelectedForGraphIndex;
					}
				}
            }


            // -1 marks no selection. Otherwise the 0-based UI index is sent as a 1-based string,
            // e.g. index 0 becomes "1"; the item is set even when the histogram itself is not
            // requested.
            if (ResultSpecs.GraphXParameterIndex != -1)
            {
                pResults.SelectedItemX = (ResultSpecs.GraphXParameterIndex+1).ToString();
                if (ResultSpecs.GraphX)
                {
                    pResultsDocs.Add(pResults.PlotHistogramsOfX);
                }
            }
            // Y and Z use the same -1 sentinel and 0-based to 1-based conversion.
            if (ResultSpecs.GraphXYParameterIndex != -1)
            {
                pResults.SelectedItemY = (ResultSpecs.GraphXYParameterIndex+1).ToString();
                if (ResultSpecs.GraphXY)
                {
                    pResultsDocs.Add(pResults.Plot2DGraphOfXAndY);
                }
            }
            if (ResultSpecs.GraphXYZParameterIndex != -1)
            {
                pResults.SelectedItemZ = (ResultSpecs.GraphXYZParameterIndex+1).ToString();
                if (ResultSpecs.GraphXYZ)
                {
                    pResultsDocs.Add(pResults.Plot3DGraphOfXYZ);
                }
            }

            // Train Error
            if (ResultSpecs.TrainingErrorGraphIsEnabled && ResultSpecs.TrainingErrorGraph)
            {
                // The training graph needs both its enabled flag and the checkbox.
                pResultsDocs.Add(pResults.PrintTrainingGraph);
            }
            // Inputs to Output Spreadsheet
            if (ResultSpecs.IncludeInputs && ResultSpecs.IncludeInputsIsEnabled)
            {
                // Inputs, residuals of each kind and confidence (sent as error bars) are only
                // switched on here, never off; targets and predictions get an explicit YES or NO
                // whenever their option is enabled.
                pResults.IncludeInputs = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
            }
            // Targets to Output Spreadsheet
            if (ResultSpecs.IncludeTargetsIsEnabled)
            {
                if (ResultSpecs.IncludeTargets)
                {
                    pResults.IncludeTargets = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                }
                else
                {
                    pResults.IncludeTargets = (int)STA_EXPLICIT.YES_NO_SELECTION.NO;
                }
            }
            // Outputs to Output Spreadsheet
            if (ResultSpecs.IncludeOutputIsEnabled)
            {
                if (ResultSpecs.IncludeOutput)
                {
                    pResults.IncludePredictions = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                }
                else
                {
                    pResults.IncludePredictions = (int)STA_EXPLICIT.YES_NO_SELECTION.NO;
                }
            }
            // Residuals to Output Spreadsheet
            if (ResultSpecs.IncludeResiduals && ResultSpecs.IncludeResidualsIsEnabled)
            {
                pResults.IncludeResiduals = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
            }
            // Standard Residuals to Output Spreadsheet
            if (ResultSpecs.IncludeStandardRes && ResultSpecs.IncludeStandardResIsEnabled)
            {
                pResults.IncludeStandardResiduals = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
            }
            // Absolute Residuals to Output Spreadsheet
            if (ResultSpecs.IncludeAbsoluteRes && ResultSpecs.IncludeAbsoluteResIsEnabled)
            {
                pResults.IncludeAbsoluteResiduals = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
            }
            // Squared Residuals to Output Spreadsheet
            if (ResultSpecs.IncludeSquareRes && ResultSpecs.IncludeSquareResIsEnabled)
            {
                pResults.IncludeSquareResiduals = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
            }
            // Confidence to Output Spreadsheet
            if (ResultSpecs.IncludeConfidence && ResultSpecs.IncludeConfidenceIsEnabled)
            {
                pResults.IncludeErrorbars = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
            }

            // using prediction variables
            // The chosen variables are added to the results
            if (ResultSpecs.Predictions) //only add prediction type and variables if using predictions
            {
                // Prediction types and extra variables are configured, and the predictions
                // spreadsheet added, only when Predictions is set; the three prediction-type flags
                // are independent and several may be YES.
                if (ResultSpecs.UseStandAlonePredictionTypeIsEnabled && ResultSpecs.UseStandAlonePredictionType)
                {
                    pResults.StandaloneNetworks = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                }
                if (ResultSpecs.UseEnsemblePredictionTypeIsEnabled && ResultSpecs.UseEnsemblePredictionType)
                {
                    pResults.EnsembleOfNetworks = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                }
                if (ResultSpecs.UseStandAloneAndEnsemblePredictionTypeIsEnabled && ResultSpecs.UseStandAloneAndEnsemblePredictionType)
                {
                    pResults.StandaloneAndEnsemble = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                }
                // Extra variables need the include flag, its enabled state, a stored list and a
                // display object; pResults receives the display object's DefaultText.
                // PredictionsVariableCommand fills the list and clears IncludeVariables on cancel.
                if (ResultSpecs.IncludeVariables && ResultSpecs.IncludeVariablesIsEnabled
                    && ResultSpecs.PredictionsVariableList != null && ResultSpecs.PredictionsVariableDisplay != null)
                {
                    pResults.IncludeOtherVariables = (int)STA_EXPLICIT.YES_NO_SELECTION.YES; ;
                    pResults.ResultsVariables = ResultSpecs.PredictionsVariableDisplay.DefaultText;
                }

                // Read after the include and prediction-type flags above are set.
                pResultsDocs.Add(pResults.PredictionsSpreadsheet);
            }

            // Regression Summary of Networks
            if (ResultSpecs.SummaryIsEnabled && ResultSpecs.Summary)
            {
                // Summary, weights and the remaining tables are each added only when both their
                // enabled flag and checkbox are true.
                pResultsDocs.Add(pResults.SummaryOfNetworks);
            }

            // Layer weights
            if (ResultSpecs.WeightsIsEnabled && ResultSpecs.Weights)
            {
                pResultsDocs.Add(pResults.WeightsSpreadsheet);
            }

            // Regression correlation coefficients
            if (ResultSpecs.CorrelationCoefficientsIsEnabled && ResultSpecs.CorrelationCoefficients)
            {
                pResultsDocs.Add(pResults.CorrelationCoefficients);
            }
            // Classification Confusion Matrix
            if (ResultSpecs.ConfusionMatrixIsEnabled && ResultSpecs.ConfusionMatrix)
            {
                pResultsDocs.Add(pResults.PrintConfusionSpreadsheet);
            }

            if (ResultSpecs.ConfidenceLevelsIsEnabled && ResultSpecs.ConfidenceLevels)
            {
                pResultsDocs.Add(pResults.PrintConfidenceLevels);
            }

            // Classification Prediction Data Statistics
            if (ResultSpecs.PredictionStatisticsIsEnabled && ResultSpecs.PredictionStatistics)
            {
                pResultsDocs.Add(pResults.PrintPredictionStat);
            }
            // General Data Statistics
            if (ResultSpecs.DataStatisticsIsEnabled && ResultSpecs.DataStatistics)
            {
                pResultsDocs.Add(pResults.PrintDataStat);
            }
            // Global Sensitivity Analysis Table
            if (ResultSpecs.GlobalSensitivityAnalysisIsEnabled && ResultSpecs.GlobalSensitivityAnalysis)
            {
                pResultsDocs.Add(pResults.PrintSensitivityAnalysisSpreadsheet);
            }
            // Local Input Sensitivity Table
            if (ResultSpecs.LocalSensitivityAnalysisIsEnabled && ResultSpecs.LocalSensitivityAnalysis)
            {
                pResultsDocs.Add(pResults.PrintOutputDerivesSpreadsheet);
            }

            // Lift Charts graphs and ROC graphs
            if (ResultSpecs.IsLiftChartsVisible)
            {
                // The lift chart, ROC outputs and all lift options depend on the lift chart
                // section being visible.
                string selectCategory = ResultSpecs.CategoryTargetValueSelectedForLiftChart;

                //If "All" selected, convert to "*"
                if (String.Compare(selectCategory, "All", true) /*IGNORE CASE*/ == 0)
                {
                    // Example: "all", "ALL" or "All" become "*"; any other category name passes
                    // through unchanged, and a null name compares as unequal.
                    selectCategory = "*";
                }

                pResults.SelectCategory = selectCategory;
                // Cumulative is written YES or NO; gains, lift value and response percentage are
                // only ever switched on.
                if (ResultSpecs.LiftChartCumulative)
                {
                    pResults.CumulativeLiftchart = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                }
                else
                {
                    pResults.CumulativeLiftchart = (int)STA_EXPLICIT.YES_NO_SELECTION.NO;
                }
                if (ResultSpecs.LiftChartGains)
                {
                    pResults.GainLiftchart = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                }
                if (ResultSpecs.LiftChartLiftValue)
                {
                    pResults.LiftValueLiftchart = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                }
                if (ResultSpecs.LiftChartResponsePercentage)
                {
                    pResults.ResponseLiftchart = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                }
                if (ResultSpecs.LiftChart)
                {
                    pResultsDocs.Add(pResults.PlotLiftchart);
                }
                // ROC curve and ROC spreadsheet each need their own enabled flag, but still only
                // within the visible lift chart section.
                if (ResultSpecs.ROCCurveIsEnabled && ResultSpecs.ROCCurve)
                {
                    pResultsDocs.Add(pResults.PlotROC);
                }
                if (ResultSpecs.ROCSpreadsheetIsEnabled && ResultSpecs.ROCSpreadsheet)
                {
                    pResultsDocs.Add(pResults.PrintROCSpreadsheet);
                }
            }

            // Time Series graphs
            if (ResultSpecs.IsTimeSeriesVisible)
            {
                if (ResultSpecs.TimeSeriesGraph)
                {
                    pResultsDocs.Add(pResults.TimeseriesGraph);
                }
                if (ResultSpecs.TimeSeriesData)
                {
                    pResultsDocs.Add(pResults.TimeseriesSpreadsheet);
                }
                // Projection length and starting case are passed only when projection is enabled,
                // and before either projection document is read.
                if (ResultSpecs.IsTimeSeriesProjectionEnabled)
                {
                    pResults.ProjectionLength = ResultSpecs.ProjectionLength;
                    pResults.StartingCase = ResultSpecs.ProjectionCase;
                    if (ResultSpecs.ProjectionGraph)
                    {
                        pResultsDocs.Add(pResults.ProjectionGraph);
                    }
                    if (ResultSpecs.ProjectionSpreadsheet)
                    {
                        pResultsDocs.Add(pResults.ProjectionSpreadsheet);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses one results document as the node's downstream output according to ODType and
        /// hands it to ModelBase.GenerateDownstreamDoc, whose result becomes ppOutputData. scNone
        /// sets the output to null. Summary, predictions, ROC spreadsheet and time-series data each
        /// select one pResults property; any other value leaves the source null when it is passed
        /// on.
        /// </summary>
        public virtual void SANNDownStreamDocumentCreator(STASANN.SANNResults pResults, ref global::STATISTICA.InputDescriptor ppOutputData,
             ViewModel.Nodes.SANN.SANNRegressionClassificationOutputDocumentTypes ODType,
             ViewModel.Nodes.SANN.SANNRegressionClassificationResultsSpecifications ResultSpecs)
        {
            // With no results ppOutputData is not assigned, so the caller's previous value
            // remains.
            if (pResults == null)
                return;

            if (ODType == ViewModel.Nodes.SANN.SANNRegressionClassificationOutputDocumentTypes.scNone)
            {
                ppOutputData = null;
                return;
            }

            object pSrcodc = null;
            // The ODType checks test distinct values of one enum, so at most one source is chosen.
            if (ODType == ViewModel.Nodes.SANN.SANNRegressionClassificationOutputDocumentTypes.scSummary)
            {
                pSrcodc = pResults.SummaryOfNetworks;
            }
            if (ODType == ViewModel.Nodes.SANN.SANNRegressionClassificationOutputDocumentTypes.scPredictions)
            {
                // Uses the same four conditions as AssignSANNResultsParameters, so the
                // extra-variable settings are on pResults before PredictionsSpreadsheet is read
                // here as well.
                if (ResultSpecs.IncludeVariables && ResultSpecs.IncludeVariablesIsEnabled
                    && ResultSpecs.PredictionsVariableList != null && ResultSpecs.PredictionsVariableDisplay != null)
                {
                    pResults.IncludeOtherVariables = (int)STA_EXPLICIT.YES_NO_SELECTION.YES;
                    pResults.ResultsVariables = ResultSpecs.PredictionsVariableDisplay.DefaultText;
                }

                pSrcodc = pResults.PredictionsSpreadsheet;
            }
            if (ODType == ViewModel.Nodes.SANN.SANNRegressionClassificationOutputDocumentTypes.scROCSpreadsheet)
            {
                // With the ROC spreadsheet option disabled, the source stays null when passed to
                // GenerateDownstreamDoc.
                if (ResultSpecs.ROCSpreadsheetIsEnabled)
                {
                    pSrcodc = pResults.PrintROCSpreadsheet;
                }
            }
            if (ODType == ViewModel.Nodes.SANN.SANNRegressionClassificationOutputDocumentTypes.scTimeSeriesData)
            {
                pSrcodc = pResults.TimeseriesSpreadsheet;
            }

            ppOutputData = ModelBase.GenerateDownstreamDoc(pSrcodc);

            pSrcodc = null; // release memory
        }
		#endregion

		#endregion

	}
}
