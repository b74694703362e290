/*
 * Implements a DataMiner node that runs the Simulation and Risk design-simulation analysis on an
 * input spreadsheet shaped as a matrix. Edit checks that shape and runs the analysis once. If the
 * spreadsheet's variables no longer match the stored ones, it clears the stored specifications. It
 * then shows the main view on a copy of the parameters, and the copy replaces the stored
 * parameters only on OK. Handlers called from the view model open the fitted-distribution list,
 * the define-distribution dialog and the mixture and histogram editors, and they write their
 * results into the shared DesignSimulationSpecs as display text and numeric parameter arrays.
 * ExecuteModelBase runs the analysis again, pushes those arrays into the simulation object by
 * 1-based index and passes its correlation matrix downstream.
 */
using AlreRen.DataMinerNodes.View.DesignSimulation;
using AlreRen.DataMinerNodes.ViewModel;
using STATISTICA;
namespace AlreRen.DataMinerNodes.Model.DesignSimulation {
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Windows;
    using STATISTICA;
    using STASimulationAndRisk;
    using AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation;
    using AlreRen.DataMinerNodes.View.DesignSimulation;    
    using AlreRen.STATISTICA.NET.Include.Command;

    /// <summary>
    /// 'DesignSimulation' is a concrete DataMinerNode that implements the IModel interface by inheriting from
    /// ModelBase.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a373-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public class DesignSimulation : DataPreperationModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation.IDesignSimulationModel {

        /// <summary>
        /// Holds the encapsulation of the node parameters or user input, such as a set of checkboxes and other components.
        /// @note
        /// This member is hidden to force the use of the parameters conversion setter below.
        /// </summary>
        private new ViewModel.Nodes.DesignSimulation.DesignSimulation Parameters {
            // The as-cast returns null when the base field holds a different parameters type;
            // ExecuteModelBase tests for that null before it touches Specifications.
            get { return _Parameters as ViewModel.Nodes.DesignSimulation.DesignSimulation; }
            // Stores the typed view model in the shared base field, so base-class members that
            // read the field see the parameters kept after a confirmed Edit.
            set { _Parameters = value; }
        }

        /// <summary>
        /// This property contains the 'CLSID=' string in the node.ini file.
        /// @note This string must be updated with each new GUID in each node that is generated:
        /// \code
        /// [Files]
        /// DLL=sta_net_dm_node_MYNODEMODELVIEWMODEL.dll
        /// CLSID={xxxx} //paste the copied GUID here
        /// Caption=DesignSimulation
        /// \endcode
        /// </summary>
        public string CLSID {
            get {
                // Returns the same GUID as the class's Guid attribute, wrapped in braces; keep the
                // two values equal whenever one of them changes.
                return "{c9e2a373-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        /// <summary>
        /// This is a good place to update to the lastest version of the parameters.
        /// It is automatically called on this DataMiner node object owned by the STATISTICADataMiner.DataMinerNodes
        /// object list inside the workspace DataMinerRecodes when it is created by DataMiner.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters {
            // Each read builds a new default view model; nothing from the current Parameters is
            // copied into it.
            get { return new ViewModel.Nodes.DesignSimulation.DesignSimulation(); }
        }

        /// <summary>
        /// This property determines where the DataMiner node nests in the DataMiner tree, and ultimately the visibility and  
        /// availability of the DataMiner node starter templates.
        /// @see STATISTICADataMiner.DMNodePlacement
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement {
            // The placement is fixed, so the node always sits in the analysis branch of the
            // DataMiner tree.
            get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; }
        }

