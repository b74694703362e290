/*
 * Acts as a COM-registered Data Miner node that checks that its first input spreadsheet has a
 * specific square layout, lets the user pick variables and simulation options in a WPF dialog, and
 * then drives the Simulation and Risk analysis to produce simulated data. Edit and
 * ExecuteModelBase both reject input that fails CheckInputMatrix. Both also clear the stored
 * variable list when its names are not all found in the input, so a stale selection is dropped
 * before use. Edit works on a copy of the parameters and keeps it only when the dialog returns
 * true. ExecuteModelBase copies the stored parameters into the analysis dialog and passes the
 * simulation results downstream.
 */
using Window = System.Windows.Window;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using STATISTICA;
using STASimulationAndRisk;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View.RunSimulation;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.RunSimulation;
using System.Linq;
using System.Collections.Generic;
using RunSimulationViewModel = AlreRen.DataMinerNodes.ViewModel.Nodes.RunSimulation.RunSimulation;
using RunSimulationDialog = AlreRen.DataMinerNodes.View.RunSimulation.RunSimulation;

namespace AlreRen.DataMinerNodes.Model.RunSimulation {
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach the node only through the interfaces it
    /// implements; the Guid here must match the CLSID string below.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a36e-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public class RunSimulation : DataPreperationModelBase, IModelUnitTesting, IDMNode {
        private const AnalysisIdentifier SimulationAndRiskAnalysisId = AnalysisIdentifier.scSimulationAndRisk;

