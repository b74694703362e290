/*
 * A COM-visible data-miner node that sets up and runs a canonical correlation analysis on the data
 * from its first input port. Dialog handlers fill in the parameters view model: choosing the two
 * variable sets, choosing variables to save with the scores, and choosing the pair of roots to
 * plot. Edit shows the main dialog on a copy of Parameters and keeps that copy only when the
 * dialog returns true. ExecuteModelBase then steps the host analysis through its startup, model
 * and results dialogs. It adds each requested table or plot to the results collection and can pass
 * eigenvalues or canonical scores downstream.
 */
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Runtime.InteropServices;
using STATISTICA;
using STATISTICADataMiner;
namespace AlreRen.DataMinerNodes.Model
{
    // class ID in HKEY_CLASSES_ROOT\CLSID
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a3ac-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public class CanonicalAnalysis : DataMinerModelBase, IModelUnitTesting, IDMNode, ViewModel.Nodes.Canonical.ICanonicalAnalysisModel
    {
        #region Additional Class Members
        /// <summary>
        /// Typed view over the base-class _Parameters field; the getter's cast throws
        /// InvalidCastException if the stored object is not this node's canonical view model.
        /// </summary>
        private ViewModel.Nodes.Canonical.CanonicalAnalysis Parameters { get { return (ViewModel.Nodes.Canonical.CanonicalAnalysis)_Parameters; } set { _Parameters = value; } }
        /// <summary>
        /// Every read builds a new default parameters object rather than returning a shared one.
        /// </summary>
        public override ViewModel.ViewModelMainBase NewParameters { get { return (new ViewModel.Nodes.Canonical.CanonicalAnalysis()); } }
        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAnalysis; } }
        /// <summary>
        /// Same GUID as the Guid attribute above, in the braced string form.
        /// </summary>
        public string CLSID { get { return "{c9e2a3ac-3d45-11d4-9ff4-00c04fa0d540}"; } }
        #endregion

        #region IModel
        /// <summary>
        /// Reopens the two-list selection dialog until the user cancels or picks two non-null lists
        /// totalling at most 80 variables. Each list accepts between 2 and 79 variables. On OK the
        /// display state is reset and both strings are stored in the specifications.
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModel.ViewModelEventArgs e)
        {
            var parms = e.Parameters as ViewModel.Nodes.Canonical.CanonicalAnalysisSpecifications;

            // This code is for when you have STATISTICA input
            bool forceToString = false;
            // With no input connected the handler returns without showing anything.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadsheet;
                // Any exception while reading the input structure is treated the same as getting
                // no structure, and the user sees the error message.
                try { inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out forceToString); }
                catch (Exception) { inputSpreadsheet = null; }
                if (inputSpreadsheet == null)
                {
                    ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int numberOfVariablesInSpreadsheet = inputSpreadsheet.NumberOfVariables;
                object firstVariableNames = parms.FirstVariableString;
                object secondVariableNames = parms.SecondVariableString;
                // The owner window is the WPF window that contains the sender, and its handle is
                // passed to the native dialog as a 32-bit int.
                IntPtr parentHandle = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;
                bool okButton;
                // Each pass hands the names from the previous pass back to the dialog by ref. When
                // the dialog returns false the loop ends with okButton false.
                while ((okButton = DataMinerHelper.VarSelDialog2(ThisNodePtr,
                    1, // input port number
                    parentHandle.ToInt32(),
                    FLAGFOR_VARIABLE_DIALOG,
                    false,
                    null,
                    Support.Resource.ID_VARIABLESELECTION_TITLE, // dialog title
                    Support.Resource.ID_VARSEL_LIST1, // prompt for the first EDIT_BOX
                    2, // min selection
                    1, // min components selection
                    79, // max selection
                    ref firstVariableNames, // variable names in the first EDIT_BOX
                    Support.Resource.ID_VARSEL_LIST2, // prompt for the second EDIT_BOX
                    2, // min selection
                    1, // min components selection
                    79, // max selection
                    ref secondVariableNames)))
                {
                    // If either list comes back null, the dialog simply reopens without a warning.
                    if (firstVariableNames != null && secondVariableNames != null)
                    {
                        // Example: 40 and 41 variables give 81, so the warning is shown and the
                        // dialog reopens; 40 and 40 give 80, which ends the loop.
                        if (NumberOfVariablesSpecifiedBy(firstVariableNames) + NumberOfVariablesSpecifiedBy(secondVariableNames) <= 80)
                        {
                            break;
                        }
                        ShowWarningMessage(Support.Resource.ID_CANONICAL_TOTALVARS);
                    }
                }
                // okButton is true here only when the loop was left through the break above.
                if (okButton)
                {
                    parms.ResetDisplayOnVariableSelection();
                    // If the dialog returns anything other than a string, the as-cast stores null.
                    parms.FirstVariableString = firstVariableNames as String;
                    parms.SecondVariableString = secondVariableNames as String;
                };
         }
        }

        // TAG:Parameters.Results.SaveCanonicalScoresClick
        // Process selection for saving canonical scores
        public void Parameters_SaveCanonicalScores(object sender, EventArgs e)
        {
            // Lets the user pick input variables to save alongside the canonical scores.
            // Cancelling switches the save option off.
            var results = (e as ViewModel.ViewModelEventArgs).Parameters as ViewModel.Nodes.Canonical.CanonicalAnalysis;

            bool forceToString = false;
            InputSpreadsheet inputSpreadsheet;

            var viewModel = results.Results;
            System.Windows.Window parentWindow = null;

            try
            {
                // First treats sender as routed event args and uses their OriginalSource. If any
                // cast or lookup throws, it falls back to sender itself as the element.
                parentWindow = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)((System.Windows.RoutedEventArgs)sender).OriginalSource);
            }
            catch
            {
                parentWindow = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            }

            IntPtr parentHandle = (new System.Windows.Interop.WindowInteropHelper(parentWindow)).Handle;

            // With no input connected, nothing changes and SaveCanonicalScores keeps its current
            // value.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                try
                {
                    inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(
                        ThisNodePtr, // node handle 
                        1, //input port number
                        out forceToString);
                }
                catch (Exception)
                {
                    inputSpreadsheet = null;
                }
                if (inputSpreadsheet == null)
                {
                    // Unlike event_SelectVariables, a missing input structure ends the handler
                    // silently here.
                    return;
                }
                int numberOfVariablesInSpreadsheet = inputSpreadsheet.NumberOfVariables;
                object selectedVariableNames = viewModel.VariablesSerialization;
                // Single-list dialog requiring at least one variable and allowing up to every
                // variable in the input spreadsheet.
                if (DataMinerHelper.VarSelDialog1(
                                ThisNodePtr, //node handle
                                1, //input port number
                                (int)parentHandle,
                                1, //single selection
                                null,
                        Support.Resource.ID_SELECTVARIABLESTOSAVEWITHRESIDUALSDIALOGTITLE,
                                Support.Resource.ID_VARIABLESVAR, // prompt
                                0, // selection handffle, should be 0
                                1, // minimum selection
                                numberOfVariablesInSpreadsheet, // maximum selection            
                                ref selectedVariableNames))
                {
                    // The dialog's result is read as variable indexes, converted to an int array,
                    // and mapped to names from the input spreadsheet.
                    int[] selectVariables = SupportFunctions.ConvertToArray<int>(selectedVariableNames);
                    viewModel.ResultsVariablesList = VariableIndexesToVariableNames(selectVariables, inputSpreadsheet);
                }
                else
                {
                    // Clearing the flag keeps the save option from staying on with no variables
                    // chosen.
                    viewModel.SaveCanonicalScores = false;
                }
            }
        }
        public void Parameters_GetResultsSelection(object sender, EventArgs e)
        {
            // Opens the modal results-selection dialog bound to the same parameters object.
            // Parameters_OkButton and Parameters_CancelButton close it.
            var parameters = (e as ViewModel.ViewModelEventArgs).Parameters as ViewModel.Nodes.Canonical.CanonicalAnalysis;
            System.Windows.Window parentWindow = null;

            try
            {
                parentWindow = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)((System.Windows.RoutedEventArgs)sender).OriginalSource);
            }
            catch
            {
                parentWindow = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            }

            // IMPORTANT TO SET DEFAULT SELECTIONS HERE. YOU CAN'T DO IT IN THE VIEW MODEL VARIABLE.
            parameters.Results.LeftSetSelection = 0;
            // Both selections return to 0 every time the dialog opens, so an earlier choice is not
            // carried over.
            parameters.Results.RightSetSelection = 0;

            var dialogview = new View.Canonical.ResultsSelection()
            {
                DataContext = parameters,
                Owner = parentWindow
            };

            // Blocks until the dialog is closed; the dialog's return value is ignored.
            dialogview.ShowDialog();
        }
        public void Parameters_OkButton(object sender, EventArgs e)
        {
            // Stores the chosen pair as "left | right". For example, left 2 and right 0 give "2 |
            // 0". ExecuteModelBase passes this string to the results dialog before it asks for the
            // scatterplot.
            var parameters = (e as ViewModel.ViewModelEventArgs).Parameters as ViewModel.Nodes.Canonical.CanonicalAnalysis;
            System.Windows.Window parentWindow = null;

            try
            {
                parentWindow = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)((System.Windows.RoutedEventArgs)sender).OriginalSource);
            }
            catch
            {
                parentWindow = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            }

            // If no owning window is found, nothing is stored and no window is closed.
            if (parentWindow != null)
            {
                parameters.Results.ResultsSelection = string.Format("{0} | {1}", parameters.Results.LeftSetSelection, parameters.Results.RightSetSelection);
                parentWindow.Close();
            }

        }

        public void Parameters_CancelButton(object sender, EventArgs e)
        {
            // Cancelling the pair selection turns the scatterplot option off, because no pair was
            // confirmed.
            var parameters = (e as ViewModel.ViewModelEventArgs).Parameters as ViewModel.Nodes.Canonical.CanonicalAnalysis;
            System.Windows.Window parentWindow = null;

            try
            {
                parentWindow = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)((System.Windows.RoutedEventArgs)sender).OriginalSource);
            }
            catch
            {
                parentWindow = ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender);
            }

            if (parentWindow != null)
            {
                parameters.Results.ScatterplotOfCanonicalCorrelations = false;
                parentWindow.Close();
            }
        }

        #endregion

        #region Base Model

        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            try
            {
                // The dialog edits a copy, so cancelling leaves Parameters untouched.
                // IsMatrixInput is recomputed from input port 1 each time the editor opens.
                // WireCommands connects this node's handlers to the copy.
                var parameters = Parameters.CreateCopy() as ViewModel.Nodes.Canonical.CanonicalAnalysis;
                parameters.Specifications.IsMatrixInput = CheckInputMatrix(GetInputSpreadsheet(1) as Spreadsheet);
                parameters.WireCommands(this);

                var dialogView = new View.Canonical.CanonicalAnalysis();
                dialogView.DataContext = parameters;
               
                bool? isMadeChanges = dialogView.ShowDialog(HWNDParent, this);

                // A null or false dialog result counts as no change.
                if (isMadeChanges != null && (bool)isMadeChanges)
                {
                    Parameters = (ViewModel.Nodes.Canonical.CanonicalAnalysis) dialogView.DataContext;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
                else
                {
                    bOutputDatasetChanged = false;
                }
            }
            catch (Exception ex)
            {
                // If an exception is thrown before the dialog returns true, the error is shown and
                // both out flags stay false.
                ShowErrorMessage(ex.Message);
            }
        }

        // Runs the Model
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // The output stays null unless eigenvalues or canonical scores are selected as the
            // downstream document type.
            ppOutputData = null;

            // Only an array of descriptors is accepted. Any other input ends the run with no
            // output.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor iDescriptor = null;

            // A descriptor is taken only when the array has exactly one element. GetLowerBound
            // handles arrays that do not start at index 0. With zero or several elements,
            // iDescriptor stays null and is still passed to Analysis.
            if ((inputDescriptorArray as Array).Length == 1) //For Canonical Analysis we will not allow case weighting for the grouping variable, so only 1 member is enough
                iDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));


            // DATA EXTRACTION
            var inputInfo = (ViewModel.InputDescriptorInfo)base.GetInformation(ViewModel.ModelInformationType.GetInputDescriptor, null);

            // The analysis moves through three dialogs in order: CanStartup, then CanModel after
            // the first Run, then CanResults after the second Run.
            var analysis = pThisNode.Application.Analysis(AnalysisIdentifier.scCanonicalAnalysis, iDescriptor);
            var startUP = analysis.Dialog as STACanonical.CanStartup;

            // Case weights and selection conditions are applied while the startup dialog is
            // active, before the first Run.
            CaseWeight(analysis, DataMiner, pThisNode, iDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(analysis, DataMiner, pThisNode, iDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            // The model step gets the two sets separated by a pipe, while the startup step gets
            // their union separated by a space. For example, sets "1-3" and "4 5" give "1-3 4 5"
            // for startup and "1-3 | 4 5" for the model.
            string variablesForModel =  string.Format("{0} | {1}", Parameters.Specifications.FirstVariableString, Parameters.Specifications.SecondVariableString);

            startUP.Variables = Parameters.Specifications.FirstVariableString + " " + Parameters.Specifications.SecondVariableString;
            // A matrix input is read as variables-as-rows; any other input is read as raw data.
            startUP.InputFile = (Parameters.Specifications.IsMatrixInput == true ? STACanonical.CanInputFile.VarsAsRows : STACanonical.CanInputFile.Raw);
            startUP.ReviewDescriptiveStatistics = 0;

            analysis.Run();
            var model = analysis.Dialog as STACanonical.CanModel;
            model.set_Variables(variablesForModel);
            model.BatchProcessingPrinting = 0;
            
            // The second Run turns the model dialog into the results dialog that every output
            // below reads from.
            analysis.Run();
            var template = analysis.Dialog as STACanonical.CanResults;

            // FILL IN Results
            if (Parameters.Results.Summary)
            {
                pResultsDocs.Add(template.Summary);
            }
            // Eigenvalues are fetched either when the table is requested or when they are the
            // downstream output. The table is added to the results only when it is requested.
            if (Parameters.Results.Eigenvalues || Parameters.OutputDocumentType == ViewModel.Nodes.Canonical.CanonicalAnalysisOutputDocumentTypes.scEigenValues)
            {
                object eigenvalues = template.Eigenvalues;
                if (Parameters.OutputDocumentType == ViewModel.Nodes.Canonical.CanonicalAnalysisOutputDocumentTypes.scEigenValues)
                {
                    ppOutputData = ModelBase.GenerateDownstreamDoc(eigenvalues);
                }
                if (Parameters.Results.Eigenvalues)
                {
                    pResultsDocs.Add(eigenvalues);
                }
                eigenvalues = null;              
            }
            if (Parameters.Results.PlotOfEigenvalues)
            {
                pResultsDocs.Add(template.PlotOfEigenvalues);
            }
            if (Parameters.Results.ChiSquareTestsOfCanRoots)
            {
                pResultsDocs.Add(template.ChiSquareTestsOfCanRoots);
            }
            if (Parameters.Results.CorrelationsWithinBetweenSets)
            {
                pResultsDocs.Add(template.CorrelationsWithinBetweenSets);
            }

            // Scatterplot Of Canonical Correlations fails under some circumstances, so we'll use try..catch
            try
            {
                // If this plot throws, it is left out of the results and the rest of the run
                // continues.
                if (Parameters.Results.LineplotOfCanonicalCorrelations)
                {
                    pResultsDocs.Add(template.LineplotOfCanonicalCorrelations);
                }
            }
            catch { }
            try
            {
                if (Parameters.Results.ScatterplotOfCanonicalCorrelations)
                {
                    // The pair string must be set before reading the scatterplot property, because
                    // it decides which pair of roots is plotted.
                    template.ResultsSelection = Parameters.Results.ResultsSelection;
                    pResultsDocs.Add(template.ScatterplotOfCanonicalCorrelations);
                }
            }
            catch { }

            if (Parameters.Results.FactorStructuresAndRedundancies)
            {
                pResultsDocs.Add(template.FactorStructuresAndRedundancies);
            }
            if (Parameters.Results.CanonicalWeights)
            {
                pResultsDocs.Add(template.CanonicalWeights);
            }
            // Same pattern as eigenvalues: the scores are fetched once when they are requested or
            // chosen as the downstream output, and added to the results only when requested.
            if (Parameters.Results.SaveCanonicalScores || Parameters.OutputDocumentType == ViewModel.Nodes.Canonical.CanonicalAnalysisOutputDocumentTypes.scCanonicalScores)
            {
                // The chosen variables must be set before reading SaveCanonicalScores so they are
                // saved with the scores.
                template.ResultsVariables = Parameters.Results.ResultVariables;
                object canonicalScores = template.SaveCanonicalScores;
                if (Parameters.OutputDocumentType == ViewModel.Nodes.Canonical.CanonicalAnalysisOutputDocumentTypes.scCanonicalScores)
                {
                    ppOutputData = ModelBase.GenerateDownstreamDoc(canonicalScores);
                }
                if (Parameters.Results.SaveCanonicalScores)
                {
                    pResultsDocs.Add(canonicalScores);
                }
                canonicalScores = null;
            }

            // KeepAlive keeps the analysis reachable up to this point. The forced collection and
            // the wait then run finalizers for objects no longer referenced, including
            // runtime-callable wrappers, before the method returns.
            System.GC.KeepAlive(analysis);
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }
        #endregion
    }

}