        /// <summary>
        /// Sets up to allow the super class to raise CreateMacroButtonClick event
        /// @see ~/Core/ViewModel/ViewModelBase.cs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void event_CreateMacroButtonClick(object sender, ViewModel.ViewModelEventArgs e) {
            // When e.Parameters is of another type, the as-cast gives null and the handler does
            // nothing, so no macro is created.
            var parameters = e.Parameters as ViewModel.Nodes.DesignSimulation.DesignSimulation;
            if (parameters != null) {
                if (parameters.Specifications != null) {
                    // Both spec arrays are rebuilt from the current lists before the base handler
                    // runs, so the macro the base class builds reflects the latest edits; with
                    // null Specifications the base handler is never called.
                    parameters.Specifications.GenerateCustomDistributionSpecificationArray();
                    parameters.Specifications.GenerateSimulationSpecificationOfVariableArray();
                    base.event_CreateMacroButtonClick(sender, e);
                }
            }
        }
        /// <summary>
        /// Native export of the simulation library. Platform invoke passes each by-reference object
        /// parameter as a VARIANT pointer by default; InvokeDefaultDistributionsDialog ignores the
        /// int it returns.
        /// </summary>
        [DllImport("sta_sra.dll")]
        public static extern int GetFittedDistributionList(ref object analysis, ref object outDistList, int selectedVarIndex);

        /// <summary>
        /// Returns the first input's variable names, trimmed and with formatting stripped, in
        /// column order; returns null rather than an empty array when there is no first input.
        /// </summary>
        public string[] FetchVariableList() {
            InputSpreadsheet tempDataSource = GetInputSpreadsheet(1);
            string[] varNames = null;
            if (tempDataSource != null) {
                int numOfVar = tempDataSource.NumberOfVariables;
                varNames = new string[numOfVar];
                // The spreadsheet indexer is 1-based and the array 0-based, so with three
                // variables columns 1, 2 and 3 fill slots 0, 1 and 2.
                for (int i = 1; i <= numOfVar; i++) {
                    string varName = tempDataSource[i];
                    varName = varName.Trim();
                    varName = tempDataSource.StripFormatting(varName);
                    varNames[i-1] = varName;
                }
            }
            return varNames;
        }

        /// <summary>
        /// Returns the named properties of one variable as a name-to-text map. The map is empty
        /// when there is no input or the variable has no properties.
        /// </summary>
        public Dictionary<string, string> FetchVarProperties(string varName) {
            InputSpreadsheet tempDataSource = GetInputSpreadsheet(1);
            Dictionary<string, string> varProperties = new Dictionary<string, string>();
            if (tempDataSource != null) {
                // Only one name is looked up, so only the first element of the returned index
                // array is used.
                int[] varIndex = VariableNamesToVariableIndexes(new String[] { varName }, tempDataSource, false);
                NamedProperties properties = tempDataSource.get_VariableProperties(varIndex[0]);
                if (properties.get_Count() > 0) {
                    System.Collections.IEnumerator ie = properties.GetEnumerator();
                    ie.Reset();
                    while (ie.MoveNext()) {
                        NamedProperty property = ie.Current as NamedProperty;
                        // Each value is turned into text with ToString; if two properties shared a
                        // name, Dictionary.Add would throw.
                        varProperties.Add(property.Name, property.Value.ToString());
                    } // while ( ie.MoveNext() )
                } //  if (properties.Count > 0)
            }
            return varProperties;
        }

        /// <summary>
        /// Builds a one-entry map from a distribution enum value to display text for the variable:
        /// Poisson for nominal variables, Normal for all others, with means and standard deviations
        /// read from rows near the end of the input.
        /// </summary>
        public Dictionary<int, string> GenerateVarProperties(string varName) {
            InputSpreadsheet tempDataSource = GetInputSpreadsheet(1);
            Dictionary<int, string> varProperties = new Dictionary<int, string>();
            int distIndex = -1;
            string valueStr = string.Empty;
            if (tempDataSource != null) {
                int[] varIndex = VariableNamesToVariableIndexes(new String[] { varName }, tempDataSource, false);
                MeasurementType varMType = tempDataSource.get_VariableMeasurementType(varIndex[0], false);
                valueStr += string.Format("{0} ", varName);
                int numOfCases = tempDataSource.NumberOfCases;
                // Location and scale rows sit at fixed offsets from the last case. With 3
                // variables, CheckInputMatrix requires 7 cases, so these are cases 4 and 5.
                int locIndex = numOfCases - 3;
                string locStr = tempDataSource.get_CaseName(locIndex);
                Array locNums = null;
                int scaleIndex = numOfCases - 2;
                string scaleStr = tempDataSource.get_CaseName(scaleIndex);
                Array scaleNums = null;
                locStr = locStr.Trim();
                locStr = tempDataSource.StripFormatting(locStr);
                scaleStr = scaleStr.Trim();
                scaleStr = tempDataSource.StripFormatting(scaleStr);

                // Numbers are read only when the row names equal the expected resource labels; a
                // row with another label leaves its array null, and the text then carries no value
                // for it.
                if (locStr == Model.Support.Resource.ID_DESIGNSIMULATION_MEANS)
                    locNums = tempDataSource.get_CaseValues(locIndex);
                if (scaleStr == Model.Support.Resource.ID_DESIGNSIMULATION_STDDEV)
                    scaleNums = tempDataSource.get_CaseValues(scaleIndex);
                // Nominal example: for variable X1 with mean 4 the text is "X1 " + Poisson label +
                // " (mean label=4)". The 1-based variable index minus one picks this variable's
                // cell from the case row.
                if (varMType == MeasurementType.meatNominal) {
                    distIndex = (int)ViewModel.Nodes.DesignSimulation.DesignSimulation.Distributions.Poisson;
                    valueStr += Model.Support.Resource.ID_FD_POISSON_DIST;
                    if (locNums != null && locNums.Length > 0)
                        valueStr += string.Format(" ({0}={1})", Model.Support.Resource.ID_DESIGNSIMULATION_MEAN, locNums.GetValue(varIndex[0] - 1));
                }
                else {
                    // The Normal label is followed by a space and then " (", so two spaces
                    // separate the label from the location part. The location and scale parts are
                    // appended separately, each only if its row was found.
                    distIndex = (int)ViewModel.Nodes.DesignSimulation.DesignSimulation.Distributions.Normal;
                    valueStr += Model.Support.Resource.ID_FD_NORMAL_DIST + " ";
                    if (locNums != null && locNums.Length > 0)
                        valueStr += string.Format(" ({0}={1}", Model.Support.Resource.ID_DESIGNSIMULATION_LOCATION, locNums.GetValue(varIndex[0] - 1));
                    if (scaleNums != null && scaleNums.Length > 0)
                        valueStr += string.Format(" {0}={1})", Model.Support.Resource.ID_DESIGNSIMULATION_SCALE, scaleNums.GetValue(varIndex[0] - 1));
                }
                // The map gets its single entry only when input exists; without input it comes
                // back empty and distIndex is never used.
                varProperties.Add(distIndex, valueStr);
            }
            return varProperties;
        }

        /// <summary>
        /// Runs the analysis on the first input, asks the native library for the fitted
        /// distributions of the selected variable and lists them in the default-distributions
        /// dialog. A choice confirmed with OK chains into InvokeDefineDistributionsDialog with that
        /// distribution's name.
        /// </summary>
        public void InvokeDefaultDistributionsDialog(EventArgs e, string varName) {
            // e must be a ViewModelEventArgs; the direct cast throws InvalidCastException for any
            // other argument type.
            var parameters = (((ViewModel.ViewModelEventArgs)e).Parameters as ViewModel.Nodes.DesignSimulation.DesignSimulation);
            var specs = parameters.Specifications;

            bool inCached;
            // When the input structure can't be obtained, no analysis is run and no dialog is
            // shown.
            InputDescriptor inputStructure = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out inCached);
            if (inputStructure != null) {
                var dlg = new SpecsDefaultDistributionsDialog();
                var vm = new DefaultDistributionsDialog();

                object outDistList = null;
                vm.SelectedVarName = varName;
                Analysis analysis = ThisNodePtr.Application.Analysis(AnalysisIdentifier.scSimulationAndRisk, inputStructure);
                object analysisObj = analysis;
                ((STASimulationAndRisk.SRAStartup)((global::STATISTICA._Analysis)analysis).Dialog).TypeOfAnalysis = SRAOptions.SRAOptionsDesignSimulation;
                ((global::STATISTICA._Analysis)analysis).Run();
                // The native call comes after Run and receives the executed analysis as a VARIANT.
                // specs.VariableIndex selects which variable's fitted list comes back through
                // outDistList.
                GetFittedDistributionList(ref analysisObj, ref outDistList, (int)specs.VariableIndex);
                // If no list comes back, the dialog opens with an empty distribution list.
                dlg.DataContext = vm;
                if (outDistList != null) {
                    // The returned VARIANT is turned into a string array, which replaces every
                    // entry the new view model started with, in the order returned.
                    string[] distributionList = SupportFunctions.ConvertToArray<string>(outDistList);
                    vm.DistributionList.Clear();
                    for (int i = 0; i < distributionList.Length; i++) {
                        vm.DistributionList.Add(distributionList[i]);
                    }
                }
                // The handler is attached before the modal ShowDialog call, so it is already in
                // place when the user closes the dialog.
                dlg.Closed += (object s, EventArgs args) => {
                    if (dlg.DialogResult == true) {
                        if (dlg.DialogResult == true) {
                            this.InvokeDefineDistributionsDialog(e, (dlg.DataContext as DefaultDistributionsDialog).Distribution);
                        }
                    }
                };
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the display text for the distribution selected in the define dialog: its label,
        /// then its parameters in F6 format, then any truncation bounds.
        /// InvokeDefineDistributionsDialog stores this text, and
        /// IsCustomParameterizedDistributionExist parses it again.
        /// </summary>
        private string GenerateCustomParameterizedDistribution(SpecsDefineDistributionsDialog dlg) {
            string retStr = string.Empty;
            var vm = dlg.DataContext as DefineDistributionsDialog;
            // The selected label is read by index from the dialog's list. The if-chain below
            // appends that same label, so a label outside these sixteen leaves retStr empty before
            // the parameters are added.
            string distStr = vm.DistributionList[vm.DistributionIndex];
            if (distStr == Model.Support.Resource.ID_FD_NORMAL_DIST) {
                retStr += Model.Support.Resource.ID_FD_NORMAL_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_LOGNORMAL_DIST) {
                retStr += Model.Support.Resource.ID_FD_LOGNORMAL_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_FOLDEDNORMAL_DIST) {
                retStr += Model.Support.Resource.ID_FD_FOLDEDNORMAL_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_HALFNORMAL_DIST) {
                retStr += Model.Support.Resource.ID_FD_HALFNORMAL_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_RAYLEIGH_DIST) {
                retStr += Model.Support.Resource.ID_FD_RAYLEIGH_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_WEIBULL_DIST) {
                retStr += Model.Support.Resource.ID_FD_WEIBULL_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_GAUSSIANMIXTURE_DIST) {
                retStr += Model.Support.Resource.ID_FD_GAUSSIANMIXTURE_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_JOHNSON_DIST) {
                retStr += Model.Support.Resource.ID_FD_JOHNSON_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_GENERALIZEDEEXTREMEVALUE_DIST) {
                retStr += Model.Support.Resource.ID_FD_GENERALIZEDEEXTREMEVALUE_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_GENERALIZEDPARETO_DIST) {
                retStr += Model.Support.Resource.ID_FD_GENERALIZEDPARETO_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_TRIANGULAR_DIST) {
                retStr += Model.Support.Resource.ID_FD_TRIANGULAR_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_BINOMIAL_DIST) {
                retStr += Model.Support.Resource.ID_FD_BINOMIAL_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_POISSON_DIST) {
                retStr += Model.Support.Resource.ID_FD_POISSON_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_GEOMETRIC_DIST) {
                retStr += Model.Support.Resource.ID_FD_GEOMETRIC_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_BERNOULLI_DIST) {
                retStr += Model.Support.Resource.ID_FD_BERNOULLI_DIST;
            }
            else if (distStr == Model.Support.Resource.ID_FD_HISTOGRAM_DIST) {
                retStr += Model.Support.Resource.ID_FD_HISTOGRAM_DIST;
            }

            // The parameter set is looked up with the label string itself, so every label in
            // DistributionList needs a matching key in DistributionParameterList.
            var distParams = vm.DistributionParameterList[distStr];
            if (distStr == Model.Support.Resource.ID_FD_NORMAL_DIST || distStr == Model.Support.Resource.ID_FD_FOLDEDNORMAL_DIST) {
                // Example: location 1.5 and scale 2 give " (L=1.500000 S=2.000000)", where L and S
                // stand for the location and scale resource labels.
                retStr += string.Format(" ({0}={1} {2}={3})", 
                    Model.Support.Resource.ID_DESIGNSIMULATION_LOCATION, 
                    distParams.Location.ToString("F6"), 
                    Model.Support.Resource.ID_DESIGNSIMULATION_SCALE, 
                    distParams.Scale.ToString("F6"));
            }
            else if (distStr == Model.Support.Resource.ID_FD_LOGNORMAL_DIST || 
                     distStr == Model.Support.Resource.ID_FD_FOLDEDNORMAL_DIST || 
                     distStr == Model.Support.Resource.ID_FD_WEIBULL_DIST || 
                     distStr == Model.Support.Resource.ID_FD_GENERALIZEDPARETO_DIST) {
                // Scale, shape and offset are written with their labels; with scale 1, shape 0.5
                // and offset 0 the three values read 1.000000, 0.500000 and 0.000000.
                retStr += string.Format(" ({0}={1} {2}={3} {4}={5})",
                    Model.Support.Resource.ID_DESIGNSIMULATION_SCALE,
                    distParams.Scale.ToString("F6"),
                    Model.Support.Resource.ID_DESIGNSIMULATION_SHAPE,
                    distParams.Shape.ToString("F6"),
                    Model.Support.Resource.ID_DESIGNSIMULATION_OFFSET,
                    distParams.Offset.ToString("F6"));
            }
            else if (distStr == Model.Support.Resource.ID_FD_HALFNORMAL_DIST || distStr == Model.Support.Resource.ID_FD_RAYLEIGH_DIST) {
                // Half normal and Rayleigh write only scale and offset, in that order.
                retStr += string.Format(" ({0}={1} {2}={3})",
                    Model.Support.Resource.ID_DESIGNSIMULATION_SCALE,
                    distParams.Scale.ToString("F6"),
                    Model.Support.Resource.ID_DESIGNSIMULATION_OFFSET,
                    distParams.Offset.ToString("F6"));
            }
            else if (distStr == Model.Support.Resource.ID_FD_GAUSSIANMIXTURE_DIST) {
                // Mixture values carry no labels. Each component adds "coef mean stddev ", so two
                // components with weight 0.5, mean 0 and stddev 1 give "(0.500000 0.000000
                // 1.000000 0.500000 0.000000 1.000000)".
                retStr += "(";
                for (int i = 0; i < distParams.NumOfMixtures; i++) {
                    var item = distParams.CustomGMParametersList[i];
                    retStr += string.Format("{0} {1} {2} ", item.MixingCoef.ToString("F6"),
                        item.Mean.ToString("F6"),
                        item.StdDev.ToString("F6"));
                }
                // Passing an empty char array makes TrimEnd remove trailing white space, which
                // drops the space left after the last component before ")" is added.
                retStr = retStr.TrimEnd(new char[] { });
                retStr += ")";
            }
            else if (distStr == Model.Support.Resource.ID_FD_JOHNSON_DIST) {
                // Johnson values are written without labels in the order type, gamma, delta,
                // lambda, xi, which is the order IniJohnsonDistribution reads from positions 1 to
                // 5 of a stored array.
                retStr += string.Format("({0} {1} {2} {3} {4})",
                    distParams.Type.ToString("F6"),
                    distParams.Gamma.ToString("F6"),
                    distParams.Delta.ToString("F6"),
                    distParams.Lambda.ToString("F6"),
                    distParams.Xi.ToString("F6"));
            }
            else if (distStr == Model.Support.Resource.ID_FD_GENERALIZEDEEXTREMEVALUE_DIST) {
                // Generalized extreme value writes location, scale and shape with labels, in the
                // order IniGeneralExtremeValueDistribution reads them.
                retStr += string.Format(" ({0}={1} {2}={3} {4}={5})",
                    Model.Support.Resource.ID_DESIGNSIMULATION_LOCATION,
                    distParams.Location.ToString("F6"),
                    Model.Support.Resource.ID_DESIGNSIMULATION_SCALE,
                    distParams.Scale.ToString("F6"),
                    Model.Support.Resource.ID_DESIGNSIMULATION_SHAPE,
                    distParams.Shape.ToString("F6"));
            }
            else if (distStr == Model.Support.Resource.ID_FD_TRIANGULAR_DIST) {
                // Triangular writes minimum, maximum and mode with their labels.
                retStr += string.Format(" ({0}={1} {2}={3} {4}={5})",
                    Model.Support.Resource.ID_DESIGNSIMULATION_MIN,
                    distParams.Minimum.ToString("F6"),
                    Model.Support.Resource.ID_DESIGNSIMULATION_MAX,
                    distParams.Maximum.ToString("F6"),
                    Model.Support.Resource.ID_DESIGNSIMULATION_MODE,
                    distParams.Mode.ToString("F6"));
            }
            else if (distStr == Model.Support.Resource.ID_FD_BINOMIAL_DIST) {
                // N is also formatted with F6, so 10 trials appear as 10.000000.
                retStr += string.Format(" ({0}={1} {2}={3})",
                    Model.Support.Resource.ID_DESIGNSIMULATION_PROPORTION,
                    distParams.Proportion.ToString("F6"),
                    Model.Support.Resource.ID_DESIGNSIMULATION_NUMOFTRIALS,
                    distParams.N.ToString("F6"));
            }
            else if (distStr == Model.Support.Resource.ID_FD_POISSON_DIST) {
                // Poisson has only a mean; 2.5 gives " (mean label=2.500000)".
                retStr += string.Format(" ({0}={1})",
                    Model.Support.Resource.ID_DESIGNSIMULATION_MEAN,
                    distParams.Mean.ToString("F6"));
            }
            else if (distStr == Model.Support.Resource.ID_FD_GEOMETRIC_DIST || distStr == Model.Support.Resource.ID_FD_BERNOULLI_DIST) {
                // Geometric and Bernoulli share one format holding just the proportion.
                retStr += string.Format(" ({0}={1})",
                    Model.Support.Resource.ID_DESIGNSIMULATION_PROPORTION,
                    distParams.Proportion.ToString("F6"));
            }
            else if (distStr == Model.Support.Resource.ID_FD_HISTOGRAM_DIST) {
                // Histogram levels are written as "code proportion " pairs. Three levels coded 0,
                // 3 and 5 with proportion 1/3 give "(0 0.333333 3 0.333333 5 0.333333)" once the
                // trailing space is trimmed.
                retStr += "(";
                for (int i = 0; i < distParams.NumOfLevels; i++) {
                    var item = distParams.CustomHistogramParametersList[i];
                    retStr += string.Format("{0} {1} ", item.Code, item.Proportion.ToString("F6"));
                }
                retStr = retStr.TrimEnd(new char[] { });
                retStr += ")";
            }
            // Truncation bounds come after the closing parenthesis and use default number
            // formatting, not F6. That trailing part is what
            // IsCustomParameterizedDistributionExist compares when matching entries.
            if (distParams.IsTruncateMin) {
                retStr += string.Format(" {0}={1}", Model.Support.Resource.ID_DESIGNSIMULATION_TRUNCMIN, distParams.TruncateMin);
            }
            if (distParams.IsTruncateMax) {
                retStr += string.Format(" {0}={1}", Model.Support.Resource.ID_DESIGNSIMULATION_TRUNCMAX, distParams.TruncateMax);
            }
            return retStr;
        }

        /// <summary>
        /// Decides whether a stored custom entry should be replaced by the candidate text. Both
        /// must have the same text before "(". Their text after the first ")" must then be empty on
        /// both sides, or be of equal length with a shared min or max label.
        /// </summary>
        private bool IsCustomParameterizedDistributionExist(string currentStr, string candidateStr) {
            bool isExist = false;
            // The name ends one character before "(", which drops the separating space. For
            // "Normal (" the index of "(" is 7, so Substring(0, 6) gives "Normal".
            var currDistStr = currentStr.Substring(0, currentStr.IndexOf('(') - 1);
            var candDistStr = candidateStr.Substring(0, candidateStr.IndexOf('(') - 1);
            if (currDistStr == candDistStr) {
                // Only the first ")" counts; everything after it is the truncation suffix added by
                // GenerateCustomParameterizedDistribution.
                var currParamsIndex = currentStr.IndexOf(')');
                var candParamsIndex = candidateStr.IndexOf(')');
                var curDesc = currentStr.Substring(currParamsIndex + 1);
                var canDesc = candidateStr.Substring(candParamsIndex + 1);
                var curLen = curDesc.Length;
                var canLen = canDesc.Length;
                // Two entries with no truncation match on name alone, so a new Normal with other
                // parameters replaces the stored Normal entry instead of adding a second one.
                if (curLen == 0 && canLen == 0) {
                    isExist = true;
                }
                else if (curLen > 0 && canLen > 0 && curLen == canLen) {
                    bool hasCurMin = curDesc.Contains(Model.Support.Resource.ID_DESIGNSIMULATION_MIN);
                    bool hasCurMax = curDesc.Contains(Model.Support.Resource.ID_DESIGNSIMULATION_MAX);
                    bool hasCanMin = canDesc.Contains(Model.Support.Resource.ID_DESIGNSIMULATION_MIN);
                    bool hasCanMax = canDesc.Contains(Model.Support.Resource.ID_DESIGNSIMULATION_MAX);
                    // Since any shared min or max label is enough, this first test is covered by
                    // the two that follow; all three give the same result.
                    if (hasCurMin && hasCurMax && hasCanMin && hasCanMax) {
                        isExist = true;
                    }
                    else if (hasCurMin && hasCanMin) {
                        isExist = true;
                    }
                    else if (hasCurMax && hasCanMax) {
                        isExist = true;
                    }
                }
            }
            return isExist;
        }

        /// <summary>
        /// Returns the first per-variable specification whose Distribution index points at the
        /// given label in DistributionList. Returns null when the list is null or no item matches.
        /// </summary>
        private DistributionItem GetDistributionValues(DesignSimulationSpecs specs, string distribution) {
            DistributionItem rDistValue = null;
            if (specs.SimulationSpecificationOfVariableList != null) {
                foreach (var kvp in specs.SimulationSpecificationOfVariableList) {
                    var item = kvp as DistributionItem;
                    // The range check means an item whose index is -1 or beyond the list is
                    // skipped instead of being used to index DistributionList.
                    if (specs.DistributionList != null && (item.Distribution >= 0 && item.Distribution < specs.DistributionList.Count) && 
                        specs.DistributionList[item.Distribution] == distribution) 
                    {
                        rDistValue = item;
                        break;
                    }
                }
            }
            return rDistValue;
        }

        /// <summary>
        /// Each Ini method seeds one distribution's parameter set in the dialog view model from a
        /// stored array of the expected length; otherwise the view model's own values stay. Element
        /// 0 is never read. For Normal, elements 1 and 2 are location and scale, and 3 to 6 are the
        /// truncation flags and bounds.
        /// </summary>
        private void IniNormalDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_NORMAL_DIST);
            var distNorm = vm.DistributionParameterList[Model.Support.Resource.ID_FD_NORMAL_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() == 7) {
                distNorm.Location = distValue.Parameters[1];
                distNorm.Scale = distValue.Parameters[2];
                // A truncation flag is on only when stored as exactly 1; any other number turns it
                // off.
                distNorm.IsTruncateMin = distValue.Parameters[3] == 1 ? true : false;
                distNorm.TruncateMin = distValue.Parameters[4];
                distNorm.IsTruncateMax = distValue.Parameters[5] == 1 ? true : false;
                distNorm.TruncateMax = distValue.Parameters[6];
            }
        }

        /// <summary>
        /// Log-normal expects 8 values: scale, shape and offset at 1 to 3, truncation at 4 to 7. An
        /// array of any other length is ignored.
        /// </summary>
        private void IniLogNormalDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_LOGNORMAL_DIST);
            var distLogNorm = vm.DistributionParameterList[Model.Support.Resource.ID_FD_LOGNORMAL_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() == 8) {
                distLogNorm.Scale = distValue.Parameters[1];
                distLogNorm.Shape = distValue.Parameters[2];
                distLogNorm.Offset = distValue.Parameters[3];
                distLogNorm.IsTruncateMin = distValue.Parameters[4] == 1 ? true : false;
                distLogNorm.TruncateMin = distValue.Parameters[5];
                distLogNorm.IsTruncateMax = distValue.Parameters[6] == 1 ? true : false;
                distLogNorm.TruncateMax = distValue.Parameters[7];
            }
        }

        /// <summary>
        /// Folded normal uses the same 7-value layout as Normal.
        /// </summary>
        private void IniFoldedNormalDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_FOLDEDNORMAL_DIST);
            var distFOldedNorm = vm.DistributionParameterList[Model.Support.Resource.ID_FD_FOLDEDNORMAL_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() == 7) {
                distFOldedNorm.Location = distValue.Parameters[1];
                distFOldedNorm.Scale = distValue.Parameters[2];
                distFOldedNorm.IsTruncateMin = distValue.Parameters[3] == 1 ? true : false;
                distFOldedNorm.TruncateMin = distValue.Parameters[4];
                distFOldedNorm.IsTruncateMax = distValue.Parameters[5] == 1 ? true : false;
                distFOldedNorm.TruncateMax = distValue.Parameters[6];
            }
        }

        /// <summary>
        /// Half normal expects 7 values, with scale and offset at 1 and 2.
        /// </summary>
        private void IniHalfNormalDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_HALFNORMAL_DIST);
            var distHalfNorm = vm.DistributionParameterList[Model.Support.Resource.ID_FD_HALFNORMAL_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() == 7) {
                distHalfNorm.Scale = distValue.Parameters[1];
                distHalfNorm.Offset = distValue.Parameters[2];
                distHalfNorm.IsTruncateMin = distValue.Parameters[3] == 1 ? true : false;
                distHalfNorm.TruncateMin = distValue.Parameters[4];
                distHalfNorm.IsTruncateMax = distValue.Parameters[5] == 1 ? true : false;
                distHalfNorm.TruncateMax = distValue.Parameters[6];
            }
        }

        /// <summary>
        /// Rayleigh uses the half-normal layout.
        /// </summary>
        private void IniRayleighDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_RAYLEIGH_DIST);
            var distRayleigh = vm.DistributionParameterList[Model.Support.Resource.ID_FD_RAYLEIGH_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() == 7) {
                distRayleigh.Scale = distValue.Parameters[1];
                distRayleigh.Offset = distValue.Parameters[2];
                distRayleigh.IsTruncateMin = distValue.Parameters[3] == 1 ? true : false;
                distRayleigh.TruncateMin = distValue.Parameters[4];
                distRayleigh.IsTruncateMax = distValue.Parameters[5] == 1 ? true : false;
                distRayleigh.TruncateMax = distValue.Parameters[6];
            }
        }

        /// <summary>
        /// Weibull uses the 8-value scale, shape and offset layout.
        /// </summary>
        private void IniWeibullDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_WEIBULL_DIST);
            var distWeibull = vm.DistributionParameterList[Model.Support.Resource.ID_FD_WEIBULL_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() == 8) {
                distWeibull.Scale = distValue.Parameters[1];
                distWeibull.Shape = distValue.Parameters[2];
                distWeibull.Offset = distValue.Parameters[3];
                distWeibull.IsTruncateMin = distValue.Parameters[4] == 1 ? true : false;
                distWeibull.TruncateMin = distValue.Parameters[5];
                distWeibull.IsTruncateMax = distValue.Parameters[6] == 1 ? true : false;
                distWeibull.TruncateMax = distValue.Parameters[7];
            }
        }

        /// <summary>
        /// Mixture arrays vary in length: one leading value, three per component, then four
        /// truncation values.
        /// </summary>
        private void IniGaussianMixtureDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_GAUSSIANMIXTURE_DIST);
            var distGMixture = vm.DistributionParameterList[Model.Support.Resource.ID_FD_GAUSSIANMIXTURE_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() > 0) {
                // Example: 11 values give (11 - 5) / 3 = 2 components, read from indices 1 to 3
                // and 4 to 6. Then si = 2 * 3 + 1 = 7 puts the truncation values at 7 to 10.
                distGMixture.NumOfMixtures = (distValue.Parameters.Count() - 5) / 3;
                for (int i = 0; i < distGMixture.NumOfMixtures; i++) {
                    var cp = new CustomGMParameters();
                    cp.MixingCoef = distValue.Parameters[3 * i + 1];
                    cp.Mean = distValue.Parameters[3 * i + 2];
                    cp.StdDev = distValue.Parameters[3 * i + 3];
                    // Components are appended to whatever the view model's list already holds.
                    distGMixture.CustomGMParametersList.Add(cp);
                }
                int si = distGMixture.NumOfMixtures * 3 + 1;
                distGMixture.IsTruncateMin = distValue.Parameters[si] == 1 ? true : false;
                distGMixture.TruncateMin = distValue.Parameters[si + 1];
                distGMixture.IsTruncateMax = distValue.Parameters[si + 2] == 1 ? true : false;
                distGMixture.TruncateMax = distValue.Parameters[si + 3];
            }
            else {
                // Without a stored array, the view model's NumOfMixtures sets the count, and each
                // component gets weight 1/count, mean 0 and stddev 1; 4 components get 0.25 each.
                double avgCoef = 1.0 / distGMixture.NumOfMixtures;
                for (int i = 0; i < distGMixture.NumOfMixtures; i++) {
                    var cp = new CustomGMParameters();
                    cp.No = i + 1;
                    cp.MixingCoef = avgCoef;
                    cp.Mean = 0.0;
                    cp.StdDev = 1.0;
                    distGMixture.CustomGMParametersList.Add(cp);
                }
            }
        }

        /// <summary>
        /// Johnson stores type, gamma, delta, lambda and xi at 1 to 5, and truncation at 6 to 9.
        /// </summary>
        private void IniJohnsonDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_JOHNSON_DIST);
            var distJohnson = vm.DistributionParameterList[Model.Support.Resource.ID_FD_JOHNSON_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() >= 5) {
                distJohnson.Type = distValue.Parameters[1];
                distJohnson.Gamma = distValue.Parameters[2];
                distJohnson.Delta = distValue.Parameters[3];
                distJohnson.Lambda = distValue.Parameters[4];
                distJohnson.Xi = distValue.Parameters[5];
                distJohnson.IsTruncateMin = distValue.Parameters[6] == 1 ? true : false;
                distJohnson.TruncateMin = distValue.Parameters[7];
                distJohnson.IsTruncateMax = distValue.Parameters[8] == 1 ? true : false;
                distJohnson.TruncateMax = distValue.Parameters[9];
            }
            else {
                // Without a stored array, values can come from the variable's named property keyed
                // by the Johnson label. Its text loses both parentheses and is split on ";" into
                // exactly five numbers.
                if (varProps.ContainsKey(Model.Support.Resource.ID_FD_JOHNSON_DIST)) {
                    string[] fParams = varProps[Model.Support.Resource.ID_FD_JOHNSON_DIST].Replace("(", string.Empty).Replace(")", string.Empty).Split(new char[] { ';' });
                    if (fParams != null && fParams.Length == 5) {
                        // double.Parse uses the current culture and throws on text it can't read
                        // as a number.
                        distJohnson.Type = double.Parse(fParams[0]);
                        distJohnson.Gamma = double.Parse(fParams[1]);
                        distJohnson.Delta = double.Parse(fParams[2]);
                        distJohnson.Lambda = double.Parse(fParams[3]);
                        distJohnson.Xi = double.Parse(fParams[4]);
                        return;
                    }
                }
                else {
                    // These fixed defaults apply only when the variable has no Johnson property at
                    // all. A property that doesn't split into five parts leaves the view model's
                    // own values in place.
                    distJohnson.Type = 4.0;
                    distJohnson.Gamma = 0.0;
                    distJohnson.Delta = 1.0;
                    distJohnson.Lambda = 1.0;
                    distJohnson.Xi = 0.0;
                }
            }
        }

        /// <summary>
        /// Generalized extreme value expects 8 values: location, scale and shape at 1 to 3,
        /// truncation at 4 to 7.
        /// </summary>
        private void IniGeneralExtremeValueDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_GENERALIZEDEEXTREMEVALUE_DIST);
            var distGeneralizedExtremeValue = vm.DistributionParameterList[Model.Support.Resource.ID_FD_GENERALIZEDEEXTREMEVALUE_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() == 8) {
                distGeneralizedExtremeValue.Location = distValue.Parameters[1];
                distGeneralizedExtremeValue.Scale = distValue.Parameters[2];
                distGeneralizedExtremeValue.Shape = distValue.Parameters[3];
                distGeneralizedExtremeValue.IsTruncateMin = distValue.Parameters[4] == 1 ? true : false;
                distGeneralizedExtremeValue.TruncateMin = distValue.Parameters[5];
                distGeneralizedExtremeValue.IsTruncateMax = distValue.Parameters[6] == 1 ? true : false;
                distGeneralizedExtremeValue.TruncateMax = distValue.Parameters[7];
            }
        }

        /// <summary>
        /// Generalized Pareto expects 8 values: scale, shape and offset at 1 to 3.
        /// </summary>
        private void IniGeneralParetoDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_GENERALIZEDPARETO_DIST);
            var distGeneralizedParetho = vm.DistributionParameterList[Model.Support.Resource.ID_FD_GENERALIZEDPARETO_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() == 8) {
                distGeneralizedParetho.Scale = distValue.Parameters[1];
                distGeneralizedParetho.Shape = distValue.Parameters[2];
                distGeneralizedParetho.Offset = distValue.Parameters[3];
                distGeneralizedParetho.IsTruncateMin = distValue.Parameters[4] == 1 ? true : false;
                distGeneralizedParetho.TruncateMin = distValue.Parameters[5];
                distGeneralizedParetho.IsTruncateMax = distValue.Parameters[6] == 1 ? true : false;
                distGeneralizedParetho.TruncateMax = distValue.Parameters[7];
            }
        }

        /// <summary>
        /// Triangular expects 8 values: minimum, maximum and mode at 1 to 3.
        /// </summary>
        private void IniTriangularDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_TRIANGULAR_DIST);
            var distTriangular = vm.DistributionParameterList[Model.Support.Resource.ID_FD_TRIANGULAR_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() == 8) {
                distTriangular.Minimum = distValue.Parameters[1];
                distTriangular.Maximum = distValue.Parameters[2];
                distTriangular.Mode = distValue.Parameters[3];
                distTriangular.IsTruncateMin = distValue.Parameters[4] == 1 ? true : false;
                distTriangular.TruncateMin = distValue.Parameters[5];
                distTriangular.IsTruncateMax = distValue.Parameters[6] == 1 ? true : false;
                distTriangular.TruncateMax = distValue.Parameters[7];
            }
        }

        /// <summary>
        /// Binomial expects 7 values. The number of trials is cast to int, which drops any
        /// fraction, so 10.7 becomes 10.
        /// </summary>
        private void IniBinomialDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_BINOMIAL_DIST);
            var distBinomial = vm.DistributionParameterList[Model.Support.Resource.ID_FD_BINOMIAL_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() == 7) {
                distBinomial.Proportion = distValue.Parameters[1];
                distBinomial.N = (int)distValue.Parameters[2];
                distBinomial.IsTruncateMin = distValue.Parameters[3] == 1 ? true : false;
                distBinomial.TruncateMin = distValue.Parameters[4];
                distBinomial.IsTruncateMax = distValue.Parameters[5] == 1 ? true : false;
                distBinomial.TruncateMax = distValue.Parameters[6];
            }
        }

        /// <summary>
        /// Poisson expects 6 values, with the mean at 1 and truncation at 2 to 5.
        /// </summary>
        private void IniPoissonDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_POISSON_DIST);
            var distPoisson = vm.DistributionParameterList[Model.Support.Resource.ID_FD_POISSON_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() == 6) {
                distPoisson.Mean = distValue.Parameters[1];
                distPoisson.IsTruncateMin = distValue.Parameters[2] == 1 ? true : false;
                distPoisson.TruncateMin = distValue.Parameters[3];
                distPoisson.IsTruncateMax = distValue.Parameters[4] == 1 ? true : false;
                distPoisson.TruncateMax = distValue.Parameters[5];
            }
            else {
                // Get mean and assign into vm.
                object outStatVal;
                // The column is passed 1-based as VariableIndex + 1. The statistic is rounded to
                // two decimals, so 3.14159 becomes 3.14.
                GetColumnStats(0, (int)(specs.VariableIndex + 1), out outStatVal);
                distPoisson.Mean = Math.Round(Convert.ToDouble(outStatVal), 2);
            }
        }

        /// <summary>
        /// Geometric uses the six-value Poisson layout, with the proportion in place of the mean.
        /// </summary>
        private void IniGeometricDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_GEOMETRIC_DIST);
            var distGeometric = vm.DistributionParameterList[Model.Support.Resource.ID_FD_GEOMETRIC_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() == 6) {
                distGeometric.Proportion = distValue.Parameters[1];
                distGeometric.IsTruncateMin = distValue.Parameters[2] == 1 ? true : false;
                distGeometric.TruncateMin = distValue.Parameters[3];
                distGeometric.IsTruncateMax = distValue.Parameters[4] == 1 ? true : false;
                distGeometric.TruncateMax = distValue.Parameters[5];
            }
        }

        /// <summary>
        /// Bernoulli uses the same six-value layout as Geometric.
        /// </summary>
        private void IniBernoulliDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_BERNOULLI_DIST);
            var distBernoulli = vm.DistributionParameterList[Model.Support.Resource.ID_FD_BERNOULLI_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() == 6) {
                distBernoulli.Proportion = distValue.Parameters[1];
                distBernoulli.IsTruncateMin = distValue.Parameters[2] == 1 ? true : false;
                distBernoulli.TruncateMin = distValue.Parameters[3];
                distBernoulli.IsTruncateMax = distValue.Parameters[4] == 1 ? true : false;
                distBernoulli.TruncateMax = distValue.Parameters[5];
            }
        }

        /// <summary>
        /// Histogram arrays hold one leading value, a code and a proportion per level, then four
        /// truncation values.
        /// </summary>
        private void IniHistogramDistribution(DesignSimulationSpecs specs, DefineDistributionsDialog vm, Dictionary<string, string> varProps) {
            var distValue = GetDistributionValues(specs, Model.Support.Resource.ID_FD_HISTOGRAM_DIST);
            var distHistogram = vm.DistributionParameterList[Model.Support.Resource.ID_FD_HISTOGRAM_DIST];
            if (distValue != null && distValue.Parameters != null && distValue.Parameters.Count() > 0) {
                // Example: 11 values give (11 - 5) / 2 = 3 levels, at indices 1-2, 3-4 and 5-6,
                // and si = 7 for truncation. A stored code of 3 comes back as the text "3".
                distHistogram.NumOfLevels = (distValue.Parameters.Count() - 5) / 2;
                for (int i = 0; i < distHistogram.NumOfLevels; i++) {
                    var cp = new CustomHistogramParameters();
                    cp.Code = string.Format("{0}", distValue.Parameters[2 * i + 1]);
                    cp.Proportion = distValue.Parameters[2 * i + 2];
                    distHistogram.CustomHistogramParametersList.Add(cp);
                }
                int si = distHistogram.NumOfLevels * 2 + 1;
                distHistogram.IsTruncateMin = distValue.Parameters[si] == 1 ? true : false;
                distHistogram.TruncateMin = distValue.Parameters[si + 1];
                distHistogram.IsTruncateMax = distValue.Parameters[si + 2] == 1 ? true : false;
                distHistogram.TruncateMax = distValue.Parameters[si + 3];
            }
            else {
                // Default levels get codes 0, then 2i + 1, so 0, 3, 5 and 7 for four levels, each
                // with proportion 1/NumOfLevels.
                double avgCoef = 1.0 / distHistogram.NumOfLevels;
                for (int i = 0; i < distHistogram.NumOfLevels; i++) {
                    var cp = new CustomHistogramParameters();
                    cp.No = i + 1;
                    int code = i > 0 ? 2 * i + 1 : 0;
                    cp.Code = string.Format("{0}", code);
                    cp.Proportion = avgCoef;
                    distHistogram.CustomHistogramParametersList.Add(cp);
                }
            }
        }

        /// <summary>
        /// Opens the define-distributions dialog on the given distribution and seeds every
        /// distribution's parameter set. On OK it stores the resulting text in the custom
        /// distribution list, either replacing a matching entry or appending a new one.
        /// </summary>
        public void InvokeDefineDistributionsDialog(EventArgs e, string distribution) {
            var parameters = (((ViewModel.ViewModelEventArgs)e).Parameters as ViewModel.Nodes.DesignSimulation.DesignSimulation);
            var specs = parameters.Specifications;
            var dlg = new SpecsDefineDistributionsDialog();            
            var vm = new DefineDistributionsDialog();
            // When no label matches, DistributionIndex keeps the value the new view model started
            // with.
            for (int i = 0; i < vm.DistributionList.Count; i++) {
                if (vm.DistributionList[i] == distribution) {
                    vm.DistributionIndex = i;
                    break;
                }
            }
            // The selected variable's named properties supply the Johnson fallback values;
            // VariableIndex must be a valid position in VariableList.
            Dictionary<string, string> varProps = FetchVarProperties(specs.VariableList[specs.VariableIndex].Content);
            // All sixteen parameter sets are seeded, not only the chosen one, so switching
            // distributions inside the dialog shows stored or default values for each of them.
            IniNormalDistribution(specs, vm, varProps);
            IniLogNormalDistribution(specs, vm, varProps);
            IniFoldedNormalDistribution(specs, vm, varProps);
            IniHalfNormalDistribution(specs, vm, varProps);
            IniRayleighDistribution(specs, vm, varProps);
            IniWeibullDistribution(specs, vm, varProps);
            IniGaussianMixtureDistribution(specs, vm, varProps);
            IniJohnsonDistribution(specs, vm, varProps);
            IniGeneralExtremeValueDistribution(specs, vm, varProps);
            IniGeneralParetoDistribution(specs, vm, varProps);
            IniTriangularDistribution(specs, vm, varProps);
            IniBinomialDistribution(specs, vm, varProps);
            IniPoissonDistribution(specs, vm, varProps);
            IniGeometricDistribution(specs, vm, varProps);
            IniBernoulliDistribution(specs, vm, varProps);
            IniHistogramDistribution(specs, vm, varProps);
            dlg.DataContext = vm;
            // The dialog is handed to each command, so the code the command runs can reach this
            // dialog and its view model.
            vm.CustomGaussianMixtureDistributionCmd = new RelayCommand(specs.CustomGaussianMixtureDistributionButton, dlg);
            vm.CustomHistogramDistributionCmd = new RelayCommand(specs.CustomHistogramDistributionButton, dlg);
            // The OK button runs this command rather than closing the window directly, so the
            // command's code decides whether the dialog closes.
            vm.OKCmd = new RelayCommand(specs.DefineDistributionDialogOKButton, dlg);
            dlg.Closed += (object s, EventArgs args) => {
                if (dlg.DialogResult == true) {
                    // A matching entry is overwritten where it stands; otherwise a new entry is
                    // appended. Either way CustomDistributionSpecIndex then points at the entry
                    // written.
                    string cDist = GenerateCustomParameterizedDistribution(dlg);
                    bool isFound = false;
                    for (int i = 0; i < specs.CustomDistributionSpecificationList.Count; i++) {
                        string cDistItem = specs.CustomDistributionSpecificationList[i].Content;
                        if (IsCustomParameterizedDistributionExist(cDistItem, cDist)) {
                            specs.CustomDistributionSpecificationList[i].Content = cDist;
                            specs.CustomDistributionSpecificationList[i].Distribution = specs.DistributionIndex;
                            specs.CustomDistributionSpecIndex = i;
                            isFound = true;
                            break;
                        }
                    }
                    // With two entries and no match, the new entry lands at position 2 and
                    // CustomDistributionSpecIndex becomes 2.
                    if (!isFound) {
                        var distributionVal = new DistributionItem();
                        distributionVal.Content = cDist;
                        distributionVal.Distribution = specs.DistributionIndex;
                        specs.CustomDistributionSpecificationList.Add(distributionVal);
                        specs.CustomDistributionSpecIndex = specs.CustomDistributionSpecificationList.Count - 1;
                    }
                }
            };
            dlg.ShowDialog();            
        }
        /// <summary>
        /// Checks the selected distribution's parameters when OK is pressed. DialogResult becomes
        /// true only when every check passes, which closes the modal dialog; otherwise an error is
        /// shown and the dialog stays open.
        /// </summary>
        public void ValidateAtDefineDistributionDialogOK(object sender, EventArgs e) {
            // sender must be an object array whose element 1 is the define dialog.
            object[] parameters = sender as object[];
            var dlg = parameters[1] as SpecsDefineDistributionsDialog;
            var vm = dlg.DataContext as DefineDistributionsDialog;
            string distStr = vm.DistributionList[vm.DistributionIndex];
            bool isValid = true;
            var distParams = vm.DistributionParameterList[distStr];
            // Folded normal needs a location above zero; a location of exactly 0 is rejected.
            if (distStr == Model.Support.Resource.ID_FD_FOLDEDNORMAL_DIST) {
                if (distParams.Location <= 0.0) {
                    ShowErrorMessage(Model.Support.ErrorMessages.ERROR_DESIGNSIMULATION_INVALIDLOCATION);
                    isValid = false;
                }
            }
            else if(distStr == Model.Support.Resource.ID_FD_GAUSSIANMIXTURE_DIST) {
                // Example: weights 0.5, 0.3 and 0.3 add up to 1.1 and are rejected, while 0.5 and
                // 0.4 pass.
                double coefSum = 0.0;
                for (int i = 0; i < distParams.CustomGMParametersList.Count; i++) {
                    coefSum += distParams.CustomGMParametersList[i].MixingCoef;
                }
                // Sums below 1 are accepted. Only a total above 1.0 is rejected, with a small
                // tolerance for floating-point rounding.
                if (coefSum > 1.0 + 1e-9) {
                    ShowErrorMessage(Model.Support.ErrorMessages.ERROR_DESIGNSIMULATION_INVALIDMIXINGCOEF);
                    isValid = false;
                }
            }
            else if(distStr == Model.Support.Resource.ID_FD_HISTOGRAM_DIST) {
                double propSum = 0.0;
                for (int i = 0; i < distParams.CustomHistogramParametersList.Count; i++) {
                    propSum += distParams.CustomHistogramParametersList[i].Proportion;
                }
                // Example: three levels of 0.4 add up to 1.2 and are rejected; three of 0.3 add up
                // to 0.9 and pass.
                if (propSum > 1.0 + 1e-9) {
                    ShowErrorMessage(Model.Support.ErrorMessages.ERROR_DESIGNSIMULATION_INVALIDPROPORTION);
                    isValid = false;
                }
            }
            if (isValid) dlg.DialogResult = true;
        }
        /// <summary>
        /// Opens the mixture editor over the define dialog, filled with NumOfMixtures default
        /// components of equal weight rather than the current values. On OK, the editor's list
        /// replaces the components in the define dialog's mixture parameter set.
        /// </summary>
        public void InvokeCustomGaussianMixtureDistributionDialog(object sender, EventArgs e) {
            var dlg = new SpecsCustomGaussianMixtureDistributionDialog();
            var vm = new CustomGMDistributionDialog();
            var dlgParams = sender as object[];
            var defineDist = dlgParams[1] as SpecsDefineDistributionsDialog;
            var pvm = defineDist.DataContext as DefineDistributionsDialog;
            var distParams = pvm.DistributionParameterList[Model.Support.Resource.ID_FD_GAUSSIANMIXTURE_DIST];
            
            int numOfMix = distParams.NumOfMixtures;
            // With zero components the double division gives infinity, but the loop then adds
            // nothing.
            double meanCoef = 1.0 / numOfMix;
            vm.CustomGMParametersList.Clear();
            for (int i = 0; i < numOfMix; i++) {
                var item = new CustomGMParameters();
                item.No = i + 1;
                item.MixingCoef = meanCoef;
                item.Mean = 0.0;
                item.StdDev = 1.0;
                vm.CustomGMParametersList.Add(item);
            }
            dlg.DataContext = vm;
            // Setting Owner keeps the editor in front of the define dialog that opened it.
            dlg.Owner = defineDist;
            dlg.Closed += (object s, EventArgs args) => {
                if (dlg.DialogResult == true) {
                    // The list is cleared and refilled rather than reassigned, so the parameter
                    // set keeps its own list instance.
                    distParams.CustomGMParametersList.Clear();
                    foreach (var item in (dlg.DataContext as CustomGMDistributionDialog).CustomGMParametersList) {
                        distParams.CustomGMParametersList.Add(item);
                    }
                }
            };

            dlg.ShowDialog();
        }

        /// <summary>
        /// Opens the histogram editor the same way: NumOfLevels default levels of equal proportion.
        /// On OK, the editor's list replaces the define dialog's histogram levels.
        /// </summary>
        public void InvokeCustomHistogramDistributionDialog(object sender, EventArgs e) {
            var dlg = new SpecsCustomHistogramDistributionDialog();
            var vm = new CustomHistogramDistributionDialog();
            var dlgParams = sender as object[];
            var defineDist = dlgParams[1] as SpecsDefineDistributionsDialog;
            var pvm = defineDist.DataContext as DefineDistributionsDialog;
            var distParams = pvm.DistributionParameterList[Model.Support.Resource.ID_FD_HISTOGRAM_DIST];

            int numOfLevel = distParams.NumOfLevels;
            double meanCoef = 1.0 / numOfLevel;
            vm.CustomHistogramParametersList.Clear();
            for (int i = 0; i < numOfLevel; i++) {
                var item = new CustomHistogramParameters();
                item.No = i + 1;
                // Default codes match IniHistogramDistribution: 0 for the first level, then 3, 5,
                // 7 and so on.
                int code = i > 0 ? 2 * i + 1 : 0;
                item.Code = string.Format("{0}", code);
                item.Proportion = meanCoef;
                vm.CustomHistogramParametersList.Add(item);
            }
            dlg.DataContext = vm;
            dlg.Owner = defineDist;
            dlg.Closed += (object s, EventArgs args) => {
                if (dlg.DialogResult == true) {
                    distParams.CustomHistogramParametersList.Clear();
                    foreach (var item in (dlg.DataContext as CustomHistogramDistributionDialog).CustomHistogramParametersList) {
                        distParams.CustomHistogramParametersList.Add(item);
                    }
                }
            };

            dlg.ShowDialog();
        }

        /// <summary>
        /// Returns one line per stored variable: its name, its first named property's key, and that
        /// property's value with semicolons removed. Every variable needs at least one property,
        /// because First() throws on an empty map.
        /// </summary>
        public string[] FetchVarDefaultDistributions(EventArgs e) {
            string[] retList = null;
            var parameters = (((ViewModel.ViewModelEventArgs)e).Parameters as ViewModel.Nodes.DesignSimulation.DesignSimulation);
            var specs = parameters.Specifications;
            int varNumber = specs.VariableList.Count;
            retList = new string[varNumber];
            for (int i = 0; i < varNumber; i++) {
                var varProperties = FetchVarProperties(specs.VariableList[i].Content);
                // Example: variable X whose first property is "Normal" with value "(1.5; 2)" gives
                // "X Normal (1.5 2)".
                string vName = string.Format("{0} {1} {2}", specs.VariableList[i].Content, varProperties.First().Key, varProperties.First().Value.Replace(";", string.Empty));
                retList[i] = vName; 
            }
            return retList;
        }

        #region Models functions.
        /// <summary>
        /// Validate best fit distributions
        /// </summary>
        private void ValidateBestFits() {
            // Runs the analysis in design-simulation mode on the first input and keeps neither the
            // analysis nor any result. Edit calls it after the shape check and before the main
            // view opens.
            bool needsSaving;
            InputDescriptor trendInputStructure = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out needsSaving);
            Analysis analysis = ThisNodePtr.Application.Analysis(AnalysisIdentifier.scSimulationAndRisk, trendInputStructure);
            ((STASimulationAndRisk.SRAStartup)((global::STATISTICA._Analysis)analysis).Dialog).TypeOfAnalysis = SRAOptions.SRAOptionsDesignSimulation;
            ((global::STATISTICA._Analysis)analysis).Run();
        }

        /// <summary>
        /// Accepts the input only when it has NumberOfVariables + 4 cases, case names at least 8
        /// characters wide, only numeric variables, and first case names that equal the variable
        /// names. A null spreadsheet is rejected.
        /// </summary>
        private bool CheckInputMatrix(Spreadsheet inSpr) {
            if (inSpr == null)
                return false;
            int numOfV = inSpr.NumberOfVariables;
            int numOfC = inSpr.NumberOfCases;
            int len = 0;
            // Example: 3 variables require exactly 7 cases.
            if (inSpr.NumberOfCases != numOfV + 4)
                return false;
            if (inSpr.CaseNameLength < 8)
                return false;
            for (int i = 1; i <= numOfV; i++) {
                if ((int)inSpr.get_VariableType(i) != 0) // 0 for VTYPENUMERIC
                    return false;
            }
            for (int i = 1; i <= numOfV; i++) {
                // Case i and variable i are both compared after trimming and stripping formatting,
                // so three variables A, B and C need cases 1 to 3 named A, B and C.
                string cName = inSpr.get_CaseName(i);
                string vName = inSpr[i];
                cName = cName.Trim();
                cName = inSpr.StripFormatting(cName);
                vName = vName.Trim();
                vName = inSpr.StripFormatting(vName);
                if (cName != vName)
                    return false;
            }
            // The case count already equals numOfV + 4 here, so len is always 1 and the loop tests
            // only case numOfV + 3, which is case 6 for 3 variables. Its name must be at least six
            // characters long.
            len = numOfC / (numOfV + 4);
            for (int i = 0; i < len; i++) {
                string cName = inSpr.get_CaseName(i * (numOfV + 4) + numOfV + 3);
                cName = cName.Trim();
                cName = inSpr.StripFormatting(cName);
                if (cName.Length < 6)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Tells whether the stored variable list still matches the input. An empty stored list is
        /// always accepted; otherwise the counts must be equal and the name sets must be the same,
        /// in any order.
        /// </summary>
        private bool ValidateInputDataSource(Spreadsheet inSpr, ViewModel.Nodes.DesignSimulation.DesignSimulation parameters) {
            bool isValid = false;
            var specs = parameters.Specifications;
            int varNumber = specs.VariableList.Count;
            if (varNumber > 0) {
                string[] varInGUI = new string[varNumber];
                for (int i = 0; i < varNumber; i++) {
                    varInGUI[i] = specs.VariableList[i].Content;
                }
                string[] varNames = FetchVariableList();
                // An input with zero variables makes any non-empty stored list invalid.
                if (varNames.Count() > 0) {
                    // Example: stored {A, B} against input {B, A} is valid, while stored {A, B}
                    // against input {A, B, C} fails the count check.
                    isValid = (varNumber == varNames.Count()) && new HashSet<string>(varInGUI).SetEquals(varNames);
                }
            }
            else {
                isValid = true;
            }
            return isValid;
        }
        #endregion

        /// <summary>
        /// virtual override Edit method from the VisualElementBase nesting hierarchy.
        /// This is the main entry point for interfacing with the DataMiner work surface.
        /// The user interface is raised and all interaction occurs herein
        /// @see ~/Core/ViewModel/VisualElementBase.cs code
        /// \code
        ///     // View user interface
        ///     View myView = new View();
        ///     // Wiring
        ///     myView.DataContext = Parameters;
        ///     // Run
        ///     myView.ShowDialog(HWNDParent, this); // open GUI and wait
        /// \endcode
        /// </summary>
        /// <param name="bChangesMade"></param>
        /// <param name="bOutputDatasetChanged"></param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged) {
            // Both flags start false, so any early error reports no change.
            bChangesMade = false;
            bOutputDatasetChanged = false;
            try {
                // Input check.
                Spreadsheet inSpr = GetInputSpreadsheet(1) as Spreadsheet;
                // A spreadsheet of the wrong shape throws a COMException, which the catch below
                // turns into a message; no analysis runs and no view opens.
                if (!CheckInputMatrix(inSpr))
                    throw new COMException(Model.Support.ErrorMessages.ERROR_RUNSIMULATION_NOTAMATRIX);
                ValidateBestFits();
                try {
                    // Hiding the spreadsheet is best effort, and any failure there is ignored.
                    if (inSpr != null)
                        inSpr.Visible = false;
                } catch { }
                // Check whether the input matrix has changed.
                if (!ValidateInputDataSource(inSpr, Parameters)) {
#region Clear infomation in gui
                    // On a mismatch, all three lists are cleared on the stored parameters before
                    // the copy is made, so the view opens empty and the clearing stays even if the
                    // user cancels.
                    var specs = Parameters.Specifications;
                    specs.VariableList.Clear();
                    specs.CustomDistributionSpecificationList.Clear();
                    specs.SimulationSpecificationOfVariableList.Clear();
#endregion
                }
                // Clone node for handling dialog cancelation
                var clonedParameters = Parameters.CreateCopy() as ViewModel.Nodes.DesignSimulation.DesignSimulation;
                // The view edits a copy, so Cancel leaves the stored Parameters exactly as they
                // were after the reset above.
                if (clonedParameters != null && clonedParameters.Specifications != null) {
                    // The copy's commands are wired to this model, so the dialog handlers in this
                    // class run against the copy the view is bound to.
                    clonedParameters.WireCommands(this);
                    View.DesignSimulation.DesignSimulation view = new View.DesignSimulation.DesignSimulation();
                    view.DataContext = clonedParameters; // set datacontext to parameters
                    bool? isDialogResultOk = view.ShowDialog(HWNDParent, this); // open GUI and wait
                    if (isDialogResultOk.HasValue && isDialogResultOk.Value) {
                        // On OK, the edited copy becomes the stored parameters, and both flags
                        // report that the node and its output changed.
                        Parameters = view.DataContext as ViewModel.Nodes.DesignSimulation.DesignSimulation;
                        bChangesMade = bOutputDatasetChanged = true;
                    }
                    else {
                        // set cached data output to none
                        bOutputDatasetChanged = false;
                    }
                }
            }
            catch (Exception ex) {
                // Any error is shown in a message rather than rethrown to the DataMiner host.
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// This implementation is for model parameters users are using provided through the user interface
        /// "The IExecute interface is now deprecated and should be implemented via ModelBase instead". (V14)
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <param name="inputDescriptorArray"></param>
        /// <param name="pResultsDocs"></param>
        /// <param name="ppOutputData"></param>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData) {
            ppOutputData = null;
            // The input must be an array; GetType().BaseType is System.Array for a one-dimensional
            // array of any element type.
            if ( inputDescriptorArray == null ||
                    inputDescriptorArray.GetType().BaseType != typeof(System.Array) ) {
                ppOutputData = null;
                throw new COMException(Model.Support.ErrorMessages.ERROT_NODATADEFINED);
            }
            InputDescriptor inputData = null;
            // Only exactly one input descriptor is accepted. It is read at the array's lower
            // bound, so arrays that don't start at 0 are handled.
            if ( inputDescriptorArray != null && ((Array)inputDescriptorArray).Length == 1 ) {
                inputData = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }
            if (this.Parameters == null ||
                this.Parameters.Specifications == null ||
                inputData == null) {
                throw new COMException(Model.Support.ErrorMessages.ERROT_NODATADEFINED);
            }
            var specs = this.Parameters.Specifications;
            Spreadsheet inSpr = inputData.DataSource as Spreadsheet;
            // Applies the same reset as Edit, to the stored Parameters, before the simulation is
            // set up.
            if (!ValidateInputDataSource(inSpr, this.Parameters)) {
                specs.VariableList.Clear();
                specs.CustomDistributionSpecificationList.Clear();
                specs.SimulationSpecificationOfVariableList.Clear();                
            }
            try {
                Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.scSimulationAndRisk , inputData);
                ((STASimulationAndRisk.SRAStartup)((global::STATISTICA._Analysis)analysis).Dialog).TypeOfAnalysis = SRAOptions.SRAOptionsDesignSimulation;
                // The visibility before Run is kept so the spreadsheet can be hidden again if Run
                // made it visible.
                bool isVisible = inSpr.Visible;
                ((global::STATISTICA._Analysis)analysis).Run();
                if (!isVisible && inSpr.Visible)
                    inSpr.Visible = false; 
                // SRADesignSimulation is the type of the analysis dialog after Run; the as-cast
                // gives null for any other dialog type.
                SRADesignSimulation simulation = ((global::STATISTICA._Analysis)analysis).Dialog as SRADesignSimulation;
                object obj;
                // Custom distributions go to the simulation indexer at 1-based positions in list
                // order, so list entry 0 is written to position 1.
                for (int i = 0; i < specs.CustomDistributionSpecificationList.Count; i++) {
                    var parameters = specs.CustomDistributionSpecificationList[i].Parameters;
                    simulation[i + 1] = SupportFunctions.ArrayToObjectArray<double>(parameters);
                }
                for (int i = 0; i < specs.SimulationSpecificationOfVariableList.Count; i++) {
                    var batchParameters = specs.SimulationSpecificationOfVariableList[i].Parameters;
                    // Per-variable specifications are written the same way, with entry i going to
                    // variable i + 1.
                    simulation.set_SimulationSpecificationOfVariable(i + 1, SupportFunctions.ArrayToObjectArray<double>(batchParameters));
                }
                // Output is produced only when the simulation exposes a correlation matrix;
                // otherwise ppOutputData stays null.
                obj = simulation.CorrelationMatrix;
                if (obj != null) {
                    object input = obj;
                    ppOutputData = ModelBase.GenerateDownstreamDoc(input);
                }
                // KeepAlive keeps the analysis reachable up to this point, so its wrapper can't be
                // collected while the simulation object taken from it is still in use.
                System.GC.KeepAlive(analysis);
            }
            catch (Exception ex) {
                // Any failure is rethrown as a COMException that carries only the original
                // message.
                throw new COMException(ex.Message);
            }
            finally {
                // Forces a full collection and then waits for pending finalizers, so COM wrappers
                // dropped in this method are finalized before it returns.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
        }
    } // public class DesignSimulation
} // namespace AlreRen.DataMinerNodes.Model.DesignSimulation