        /// <summary>
        /// Hides the base Parameters with a typed view of _Parameters; the getter yields null if
        /// the stored object is not this view model type.
        /// </summary>
        private new RunSimulationViewModel Parameters {
            get { return _Parameters as RunSimulationViewModel; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Same value as the Guid attribute, wrapped in braces.
        /// </summary>
        public string CLSID { get { return "{c9e2a36e-3d45-11d4-9ff4-00c04fa0d540}"; } }

        public override ViewModelMainBase NewParameters { get { return new RunSimulationViewModel(); } }

        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }

        /// <summary>
        /// Opens the variable selection dialog for input 1 and, on confirmation, stores the picked
        /// names in FirstVariableString. When the node has no input data source, it returns without
        /// any message.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e) {
            RunSimulationViewModel currentViewModel = e.Parameters as RunSimulationViewModel;
            if (currentViewModel != null) {
                var wasReloaded = false;
                InputSpreadsheet inputSpreadsheet;
                var specs = currentViewModel.Specifications;
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0) {
                    try {
                        // A throwing structure fetch is turned into null, so both failures end in
                        // the same error message.
                        inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out wasReloaded);
                    } catch (Exception) {
                        inputSpreadsheet = null;
                    }
                    if (inputSpreadsheet == null) {
                        ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                        return;
                    }

                    var nVariables = inputSpreadsheet.NumberOfVariables;
                    // Passed by ref so the dialog starts from the current selection and returns
                    // the new one in the same object.
                    object temp = specs.FirstVariableString;

                    // The Win32 handle of the owning WPF window is given to the dialog so that it
                    // opens as its child.
                    var hParent = new WindowInteropHelper( ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                    var fail = false;
                    // fail is set to true before the dialog call, so the loop ends after a single
                    // pass whatever the dialog returns.
                    do {
                        fail = true;
                        if (DataMinerHelper.VarSelDialog1(
                            ThisNodePtr, 1, 
                            (int)hParent, 
                            FLAGFOR_VARIABLE_DIALOG,
                            null,
                            Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_DATAHEALTHCHECK_VARSELECT1LISTVARS, 
                            0, 1, nVariables, ref temp)) {

                            if (fail) {
                                // Display state is reset before the new selection is assigned, so
                                // the view reflects only the new variables.
                                specs.ResetDisplayOnVariableSelection();
                                specs.FirstVariableString = temp as string;
                            }
                        } else {
                            fail = true;
                        }
                    } while (!fail);
                    return;
                }
            } else {
                ModelBase.ShowErrorMessage(ErrorMessages.ERROR_UNABLETOPROCEED);
            }
        }

        /// <summary>
        /// Returns false only when the stored names cannot all be mapped to column indexes. It
        /// returns true when there are no parameters, and throws when the input structure cannot be
        /// read.
        /// </summary>
        private bool CheckVars() {
            bool isOK = true;
            if (Parameters != null) {
                var specs = Parameters.Specifications;
                var wasReloaded = false;
                var inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out wasReloaded);

                if (inputSpreadsheet == null) {
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }
                try {
                    var list = VariableNamesToVariableIndexes(VariablesStringToArray(specs.FirstVariableString), inputSpreadsheet, false);
                } catch {
                    isOK = false;
                }
            }
            return isOK;
        }

        /// <summary>
        /// Returns null when there is no input spreadsheet; otherwise it copies the 1-based
        /// variable names into a 0-based array, e.g. variable 1 goes to list[0].
        /// </summary>
        public string[] FetchVariableList() {
            var inputSpreadsheet = GetInputSpreadsheet(1);
            string[] list = null;
            if (inputSpreadsheet != null) {
                int nVariables = inputSpreadsheet.NumberOfVariables;
                list = new string[nVariables];
                for (int i = 1; i <= nVariables; i++) {
                    list[i - 1] = inputSpreadsheet[i];
                }
            }
            return list;
        }

        /// <summary>
        /// Accepts only a layout with nVariables + 4 cases, all numeric columns, a case name length
        /// of at least 8, and the first nVariables case names equal to the variable names, ignoring
        /// case and surrounding spaces.
        /// </summary>
        private bool CheckInputMatrix(Spreadsheet inSpr) {
            if (inSpr == null) return false;
            var nVariables = inSpr.NumberOfVariables;
            var nCases = inSpr.NumberOfCases;
            if (inSpr.NumberOfCases != (nVariables + 4)) return false;
            if (inSpr.CaseNameLength < 8) return false;
            int answer;

            for (int current = 1; current <= nVariables; current++) {
                if (inSpr.get_VariableType(current) != VariableType.VarNumeric) return false;
            }
            for (int current = 1; current <= nVariables; current++) {
                var varName = inSpr[current].Trim().ToLower();
                var caseName = inSpr.get_CaseName(current).Trim().ToLower();
                if (varName != caseName) return false;
            }
            // Because the case count was already forced to nVariables + 4, this is always 1, so
            // only one case is checked. With 3 variables there are 7 cases, and case 3 + 3 = 6
            // needs a name of at least 6 characters.
            answer = (int)nCases / (int)(nVariables + 4);
            for (int i = 0; i < answer; i++) {
                if (inSpr.get_CaseName(i * (nVariables + 4) + nVariables + 3).Length < 6) return false;
            }
            return true;
        }

        /// <summary>
        /// A null selection counts as valid. Otherwise every selected name must appear exactly,
        /// with case mattering, among the input's variable names.
        /// </summary>
        private bool ValidateInputDataSource(Spreadsheet inSpr, RunSimulationViewModel parameters) {
            bool isOK = false;
            var specs = parameters.Specifications;
            if (specs.FirstVariableString != null) {
                if (specs.FirstVariablesCount > 0) {
                    var varList = FetchVariableList();
                    if (varList.Count() > 0) {
                        var nameHashSet = new HashSet<string>(VariablesStringToArray(specs.FirstVariableString));
                        var infoHashSet = new HashSet<string>(varList);
                        isOK = nameHashSet.IsSubsetOf(infoHashSet);
                    }
                }
            } else {
                isOK = true;
            }
            return isOK;
        }

        /// <summary>
        /// A failed matrix check aborts before any dialog opens. An invalid selection is cleared on
        /// the stored parameters themselves, so the clearing remains even if the dialog is
        /// cancelled.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged) {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            var inputSpreadsheet = GetInputSpreadsheet(1) as Spreadsheet;
            if (!CheckInputMatrix(inputSpreadsheet)) {
                throw new COMException(ErrorMessages.ERROR_RUNSIMULATION_NOTAMATRIX);
            }
            if (!ValidateInputDataSource(inputSpreadsheet, this.Parameters)) {
                Parameters.Specifications.FirstVariableString = null;
            }
            // If CheckVars fails, the dialog opens with fresh default parameters instead of a copy
            // of the stored ones.
            RunSimulationViewModel tempVM = new RunSimulationViewModel();
            if (CheckVars()) {
                tempVM = Parameters.CreateCopy() as RunSimulationViewModel;
            }
            if (tempVM == null || tempVM.Specifications == null) {
                return;
            }
            // Commands are wired to this node so that dialog actions such as variable selection
            // reach event_SelectVariables.
            tempVM.WireCommands(this);
            RunSimulationDialog dialog = new RunSimulationDialog();
            dialog.DataContext = tempVM;
            bool? dialogResult = dialog.ShowDialog(HWNDParent, this);
            if (dialogResult.HasValue && dialogResult.Value) {
                // The edited copy replaces the stored parameters only on OK; cancelling leaves the
                // earlier ones untouched.
                Parameters = dialog.DataContext as RunSimulationViewModel;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            } else {
                bOutputDatasetChanged = false;
            }
        }

        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData) {
            ppOutputData = null;
            // The input must be an array; exactly one descriptor is used, read at the array's own
            // lower bound, so COM arrays with a non-zero base also work.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array)) {
                ppOutputData = null;
                throw new COMException(ErrorMessages.ERROT_NODATADEFINED);
            }
            var inputSpreadsheet = GetInputSpreadsheet(1) as Spreadsheet;
            if (!CheckInputMatrix(inputSpreadsheet)) {
                throw new COMException(ErrorMessages.ERROR_RUNSIMULATION_NOTAMATRIX);
            }

            InputDescriptor inputDescriptor = null;
            if (((Array)inputDescriptorArray).Length == 1) {
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }
            if (Parameters == null || Parameters.Specifications == null || inputDescriptor == null) {
                throw new COMException(ErrorMessages.ERROT_NODATADEFINED);
            }

            RunSimulationSpecs specs = Parameters.Specifications;
            if (!ValidateInputDataSource(inputDescriptor.DataSource as Spreadsheet, this.Parameters)) {
                specs.FirstVariableString = null;
            }
            try {
                // The first Run moves past the startup dialog, after which Dialog is read as the
                // simulation-from-distribution dialog.
                var analysis = pThisNode.Application.Analysis(SimulationAndRiskAnalysisId, inputDescriptor) as Analysis;
                (analysis.Dialog as SRAStartup).TypeOfAnalysis = SRAOptions.SimulationFromDistribution;
                analysis.Run();
                var dialog = analysis.Dialog as SRASimulationFromDistribution;

                // A selection cleared by validation above ends in the "variables not selected"
                // error.
                if (specs.FirstVariableString != null) {
                    dialog.set_Variables(specs.FirstVariableString);
                } else {
                    throw new COMException(ErrorMessages.VARIABLES_NOT_SELECTED);
                }
                // Only the first true flag is applied, in the order Monte Carlo, LHS,
                // Iman-Conover, then LHS with Iman. If none is set, the dialog's own default
                // applies.
                if (specs.MonteCarloMethod) {
                    dialog.MonteCarloMethod = 1;
                } else if (specs.LHSMethod) {
                    dialog.LHSMethod = 1;
                } else if (specs.ImanConoverMethod) {
                    dialog.ImanConoverMethod = 1;
                } else if (specs.LHSwithImanMethod) {
                    dialog.LHSwithImanMethod = 1;
                }
                dialog.NumberOfSamples = specs.NumberOfSamples;
                // The seed is passed only when seeding is on; otherwise the dialog keeps its own
                // seed setting.
                if (specs.IsSeedRandomNumber) {
                    dialog.IsSeedRandomNumber = 1;
                    dialog.RandomSeedNumber = specs.RandomSeedNumber;
                }
                if (specs.TruncateSimulationData) {
                    dialog.TruncateSimulationData = 1;
                }
                if (specs.IsAutoUpdateSameSheet) {
                    dialog.IsAutoUpdateSameSheet = 1;
                }
                // The second Run performs the simulation with the options set above.
                analysis.Run();
                object results = dialog.SimulationResults;
                if (results != null) {
                    object simResults = results as object;
                    ppOutputData = ModelBase.GenerateDownstreamDoc(simResults);
                }
                // Keeps the analysis object reachable until its results have been read.
                GC.KeepAlive(analysis);
            } catch (Exception ex) {
                // Any failure is rethrown as a COMException carrying only the original message.
                throw new COMException(ex.Message);
            } finally {
                // Forcing a collection and waiting for finalizers releases COM wrappers created
                // during the run without waiting for a later collection.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
    }
}
